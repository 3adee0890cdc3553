using System;

using System.Web;
using System.Web.UI;

namespace  Ixlelin.UserPanel
{
    /// <summary>
    /// The page the host calls for UID02156A.aspx (mapped in web.config). Each request gets a new
    /// UID02156AUI, which reads the posted values in OnInit, runs the action in Process and writes
    /// the whole page in Render.
    /// </summary>
    public class UID02156A : IHttpHandler
    {
        #region IHttpHandler
        /// <summary>
        /// The action keeps the request's state in its fields, so a handler is never reused.
        /// </summary>
        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext objHttpContext)
        {
            objHttpContext.Response.ContentType = "text/html";
            objHttpContext.Response.ContentEncoding = System.Text.Encoding.UTF8;
            objHttpContext.Response.Charset = "utf-8";
            UID02156AUI objUID02156AUI = new UID02156AUI();
            objUID02156AUI.OnInit(objHttpContext);
            objUID02156AUI.Process();
            HtmlTextWriter objTextWriter = new HtmlTextWriter(objHttpContext.Response.Output);
            objUID02156AUI.Render(objTextWriter);
            objTextWriter.Flush();
        }
        #endregion
    }
}
