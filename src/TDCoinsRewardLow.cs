/*
 * Holds one row of the "CoinsRewardLow" table, with the same six integer columns as TDCoinsReward.
 * TDCoinsRewardLowTable maps header names to case numbers with GetFieldHeadIndex, feeds each row
 * to ReadRow, and calls Reset once the row is stored.
 */
using System.Collections.Generic;
using Qarth;

namespace SydaTia.Game
{
    public class TDCoinsRewardLow
    {
        /// <summary>
        /// All six fields default to 0 when their column is absent from the file.
        /// </summary>
        private EInt    m_Id =  (EInt)0;
        private EInt    m_Range =  (EInt)0;
        private EInt    m_Level =  (EInt)0;
        private EInt    m_Collect =  (EInt)0;
        private EInt    m_Combo =  (EInt)0;
        private EInt    m_Wheel =  (EInt)0;
	
        
        
        /// <summary>
        /// Has no body; the table calls it after OnAddRow for every row.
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
		
        /// <summary>
        /// TDCoinsRewardLowTable.GetTargetConf returns the first row whose range is above the
        /// player's points.
        /// </summary>
        public int range
        {
            get{
                return m_Range;
            }
        }
		
        public int level
        {
            get{
                return m_Level;
            }
        }
		
        public int collect
        {
            get{
                return m_Collect;
            }
        }
		
        public int combo
        {
            get{
                return m_Combo;
            }
        }
		
        public int wheel
        {
            get{
                return m_Wheel;
            }
        }
		
        /// <summary>
        /// Loops until MoreFieldOnRow returns -1, translating each file column through fieldIndex
        /// into the case numbers below.
        /// </summary>
        public void ReadRow(DataStreamReader dataR,   int[] fieldIndex)
        {
            int columnIndex = dataR.MoreFieldOnRow();
            while (columnIndex != -1)
            {
                // A file column whose mapped number has no case leaves every field unchanged.
                switch (fieldIndex[columnIndex])
                {
                    case 0:
                    {
                        // Every case reads one value of its field's type.
                        m_Id = (EInt)dataR.ReadInt();
                        break;
                    }
                    case 1:
                    {
                        m_Range = (EInt)dataR.ReadInt();
                        break;
                    }
                    case 2:
                    {
                        m_Level = (EInt)dataR.ReadInt();
                        break;
                    }
                    case 3:
                    {
                        m_Collect = (EInt)dataR.ReadInt();
                        break;
                    }
                    case 4:
                    {
                        m_Combo = (EInt)dataR.ReadInt();
                        break;
                    }
                    case 5:
                    {
                        m_Wheel = (EInt)dataR.ReadInt();
                        break;
                    }
                }
                columnIndex = dataR.MoreFieldOnRow();
            }
        }
		
        /// <summary>
        /// Header strings are the keys and ReadRow's case labels are the values; both sides must be
        /// changed together when a column is added, renamed or renumbered.
        /// </summary>
        public static Dictionary<string, int> GetFieldHeadIndex()
        {
            Dictionary<string, int> returnIndex = new Dictionary<string, int>(6);
            returnIndex.Add("Id",  0);
            returnIndex.Add("Range",  1);
            returnIndex.Add("Level",  2);
            returnIndex.Add("Collect",  3);
            returnIndex.Add("Combo",  4);
            returnIndex.Add("Wheel",  5);
            return returnIndex;
        }
    }	
}
