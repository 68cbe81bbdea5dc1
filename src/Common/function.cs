using System;
using System.Configuration;
using System.Web;

namespace EvreTix.Common
{
    /// <summary>
    /// Helpers the manage pages call first: the access rule and script alerts.
    /// </summary>
    public static class function
    {
        /// <summary>
        /// When the appSetting ManageIP lists addresses (comma-separated), any other address gets
        /// 403 and the request ends; an empty or absent list lets every address through.
        /// </summary>
        public static void AccessRulo()
        {
            string ips = ConfigurationManager.AppSettings["ManageIP"];
            if (string.IsNullOrEmpty(ips)) return;
            HttpContext context = HttpContext.Current;
            foreach (string ip in ips.Split(','))
            {
                if (ip.Trim() == context.Request.UserHostAddress) return;
            }
            context.Response.StatusCode = 403;
            context.Response.End();
        }

        /// <summary>Writes an alert script into the response.</summary>
        public static void JsAlert(string msg)
        {
            HttpContext.Current.Response.Write("<script>alert('" + HttpUtility.JavaScriptStringEncode(msg) + "');</script>");
        }
    }
}
