/*
 * Static store for "CoinsReward" rows, loaded by Parse through the TDTableMetaData registration.
 * Parse empties the id dictionary and the file-ordered list, reads each row, and keeps only the
 * first row per id. GetTargetConf chooses a row by comparing the player's points with each row's
 * range.
 */
using System.Collections.Generic;
using Qarth;

namespace SydaTia.Game
{
    public static class TDCoinsRewardTable
    {
		
        private static void CompleteRowAdd(TDCoinsReward tdData)
        {
        }
				
        /// <summary>
        /// Scans in file order and returns the first row whose range exceeds the CreditLocalData
        /// points; ranges 50, 200, 800 with 200 points give the 800 row, since 200 is not less than
        /// 200. Without a match the last row is returned, and an empty table throws because the
        /// index becomes -1.
        /// </summary>
        public static TDCoinsReward GetTargetConf()
        {
            for (int i = 0; i < dataList.Count; i++)
            {
                if (DataClassHandler<CreditLocalData>.data.GetPts() < dataList[i].range)
                {
                    return dataList[i];               
                }
            }
            return dataList[dataList.Count - 1];
        }
		
        static TDTableMetaData m_MetaData = new TDTableMetaData(Parse, "CoinsReward");
        public static TDTableMetaData metaData 
        {
            get
            {
                return m_MetaData;
            }
        }
        
        static Dictionary<int, TDCoinsReward> m_DataCache = new Dictionary<int, TDCoinsReward>();
        static List<TDCoinsReward> m_DataList = new List<TDCoinsReward>();
	

        public static void Parse(byte[] fileData)
        {
            // Emptying both collections makes Reload a full replacement.
            m_DataCache. Clear();
            m_DataList. Clear();

            DataStreamReader dataR = new DataStreamReader(fileData);
            int count = dataR.GetRowCount();
            // fieldIndex is computed once from the header row before the row loop.
            int[] fieldIndex = dataR.GetFieldIndex(TDCoinsReward.GetFieldHeadIndex());
            for(int i = 0; i < count; i++)
            {
                TDCoinsReward memberInstance = new TDCoinsReward();
                memberInstance.ReadRow(dataR, fieldIndex);
                OnAddRow(memberInstance);
                // Called on every row, including duplicates that OnAddRow rejected.
                memberInstance.Reset();
				
                CompleteRowAdd(memberInstance);
            }
            Log.i("Parse Success TDCoinsReward");
        }

        private static void OnAddRow(TDCoinsReward memberInstance)
        {
            int key = memberInstance.id;
            // A repeated id is logged and skipped, so the first occurrence wins and both
            // collections hold the same rows.
            if (m_DataCache.ContainsKey(key))
            {
                Log.e(string.Format("Invaild,  TDCoinsRewardTable Id already exists {0}", key));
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
        /// Exposes the internal list itself, not a copy.
        /// </summary>
        public static List<TDCoinsReward> dataList
        {
            get {
                return m_DataList;
            }
        }
        public static TDCoinsReward GetData(int key)
        {
            if (m_DataCache.ContainsKey(key))
            {
                return m_DataCache[key];
            }
			
            // Unknown keys log a warning and return null instead of throwing.
            Log.w(string.Format("Can't find key {0} in TDCoinsReward", key));
            return null;
        }
    }
}
