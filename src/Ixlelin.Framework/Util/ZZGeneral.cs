// General helpers: Base64 text, the current request's values and the database name.
using System;
using System.Configuration;
using System.Text;
using System.Web;

namespace Ixlelin.Framework.Util
{
    public class ZZGeneral
    {
        #region Base64
        /// <summary>UTF-8 text to Base64 (null reads as "").</summary>
        public static string Base64Encoder(string s)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(s ?? ""));
        }

        /// <summary>Base64 back to UTF-8 text; text that is not Base64 reads as "".</summary>
        public static string Base64Decoder(string s)
        {
            if (string.IsNullOrEmpty(s)) return "";
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(s.Trim()));
            }
            catch (FormatException)
            {
                return "";
            }
        }
        #endregion

        #region Request and settings
        /// <summary>The current request's value (query or form) of name, "" when missing or without a request.</summary>
        public static string XRequest(string name)
        {
            HttpContext objContext = HttpContext.Current;
            if (objContext == null || string.IsNullOrEmpty(name)) return "";
            return objContext.Request[name] ?? "";
        }

        /// <summary>appSettings "DbName" (names a connection string), default "IXLELIN".</summary>
        public static string DbName()
        {
            string strDbName;
            try
            {
                strDbName = ConfigurationManager.AppSettings["DbName"];
            }
            catch (NullReferenceException)
            {
                // Mono's web configuration fails under an HttpContext made outside a host (tests): read the program's own file.
                KeyValueConfigurationElement objSetting = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["DbName"];
                strDbName = objSetting == null ? null : objSetting.Value;
            }
            return string.IsNullOrWhiteSpace(strDbName) ? "IXLELIN" : strDbName.Trim();
        }
        #endregion
    }
}
