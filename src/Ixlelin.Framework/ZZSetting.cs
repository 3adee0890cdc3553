// Yes/no settings from ZZSETTING: the user's own row wins over the row for everyone (LOGON_ID '').
using System.Collections.Generic;
using System.Globalization;
using Dot.StreamObject;

namespace Ixlelin.Framework
{
    /// <summary>
    /// Each getBoolean call queries ZZSETTING again; nothing is cached between calls.
    /// </summary>
    public class ZZSetting
    {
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

        /// <summary>True when the setting (else defaultValue) is "YES".</summary>
        public bool getBoolean(string code, string defaultValue)
        {
            // A null default reads as "", so a setting with no row then comes out false.
            string strValue = defaultValue ?? "";
            bool boolOwn = false;
            List<Dictionary<string, object>> objRows = Trans.Select(
                "SELECT LOGON_ID, SETTING_VALUE FROM ZZSETTING WHERE SETTING_CODE = @p0 AND (LOGON_ID = @p1 OR LOGON_ID = @p2)",
                code ?? "", ZZLOGON_ID, "");
            foreach (Dictionary<string, object> objRow in objRows)
            {
                // With an empty ZZLOGON_ID both parameters are "", so only the common row can
                // match and no row counts as the user's own.
                bool boolRowOwn = ZZLOGON_ID != "" && System.Convert.ToString(objRow["LOGON_ID"], CultureInfo.InvariantCulture) == ZZLOGON_ID;
                // Once an own row has been taken, later common rows are skipped. Rows ('', YES)
                // then ('U1', NO) give NO, and so does the reverse order.
                if (boolRowOwn || !boolOwn)
                {
                    strValue = System.Convert.ToString(objRow["SETTING_VALUE"], CultureInfo.InvariantCulture) ?? "";
                    boolOwn = boolRowOwn;
                }
            }
            // Only "YES", ignoring case and surrounding spaces, gives true; "Y" or "1" give false.
            return strValue.Trim().ToUpperInvariant() == "YES";
        }
    }
}
