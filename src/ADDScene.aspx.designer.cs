//------------------------------------------------------------------------------
// The controls of ADDScene.aspx.
//------------------------------------------------------------------------------

public partial class manage_3Dmanage_ADDScene
{
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.TextBox DSceneName;
    protected global::System.Web.UI.WebControls.TextBox DSceneClass;
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.TextBox txtDSceneBG;
    protected global::System.Web.UI.WebControls.HiddenField hfBG;
    protected global::System.Web.UI.WebControls.Button Button1;
    protected global::System.Web.UI.WebControls.Button Button2;
}
