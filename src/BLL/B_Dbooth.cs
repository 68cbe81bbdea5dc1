/*
 * Reads, counts and trims the booths of ZL_Dbooth through SqlHelper, mapping rows to M_Dbooth by
 * the key Dboothid. Single booths are inserted or updated, and whole sets are deleted from the top
 * of the id range.
 */
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>Booths, table ZL_Dbooth.</summary>
    public class B_Dbooth
    {
        public M_Dbooth GetSelect(int id) { return SqlHelper.Get<M_Dbooth>("ZL_Dbooth", "Dboothid", id); }
        public bool GetUpdate(M_Dbooth m) { return SqlHelper.Update("ZL_Dbooth", m, "Dboothid") > 0; }
        public bool GetDelete(int id) { return SqlHelper.Delete("ZL_Dbooth", "Dboothid", id); }
        public void GetDeleteALL() { SqlHelper.Execute("DELETE FROM ZL_Dbooth"); }
        public int getnum() { return SqlHelper.Scalar("SELECT COUNT(*) FROM ZL_Dbooth"); }
        /// <summary>
        /// IFNULL turns the null MAX of an empty table into 0, so Scalar can convert it.
        /// </summary>
        public int getMaxNum() { return SqlHelper.Scalar("SELECT IFNULL(MAX(Dboothid), 0) FROM ZL_Dbooth"); }
        public DataTable Select_All() { return SqlHelper.Query("SELECT * FROM ZL_Dbooth"); }
        /// <summary>
        /// The where, fields and order text are pasted into the SQL, not passed as parameters.
        /// </summary>
        public DataTable Select_Where(string where, string fields, string order) { return SqlHelper.Select_Where("ZL_Dbooth", where, fields, order); }

        /// <summary>Deletes the n booths with the highest ids.</summary>
        public void getDelNum(int n)
        {
            // With n 3 and ids 1 to 5, the subquery picks 5, 4 and 3 to delete.
            SqlHelper.Execute("DELETE FROM ZL_Dbooth WHERE Dboothid IN (SELECT Dboothid FROM ZL_Dbooth ORDER BY Dboothid DESC LIMIT @p0)", n);
        }

        /// <summary>Inserts the booth when Dboothid is 0, else updates it.</summary>
        public void InsertUpdate(M_Dbooth m)
        {
            // A new booth gets its id from the database; an existing booth has every other column
            // overwritten.
            if (m.Dboothid == 0) SqlHelper.Insert("ZL_Dbooth", m, "Dboothid");
            else GetUpdate(m);
        }
    }
}
