// The record list: one page of a stored query (USQL), each row picking its record, with prev/next paging.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Dot.StreamObject.Text.Schema;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    /// <summary>
    /// Shows one page of a stored query's rows as an HTML table in which each row posts PICKUP with
    /// its record key, with Prev and Next links below. OnInit stores the posted page number in
    /// VIEW_STATUS, and AddXWhereClause queues extra filters. Process must run before Render. It
    /// checks the ACCESS right, reads only as many rows as it needs into objWxf, builds each row's
    /// key from its primary-key columns, and sets boolHasNext. Render always writes the hidden page
    /// field, but draws the table only when Shown. Process resets objWxf, objMappings and
    /// boolHasNext first, so Render reflects only the latest Process call.
    /// </summary>
    public class WebCellsPanel
    {
        private const string ZFILE_NAME = "WebCellsPanel";
        /// <summary>
        /// Each entry holds mode, columns and text. Entries accumulate here, and every Process call
        /// applies all of them.
        /// </summary>
        private List<string[]> objWhereClauses = new List<string[]>();
        private List<AttributeMapping> objMappings = new List<AttributeMapping>();
        private Wxf objWxf = new Wxf();
        /// <summary>
        /// True only when Process read a row past the current page; Render draws the Next link from
        /// it.
        /// </summary>
        private bool boolHasNext = false;

        #region Properties
        public string ZZMUKI_EDITION
        {
            get { return _ZZMUKI_EDITION; }
            set { _ZZMUKI_EDITION = value ?? ""; }
        }
        private string _ZZMUKI_EDITION = "";

        /// <summary>The list's name; its page posts as Name + "_PAGE".</summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value ?? ""; }
        }
        private string _Name = "Wxf";

        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value ?? ""; }
        }
        private string _UID_CODE = "";

        public string USQL_CODE
        {
            get { return _USQL_CODE; }
            set { _USQL_CODE = value ?? ""; }
        }
        private string _USQL_CODE = "";

        /// <summary>"VIEW": the list shows in view status only; "" always.</summary>
        public string STATUS_CODE
        {
            get { return _STATUS_CODE; }
            set { _STATUS_CODE = value ?? ""; }
        }
        private string _STATUS_CODE = "";

        public bool IsRender
        {
            get { return _IsRender; }
            set { _IsRender = value; }
        }
        private bool _IsRender = true;

        public string DbName
        {
            get { return _DbName; }
            set { _DbName = value ?? ""; }
        }
        private string _DbName = "";

        public int PageSize
        {
            get { return _PageSize; }
            set { _PageSize = value; }
        }
        private int _PageSize = 15;

        public bool WxfLook_Up
        {
            get { return _WxfLook_Up; }
            set { _WxfLook_Up = value; }
        }
        private bool _WxfLook_Up = false;

        public StreamContext Trans
        {
            get { return _Trans; }
            set { _Trans = value; }
        }
        private StreamContext _Trans;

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

        public string ZZEventArgs
        {
            get { return _ZZEventArgs; }
            set { _ZZEventArgs = value ?? ""; }
        }
        private string _ZZEventArgs = "";

        /// <summary>The current record's PK_DATA: its row is marked, and paging keeps it.</summary>
        public string Pointer_Value
        {
            get { return _Pointer_Value; }
            set { _Pointer_Value = value ?? ""; }
        }
        private string _Pointer_Value = "";

        /// <summary>The list's state kept in the panels (PAGE).</summary>
        public VContexts VIEW_STATUS
        {
            get { return _VIEW_STATUS; }
            set { _VIEW_STATUS = value ?? new VContexts(); }
        }
        private VContexts _VIEW_STATUS = new VContexts();

        /// <summary>The page shown (0 first).</summary>
        public int Page
        {
            // The page is kept as text under "PAGE" in VIEW_STATUS. Both the getter and the setter
            // clamp to 0, so a stored -3 reads as page 0.
            get { return Math.Max(0, _VIEW_STATUS.getInteger("PAGE")); }
            set { _VIEW_STATUS.setValue("PAGE", ZZHtml.Int(Math.Max(0, value))); }
        }
        #endregion

        #region Process
        /// <summary>Reads the posted page (Name + "_PAGE").</summary>
        public void OnInit(HttpContext objHttpContext)
        {
            // With no HttpContext, the stored page is left unchanged.
            string strPage = objHttpContext == null ? null : objHttpContext.Request[Name + "_PAGE"];
            // A missing or empty posted page keeps the stored page. The trimmed text is stored as
            // posted, and the Page getter clamps it when read.
            if (!string.IsNullOrEmpty(strPage)) _VIEW_STATUS.setValue("PAGE", strPage.Trim());
        }

        /// <summary>Kept and applied to the query in Process (see ZZQLite.AddXWhereClause).</summary>
        public void AddXWhereClause(string mode, string columns, string text)
        {
            objWhereClauses.Add(new string[] { mode ?? "", columns ?? "", text ?? "" });
        }

        private bool Shown
        {
            // The list shows only when rendering is on and a query code is set. When STATUS_CODE
            // is "VIEW", ZZHtml.View(VIEW_STATUS_CODE) must also return "VIEW".
            get { return IsRender && USQL_CODE != "" && (STATUS_CODE != "VIEW" || ZZHtml.View(VIEW_STATUS_CODE) == "VIEW"); }
        }

        /// <summary>Reads the page's PageSize rows (a LOOKUP starts again at the first page); none without the ACCESS right on UID_CODE.</summary>
        public void Process()
        {
            // The action is the text before the first ';', so "LOOKUP;x" gives "LOOKUP" and an
            // empty ZZEventArgs gives "".
            string strAction = ZZEventArgs.Split(';')[0].Trim();
            // A new lookup changes the filter, so the list goes back to the first page instead of
            // showing a page that may not exist under the new filter.
            if (strAction == "LOOKUP") Page = 0;
            // These resets come before the early returns, so a hidden, untransacted or denied list
            // renders with no rows and no Next link.
            objWxf = new Wxf();
            objMappings = new List<AttributeMapping>();
            boolHasNext = false;
            if (!Shown || Trans == null) return;
            XLiveManagement objLive = XLiveManagement.getInstance();
            objLive.DbName = DbName;
            ZZDocsPermission objDocsPermission = new ZZDocsPermission();
            objDocsPermission.Trans = Trans;
            // The right is checked for the LOGON_ID of the live block named by the request's
            // ZZLiveBlock value. When access is denied, the list stays empty.
            if (!objDocsPermission.AccessRight(UID_CODE, objLive[ZZGeneral.XRequest("ZZLiveBlock")].getValue("LOGON_ID"), "ACCESS")) return;
            // A PageSize of 0 or less becomes 1. With a size of 0, row 0 would already satisfy
            // intRow >= (page+1)*0, so every page would be empty but still offer Next.
            int intSize = Math.Max(1, PageSize);
            int intPage = Page;
            try
            {
                ZZSQLStatement objZZSQLStatement = new ZZSQLStatement();
                objZZSQLStatement.Trans = Trans;
                objZZSQLStatement.UID_CODE = UID_CODE;
                objZZSQLStatement.ZZLiveBlock = ZZGeneral.XRequest("ZZLiveBlock");
                // The limit asks for every row up to the end of this page plus one more, to detect
                // a next page. For example, page 2 with size 15 gives 3*15+1 = 46 rows.
                objZZSQLStatement.Restrict = (intPage + 1) * intSize + 1;
                objZZSQLStatement.Process(USQL_CODE);
                ZZQLite objZZQLite = objZZSQLStatement.oZZQLite;
                // The queued clauses are added before Make, so they are part of the generated
                // SQLStatement.
                foreach (string[] w in objWhereClauses) objZZQLite.AddXWhereClause(w[0], w[1], w[2]);
                objZZQLite.Make();
                // The mappings fix the column order. Value i of each query row belongs to mapping
                // i in the loop below.
                objMappings = objZZQLite.AttributeMappings;

                objWxf.XDeclareStart();
                foreach (AttributeMapping objAttribute in objMappings) objWxf.XDeclare(objAttribute);
                objWxf.XDeclareFinal();

                QueryRows objQueryRows = new QueryRows(Trans);
                objQueryRows.CommandText = objZZQLite.SQLStatement;
                objQueryRows.Open();
                ZZCOLUMN objZZCOLUMN = new ZZCOLUMN();
                objZZCOLUMN.Trans = Trans;
                int intRow = 0;
                while (!objQueryRows.EOF)
                {
                    // The first row of the next page has index (page+1)*size; for page 2 with size
                    // 15 that is 45. Reading it only proves a next page exists, so the loop stops
                    // there.
                    if (intRow >= (intPage + 1) * intSize)
                    {
                        boolHasNext = true;
                        break;
                    }
                    // Rows below page*size belong to earlier pages and are skipped but still
                    // counted. For page 2 with size 15, rows 30 to 44 are kept.
                    if (intRow >= intPage * intSize)
                    {
                        string strPK_DATA = "";
                        objWxf.AddNew();
                        for (int i = 0; i < objMappings.Count; i++)
                        {
                            object objColumnValue = objQueryRows[i];
                            objWxf[objMappings[i].Name] = objColumnValue;
                            // This loads the column's metadata; PK_COLUMN_BIT then decides whether
                            // the value is part of the row key.
                            objZZCOLUMN.getDefault(objMappings[i].TableName, objMappings[i].ColumnName);
                            if (objZZCOLUMN.PK_COLUMN_BIT)
                            {
                                if (strPK_DATA != "") strPK_DATA += "|";
                                // Each key column becomes Base64 of "COLUMN=value", and the parts
                                // are joined with "|". Two key columns give "part1|part2". Render
                                // compares this string with Pointer_Value and posts it back on a
                                // row click.
                                strPK_DATA += ZZGeneral.Base64Encoder(objMappings[i].ColumnName + "=" + objColumnValue);
                            }
                        }
                        objWxf.PK_DATA = strPK_DATA;
                        objWxf.Update();
                    }
                    intRow++;
                    objQueryRows.MoveNext();
                }
                objQueryRows.Close();
            }
            catch (Exception e)
            {
                // On any error the partial rows are dropped and Next is turned off. objMappings
                // keeps what Make produced, so the header row can still render above an empty
                // table.
                ZZTrace.Error(ZFILE_NAME, e);
                objWxf = new Wxf();
                boolHasNext = false;
            }
        }
        #endregion

        #region Render
        /// <summary>The page field, and (when shown) the table: header of captions, a row per record, prev/next links.</summary>
        public void Render(HtmlTextWriter writer, ZZCaptions captions)
        {
            // The hidden page field is written even when the table is not shown, so the page
            // number survives postbacks.
            string strPageField = Name + "_PAGE";
            writer.Write("<input type=\"hidden\" name=\"" + ZZHtml.E(strPageField) + "\" value=\"" + ZZHtml.Int(Page) + "\"/>");
            if (!Shown) return;
            writer.Write("<table class=\"list\" id=\"" + ZZHtml.E(Name) + "\"><tr>");
            foreach (AttributeMapping m in objMappings)
                writer.Write("<th>" + ZZHtml.E(ZZHtml.Cap(captions, UID_CODE, "lbl_" + m.Name, m.Name)) + "</th>");
            writer.Write("</tr>");
            for (int r = 0; r < objWxf.Count; r++)
            {
                string strPK_DATA = objWxf.RowPK_DATA(r);
                // The row whose key equals Pointer_Value is marked "current". Clicking any row
                // posts PICKUP in VIEW status with that row's key.
                writer.Write("<tr" + (strPK_DATA == Pointer_Value ? " class=\"current\"" : "")
                    + " onclick=\"zzPost('PICKUP','VIEW'," + ZZHtml.JsArg(strPK_DATA) + ")\">");
                foreach (AttributeMapping m in objMappings) writer.Write("<td>" + ZZHtml.E(ZZHtml.Text(objWxf.Value(r, m.Name))) + "</td>");
                writer.Write("</tr>");
            }
            writer.Write("</table><div class=\"pager\">");
            // zzPage receives the page field name and the current Pointer_Value. It posts PICKUP
            // with the same pointer, so paging keeps the current record.
            string strPost = ZZHtml.JsArg(strPageField) + "," + ZZHtml.JsArg(Pointer_Value);
            // Prev appears only after the first page.
            if (Page > 0)
                writer.Write("<a href=\"#\" onclick=\"return zzPage(" + strPost + "," + ZZHtml.Int(Page - 1) + ")\">&laquo; "
                    + ZZHtml.E(ZZHtml.Cap(captions, "ZZBTN", "btn_PREV", "Prev")) + "</a> ");
            // The page is shown counting from 1, so Page 0 displays as 1.
            writer.Write("<span>" + ZZHtml.Int(Page + 1) + "</span>");
            // Next depends on Process having seen an extra row. If Process was not called, it
            // never appears.
            if (boolHasNext)
                writer.Write(" <a href=\"#\" onclick=\"return zzPage(" + strPost + "," + ZZHtml.Int(Page + 1) + ")\">"
                    + ZZHtml.E(ZZHtml.Cap(captions, "ZZBTN", "btn_NEXT", "Next")) + " &raquo;</a>");
            writer.Write("</div>");
        }
        #endregion
    }
}
