// QueryRows: a forward-only cursor over a query run on a StreamContext. Open() reads the rows (at
// most Top) into memory and binds the context's named Parameters that the CommandText uses.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Dot.StreamObject
{
    public class QueryRows
    {
        /// <summary>
        /// All rows come from this context's Read; when the context holds an open transaction, the
        /// query sees its uncommitted changes.
        /// </summary>
        private readonly StreamContext objTrans;
        private List<object[]> objRows = new List<object[]>();
        private readonly List<string> objNames = new List<string>();
        private int intPosition = 0;

        public QueryRows(StreamContext trans)
        {
            objTrans = trans;
        }

        public string CommandText
        {
            get { return _CommandText; }
            set { _CommandText = value ?? ""; }
        }
        private string _CommandText = "";

        /// <summary>Rows to read; 0 reads all.</summary>
        public int Top
        {
            get { return _Top; }
            set { _Top = value; }
        }
        private int _Top = 0;

        public void Open()
        {
            if (objTrans == null) throw new InvalidOperationException("QueryRows needs a StreamContext");
            List<KeyValuePair<string, object>> objUsed = new List<KeyValuePair<string, object>>();
            foreach (KeyValuePair<string, object> p in objTrans.Parameters)
            {
                string strName = p.Key.StartsWith("@") ? p.Key : "@" + p.Key;
                // A parameter is bound only when its '@name' occurs in CommandText and is not
                // followed by a word character. For example, key "id" becomes "@id": it matches
                // "WHERE x = @id" but not "@idx".
                if (Regex.IsMatch(_CommandText, Regex.Escape(strName) + @"(?!\w)"))
                    objUsed.Add(new KeyValuePair<string, object>(strName, p.Value));
            }
            // Read loads every row (up to Top) before it returns and refills objNames even when no
            // row comes back, so FieldCount is valid after an empty result.
            objRows = objTrans.Read(_CommandText, objUsed, _Top, objNames);
            // Reopening restarts the cursor at the first row of the new result.
            intPosition = 0;
        }

        public bool EOF
        {
            // Before Open and after Close the list is empty, so EOF is already true.
            get { return intPosition >= objRows.Count; }
        }

        public object this[int ordinal]
        {
            get { return Current[ordinal]; }
        }

        private object[] Current
        {
            get
            {
                // Reading past the last row throws instead of returning stale data.
                if (EOF) throw new InvalidOperationException("No current row");
                return objRows[intPosition];
            }
        }

        public void MoveNext()
        {
            // At EOF this does nothing, so a loop that calls MoveNext too often cannot overrun.
            if (!EOF) intPosition++;
        }

        public void Close()
        {
            // Only the rows are dropped: FieldCount keeps the column names of the last Open.
            objRows = new List<object[]>();
            intPosition = 0;
        }

        public int FieldCount
        {
            // This is 0 until the first Open.
            get { return objNames.Count; }
        }
    }
}
