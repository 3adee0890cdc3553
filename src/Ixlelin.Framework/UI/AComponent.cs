// Base of the form's controls: name, posted text, layout facts and the view statuses in which the control is editable.
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
    public abstract class AComponent
    {
        #region Properties
        public string Name
        {
            get { return _Name; }
            set { _Name = value ?? ""; }
        }
        private string _Name = "";

        public string Text
        {
            get { return _Text; }
            set { _Text = value ?? ""; }
        }
        private string _Text = "";

        public int Length
        {
            get { return _Length; }
            set { _Length = value; }
        }
        private int _Length = 0;

        public int Height
        {
            get { return _Height; }
            set { _Height = value; }
        }
        private int _Height = 0;

        public int Decimal_Point
        {
            get { return _Decimal_Point; }
            set { _Decimal_Point = value; }
        }
        private int _Decimal_Point = 0;

        /// <summary>Comma list of the view statuses in which the control is editable; "HIDDEN" renders a hidden input.</summary>
        public string STATUS_CODE
        {
            get { return _STATUS_CODE; }
            set { _STATUS_CODE = value ?? ""; }
        }
        private string _STATUS_CODE = "";

        public bool Compulsory
        {
            get { return _Compulsory; }
            set { _Compulsory = value; }
        }
        private bool _Compulsory = false;

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value ?? ""; }
        }
        private string _Caption = "";

        public int COLSPAN
        {
            get { return _COLSPAN; }
            set { _COLSPAN = value; }
        }
        private int _COLSPAN = 1;

        public int ROWSPAN
        {
            get { return _ROWSPAN; }
            set { _ROWSPAN = value; }
        }
        private int _ROWSPAN = 1;

        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        private int _Index = 0;

        public bool NEW_LINE
        {
            get { return _NEW_LINE; }
            set { _NEW_LINE = value; }
        }
        private bool _NEW_LINE = false;

        public bool NEW_CELL
        {
            get { return _NEW_CELL; }
            set { _NEW_CELL = value; }
        }
        private bool _NEW_CELL = true;

        public bool LINE_REVEAL
        {
            get { return _LINE_REVEAL; }
            set { _LINE_REVEAL = value; }
        }
        private bool _LINE_REVEAL = false;

        /// <summary>Script put in the input's onblur attribute.</summary>
        public string OnBlurEvents
        {
            get { return _OnBlurEvents; }
            set { _OnBlurEvents = value ?? ""; }
        }
        private string _OnBlurEvents = "";
        #endregion

        #region Render
        public virtual bool IsHidden
        {
            get { return _STATUS_CODE.Trim().ToUpperInvariant() == "HIDDEN"; }
        }

        /// <summary>Editable when the view status ("" = VIEW) is in STATUS_CODE.</summary>
        public bool Editable(string viewStatus)
        {
            return ZZHtml.Listed(_STATUS_CODE, ZZHtml.View(viewStatus));
        }

        /// <summary>Writes the control: a hidden input when HIDDEN, else the control itself (read-only unless editable).</summary>
        public void Render(HtmlTextWriter writer, string viewStatus)
        {
            if (IsHidden)
                writer.Write("<input type=\"hidden\" name=\"" + ZZHtml.E(Name) + "\" value=\"" + ZZHtml.E(Text) + "\"/>");
            else
                RenderControl(writer, Editable(viewStatus));
        }

        protected abstract void RenderControl(HtmlTextWriter writer, bool editable);

        /// <summary>name, id, readonly and onblur attributes shared by the inputs.</summary>
        protected string Common(bool editable)
        {
            string strName = ZZHtml.E(Name);
            string strText = " name=\"" + strName + "\" id=\"" + strName + "\"";
            if (!editable) strText += " readonly=\"readonly\" class=\"ro\"";
            if (OnBlurEvents != "") strText += " onblur=\"" + ZZHtml.E(OnBlurEvents) + "\"";
            return strText;
        }

        /// <summary>An input of the given type holding value.</summary>
        protected void Input(HtmlTextWriter writer, bool editable, string type, string value, string extra)
        {
            writer.Write("<input type=\"" + type + "\"" + Common(editable) + " value=\"" + ZZHtml.E(value) + "\"" + extra + "/>");
        }
        #endregion
    }
}
