/*
 * One "dropCoinStage" row: id, stage and a "|" separated value string. ReadRow fills the raw
 * fields, and Reset, which the table calls after storing each row, parses value into the float
 * list exposed by lstDropVals.
 */
using System.Collections.Generic;
using Qarth;

namespace SydaTia.Game
{
    public class TDDropCoinStage
    {
        private EInt    m_Id =  (EInt)0;
        private EInt    m_Stage =  (EInt)0;
        private string    m_Value;

        /// <summary>
        /// Starts empty and is replaced by ExtractData, so it holds parsed values only after Reset
        /// has run.
        /// </summary>
        List<float>    m_LstDropVals = new List<float>();
        
        public List<float> lstDropVals
        {
            get
            {
                return m_LstDropVals;
            }
        }
        
        public void Reset()
        {
            // Unlike the other row types, Reset does real work here: it must run after ReadRow so
            // value is already set.
            ExtractData();
        }
        
        void ExtractData()
        {
            // Assigns whatever String2ListFloat returns for value split on "|", replacing the
            // previous list.
            m_LstDropVals = value.String2ListFloat("|");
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
		
        public void ReadRow(DataStreamReader dataR,   int[] fieldIndex)
        {
            int columnIndex = dataR.MoreFieldOnRow();
            while (columnIndex != -1)
            {
                // Unmapped columns fall through the switch without assigning anything.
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
                }
                columnIndex = dataR.MoreFieldOnRow();
            }
        }
		
        /// <summary>
        /// Keys are the file headers and values are the case labels in ReadRow.
        /// </summary>
        public static Dictionary<string, int> GetFieldHeadIndex()
        {
            Dictionary<string, int> returnIndex = new Dictionary<string, int>(3);
            returnIndex.Add("Id",  0);
            returnIndex.Add("Stage",  1);
            returnIndex.Add("Value",  2);
            return returnIndex;
        }
    }	
}
