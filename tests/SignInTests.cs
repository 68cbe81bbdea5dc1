/*
 * Checks the admin sign-in gate: unsigned requests go to the login page, wrong credentials are
 * refused, right ones return to the page first asked for, a signed-in admin reaches the guide
 * pages, and the IP list in web.config turns away addresses not on it.
 */
using System.IO;
using System.Net;
using System.Threading;
using Xunit;

namespace EvreTix.Tests
{
    [Collection("site")]
    public class SignInTests
    {
        readonly Site site;
        public SignInTests(Site site) { this.site = site; }

        [Fact]
        public void PageAskedForWithoutSigningInLandsOnLogin()
        {
            var b = new Browser();
            b.Get("3Dmanage/UserGuid.aspx");
            // Browser.Url is the address after redirects, so this shows the request ended on the
            // login page with a return address.
            Assert.Contains("/manage/Login.aspx?ReturnUrl=", b.Url);
            Assert.Contains("AdminPassword", b.Html);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            var b = new Browser();
            b.Get("Login.aspx?ReturnUrl=%2fmanage%2f3Dmanage%2fInfoGuid.aspx");
            b.Post("AdminName", "admin", "AdminPassword", "wrong", "Button1", "登录");
            Assert.Contains("用户名或密码错误", b.Html);
            // A failed sign-in leaves no session, so a protected page still redirects to login.
            b.Get("3Dmanage/InfoGuid.aspx");
            Assert.Contains("Login.aspx", b.Url);
        }

        [Fact]
        public void RightPasswordReachesThePageAskedFor()
        {
            var b = new Browser();
            b.Get("3Dmanage/WareGuide.aspx");
            b.Post("AdminName", "admin", "AdminPassword", "admin888", "Button1", "登录");
            Assert.EndsWith("/manage/3Dmanage/WareGuide.aspx", b.Url);
            Assert.Contains("Waremanage.aspx", b.Html);
        }

        [Fact]
        public void GuidesAndLocalizerRenderForAnAdmin()
        {
            var b = new Browser().SignIn();
            Assert.EndsWith("/manage/3Dmanage/UserGuid.aspx", b.Url);
            Assert.Contains("Viewonline.aspx", b.Html);
            Assert.Contains("Infomanage.aspx", b.Get("3Dmanage/InfoGuid.aspx"));
            Assert.Contains("SceneManage.aspx", b.Get("3Dmanage/boothGuide.aspx"));
            Assert.Contains("Waremanage.aspx", b.Get("3Dmanage/WareGuide.aspx"));
            // The quote and angle bracket from img come back HTML-encoded inside the single-quoted
            // src, so they can't end the attribute.
            Assert.Contains("src='x&#39;&lt;1.jpg'", b.Get("3Dmanage/Localizer.aspx?img=x'%3C1.jpg"));
        }

        [Fact]
        public void ManageIPLetsOnlyTheListedAddressesIn()
        {
            string config = Path.Combine(site.Web, "web.config"), text = File.ReadAllText(config);
            try
            {
                File.WriteAllText(config, text.Replace("value=\"\"", "value=\"10.9.9.9\""));
                // The wait gives the site time to pick up the changed config before the next
                // request.
                Thread.Sleep(2000);
                var e = Assert.Throws<WebException>(() => new Browser().Get("Login.aspx"));
                Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)e.Response).StatusCode);
                File.WriteAllText(config, text.Replace("value=\"\"", "value=\"10.9.9.9, 127.0.0.1\""));
                Thread.Sleep(2000);
                Assert.Contains("AdminPassword", new Browser().Get("Login.aspx"));
            }
            finally
            {
                // Restores the config even when an assertion fails, since every test in the
                // collection shares this site.
                File.WriteAllText(config, text);
                Thread.Sleep(2000);
            }
        }
    }
}
