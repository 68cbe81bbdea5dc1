/*
 * Admin form that creates or edits a 3D exhibition user across three stores: the user account, the
 * user base profile and the Duser exhibition record, and that can also assign a booth. Page_Load
 * binds the booth and scene lists, keeps the query id and Duserid in hidden fields, and in edit
 * mode fills the controls from the account and from the Duser row keyed by that id. Button1_Click
 * settles one user ID, then writes the account, the base profile and the Duser record in that
 * order, since each later step keys on that ID.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using EvreTix.BLL;
using EvreTix.Model;
using System.Data;
using EvreTix.Common;

public partial class manage_3Dmanage_ADDUser : System.Web.UI.Page
{
    B_Duser duser = new B_Duser();
    M_Duser Muser = new M_Duser();
    B_User user = new B_User();
    M_UserInfo userinfo = new M_UserInfo();
    M_Uinfo userbase = new M_Uinfo();
    B_Dbooth both = new B_Dbooth();
    B_Dscene dsc = new B_Dscene();
    B_Admin admin = new B_Admin();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        admin.CheckIsLogin();
        if (!IsPostBack)
        {
            // did is the user ID being edited; both values stay 0 when the query string lacks
            // them.
            int did = 0, Duserid = 0;
            if (Request.QueryString["id"] != null)
            {
                did = DataConverter.CLng(Request.QueryString["id"]);
            }
            if (Request.QueryString["Duserid"] != null)
            {
                Duserid = DataConverter.CLng(Request.QueryString["Duserid"]);
            }
            //动态创建hidden存储数据
            HiddenField hd = new HiddenField();
            hd.ID = "hiddenid";
            hd.Value = did.ToString();
            // Because this field is added only on first load, Button1_Click reads its posted value
            // from Request.Form instead of through a control.
            form1.Controls.Add(hd);

            HiddenDuserid.Value = Duserid.ToString();

            //后台展厅下拉列表
            GetZL_Dbooth();
            // The lists are bound just above, before this block, so the stored booth and scene
            // values set below can be selected.
            string name = Request.QueryString["menu"];
            if (name != null && Request.QueryString["menu"].ToString() == "edit")//如果是编辑则给各控件绑定数据
            {
                HiddenMenu.Value = "edit";
                Label2.Text = "修改";
                Label1.Text = "修改";
                UserName.ReadOnly = true;
                userinfo = user.SeachByID(did);
                UserName.Text = userinfo.UserName;

                // The Duser row is looked up by Duid, the same user ID, and Rows[0] is read
                // without a count check, so edit mode expects that row to exist.
                DataTable dt = duser.Select_Where("Duid=" + did + "", "*", "");

                Dactiva.SelectedValue = dt.Rows[0]["Dactiva"].ToString();

                Question.Text = userinfo.Question.ToString();

                Daddress.Text = dt.Rows[0]["Daddress"].ToString();

                Dcorp.Text = dt.Rows[0]["Dcorp"].ToString();

                DEmail.Text = dt.Rows[0]["DEmail"].ToString();
                // A blank expiry is saved as DateTime.MaxValue, so a stored value whose text
                // matches MaxValue's text is shown as an empty box again.
                string times = dt.Rows[0]["Dexpiry"].ToString();
                if (times == DateTime.MaxValue.ToString())
                {
                    Dexpiry.Text = "";
                }
                else
                {
                    Dexpiry.Text = dt.Rows[0]["Dexpiry"].ToString();
                }
                Dfax.Text = dt.Rows[0]["Dfax"].ToString();

                txtDboothLogo.Text = dt.Rows[0]["DLogo"].ToString();

                Dmetier.Text = dt.Rows[0]["Dmetier"].ToString();

                Dmobile.Text = dt.Rows[0]["Dmobile"].ToString();

                Dphone.Text = dt.Rows[0]["Dphone"].ToString();

                DropDownList2.SelectedValue = dt.Rows[0]["Dscene"].ToString();

                Dupicnum.Text = dt.Rows[0]["Dupicnum"].ToString();

                DropDownList1.SelectedValue = dt.Rows[0]["DuShow"].ToString();
                // DuShow holds the assigned booth id, with 0 meaning none; only a real booth is
                // looked up to preselect its type.
                if (dt.Rows[0]["DuShow"].ToString() != "0")
                {
                    rboBoothType.SelectedValue = both.GetSelect(DataConverter.CLng(dt.Rows[0]["DuShow"].ToString())).DboothType.ToString();
                }
                Dutype.SelectedValue = dt.Rows[0]["Dutype"].ToString();

                TextBox1.Text = dt.Rows[0]["DNewInfo"].ToString();
            }
        }
        // Runs on every request, postbacks included, so the rows tw, cj and trtype are hidden
        // while Dutype is 0 and shown for any other value.
        if (Dutype.SelectedValue == "0")
        {
            tw.Visible = false;
            cj.Visible = false;
            trtype.Visible = false;
        }
        else
        {
            tw.Visible = true;
            cj.Visible = true;
            trtype.Visible = true;
        }
    }
    /// <summary>
    /// Binds DropDownList1 to booths whose DboothUser is empty and DropDownList2 to every scene. In
    /// edit mode booths held by the edited user are listed too: for id 5 the filter is
    /// DboothUser='' or DboothUserid=5, so that user's current booth stays selectable.
    /// </summary>
    protected void GetZL_Dbooth()//获取展厅
    {
        int id = 0;
        if (Request.QueryString["id"] != null)
        {
            id = DataConverter.CLng(Request.QueryString["id"]);
        }
        DataTable dt = new DataTable();
        string name = Request.QueryString["menu"];
        if (name == "edit")
        {
            dt = both.Select_Where("DboothUser='' or  DboothUserid=" + id + "", " * ", "");
        }
        else
        {
            dt = both.Select_Where("DboothUser=''", " * ", "");
        }
        DropDownList1.DataSource = dt;
        DropDownList1.DataTextField = "DboothName";
        DropDownList1.DataValueField = "Dboothid";
        DropDownList1.DataBind();
        //场景下拉列表


        DataTable s = dsc.Select_All();
        DropDownList2.DataSource = s;
        DropDownList2.DataTextField = "DSceneName";
        DropDownList2.DataValueField = "DSceneid";
        DropDownList2.DataBind();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        int uid = 0;
        // uid is settled one of three ways: a hidden id above 0 updates that account; otherwise a
        // name with no match (UserID 0) creates a new account; otherwise the existing account with
        // that name is reused unchanged.
        if (DataConverter.CLng(Request.Form["hiddenid"]) > 0)
        {
            uid = DataConverter.CLng(Request.Form["hiddenid"]);//展厅用户表ID
            userinfo = user.SeachByID(uid);
            // When editing, the answer and password are replaced, MD5-hashed, only if their boxes
            // are filled, so empty boxes keep the stored hashes.
            if (Answer.Text != "")//ZL_User
            {
                userinfo.Answer = StringHelper.MD5(Answer.Text);
            }
            // A blank expiry is stored as DateTime.MaxValue, the value Page_Load turns back into
            // an empty box.
            if (Dexpiry.Text == "")
            {
                userinfo.DeadLine = DateTime.MaxValue;
            }
            else
            {
                userinfo.DeadLine = DataConverter.CDate(Dexpiry.Text);
            }
            userinfo.Email = DEmail.Text;
            userinfo.Question = Question.Text;
            userinfo.UserName = UserName.Text;
            if (UserPwd.Text != "")
            {
                userinfo.UserPwd = StringHelper.MD5(UserPwd.Text);
            }
            // The mapping is inverted: a Dactiva selection of 1 writes Status 0 and any other
            // value writes Status 1.
            if (Dactiva.SelectedValue == "1")
            {
                userinfo.Status = 0;
            }
            else
            {
                userinfo.Status = 1;
            }
            user.UpDateUser(userinfo);
        }
        else if (user.GetUserByName(UserName.Text).UserID == 0)
        {
            userinfo.Answer = StringHelper.MD5(Answer.Text);
            userinfo.boffExp = 0;
            userinfo.CheckNum = "";
            userinfo.ConsumeExp = 0;
            if (Dexpiry.Text == "")
            {
                userinfo.DeadLine = DateTime.MaxValue;
            }
            else
            {
                userinfo.DeadLine = DataConverter.CDate(Dexpiry.Text);
            }
            userinfo.DummyPurse = 0;
            userinfo.Email = DEmail.Text;
            userinfo.GroupID = 0;
            userinfo.JoinTime = System.DateTime.Now;
            userinfo.LastLockTime = System.DateTime.Now;
            userinfo.LastLoginIP = "";
            userinfo.LastLoginTimes = System.DateTime.Now;
            userinfo.LastPwdChangeTime = System.DateTime.Now;
            userinfo.LoginTimes = 0;
            userinfo.Purse = 0;
            userinfo.Question = Question.Text;
            userinfo.RegTime = System.DateTime.Now;
            if (Dactiva.SelectedValue == "1")
            {
                userinfo.Status = 0;
            }
            else
            {
                userinfo.Status = 1;
            }
            userinfo.UserExp = 0;
            userinfo.UserName = UserName.Text;
            userinfo.UserPoint = 0;
            userinfo.UserPwd = StringHelper.MD5(UserPwd.Text);
            // uid takes the ID returned by user.Add for the new account.
            uid = user.Add(userinfo);
        }
        else
        {
            uid = user.GetUserByName(UserName.Text).UserID;
        }
        //ZL_Userbase增加
        M_Uinfo ubason = user.GetUserBaseByuserid(uid);
        // A profile with UserId above 0 already exists and is updated; otherwise one is added with
        // default fields when the named account exists and has no profile yet.
        if (ubason.UserId > 0)
        {
            ubason.Address = Daddress.Text;
            ubason.Fax = Dfax.Text;
            ubason.Mobile = Dmobile.Text;
            ubason.UserId = uid;
            ubason.UserSex = DataConverter.CBool(Usersex.SelectedValue);
            user.UpdateBase(ubason);
        }
        else if (user.GetUserByName(UserName.Text).UserID > 0 && user.GetUserBaseByuserid(user.GetUserByName(UserName.Text).UserID).UserId == 0)
        {
            userbase.Address = Daddress.Text;
            userbase.BirthDay = "";
            userbase.Country = "";
            userbase.County = "";
            userbase.FaceHeight = 64;
            userbase.FaceWidth = 64;
            userbase.Fax = Dfax.Text;
            userbase.HomePage = "";
            userbase.HomePhone = "";
            userbase.ICQ = "";
            userbase.IDCard = "";
            userbase.Mobile = Dmobile.Text;
            userbase.MSN = "";
            userbase.OfficePhone = "";
            userbase.PHS = "";
            userbase.Privating = 0;
            userbase.Province = "";
            userbase.QQ = "";
            userbase.Sign = "";
            userbase.TrueName = "";
            userbase.UC = "";
            userbase.UserFace = "";
            userbase.UserId = uid;
            userbase.UserSex = DataConverter.CBool(Usersex.SelectedValue);
            userbase.Yahoo = "";
            userbase.ZipCode = "";
            user.AddBase(userbase);
        }
        else
        {
            // If neither case holds, uid is taken from the account found by name.
            uid = user.GetUserByName(UserName.Text).UserID;
        }
        //个人展厅部分
        DataTable dr = duser.Select_Where("Duid=" + uid + "", "*", "");
        // An existing Duser row for uid is updated; without one, a new row is inserted.
        if (dr.Rows.Count > 0)
        {
            Muser = duser.ConvertMD(dr);

            Muser.Dactiva = DataConverter.CLng(Dactiva.Text);
            Muser.Daddress = Daddress.Text;
            Muser.Dcorp = Dcorp.Text;
            Muser.DEmail = DEmail.Text;
            Muser.DendLogtime = System.DateTime.Now;
            if (Dexpiry.Text == "")
            {
                Muser.Dexpiry = DateTime.MaxValue;
            }
            else
            {
                Muser.Dexpiry = DataConverter.CDate(Dexpiry.Text);
            }
            // Duserid comes from HiddenDuserid, which was filled from the Duserid query value on
            // first load.
            Muser.Duserid = DataConverter.CLng(Request.Form["HiddenDuserid"]);
            Muser.Dfax = Dfax.Text;
            Muser.Dmetier = Dmetier.Text;
            Muser.Dmobile = Dmobile.Text;
            Muser.Dphone = Dphone.Text;
            // The list, count and type values are taken from the raw posted form by control name.
            Muser.Dscene = DataConverter.CLng(Request.Form["DropDownList2"]);
            Muser.DtopicTime = System.DateTime.Now;
            Muser.Dupicnum = DataConverter.CLng(Request.Form["Dupicnum"]);
            Muser.Duid = uid;
            Muser.DuShow = DataConverter.CLng(Request.Form["DropDownList1"]);
            Muser.Dutype = DataConverter.CLng(Request.Form["Dutype"]);
            Muser.DNewInfo = TextBox1.Text;
            Muser.Dlogo = txtDboothLogo.Text;
            //修改前判断是否展厅已经被占用
            DataTable table = duser.Select_All();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                int sid = DataConverter.CLng(table.Rows[i]["Duserid"]);
                M_Duser other = duser.GetSelect(sid);
                if (other.DuShow == DataConverter.CLng(Request.Form["DropDownList1"]))
                {
                    other.DuShow = 0;
                    other.Dlogo = "";
                    other.Dupicnum = 20;
                }
                duser.GetUpdate(other);
            }
            duser.GetUpdate(Muser);
            // With Dutype 1, the chosen booth record is marked as held by this user, with the
            // user's name, ID and the selected booth type.
            if (Dutype.SelectedValue == "1")
            {
                M_Dbooth bth = both.GetSelect(DataConverter.CLng(Request.Form["DropDownList1"]));//选中展厅
                userinfo = user.SeachByID(uid);
                bth.DboothUser = userinfo.UserName;
                bth.DboothUserid = uid;
                bth.DboothType = DataConverter.CLng(rboBoothType.SelectedValue);
                both.GetUpdate(bth);
            }
            // Registered through UpdatePanel1 so the alert and redirect run after a partial
            // postback.
            ScriptManager.RegisterClientScriptBlock(UpdatePanel1, this.GetType(), "script", "alert('更新成功');location.href='UserManage.aspx?menu=manage'", true);
        }
        else
        {
            Muser.Dactiva = DataConverter.CLng(Dactiva.SelectedValue);
            Muser.Daddress = Daddress.Text;
            Muser.Dcorp = Dcorp.Text;
            Muser.DEmail = DEmail.Text;
            Muser.DendLogtime = System.DateTime.Now;
            Muser.DNewInfo = TextBox1.Text;
            if (Dexpiry.Text == "")
            {
                Muser.Dexpiry = DateTime.MaxValue;
            }
            else
            {
                Muser.Dexpiry = DataConverter.CDate(Request.Form["Dexpiry"]);
            }
            Muser.Dfax = Dfax.Text;
            // New rows start with Dislogin and Dmessage at 0.
            Muser.Dislogin = 0;
            Muser.Dmessage = 0;
            Muser.Dmetier = Dmetier.Text;
            Muser.Dmobile = Dmobile.Text;
            Muser.Dphone = Dphone.Text;
            Muser.Dscene = DataConverter.CLng(Request.Form["DropDownList2"]);
            Muser.DtopicTime = System.DateTime.Now;
            Muser.Dupicnum = DataConverter.CLng(Request.Form["Dupicnum"]);
            Muser.Dlogo = txtDboothLogo.Text;
            Muser.Duid = uid;
            Muser.Dutype = DataConverter.CLng(Request.Form["Dutype"]);
            // A booth is stored only for Dutype 1; any other type gets DuShow 0, meaning no booth.
            if (Muser.Dutype == 1)
            {
                Muser.DuShow = DataConverter.CLng(Request.Form["DropDownList1"]);
            }
            else
            {
                Muser.DuShow = 0;
            }
            duser.GetInsert(Muser);
            if (Dutype.SelectedValue == "1")
            {
                M_Dbooth bth = both.GetSelect(DataConverter.CLng(Request.Form["DropDownList1"]));//选中展厅
                userinfo = user.SeachByID(uid);
                bth.DboothUser = userinfo.UserName;
                bth.DboothUserid = uid;
                bth.DboothType = DataConverter.CLng(rboBoothType.SelectedValue);
                both.GetUpdate(bth);
            }
            ScriptManager.RegisterClientScriptBlock(UpdatePanel1, this.GetType(), "script", "alert('添加成功');location.href='UserManage.aspx?menu=manage'", true);
        }
    }
    /// <summary>
    /// Returns to the user list without saving anything.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("UserManage.aspx");
    }
    protected void Dutype_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
}
