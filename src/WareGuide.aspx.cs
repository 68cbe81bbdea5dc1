/*
 * Runs the access rule and then the admin login check on each load.
 */
using System;
using EvreTix.Common;

public partial class manage_3Dmanage_WareGuide : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        new EvreTix.BLL.B_Admin().CheckIsLogin();
    }
}
