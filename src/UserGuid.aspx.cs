/*
 * Shows a guide page to administrators; Page_Load only runs the access rule and login checks and
 * binds or changes nothing.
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

public class manage_3Dmanage_UserGuid : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected HtmlForm formGuide;

    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
    }
}
