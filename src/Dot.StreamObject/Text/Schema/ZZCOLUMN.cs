// ZZCOLUMN: facts of one table column taken from the database's own catalog (for now: whether the
// column belongs to the table's primary key).
using System;
using System.Linq;

namespace Dot.StreamObject.Text.Schema
{
    public class ZZCOLUMN
    {
        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

        /// <summary>Loads the facts of table.column; an unknown table or column has none.</summary>
        public void getDefault(string table, string column)
        {
            if (_Trans == null) throw new InvalidOperationException("ZZCOLUMN needs Trans");
            _PK_COLUMN_BIT = !string.IsNullOrEmpty(column) && _Trans.PrimaryKeys(table)
                .Any(k => string.Equals(k, column, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>True when the column is part of the table's primary key.</summary>
        public bool PK_COLUMN_BIT
        {
            get { return _PK_COLUMN_BIT; }
        }
        private bool _PK_COLUMN_BIT = false;
    }
}
