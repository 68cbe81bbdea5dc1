/*
 * Adds, lists, edits and deletes buyer and exhibitor users and assigns booths through the admin
 * forms, checking each step in the ZL_ tables with Site.Db. Values compared with Assert.Equal are
 * sqlite3 output, with columns joined by |.
 */
using Xunit;

namespace EvreTix.Tests
{
    [Collection("site")]
    public class UserTests
    {
        readonly Site site;
        public UserTests(Site site) { this.site = site; }

        const string PwHash = "69e22617081c5dac0577d4dd01e4ee6d"; // MD5 of "secret9"

        [Fact]
        public void BuyerAndExhibitorAreAddedListedEditedAndDeleted()
        {
            site.Db("INSERT INTO ZL_Dbooth (DboothName) VALUES ('user-booth'); INSERT INTO ZL_Dscene (DSceneName) VALUES ('user-scene')");
            string booth = site.Db("SELECT Dboothid FROM ZL_Dbooth WHERE DboothName='user-booth'");
            string scene = site.Db("SELECT DSceneid FROM ZL_Dscene WHERE DSceneName='user-scene'");
            var b = new Browser().SignIn();
            b.Get("3Dmanage/ADDUser.aspx");
            // With the default user type, the booth list isn't rendered.
            Assert.DoesNotContain("id=\"DropDownList1\"", b.Html);
            b.Post("UserName", "buyer-1", "UserPwd", "secret9", "Answer", "a", "Dphone", "111", "Button1", "保存");
            Assert.Contains("添加成功", b.Html);

            b.Get("3Dmanage/ADDUser.aspx");
            // Setting __EVENTTARGET to Dutype posts back the way a change of the type control
            // would; with type 1, the page comes back with the booth list filled.
            b.Post("__EVENTTARGET", "Dutype", "Dutype", "1");
            Assert.Contains("user-booth", b.Html);
            b.Post("UserName", "exhibitor-1", "UserPwd", "secret9", "Answer", "a", "Dphone", "222", "DropDownList1", booth,
                "DropDownList2", scene, "rboBoothType", "1", "Button1", "保存");
            Assert.Contains("添加成功", b.Html);

            string uid = site.Db("SELECT UserID FROM ZL_User WHERE UserName='exhibitor-1'");
            string buyer = site.Db("SELECT UserID FROM ZL_User WHERE UserName='buyer-1'");
            // The password is stored as PwHash, and the new user's Status is 0.
            Assert.Equal(PwHash + "|0", site.Db("SELECT UserPwd, Status FROM ZL_User WHERE UserID=" + uid));
            Assert.Equal("2", site.Db("SELECT COUNT(*) FROM ZL_UserBase WHERE UserId IN (" + uid + "," + buyer + ")"));
            // An exhibitor's DuShow holds its booth id, while a buyer's stays 0, as checked below.
            Assert.Equal("1|" + booth + "|" + scene + "|222", site.Db("SELECT Dutype, DuShow, Dscene, Dphone FROM ZL_Duser WHERE Duid=" + uid));
            Assert.Equal("0|0|111", site.Db("SELECT Dutype, DuShow, Dphone FROM ZL_Duser WHERE Duid=" + buyer));
            // Adding the exhibitor also writes its name, its id and the chosen booth type into the
            // booth row.
            Assert.Equal("exhibitor-1|" + uid + "|1", site.Db("SELECT DboothUser, DboothUserid, DboothType FROM ZL_Dbooth WHERE Dboothid=" + booth));

            string list = b.Get("3Dmanage/UserManage.aspx");
            Assert.Matches("exhibitor-1</td><td>参展商</td><td><font color=green>已激活</font></td><td>user-booth</td>", list);
            Assert.Matches("buyer-1</td><td>买家</td>", list);

            string duserid = site.Db("SELECT Duserid FROM ZL_Duser WHERE Duid=" + uid);
            b.Get("3Dmanage/ADDUser.aspx?menu=edit&id=" + uid + "&Duserid=" + duserid);
            Assert.Contains("value=\"exhibitor-1\"", b.Html);
            // Only the phone changes; every other field goes back as the edit page filled it.
            b.Post("Dphone", "333", "Button1", "保存");
            Assert.Contains("更新成功", b.Html);
            Assert.Equal("333|" + booth, site.Db("SELECT Dphone, DuShow FROM ZL_Duser WHERE Duid=" + uid));
            // The hash is unchanged, so an edit that doesn't set UserPwd keeps the stored
            // password.
            Assert.Equal(PwHash, site.Db("SELECT UserPwd FROM ZL_User WHERE UserID=" + uid));

            string buyerDuserid = site.Db("SELECT Duserid FROM ZL_Duser WHERE Duid=" + buyer);
            Assert.Contains("value=\"buyer-1\"", b.Get("3Dmanage/ADDUser.aspx?menu=edit&id=" + buyer + "&Duserid=" + buyerDuserid));

            // Deleting the buyer removes its ZL_Duser row as well as its line in the list.
            b.Get("3Dmanage/UserManage.aspx?menu=del&id=" + buyer);
            Assert.DoesNotContain("buyer-1", b.Html);
            Assert.Equal("0", site.Db("SELECT COUNT(*) FROM ZL_Duser WHERE Duid=" + buyer));
        }

        [Fact]
        public void AddboothGivesABoothToAUserAndEditsIt()
        {
            // The owner starts as an exhibitor with no DuShow set, so the booth id checked below
            // can only come from Addbooth.
            site.Db("INSERT INTO ZL_User (UserName) VALUES ('owner-1'); INSERT INTO ZL_Duser (Duid, Dutype) SELECT UserID, 1 FROM ZL_User WHERE UserName='owner-1'");
            string uid = site.Db("SELECT UserID FROM ZL_User WHERE UserName='owner-1'");
            var b = new Browser().SignIn();
            b.Get("3Dmanage/Addbooth.aspx");
            b.Post("DboothName", "owned-booth", "DboothUser", "owner-1", "Button1", "保存");
            Assert.Contains("操作成功", b.Html);
            string booth = site.Db("SELECT Dboothid FROM ZL_Dbooth WHERE DboothName='owned-booth'");
            // Addbooth looks the owner up by name, stores its UserID in the booth, and stores the
            // booth id in the user's DuShow.
            Assert.Equal("owner-1|" + uid, site.Db("SELECT DboothUser, DboothUserid FROM ZL_Dbooth WHERE Dboothid=" + booth));
            Assert.Equal(booth, site.Db("SELECT DuShow FROM ZL_Duser WHERE Duid=" + uid));

            string added = site.Db("SELECT DboothAddtime FROM ZL_Dbooth WHERE Dboothid=" + booth);
            b.Get("3Dmanage/Addbooth.aspx?id=" + booth);
            Assert.Contains("value=\"owner-1\"", b.Html);
            b.Post("DboothName", "owned-booth-2", "Button1", "保存");
            // Renaming leaves the owner and the add time as they were; the time was read before
            // the edit.
            Assert.Equal("owned-booth-2|owner-1|" + added, site.Db("SELECT DboothName, DboothUser, DboothAddtime FROM ZL_Dbooth WHERE Dboothid=" + booth));
        }
    }
}
