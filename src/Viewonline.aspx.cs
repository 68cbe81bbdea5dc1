/*
 * Shows the users returned by GetViewUser(1) fifteen per page, newest userid first, and lets an
 * admin reset one user's login flag. A menu=deluser request carries a Duid in "userid". Page_Load
 * maps it to the Duser row, sets Dislogin to 0, saves it, then writes a script that alerts and
 * reloads Viewonline.aspx. gettype and Getpath turn row values into a role label and a location
 * text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;

public class manage_3Dmanage_Viewonline : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected Repeater Repeater1;
    protected Label Allnum;
    protected Label Toppage;
    protected Label Nextpage;
    protected Label Downpage;
    protected Label Endpage;
    protected Label Nowpage;
    protected Label PageSize;
    protected Label pagess;
    protected DropDownList DropDownList1;
    protected HtmlForm form1;

    B_Duser duser = new B_Duser();
    B_DShowUser showu = new B_DShowUser();
    B_Dbooth booth = new B_Dbooth();

    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (Request.QueryString["menu"] != null && Request.QueryString["menu"].ToString() == "deluser")
        {
            // The value is matched against Duid; 0 or a non-number skips the whole branch.
            int duid = DataConverter.CLng(Request.QueryString["userid"]);
            if (duid > 0)
            {
                DataTable dusertb = duser.Select_Where("Duid=" + duid + "", "*", "");
                if (dusertb.Rows.Count > 0)
                {
                    // Loads the full record by its Duserid before changing the flag.
                    int userid = DataConverter.CLng(dusertb.Rows[0]["Duserid"]);
                    M_Duser muser = duser.GetSelect(userid);
                    muser.Dislogin = 0;
                    duser.GetUpdate(muser);
                    // The script goes into the response while the list below is still bound, so
                    // the alert runs before the browser reloads the page without the query.
                    Response.Write("<script>alert('剔除成功!');location.href='Viewonline.aspx';</script>");
                }
            }
        }
        DataTable Cll = duser.GetViewUser(1);
        Page_list(Cll, "userid desc");
    }
    /// <summary>
    /// Any value that converts to 0 gives the buyer label; every other value gives the exhibitor
    /// label.
    /// </summary>
    public string gettype(object ss)
    {
        int sstype = DataConverter.CLng(ss);
        string Msg = "";
        if (sstype == 0)
        {
            Msg = "买家";
        }
        else
        {
            Msg = "参展商";
        }
        return Msg;
    }
    /// <summary>
    /// Reads D_ShopID from the D_ShowUser row for the id. "0" gives the hall label; any other value
    /// is used as a booth id and shown as the booth prefix plus that booth's name. A null id
    /// returns an empty string.
    /// </summary>
    public string Getpath(object uid)
    {
        if (uid != null)
        {
            DataTable showtb = showu.Select_Where("D_ShowUserid=" + DataConverter.CLng(uid) + "", "*", "");
            string shopid = showtb.Rows[0]["D_ShopID"].ToString();
            if (shopid == "0")
            {
                return "大厅";
            }
            else
            {
                return "摊位:" + booth.GetSelect(DataConverter.CLng(shopid)).DboothName;
            }
        }
        else
        {
            return "";
        }
    }
    /// <summary>
    /// Takes the page from the posted DropDownList1 or the CurrentPage query value, floors it at 1
    /// and binds 15 rows of the sorted view.
    /// </summary>
    public void Page_list(DataTable Cll, string order)
    {
        int intCurrentPage = 0;
        //获取页数
        if (Request.Form["DropDownList1"] != null)
        {
            intCurrentPage = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            intCurrentPage = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        if (intCurrentPage <= 0)
        {
            intCurrentPage = 1;
        }

        PagedDataSource PAGE = new PagedDataSource();
        Cll.DefaultView.Sort = order;
        PAGE.DataSource = Cll.DefaultView;
        PAGE.AllowPaging = true;
        PAGE.PageSize = 15;
        PAGE.CurrentPageIndex = intCurrentPage - 1;

        //绑定PageList
        Repeater1.DataSource = PAGE;
        Repeater1.DataBind();
        Allnum.Text = Cll.DefaultView.Count.ToString();
        // 绑定分页链接属性
        int intPageCount = PAGE.PageCount;  //获取总页数
        int intPrevPage = intCurrentPage - 1;
        int intNextPage = intCurrentPage + 1;
        int intEndpage = intPageCount;
        // Example: 31 rows give 3 pages; on page 3 the next link stays at 3 and Downpage is
        // disabled.
        if (intPageCount <= intCurrentPage)
        {
            intNextPage = intPageCount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        if (intPrevPage <= 0)
        {
            intPrevPage = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        Toppage.Text = "<a href=?Currentpage=0>" + "首页" + "</a>";
        Nextpage.Text = "<a href=?Currentpage=" + intPrevPage + ">" + "上一页" + "</a>";
        Downpage.Text = "<a href=?Currentpage=" + intNextPage + ">" + "下一页" + "</a>";
        Endpage.Text = "<a href=?Currentpage=" + intEndpage + ">" + "尾页" + "</a>";
        Nowpage.Text = intCurrentPage.ToString();
        PageSize.Text = intPageCount.ToString(); //显示总页数
        pagess.Text = PAGE.PageSize.ToString();
        if (!(this.Page.IsPostBack))
        {
            //下拉框的数目等于总页数 
            for (int i = 1; i <= intPageCount; i++)
            {
                DropDownList1.Items.Add(i.ToString());
            }
        }
    }
}
