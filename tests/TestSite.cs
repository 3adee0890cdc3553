/*
 * Runs the UID02156AUI page in-process against a throwaway SQLite database, in place of a browser
 * and a web host. NewDatabase points the AppDomain's DataDirectory at a new folder and builds the
 * schema there; DbFile, and so Rows, then use that file. Open wraps a query string in an
 * HttpContext, makes it current for the OnInit, Process and Render sequence, and returns the HTML
 * written. Submit scrapes a rendered form back into a query and calls Open, so a test can chain
 * requests. Input, ListRows and Caption read values back out of the HTML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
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
            // Because these are set in the static constructor, they are in place before any
            // TestSite member runs, and so before the first HttpContext that Open makes.
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
        }

        static string DbFile()
        {
            // DataDirectory is read on every call, so after NewDatabase each later Rows call goes
            // to the new file.
            return Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "ixlelin.db");
        }

        public static void NewDatabase()
        {
            // A GUID-named folder gives every call an empty database, so one test never sees
            // another's rows.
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
        public static string Open(string query, Ixlelin.UserPanel.UID02156AUI page = null)
        {
            StringWriter writer = new StringWriter();
            HttpContext ctx = new HttpContext(new HttpRequest("UID02156A.aspx", "http://127.0.0.1/UID02156A.aspx", query), new HttpResponse(writer));
            // Code that reads HttpContext.Current, such as ZZGeneral.XRequest, sees this request
            // only while it is set.
            HttpContext.Current = ctx;
            try
            {
                // Passing a page lets a test keep one UID02156AUI across requests; without one, a
                // new page is made, as the handler does.
                page = page ?? new Ixlelin.UserPanel.UID02156AUI();
                page.OnInit(ctx);
                page.Process();
                page.Render(new HtmlTextWriter(writer));
            }
            finally
            {
                // Cleared in finally, so a step that throws does not leave this request current
                // for the next test.
                HttpContext.Current = null;
            }
            return writer.ToString();
        }

        /// <summary>
        /// Posts the page's form back as a browser would: every input, text area and select of
        /// the rendered page with its value (a check box only when checked), then the overrides
        /// ("name=value"), as a button's script sets them.
        /// </summary>
        public static string Submit(string html, params string[] overrides)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>();
            foreach (Match tag in Regex.Matches(html, "<input\\b[^>]*>"))
            {
                string name = Attribute(tag.Value, "name");
                if (name == null) continue;
                // A bare checked attribute yields "" rather than null: for <input type="checkbox"
                // name="A" checked>, the optional value group is absent, so the box is posted.
                if (Attribute(tag.Value, "type") == "checkbox" && Attribute(tag.Value, "checked") == null) continue;
                fields[name] = Attribute(tag.Value, "value") ?? "";
            }
            foreach (Match tag in Regex.Matches(html, "<textarea\\b([^>]*)>([^<]*)</textarea>"))
                fields[Attribute(tag.Groups[1].Value, "name")] = HttpUtility.HtmlDecode(tag.Groups[2].Value);
            foreach (Match tag in Regex.Matches(html, "<select\\b([^>]*)>(.*?)</select>", RegexOptions.Singleline))
            {
                Match option = Regex.Match(tag.Groups[2].Value, "<option\\b[^>]*selected[^>]*>");
                // With no selected option, the first option is posted, as a browser does.
                if (!option.Success) option = Regex.Match(tag.Groups[2].Value, "<option\\b[^>]*>");
                fields[Attribute(tag.Groups[1].Value, "name")] = Attribute(option.Value, "value") ?? "";
            }
            foreach (string pair in overrides)
            {
                int i = pair.IndexOf('=');
                // Overrides come last, so they replace scraped values. Each pair needs an '=': the
                // name is what comes before the first one, and the value may contain more.
                fields[pair.Substring(0, i)] = pair.Substring(i + 1);
            }
            StringBuilder query = new StringBuilder();
            foreach (KeyValuePair<string, string> field in fields)
                query.Append(query.Length == 0 ? "" : "&").Append(HttpUtility.UrlEncode(field.Key)).Append('=').Append(HttpUtility.UrlEncode(field.Value));
            // Posting as a query string is enough, because Request[name] reads the query and the
            // form alike.
            return Open(query.ToString());
        }

        /// <summary>The value of the input named name in a rendered page, or null.</summary>
        public static string Input(string html, string name)
        {
            Match tag = Regex.Match(html, "<input\\b[^>]*\\bname=\"" + Regex.Escape(name) + "\"[^>]*>");
            return tag.Success ? (Attribute(tag.Value, "value") ?? "") : null;
        }

        /// <summary>The PK_DATA each row of the record list posts when picked.</summary>
        public static string[] ListRows(string html)
        {
            // The row key sits between &quot; marks in the encoded onclick text and stops at the
            // first '&'.
            MatchCollection rows = Regex.Matches(html, "zzPost\\('PICKUP','VIEW',&quot;([^&]*)&quot;\\)");
            string[] keys = new string[rows.Count];
            for (int i = 0; i < rows.Count; i++) keys[i] = rows[i].Groups[1].Value;
            return keys;
        }

        /// <summary>The text of the display-only caption named name, or null.</summary>
        public static string Caption(string html, string name)
        {
            Match span = Regex.Match(html, "<span class=\"cap\" id=\"" + Regex.Escape(name) + "\">([^<]*)</span>");
            return span.Success ? HttpUtility.HtmlDecode(span.Groups[1].Value) : null;
        }

        static string Attribute(string tag, string name)
        {
            // Matches the attribute name after whitespace, with an optional ="..." and then
            // whitespace, '/' or '>'. A missing attribute gives null and a bare one "".
            Match m = Regex.Match(tag, "\\s" + name + "(=\"([^\"]*)\")?[\\s/>]");
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[2].Value) : null;
        }

        public static List<Dictionary<string, object>> Rows(string sql, params object[] args)
        {
            List<Dictionary<string, object>> rows = new List<Dictionary<string, object>>();
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + DbFile()))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                {
                    // Arguments bind as @p0, @p1 and so on, the same names Trans.Select uses.
                    for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                            // Column names match in any case, and a database NULL becomes null.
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
