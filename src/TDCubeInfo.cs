/*
 * Describes one "CubeInfo" row: an id, a collider offset kept as text, radius, mass and size rate.
 * ReadRow fills the fields through the column map from GetFieldHeadIndex, and GetColliderOffset
 * turns the offset text into x and y values on demand.
 */
using System.Collections.Generic;
using Qarth;

namespace SydaTia.Game
{
    public class TDCubeInfo
    {
        private EInt    m_Id =  (EInt)0;
        /// <summary>
        /// Has no initialiser, so it stays null when the file has no ColliderOffset column.
        /// </summary>
        private string    m_ColliderOffset;
        private EFloat    m_Radius =  (EFloat)0f;
        private EFloat    m_Mass =  (EFloat)0f;
        private EInt    m_SizeRate =  (EInt)0;
	
        
        /// <summary>
        /// Splits colliderOffset on "|" with String2ListFloat and accepts only exactly two values;
        /// a null result or any other count logs an error and yields a fresh [0, 0] list, so
        /// callers can always index 0 and 1.
        /// </summary>
        public List<float> GetColliderOffset()
        {
            List<float> lstOffset = colliderOffset.String2ListFloat("|");
            if (lstOffset != null && lstOffset.Count == 2)
            {
                return lstOffset;
            }
			
            Log.e("parse offset error!!!");
            List<float> list = new List<float>();
            list.Add(0);
            list.Add(0);
            return list;
        }
		
        public float GetOffsetX()
        {
            // The string is parsed again on every call, and GetOffsetX and GetOffsetY each parse
            // it separately.
            return GetColliderOffset()[0];
        }
		
        public float GetOffsetY()
        {
            return GetColliderOffset()[1];
        }
        
        /// <summary>
        /// Empty; the table still calls it after storing each row.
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
		
        public string colliderOffset
        {
            get{
                return m_ColliderOffset;
            }
        }
		
        public float radius
        {
            get{
                return m_Radius;
            }
        }
		
        public float mass
        {
            get{
                return m_Mass;
            }
        }
		
        public int sizeRate
        {
            get{
                return m_SizeRate;
            }
        }
		
        public void ReadRow(DataStreamReader dataR,   int[] fieldIndex)
        {
            int columnIndex = dataR.MoreFieldOnRow();
            while (columnIndex != -1)
            {
                // A mapped number outside 0 to 4 has no case and sets no field.
                switch (fieldIndex[columnIndex])
                {
                    case 0:
                    {
                        m_Id = (EInt)dataR.ReadInt();
                        break;
                    }
                    case 1:
                    {
                        // Stored unparsed; the text is only split later, when an offset getter is
                        // called.
                        m_ColliderOffset = dataR.ReadString();
                        break;
                    }
                    case 2:
                    {
                        // Radius and mass are read as floats, unlike the integer id and size rate.
                        m_Radius = (EFloat)dataR.ReadFloat();
                        break;
                    }
                    case 3:
                    {
                        m_Mass = (EFloat)dataR.ReadFloat();
                        break;
                    }
                    case 4:
                    {
                        m_SizeRate = (EInt)dataR.ReadInt();
                        break;
                    }
                }
                columnIndex = dataR.MoreFieldOnRow();
            }
        }
		
        /// <summary>
        /// Maps the five header names to the case labels used in ReadRow; a new column needs a
        /// matching entry and case.
        /// </summary>
        public static Dictionary<string, int> GetFieldHeadIndex()
        {
            Dictionary<string, int> returnIndex = new Dictionary<string, int>(5);
            returnIndex.Add("Id",  0);
            returnIndex.Add("ColliderOffset",  1);
            returnIndex.Add("Radius",  2);
            returnIndex.Add("Mass",  3);
            returnIndex.Add("SizeRate",  4);
            return returnIndex;
        }
    }	
}
