// Replacement for the Qarth framework's DataStreamReader: reads a table file of UTF-8 text, tab
// separated, the first line the column headers and then one row a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Qarth
{
    public class DataStreamReader
    {
        private string[] m_Heads;
        private List<string[]> m_Rows = new List<string[]>();
        private int m_Row;
        private int m_Column = -1;

        public DataStreamReader(byte[] fileData)
        {
            string text = new StreamReader(new MemoryStream(fileData)).ReadToEnd();
            foreach (string line in text.Split('\n'))
            {
                string cells = line.TrimEnd('\r');
                if (cells.Length == 0)
                {
                    continue;
                }
                if (m_Heads == null)
                {
                    m_Heads = cells.Split('\t');
                }
                else
                {
                    m_Rows.Add(cells.Split('\t'));
                }
            }
        }

        public int GetRowCount()
        {
            return m_Rows.Count;
        }

        /// <summary>
        /// For each column of the file, its number in headIndex, or -1 where headIndex lacks it.
        /// </summary>
        public int[] GetFieldIndex(Dictionary<string, int> headIndex)
        {
            int[] fieldIndex = new int[m_Heads.Length];
            for (int i = 0; i < m_Heads.Length; i++)
            {
                int index;
                fieldIndex[i] = headIndex.TryGetValue(m_Heads[i], out index) ? index : -1;
            }
            return fieldIndex;
        }

        /// <summary>
        /// The next column of the current row, or -1 at the row's end; the call after that starts
        /// the next row.
        /// </summary>
        public int MoreFieldOnRow()
        {
            m_Column++;
            if (m_Column < Math.Min(m_Heads.Length, m_Rows[m_Row].Length))
            {
                return m_Column;
            }
            m_Row++;
            m_Column = -1;
            return -1;
        }

        public string ReadString()
        {
            return m_Rows[m_Row][m_Column];
        }

        public int ReadInt()
        {
            return int.Parse(ReadString(), CultureInfo.InvariantCulture);
        }

        public float ReadFloat()
        {
            return float.Parse(ReadString(), CultureInfo.InvariantCulture);
        }
    }
}
