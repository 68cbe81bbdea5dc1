/*
 * Adds or edits one announcement in the admin area. On first load Page_Load runs the access and
 * login checks; when the query string has menu=edit and a positive id, it fills the form from the
 * stored record. The record id, or 0 when nothing was loaded, goes into a hidden field added to
 * form1, and Button1_Click reads it back from the posted form to choose between update and insert.
 * An empty end time is stored as DateTime.MaxValue and shown again as an empty box.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Model;
using EvreTix.Common;
public class manage_3Dmanage_ADDAffiche : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Label Label2;
    protected Label Label1;
    protected TextBox DafficheTitle;
    protected RadioButtonList Duserstate;
    protected RadioButtonList Dsendto;
    protected TextBox DendTime;
    protected TextBox DafficheContent;
    protected Button Button1;
    protected Button Button2;
    protected HtmlForm form1;

    B_Daffiche aff = new B_Daffiche();
    /// <summary>
    /// Each request gets a new instance, so Button1_Click fills this model from the form rather
    /// than from what Page_Load loaded.
    /// </summary>
    M_Daffiche maff = new M_Daffiche();
    B_DChat bd = new B_DChat();
    M_DChat md = new M_DChat();
    B_Admin ba = new B_Admin();
    B_User bu = new B_User();

    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin b = new B_Admin();
        b.CheckIsLogin();
        if (!IsPostBack)
        {
            string id = "0";
            // Default end time for a new announcement; edit mode overwrites it below.
            DendTime.Text = System.DateTime.Now.ToString();
            if (Request.QueryString["menu"] != null && Request.QueryString["menu"] == "edit" && Request.QueryString["id"] != null)//修改当前记录
            {
                int ID = DataConverter.CLng(Request.QueryString["id"]);
                Label1.Text = "修改";
                Label2.Text = Label1.Text;
                // Only a positive id loads a record; otherwise the form stays blank even though
                // the labels already read as edit.
                if (ID > 0)
                {
                    maff = aff.GetSelect(ID);
                    // DateTime.MaxValue is the stored "no end time" value written by
                    // Button1_Click, so it is shown as an empty box.
                    if (maff.DendTime.ToString() == System.DateTime.MaxValue.ToString())
                    {
                        DendTime.Text = "";
                    }
                    else
                    {
                        DendTime.Text = maff.DendTime.ToString();
                    }
                    DafficheTitle.Text = maff.DafficheTitle.ToString();
                    DafficheContent.Text = maff.DafficheContent.ToString();
                    Dsendto.SelectedValue = maff.Dsendto.ToString();
                    Duserstate.SelectedValue = maff.Duserstate.ToString();
                    id = maff.Dafficheid.ToString();
                }
            }
            // The field is only created on first load, but the browser still posts its value, so
            // Button1_Click can read it through Request.Form.
            HiddenField Hid = new HiddenField();
            Hid.ID = "Dafficheid";
            Hid.Value = id;
            form1.Controls.Add(Hid);
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // An empty box becomes DateTime.MaxValue, the value Page_Load turns back into an empty
        // box.
        if (DendTime.Text == "")
        {
            maff.DendTime = System.DateTime.MaxValue;
        }
        else
        {
            maff.DendTime = DataConverter.CDate(DendTime.Text);
        }

        maff.DafficheContent = DafficheContent.Text;
        maff.DafficheTitle = DafficheTitle.Text;
        maff.Dsendto = DataConverter.CLng(Dsendto.SelectedValue);
        maff.Duserstate = DataConverter.CLng(Duserstate.SelectedValue);
        int ID = DataConverter.CLng(Request.Form["Dafficheid"]);
        if (ID > 0)
        {
            maff.Dafficheid = ID;
            // The record is read again to keep its original add time, because maff was not loaded
            // during this postback.
            maff.Daddtime = aff.GetSelect(ID).Daddtime;
            if (aff.GetUpdate(maff))
            {
                Page.RegisterStartupScript("", "<script>alert('修改成功!');location.href='Affiche.aspx';</script>");
            }
        }
        else
        {
            maff.Daddtime = System.DateTime.Now;
            int myaffid = aff.GetInsert(maff);

            // Only a positive returned id counts as success; otherwise no message or chat entry is
            // produced.
            if (myaffid > 0)
            {
                //私信
                if (Duserstate.SelectedValue == "1")
                {
                    md.Caddtime = System.DateTime.Now;
                    md.Ccontent = DafficheContent.Text;
                    md.ChatType = 3;
                    md.Ctitle = DafficheTitle.Text;
                    // The chat entry is given the new announcement's id as its target.
                    md.Ctouid = myaffid;
                    bd.GetInsert(md);
                }
                // Reloads the page without a query string, so the form comes back empty for the
                // next entry.
                Page.RegisterStartupScript("", "<script>alert('添加成功!请继续添加!');location.href='ADDAffiche.aspx';</script>");
            }
        }

    }
}
