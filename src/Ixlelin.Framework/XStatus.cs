// The page state a request carries (event, view status, live block ...); the window writes it back as hidden fields.
using System.Collections.Generic;
using System.Web;

namespace Ixlelin.Framework
{
    public class XStatus
    {
        private static readonly string[] cREQUEST_KEYS = { "ZZEventOpts", "ZZLiveBlock", "LOGON_LANG", "ZZEventStatus",
            "ZZEventStage", "ZZEventArgs", "ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE", "IsPostBack" };
        private Dictionary<string, string> objValues = new Dictionary<string, string>();

        /// <summary>Copies the request's values of the page-state fields; a missing one reads "".</summary>
        public void OnInit(HttpContext objHttpContext)
        {
            foreach (string strKey in cREQUEST_KEYS)
            {
                string strValue = objHttpContext == null ? null : objHttpContext.Request[strKey];
                objValues[strKey] = strValue ?? "";
            }
        }

        /// <summary>The value of key; "" when missing.</summary>
        public string this[string key]
        {
            get
            {
                string strValue;
                return key != null && objValues.TryGetValue(key, out strValue) ? strValue : "";
            }
            set { objValues[key] = value ?? ""; }
        }

        /// <summary>Every key set so far.</summary>
        public IEnumerable<string> Keys
        {
            get { return new List<string>(objValues.Keys); }
        }
    }
}
