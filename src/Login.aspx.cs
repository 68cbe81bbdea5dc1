/*
 * Runs the manage area's address rule on each load. On the button click it checks the name and
 * password through B_Admin, which stores AdminID in the session when they match.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;

/// <summary>
/// Admin sign-in; success goes to ReturnUrl, else to the users guide.
/// </summary>
public class manage_Login : System.Web.UI.Page
{
    protected HtmlForm form1;
    protected TextBox AdminName;
    protected TextBox AdminPassword;
    protected Button Button1;
    protected Label LabMsg;

    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (new B_Admin().AdminLogin(AdminName.Text, AdminPassword.Text))
        {
            string url = Request.QueryString["ReturnUrl"];
            // An absent or empty ReturnUrl falls back to the users guide under 3Dmanage.
            Response.Redirect(string.IsNullOrEmpty(url) ? "3Dmanage/UserGuid.aspx" : url);
        }
        else
        {
            // Shown when no ZL_Manager row matches the name and the password hash.
            LabMsg.Text = "用户名或密码错误";
        }
    }
}
