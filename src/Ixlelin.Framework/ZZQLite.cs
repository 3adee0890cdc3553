// Builds a stored query's SQL: its select list as AttributeMappings, lookup clauses as parameters, order and limit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Dot.StreamObject;

namespace Ixlelin.Framework
{
    public class ZZQLite
    {
        private static readonly Regex rxSELECT = new Regex(@"^\s*SELECT\s+(?<list>.+?)\s+FROM\s+(?<table>\w+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex rxCOLUMN = new Regex(@"^(?:(?<table>\w+)\.)?(?<column>\w+)(?:\s+AS\s+(?<name>\w+))?$", RegexOptions.IgnoreCase);
        private static readonly Regex rxALIAS = new Regex(@"\s+AS\s+(?<name>\w+)$", RegexOptions.IgnoreCase);
        private static readonly Regex rxNAME = new Regex(@"^\w+$");
        private List<string> objClauses = new List<string>();
        private string strFromTable = "";

        #region Properties
        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

        /// <summary>"SELECT T.C1, T.C2 [AS N], ... FROM T"; setting it reads the select list.</summary>
        public string COMMAND_TEXT
        {
            get { return _COMMAND_TEXT; }
            set { _COMMAND_TEXT = value ?? ""; ParseSelect(); }
        }
        private string _COMMAND_TEXT = "";

        public string ORDER_TEXT
        {
            get { return _ORDER_TEXT; }
            set { _ORDER_TEXT = value ?? ""; }
        }
        private string _ORDER_TEXT = "";

        public int Restrict
        {
            get { return _Restrict; }
            set { _Restrict = value; }
        }
        private int _Restrict = 0;

        public string SQLStatement
        {
            get { return _SQLStatement; }
            set { _SQLStatement = value ?? ""; }
        }
        private string _SQLStatement = "";

        public List<AttributeMapping> AttributeMappings
        {
            get { return _AttributeMappings; }
        }
        private List<AttributeMapping> _AttributeMappings = new List<AttributeMapping>();
        #endregion

        #region Build
        /// <summary>
        /// Adds "T.C LIKE @zqN" ('%' + text + '%') for one column (mode "") or, for mode
        /// "ZZLOOKUP_ANY_COLUMN", one parenthesised OR of a ';' list. Only columns of the database's
        /// own tables are accepted; an empty text or no accepted column adds nothing.
        /// </summary>
        public void AddXWhereClause(string mode, string columns, string text)
        {
            if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(columns)) return;
            string[] arrColumns = mode == "ZZLOOKUP_ANY_COLUMN" ? columns.Split(';') : new string[] { columns };
            List<string> objMatches = new List<string>();
            foreach (string strItem in arrColumns)
            {
                string strColumn = CheckedColumn(strItem.Trim());
                if (strColumn == null) continue;
                string strParameter = NewParameter();
                Trans.Parameters[strParameter] = "%" + text + "%";
                objMatches.Add(strColumn + " LIKE " + strParameter);
            }
            if (objMatches.Count > 0) objClauses.Add("(" + string.Join(" OR ", objMatches) + ")");
        }

        /// <summary>Adds the permission's access rule on the query's FROM table; its values become parameters.</summary>
        internal void AddDataRule(ZZDataPermission permission)
        {
            permission.TABLE_NAME = strFromTable;
            Condition objCondition = new Condition(strFromTable);
            permission.AccessCondition(objCondition);
            List<object> objArgs = new List<object>();
            string strSQL = objCondition.ToSql(c => CheckedColumn(c) ?? throw new ArgumentException("'" + c + "' is not a column of table " + strFromTable), objArgs);
            for (int i = objArgs.Count - 1; i >= 0; i--)
            {
                string strParameter = NewParameter();
                Trans.Parameters[strParameter] = objArgs[i];
                strSQL = strSQL.Replace("@p" + i.ToString(CultureInfo.InvariantCulture), strParameter);
            }
            if (strSQL != "") objClauses.Add("(" + strSQL + ")");
        }

        /// <summary>Adds "T.C = @zqN" for a column of the database's own tables; false (nothing added) for any other.</summary>
        internal bool AddEqualsClause(string column, object value)
        {
            string strColumn = CheckedColumn(column);
            if (strColumn == null) return false;
            string strParameter = NewParameter();
            Trans.Parameters[strParameter] = value;
            objClauses.Add(strColumn + " = " + strParameter);
            return true;
        }

        /// <summary>SQLStatement = COMMAND_TEXT + WHERE (clauses AND-ed) + ORDER BY ORDER_TEXT + LIMIT Restrict.</summary>
        public void Make()
        {
            string strSQL = _COMMAND_TEXT;
            if (objClauses.Count > 0) strSQL += " WHERE " + string.Join(" AND ", objClauses);
            if (_ORDER_TEXT.Trim() != "") strSQL += " ORDER BY " + _ORDER_TEXT;
            if (_Restrict > 0) strSQL += " LIMIT " + _Restrict.ToString(CultureInfo.InvariantCulture);
            _SQLStatement = strSQL;
        }

        /// <summary>"T.C" (or "C" of the FROM table) as the database spells it; null when it is not a column.</summary>
        private string CheckedColumn(string item)
        {
            if (item == "") return null;
            int intDot = item.IndexOf('.');
            string strTable = intDot < 0 ? strFromTable : item.Substring(0, intDot);
            string strColumn = intDot < 0 ? item : item.Substring(intDot + 1);
            if (!rxNAME.IsMatch(strTable) || !rxNAME.IsMatch(strColumn)) return null;
            foreach (string strKnown in Trans.Columns(strTable))
            {
                if (string.Equals(strKnown, strColumn, StringComparison.OrdinalIgnoreCase)) return strTable + "." + strKnown;
            }
            return null;
        }

        /// <summary>"@zqN" not yet used in this transaction's parameters.</summary>
        private string NewParameter()
        {
            int intNo = Trans.Parameters.Count + 1;
            while (Trans.Parameters.ContainsKey("@zq" + intNo.ToString(CultureInfo.InvariantCulture))) intNo++;
            return "@zq" + intNo.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Reads the select list into AttributeMappings (TableName, ColumnName, Name).</summary>
        private void ParseSelect()
        {
            _AttributeMappings = new List<AttributeMapping>();
            strFromTable = "";
            Match objSelect = rxSELECT.Match(_COMMAND_TEXT);
            if (!objSelect.Success) return;
            strFromTable = objSelect.Groups["table"].Value;
            foreach (string strItem in objSelect.Groups["list"].Value.Split(','))
            {
                Match objColumn = rxCOLUMN.Match(strItem.Trim());
                AttributeMapping objMapping = new AttributeMapping();
                if (!objColumn.Success)
                {
                    // An expression keeps its place (the rows are read by ordinal) under its alias or its text.
                    Match objAlias = rxALIAS.Match(strItem.Trim());
                    objMapping.TableName = "";
                    objMapping.ColumnName = objAlias.Success ? objAlias.Groups["name"].Value : strItem.Trim();
                    objMapping.Name = objMapping.ColumnName;
                    _AttributeMappings.Add(objMapping);
                    continue;
                }
                objMapping.TableName = objColumn.Groups["table"].Success ? objColumn.Groups["table"].Value : strFromTable;
                objMapping.ColumnName = objColumn.Groups["column"].Value;
                objMapping.Name = objColumn.Groups["name"].Success ? objColumn.Groups["name"].Value : objMapping.ColumnName;
                _AttributeMappings.Add(objMapping);
            }
        }
        #endregion
    }
}
