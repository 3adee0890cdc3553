// The arguments of one screen event (code, action, status, sender, page size) and its string bag.
using System.Collections.Generic;

namespace Ixlelin.Framework.Business
{
    public class XEventArgs
    {
        #region Properties
        public string UDEF_CODE
        {
            get { return _UDEF_CODE; }
            set { _UDEF_CODE = value ?? ""; }
        }
        private string _UDEF_CODE = "";

        public string Events
        {
            get { return _Events; }
            set { _Events = value ?? ""; }
        }
        private string _Events = "";

        public string STATUS_CODE
        {
            get { return _STATUS_CODE; }
            set { _STATUS_CODE = value ?? ""; }
        }
        private string _STATUS_CODE = "";

        public string Sender
        {
            get { return _Sender; }
            set { _Sender = value ?? ""; }
        }
        private string _Sender = "";

        /// <summary>Rows a retrieve or a search page asks for.</summary>
        public int Top
        {
            get { return _Top; }
            set { _Top = value; }
        }
        private int _Top = 10;

        public XData Data
        {
            get { return _Data; }
        }
        private XData _Data = new XData();
        #endregion
    }

    /// <summary>String values by name; a missing name reads "".</summary>
    public class XData
    {
        private Dictionary<string, string> objValues = new Dictionary<string, string>();

        public string this[string name]
        {
            get
            {
                string strValue;
                return name != null && objValues.TryGetValue(name, out strValue) ? strValue : "";
            }
            set { objValues[name] = value ?? ""; }
        }

        public int Count
        {
            get { return objValues.Count; }
        }
    }
}
