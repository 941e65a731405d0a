/*
 * Static store for "CoinsRewardLow" rows, filled by Parse, which is registered with the table
 * loader through TDTableMetaData. Parse clears both collections, reads every row, and keeps the
 * first row for each id in a dictionary and in a list kept in file order. GetTargetConf walks that
 * list to choose a row from the player's current points.
 */
using System.Collections.Generic;
using Qarth;

namespace SydaTia.Game
{
    public static class TDCoinsRewardLowTable
    {
		
        private static void CompleteRowAdd(TDCoinsRewardLow tdData)
        {
        }
				
        /// <summary>
        /// Returns the first row in file order whose range is greater than the points from
        /// CreditLocalData; with ranges 100, 500, 1000 and 300 points it returns the 500 row. When
        /// no range is greater it returns the last row, and an empty list makes the index -1, which
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static TDCoinsRewardLow GetTargetConf()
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
		
        static TDTableMetaData m_MetaData = new TDTableMetaData(Parse, "CoinsRewardLow");
        public static TDTableMetaData metaData 
        {
            get
            {
                return m_MetaData;
            }
        }
        
        static Dictionary<int, TDCoinsRewardLow> m_DataCache = new Dictionary<int, TDCoinsRewardLow>();
        static List<TDCoinsRewardLow> m_DataList = new List<TDCoinsRewardLow>();
	

        public static void Parse(byte[] fileData)
        {
            // Clearing first makes Reload replace the previous contents instead of merging with
            // them.
            m_DataCache. Clear();
            m_DataList. Clear();

            DataStreamReader dataR = new DataStreamReader(fileData);
            int count = dataR.GetRowCount();
            // The column map is built once from the header and reused for every row.
            int[] fieldIndex = dataR.GetFieldIndex(TDCoinsRewardLow.GetFieldHeadIndex());
            for(int i = 0; i < count; i++)
            {
                TDCoinsRewardLow memberInstance = new TDCoinsRewardLow();
                memberInstance.ReadRow(dataR, fieldIndex);
                OnAddRow(memberInstance);
                // Reset runs even when OnAddRow dropped the row as a duplicate.
                memberInstance.Reset();
				
                CompleteRowAdd(memberInstance);
            }
            Log.i("Parse Success TDCoinsRewardLow");
        }

        private static void OnAddRow(TDCoinsRewardLow memberInstance)
        {
            int key = memberInstance.id;
            // Duplicate ids keep the first row; later ones are logged and left out of both
            // collections, so count and dataList.Count stay equal.
            if (m_DataCache.ContainsKey(key))
            {
                Log.e(string.Format("Invaild,  TDCoinsRewardLowTable Id already exists {0}", key));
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
        /// Returns the live list, which the next Parse clears.
        /// </summary>
        public static List<TDCoinsRewardLow> dataList
        {
            get {
                return m_DataList;
            }
        }
        public static TDCoinsRewardLow GetData(int key)
        {
            if (m_DataCache.ContainsKey(key))
            {
                return m_DataCache[key];
            }
			
            // A missing key is only warned about; callers receive null.
            Log.w(string.Format("Can't find key {0} in TDCoinsRewardLow", key));
            return null;
        }
    }
}
