using System.Data;
using System.Web;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>
    /// Admin sign-in for the manage area (table ZL_Manager), kept in the session.
    /// </summary>
    public class B_Admin
    {
        /// <summary>Sends a visitor who is not signed in to the sign-in page and ends the request.</summary>
        public void CheckIsLogin()
        {
            HttpContext context = HttpContext.Current;
            if (context.Session["AdminID"] == null)
            {
                context.Response.Redirect("~/manage/Login.aspx?ReturnUrl=" + HttpUtility.UrlEncode(context.Request.RawUrl), true);
            }
        }

        /// <summary>Signs the admin in when name and password match; false otherwise.</summary>
        public bool AdminLogin(string name, string password)
        {
            DataTable dt = SqlHelper.Query("SELECT AdminID FROM ZL_Manager WHERE AdminName=@p0 AND AdminPassword=@p1", name, StringHelper.MD5(password));
            if (dt.Rows.Count == 0) return false;
            HttpContext.Current.Session["AdminID"] = dt.Rows[0]["AdminID"];
            return true;
        }
    }
}
