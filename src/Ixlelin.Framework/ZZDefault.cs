// Defaults a new record takes from ZZDEFAULT (UID_CODE, COLUMN_NAME -> DEFAULT_VALUE).
using System.Collections.Generic;
using System.Globalization;
using Dot.StreamObject;

namespace Ixlelin.Framework
{
    public class ZZDefault
    {
        #region Properties
        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value ?? ""; }
        }
        private string _UID_CODE = "";

        public string ZZLiveBlock
        {
            get { return _ZZLiveBlock; }
            set { _ZZLiveBlock = value ?? ""; }
        }
        private string _ZZLiveBlock = "";

        public string ZZLOGON_ID
        {
            get { return _ZZLOGON_ID; }
            set { _ZZLOGON_ID = value ?? ""; }
        }
        private string _ZZLOGON_ID = "";

        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;
        #endregion

        #region getDefault
        /// <summary>The default configured for this program and column, else value.</summary>
        public string getDefault(string column, string value)
        {
            string strDefault = Lookup(column);
            return strDefault ?? value;
        }

        /// <summary>The configured default as a whole number; value when none is set or it is not a number.</summary>
        public int getDefault(string column, int value)
        {
            int intDefault;
            string strDefault = Lookup(column);
            if (strDefault != null && int.TryParse(strDefault.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out intDefault))
                return intDefault;
            return value;
        }

        /// <summary>The configured default as YES/TRUE/1/ON/Y; value when none is set.</summary>
        public bool getDefault(string column, bool value)
        {
            string strDefault = Lookup(column);
            return strDefault == null ? value : new Ixlelin.Framework.Util.XConvert().ToBoolean(strDefault);
        }

        /// <summary>DEFAULT_VALUE of the row for UID_CODE and column; null when there is none.</summary>
        private string Lookup(string column)
        {
            List<Dictionary<string, object>> objRows = Trans.Select(
                "SELECT DEFAULT_VALUE FROM ZZDEFAULT WHERE UID_CODE = @p0 AND COLUMN_NAME = @p1", UID_CODE, column ?? "");
            if (objRows.Count == 0 || objRows[0]["DEFAULT_VALUE"] == null) return null;
            return System.Convert.ToString(objRows[0]["DEFAULT_VALUE"], CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
