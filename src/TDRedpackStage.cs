/*
 * Holds one "redpackStage" row: integer id, stage and required score, plus a value string that is
 * stored as read and never parsed here. ReadRow fills the fields using the column map built from
 * GetFieldHeadIndex.
 */
using System.Collections.Generic;
using Qarth;

namespace SydaTia.Game
{
    public class TDRedpackStage
    {
        private EInt    m_Id =  (EInt)0;
        private EInt    m_Stage =  (EInt)0;
        /// <summary>
        /// Has no initialiser, so it stays null when the Value column is missing.
        /// </summary>
        private string    m_Value;
        private EInt    m_NeedScore =  (EInt)0;
	
        
        
        /// <summary>
        /// Empty; the table calls it after each row is stored.
        /// </summary>
        public void Reset()
        {
            
        }
		
        public int id
        {
            get{
                return m_Id;
            }
        }
		
        public int stage
        {
            get{
                return m_Stage;
            }
        }
		
        public string value
        {
            get{
                return m_Value;
            }
        }
		
        public int needScore
        {
            get{
                return m_NeedScore;
            }
        }
		
        public void ReadRow(DataStreamReader dataR,   int[] fieldIndex)
        {
            int columnIndex = dataR.MoreFieldOnRow();
            while (columnIndex != -1)
            {
                // A mapped number outside 0 to 3 matches no case and leaves the fields unchanged.
                switch (fieldIndex[columnIndex])
                {
                    case 0:
                    {
                        m_Id = (EInt)dataR.ReadInt();
                        break;
                    }
                    case 1:
                    {
                        m_Stage = (EInt)dataR.ReadInt();
                        break;
                    }
                    case 2:
                    {
                        m_Value = dataR.ReadString();
                        break;
                    }
                    case 3:
                    {
                        // Integer read, defaulting to 0 when the file has no NeedScore column.
                        m_NeedScore = (EInt)dataR.ReadInt();
                        break;
                    }
                }
                columnIndex = dataR.MoreFieldOnRow();
            }
        }
		
        /// <summary>
        /// Header names map to ReadRow's case labels; both must change together when a column is
        /// added.
        /// </summary>
        public static Dictionary<string, int> GetFieldHeadIndex()
        {
            Dictionary<string, int> returnIndex = new Dictionary<string, int>(4);
            returnIndex.Add("Id",  0);
            returnIndex.Add("Stage",  1);
            returnIndex.Add("Value",  2);
            returnIndex.Add("NeedScore",  3);
            return returnIndex;
        }
    }	
}
