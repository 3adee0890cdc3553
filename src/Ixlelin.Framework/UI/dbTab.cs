// Screen settings read from the database: the tabs (ZZTAB), options, field dependencies (ZZDEPEND) and customer-defined fields (ZZCDF).
using System.Collections.Generic;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
    /// <summary>Makes the screen's WebPanels with its ZZTAB rows (TAB_CODE, LABEL_ID) ordered by ORDINAL; the window captions them.</summary>
    public class dbTab
    {
        public string UID_CODE
        {
            get { return _UID_CODE; }
            // A null value is stored as "" and then still queried, which matches only rows whose
            // UID_CODE is "".
            set { _UID_CODE = value ?? ""; }
        }
        private string _UID_CODE = "";

        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

        public WebPanels Panels
        {
            get { return _Panels; }
        }
        private WebPanels _Panels = new WebPanels();

        /// <summary>
        /// The tab rows are read through Trans, which must be set first; with no context, no tabs
        /// are made.
        /// </summary>
        public void Create()
        {
            // A fresh WebPanels is made on each call, so calling Create twice does not add the
            // tabs twice.
            _Panels = new WebPanels();
            foreach (VContexts objRow in XRows.Read(Trans, "SELECT TAB_CODE, LABEL_ID FROM ZZTAB WHERE UID_CODE = @p0 ORDER BY ORDINAL", UID_CODE))
            {
                // Tabs are added in ORDINAL order, each with its TAB_CODE and LABEL_ID.
                _Panels.AddTab(objRow.getValue("TAB_CODE"), objRow.getValue("LABEL_ID"));
            }
        }
    }

    /// <summary>
    /// Carries only the screen key and a context; nothing in this class reads options.
    /// </summary>
    public class XOption
    {
        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value ?? ""; }
        }
        private string _UID_CODE = "";

        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;
    }

    /// <summary>The ZZDEPEND rows of the screen: CONTROL_NAME, DEPEND_NAME, DEPEND_VALUE.</summary>
    public class XDepend
    {
        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value ?? ""; }
        }
        private string _UID_CODE = "";

        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

        public List<VContexts> Depends
        {
            get { return _Depends; }
        }
        private List<VContexts> _Depends = new List<VContexts>();

        /// <summary>
        /// Replaces the list on each call and reads the same three columns that XForm.AddXDepend
        /// documents. With Trans unset the list comes back empty.
        /// </summary>
        public void Process()
        {
            _Depends = XRows.Read(Trans, "SELECT CONTROL_NAME, DEPEND_NAME, DEPEND_VALUE FROM ZZDEPEND WHERE UID_CODE = @p0", UID_CODE);
        }
    }

    /// <summary>The screen's customer-defined fields, ordered by ORDINAL.</summary>
    public class ZZCDF
    {
        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value ?? ""; }
        }
        private string _UID_CODE = "";

        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

        public List<VContexts> ZZCDFS
        {
            get { return _ZZCDFS; }
        }
        private List<VContexts> _ZZCDFS = new List<VContexts>();

        /// <summary>
        /// Replaces the list on each call; ORDINAL sets the order of the fields. With Trans unset
        /// the list comes back empty.
        /// </summary>
        public void Process()
        {
            _ZZCDFS = XRows.Read(Trans, "SELECT CDF_CODE, CDF_TP_CODE, CDF_LENGTH, DECIMAL_POINT, STATUS_CODE, COLUMN_NULLABLE, LABEL_ID, CDF_NAME01, ORDINAL"
                + " FROM ZZCDF WHERE UID_CODE = @p0 ORDER BY ORDINAL", UID_CODE);
        }
    }

    /// <summary>
    /// Turns query results into VContexts rows for dbTab, XDepend and ZZCDF.
    /// </summary>
    internal static class XRows
    {
        /// <summary>The rows of sql (one VContexts each, values as text); none without a context.</summary>
        public static List<VContexts> Read(StreamContext trans, string sql, params object[] args)
        {
            List<VContexts> objResult = new List<VContexts>();
            // A missing context yields an empty list instead of an error, so a caller that forgot
            // Trans sees no rows.
            if (trans == null) return objResult;
            foreach (Dictionary<string, object> objRow in trans.Select(sql, args))
            {
                VContexts objContexts = new VContexts();
                // Every value becomes text through ZZHtml.Text, so null becomes "". VContexts keys
                // ignore case, so getValue("TAB_CODE") finds the column in any casing.
                foreach (KeyValuePair<string, object> objPair in objRow) objContexts.setValue(objPair.Key, ZZHtml.Text(objPair.Value));
                objResult.Add(objContexts);
            }
            return objResult;
        }
    }
}
