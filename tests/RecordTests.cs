/*
 * Exercises the screen's record actions (opening by link, first/prev/next/last navigation, add,
 * save, edit, cancel and delete), each posted through the page, and checks both the returned HTML
 * and the rows left in ZNTABLEM. Every test starts from a fresh database holding five seeded
 * rules. Last opens the screen and posts LAST, so later steps start on the final record.
 */
using Xunit;

namespace Ixlelin.Tests
{
    /// <summary>The record actions of the screen, each through the page as a browser posts it.</summary>
    public class RecordTests
    {
        const string Admin = "ZZLiveBlock=LB0001";

        static string Last()
        {
            return TestSite.Submit(TestSite.Open(Admin), "ZZEventArgs=LAST", "ZZEventStatus=VIEW");
        }

        [Fact]
        public void LinksOpenTheirRecordAndOrderFollowsTheSetting()
        {
            TestSite.NewDatabase();
            // The lnk_ fields give every key column of one rule, and opening the screen with them
            // makes that rule current.
            string html = TestSite.Open(Admin + "&lnk_ZNTABLEM_TABLE_NAME=ZNTABLEM&lnk_ZNTABLEM_ROLE_CODE=CLERK&lnk_ZNTABLEM_LOGON_ID=CLERK");
            Assert.Equal("ZNTABLEM", TestSite.Input(html, "Txt_ZNTABLEM_TABLE_NAME"));
            Assert.Equal("CLERK", TestSite.Input(html, "Txt_ZNTABLEM_LOGON_ID"));

            // With ZZOrderByAsc off the order reverses, so opening with no link lands on ZUPRGHDM
            // instead of ZNROLETM, the first record in ascending order as the delete test shows.
            TestSite.Rows("UPDATE ZZSETTING SET SETTING_VALUE = 'NO' WHERE SETTING_CODE = 'ZZOrderByAsc'");
            Assert.Equal("ZUPRGHDM", TestSite.Input(TestSite.Open(Admin), "Txt_ZNTABLEM_TABLE_NAME"));
        }

        [Fact]
        public void NavigationStopsAtEitherEndWithItsMessage()
        {
            TestSite.NewDatabase();
            // The screen opens on ZNROLETM, so NEXT moves to the second rule, ZNTABLEM.
            string html = TestSite.Submit(TestSite.Open(Admin), "ZZEventArgs=NEXT", "ZZEventStatus=VIEW");
            Assert.Equal("ZNTABLEM", TestSite.Input(html, "Txt_ZNTABLEM_TABLE_NAME"));

            // NEXT past the last rule keeps ZUPRGHDM current and reports the end rather than
            // wrapping around.
            html = TestSite.Submit(Last(), "ZZEventArgs=NEXT", "ZZEventStatus=VIEW");
            Assert.Equal("ZUPRGHDM", TestSite.Input(html, "Txt_ZNTABLEM_TABLE_NAME"));
            Assert.Contains("Table: last record reached", html);

            // PREV from the first rule likewise stays on ZNROLETM and reports the start.
            html = TestSite.Submit(TestSite.Submit(html, "ZZEventArgs=FIRST", "ZZEventStatus=VIEW"), "ZZEventArgs=PREV", "ZZEventStatus=VIEW");
            Assert.Equal("ZNROLETM", TestSite.Input(html, "Txt_ZNTABLEM_TABLE_NAME"));
            Assert.Contains("Table: first record reached", html);

            TestSite.Rows("DELETE FROM ZNTABLEM");
            // With the table emptied, even FIRST finds nothing and says so.
            Assert.Contains("Table: no records", TestSite.Submit(html, "ZZEventArgs=FIRST", "ZZEventStatus=VIEW"));
        }

        [Fact]
        public void AddShowsDefaultsAndSaveCommitsAStampedRule()
        {
            TestSite.NewDatabase();
            // ADDNEW switches the status to ADDNEW, fills the program and security-right defaults,
            // and leaves the key column editable.
            string html = TestSite.Submit(TestSite.Open(Admin), "ZZEventArgs=ADDNEW", "ZZEventStatus=ADDNEW");
            Assert.Equal("ADDNEW", TestSite.Input(html, "ZZVIEW_STATUS_CODE"));
            Assert.Equal("UID02156A", TestSite.Input(html, "Txt_ZNTABLEM_UID_CODE"));
            Assert.Equal("50", TestSite.Input(html, "Txt_ZNTABLEM_SECURITY_RIGHT"));
            Assert.DoesNotMatch("name=\"Txt_ZNTABLEM_TABLE_NAME\"[^>]*readonly", html);

            // The save posts its own ZZEventStatus of VIEW, and a successful save leaves the
            // screen in that state.
            html = TestSite.Submit(html, "ZZEventArgs=SAVE", "ZZEventStatus=VIEW", "Txt_ZNTABLEM_TABLE_NAME=ZZTABLE",
                "Txt_ZNTABLEM_ROLE_CODE=CLERK", "Txt_ZNTABLEM_LOGON_ID=CLERK", "Txt_ZNTABLEM_ACCESS_CODE1=A");
            Assert.Equal("VIEW", TestSite.Input(html, "ZZVIEW_STATUS_CODE"));
            // The stored stamp has right 90 and code B, not the 50 shown on the add page, and the
            // user ADMIN comes from the session opened with the Admin string.
            Assert.Single(TestSite.Rows("SELECT 1 FROM ZNTABLEM WHERE TABLE_NAME = 'ZZTABLE' AND ACCESS_CODE1 = 'A' AND ZADD_USER = 'ADMIN' AND ZSECURITY_CODE1 = 'B' AND ZSECURITY_RIGHT = 90"));
            // Stamp values appear as captions of the U-prefixed fields, not as inputs.
            Assert.Equal("ADMIN", TestSite.Caption(html, "Txt_ZNTABLEM_UZADD_USER"));
            Assert.Equal("B", TestSite.Caption(html, "Txt_ZNTABLEM_USECURITY_CODE1"));
            Assert.NotEqual("", TestSite.Caption(html, "Txt_ZNTABLEM_UZADD_DATE"));
        }

        [Fact]
        public void SaveRefusesMissingUnknownAndExistingKeys()
        {
            TestSite.NewDatabase();
            string added = TestSite.Submit(TestSite.Open(Admin), "ZZEventArgs=ADDNEW", "ZZEventStatus=ADDNEW");

            // Every save here posts from the same add page, so each attempt is independent of the
            // ones before. An empty key reports all three required fields together and keeps the
            // screen in ADDNEW.
            string html = TestSite.Submit(added, "ZZEventArgs=SAVE", "ZZEventStatus=VIEW", "Txt_ZNTABLEM_TABLE_NAME=",
                "Txt_ZNTABLEM_UID_CODE=", "Txt_ZNTABLEM_ROLE_CODE=");
            Assert.Contains("Table: is required", html);
            Assert.Contains("Program: is required", html);
            Assert.Contains("Role: is required", html);
            Assert.Equal("ADDNEW", TestSite.Input(html, "ZZVIEW_STATUS_CODE"));

            // Codes that name no program, role or user are each reported with the value that
            // failed.
            html = TestSite.Submit(added, "ZZEventArgs=SAVE", "ZZEventStatus=VIEW", "Txt_ZNTABLEM_TABLE_NAME=ZZTABLE",
                "Txt_ZNTABLEM_UID_CODE=NOPROG", "Txt_ZNTABLEM_ROLE_CODE=NOROLE", "Txt_ZNTABLEM_LOGON_ID=NOUSER");
            Assert.Contains("Program: not found NOPROG", html);
            Assert.Contains("Role: not found NOROLE", html);
            Assert.Contains("User: not found NOUSER", html);

            // A key that matches a seeded rule is refused as a duplicate.
            html = TestSite.Submit(added, "ZZEventArgs=SAVE", "ZZEventStatus=VIEW", "Txt_ZNTABLEM_TABLE_NAME=ZNTABLEM",
                "Txt_ZNTABLEM_ROLE_CODE=CLERK", "Txt_ZNTABLEM_LOGON_ID=CLERK");
            Assert.Contains("Table: already exists ZNTABLEM", html);
            // Five is the seeded count, so none of the three refused saves inserted a row.
            Assert.Equal(5, TestSite.Rows("SELECT 1 FROM ZNTABLEM").Count);
        }

        [Fact]
        public void EditSavesOrCancelsTheCurrentRule()
        {
            TestSite.NewDatabase();
            // Editing starts from the last rule, ZUPRGHDM, which the SAVE assertion below depends
            // on.
            string edit = TestSite.Submit(Last(), "ZZEventArgs=EDIT", "ZZEventStatus=UPDATE");
            Assert.Equal("UPDATE", TestSite.Input(edit, "ZZVIEW_STATUS_CODE"));
            // In UPDATE the key columns are readonly while data columns such as ACCESS_CODE2 stay
            // editable.
            Assert.Matches("name=\"Txt_ZNTABLEM_TABLE_NAME\"[^>]*readonly", edit);
            Assert.DoesNotMatch("name=\"Txt_ZNTABLEM_ACCESS_CODE2\"[^>]*readonly", edit);

            // CANCEL throws away the posted change, so no row gets ACCESS_CODE2 = X.
            string html = TestSite.Submit(edit, "ZZEventArgs=CANCEL", "ZZEventStatus=VIEW", "Txt_ZNTABLEM_ACCESS_CODE2=X");
            Assert.Equal("VIEW", TestSite.Input(html, "ZZVIEW_STATUS_CODE"));
            Assert.Empty(TestSite.Rows("SELECT 1 FROM ZNTABLEM WHERE ACCESS_CODE2 = 'X'"));

            // Saving from the same edit page writes the change and stamps ZCHG_USER with the
            // session user.
            html = TestSite.Submit(edit, "ZZEventArgs=SAVE", "ZZEventStatus=VIEW", "Txt_ZNTABLEM_ACCESS_CODE2=X");
            Assert.Single(TestSite.Rows("SELECT 1 FROM ZNTABLEM WHERE TABLE_NAME = 'ZUPRGHDM' AND ACCESS_CODE2 = 'X' AND ZCHG_USER = 'ADMIN'"));
            Assert.Equal("X", TestSite.Input(html, "Txt_ZNTABLEM_ACCESS_CODE2"));
            Assert.Equal("ADMIN", TestSite.Caption(html, "Txt_ZNTABLEM_UZCHG_USER"));
        }

        [Fact]
        public void DeleteRemovesTheRuleAndMovesToTheNext()
        {
            TestSite.NewDatabase();
            // DELETE removes the rule the screen opens on, ZNROLETM, and the next rule, ZNTABLEM,
            // becomes current.
            string html = TestSite.Submit(TestSite.Open(Admin), "ZZEventArgs=DELETE", "ZZEventStatus=VIEW");
            Assert.Empty(TestSite.Rows("SELECT 1 FROM ZNTABLEM WHERE TABLE_NAME = 'ZNROLETM'"));
            Assert.Equal("ZNTABLEM", TestSite.Input(html, "Txt_ZNTABLEM_TABLE_NAME"));
        }
    }
}
