/*
 * Starts one copy of the web site for the test run and gives tests two ways in: Site runs SQL on
 * its database, and Browser fetches and posts pages over HTTP on the fixed port. xUnit builds the
 * Site once for the "site" collection, hands it to each test class's constructor and disposes it
 * after the last test. Browser keeps cookies and the last page, so a sign-in carries over and each
 * Post sends back the form of the page fetched just before it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>
    /// Serves a copy of web/ with a fresh database through start.sh on its own port, for all tests.
    /// </summary>
    public class Site : IDisposable
    {
        public const int Port = 18080;
        public readonly string Web = Path.Combine(Path.GetTempPath(), "evretix-test-" + Guid.NewGuid().ToString("N"));
        readonly Process server;

        public Site()
        {
            // Walks up from the test binaries' folder until one holds start.sh, which marks the
            // repository root.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "start.sh"))) root = Path.GetDirectoryName(root.TrimEnd('/'));
            // Deleting the copied database file means the site runs on a fresh one.
            Run("bash", "-c \"cp -r '" + root + "/web' '" + Web + "' && rm -f '" + Web + "/App_Data/EvreTix.db'\"");
            var start = new ProcessStartInfo("bash", root + "/start.sh") { UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["PORT"] = Port.ToString();
            start.EnvironmentVariables["WEB"] = Web;
            server = Process.Start(start);
            // Polls the login page every half second, up to 240 tries or about two minutes; only a
            // WebException, meaning a refused connection or an error status, counts as not ready.
            for (int i = 0; i < 240; i++, Thread.Sleep(500))
            {
                try { new Browser().Get("Login.aspx"); return; } catch (WebException) { }
            }
            throw new Exception("the site did not start");
        }

        /// <summary>Runs SQL on the site's database through sqlite3; the output, trimmed.</summary>
        public string Db(string sql)
        {
            // sqlite3 prints columns joined by | and rows on separate lines, so SELECT UserPwd,
            // Status gives hash|0. Inner double quotes are backslash-escaped so the SQL stays one
            // argument.
            return Run("sqlite3", "'" + Web + "/App_Data/EvreTix.db' \"" + sql.Replace("\"", "\\\"") + "\"");
        }

        static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
            // Reading all the output before WaitForExit keeps a full pipe from blocking the child
            // while the parent waits.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output.Trim();
        }

        public void Dispose()
        {
            Run("kill", "-TERM " + server.Id);
            server.WaitForExit(10000);
            Directory.Delete(Web, true);
        }
    }

    /// <summary>
    /// Every class marked [Collection("site")] shares this one Site, and xUnit runs those classes
    /// one after another, not in parallel.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    /// <summary>
    /// A browser with a cookie jar: gets pages under /manage/ and posts a page's form back with all
    /// its fields as a browser would, the given ones changed.
    /// </summary>
    public class Browser
    {
        readonly CookieContainer cookies = new CookieContainer();
        public string Url, Html;

        public string Get(string path)
        {
            return Send((HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + Site.Port + "/manage/" + path), null);
        }

        /// <summary>Posts the last page back; fields are name, value pairs, a null value leaves the field out.</summary>
        public string Post(params string[] fields)
        {
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input ([^>]*)>"))
            {
                string a = m.Groups[1].Value, name = Attr(a, "name"), type = Attr(a, "type");
                // Unchecked radios and checkboxes are left out, and so are submit buttons, which
                // are only sent when named in fields; an input with no type counts as text.
                if (name != null && type != "submit" && (type != "radio" && type != "checkbox" || a.Contains("checked")))
                    form[name] = HttpUtility.HtmlDecode(Attr(a, "value") ?? "");
            }
            foreach (Match m in Regex.Matches(Html, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // A select posts its option marked selected, or else its first option with a
                // value.
                Match option = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (!option.Success) option = Regex.Match(m.Groups[2].Value, "<option[^>]* value=\"([^\"]*)\"");
                if (option.Success) form[m.Groups[1].Value] = HttpUtility.HtmlDecode(option.Groups[1].Value);
            }
            foreach (Match m in Regex.Matches(Html, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                form[m.Groups[1].Value] = HttpUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            // Given pairs override page values, so Post("Dphone", "333", "Button1", "保存") keeps
            // the hidden and other fields and changes just those two.
            for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
            var request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            return Send(request, Encoding.UTF8.GetBytes(string.Join("&", form.Where(f => f.Value != null).Select(f => f.Key + "=" + HttpUtility.UrlEncode(f.Value)))));
        }

        static string Attr(string attributes, string name)
        {
            // Only double-quoted values are found, and \b stops the name matching the tail of a
            // longer word.
            Match m = Regex.Match(attributes, "\\b" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        string Send(HttpWebRequest request, byte[] body)
        {
            request.CookieContainer = cookies;
            if (body != null) using (Stream s = request.GetRequestStream()) s.Write(body, 0, body.Length);
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // ResponseUri is the final address after any redirect, which is how tests see that
                // a request landed on the login page.
                Url = response.ResponseUri.ToString();
                return Html = reader.ReadToEnd();
            }
        }

        /// <summary>Signs in as the seeded admin.</summary>
        public Browser SignIn()
        {
            Get("Login.aspx");
            Post("AdminName", "admin", "AdminPassword", "admin888", "Button1", "登录");
            return this;
        }
    }
}
