// A bag of named string values (a row, a rule, a panel's state) that can be written to one string and read back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
    public class VContexts
    {
        private Dictionary<string, string> objValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        #region Values
        /// <summary>The value of key; "" when missing.</summary>
        public string getValue(string key)
        {
            string strValue;
            return key != null && objValues.TryGetValue(key, out strValue) ? strValue : "";
        }

        /// <summary>The value of key as a whole number; 0 when missing or not a number.</summary>
        public int getInteger(string key)
        {
            int intValue;
            return int.TryParse(getValue(key).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue) ? intValue : 0;
        }

        /// <summary>True when the value is YES, TRUE or 1 (any case).</summary>
        public bool getBoolean(string key)
        {
            string strValue = getValue(key).Trim().ToUpperInvariant();
            return strValue == "YES" || strValue == "TRUE" || strValue == "1";
        }

        public void setValue(string key, string value)
        {
            if (key == null) return;
            objValues[key] = value ?? "";
        }

        public IEnumerable<string> Keys
        {
            get { return new List<string>(objValues.Keys); }
        }
        #endregion

        #region Serialize
        /// <summary>Base64(key) ':' Base64(value), the pairs joined by '|' (neither sign is a Base64 character).</summary>
        public string Serialize()
        {
            StringBuilder objText = new StringBuilder();
            foreach (KeyValuePair<string, string> objPair in objValues)
            {
                if (objText.Length > 0) objText.Append('|');
                objText.Append(ZZGeneral.Base64Encoder(objPair.Key)).Append(':').Append(ZZGeneral.Base64Encoder(objPair.Value));
            }
            return objText.ToString();
        }

        /// <summary>Reads back what Serialize wrote; null or damaged parts are skipped.</summary>
        public static VContexts Deserialize(string text)
        {
            VContexts objContexts = new VContexts();
            if (string.IsNullOrEmpty(text)) return objContexts;
            foreach (string strPart in text.Split('|'))
            {
                int intAt = strPart.IndexOf(':');
                if (intAt <= 0) continue;
                string strKey = ZZGeneral.Base64Decoder(strPart.Substring(0, intAt));
                if (strKey == "") continue;
                objContexts.setValue(strKey, ZZGeneral.Base64Decoder(strPart.Substring(intAt + 1)));
            }
            return objContexts;
        }
        #endregion
    }
}
