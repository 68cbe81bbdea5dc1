/*
 * Exercises the notice pages through a signed-in Browser: adding, listing, editing, deleting and
 * paging. Results are checked against the ZL_Daffiche and ZL_DChat rows read through the shared
 * Site fixture.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("site")]
    public class NoticeTests
    {
        readonly Site site;
        public NoticeTests(Site site) { this.site = site; }

        static void Add(Browser b, string title, string userstate)
        {
            b.Get("3Dmanage/ADDAffiche.aspx");
            // An empty DendTime is posted so the stored end time shows the no-end value.
            b.Post("DafficheTitle", title, "Duserstate", userstate, "Dsendto", "1", "DendTime", "", "DafficheContent", "text", "Button1", "保存");
            Assert.Contains("添加成功", b.Html);
        }

        [Fact]
        public void NoticesAreAddedListedEditedAndDeleted()
        {
            var b = new Browser().SignIn();
            Add(b, "notice-one", "0");
            Add(b, "notice-two", "1");
            // Only the notice posted with Duserstate 1 also produces a ZL_DChat message.
            Assert.Equal("1", site.Db("SELECT COUNT(*) FROM ZL_DChat WHERE Ctitle='notice-two'"));
            Assert.Equal("0", site.Db("SELECT COUNT(*) FROM ZL_DChat WHERE Ctitle='notice-one'"));
            string list = b.Get("3Dmanage/Affiche.aspx");
            // The list must put the later notice first.
            Assert.True(list.IndexOf("notice-two") < list.IndexOf("notice-one"), "newest first");

            string id = site.Db("SELECT Dafficheid FROM ZL_Daffiche WHERE DafficheTitle='notice-one'");
            string added = site.Db("SELECT Daddtime FROM ZL_Daffiche WHERE Dafficheid=" + id);
            b.Get("3Dmanage/ADDAffiche.aspx?menu=edit&id=" + id);
            Assert.Contains("value=\"notice-one\"", b.Html);
            // Posting only the title must keep Daddtime and leave DendTime at DateTime.MaxValue,
            // as the stored text shows.
            b.Post("DafficheTitle", "notice-edited", "Button1", "保存");
            Assert.Contains("修改成功", b.Html);
            Assert.Equal("notice-edited|" + added + "|9999-12-31 23:59:59.9999999",
                site.Db("SELECT DafficheTitle, Daddtime, DendTime FROM ZL_Daffiche WHERE Dafficheid=" + id));

            b.Get("3Dmanage/Affiche.aspx?menu=del&id=" + id);
            Assert.DoesNotContain("notice-edited", b.Html);
            Assert.Equal("0", site.Db("SELECT COUNT(*) FROM ZL_Daffiche WHERE Dafficheid=" + id));
        }

        [Fact]
        public void SixteenNoticesMakeTwoPages()
        {
            // Sixteen notices one minute apart get distinct add times, so the newest-first order
            // is fixed.
            site.Db("DELETE FROM ZL_Daffiche; WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i+1 FROM n WHERE i<16) "
                + "INSERT INTO ZL_Daffiche (DafficheTitle, Daddtime) SELECT 'paged', datetime('2026-01-01', '+' || i || ' minutes') FROM n");
            var b = new Browser().SignIn();
            // CurrentPage 0 still shows page 1; 15 delete links per page mean 16 rows make 2
            // pages.
            b.Get("3Dmanage/Affiche.aspx?CurrentPage=0");
            Assert.Contains("<span id=\"Nowpage\">1</span>", b.Html);
            Assert.Contains("<span id=\"PageSize\">2</span>", b.Html);
            Assert.Equal(15, Regex.Matches(b.Html, "menu=del&id=").Count);
            // Picking page 2 in the drop-down shows the one remaining notice.
            b.Post("DropDownList1", "2");
            Assert.Contains("<span id=\"Nowpage\">2</span>", b.Html);
            Assert.Single(Regex.Matches(b.Html, "menu=del&id="));
        }
    }
}
