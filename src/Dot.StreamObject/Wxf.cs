// Wxf: a small in-memory result table (a DataTable plus each row's PK_DATA). Declare the columns,
// then for each row AddNew(), set the values and PK_DATA, and Update() to append it.
using System;
using System.Collections.Generic;
using System.Data;

namespace Dot.StreamObject
{
    public class Wxf
    {
        private DataTable objTable = new DataTable("Wxf");
        private readonly List<string> objPK_DATA = new List<string>();
        private DataRow objRow;
        private string strPK_DATA = "";
        private bool boolDeclared = false;

        /// <summary>Starts a new declaration; drops all columns and rows.</summary>
        public void XDeclareStart()
        {
            objTable = new DataTable("Wxf");
            objPK_DATA.Clear();
            objRow = null;
            strPK_DATA = "";
            boolDeclared = false;
        }

        /// <summary>Adds a column named a.Name (once).</summary>
        public void XDeclare(AttributeMapping a)
        {
            if (boolDeclared) throw new InvalidOperationException("Wxf: XDeclare after XDeclareFinal");
            if (!objTable.Columns.Contains(a.Name)) objTable.Columns.Add(a.Name, typeof(object));
        }

        public void XDeclareFinal()
        {
            boolDeclared = true;
        }

        /// <summary>Starts a new current row (appended by Update).</summary>
        public void AddNew()
        {
            objRow = objTable.NewRow();
            strPK_DATA = "";
        }

        /// <summary>A value of the current row; null for DBNull.</summary>
        public object this[string name]
        {
            get
            {
                object objValue = CurrentRow[name];
                return objValue == DBNull.Value ? null : objValue;
            }
            set { CurrentRow[name] = value ?? DBNull.Value; }
        }

        public string PK_DATA
        {
            get { return strPK_DATA; }
            set
            {
                strPK_DATA = value ?? "";
                if (objRow != null && objRow.RowState != DataRowState.Detached)
                    objPK_DATA[objTable.Rows.IndexOf(objRow)] = strPK_DATA;
            }
        }

        /// <summary>Appends the current row.</summary>
        public void Update()
        {
            if (CurrentRow.RowState != DataRowState.Detached) return;
            objTable.Rows.Add(objRow);
            objPK_DATA.Add(strPK_DATA);
        }

        private DataRow CurrentRow
        {
            get
            {
                if (objRow == null) throw new InvalidOperationException("Wxf: no current row (call AddNew)");
                return objRow;
            }
        }

        public int Count
        {
            get { return objTable.Rows.Count; }
        }

        public object Value(int row, string name)
        {
            object objValue = objTable.Rows[row][name];
            return objValue == DBNull.Value ? null : objValue;
        }

        public string RowPK_DATA(int row)
        {
            return objPK_DATA[row];
        }
    }
}
