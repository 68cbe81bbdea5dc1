/*
 * Links exhibition users in ZL_Duser to their site accounts. Rows are read either by their own key
 * Duserid or by the account id Duid, and the listing queries join ZL_User and ZL_Dbooth on that
 * account id.
 */
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>Exhibition users, table ZL_Duser.</summary>
    public class B_Duser
    {
        public DataTable Select_All() { return SqlHelper.Query("SELECT * FROM ZL_Duser"); }
        /// <summary>
        /// The where, fields and order text go into the SQL without parameters.
        /// </summary>
        public DataTable Select_Where(string where, string fields, string order) { return SqlHelper.Select_Where("ZL_Duser", where, fields, order); }
        /// <summary>
        /// Looks up by the ZL_Duser key Duserid, not by the ZL_User id.
        /// </summary>
        public M_Duser GetSelect(int Duserid) { return SqlHelper.Get<M_Duser>("ZL_Duser", "Duserid", Duserid); }
        /// <summary>The row of that ZL_User id.</summary>
        public M_Duser GetSelectname(int userid) { return SqlHelper.Get<M_Duser>("ZL_Duser", "Duid", userid); }
        /// <summary>
        /// Only the table's first row is mapped; an empty table gives a new M_Duser.
        /// </summary>
        public M_Duser ConvertMD(DataTable table) { return SqlHelper.ToModel<M_Duser>(table); }
        public int GetInsert(M_Duser m) { return SqlHelper.Insert("ZL_Duser", m, "Duserid"); }
        public bool GetUpdate(M_Duser m) { return SqlHelper.Update("ZL_Duser", m, "Duserid") > 0; }
        /// <summary>
        /// Removes every row with that account id, so duplicate rows go too.
        /// </summary>
        public void GetDeleteDuid(int duid) { SqlHelper.Execute("DELETE FROM ZL_Duser WHERE Duid=@p0", duid); }

        /// <summary>The users with that Dislogin, their ZL_User id as column userid, with their UserName.</summary>
        public DataTable GetViewUser(int dislogin)
        {
            // LEFT JOIN keeps users with no ZL_User row; their UserName is then null.
            return SqlHelper.Query("SELECT d.*, d.Duid AS userid, u.UserName FROM ZL_Duser d LEFT JOIN ZL_User u ON u.UserID=d.Duid WHERE d.Dislogin=@p0", dislogin);
        }

        /// <summary>The booths that user owns.</summary>
        public DataTable GetDbooth(string userid)
        {
            // A userid that is not a number becomes 0 through CLng, which matches booths whose
            // DboothUserid is 0.
            return SqlHelper.Query("SELECT Dboothid, DboothName FROM ZL_Dbooth WHERE DboothUserid=@p0", DataConverter.CLng(userid));
        }
    }
}
