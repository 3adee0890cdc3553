// AttributeMapping: binds an entity property to a table column; Name is the column's name in a
// query result (defaults to ColumnName).
using System;

namespace Dot.StreamObject
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class AttributeMapping : Attribute
    {
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value ?? ""; }
        }
        private string _TableName = "";

        public string ColumnName
        {
            get { return _ColumnName; }
            set { _ColumnName = value ?? ""; }
        }
        private string _ColumnName = "";

        public string Name
        {
            get { return _Name == "" ? _ColumnName : _Name; }
            set { _Name = value ?? ""; }
        }
        private string _Name = "";
    }
}
