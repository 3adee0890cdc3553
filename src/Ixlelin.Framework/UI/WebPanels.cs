// Values carried from one request to the next in the hidden field "ZZPanels" (per program and key), and the screen's tabs.
using System.Collections.Generic;

namespace Ixlelin.Framework.UI
{
    public class WebPanels
    {
        private const char cSEP = '\u0001';
        private Dictionary<string, string> objValues = new Dictionary<string, string>();
        private Dictionary<string, VContexts> objContexts = new Dictionary<string, VContexts>();
        private List<KeyValuePair<string, string>> objTabs = new List<KeyValuePair<string, string>>();

        #region Values
        /// <summary>A string value; "" when missing.</summary>
        public string this[string uid, string key]
        {
            get
            {
                string strValue;
                return objValues.TryGetValue(Key(uid, key), out strValue) ? strValue : "";
            }
            set { objValues[Key(uid, key)] = value ?? ""; }
        }

        public void setValue(string uid, string key, VContexts contexts)
        {
            objContexts[Key(uid, key)] = contexts ?? new VContexts();
        }

        /// <summary>The VContexts kept under uid, key; an empty one when missing.</summary>
        public VContexts getVContexts(string uid, string key)
        {
            VContexts objValue;
            return objContexts.TryGetValue(Key(uid, key), out objValue) ? objValue : new VContexts();
        }

        private static string Key(string uid, string key)
        {
            return (uid ?? "") + cSEP + (key ?? "");
        }
        #endregion

        #region Tabs
        /// <summary>The tabs in order: TAB_CODE and its LABEL_ID.</summary>
        public List<KeyValuePair<string, string>> Tabs
        {
            get { return objTabs; }
        }

        public void AddTab(string tabCode, string labelId)
        {
            objTabs.Add(new KeyValuePair<string, string>(tabCode ?? "", labelId ?? ""));
        }
        #endregion

        #region Serialize
        /// <summary>The values (not the tabs, which are read again each request) as one Base64-safe string.</summary>
        public string Serialize()
        {
            VContexts objAll = new VContexts();
            foreach (KeyValuePair<string, string> objPair in objValues) objAll.setValue("S" + objPair.Key, objPair.Value);
            foreach (KeyValuePair<string, VContexts> objPair in objContexts) objAll.setValue("V" + objPair.Key, objPair.Value.Serialize());
            return objAll.Serialize();
        }

        /// <summary>Merges what Serialize wrote into these panels (the posted values win).</summary>
        public void Deserialize(string text)
        {
            VContexts objAll = VContexts.Deserialize(text);
            foreach (string strKey in objAll.Keys)
            {
                if (strKey.Length < 2 || strKey.IndexOf(cSEP) < 0) continue;
                if (strKey[0] == 'S') objValues[strKey.Substring(1)] = objAll.getValue(strKey);
                else if (strKey[0] == 'V') objContexts[strKey.Substring(1)] = VContexts.Deserialize(objAll.getValue(strKey));
            }
        }
        #endregion
    }
}
