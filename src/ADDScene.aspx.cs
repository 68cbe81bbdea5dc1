/*
 * Creates or edits a 3D scene record for a logged-in admin. On first load, an id query value above
 * 0 loads that scene into the form and adds a hidden field holding the id, and the class list is
 * bound from all scenes. Button1_Click rebuilds the model from the form and passes it to
 * InsertUpdate, then alerts and returns to SceneManage.aspx.
 */
using System;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;
using System.Data;

public partial class manage_3Dmanage_ADDScene : System.Web.UI.Page
{
    private int id;
    B_Dscene ds = new B_Dscene();
    M_Dscene mds = new M_Dscene();
    B_Admin admin = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        admin.CheckIsLogin();

        if (!this.Page.IsPostBack)
        {
            id = DataConverter.CLng(Request.QueryString["id"]);
            if (id > 0)
            {
                System.Web.UI.WebControls.HiddenField hd = new System.Web.UI.WebControls.HiddenField();
                hd.ID = "hiddenid";
                hd.Value = id.ToString();
                form1.Controls.Add(hd);
                mds = ds.GetSelect(id);
                txtDSceneBG.Text = mds.DSceneBG.ToString();
                DSceneClass.Text = mds.DSceneClass.ToString();
                hfBG.Value = mds.DSceneDIV.ToString();
                DSceneName.Text = mds.DSceneName.ToString();
            }
            DataTable dt = ds.Select_All();
            DropDownList1.DataSource = dt;
            DropDownList1.DataTextField = "DSceneClass";
            DropDownList1.DataValueField = "DSceneClass";
            DropDownList1.DataBind();
            DropDownList1.Items.Insert(0, new System.Web.UI.WebControls.ListItem("选择分类", ""));
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        mds.DSceneBG = txtDSceneBG.Text;
        mds.DSceneClass = DSceneClass.Text;
        mds.DSceneDIV = hfBG.Value;
        // The hidden field is created only on first load, so its posted value is read from
        // Request.Form rather than through a control.
        mds.DSceneid = DataConverter.CLng(Request.Form["hiddenid"]);
        mds.DSceneName = DSceneName.Text;
        mds.DSceneAddtime = DateTime.Now;
        // An existing scene (id not 0) keeps its stored add time, so editing does not reset it to
        // now.
        if (mds.DSceneid != 0) mds.DSceneAddtime = ds.GetSelect(mds.DSceneid).DSceneAddtime;
        ds.InsertUpdate(mds);
        Response.Write("<script>alert('操作成功!');location.href='SceneManage.aspx?menu=manage';</script>");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("SceneManage.aspx");
    }
}
