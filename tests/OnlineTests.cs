/*
 * Drives the admin online-user and product pages through a signed-in Browser and checks each
 * rendered table row against rows seeded straight into the shared database with Site.Db. The first
 * test lists one user in the hall and one at a booth, then kicks one and checks both the login
 * flag and the page. The second test checks the product listing, name and info search, deletion,
 * and that a search carries over to the next page.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("site")]
    public class OnlineTests
    {
        readonly Site site;
        public OnlineTests(Site site) { this.site = site; }

        [Fact]
        public void OnlineUsersAreListedWhereTheyAreAndKicked()
        {
            // Dutype comes from the comparison UserName='at-booth', which SQLite stores as 1 for
            // the booth visitor and 0 for the hall user. The ZL_DShowUser location is 0 for the
            // hall user and the visited booth's id for the other.
            site.Db("INSERT INTO ZL_Dbooth (DboothName) VALUES ('visited-booth'); INSERT INTO ZL_User (UserName) VALUES ('in-hall'), ('at-booth');"
                + "INSERT INTO ZL_Duser (Duid, Dutype, Dislogin) SELECT UserID, UserName='at-booth', 1 FROM ZL_User WHERE UserName IN ('in-hall', 'at-booth');"
                + "INSERT INTO ZL_DShowUser SELECT UserID, CASE UserName WHEN 'in-hall' THEN 0 ELSE (SELECT MAX(Dboothid) FROM ZL_Dbooth WHERE DboothName='visited-booth') END FROM ZL_User WHERE UserName IN ('in-hall', 'at-booth')");
            string hall = site.Db("SELECT UserID FROM ZL_User WHERE UserName='in-hall'");
            var b = new Browser().SignIn();
            b.Get("3Dmanage/Viewonline.aspx");
            Assert.Contains("in-hall</td><td>买家</td><td>大厅</td>", b.Html);
            Assert.Contains("at-booth</td><td>参展商</td><td>摊位:visited-booth</td>", b.Html);

            // The kick request answers with the refreshed list, so b.Html below is that page.
            Assert.Contains("剔除成功", b.Get("3Dmanage/Viewonline.aspx?menu=deluser&userid=" + hall));
            Assert.Equal("0", site.Db("SELECT Dislogin FROM ZL_Duser WHERE Duid=" + hall));
            Assert.DoesNotContain("in-hall", b.Html);
            Assert.Contains("at-booth", b.Html);
        }

        [Fact]
        public void ProductsAreListedFoundAndDeleted()
        {
            // Chair gets no node and no owner, so its row must show an empty node cell and the
            // placeholder in both booth cells.
            site.Db("DELETE FROM ZL_Dbooth WHERE DboothUserid=0; INSERT INTO ZL_Node (NodeName) VALUES ('lights'); INSERT INTO ZL_User (UserName) VALUES ('seller');"
                + "INSERT INTO ZL_Dbooth (DboothName, DboothUserid) SELECT 'seller-booth', UserID FROM ZL_User WHERE UserName='seller';"
                + "INSERT INTO ZL_Product (ProName, Proinfo, NodeID, UserID) SELECT 'Lamp C++', 'bright', (SELECT MAX(NodeID) FROM ZL_Node), UserID FROM ZL_User WHERE UserName='seller';"
                + "INSERT INTO ZL_Product (ProName, Proinfo) VALUES ('Chair', 'wooden seat')");
            string booth = site.Db("SELECT Dboothid FROM ZL_Dbooth WHERE DboothName='seller-booth'");
            var b = new Browser().SignIn();
            b.Get("3Dmanage/Waremanage.aspx");
            Assert.Contains("Lamp C++</td><td>lights</td><td>" + booth + "</td><td>seller-booth</td>", b.Html);
            Assert.Contains("Chair</td><td></td><td>无</td><td>无</td>", b.Html);

            // souchtable 0 searches names and 1 searches info: C++ matches only Lamp C++, and
            // wooden matches only Chair's info.
            b.Post("souchtable", "0", "souchkey", "C++", "souchok", "搜索");
            Assert.Contains("Lamp C++", b.Html);
            Assert.DoesNotContain("Chair", b.Html);
            b.Get("3Dmanage/Waremanage.aspx");
            b.Post("souchtable", "1", "souchkey", "wooden", "souchok", "搜索");
            Assert.Contains("Chair", b.Html);
            Assert.DoesNotContain("Lamp", b.Html);

            string chair = site.Db("SELECT ID FROM ZL_Product WHERE ProName='Chair'");
            Assert.Contains("操作成功", b.Get("3Dmanage/Waremanage.aspx?menu=delete&id=" + chair));
            Assert.Equal("0", site.Db("SELECT COUNT(*) FROM ZL_Product WHERE ID=" + chair));
            Assert.DoesNotContain("Chair", b.Html);

            // The recursive counter runs from 1 to 15, so with Lamp C++ there are 16 matches for
            // C++, and the test relies on them spilling onto a second page.
            site.Db("INSERT INTO ZL_Product (ProName) VALUES ('Table'); WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i+1 FROM n WHERE i<15) INSERT INTO ZL_Product (ProName) SELECT 'Book C++' FROM n");
            b.Get("3Dmanage/Waremanage.aspx");
            b.Post("souchtable", "0", "souchkey", "C++", "souchok", "搜索");
            // The captured href of the next-page link is appended to the page path; Lamp present
            // and Table absent there shows the link keeps the C++ filter.
            b.Get("3Dmanage/Waremanage.aspx" + Regex.Match(b.Html, "<a href=([^>]*)>下一页").Groups[1].Value);
            Assert.Contains("Lamp C++", b.Html);
            Assert.DoesNotContain("Table", b.Html);
        }
    }
}
