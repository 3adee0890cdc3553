/*
 * xUnit tests drive the ZZRefresh handler and the UID02156A page against a fresh test database and
 * check the JSON or HTML they write. Refresh builds an HttpContext around a StringWriter and
 * returns what the handler wrote. UserDefinedRecorder subclasses the page to capture the arguments
 * that reach OnUserDef. Each test calls TestSite.NewDatabase first, so rows inserted by one test
 * do not reach another.
 */
using System.IO;
using System.Web;
using Ixlelin.Framework.UI;
using Ixlelin.UserPanel;
using Xunit;

namespace Ixlelin.Tests
{
    /// <summary>The form's aids: refresh and pick lists, customer-defined fields, depends, tabs, user-defined actions.</summary>
    public class FormAidsTests
    {
        /// <summary>
        /// Query string that picks live block LB0001; the tests append their own arguments after it
        /// with '&amp;'.
        /// </summary>
        const string Admin = "ZZLiveBlock=LB0001";

        static string Refresh(string query)
        {
            StringWriter writer = new StringWriter();
            HttpContext ctx = new HttpContext(new HttpRequest("ZZRefresh.ashx", "http://127.0.0.1/ZZRefresh.ashx", query), new HttpResponse(writer));
            // Set so code that reads HttpContext.Current, rather than the context passed in, sees
            // this request. The finally clears it even when the handler throws, so it cannot leak
            // into the next test.
            HttpContext.Current = ctx;
            try
            {
                new ZZRefresh().ProcessRequest(ctx);
            }
            finally
            {
                HttpContext.Current = null;
            }
            return writer.ToString();
        }

        class UserDefinedRecorder : UID02156AUI
        {
            public string Action, Defined;

            public override void OnUserDef(string cAction_Code, string cDefined_Code)
            {
                Action = cAction_Code;
                Defined = cDefined_Code;
                // Calling the base keeps the page's normal handling of the action, so the rendered
                // html still reflects it.
                base.OnUserDef(cAction_Code, cDefined_Code);
            }
        }

        [Fact]
        public void RefreshAnswersTheTypedCodesRowAndPickListsTheQuery()
        {
            TestSite.NewDatabase();
            Assert.Contains("\"TABLE_NAME01\":\"Table dictionary\"", Refresh(Admin + "&UGET_CODE=BXD20176A&VALUE=ZZTABLE"));
            // An unknown value gets exactly this body, not an empty object.
            Assert.Equal("{\"found\":false}", Refresh(Admin + "&UGET_CODE=BXD20016A&VALUE=NOROLE"));
            Assert.Contains("{\"LOGON_ID\":\"CLERK\",\"USER_NAME01\":\"Clerk\"}", Refresh(Admin + "&UGET_CODE=BXD20018A&LIST=1"));
            // An unknown live block gets the same not-found body, even for a pick list.
            Assert.Equal("{\"found\":false}", Refresh("ZZLiveBlock=NOBLOCK&UGET_CODE=BXD20018A&LIST=1"));

            // In ZZDataPermission.Restrict, a rule with DATA_ACCESS, ACCESS_CODE1 'A' and
            // ACCESS_TO 99 adds ZSECURITY_CODE1 = 'A', ZSECURITY_RIGHT > -1 and ZSECURITY_RIGHT <
            // 100. The next lines expect LB0002 to see the CLERK role but not ADMIN.
            TestSite.Rows("INSERT INTO ZNTABLEM (TABLE_NAME, ROLE_CODE, LOGON_ID, ACCESS_CODE1, ACCESS_TO, DATA_ACCESS) VALUES ('ZNROLETM', 'CLERK', 'CLERK', 'A', 99, 1)");
            Assert.Equal("{\"found\":false}", Refresh("ZZLiveBlock=LB0002&UGET_CODE=BXD20016A&VALUE=ADMIN"));
            Assert.Contains("\"ROLE_CODE\":\"CLERK\"", Refresh("ZZLiveBlock=LB0002&UGET_CODE=BXD20016A&VALUE=CLERK"));
        }

        [Fact]
        public void CustomerDefinedFieldsShowByTheirTypeAfterTheRule()
        {
            TestSite.NewDatabase();
            string html = TestSite.Open(Admin);
            Assert.Contains("<input type=\"text\" name=\"Txt_CDF_A01\"", html);
            Assert.Contains("<input type=\"checkbox\" name=\"Txt_CDF_A02\"", html);
            Assert.Contains("<input type=\"number\" name=\"Txt_CDF_A03\"", html);
            Assert.Contains("<input type=\"date\" name=\"Txt_CDF_A04\"", html);
            // The customer-defined fields must come after the DATA_ACCESS field in the page, not
            // only be present.
            Assert.True(html.IndexOf("name=\"Txt_ZNTABLEM_DATA_ACCESS\"") < html.IndexOf("name=\"Txt_CDF_A01\""));
        }

        [Fact]
        public void DependsAndTabsReachThePage()
        {
            TestSite.NewDatabase();
            string html = TestSite.Open(Admin);
            // The WHERE_CLAUSE cell depends on the DATA_ACCESS field holding YES.
            Assert.Contains("var ZZ_DEP=[{\"c\":\"cell_Txt_ZNTABLEM_WHERE_CLAUSE\",\"d\":\"Txt_ZNTABLEM_DATA_ACCESS\",\"v\":\"YES\"}]", html);
            Assert.Contains("onclick=\"zzPost('ACTIVETAB','',&quot;LIST&quot;)\">List</button>", html);
            Assert.DoesNotContain("<div id=\"zzFORM\" style=\"display:none\">", html);

            // Posting ACTIVETAB with option LIST switches to the list tab, which hides the form.
            html = TestSite.Submit(html, "ZZEventArgs=ACTIVETAB", "ZZEventOpts=LIST");
            Assert.Contains("<div id=\"zzFORM\" style=\"display:none\">", html);
            // The current record survives the tab switch.
            Assert.Equal("ZNROLETM", TestSite.Input(html, "Txt_ZNTABLEM_TABLE_NAME"));
        }

        [Fact]
        public void UserDefinedActionReachesOnUserDefAndTheViewFollowsTheEventStatus()
        {
            TestSite.NewDatabase();
            UserDefinedRecorder page = new UserDefinedRecorder();
            // ZZEventArgs "RECALC;A01" splits at ';' into the action code and the defined code
            // that OnUserDef receives.
            string html = TestSite.Open("ZZLiveBlock=LB0001&IsPostBack=YES&ZZEventArgs=RECALC;A01&ZZEventStatus=UPDATE&Txt_ZNTABLEM_TABLE_NAME=ZNROLETM", page);
            Assert.Equal("RECALC", page.Action);
            Assert.Equal("A01", page.Defined);
            // The posted ZZEventStatus comes back in the ZZVIEW_STATUS_CODE hidden field.
            Assert.Equal("UPDATE", TestSite.Input(html, "ZZVIEW_STATUS_CODE"));
        }
    }
}
