/*
 * One row of the "CoinsReward" config table: six integer columns held in EInt fields and exposed
 * as read-only int properties. TDCoinsRewardTable builds fieldIndex from GetFieldHeadIndex through
 * DataStreamReader.GetFieldIndex, then calls ReadRow once per row and Reset after the row is
 * stored.
 */
using System.Collections.Generic;
using Qarth;

namespace SydaTia.Game
{
    public class TDCoinsReward
    {
        /// <summary>
        /// Every field starts at 0 and keeps that value when the file has no matching column.
        /// </summary>
        private EInt    m_Id =  (EInt)0;
        private EInt    m_Range =  (EInt)0;
        private EInt    m_Level =  (EInt)0;
        private EInt    m_Collect =  (EInt)0;
        private EInt    m_Combo =  (EInt)0;
        private EInt    m_Wheel =  (EInt)0;
	
        
        
        /// <summary>
        /// Empty, but still called by the table after each row is added.
        /// </summary>
        public void Reset()
        {
            
        }
		
        /// <summary>
        /// Each getter relies on EInt converting implicitly to int.
        /// </summary>
        public int id
        {
            get{
                return m_Id;
            }
        }
		
        /// <summary>
        /// Compared against the player's points in TDCoinsRewardTable.GetTargetConf to choose a
        /// row.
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
        /// Reads fields until MoreFieldOnRow returns -1; fieldIndex maps the file's column position
        /// to the case number, so column order in the file does not matter.
        /// </summary>
        public void ReadRow(DataStreamReader dataR,   int[] fieldIndex)
        {
            int columnIndex = dataR.MoreFieldOnRow();
            while (columnIndex != -1)
            {
                // A mapped value outside 0 to 5 matches no case, so nothing is assigned for that
                // column.
                switch (fieldIndex[columnIndex])
                {
                    case 0:
                    {
                        // Each case reads exactly one value with the reader type of its field, so
                        // the header name must match the column's data type.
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
        /// The keys are the header names matched against the file, and the values are the case
        /// labels in ReadRow; adding a column needs both an entry here and a new case there, with
        /// the same number.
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
