/*
 * Lists scene records fifteen per page, newest id first, after optionally deleting one. Page_Load
 * runs the access and login checks and handles menu=del with the id from the query string. It then
 * always reloads every scene and hands the table to Page_list, which picks the page, binds
 * Repeater1 and builds the navigation links.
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

public class manage_3Dmanage_SceneManage : System.Web.UI.Page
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

    B_Dscene dsc = new B_Dscene();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        string menu = string.IsNullOrEmpty(Request.QueryString["menu"]) ? "" : Request.QueryString["menu"].ToString();
        int DSceneid;
        if (menu == "del")
        {
            DSceneid = DataConverter.CLng(Request.QueryString["id"]);
            // The alert shows only when GetDelete reports success; the list below is rebuilt
            // either way, so a deleted row drops out in the same response.
            if (dsc.GetDelete(DSceneid))
            {
                function.JsAlert("删除成功");
            }
        }
       DataTable Cll= dsc.Select_All();
       Page_list(Cll, "DSceneid desc");
    }

    public void Page_list(DataTable Cll, string order)
    {
        // A posted DropDownList1 value wins over the CurrentPage query value. A missing query
        // value converts to 0, and anything up to 0 becomes page 1, so the Toppage link with
        // Currentpage=0 lands on page 1.
        int intCurrentPage=0;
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
        // PagedDataSource counts pages from zero, hence the minus one.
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
        // Example with 40 rows: PageCount is 3. On page 3 the next link points at 3 and Downpage
        // is disabled; on page 1 the previous value is 0 and Nextpage is disabled.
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
        // Filled only on the first load, so postbacks don't append a second run of page numbers.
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
