/*
 * Lists products fifteen per page, newest id first, either all of them or a search result, and can
 * delete one by id. Search state lives in the query string. souchok_Click redirects with souchtype
 * and a URL-encoded key, Page_Load picks GetProductAll(0) or ProductSearch from those values, and
 * Page_list appends the same pair to every paging link so moving between pages keeps the search.
 * getdate and getnodeid turn ids into booth and node text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Common;


public class manage_3Dmanage_Waremanage : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected DropDownList souchtable;
    protected TextBox souchkey;
    protected Button souchok;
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

    B_Product bll = new B_Product();
    B_Duser dll = new B_Duser();
    B_Node Nll = new B_Node();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        string menu = Request.QueryString["menu"];
        switch (menu)
        {
            case "delete":
                int proID = DataConverter.CLng(Request.QueryString["id"]);
                // The product is fetched first and passed along with its id to RealDeleteByID.
                bool chsuccess = bll.RealDeleteByID(proID,bll.GetproductByid(proID));
                string str;
                if (chsuccess)
                {
                    str = "操作成功!";
                }
                else
                {
                    str = "操作失败!";
                }
                // The alert script is written and the list is still bound below; the browser shows
                // the message, then reloads Waremanage.aspx without the delete query.
                Response.Write("<script language='javascript'>alert('" + str + "');location.href='Waremanage.aspx';</script>");
                break;
            default:
                break;
        }
        // The key is HTML-encoded before searching; a missing or empty key means the full list.
        string key = DataSecurity.HtmlEncode(Request.QueryString["key"]);
        int souchtype = DataConverter.CLng(Request.QueryString["souchtype"]);
        DataTable Cll;
        if (key == "" || key == null)
        {
            Cll = bll.GetProductAll(0);
        }
        else
        {
            Cll = bll.ProductSearch(souchtype, key);
        }
        Page_list(Cll, "id desc");
    }
    
    /// <summary>
    /// Looks up the booth for the id through GetDbooth. Type 1 returns its dboothid, type 2 its
    /// dboothName, and any other type returns the input id unchanged. With no booth row the result
    /// is "无" whatever the type.
    /// </summary>
    public string getdate(object ss, int type)
    {
        string Id = ss.ToString();
        DataTable bothb = dll.GetDbooth(Id);
        if (bothb.Rows.Count > 0)
        {
            switch (type)
            {
                case 1:
                    Id = bothb.Rows[0]["dboothid"].ToString();
                    break;
                case 2:
                    Id = bothb.Rows[0]["dboothName"].ToString();
                    break;
            }
        }
        else
        {
            Id = "无";
        }
        return Id;
    }
    /// <summary>
    /// Returns the NodeName of the node GetNodeXML gives for the id.
    /// </summary>
    public string getnodeid(object ss)
    {
        int nodeid = DataConverter.CLng(ss);
        M_Node xmlnode = Nll.GetNodeXML(nodeid);
        return xmlnode.NodeName;
    }
    /// <summary>
    /// The redirect turns the search into a GET with its terms in the query string, which the
    /// paging links then reuse.
    /// </summary>
    protected void souchok_Click(object sender, EventArgs e)
    {
        string souchtype = souchtable.Text;
        string key = souchkey.Text;
        Response.Redirect("Waremanage.aspx?souchtype=" + souchtype+"&key="+Server.UrlEncode(key));
    }
    public void Page_list(DataTable Cll, string order)
    {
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
        // A missing CurrentPage converts to 0 and is raised to page 1.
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
        // For example, 20 rows give 2 pages; on page 2 the next link stays at 2 and Downpage is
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
        // Built from the raw query values, not the HTML-encoded key. With souchtype=2 and key "a
        // b", the suffix is "&souchtype=2&key=a+b".
        string souch = "&souchtype=" + DataConverter.CLng(Request.QueryString["souchtype"]) + "&key=" + Server.UrlEncode(Request.QueryString["key"]);
        Toppage.Text = "<a href=?Currentpage=0" + souch + ">" + "首页" + "</a>";
        Nextpage.Text = "<a href=?Currentpage=" + intPrevPage + souch + ">" + "上一页" + "</a>";
        Downpage.Text = "<a href=?Currentpage=" + intNextPage + souch + ">" + "下一页" + "</a>";
        Endpage.Text = "<a href=?Currentpage=" + intEndpage + souch + ">" + "尾页" + "</a>";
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
