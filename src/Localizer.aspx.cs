/*
 * Runs the admin access and login checks, then exposes the "img" query value as the protected
 * bgimage string, HTML-encoded and with any remaining apostrophe turned into &#39;; without "img"
 * it stays empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;

public class manage_3Dmanage_Localizer : System.Web.UI.Page
{
    protected string bgimage = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (Request.QueryString["img"] != null)
        {
            bgimage = HttpUtility.HtmlEncode(Request.QueryString["img"].ToString()).Replace("'", "&#39;");
        }
    }
}
