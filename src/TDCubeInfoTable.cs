/*
 * Static store for "CubeInfo" rows, parsed through the TDTableMetaData registration. Parse empties
 * the id dictionary and the file-ordered list, then reads, stores and resets one TDCubeInfo per
 * row; rows with an id already seen are dropped.
 */
using System.Collections.Generic;
using Qarth;

namespace SydaTia.Game
{
    public static class TDCubeInfoTable
    {
		
        private static void CompleteRowAdd(TDCubeInfo tdData)
        {
        }
				
        static TDTableMetaData m_MetaData = new TDTableMetaData(Parse, "CubeInfo");
        public static TDTableMetaData metaData 
        {
            get
            {
                return m_MetaData;
            }
        }
        
        static Dictionary<int, TDCubeInfo> m_DataCache = new Dictionary<int, TDCubeInfo>();
        static List<TDCubeInfo> m_DataList = new List<TDCubeInfo>();
	

        public static void Parse(byte[] fileData)
        {
            // Both collections are emptied first so Reload replaces the previous data.
            m_DataCache. Clear();
            m_DataList. Clear();

            DataStreamReader dataR = new DataStreamReader(fileData);
            int count = dataR.GetRowCount();
            // The header-to-case map is computed once and shared by every row.
            int[] fieldIndex = dataR.GetFieldIndex(TDCubeInfo.GetFieldHeadIndex());
            for(int i = 0; i < count; i++)
            {
                TDCubeInfo memberInstance = new TDCubeInfo();
                memberInstance.ReadRow(dataR, fieldIndex);
                OnAddRow(memberInstance);
                // Runs after OnAddRow whether or not the row was kept.
                memberInstance.Reset();
				
                CompleteRowAdd(memberInstance);
            }
            Log.i("Parse Success TDCubeInfo");
        }

        private static void OnAddRow(TDCubeInfo memberInstance)
        {
            int key = memberInstance.id;
            // The first row with a given id is kept; later duplicates are logged and kept out of
            // both collections.
            if (m_DataCache.ContainsKey(key))
            {
                Log.e(string.Format("Invaild,  TDCubeInfoTable Id already exists {0}", key));
                return;
            }
				
            m_DataCache.Add(key, memberInstance);
            m_DataList.Add(memberInstance);
        }

        public static void Reload(byte[] fileData)
        {
            Parse(fileData);
        }

        /// <summary>
        /// Counts unique ids, which equals the list length.
        /// </summary>
        public static int count
        {
            get{
                return m_DataCache.Count;
            }
        }
        
        /// <summary>
        /// Gives out the live list, cleared again by the next Parse.
        /// </summary>
        public static List<TDCubeInfo> dataList
        {
            get {
                return m_DataList;
            }
        }
        public static TDCubeInfo GetData(int key)
        {
            if (m_DataCache.ContainsKey(key))
            {
                return m_DataCache[key];
            }
			
            // Logs a warning and returns null rather than throwing.
            Log.w(string.Format("Can't find key {0} in TDCubeInfo", key));
            return null;
        }
    }
}
