/*
 * Handles one row of the ZNTABLEM table as properties tagged column by column with
 * AttributeMapping, plus unmapped working state for the screen. Each property wraps a private
 * field that has a non-null default, so a new instance holds empty strings, zero ints and false.
 * Beside the columns it carries a validation status, an exception list, user-side copies of
 * security settings and a composite key string. The action class passes instances to and from its
 * model and treats an empty Exceptions list as success. It puts a retrieved entity on the view
 * only when DATA_STATUS_CODE reads "Verified".
 */
#region Imports
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Principal;
using Dot.StreamObject;
using Ixlelin.Framework.Session;
using Ixlelin.Framework.Util;
#endregion
namespace Ixlelin.UserPanel
{	
    /// <summary>
    /// Derives from EntityObject and declares only properties and field initializers; the
    /// constructor is empty, so every default below comes from those initializers.
    /// </summary>
    public class UID02156AE : EntityObject
    {        
        /// <summary>
        /// TABLE_NAME, ROLE_CODE and LOGON_ID together form the key that PK_DATA encodes. The
        /// PICKUP and ACTIVETAB retrievals in the action class set these three before calling the
        /// model; UID_CODE is not part of that key.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "TABLE_NAME")]
        public string TABLE_NAME
        {
            get { return _TABLE_NAME; }
            set { _TABLE_NAME = value; }
        }
        /// <summary>
        /// Backing fields start as empty strings, so PK_DATA and string comparisons on a new
        /// instance see "" rather than null, though a setter can still store null.
        /// </summary>
        private string _TABLE_NAME = "";
            
        /// <summary>
        /// Unlike every other mapped property, this one names the VARIABLE table rather than
        /// ZNTABLEM. It appears neither in PK_DATA nor in the any-column lookup list that the
        /// action class builds.
        /// </summary>
        [AttributeMapping(TableName = "VARIABLE", ColumnName = "TABLE_NAME01")]
        public string TABLE_NAME01
        {
            get { return _TABLE_NAME01; }
            set { _TABLE_NAME01 = value; }
        }
        private string _TABLE_NAME01 = "";
            
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "UID_CODE")]
        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value; }
        }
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
        /// SECURITY_CODE1 to SECURITY_CODE6 are six plain string columns, as are the ACCESS, UPDATE
        /// and DELETE code groups that follow. The any-column lookup lists all twenty-four of them.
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
        /// The int columns SECURITY_RIGHT, ACCESS_FM, ACCESS_TO, UPDATE_FM, UPDATE_TO, DELETE_FM
        /// and DELETE_TO start at 0. They are left out of the any-column lookup list, as are
        /// DATA_ACCESS and TABLE_NAME01.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "SECURITY_RIGHT")]
        public int SECURITY_RIGHT
        {
            get { return _SECURITY_RIGHT; }
            set { _SECURITY_RIGHT = value; }
        }
        private int _SECURITY_RIGHT = 0;
            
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
        /// ACCESS_FM and ACCESS_TO are stored independently. Nothing in this class checks how one
        /// relates to the other, and the same holds for the UPDATE and DELETE pairs.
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
        /// Held as an ordinary string like the code columns, and it is one of the columns the
        /// any-column lookup can search.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "WHERE_CLAUSE")]
        public string WHERE_CLAUSE
        {
            get { return _WHERE_CLAUSE; }
            set { _WHERE_CLAUSE = value; }
        }
        private string _WHERE_CLAUSE = "";
            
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
        /// Starts as false on a new instance.
        /// </summary>
        [AttributeMapping(TableName = "ZNTABLEM", ColumnName = "DATA_ACCESS")]
        public bool DATA_ACCESS
        {
            get { return _DATA_ACCESS; }
            set { _DATA_ACCESS = value; }
        }
        private bool _DATA_ACCESS = false;

	/// <summary>
	/// Collects errors for the current operation and starts empty. The action class counts an empty
	/// list as success: only then does it commit and put this entity on the view, and it copies the
	/// list to the view either way.
	/// </summary>
	public List<LogisticException> Exceptions = new List<LogisticException>();
	/// <summary>
	/// Backing field for DATA_ATVT_CODE, declared here apart from its property further down.
	/// </summary>
	private string _DATA_ATVT_CODE = "";
        public string DATA_STATUS_CODE
        {
            get { return _DATA_STATUS_CODE; }
            set { _DATA_STATUS_CODE = value; }
        }
        /// <summary>
        /// Starts as "Unproven". After a retrieval, the action class replaces the view's entity
        /// only when this reads exactly "Verified", so a new instance fails that test until
        /// something assigns the value.
        /// </summary>
        private string _DATA_STATUS_CODE = "Unproven";

        /// <summary>
        /// This property, ATVT_CODE and P_DATA carry no AttributeMapping, unlike the column
        /// properties above, and default to empty strings.
        /// </summary>
        public string DATA_ATVT_CODE
        {
            get { return _DATA_ATVT_CODE; }
            set { _DATA_ATVT_CODE = value; }
        }
        public string ATVT_CODE
        {
            get { return _ATVT_CODE; }
            set { _ATVT_CODE = value; }
        }
        private string _ATVT_CODE = "";

        public string P_DATA
        {
            get { return _P_DATA; }
            set { _P_DATA = value; }
        }
        private string _P_DATA = "";

        public Wxf Wxf
        {
            get { return _Wxf; }
            set { _Wxf = value; }
        }
        /// <summary>
        /// Created when the entity is built, so the Wxf property is non-null on a new instance; the
        /// setter can still replace it.
        /// </summary>
        private Wxf _Wxf = new Wxf();

        /// <summary>
        /// Builds the composite key on each read with no stored copy and no setter. It
        /// Base64-encodes "TABLE_NAME=" plus the table name, does the same for ROLE_CODE and
        /// LOGON_ID, and joins the three encoded parts with '|'. The PICKUP branch in the action
        /// class parses that layout: it splits on '|' and '=', decodes Base64 and reads those three
        /// names. With empty fields the result still has three parts, each encoding only the name
        /// and '='.
        /// </summary>
        public string PK_DATA
        {
            get { return  
                ZZGeneral.Base64Encoder("TABLE_NAME=" + TABLE_NAME)+ "|"+
                ZZGeneral.Base64Encoder("ROLE_CODE=" + ROLE_CODE)+ "|"+
                ZZGeneral.Base64Encoder("LOGON_ID=" + LOGON_ID); }
        }

            
        /// <summary>
        /// USECURITY_CODE1 to USECURITY_CODE6, USECURITY_RIGHT and the UZADD and UZCHG fields carry
        /// no mapping attribute. The dates are held as strings, not DateTime, so this class
        /// enforces no format on them.
        /// </summary>
        public string USECURITY_CODE1
        {
            get { return _USECURITY_CODE1; }
            set { _USECURITY_CODE1 = value; }
        }
        private string _USECURITY_CODE1 = "";
            
        public string USECURITY_CODE2
        {
            get { return _USECURITY_CODE2; }
            set { _USECURITY_CODE2 = value; }
        }
        private string _USECURITY_CODE2 = "";
            
        public string USECURITY_CODE3
        {
            get { return _USECURITY_CODE3; }
            set { _USECURITY_CODE3 = value; }
        }
        private string _USECURITY_CODE3 = "";
            
        public string USECURITY_CODE4
        {
            get { return _USECURITY_CODE4; }
            set { _USECURITY_CODE4 = value; }
        }
        private string _USECURITY_CODE4 = "";
            
        public string USECURITY_CODE5
        {
            get { return _USECURITY_CODE5; }
            set { _USECURITY_CODE5 = value; }
        }
        private string _USECURITY_CODE5 = "";
            
        public string USECURITY_CODE6
        {
            get { return _USECURITY_CODE6; }
            set { _USECURITY_CODE6 = value; }
        }
        private string _USECURITY_CODE6 = "";
            
        public int USECURITY_RIGHT
        {
            get { return _USECURITY_RIGHT; }
            set { _USECURITY_RIGHT = value; }
        }
        /// <summary>
        /// Starts at 50, unlike the mapped SECURITY_RIGHT, which starts at 0.
        /// </summary>
        private int _USECURITY_RIGHT = 50;
            
        public string UZADD_DATE
        {
            get { return _UZADD_DATE; }
            set { _UZADD_DATE = value; }
        }
        private string _UZADD_DATE = "";
            
        public string UZADD_USER
        {
            get { return _UZADD_USER; }
            set { _UZADD_USER = value; }
        }
        private string _UZADD_USER = "";
            
        public string UZCHG_DATE
        {
            get { return _UZCHG_DATE; }
            set { _UZCHG_DATE = value; }
        }
        private string _UZCHG_DATE = "";
            
        public string UZCHG_USER
        {
            get { return _UZCHG_USER; }
            set { _UZCHG_USER = value; }
        }
        private string _UZCHG_USER = "";
        #region UID02156AE Constructor
        /// <summary>
        /// Empty body: all state comes from the field initializers, which run before it.
        /// </summary>
        public UID02156AE()
        {
        }
        #endregion
        
    }
}
