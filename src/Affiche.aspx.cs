/*
 * Lists announcements with delete and paging. Page_Load runs the access and login checks and
 * deletes a record when menu=del and an id are given. On every request it then loads all rows and
 * hands them to Page_list sorted newest first. Page_list takes the page number from the posted
 * DropDownList1 or the CurrentPage query value, binds a 15-row PagedDataSource to Repeater1 and
 * builds the navigation links. Gettype turns the audience codes 0 to 2 into label text and returns
 * an empty string for any other value.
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
using EvreTix.Model;
using EvreTix.Common;

public class manage_3Dmanage_Affiche : System.Web.UI.Page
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

    private B_Daffiche aff = new B_Daffiche();
    private M_Daffiche maff = new M_Daffiche();
    B_Admin admin = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin b = new B_Admin();
        b.CheckIsLogin();
        // The delete runs before the load, so the list bound on this request no longer holds the
        // row; the script then reloads without the query.
        if (Request.QueryString["menu"] == "del" && Request.QueryString["id"] != null)//删除当前记录
        {
            int ID = DataConverter.CLng(Request.QueryString["id"]);
            aff.GetDelete(ID);
            Page.RegisterStartupScript("", "<script>alert('删除成功!');location.href='Affiche.aspx';</script>");
        }
        // Binding happens on postbacks too, so choosing a page in the dropdown shows that page.
        DataTable dt = aff.Select_All();
        Page_list(dt, "Daddtime desc");
    }
    protected string Gettype(object typenum)
    {
        string sRet = "";
        switch (DataConverter.CLng(typenum))
        {
            case 0:
                sRet = "所有3D会员";
                break;
            case 1:
                sRet = "参展商";
                break;
            case 2:
                sRet = "买家";
                break;

        }
        return sRet;
    }
    //分页
    public void Page_list(DataTable Cll, string order)
    {

        int page;
        // A posted dropdown value takes priority over the query string.
        if (Request.Form["DropDownList1"] != null)
        {
            page = Convert.ToInt32(Request.Form["DropDownList1"]);
        }
        else
        {
            page = Convert.ToInt32(Request.QueryString["CurrentPage"]);
        }
        // A missing CurrentPage converts to 0 and ends up as page 1; a non-numeric value makes
        // Convert.ToInt32 throw before reaching this line.
        if (page <= 0) page = 1;
        PagedDataSource pd = new PagedDataSource();//创建对像 
        Cll.DefaultView.Sort = order;
        pd.DataSource = Cll.DefaultView;//DataView类型 
        pd.AllowPaging = true;//允许分页 
        pd.PageSize = 15;  //每页显示的数量
        // PagedDataSource counts pages from zero, while page counts from one.
        pd.CurrentPageIndex = page - 1;//当前页
        Repeater1.DataSource = pd;
        Repeater1.DataBind();
        Allnum.Text = Cll.DefaultView.Count.ToString();
        int pageCount = pd.PageCount;
        int Up = page - 1;
        int Down = page + 1;
        int End = pageCount;
        // On the last page the next link points to the last page again and is disabled; with 40
        // rows there are 3 pages, so on page 3 Down stays 3.
        if (pageCount <= page)
        {
            Down = pageCount;
            Downpage.Enabled = false;
        }
        else
        {
            Downpage.Enabled = true;
        }
        // On page 1 the previous link gets 0, which the check above turns back into page 1.
        if (Up <= 0)
        {
            Up = 0;
            Nextpage.Enabled = false;
        }
        else
        {
            Nextpage.Enabled = true;
        }
        // The links write Currentpage, and the query-string lookup matches CurrentPage regardless
        // of case.
        Toppage.Text = "<a href=?Currentpage=0>首页</a>";//首页地址
        Nextpage.Text = "<a href=?Currentpage=" + Up + ">上一页</a>";//上一页
        Downpage.Text = "<a href=?Currentpage=" + Down + ">下一页</a>";//下一页
        Endpage.Text = "<a href=?Currentpage=" + End + ">尾页</a>";
        Nowpage.Text = page.ToString();
        PageSize.Text = pageCount.ToString();
        pagess.Text = pd.PageSize.ToString();
        // The dropdown is only filled on first load; on later requests view state keeps its items.
        if (!Page.IsPostBack)
        {
            for (int currpage = 1; currpage <= pageCount; currpage++)
            {
                DropDownList1.Items.Add(currpage.ToString());//循环当前页数
            }
        }
    }
}
