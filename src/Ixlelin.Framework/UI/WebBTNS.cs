// Toolbar buttons from ZZBUTTON: WebBTNS loads and renders them; dbToolbar and ZZBTNS are the same mechanism.
using System.Collections.Generic;
using System.Web.UI;
using Dot.StreamObject;

namespace Ixlelin.Framework.UI
{
    public class WebBTNS
    {
        private List<VContexts> objButtons = new List<VContexts>();

        #region Properties
        /// <summary>';'-separated button set codes, e.g. "BASIC;".</summary>
        public string BTNS_CODE
        {
            get { return _BTNS_CODE; }
            set { _BTNS_CODE = value ?? ""; }
        }
        private string _BTNS_CODE = "";

        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value ?? ""; }
        }
        private string _UID_CODE = "";

        /// <summary>When set, only buttons of this class are loaded.</summary>
        public string BTN_CLASS_CODE
        {
            get { return _BTN_CLASS_CODE; }
            set { _BTN_CLASS_CODE = value ?? ""; }
        }
        private string _BTN_CLASS_CODE = "";

        public string VIEW_STAGEU_CODE
        {
            get { return _VIEW_STAGEU_CODE; }
            set { _VIEW_STAGEU_CODE = value ?? ""; }
        }
        private string _VIEW_STAGEU_CODE = "";

        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

        /// <summary>The record's data status (NONE, Verified ...); a button stands when its DATA_STATUS list is empty or holds it.</summary>
        public string DATA_STATUS_CODE
        {
            get { return _DATA_STATUS_CODE; }
            set { _DATA_STATUS_CODE = value ?? ""; }
        }
        private string _DATA_STATUS_CODE = "";

        /// <summary>The loaded buttons (BTN_CODE, EVENT_ARGS, EVENT_STATUS, VIEW_STATUS ...).</summary>
        internal List<VContexts> Buttons
        {
            get { return objButtons; }
        }
        #endregion

        /// <summary>Loads the ZZBUTTON rows of each code in BTNS_CODE, ordered by ORDINAL, that stand in DATA_STATUS_CODE.</summary>
        public void Process()
        {
            objButtons = new List<VContexts>();
            foreach (string strCode in BTNS_CODE.Split(';'))
            {
                if (strCode.Trim() == "") continue;
                string strSQL = "SELECT BTN_CODE, BTN_CLASS_CODE, EVENT_ARGS, EVENT_STATUS, DATA_STATUS, VIEW_STATUS FROM ZZBUTTON WHERE BTNS_CODE = @p0"
                    + (BTN_CLASS_CODE == "" ? "" : " AND BTN_CLASS_CODE = @p1") + " ORDER BY ORDINAL";
                object[] arrArgs = BTN_CLASS_CODE == "" ? new object[] { strCode.Trim() } : new object[] { strCode.Trim(), BTN_CLASS_CODE };
                foreach (VContexts objButton in XRows.Read(Trans, strSQL, arrArgs))
                {
                    string strDataStatus = objButton.getValue("DATA_STATUS");
                    if (strDataStatus.Trim() == "" || ZZHtml.Listed(strDataStatus, DATA_STATUS_CODE)) objButtons.Add(objButton);
                }
            }
        }

        /// <summary>The buttons that stand in the view status ("" = VIEW); each posts its EVENT_ARGS and EVENT_STATUS.</summary>
        public void Render(HtmlTextWriter writer, string viewStatus, ZZCaptions captions)
        {
            writer.Write("<div class=\"toolbar\">");
            foreach (VContexts b in objButtons)
            {
                string strViewStatus = b.getValue("VIEW_STATUS");
                if (strViewStatus.Trim() != "" && !ZZHtml.Listed(strViewStatus, ZZHtml.View(viewStatus))) continue;
                string strCode = b.getValue("BTN_CODE");
                string strPost = "zzPost(" + ZZHtml.JsArg(b.getValue("EVENT_ARGS")) + "," + ZZHtml.JsArg(b.getValue("EVENT_STATUS")) + ",'')";
                if (strCode == "DELETE" || b.getValue("EVENT_ARGS") == "DELETE")
                    strPost = "if(confirm(" + ZZHtml.JsArg(ZZHtml.Cap(captions, "ZZMSG", "ConfirmDelete", "Delete this record?")) + "))" + strPost;
                writer.Write("<button type=\"button\" name=\"btn_" + ZZHtml.E(strCode) + "\" onclick=\"" + strPost + "\">"
                    + ZZHtml.E(ZZHtml.Cap(captions, "ZZBTN", "btn_" + strCode, strCode)) + "</button>");
            }
            writer.Write("</div>");
        }
    }

    /// <summary>The window's toolbar: Process, then XWebBTNS.</summary>
    public class dbToolbar : WebBTNS
    {
        public WebBTNS XWebBTNS
        {
            get { return this; }
        }
    }

    /// <summary>A further button set (by class); BTNS is null when no button stands.</summary>
    public class ZZBTNS : WebBTNS
    {
        public List<VContexts> BTNS
        {
            get { return Buttons.Count == 0 ? null : Buttons; }
        }
    }
}
