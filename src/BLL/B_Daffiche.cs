/*
 * Maps notices between M_Daffiche and ZL_Daffiche by the key Dafficheid, using SqlHelper's
 * parameterised calls.
 */
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>Notices, table ZL_Daffiche.</summary>
    public class B_Daffiche
    {
        /// <summary>
        /// A missing id gives a new M_Daffiche with Dafficheid 0 rather than null.
        /// </summary>
        public M_Daffiche GetSelect(int id) { return SqlHelper.Get<M_Daffiche>("ZL_Daffiche", "Dafficheid", id); }
        /// <summary>
        /// Dafficheid is left out of the insert; the return is the new row id.
        /// </summary>
        public int GetInsert(M_Daffiche m) { return SqlHelper.Insert("ZL_Daffiche", m, "Dafficheid"); }
        public bool GetUpdate(M_Daffiche m) { return SqlHelper.Update("ZL_Daffiche", m, "Dafficheid") > 0; }
        public bool GetDelete(int id) { return SqlHelper.Delete("ZL_Daffiche", "Dafficheid", id); }
        public DataTable Select_All() { return SqlHelper.Query("SELECT * FROM ZL_Daffiche"); }
    }
}
