using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.UI;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixlelin.Tests
{
    /// <summary>Runs the page without a server, on a fresh database made from db/schema.sql.</summary>
    public static class TestSite
    {
        /// <summary>
        /// While HttpContext.Current is set, Mono's System.Web reads configuration as a web host:
        /// these make it an application at "/" in the output folder, where app.config is copied as
        /// web.config.
        /// </summary>
        static TestSite()
        {
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
        }

        static string DbFile()
        {
            return Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "ixlelin.db");
        }

        public static void NewDatabase()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ixlelin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            string script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + DbFile()))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(script, conn)) cmd.ExecuteNonQuery();
            }
        }

        /// <summary>One request; the query carries what a browser would post.</summary>
        public static string Open(string query)
        {
            StringWriter writer = new StringWriter();
            HttpContext ctx = new HttpContext(new HttpRequest("UID02156A.aspx", "http://127.0.0.1/UID02156A.aspx", query), new HttpResponse(writer));
            HttpContext.Current = ctx;
            try
            {
                Ixlelin.UserPanel.UID02156AUI page = new Ixlelin.UserPanel.UID02156AUI();
                page.OnInit(ctx);
                page.Process();
                page.Render(new HtmlTextWriter(writer));
            }
            finally
            {
                HttpContext.Current = null;
            }
            return writer.ToString();
        }

        public static List<Dictionary<string, object>> Rows(string sql, params object[] args)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + DbFile()))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                {
                    for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                            for (int i = 0; i < reader.FieldCount; i++) row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            rows.Add(row);
                        }
                    }
                }
            }
            return rows;
        }
    }
}
