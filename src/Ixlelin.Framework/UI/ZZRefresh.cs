// GET ZZRefresh.ashx: a stored query's row whose first column equals VALUE ({"found","row"}), or its first 50 rows (LIST=1, {"rows"}).
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    public class ZZRefresh : IHttpHandler
    {
        private const string ZFILE_NAME = "ZZRefresh";

        public bool IsReusable
        {
            // The handler keeps no per-request fields, only a constant, so one instance can serve
            // every request.
            get { return true; }
        }

        public void ProcessRequest(HttpContext objHttpContext)
        {
            HttpRequest objRequest = objHttpContext.Request;
            string strJson;
            try
            {
                // Missing parameters read as "", and list mode is on only when LIST is exactly
                // "1".
                strJson = Answer(objRequest["UGET_CODE"] ?? "", objRequest["VALUE"] ?? "", objRequest["LIST"] == "1", objRequest["ZZLiveBlock"] ?? "");
            }
            catch (Exception e)
            {
                // LogisticException is not traced. Any failure still answers {"found":false}, so
                // the client always gets JSON.
                if (!(e is LogisticException)) ZZTrace.Error(ZFILE_NAME, e);
                strJson = "{\"found\":false}";
            }
            objHttpContext.Response.ContentType = "application/json";
            objHttpContext.Response.ContentEncoding = Encoding.UTF8;
            objHttpContext.Response.Write(strJson);
        }

        /// <summary>The JSON answer; an unknown query or live block answers {"found":false}.</summary>
        private string Answer(string ugetCode, string value, bool list, string liveBlock)
        {
            string strDbName = ZZGeneral.DbName();
            XLiveManagement objLive = XLiveManagement.getInstance();
            objLive.DbName = strDbName;
            // An empty query code, or a live block with no LOGON_ID, answers not found before the
            // database is opened.
            if (ugetCode == "" || objLive[liveBlock].getValue("LOGON_ID") == "") return "{\"found\":false}";
            using (StreamContext Trans = new StreamContext(strDbName))
            {
                ZZSQLStatement objZZSQLStatement = new ZZSQLStatement();
                objZZSQLStatement.Trans = Trans;
                objZZSQLStatement.ZZLiveBlock = liveBlock;
                // Caps the result at 50 rows in list mode and at 1 row otherwise.
                objZZSQLStatement.Restrict = list ? 50 : 1;
                objZZSQLStatement.Process(ugetCode);
                ZZQLite objZZQLite = objZZSQLStatement.oZZQLite;
                List<AttributeMapping> objMappings = objZZQLite.AttributeMappings;
                if (objMappings.Count == 0) return "{\"found\":false}";
                // In single-row mode the first mapped column must equal VALUE. An empty VALUE, or
                // a clause that AddEqualsClause refuses, answers not found.
                if (!list && (value == "" || !objZZQLite.AddEqualsClause(objMappings[0].TableName + "." + objMappings[0].ColumnName, value)))
                    return "{\"found\":false}";
                objZZQLite.Make();
                string strSQL = objZZQLite.SQLStatement;

                StringBuilder objRows = new StringBuilder();
                int intCount = 0;
                QueryRows objQueryRows = new QueryRows(Trans);
                objQueryRows.CommandText = strSQL;
                objQueryRows.Open();
                while (!objQueryRows.EOF)
                {
                    // Puts a comma before every row after the first.
                    if (intCount++ > 0) objRows.Append(',');
                    objRows.Append('{');
                    // Columns are paired with mappings by position and stop at whichever list is
                    // shorter, so extra columns or mappings are dropped.
                    for (int i = 0; i < objMappings.Count && i < objQueryRows.FieldCount; i++)
                    {
                        if (i > 0) objRows.Append(',');
                        // Each field is written as mapping Name, then its value as invariant text,
                        // with null giving "". A row could read {"CODE":"A1","QTY":"5"}.
                        objRows.Append(ZZHtml.Json(objMappings[i].Name)).Append(':').Append(ZZHtml.Json(ZZHtml.Text(objQueryRows[i])));
                    }
                    objRows.Append('}');
                    objQueryRows.MoveNext();
                }
                objQueryRows.Close();
                // In list mode found is false and rows is [] when the query returns nothing.
                if (list) return "{\"found\":" + (intCount > 0 ? "true" : "false") + ",\"rows\":[" + objRows + "]}";
                // The cap of one row leaves objRows with a single object, which is written as row.
                return intCount > 0 ? "{\"found\":true,\"row\":" + objRows + "}" : "{\"found\":false}";
            }
        }
    }
}
