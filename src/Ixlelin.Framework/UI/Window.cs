// The page: one HTML form posting back to itself with the status fields, tabs, toolbar, lookup, messages, record form and list.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    /// <summary>
    /// Builds the whole page as one form posting back to itself. Callers attach parts with the Add
    /// methods, then call OnInit with the request to push posted values into the form controls,
    /// lookup and panels, then call Render. Render loads captions, takes the title from ZUPRGHDM,
    /// picks the active tab, and writes the hidden status fields and serialized panels. It then
    /// writes the tabs, toolbar, lookup, messages, record form and list, with inline CSS and
    /// script. The form itself never submits on its own, since onsubmit returns false; posts come
    /// from the script's zzPost.
    /// </summary>
    public class Window
    {
        /// <summary>
        /// These keys are always written first and in this order, whether or not WindowsStatus
        /// holds them.
        /// </summary>
        private static readonly string[] cSTATUS_KEYS = { "ZZLiveBlock", "LOGON_LANG", "ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE",
            "IsPostBack", "ZZEventArgs", "ZZEventStatus", "ZZEventStage", "ZZEventOpts" };
        /// <summary>
        /// These event fields are emptied on every render, so only a fresh zzPost call sets them.
        /// Reloading the page does not repeat the last action.
        /// </summary>
        private static readonly string[] cCLEARED_KEYS = { "ZZEventArgs", "ZZEventStatus", "ZZEventOpts", "ZZEventStage" };
        /// <summary>
        /// This is kept from OnInit; Render falls back to HttpContext.Current when it is null.
        /// </summary>
        private HttpContext objHttpContext;
        private WebPanels objPanels;
        private WebLookup objLookup;
        private XForm objForm;
        private WebCellsPanel objList;
        private WebBTNS objToolBar;

        #region Properties
        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

        public string ZZLiveBlock
        {
            get { return _ZZLiveBlock; }
            set { _ZZLiveBlock = value ?? ""; }
        }
        private string _ZZLiveBlock = "";

        public string LOGON_LANG
        {
            get { return _LOGON_LANG; }
            set { _LOGON_LANG = value ?? ""; }
        }
        private string _LOGON_LANG = "";

        public string DbName
        {
            get { return _DbName; }
            set { _DbName = value ?? ""; }
        }
        private string _DbName = "";

        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value ?? ""; }
        }
        private string _UID_CODE = "";

        public string Template
        {
            get { return _Template; }
            set { _Template = value ?? ""; }
        }
        private string _Template = "";

        /// <summary>The view status ("" = VIEW): the form's controls are editable when it is in their STATUS_CODE.</summary>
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

        /// <summary>The page state written back as hidden fields.</summary>
        public XStatus WindowsStatus
        {
            get { return _WindowsStatus; }
            set { _WindowsStatus = value ?? new XStatus(); }
        }
        private XStatus _WindowsStatus = new XStatus();

        public List<LogisticException> Exceptions
        {
            get { return _Exceptions; }
            set { _Exceptions = value ?? new List<LogisticException>(); }
        }
        private List<LogisticException> _Exceptions = new List<LogisticException>();
        #endregion

        #region Add
        public void AddPanels(WebPanels panels)
        {
            objPanels = panels;
        }

        public void AddLookUp(WebLookup lookup)
        {
            objLookup = lookup;
        }

        public void AddWebForm(XForm form)
        {
            objForm = form;
        }

        public void AddWxfPanel(WebCellsPanel list)
        {
            objList = list;
        }

        public void AddToolBar(WebBTNS toolBar)
        {
            objToolBar = toolBar;
        }
        #endregion

        #region OnInit
        /// <summary>Puts the posted values into the form's controls, the lookup ("ZZLookup"), its option and the panels ("ZZPanels").</summary>
        public void OnInit(HttpContext httpContext)
        {
            objHttpContext = httpContext;
            if (httpContext == null) return;
            HttpRequest objRequest = httpContext.Request;
            if (objForm != null)
            {
                foreach (AComponent c in objForm.Controls)
                {
                    // Captions are skipped because they are never posted. A control missing from
                    // the post becomes "", which is what an unchecked checkbox gives, since
                    // browsers omit it.
                    if (!(c is WebCaption)) c.Text = objRequest[c.Name] ?? "";
                }
            }
            if (objLookup != null)
            {
                objLookup.Text = objRequest["ZZLookup"] ?? "";
                if (objLookup.XWebOption != null) objLookup.XWebOption.Text = objRequest[objLookup.XWebOption.Name] ?? "";
            }
            // This merges rather than replaces, so values the caller already set are overwritten
            // only by keys present in the post.
            if (objPanels != null) objPanels.Deserialize(objRequest["ZZPanels"]);
        }
        #endregion

        #region Render
        public void Render(HtmlTextWriter writer)
        {
            HttpContext objContext = objHttpContext ?? HttpContext.Current;
            ZZCaptions objCaptions = new ZZCaptions();
            // An empty DbName falls back to ZZGeneral.DbName().
            objCaptions.DbName = DbName != "" ? DbName : ZZGeneral.DbName();
            objCaptions.LoadCaption();
            string strTitle = UID_CODE;
            if (Trans != null)
            {
                // The title is the UID_CODE followed by the UID_NAME01 of each matching row.
                foreach (Dictionary<string, object> objRow in Trans.Select("SELECT UID_NAME01 FROM ZUPRGHDM WHERE UID_CODE = @p0", UID_CODE))
                    strTitle += " " + ZZHtml.Text(objRow["UID_NAME01"]);
            }

            // the active tab: the one an ACTIVETAB post asks for, the one a list page keeps, else the first
            List<KeyValuePair<string, string>> objTabs = objPanels == null ? new List<KeyValuePair<string, string>>() : objPanels.Tabs;
            // An ACTIVETAB post carries the tab code in ZZEventOpts. Otherwise the code comes from
            // ZZActiveTab, which Render writes empty and only zzPage fills from ZZ_TAB. Any other
            // post therefore ends on the first tab.
            string strActive = WindowsStatus["ZZEventArgs"].Split(';')[0].Trim() == "ACTIVETAB" ? WindowsStatus["ZZEventOpts"]
                : (objContext == null ? "" : objContext.Request["ZZActiveTab"] ?? "");
            // An unknown or empty code falls back to the first tab. For example, with tabs FORM
            // and LIST and "" posted, FORM is active.
            if (objTabs.Count > 0 && !objTabs.Exists(t => t.Key == strActive)) strActive = objTabs[0].Key;
            // The form shows with no tabs or on the FORM tab. The list section is always rendered.
            bool boolShowForm = objTabs.Count == 0 || strActive == "FORM";

            writer.Write("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"/><title>" + ZZHtml.E(strTitle) + "</title><style>" + cCSS
                + "</style><script>" + cSCRIPT + "</script></head><body>");
            string strAction = objContext == null ? "" : objContext.Request.Path;
            // Returning false on submit keeps Enter in a text box from posting. The script's
            // keydown handler turns Enter in ZZLookup into a LOOKUP post.
            writer.Write("<form method=\"post\" id=\"zzForm\" action=\"" + ZZHtml.E(strAction) + "\" onsubmit=\"return false\">");

            List<string> objKeys = new List<string>(cSTATUS_KEYS);
            // Extra WebSorry keys from WindowsStatus are appended after the fixed ones, each only
            // once.
            foreach (string strKey in WindowsStatus.Keys) if (!objKeys.Contains(strKey)) objKeys.Add(strKey);
            foreach (string strKey in objKeys)
            {
                string strValue = WindowsStatus[strKey];
                // IsPostBack is always written as "YES". The four status values fall back to this
                // window's properties only when WindowsStatus holds "" for them.
                if (Array.IndexOf(cCLEARED_KEYS, strKey) >= 0) strValue = "";
                else if (strKey == "IsPostBack") strValue = "YES";
                else if (strKey == "ZZLiveBlock" && strValue == "") strValue = ZZLiveBlock;
                else if (strKey == "LOGON_LANG" && strValue == "") strValue = LOGON_LANG;
                else if (strKey == "ZZVIEW_STATUS_CODE" && strValue == "") strValue = VIEW_STATUS_CODE;
                else if (strKey == "ZZVIEW_STAGEU_CODE" && strValue == "") strValue = VIEW_STAGEU_CODE;
                Hidden(writer, strKey, strValue);
            }
            // This is always written empty; zzPage sets it just before posting.
            Hidden(writer, "ZZActiveTab", "");
            // The panel values round-trip through this field and return in OnInit through
            // Deserialize.
            Hidden(writer, "ZZPanels", objPanels == null ? "" : objPanels.Serialize());
            // These globals are used by RefreshData and zzPick for their not-found and no-data
            // messages, and by zzPage to keep the tab.
            writer.Write("<script>var ZZ_XREF=" + ZZHtml.Json(ZZHtml.Cap(objCaptions, "ZZMSG", "XrefNotFd", "Not found"))
                + ",ZZ_NONE=" + ZZHtml.Json(ZZHtml.Cap(objCaptions, "ZZMSG", "DataNotFd", "No data")) + ",ZZ_TAB=" + ZZHtml.Json(strActive) + ";</script>");
            writer.Write("<h1>" + ZZHtml.E(strTitle) + "</h1>");

            if (objTabs.Count > 0)
            {
                writer.Write("<div class=\"tabs\">");
                foreach (KeyValuePair<string, string> t in objTabs)
                {
                    // A tab with no label id shows its code. Otherwise the caption defaults to the
                    // code.
                    string strCaption = t.Value == "" ? t.Key : ZZHtml.Cap(objCaptions, UID_CODE, t.Value, t.Key);
                    // Each tab posts ACTIVETAB with its code in ZZEventOpts, which the active-tab
                    // choice above reads.
                    writer.Write("<button type=\"button\"" + (t.Key == strActive ? " class=\"on\"" : "") + " onclick=\"zzPost('ACTIVETAB',''," + ZZHtml.JsArg(t.Key) + ")\">"
                        + ZZHtml.E(strCaption) + "</button>");
                }
                writer.Write("</div>");
            }
            if (objToolBar != null) objToolBar.Render(writer, VIEW_STATUS_CODE, objCaptions);
            if (objLookup != null) objLookup.Render(writer, objCaptions);

            foreach (LogisticException e in Exceptions)
            {
                // The field label is the form control's caption when the control exists. Otherwise
                // it is the lbl_ caption, defaulting to the name.
                AComponent objControl = objForm == null ? null : objForm.Find(e.Name);
                string strField = objControl != null ? objControl.Caption : ZZHtml.Cap(objCaptions, UID_CODE, "lbl_" + e.Name, e.Name);
                string strRefx = (e.Refx ?? "").Trim();
                // The message reads as field, ZZMSG text for the Logistic code, then the trimmed
                // Refx if any, and the whole line is escaped once.
                writer.Write("<div class=\"msg\">" + ZZHtml.E(strField + ": " + objCaptions.Caption("ZZMSG", e.Logistic) + (strRefx != "" ? " " + strRefx : "")) + "</div>");
            }

            // The form is hidden with a style rather than left out, so its fields are still posted
            // from the LIST tab.
            writer.Write("<div id=\"zzFORM\"" + (boolShowForm ? "" : " style=\"display:none\"") + ">");
            if (objForm != null) objForm.Render(writer, VIEW_STATUS_CODE);
            writer.Write("</div><div id=\"zzLIST\">");
            if (objList != null) objList.Render(writer, objCaptions);
            writer.Write("</div></form></body></html>");
        }

        private static void Hidden(HtmlTextWriter writer, string name, string value)
        {
            // Both the name and the value are escaped, so status values with quotes cannot break
            // the attribute.
            writer.Write("<input type=\"hidden\" name=\"" + ZZHtml.E(name) + "\" value=\"" + ZZHtml.E(value) + "\"/>");
        }
        #endregion

        #region Page style and script
        /// <summary>
        /// The style classes used by the tabs, messages, form grid, list table and pick list, which
        /// the panels reference by name.
        /// </summary>
        private const string cCSS = @"body{font:13px sans-serif;margin:8px;background:#f5f6f8}h1{font-size:16px;margin:4px 0}
.tabs button{border:1px solid #99a;background:#e3e6ed;padding:4px 12px;margin-right:2px}.tabs button.on{background:#fff;font-weight:bold}
.toolbar,.lookup{margin:6px 0}.toolbar button,.lookup button,.lookup select{margin-right:4px}.msg{color:#b00;margin:3px 0}
table.grid{width:100%;table-layout:fixed;border-collapse:collapse;background:#fff}table.grid td{padding:3px 6px;vertical-align:top}
table.grid label{display:block;color:#555;font-size:12px}table.grid input,table.grid textarea{box-sizing:border-box;max-width:100%}
textarea{width:100%}.ro{background:#eee}.req{color:#c00;margin-left:2px}tr.sep hr{border:0;border-top:1px solid #ccd;margin:4px 0}
table.auth td{padding:2px 14px 2px 0}.lbl{color:#555}.xref{color:#b00;margin-left:4px}
table.list{border-collapse:collapse;background:#fff;margin-top:8px}table.list th,table.list td{border:1px solid #ccd;padding:2px 6px}
table.list tr{cursor:pointer}table.list tr:hover td{background:#eef}table.list tr.current td{background:#ffd}.pager{margin:4px 0}
.picklist{position:absolute;background:#fff;border:1px solid #889;max-height:240px;overflow:auto;z-index:9}
.picklist div{padding:2px 8px;cursor:pointer}.picklist div:hover{background:#eef}";

        /// <summary>
        /// zzPost fills the event fields and submits. zzPage sets the page field, keeps the tab and
        /// posts PICKUP. zzGet asks ZZRefresh.ashx for JSON with the live block and ignores
        /// failures. In XREF mode, RefreshData shows ZZ_XREF when no row is found; in VIEW mode it
        /// fills the form fields ending in "_column". zzPick lists rows under its button. zzDepend
        /// hides elements per ZZ_DEP when defined.
        /// </summary>
        private const string cSCRIPT = @"function zzF(n){return document.getElementsByName(n)[0];}
function zzPost(a,s,o){zzF('ZZEventArgs').value=a;zzF('ZZEventStatus').value=s;zzF('ZZEventOpts').value=o||'';document.getElementById('zzForm').submit();}
function zzPage(f,p,n){zzF(f).value=n;zzF('ZZActiveTab').value=ZZ_TAB;zzPost('PICKUP','VIEW',p);return false;}
function zzGet(q,cb){fetch('ZZRefresh.ashx?'+q+'&ZZLiveBlock='+encodeURIComponent(zzF('ZZLiveBlock').value),{credentials:'same-origin'})
.then(function(r){return r.json();}).then(cb).catch(function(){});}
function zzMsg(e,t){var m=document.getElementById(e.name+'_msg');if(!m){m=document.createElement('span');m.id=e.name+'_msg';m.className='xref';e.parentNode.appendChild(m);}m.textContent=t;}
function RefreshData(u,m,f){var e=zzF(f);if(!e)return;var v=e.value;if(m=='XREF')zzMsg(e,'');if(v=='')return;
zzGet('UGET_CODE='+encodeURIComponent(u)+'&VALUE='+encodeURIComponent(v),function(d){if(m=='XREF'){zzMsg(e,d.found?'':ZZ_XREF);return;}
if(m!='VIEW'||!d.found)return;for(var c in d.row){var l=document.querySelectorAll('#zzFORM [name$=""_'+c+'""]');
for(var i=0;i<l.length;i++){var x=l[i];if(x.name!=f&&x.type!='checkbox')x.value=d.row[c];}}});}
function zzUnpick(){var o=document.getElementById('zzPickList');if(o)o.parentNode.removeChild(o);}
function zzPick(b,u,f,c){zzGet('UGET_CODE='+encodeURIComponent(u)+'&LIST=1',function(d){zzUnpick();var p=document.createElement('div');
p.id='zzPickList';p.className='picklist';var r=b.getBoundingClientRect();p.style.left=(r.left+window.pageXOffset)+'px';p.style.top=(r.bottom+window.pageYOffset)+'px';
var rows=d.rows||[];if(!rows.length){var n=document.createElement('div');n.textContent=ZZ_NONE;p.appendChild(n);}
rows.forEach(function(w){var it=document.createElement('div'),t=[];for(var k in w)t.push(w[k]);it.textContent=t.join(' - ');
it.onclick=function(){var e=zzF(f);e.value=(c in w)?w[c]:t[0];zzUnpick();if(e.onblur)e.onblur();};p.appendChild(it);});document.body.appendChild(p);});}
function zzVal(n){var e=zzF(n);if(!e)return '';if(e.type=='checkbox')return e.checked?e.value:'';return e.value;}
function zzDepend(){if(typeof ZZ_DEP=='undefined')return;for(var i=0;i<ZZ_DEP.length;i++){var x=ZZ_DEP[i],t=document.getElementById(x.c);
if(t)t.style.visibility=zzVal(x.d)==x.v?'':'hidden';}}
document.addEventListener('change',zzDepend);document.addEventListener('DOMContentLoaded',zzDepend);
document.addEventListener('click',function(ev){var p=document.getElementById('zzPickList');if(p&&!p.contains(ev.target)&&ev.target.className!='pick')zzUnpick();});
document.addEventListener('keydown',function(ev){if(ev.key=='Enter'&&ev.target.name=='ZZLookup'){ev.preventDefault();zzPost('LOOKUP','VIEW','');}});";
        #endregion
    }
}
