/*
 * Drives the manage pages for scenes and booths through a signed-in Browser, checking both the
 * rendered HTML and the rows that the shared Site fixture reads back with Db. The tests are in the
 * "site" collection, so they share that fixture and don't run in parallel with each other; the
 * generation test clears ZL_Dbooth and ZL_Dinformation first so its results start from nothing.
 */
using Xunit;

namespace EvreTix.Tests
{
    [Collection("site")]
    public class BoothTests
    {
        readonly Site site;
        public BoothTests(Site site) { this.site = site; }

        [Fact]
        public void SceneIsAddedEditedAndDeleted()
        {
            var b = new Browser().SignIn();
            b.Get("3Dmanage/ADDScene.aspx");
            // hfBG carries the points string that ends up in DSceneDIV.
            b.Post("DSceneName", "hall-a", "DSceneClass", "main", "txtDSceneBG", "bg.jpg", "hfBG", "1,2;", "Button1", "保存");
            Assert.Contains("操作成功", b.Html);
            string id = site.Db("SELECT DSceneid FROM ZL_Dscene WHERE DSceneName='hall-a'");
            // The add time is read now so the edit can be shown to leave it unchanged.
            string added = site.Db("SELECT DSceneAddtime FROM ZL_Dscene WHERE DSceneid=" + id);
            Assert.Contains("hall-a", b.Get("3Dmanage/SceneManage.aspx"));

            b.Get("3Dmanage/ADDScene.aspx?id=" + id);
            Assert.Contains("<option value=\"main\">main</option>", b.Html);
            // Only the name is posted; the assertion below expects class, background, points and
            // add time to keep their first values.
            b.Post("DSceneName", "hall-b", "Button1", "保存");
            Assert.Equal("hall-b|main|bg.jpg|1,2;|" + added,
                site.Db("SELECT DSceneName, DSceneClass, DSceneBG, DSceneDIV, DSceneAddtime FROM ZL_Dscene WHERE DSceneid=" + id));

            Assert.Contains("删除成功", b.Get("3Dmanage/SceneManage.aspx?menu=del&id=" + id));
            Assert.DoesNotContain("hall-b", b.Html);
        }

        /// <summary>
        /// Saves the settings form and returns the booth names in id order, joined by commas, so
        /// each call shows what generation left behind; the tests pass null where a box is to be
        /// saved as 0.
        /// </summary>
        string Generate(Browser b, string number, string autoCreate, string reCreate)
        {
            b.Get("3Dmanage/Infomanage.aspx");
            b.Post("BootNametop", "A", "Boothstart", "100", "Boothnum", number, "AutoCreate", autoCreate, "ReCreate", reCreate, "Button1", "保存");
            Assert.Contains("操作成功", b.Html);
            return site.Db("SELECT group_concat(DboothName) FROM (SELECT DboothName FROM ZL_Dbooth ORDER BY Dboothid)");
        }

        [Fact]
        public void InfomanageGeneratesBoothsAndSavesSettings()
        {
            site.Db("DELETE FROM ZL_Dbooth; DELETE FROM ZL_Dinformation");
            var b = new Browser().SignIn();
            // Prefix A and start 100 with count 4 give A100 to A103; raising the count to 10
            // appends A104 to A109, and 7 trims the list back to A106.
            Assert.Equal("A100,A101,A102,A103", Generate(b, "4", "on", null));
            Assert.Equal("A100,A101,A102,A103,A104,A105,A106,A107,A108,A109", Generate(b, "10", "on", null));
            Assert.Equal("A100,A101,A102,A103,A104,A105,A106", Generate(b, "7", "on", null));
            // The lowest id is kept so the recreate run can be shown to replace the rows rather
            // than keep them.
            string firstId = site.Db("SELECT MIN(Dboothid) FROM ZL_Dbooth");
            // With ReCreate on, the names match but the booths are new rows, so MIN(Dboothid)
            // changes.
            Assert.Equal("A100,A101,A102,A103,A104,A105,A106", Generate(b, "7", "on", "on"));
            Assert.NotEqual(firstId, site.Db("SELECT MIN(Dboothid) FROM ZL_Dbooth"));

            // With AutoCreate off, a count of 3 changes no booths, though the settings row still
            // records it.
            Assert.Equal("A100,A101,A102,A103,A104,A105,A106", Generate(b, "3", null, null));
            Assert.Equal("0|0|3|100|A", site.Db("SELECT AutoCreate, ReCreate, Boothnum, Boothstart, BootNametop FROM ZL_Dinformation"));
            b.Get("3Dmanage/Infomanage.aspx");
            Assert.Contains("value=\"3\"", b.Html);
        }

        [Fact]
        public void BoothManageListsAndDeletesABooth()
        {
            // The booth is inserted directly, so this test doesn't depend on generation.
            site.Db("INSERT INTO ZL_Dbooth (DboothName) VALUES ('listed-booth')");
            string id = site.Db("SELECT Dboothid FROM ZL_Dbooth WHERE DboothName='listed-booth'");
            var b = new Browser().SignIn();
            Assert.Contains("listed-booth", b.Get("3Dmanage/boothManage.aspx"));
            Assert.Contains("删除成功", b.Get("3Dmanage/boothManage.aspx?menu=del&id=" + id));
            Assert.DoesNotContain("listed-booth", b.Html);
            Assert.Equal("0", site.Db("SELECT COUNT(*) FROM ZL_Dbooth WHERE Dboothid=" + id));
        }
    }
}
