/*
 * Drives the record screen's lookup, list paging, row picking and tab return by posting pages in
 * the form a browser would, then reading inputs and list rows back from the returned HTML. Every
 * test first rebuilds the database with TestSite.NewDatabase. Each Submit starts from the HTML of
 * the previous page, so state the page carries, such as ZZPanels, the current record and the
 * lookup text, flows into the next request. The last test skips the page and calls the model's
 * Search directly.
 */
using System.Web;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.UI;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Dot.StreamObject;
using Xunit;

namespace Ixlelin.Tests
{
    /// <summary>Finding records: lookup, the record list, picking a row, returning to the tab, Search.</summary>
    public class ListTests
    {
        const string Admin = "ZZLiveBlock=LB0001";

        static void AddRules(int count)
        {
            for (int i = 0; i < count; i++)
                TestSite.Rows("INSERT INTO ZNTABLEM (TABLE_NAME, UID_CODE, ROLE_CODE, LOGON_ID) VALUES (@p0, 'UID02156A', 'ADMIN', 'ADMIN')", "T" + i.ToString("00"));
        }

        [Fact]
        public void LookupInAnyColumnMakesTheFirstMatchCurrentAndFiltersTheList()
        {
            TestSite.NewDatabase();
            // A lookup with no column chosen matches CLERK in any column, makes the first match
            // current and cuts the list to the three matching rows.
            string html = TestSite.Submit(TestSite.Open(Admin), "ZZEventArgs=LOOKUP", "ZZEventStatus=VIEW", "ZZLookup=CLERK");
            Assert.Equal("CLERK", TestSite.Input(html, "Txt_ZNTABLEM_LOGON_ID"));
            Assert.Equal(3, TestSite.ListRows(html).Length);

            // A lookup that matches nothing leaves the current record where it was and empties the
            // list.
            html = TestSite.Submit(html, "ZZEventArgs=LOOKUP", "ZZEventStatus=VIEW", "ZZLookup=NOWHERE");
            Assert.Equal("CLERK", TestSite.Input(html, "Txt_ZNTABLEM_LOGON_ID"));
            Assert.Empty(TestSite.ListRows(html));
        }

        [Fact]
        public void LookupInTheChosenColumnWhenAnyColumnIsOff()
        {
            TestSite.NewDatabase();
            // Turning ZZLOOKUP_ANY_COLUMN off makes the page offer a column choice, which the
            // assertion below checks through one of its option values.
            TestSite.Rows("UPDATE ZZSETTING SET SETTING_VALUE = 'NO' WHERE SETTING_CODE = 'ZZLOOKUP_ANY_COLUMN'");
            string html = TestSite.Open(Admin);
            Assert.Contains("<option value=\"ZNTABLEM.ROLE_CODE\">", html);

            string found = TestSite.Submit(html, "ZZEventArgs=LOOKUP", "ZZEventStatus=VIEW", "ZZLookup=CLERK", "Txt_Quick_Field=ZNTABLEM.ROLE_CODE");
            Assert.Equal("CLERK", TestSite.Input(found, "Txt_ZNTABLEM_ROLE_CODE"));
            // The same text sent against UID_CODE finds nothing, so the record stays on the
            // opening one, whose role is ADMIN.
            string missed = TestSite.Submit(html, "ZZEventArgs=LOOKUP", "ZZEventStatus=VIEW", "ZZLookup=CLERK", "Txt_Quick_Field=ZNTABLEM.UID_CODE");
            Assert.Equal("ADMIN", TestSite.Input(missed, "Txt_ZNTABLEM_ROLE_CODE"));
        }

        [Fact]
        public void ListPagesFifteenRowsMarksTheCurrentAndPicksARow()
        {
            TestSite.NewDatabase();
            // Twenty added rows plus the five seeded ones give 25, so the first page is cut to 15
            // rows.
            AddRules(20);
            string html = TestSite.Open(Admin);
            string[] rows = TestSite.ListRows(html);
            Assert.Equal(15, rows.Length);
            // Each row posts PICKUP with its key as ZZEventOpts, quoted with HTML-encoded quotes,
            // and the current row carries class "current".
            Assert.Contains("<tr class=\"current\" onclick=\"zzPost('PICKUP','VIEW',&quot;" + rows[0] + "&quot;)\">", html);

            string picked = TestSite.Submit(html, "ZZEventArgs=PICKUP", "ZZEventStatus=VIEW", "ZZEventOpts=" + rows[3]);
            // rows[3] names T03, so the added T rows come ahead of the seeded Z rows in the list.
            Assert.Equal("T03", TestSite.Input(picked, "Txt_ZNTABLEM_TABLE_NAME"));
            Assert.Contains("<tr class=\"current\" onclick=\"zzPost('PICKUP','VIEW',&quot;" + rows[3] + "&quot;)\">", picked);

            // Wxf_PAGE counts from zero. Page 1 holds the remaining 25 - 15 = 10 rows, and the
            // picked record stays T03 even though it is not on that page.
            string second = TestSite.Submit(picked, "ZZEventArgs=PICKUP", "ZZEventStatus=VIEW", "ZZEventOpts=" + rows[3], "Wxf_PAGE=1");
            Assert.Equal(10, TestSite.ListRows(second).Length);
            Assert.Equal("T03", TestSite.Input(second, "Txt_ZNTABLEM_TABLE_NAME"));
        }

        [Fact]
        public void ActiveTabRestoresLookupRecordAndListPage()
        {
            TestSite.NewDatabase();
            AddRules(20);
            string html = TestSite.Submit(TestSite.Open(Admin), "ZZEventArgs=LOOKUP", "ZZEventStatus=VIEW", "ZZLookup=UID02156A");
            // The lookup matches the 22 rows of program UID02156A (20 added plus 2 seeded), so
            // page 1 holds 22 - 15 = 7 rows.
            html = TestSite.Submit(html, "ZZEventArgs=PICKUP", "ZZEventStatus=VIEW", "ZZEventOpts=" + TestSite.ListRows(html)[4], "Wxf_PAGE=1");
            Assert.Equal(7, TestSite.ListRows(html).Length);

            // ACTIVETAB rebuilds the tab only from the ZZPanels value the page carried,
            // URL-encoded for the query string. The lookup text, the record and the page must all
            // come back from it.
            string back = TestSite.Open(Admin + "&IsPostBack=YES&ZZEventArgs=ACTIVETAB&ZZEventOpts=FORM&ZZPanels=" + HttpUtility.UrlEncode(TestSite.Input(html, "ZZPanels")));
            Assert.Equal("UID02156A", TestSite.Input(back, "ZZLookup"));
            Assert.Equal("T04", TestSite.Input(back, "Txt_ZNTABLEM_TABLE_NAME"));
            Assert.Equal(7, TestSite.ListRows(back).Length);

            WebPanels panels = new WebPanels();
            // A lookup posted with an empty Txt_Quick_Field stores an empty column for this
            // program in the serialized panels.
            panels.Deserialize(TestSite.Input(TestSite.Submit(html, "ZZEventArgs=LOOKUP", "ZZEventStatus=VIEW", "ZZLookup=T05", "Txt_Quick_Field="), "ZZPanels"));
            Assert.Equal("", panels["UID02156A", "column"]);
        }

        [Fact]
        public void SearchFillsTheRowsOfTheStoredQueryWithTheirKeys()
        {
            TestSite.NewDatabase();
            AddRules(20);
            // The model needs its context, live block and logon set before Initialize.
            UID02156AM model = new UID02156AM();
            model.Trans = new StreamContext(ZZGeneral.DbName());
            model.ZZLiveBlock = "LB0001";
            model.ZZLOGON_ID = "ADMIN";
            model.Initialize();
            XEventArgs args = new XEventArgs();
            // T1 names the column and V1 the value to match.
            args.Data["T1"] = "ZNTABLEM.LOGON_ID";
            args.Data["V1"] = "CLERK";

            Wxf rows = model.Search(args, new UID02156AE()).Wxf;
            XEventArgs page = new XEventArgs();
            // Top caps the row count, so an unfiltered search over 25 rows returns 15.
            page.Top = 15;
            Assert.Equal(15, model.Search(page, new UID02156AE()).Wxf.Count);
            model.Trans.Close();

            Assert.Equal(3, rows.Count);
            // The row key is a list of name=value pairs separated by '|', each value
            // Base64-encoded, which Spliter splits and decodes.
            Spliter key = new Spliter(rows.RowPK_DATA(0));
            key.Separator = '|';
            key.Separatorb = '=';
            key.DecodeBase64 = true;
            key.Split();
            Assert.Equal("ZNTABLEM", key["TABLE_NAME"]);
            Assert.Equal("CLERK", key["LOGON_ID"]);
        }
    }
}
