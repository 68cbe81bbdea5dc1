/*
 * Edits the booth settings record and creates or removes booths from it. On first load Page_Load
 * fills the text boxes and both checkboxes from the first row of Select_All; a stored "1" means
 * checked. Button1_Click builds a new settings model from the form and deletes all booths when
 * ReCreate is checked. When AutoCreate is checked, it then adds or removes booths until the count
 * matches Boothnum, and finally saves the settings through InsertUpdate. The delete comes before
 * getnum, so a re-create counts from zero and rebuilds the whole numbered range.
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
public class manage_3Dmanage_Infomanage : System.Web.UI.Page
{
    protected HtmlHead Head1;
    protected TextBox BootTopTemp;
    protected TextBox BootRightTemp;
    protected TextBox BootbottomTemp;
    protected TextBox BootProlistTemp;
    protected TextBox BootProinfoTemp;
    protected TextBox Boothstart;
    protected TextBox Boothnum;
    protected TextBox BootNametop;
    protected CheckBox ReCreate;
    protected CheckBox AutoCreate;
    protected Button Button1;
    protected HtmlForm form1;

    B_Dinformation dinfo = new B_Dinformation();
    M_Dinformation minfo = new M_Dinformation();
    B_Dbooth dbll = new B_Dbooth();



    protected void Page_Load(object sender, EventArgs e)
    {

        function.AccessRulo();
        B_Admin b = new B_Admin();
        b.CheckIsLogin();
        if (!IsPostBack)
        {
            DataTable dt = dinfo.Select_All();
            // With no settings row, the form keeps its markup defaults.
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0]["AutoCreate"].ToString() == "1")
                {
                    AutoCreate.Checked = true;
                }
                Boothnum.Text = dt.Rows[0]["Boothnum"].ToString();
                Boothstart.Text = dt.Rows[0]["Boothstart"].ToString();
                BootNametop.Text = dt.Rows[0]["BootNametop"].ToString();
                BootRightTemp.Text = dt.Rows[0]["BootRightTemp"].ToString();
                BootTopTemp.Text = dt.Rows[0]["BootTopTemp"].ToString();
                BootbottomTemp.Text = dt.Rows[0]["BootBottomTemp"].ToString();
                BootProlistTemp.Text = dt.Rows[0]["BootProlistTemp"].ToString();
                BootProinfoTemp.Text = dt.Rows[0]["BootProinfoTemp"].ToString();
                if (dt.Rows[0]["ReCreate"].ToString() == "1")
                {
                    ReCreate.Checked = true;
                }
            }
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Both flags default to 0 and become 1 only when their box is checked, which matches the
        // "1" test in Page_Load.
        minfo.AutoCreate = 0;
        if (AutoCreate.Checked)
        {
            minfo.AutoCreate = 1;
        }
        minfo.Boothnum = DataConverter.CLng(Boothnum.Text);
        minfo.Boothstart = DataConverter.CLng(Boothstart.Text);
        minfo.BootNametop = BootNametop.Text;
        minfo.ReCreate = 0;
        minfo.BootRightTemp = BootRightTemp.Text;
        minfo.BootTopTemp = BootTopTemp.Text;
        minfo.BootBottomTemp = BootbottomTemp.Text;
        minfo.BootProlistTemp = BootProlistTemp.Text;
        minfo.BootProinfoTemp = BootProinfoTemp.Text;

        if (ReCreate.Checked)//是否重新创建摊位
        {
            minfo.ReCreate = 1;
            // Runs before getnum below, so the count read afterwards no longer includes the
            // deleted booths.
            dbll.GetDeleteALL();
        }
        // The settings are saved either way; only the booth generation depends on auto-create.
        if (AutoCreate.Checked)
        {
            int i = dbll.getnum();
            // When the count already equals Boothnum, the loop bounds give no iterations: with
            // start 100 and 10 wanted and 10 existing, j runs from 110 to 109.
            if (minfo.Boothnum >= i)
            {
                // Adds only the missing booths, numbered on after the existing ones. Example: start
                // 100, wanted 10, existing 4 gives names prefix+104 to prefix+109, six new booths.
                for (int j = minfo.Boothstart + i; j <= minfo.Boothnum + minfo.Boothstart - 1; j++)
                {
                    // Each generated booth starts unassigned, with an empty user, user id 0, empty
                    // logo and type 0.
                    M_Dbooth mboo = new M_Dbooth();
                    // The name joins the prefix text and the number as a string; prefix "A" with j
                    // 104 gives "A104".
                    mboo.DboothName = minfo.BootNametop + j;
                    mboo.DboothUser = "";
                    mboo.DboothUserid = 0;
                    mboo.DboothAddtime = System.DateTime.Now;
                    mboo.DboothLogo = "";
                    mboo.DboothType = 0;
                    dbll.InsertUpdate(mboo);
                }
            }
            else
            {
                // When fewer booths are wanted, the surplus is passed on: 4 wanted and 7 existing
                // gives 3.
                dbll.getDelNum(i - minfo.Boothnum);
            }
        }
        // The confirmation and reload appear only when the save reports success.
        if (dinfo.InsertUpdate(minfo))
        {
            Page.RegisterStartupScript("", "<script>alert('操作成功!');location.href='Infomanage.aspx';</script>");
        }
    }
}
