//------------------------------------------------------------------------------
// The controls of ADDUser.aspx.
//------------------------------------------------------------------------------

public partial class manage_3Dmanage_ADDUser
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Label Label2;
    protected global::System.Web.UI.WebControls.HiddenField HiddenDuserid;
    protected global::System.Web.UI.WebControls.HiddenField HiddenMenu;
    protected global::System.Web.UI.WebControls.TextBox UserName;
    protected global::System.Web.UI.WebControls.TextBox UserPwd;
    protected global::System.Web.UI.WebControls.TextBox Question;
    protected global::System.Web.UI.WebControls.TextBox Answer;
    protected global::System.Web.UI.WebControls.RadioButtonList Usersex;
    protected global::System.Web.UI.WebControls.RadioButtonList Dactiva;
    protected global::System.Web.UI.WebControls.RadioButtonList Dutype;
    protected global::System.Web.UI.WebControls.TextBox Dexpiry;
    protected global::System.Web.UI.WebControls.TextBox Dcorp;
    protected global::System.Web.UI.WebControls.TextBox Dmetier;
    protected global::System.Web.UI.WebControls.TextBox Daddress;
    protected global::System.Web.UI.WebControls.TextBox Dphone;
    protected global::System.Web.UI.WebControls.TextBox Dmobile;
    protected global::System.Web.UI.WebControls.TextBox Dfax;
    protected global::System.Web.UI.WebControls.TextBox DEmail;
    protected global::System.Web.UI.WebControls.TextBox Dupicnum;
    protected global::System.Web.UI.WebControls.TextBox txtDboothLogo;
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow tw;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow trtype;
    protected global::System.Web.UI.WebControls.RadioButtonList rboBoothType;
    protected global::System.Web.UI.HtmlControls.HtmlTableRow cj;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList2;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}
