// The form's controls: text, number, memo, check, date, caption and hidden boxes, and a text box's pick list (WebBrowser).
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
    /// <summary>
    /// Form controls built on AComponent, each writing its own HTML in RenderControl for either the
    /// editable or the read-only state, mostly through the base Input helper. WebHideBox reports
    /// itself as hidden. WebBrowser holds the pick-list settings that WebTextBox uses to add a
    /// button calling the page script's zzPick, which fills the box from a chosen row.
    /// </summary>
    public class WebTextBox : AComponent
    {
        /// <summary>The pick list offered by a small button beside the box.</summary>
        public WebBrowser Browser
        {
            get { return _Browser; }
            set { _Browser = value; }
        }
        private WebBrowser _Browser;

        public string UGET_CODE
        {
            get { return _UGET_CODE; }
            set { _UGET_CODE = value ?? ""; }
        }
        private string _UGET_CODE = "";

        protected override void RenderControl(HtmlTextWriter writer, bool editable)
        {
            // With a Length, maxlength is Length and the visible size is Length+1 capped at 40:
            // Length 10 gives size 11, and Length 80 gives size 40. With Length 0 there is no
            // limit.
            string strExtra = Length > 0 ? " maxlength=\"" + ZZHtml.Int(Length) + "\" size=\"" + ZZHtml.Int(System.Math.Min(Length + 1, 40)) + "\"" : "";
            Input(writer, editable, "text", Text, strExtra);
            // The pick button appears only when the box is editable and the browser names a query.
            if (editable && Browser != null && Browser.UGET_CODE != "")
            {
                string strField = Browser.ACTIVE_FIELD;
                // "TABLE.COLUMN" becomes "COLUMN", and text without a dot is kept whole. zzPick
                // copies that key from the chosen row, or the row's first value when the key is
                // absent.
                int intDot = strField.LastIndexOf('.');
                if (intDot >= 0) strField = strField.Substring(intDot + 1);
                writer.Write("<button type=\"button\" class=\"pick\" onclick=\"zzPick(this," + ZZHtml.JsArg(Browser.UGET_CODE) + ","
                    + ZZHtml.JsArg(Name) + "," + ZZHtml.JsArg(strField) + ")\">&#8230;</button>");
            }
        }
    }

    public class WebDigitBox : AComponent
    {
        protected override void RenderControl(HtmlTextWriter writer, bool editable)
        {
            Input(writer, editable, "number", Text, " step=\"1\"");
        }
    }

    public class WebFloatBox : AComponent
    {
        protected override void RenderControl(HtmlTextWriter writer, bool editable)
        {
            // The step matches the decimal places: 3 gives "0.001", 1 gives "0.1", and 0 gives
            // "any".
            string strStep = Decimal_Point > 0 ? "0." + new string('0', Decimal_Point - 1) + "1" : "any";
            Input(writer, editable, "number", Text, " step=\"" + strStep + "\"");
        }
    }

    public class WebMemoBox : AComponent
    {
        protected override void RenderControl(HtmlTextWriter writer, bool editable)
        {
            // A Height of 1 or less gives 3 rows.
            writer.Write("<textarea" + Common(editable) + " rows=\"" + ZZHtml.Int(Height > 1 ? Height : 3) + "\">" + ZZHtml.E(Text) + "</textarea>");
        }
    }

    /// <summary>Posts 'YES' when checked; a read-only box keeps its value (onclick returns false).</summary>
    public class WebCheckBox : AComponent
    {
        protected override void RenderControl(HtmlTextWriter writer, bool editable)
        {
            string strText = Text.Trim().ToUpperInvariant();
            // The box starts checked for "YES", "TRUE" or "1", ignoring case and surrounding
            // spaces. Any other text leaves it unchecked.
            string strExtra = (strText == "YES" || strText == "TRUE" || strText == "1") ? " checked=\"checked\"" : "";
            if (!editable) strExtra += " onclick=\"return false\"";
            // The posted value is always "YES", so a round trip turns "TRUE" or "1" into "YES".
            Input(writer, editable, "checkbox", "YES", strExtra);
        }
    }

    public class WebDateBox : AComponent
    {
        protected override void RenderControl(HtmlTextWriter writer, bool editable)
        {
            // A date input takes only its first 10 characters, so longer text, such as a date
            // followed by a time, is cut to that length.
            Input(writer, editable, "date", Text.Length > 10 ? Text.Substring(0, 10) : Text, "");
        }
    }

    /// <summary>Display text only; not posted.</summary>
    public class WebCaption : AComponent
    {
        protected override void RenderControl(HtmlTextWriter writer, bool editable)
        {
            writer.Write("<span class=\"cap\" id=\"" + ZZHtml.E(Name) + "\">" + ZZHtml.E(Text) + "</span>");
        }
    }

    public class WebHideBox : AComponent
    {
        /// <summary>
        /// This is fixed to true for every hidden box.
        /// </summary>
        public override bool IsHidden
        {
            get { return true; }
        }

        protected override void RenderControl(HtmlTextWriter writer, bool editable)
        {
            writer.Write("<input type=\"hidden\" name=\"" + ZZHtml.E(Name) + "\" value=\"" + ZZHtml.E(Text) + "\"/>");
        }
    }

    /// <summary>The pick list of a key field: the stored query UGET_CODE; ACTIVE_FIELD ("TABLE.COLUMN") is the column copied into the box.</summary>
    public class WebBrowser
    {
        public string UGET_CODE
        {
            get { return _UGET_CODE; }
            set { _UGET_CODE = value ?? ""; }
        }
        private string _UGET_CODE = "";

        public string Data_Viewer
        {
            get { return _Data_Viewer; }
            set { _Data_Viewer = value ?? ""; }
        }
        private string _Data_Viewer = "";

        public string ACTIVE_FIELD
        {
            get { return _ACTIVE_FIELD; }
            set { _ACTIVE_FIELD = value ?? ""; }
        }
        private string _ACTIVE_FIELD = "";
    }
}
