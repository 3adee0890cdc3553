// ZNUSERTMEntity: one row of ZNUSERTM, the users (LOGON_ID, name, role).
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    public class ZNUSERTMEntity : EntityObject
    {
        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "LOGON_ID")]
        public string LOGON_ID
        {
            get { return _LOGON_ID; }
            set { _LOGON_ID = value; }
        }
        private string _LOGON_ID = "";

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "USER_NAME01")]
        public string USER_NAME01
        {
            get { return _USER_NAME01; }
            set { _USER_NAME01 = value; }
        }
        private string _USER_NAME01 = "";

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ROLE_CODE")]
        public string ROLE_CODE
        {
            get { return _ROLE_CODE; }
            set { _ROLE_CODE = value; }
        }
        private string _ROLE_CODE = "";

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_CODE1")]
        public string ZSECURITY_CODE1
        {
            get { return _ZSECURITY_CODE1; }
            set { _ZSECURITY_CODE1 = value; }
        }
        private string _ZSECURITY_CODE1 = "";

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_CODE2")]
        public string ZSECURITY_CODE2
        {
            get { return _ZSECURITY_CODE2; }
            set { _ZSECURITY_CODE2 = value; }
        }
        private string _ZSECURITY_CODE2 = "";

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_CODE3")]
        public string ZSECURITY_CODE3
        {
            get { return _ZSECURITY_CODE3; }
            set { _ZSECURITY_CODE3 = value; }
        }
        private string _ZSECURITY_CODE3 = "";

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_CODE4")]
        public string ZSECURITY_CODE4
        {
            get { return _ZSECURITY_CODE4; }
            set { _ZSECURITY_CODE4 = value; }
        }
        private string _ZSECURITY_CODE4 = "";

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_CODE5")]
        public string ZSECURITY_CODE5
        {
            get { return _ZSECURITY_CODE5; }
            set { _ZSECURITY_CODE5 = value; }
        }
        private string _ZSECURITY_CODE5 = "";

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_CODE6")]
        public string ZSECURITY_CODE6
        {
            get { return _ZSECURITY_CODE6; }
            set { _ZSECURITY_CODE6 = value; }
        }
        private string _ZSECURITY_CODE6 = "";

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_RIGHT")]
        public int ZSECURITY_RIGHT
        {
            get { return _ZSECURITY_RIGHT; }
            set { _ZSECURITY_RIGHT = value; }
        }
        private int _ZSECURITY_RIGHT = 0;

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZADD_DATE")]
        public DateTime ZADD_DATE
        {
            get { return _ZADD_DATE; }
            set { _ZADD_DATE = value; }
        }
        private DateTime _ZADD_DATE = DateTime.MinValue;

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZADD_USER")]
        public string ZADD_USER
        {
            get { return _ZADD_USER; }
            set { _ZADD_USER = value; }
        }
        private string _ZADD_USER = "";

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZCHG_DATE")]
        public DateTime ZCHG_DATE
        {
            get { return _ZCHG_DATE; }
            set { _ZCHG_DATE = value; }
        }
        private DateTime _ZCHG_DATE = DateTime.MinValue;

        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZCHG_USER")]
        public string ZCHG_USER
        {
            get { return _ZCHG_USER; }
            set { _ZCHG_USER = value; }
        }
        private string _ZCHG_USER = "";
    }
}
