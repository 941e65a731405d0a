/*
 * Static store for "dropCoinStage" rows with an id dictionary and a file-ordered list, filled by
 * Parse through TDTableMetaData. InitStages builds a separate copy ordered by stage. That copy is
 * a snapshot: it exists only after InitStages is called following Parse, and a later Reload does
 * not update it until InitStages runs again.
 */
using System;
using System.Collections.Generic;
using Qarth;

namespace SydaTia.Game
{
    public static class TDDropCoinStageTable
    {
        /// <summary>
        /// Null until InitStages runs; afterwards it holds the same row objects as m_DataList,
        /// ordered by stage.
        /// </summary>
        public static List<TDDropCoinStage> sortedDatas;
        
        private static void CompleteRowAdd(TDDropCoinStage tdData)
        {
        }
        
        public static void InitStages()
        {
            sortedDatas = new List<TDDropCoinStage>();
            // The rows are copied into a new list, so sorting leaves the file order of dataList
            // untouched.
            sortedDatas.AddRange(m_DataList);
            
            // Orders rows by ascending stage; List.Sort is not stable, so rows with equal stages
            // may come out in any order.
            sortedDatas.Sort((a, b) => a.stage.CompareTo(b.stage));
        }
				
        static TDTableMetaData m_MetaData = new TDTableMetaData(Parse, "dropCoinStage");
        public static TDTableMetaData metaData 
        {
            get
            {
                return m_MetaData;
            }
        }
        
        static Dictionary<int, TDDropCoinStage> m_DataCache = new Dictionary<int, TDDropCoinStage>();
        static List<TDDropCoinStage> m_DataList = new List<TDDropCoinStage>();
	

        public static void Parse(byte[] fileData)
        {
            // Clearing makes Reload a replacement, though sortedDatas keeps the old rows until
            // InitStages is called again.
            m_DataCache. Clear();
            m_DataList. Clear();

            DataStreamReader dataR = new DataStreamReader(fileData);
            int count = dataR.GetRowCount();
            int[] fieldIndex = dataR.GetFieldIndex(TDDropCoinStage.GetFieldHeadIndex());
            for(int i = 0; i < count; i++)
            {
                TDDropCoinStage memberInstance = new TDDropCoinStage();
                memberInstance.ReadRow(dataR, fieldIndex);
                OnAddRow(memberInstance);
                // Parses the drop values of each row, including rows that OnAddRow rejected as
                // duplicates.
                memberInstance.Reset();
				
                CompleteRowAdd(memberInstance);
            }
            Log.i("Parse Success TDDropCoinStage");
        }

        private static void OnAddRow(TDDropCoinStage memberInstance)
        {
            int key = memberInstance.id;
            // A repeated id is logged and dropped, so only the first occurrence reaches both
            // collections.
            if (m_DataCache.ContainsKey(key))
            {
                Log.e(string.Format("Invaild,  TDDropCoinStageTable Id already exists {0}", key));
                return;
            }
				
            m_DataCache.Add(key, memberInstance);
            m_DataList.Add(memberInstance);
        }

        public static void Reload(byte[] fileData)
        {
            Parse(fileData);
        }

        public static int count
        {
            get{
                return m_DataCache.Count;
            }
        }
        
        /// <summary>
        /// The live list, not a copy.
        /// </summary>
        public static List<TDDropCoinStage> dataList
        {
            get {
                return m_DataList;
            }
        }
        public static TDDropCoinStage GetData(int key)
        {
            if (m_DataCache.ContainsKey(key))
            {
                return m_DataCache[key];
            }
			
            // A missing id logs a warning and returns null.
            Log.w(string.Format("Can't find key {0} in TDDropCoinStage", key));
            return null;
        }
    }
}
