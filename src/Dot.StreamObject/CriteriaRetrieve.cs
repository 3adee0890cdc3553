// CriteriaRetrieve and Condition: what StreamContext.RetrieveEntitys reads - a tree of conditions
// (own terms AND-ed, the children OR-ed as one more term), ORDER BY columns and a row limit.
// Column names are checked against the database when the SQL is built; values go as parameters.
using System;
using System.Collections.Generic;

namespace Dot.StreamObject
{
    public class CriteriaRetrieve
    {
        internal readonly EntityMap objMap;
        internal Condition objCondition;
        internal readonly List<KeyValuePair<string, bool>> objOrders = new List<KeyValuePair<string, bool>>();

        public CriteriaRetrieve(Type entityType)
        {
            objMap = EntityMap.For(entityType);
        }

        /// <summary>Row limit; 0 reads all.</summary>
        public int Top
        {
            get { return _Top; }
            set { _Top = value; }
        }
        private int _Top = 0;

        /// <summary>The root condition (created on the first call).</summary>
        public Condition NewCondition()
        {
            if (objCondition == null) objCondition = new Condition(objMap.TableName);
            return objCondition;
        }

        public void OrderBy(string column, bool asc)
        {
            string strColumn = Condition.PlainColumn(objMap.TableName, column);
            if (strColumn != "") objOrders.Add(new KeyValuePair<string, bool>(strColumn, asc));
        }
    }

    public class Condition
    {
        private class Term
        {
            public string Column, Op, Raw;
            public object Value;
        }

        private readonly string strTable;
        private readonly List<Term> objTerms = new List<Term>();
        private readonly List<Condition> objChildren = new List<Condition>();

        internal Condition(string table)
        {
            strTable = table;
        }

        public void Equals(string column, object value) { Add(column, "=", value); }

        public void GreaterThan(string column, object value) { Add(column, ">", value); }

        public void LessThan(string column, object value) { Add(column, "<", value); }

        /// <summary>Lookup match: column LIKE '%text%' (case-insensitive for ASCII).</summary>
        public void Expression(string column, string text)
        {
            string strText = (text ?? "").Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
            Add(column, "LIKE", "%" + strText + "%");
        }

        /// <summary>A raw SQL fragment, AND-ed in parentheses.</summary>
        public void Where(string sqlText)
        {
            if (!string.IsNullOrWhiteSpace(sqlText)) objTerms.Add(new Term { Raw = sqlText });
        }

        /// <summary>A child condition; the children are OR-ed and the group AND-ed with this one's terms.</summary>
        public Condition NewCondition()
        {
            Condition objChild = new Condition(strTable);
            objChildren.Add(objChild);
            return objChild;
        }

        private void Add(string column, string op, object value)
        {
            string strColumn = PlainColumn(strTable, column);
            if (strColumn != "") objTerms.Add(new Term { Column = strColumn, Op = op, Value = value });
        }

        /// <summary>"T.C" or "C" -> "C"; "" when empty; ArgumentException when T is another table.</summary>
        internal static string PlainColumn(string table, string column)
        {
            string strColumn = (column ?? "").Trim();
            int i = strColumn.LastIndexOf('.');
            if (i >= 0)
            {
                if (!string.Equals(strColumn.Substring(0, i).Trim(), table, StringComparison.OrdinalIgnoreCase))
                    throw new ArgumentException("'" + strColumn + "' is not a column of table " + table);
                strColumn = strColumn.Substring(i + 1).Trim();
            }
            return strColumn;
        }

        /// <summary>The WHERE text ("" when empty); column() checks and quotes a name; values are appended to args as @pN.</summary>
        internal string ToSql(Func<string, string> column, List<object> args)
        {
            List<string> objParts = new List<string>();
            foreach (Term t in objTerms)
            {
                if (t.Raw != null)
                {
                    objParts.Add("(" + t.Raw + ")");
                    continue;
                }
                objParts.Add(column(t.Column) + " " + t.Op + " @p" + args.Count + (t.Op == "LIKE" ? " ESCAPE '\\'" : ""));
                args.Add(t.Value);
            }
            List<string> objOr = new List<string>();
            foreach (Condition c in objChildren)
            {
                string strChild = c.ToSql(column, args);
                if (strChild != "") objOr.Add("(" + strChild + ")");
            }
            if (objOr.Count > 0) objParts.Add("(" + string.Join(" OR ", objOr) + ")");
            return string.Join(" AND ", objParts);
        }
    }
}
