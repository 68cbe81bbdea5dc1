using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>Site users (ZL_User) and their details (ZL_UserBase).</summary>
    public class B_User
    {
        /// <summary>Adds the user; returns the new UserID.</summary>
        public int Add(M_UserInfo m) { return SqlHelper.Insert("ZL_User", m, "UserID"); }
        public bool UpDateUser(M_UserInfo m) { return SqlHelper.Update("ZL_User", m, "UserID") > 0; }
        public M_UserInfo SeachByID(int id) { return SqlHelper.Get<M_UserInfo>("ZL_User", "UserID", id); }
        public DataTable GetuserTb(int id) { return SqlHelper.Query("SELECT * FROM ZL_User WHERE UserID=@p0", id); }
        public M_Uinfo GetUserBaseByuserid(int id) { return SqlHelper.Get<M_Uinfo>("ZL_UserBase", "UserId", id); }
        public void AddBase(M_Uinfo m) { SqlHelper.Insert("ZL_UserBase", m, null); }
        public bool UpdateBase(M_Uinfo m) { return SqlHelper.Update("ZL_UserBase", m, "UserId") > 0; }

        /// <summary>The user of that name; UserID 0 when there is none.</summary>
        public M_UserInfo GetUserByName(string name)
        {
            return SqlHelper.ToModel<M_UserInfo>(SqlHelper.Query("SELECT * FROM ZL_User WHERE UserName=@p0", name));
        }
    }
}
