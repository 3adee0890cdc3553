// The lookup box (posted as "ZZLookup") and its column option (posted under the option's Name).
using System.Collections.Generic;
using System.Web.UI;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
    /// <summary>
    /// Renders the lookup area: a text box named ZZLookup, an optional WebOption, and a button
    /// posting LOOKUP in VIEW status. The page script posts the same when Enter is pressed in the
    /// box. Window.OnInit refills Text and the option's Text from the post. WebOption writes its
    /// added key/caption items as a select list, or as one hidden input in HIDDEN status.
    /// </summary>
    public class WebLookup
    {
        #region Properties
        public string UGET_CODE
        {
            get { return _UGET_CODE; }
            set { _UGET_CODE = value ?? ""; }
        }
        private string _UGET_CODE = "";

        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

        public string DbName
        {
            get { return _DbName; }
            set { _DbName = value ?? ""; }
        }
        private string _DbName = "";

        public WebOption XWebOption
        {
            get { return _XWebOption; }
            set { _XWebOption = value; }
        }
        private WebOption _XWebOption;

        /// <summary>The lookup text.</summary>
        public string Text
        {
            get { return _Text; }
            set { _Text = value ?? ""; }
        }
        private string _Text = "";
        #endregion

        /// <summary>The text box, the option and the lookup button (LOOKUP in VIEW).</summary>
        public void Render(HtmlTextWriter writer, ZZCaptions captions)
        {
            // The name and id are fixed, so a page carries only one lookup box. Window reads it
            // back as "ZZLookup".
            writer.Write("<div class=\"lookup\"><input type=\"text\" name=\"ZZLookup\" id=\"ZZLookup\" value=\"" + ZZHtml.E(Text) + "\"/>");
            if (XWebOption != null) XWebOption.Render(writer);
            // The LOOKUP event makes WebCellsPanel.Process return to page 0.
            writer.Write("<button type=\"button\" onclick=\"zzPost('LOOKUP','VIEW','')\">"
                + ZZHtml.E(ZZHtml.Cap(captions, "ZZBTN", "btn_LOOKUP", "Lookup")) + "</button></div>");
        }
    }

    public class WebOption
    {
        /// <summary>
        /// Items keep the order they were added in, and duplicate keys are kept.
        /// </summary>
        private List<KeyValuePair<string, string>> objItems = new List<KeyValuePair<string, string>>();

        #region Properties
        public string Name
        {
            get { return _Name; }
            set { _Name = value ?? ""; }
        }
        private string _Name = "";

        /// <summary>"HIDDEN": a hidden input holding the first key instead of a list.</summary>
        public string STATUS_CODE
        {
            get { return _STATUS_CODE; }
            set { _STATUS_CODE = value ?? ""; }
        }
        private string _STATUS_CODE = "";

        public string VIEW_STATUS_CODE
        {
            get { return _VIEW_STATUS_CODE; }
            set { _VIEW_STATUS_CODE = value ?? ""; }
        }
        private string _VIEW_STATUS_CODE = "";

        public string VIEW_STAGEU_CODE
        {
            get { return _VIEW_STAGEU_CODE; }
            set { _VIEW_STAGEU_CODE = value ?? ""; }
        }
        private string _VIEW_STAGEU_CODE = "";

        /// <summary>The chosen key.</summary>
        public string Text
        {
            get { return _Text; }
            set { _Text = value ?? ""; }
        }
        private string _Text = "";
        #endregion

        public void Add(string key, string caption)
        {
            objItems.Add(new KeyValuePair<string, string>(key ?? "", caption ?? ""));
        }

        public void Render(HtmlTextWriter writer)
        {
            string strName = ZZHtml.E(Name);
            // The status is compared trimmed and in upper case, so " hidden" also counts.
            if (STATUS_CODE.Trim().ToUpperInvariant() == "HIDDEN")
            {
                // The first added key wins over Text. Text is used only when there are no items.
                string strFirst = objItems.Count > 0 ? objItems[0].Key : Text;
                writer.Write("<input type=\"hidden\" name=\"" + strName + "\" value=\"" + ZZHtml.E(strFirst) + "\"/>");
                return;
            }
            writer.Write("<select name=\"" + strName + "\" id=\"" + strName + "\">");
            foreach (KeyValuePair<string, string> objItem in objItems)
            {
                // The option is selected only when its key equals Text exactly. When none match,
                // the browser shows the first option.
                writer.Write("<option value=\"" + ZZHtml.E(objItem.Key) + "\"" + (objItem.Key == Text ? " selected=\"selected\"" : "")
                    + ">" + ZZHtml.E(objItem.Value) + "</option>");
            }
            writer.Write("</select>");
        }
    }
}
