/*
 * Checks how program rights in ZZRIGHT and the per-user rule rows in ZNTABLEM limit what the
 * screen shows and allows, using the Admin and Clerk query strings to open it as two different
 * users. The tests change those tables with SQL between requests, and the assertions show that the
 * next request picks up the change, even one posted from an older page. Save and Edit are
 * shorthand for the SAVE and EDIT posts the tests repeat.
 */
using Xunit;

namespace Ixlelin.Tests
{
    /// <summary>Program rights (ZZRIGHT) and the data rules of ZNTABLEM, seen through the page.</summary>
    public class RightsTests
    {
        const string Admin = "ZZLiveBlock=LB0001";
        const string Clerk = "ZZLiveBlock=LB0002";

        static string Save(string html, params string[] fields)
        {
            // The two event fields come first and the caller's fields are copied in from index 2,
            // so one field gives a three-element post.
            string[] post = new string[fields.Length + 2];
            post[0] = "ZZEventArgs=SAVE";
            post[1] = "ZZEventStatus=VIEW";
            fields.CopyTo(post, 2);
            return TestSite.Submit(html, post);
        }

        static string Edit(string html)
        {
            return TestSite.Submit(html, "ZZEventArgs=EDIT", "ZZEventStatus=UPDATE");
        }

        [Fact]
        public void ProgramRightsRefuseWhatTheUserMayNotDo()
        {
            TestSite.NewDatabase();
            string html = TestSite.Open(Clerk);
            // A null caption means the stamp field is not on the page at all. The clerk gets none,
            // while the admin does.
            Assert.Null(TestSite.Caption(html, "Txt_ZNTABLEM_USECURITY_CODE1"));
            Assert.Null(TestSite.Caption(html, "Txt_ZNTABLEM_UZADD_USER"));
            Assert.NotNull(TestSite.Caption(TestSite.Open(Admin), "Txt_ZNTABLEM_UZADD_USER"));

            // The EDIT itself is let through, and it is the SAVE that is refused.
            Assert.Contains("you have no right to change records", Save(Edit(html), "Txt_ZNTABLEM_ACCESS_CODE2=X"));
            Assert.Contains("you have no right to delete records", TestSite.Submit(html, "ZZEventArgs=DELETE", "ZZEventStatus=VIEW"));
            // Once the ADDNEW right is removed, the add page still opens, but saving from it is
            // refused.
            TestSite.Rows("DELETE FROM ZZRIGHT WHERE LOGON_ID = 'CLERK' AND RIGHT_CODE = 'ADDNEW'");
            string added = TestSite.Submit(html, "ZZEventArgs=ADDNEW", "ZZEventStatus=ADDNEW");
            Assert.Contains("you have no right to add records", Save(added, "Txt_ZNTABLEM_TABLE_NAME=ZZTABLE"));
            // All five seeded rows still have an empty ACCESS_CODE2, so none of the refused
            // actions wrote anything.
            Assert.Equal(5, TestSite.Rows("SELECT 1 FROM ZNTABLEM WHERE ACCESS_CODE2 = ''").Count);

            // Without the ACCESS right the screen opens with no record and an empty list.
            TestSite.Rows("DELETE FROM ZZRIGHT WHERE LOGON_ID = 'CLERK' AND RIGHT_CODE = 'ACCESS'");
            html = TestSite.Open(Clerk);
            Assert.Contains("you have no right to open this screen", html);
            Assert.Equal("", TestSite.Input(html, "Txt_ZNTABLEM_TABLE_NAME"));
            Assert.Empty(TestSite.ListRows(html));
        }

        [Fact]
        public void AccessRuleKeepsOnlyTheRowsOfTheUsersCodesRangeAndClause()
        {
            TestSite.NewDatabase();
            string html = TestSite.Open(Clerk);
            Assert.Equal("ZNTABLEM", TestSite.Input(html, "Txt_ZNTABLEM_TABLE_NAME"));
            // The clerk sees only three of the five rules.
            Assert.Equal(3, TestSite.ListRows(html).Length);
            // A rule row whose security code falls within the clerk's codes joins the visible
            // rows, raising the count to four.
            TestSite.Rows("INSERT INTO ZNTABLEM (TABLE_NAME, ROLE_CODE, LOGON_ID, ZSECURITY_CODE1) VALUES ('ZNTABLEM', 'ADMIN', 'CLERK', 'A')");
            Assert.Equal(4, TestSite.ListRows(TestSite.Open(Clerk)).Length);
            // Opening a rule outside the clerk's rows by link gives an empty record instead of
            // showing it.
            Assert.Equal("", TestSite.Input(TestSite.Open(Clerk + "&lnk_ZNTABLEM_TABLE_NAME=ZNROLETM"), "Txt_ZNTABLEM_UID_CODE"));

            // Setting ACCESS_FM to 15 on the clerk's ZNTABLEM rule changes the first rule the
            // clerk sees to ZUPRGHDM.
            TestSite.Rows("UPDATE ZNTABLEM SET ACCESS_FM = 15 WHERE TABLE_NAME = 'ZNTABLEM' AND LOGON_ID = 'CLERK'");
            Assert.Equal("ZUPRGHDM", TestSite.Input(TestSite.Open(Clerk), "Txt_ZNTABLEM_TABLE_NAME"));

            // ACCESS_FM goes back to 0, and the extra WHERE_CLAUSE, with its quotes doubled for
            // SQL, is applied to the clerk's rows, so NEXT from the first rule reaches ZUPRGHDM.
            TestSite.Rows("UPDATE ZNTABLEM SET ACCESS_FM = 0, WHERE_CLAUSE = 'TABLE_NAME <> ''ZNUSERTM''' WHERE TABLE_NAME = 'ZNTABLEM' AND LOGON_ID = 'CLERK'");
            html = TestSite.Submit(TestSite.Open(Clerk), "ZZEventArgs=NEXT", "ZZEventStatus=VIEW");
            Assert.Equal("ZUPRGHDM", TestSite.Input(html, "Txt_ZNTABLEM_TABLE_NAME"));
        }

        [Fact]
        public void UpdateAndDeleteRulesHideRowsOutsideThem()
        {
            TestSite.NewDatabase();
            // Granting UPDATE and DELETE first means any refusal below comes from the data rules,
            // not from program rights.
            TestSite.Rows("INSERT INTO ZZRIGHT VALUES ('UID02156A', 'CLERK', 'UPDATE'), ('UID02156A', 'CLERK', 'DELETE')");
            TestSite.Rows("UPDATE ZNTABLEM SET UPDATE_CODE1 = 'Z', DELETE_CODE1 = 'Z' WHERE TABLE_NAME = 'ZNTABLEM' AND LOGON_ID = 'CLERK'");
            string html = TestSite.Open(Clerk);
            // A row outside the clerk's update or delete codes is reported as not found, as if it
            // were absent.
            Assert.Contains("Table: not found", Save(Edit(html), "Txt_ZNTABLEM_ACCESS_CODE2=X"));
            Assert.Contains("Table: not found", TestSite.Submit(html, "ZZEventArgs=DELETE", "ZZEventStatus=VIEW"));
            Assert.Equal(5, TestSite.Rows("SELECT 1 FROM ZNTABLEM WHERE ACCESS_CODE2 = ''").Count);

            TestSite.Rows("UPDATE ZNTABLEM SET UPDATE_CODE1 = 'A' WHERE TABLE_NAME = 'ZNTABLEM' AND LOGON_ID = 'CLERK'");
            // The old page is reused, so the save goes through because the rule is read again on
            // each request.
            Save(Edit(html), "Txt_ZNTABLEM_ACCESS_CODE2=X");
            Assert.Single(TestSite.Rows("SELECT 1 FROM ZNTABLEM WHERE ACCESS_CODE2 = 'X'"));
        }

        [Fact]
        public void AddedRuleCarriesTheUsersStampAndVerifyFollowsTheirRules()
        {
            TestSite.NewDatabase();
            // Data rules also limit what verification can see, so a program outside the clerk's
            // rules is reported as not found when saving.
            TestSite.Rows("UPDATE ZNTABLEM SET DATA_ACCESS = 1, ACCESS_CODE1 = 'A' WHERE TABLE_NAME = 'ZUPRGHDM' AND LOGON_ID = 'CLERK'");
            string added = TestSite.Submit(TestSite.Open(Clerk), "ZZEventArgs=ADDNEW", "ZZEventStatus=ADDNEW");
            Assert.Contains("Program: not found UID02150A", Save(added, "Txt_ZNTABLEM_TABLE_NAME=ZZTABLE", "Txt_ZNTABLEM_UID_CODE=UID02150A"));

            // Without a program given, the saved row gets the clerk's own stamp: user CLERK, code
            // A and right 10, where the admin's stamp gives B and 90.
            Save(added, "Txt_ZNTABLEM_TABLE_NAME=ZZTABLE");
            Assert.Single(TestSite.Rows("SELECT 1 FROM ZNTABLEM WHERE TABLE_NAME = 'ZZTABLE' AND ZADD_USER = 'CLERK' AND ZSECURITY_CODE1 = 'A' AND ZSECURITY_RIGHT = 10"));
            string html = TestSite.Open(Admin + "&lnk_ZNTABLEM_TABLE_NAME=ZZTABLE");
            Assert.Equal("A", TestSite.Caption(html, "Txt_ZNTABLEM_USECURITY_CODE1"));
        }
    }
}
