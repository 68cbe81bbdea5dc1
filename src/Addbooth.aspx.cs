/*
 * Creates or edits a booth record and ties the named user's Duser row to it through DuShow. On the
 * first GET, an id in the query string means edit mode: Page_Load stores it in a hidden field and
 * fills the text boxes. Button1_Click reads the id back from the posted form, because the id field
 * starts over on each request. Both save paths end by alerting and sending the browser to
 * boothManage.aspx.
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
using EvreTix.Model;

public class manage_3Dmanage_Addbooth : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox DboothName;
    protected TextBox DboothUser;
    protected TextBox txtDboothLogo;
    protected Label LabPicPath;
    protected Button Button1;
    protected Button Button2;
    protected HtmlForm form1;

    B_Dbooth both=new B_Dbooth();
    M_Dbooth mbot = new M_Dbooth();
    B_User duser = new B_User();
    M_UserInfo uinfo = new M_UserInfo();
    B_Admin admin = new B_Admin();
    B_Duser bduser = new B_Duser();
    M_Duser Muser = new M_Duser();
    /// <summary>
    /// Lives only for one request, so Button1_Click must read it again from the posted "hiddenid"
    /// value.
    /// </summary>
    private int id;
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (!this.Page.IsPostBack)
        {
            id = DataConverter.CLng(Request.QueryString["id"]);
            if (id > 0)
            {
                // Added only on the first load, but its rendered input still posts its value,
                // which Button1_Click reads through Request.Form rather than through the control.
                HiddenField hdnParent = new HiddenField();
                hdnParent.Value = id.ToString();
                hdnParent.ID = "hiddenid";
                form1.Controls.Add(hdnParent);
                mbot = both.GetSelect(id);
                txtDboothLogo.Text = mbot.DboothLogo;
                DboothName.Text = mbot.DboothName;
                DboothUser.Text = mbot.DboothUser;               
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Looked up before the branch because both save paths use its UserID.
        uinfo = duser.GetUserByName(DboothUser.Text);
        id = DataConverter.CLng(Request.Form["hiddenid"]);
        if (id > 0)
        {
            // Reads the stored record again so an edit keeps the original add time.
            mbot.DboothAddtime = both.GetSelect(id).DboothAddtime;
            mbot.Dboothid = id;
            mbot.DboothLogo = txtDboothLogo.Text;
            mbot.DboothName = DboothName.Text;
            // With a blank user box, the booth's user fields stay as they are on the fresh model
            // and no Duser row is changed.
            if (!string.IsNullOrEmpty(DboothUser.Text))
            {
                mbot.DboothUser = DboothUser.Text;
                mbot.DboothUserid = uinfo.UserID;
                Muser = bduser.GetSelectname(uinfo.UserID);
                Muser.DuShow = id;
                bduser.GetUpdate(Muser);
            }
            both.InsertUpdate(mbot);
        }
        else
        {
            mbot.DboothAddtime = System.DateTime.Now;
            mbot.Dboothid = 0;
            mbot.DboothLogo = txtDboothLogo.Text;
            mbot.DboothName = DboothName.Text;
            mbot.DboothUser = DboothUser.Text;
            mbot.DboothUserid = uinfo.UserID;
            mbot.DboothType = 0;

            // Must run before getMaxNum, whose result is then stored as the user's DuShow.
            both.InsertUpdate(mbot);
            int dshowid=both.getMaxNum();
            // A UserID of 0 skips the link step, leaving every Duser row unchanged.
            if (uinfo.UserID != 0)
            {
                Muser = bduser.GetSelectname(uinfo.UserID);
                Muser.DuShow = dshowid;
                bduser.GetUpdate(Muser);
            }
        }
        Response.Write("<script>alert('操作成功!');location.href='boothManage.aspx?menu=manage';</script>");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("boothManage.aspx?menu=manage");
    }
}
