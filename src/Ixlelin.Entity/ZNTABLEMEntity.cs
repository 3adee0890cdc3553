// ZNTABLEMEntity: one row of ZNTABLEM, the data-permission rule of a table for a role and logon id.
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    /// <summary>
    /// Every public property has a private backing field with the same name plus a leading
    /// underscore. Each accessor passes the value through untouched, with no trimming, range check
    /// or null guard, so any rule on these values lives in the code that reads or writes rows.
    /// </summary>
    public class ZNTABLEMEntity : EntityObject
    {
        /// <summary>
        /// These three strings equal the ColumnName values in the attributes of TABLE_NAME,
        /// ROLE_CODE and LOGON_ID. Nothing links a constant to its attribute, so renaming one of
        /// those columns means editing both places.
        /// </summary>
        public const string cTABLE_NAME = "TABLE_NAME";
        public const string cROLE_CODE = "ROLE_CODE";
        public const string cLOGON_ID = "LOGON_ID";

        /// <summary>
        /// Each attribute names the table ZNTABLEM again and the column this property maps to. A
        /// new column needs its own attribute, property and backing field in the same three-part
        /// pattern.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "TABLE_NAME")]
        public string TABLE_NAME
        {
            get { return _TABLE_NAME; }
            set { _TABLE_NAME = value; }
        }
        /// <summary>
        /// Strings default to "", so a new entity reads empty text, not null. The setter has no ??
        /// guard, unlike the framework classes, so assigning null stores null, and later string
        /// calls on that value can throw.
        /// </summary>
        private string _TABLE_NAME = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "UID_CODE")]
        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value; }
        }
        /// <summary>
        /// UID_CODE has no name constant, unlike the three columns around it. Its column name is
        /// the same as the key column of ZUPRGHDMEntity.
        /// </summary>
        private string _UID_CODE = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ROLE_CODE")]
        public string ROLE_CODE
        {
            get { return _ROLE_CODE; }
            set { _ROLE_CODE = value; }
        }
        private string _ROLE_CODE = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "LOGON_ID")]
        public string LOGON_ID
        {
            get { return _LOGON_ID; }
            set { _LOGON_ID = value; }
        }
        private string _LOGON_ID = "";

        /// <summary>
        /// SECURITY_CODE1 to SECURITY_CODE6 are six string columns closed by the int
        /// SECURITY_RIGHT. ZSECURITY_CODE1 to 6 and ZSECURITY_RIGHT further down repeat this shape
        /// under other column names, and no code here copies values between the two sets.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "SECURITY_CODE1")]
        public string SECURITY_CODE1
        {
            get { return _SECURITY_CODE1; }
            set { _SECURITY_CODE1 = value; }
        }
        private string _SECURITY_CODE1 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "SECURITY_CODE2")]
        public string SECURITY_CODE2
        {
            get { return _SECURITY_CODE2; }
            set { _SECURITY_CODE2 = value; }
        }
        private string _SECURITY_CODE2 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "SECURITY_CODE3")]
        public string SECURITY_CODE3
        {
            get { return _SECURITY_CODE3; }
            set { _SECURITY_CODE3 = value; }
        }
        private string _SECURITY_CODE3 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "SECURITY_CODE4")]
        public string SECURITY_CODE4
        {
            get { return _SECURITY_CODE4; }
            set { _SECURITY_CODE4 = value; }
        }
        private string _SECURITY_CODE4 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "SECURITY_CODE5")]
        public string SECURITY_CODE5
        {
            get { return _SECURITY_CODE5; }
            set { _SECURITY_CODE5 = value; }
        }
        private string _SECURITY_CODE5 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "SECURITY_CODE6")]
        public string SECURITY_CODE6
        {
            get { return _SECURITY_CODE6; }
            set { _SECURITY_CODE6 = value; }
        }
        private string _SECURITY_CODE6 = "";

        /// <summary>
        /// This is the first int column. Like every int here it starts at 0, so an entity that was
        /// never assigned reports 0, which cannot be told apart from a stored 0.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "SECURITY_RIGHT")]
        public int SECURITY_RIGHT
        {
            get { return _SECURITY_RIGHT; }
            set { _SECURITY_RIGHT = value; }
        }
        /// <summary>
        /// The backing field defaults to 0; any int written through the setter, including a
        /// negative one, is kept without a check.
        /// </summary>
        private int _SECURITY_RIGHT = 0;

        /// <summary>
        /// ACCESS_CODE1 to ACCESS_CODE6 are followed by the int pair ACCESS_FM and ACCESS_TO. The
        /// UPDATE_ and DELETE_ columns repeat the same layout of six strings then two ints.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ACCESS_CODE1")]
        public string ACCESS_CODE1
        {
            get { return _ACCESS_CODE1; }
            set { _ACCESS_CODE1 = value; }
        }
        private string _ACCESS_CODE1 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ACCESS_CODE2")]
        public string ACCESS_CODE2
        {
            get { return _ACCESS_CODE2; }
            set { _ACCESS_CODE2 = value; }
        }
        private string _ACCESS_CODE2 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ACCESS_CODE3")]
        public string ACCESS_CODE3
        {
            get { return _ACCESS_CODE3; }
            set { _ACCESS_CODE3 = value; }
        }
        private string _ACCESS_CODE3 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ACCESS_CODE4")]
        public string ACCESS_CODE4
        {
            get { return _ACCESS_CODE4; }
            set { _ACCESS_CODE4 = value; }
        }
        private string _ACCESS_CODE4 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ACCESS_CODE5")]
        public string ACCESS_CODE5
        {
            get { return _ACCESS_CODE5; }
            set { _ACCESS_CODE5 = value; }
        }
        private string _ACCESS_CODE5 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ACCESS_CODE6")]
        public string ACCESS_CODE6
        {
            get { return _ACCESS_CODE6; }
            set { _ACCESS_CODE6 = value; }
        }
        private string _ACCESS_CODE6 = "";

        /// <summary>
        /// ACCESS_FM and ACCESS_TO are independent ints and nothing here checks their order. A pair
        /// such as 5 and 2 is stored as readily as 2 and 5, and both start at 0.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ACCESS_FM")]
        public int ACCESS_FM
        {
            get { return _ACCESS_FM; }
            set { _ACCESS_FM = value; }
        }
        private int _ACCESS_FM = 0;

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ACCESS_TO")]
        public int ACCESS_TO
        {
            get { return _ACCESS_TO; }
            set { _ACCESS_TO = value; }
        }
        private int _ACCESS_TO = 0;

        /// <summary>
        /// This free-text column is held as given, with no parsing, trimming or length limit. It
        /// defaults to "" like the other strings.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "WHERE_CLAUSE")]
        public string WHERE_CLAUSE
        {
            get { return _WHERE_CLAUSE; }
            set { _WHERE_CLAUSE = value; }
        }
        private string _WHERE_CLAUSE = "";

        /// <summary>
        /// UPDATE_CODE1 to UPDATE_CODE6 with UPDATE_FM and UPDATE_TO mirror the ACCESS_ group
        /// column for column.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "UPDATE_CODE1")]
        public string UPDATE_CODE1
        {
            get { return _UPDATE_CODE1; }
            set { _UPDATE_CODE1 = value; }
        }
        private string _UPDATE_CODE1 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "UPDATE_CODE2")]
        public string UPDATE_CODE2
        {
            get { return _UPDATE_CODE2; }
            set { _UPDATE_CODE2 = value; }
        }
        private string _UPDATE_CODE2 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "UPDATE_CODE3")]
        public string UPDATE_CODE3
        {
            get { return _UPDATE_CODE3; }
            set { _UPDATE_CODE3 = value; }
        }
        private string _UPDATE_CODE3 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "UPDATE_CODE4")]
        public string UPDATE_CODE4
        {
            get { return _UPDATE_CODE4; }
            set { _UPDATE_CODE4 = value; }
        }
        private string _UPDATE_CODE4 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "UPDATE_CODE5")]
        public string UPDATE_CODE5
        {
            get { return _UPDATE_CODE5; }
            set { _UPDATE_CODE5 = value; }
        }
        private string _UPDATE_CODE5 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "UPDATE_CODE6")]
        public string UPDATE_CODE6
        {
            get { return _UPDATE_CODE6; }
            set { _UPDATE_CODE6 = value; }
        }
        private string _UPDATE_CODE6 = "";

        /// <summary>
        /// Like ACCESS_FM and ACCESS_TO, UPDATE_FM and UPDATE_TO carry no check between them; both
        /// default to 0.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "UPDATE_FM")]
        public int UPDATE_FM
        {
            get { return _UPDATE_FM; }
            set { _UPDATE_FM = value; }
        }
        private int _UPDATE_FM = 0;

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "UPDATE_TO")]
        public int UPDATE_TO
        {
            get { return _UPDATE_TO; }
            set { _UPDATE_TO = value; }
        }
        private int _UPDATE_TO = 0;

        /// <summary>
        /// DELETE_CODE1 to DELETE_CODE6 with DELETE_FM and DELETE_TO are the third repeat of the
        /// ACCESS_ layout.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "DELETE_CODE1")]
        public string DELETE_CODE1
        {
            get { return _DELETE_CODE1; }
            set { _DELETE_CODE1 = value; }
        }
        private string _DELETE_CODE1 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "DELETE_CODE2")]
        public string DELETE_CODE2
        {
            get { return _DELETE_CODE2; }
            set { _DELETE_CODE2 = value; }
        }
        private string _DELETE_CODE2 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "DELETE_CODE3")]
        public string DELETE_CODE3
        {
            get { return _DELETE_CODE3; }
            set { _DELETE_CODE3 = value; }
        }
        private string _DELETE_CODE3 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "DELETE_CODE4")]
        public string DELETE_CODE4
        {
            get { return _DELETE_CODE4; }
            set { _DELETE_CODE4 = value; }
        }
        private string _DELETE_CODE4 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "DELETE_CODE5")]
        public string DELETE_CODE5
        {
            get { return _DELETE_CODE5; }
            set { _DELETE_CODE5 = value; }
        }
        private string _DELETE_CODE5 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "DELETE_CODE6")]
        public string DELETE_CODE6
        {
            get { return _DELETE_CODE6; }
            set { _DELETE_CODE6 = value; }
        }
        private string _DELETE_CODE6 = "";

        /// <summary>
        /// DELETE_FM and DELETE_TO default to 0 and are set independently, as in the other two
        /// groups.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "DELETE_FM")]
        public int DELETE_FM
        {
            get { return _DELETE_FM; }
            set { _DELETE_FM = value; }
        }
        private int _DELETE_FM = 0;

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "DELETE_TO")]
        public int DELETE_TO
        {
            get { return _DELETE_TO; }
            set { _DELETE_TO = value; }
        }
        private int _DELETE_TO = 0;

        /// <summary>
        /// This is the only bool column. It defaults to false, so an entity built in code without
        /// setting it reports false rather than an unknown state.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "DATA_ACCESS")]
        public bool DATA_ACCESS
        {
            get { return _DATA_ACCESS; }
            set { _DATA_ACCESS = value; }
        }
        private bool _DATA_ACCESS = false;

        /// <summary>
        /// ZSECURITY_CODE1 to ZSECURITY_CODE6 and ZSECURITY_RIGHT have the same types and defaults
        /// as the SECURITY_ columns but map to their own columns. Writing one set leaves the other
        /// unchanged.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ZSECURITY_CODE1")]
        public string ZSECURITY_CODE1
        {
            get { return _ZSECURITY_CODE1; }
            set { _ZSECURITY_CODE1 = value; }
        }
        private string _ZSECURITY_CODE1 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ZSECURITY_CODE2")]
        public string ZSECURITY_CODE2
        {
            get { return _ZSECURITY_CODE2; }
            set { _ZSECURITY_CODE2 = value; }
        }
        private string _ZSECURITY_CODE2 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ZSECURITY_CODE3")]
        public string ZSECURITY_CODE3
        {
            get { return _ZSECURITY_CODE3; }
            set { _ZSECURITY_CODE3 = value; }
        }
        private string _ZSECURITY_CODE3 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ZSECURITY_CODE4")]
        public string ZSECURITY_CODE4
        {
            get { return _ZSECURITY_CODE4; }
            set { _ZSECURITY_CODE4 = value; }
        }
        private string _ZSECURITY_CODE4 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ZSECURITY_CODE5")]
        public string ZSECURITY_CODE5
        {
            get { return _ZSECURITY_CODE5; }
            set { _ZSECURITY_CODE5 = value; }
        }
        private string _ZSECURITY_CODE5 = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ZSECURITY_CODE6")]
        public string ZSECURITY_CODE6
        {
            get { return _ZSECURITY_CODE6; }
            set { _ZSECURITY_CODE6 = value; }
        }
        private string _ZSECURITY_CODE6 = "";

        /// <summary>
        /// This defaults to 0 like SECURITY_RIGHT; the two rights are separate fields with no link
        /// between them.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ZSECURITY_RIGHT")]
        public int ZSECURITY_RIGHT
        {
            get { return _ZSECURITY_RIGHT; }
            set { _ZSECURITY_RIGHT = value; }
        }
        private int _ZSECURITY_RIGHT = 0;

        /// <summary>
        /// DateTime is a value type and cannot hold null, so DateTime.MinValue serves as the value
        /// of a date never assigned. Code that needs to know whether a date was set must compare
        /// against DateTime.MinValue.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ZADD_DATE")]
        public DateTime ZADD_DATE
        {
            get { return _ZADD_DATE; }
            set { _ZADD_DATE = value; }
        }
        private DateTime _ZADD_DATE = DateTime.MinValue;

        /// <summary>
        /// ZADD_DATE with ZADD_USER, and ZCHG_DATE with ZCHG_USER, form two date-and-user pairs.
        /// Nothing in this class fills them automatically, so whatever creates or changes a row
        /// must set both halves of each pair.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ZADD_USER")]
        public string ZADD_USER
        {
            get { return _ZADD_USER; }
            set { _ZADD_USER = value; }
        }
        private string _ZADD_USER = "";

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ZCHG_DATE")]
        public DateTime ZCHG_DATE
        {
            get { return _ZCHG_DATE; }
            set { _ZCHG_DATE = value; }
        }
        /// <summary>
        /// This starts at DateTime.MinValue like ZADD_DATE. An assigned ZCHG_DATE is never compared
        /// with ZADD_DATE, so a change date earlier than the add date is accepted.
        /// </summary>
        private DateTime _ZCHG_DATE = DateTime.MinValue;

        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "ZCHG_USER")]
        public string ZCHG_USER
        {
            get { return _ZCHG_USER; }
            set { _ZCHG_USER = value; }
        }
        /// <summary>
        /// This is the last backing field. It defaults to "" like every string column in this
        /// class, so a new entity holds no null string until a setter is given one.
        /// </summary>
        private string _ZCHG_USER = "";
    }
}
