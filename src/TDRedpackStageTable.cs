/*
 * Static store for "redpackStage" rows, filled by Parse through the TDTableMetaData registration,
 * with an id dictionary and a list kept in file order. InitStages builds a stage-ordered copy,
 * which must be called after Parse and again after any Reload, because it is not refreshed
 * automatically.
 */
using System;
using System.Collections.Generic;
using Qarth;

namespace SydaTia.Game
{
    public static class TDRedpackStageTable
    {
        /// <summary>
        /// Stays null until InitStages is called; it shares row objects with m_DataList.
        /// </summary>
        public static List<TDRedpackStage> sortedDatas;
        
        private static void CompleteRowAdd(TDRedpackStage tdData)
        {
        }
        
        public static void InitStages()
        {
            sortedDatas = new List<TDRedpackStage>();
            // Copying first keeps dataList in file order while sortedDatas is reordered.
            sortedDatas.AddRange(m_DataList);
            
            // Ascending by stage; equal stages can appear in any order, because List.Sort is
            // unstable.
            sortedDatas.Sort((a, b) => a.stage.CompareTo(b.stage));
        }
				
        static TDTableMetaData m_MetaData = new TDTableMetaData(Parse, "redpackStage");
        public static TDTableMetaData metaData 
        {
            get
            {
                return m_MetaData;
            }
        }
        
        static Dictionary<int, TDRedpackStage> m_DataCache = new Dictionary<int, TDRedpackStage>();
        static List<TDRedpackStage> m_DataList = new List<TDRedpackStage>();
	

        public static void Parse(byte[] fileData)
        {
            // Clearing makes Reload replace the rows, but sortedDatas still holds the previous
            // ones until InitStages runs again.
            m_DataCache. Clear();
            m_DataList. Clear();

            DataStreamReader dataR = new DataStreamReader(fileData);
            int count = dataR.GetRowCount();
            int[] fieldIndex = dataR.GetFieldIndex(TDRedpackStage.GetFieldHeadIndex());
            for(int i = 0; i < count; i++)
            {
                TDRedpackStage memberInstance = new TDRedpackStage();
                memberInstance.ReadRow(dataR, fieldIndex);
                OnAddRow(memberInstance);
                // Called for every row, even one just rejected as a duplicate.
                memberInstance.Reset();
				
                CompleteRowAdd(memberInstance);
            }
            Log.i("Parse Success TDRedpackStage");
        }

        private static void OnAddRow(TDRedpackStage memberInstance)
        {
            int key = memberInstance.id;
            // Keeps the first row per id; later duplicates are logged and stored nowhere.
            if (m_DataCache.ContainsKey(key))
            {
                Log.e(string.Format("Invaild,  TDRedpackStageTable Id already exists {0}", key));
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
        /// Returns the internal list, which the next Parse empties.
        /// </summary>
        public static List<TDRedpackStage> dataList
        {
            get {
                return m_DataList;
            }
        }
        public static TDRedpackStage GetData(int key)
        {
            if (m_DataCache.ContainsKey(key))
            {
                return m_DataCache[key];
            }
			
            // Unknown ids produce a warning and a null result.
            Log.w(string.Format("Can't find key {0} in TDRedpackStage", key));
            return null;
        }
    }
}
