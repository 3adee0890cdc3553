// Conversions between control text and entity values (check boxes post "YES").
using System;
using System.Globalization;
using Dot.StreamObject;

namespace Ixlelin.Framework.Util
{
    public class XConvert
    {
        #region Properties
        public string ZZLiveBlock
        {
            get { return _ZZLiveBlock; }
            set { _ZZLiveBlock = value; }
        }
        private string _ZZLiveBlock = "";

        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;
        #endregion

        #region To text
        public string ToString(string value)
        {
            return value ?? "";
        }

        public string ToString(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>"YES" / "NO", what ToBoolean reads back.</summary>
        public string ToString(bool value)
        {
            return value ? "YES" : "NO";
        }

        /// <summary>"yyyy-MM-dd HH:mm:ss"; DateTime.MinValue (never set) reads as "".</summary>
        public string ToDateTimeString(DateTime value)
        {
            if (value == DateTime.MinValue) return "";
            return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        #endregion

        #region From text
        /// <summary>Whole number of the text; anything else reads as 0.</summary>
        public int ToInt(string value)
        {
            int intValue;
            if (int.TryParse((value ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
                return intValue;
            return 0;
        }

        /// <summary>YES, TRUE, 1, ON, Y (any case) are true; anything else false.</summary>
        public bool ToBoolean(string value)
        {
            switch ((value ?? "").Trim().ToUpperInvariant())
            {
                case "YES": case "TRUE": case "1": case "ON": case "Y":
                    return true;
                default:
                    return false;
            }
        }
        #endregion
    }
}
