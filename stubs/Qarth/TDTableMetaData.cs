// Replacement for the Qarth framework's TDTableMetaData: a table's parse delegate and its name,
// from which the table file <tableName>.txt is loaded and handed to the delegate.
using System;

namespace Qarth
{
    public class TDTableMetaData
    {
        private Action<byte[]> m_ParseFunc;
        private string m_TableName;

        public TDTableMetaData(Action<byte[]> parseFunc, string tableName)
        {
            m_ParseFunc = parseFunc;
            m_TableName = tableName;
        }

        public Action<byte[]> parseFunc
        {
            get
            {
                return m_ParseFunc;
            }
        }

        public string tableName
        {
            get
            {
                return m_TableName;
            }
        }
    }
}
