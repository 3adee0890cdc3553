// Splits "name=value" lists such as PK_DATA (Base64 parts joined by '|') into a name lookup.
using System.Collections.Generic;

namespace Ixlelin.Framework.Util
{
    public class Spliter
    {
        private string _Text;
        private Dictionary<string, string> objValues = new Dictionary<string, string>();

        public Spliter(string text)
        {
            _Text = text ?? "";
        }

        #region Properties
        /// <summary>Separates the parts.</summary>
        public char Separator
        {
            get { return _Separator; }
            set { _Separator = value; }
        }
        private char _Separator = '|';

        /// <summary>Separates a part's name from its value (the first one counts).</summary>
        public char Separatorb
        {
            get { return _Separatorb; }
            set { _Separatorb = value; }
        }
        private char _Separatorb = '=';

        /// <summary>Each part is Base64 of UTF-8 text.</summary>
        public bool DecodeBase64
        {
            get { return _DecodeBase64; }
            set { _DecodeBase64 = value; }
        }
        private bool _DecodeBase64 = false;
        #endregion

        public void Split()
        {
            objValues.Clear();
            foreach (string strRaw in _Text.Split(_Separator))
            {
                string strPart = _DecodeBase64 ? ZZGeneral.Base64Decoder(strRaw) : strRaw;
                if (strPart == "") continue;
                int intAt = strPart.IndexOf(_Separatorb);
                if (intAt < 0)
                    objValues[strPart] = "";
                else
                    objValues[strPart.Substring(0, intAt)] = strPart.Substring(intAt + 1);
            }
        }

        /// <summary>The value of name; "" when missing.</summary>
        public string this[string name]
        {
            get
            {
                string strValue;
                return name != null && objValues.TryGetValue(name, out strValue) ? strValue : "";
            }
        }
    }
}
