// Small text helpers of the UI layer: HTML and script encoding, JSON strings, comma lists, captions.
using System;
using System.Globalization;
using System.Text;

namespace Ixlelin.Framework.UI
{
    internal static class ZZHtml
    {
        /// <summary>HTML-encodes text for element content and quoted attributes.</summary>
        public static string E(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            StringBuilder objText = new StringBuilder(text.Length + 16);
            foreach (char c in text)
            {
                switch (c)
                {
                    case '&': objText.Append("&amp;"); break;
                    case '<': objText.Append("&lt;"); break;
                    case '>': objText.Append("&gt;"); break;
                    case '"': objText.Append("&quot;"); break;
                    case '\'': objText.Append("&#39;"); break;
                    default: objText.Append(c); break;
                }
            }
            return objText.ToString();
        }

        /// <summary>A quoted JSON string (also safe as a script literal: '<', '>', '&amp;', ' are escaped).</summary>
        public static string Json(string text)
        {
            StringBuilder objText = new StringBuilder("\"");
            foreach (char c in text ?? "")
            {
                switch (c)
                {
                    case '"': objText.Append("\\\""); break;
                    case '\\': objText.Append("\\\\"); break;
                    case '\n': objText.Append("\\n"); break;
                    case '\r': objText.Append("\\r"); break;
                    case '\t': objText.Append("\\t"); break;
                    default:
                        if (c < 0x20 || c == '<' || c == '>' || c == '&' || c == '\'' || c == '\u2028' || c == '\u2029')
                            objText.Append("\\u").Append(((int)c).ToString("x4", CultureInfo.InvariantCulture));
                        else
                            objText.Append(c);
                        break;
                }
            }
            return objText.Append('"').ToString();
        }

        /// <summary>A script string literal to put in an HTML attribute (onclick="zzPost(...)").</summary>
        public static string JsArg(string text)
        {
            return E(Json(text));
        }

        /// <summary>True when the comma list holds item (trimmed, any case).</summary>
        public static bool Listed(string list, string item)
        {
            foreach (string strPart in (list ?? "").Split(','))
            {
                if (string.Equals(strPart.Trim(), item ?? "", StringComparison.OrdinalIgnoreCase)) return true;
            }
            return false;
        }

        /// <summary>The view status a list is matched against: "" counts as VIEW.</summary>
        public static string View(string viewStatus)
        {
            return string.IsNullOrEmpty(viewStatus) ? "VIEW" : viewStatus;
        }

        /// <summary>The caption, or fallback when none is set (ZZCaptions answers the label id itself).</summary>
        public static string Cap(ZZCaptions captions, string uid, string labelId, string fallback)
        {
            string strCaption = captions == null ? labelId : captions.Caption(uid, labelId);
            return strCaption == labelId ? fallback : strCaption;
        }

        public static string Text(object value)
        {
            return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
        }

        public static string Int(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
