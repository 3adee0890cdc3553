// Captions of labels, messages and buttons from ZZCAPTION (UID_CODE, LABEL_ID -> CAPTION).
using System.Collections.Generic;
using System.Globalization;
using Dot.StreamObject;

namespace Ixlelin.Framework
{
    /// <summary>
    /// Captions are served only from memory. Until LoadCaption has run, every Caption call falls
    /// back to its labelId.
    /// </summary>
    public class ZZCaptions
    {
        private Dictionary<string, string> objCaptions = new Dictionary<string, string>();

        public string DbName
        {
            get { return _DbName; }
            set { _DbName = value ?? ""; }
        }
        private string _DbName = "";

        /// <summary>Loads every ZZCAPTION row.</summary>
        public void LoadCaption()
        {
            // Clearing first means a reload also drops captions deleted from ZZCAPTION since the
            // last load.
            objCaptions.Clear();
            using (StreamContext objTrans = new StreamContext(DbName))
            {
                foreach (Dictionary<string, object> objRow in objTrans.Select("SELECT UID_CODE, LABEL_ID, CAPTION FROM ZZCAPTION"))
                {
                    // Rows with the same UID_CODE and LABEL_ID overwrite each other, so the last
                    // one read wins.
                    objCaptions[Key(Text(objRow["UID_CODE"]), Text(objRow["LABEL_ID"]))] = Text(objRow["CAPTION"]);
                }
            }
        }

        /// <summary>The caption of labelId for program uid; labelId itself when none is set.</summary>
        public string Caption(string uid, string labelId)
        {
            string strCaption;
            // An empty CAPTION counts as unset, so the label id shows instead of a blank.
            if (objCaptions.TryGetValue(Key(uid, labelId), out strCaption) && strCaption != "") return strCaption;
            return labelId ?? "";
        }

        private static string Key(string uid, string labelId)
        {
            // The separator keeps ("AB","C") and ("A","BC") apart; plain concatenation would give
            // both "ABC".
            return (uid ?? "") + "\u0001" + (labelId ?? "");
        }

        private static string Text(object value)
        {
            return System.Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }
    }
}
