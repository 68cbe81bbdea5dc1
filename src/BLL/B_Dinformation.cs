using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>The booth settings, the single row of ZL_Dinformation.</summary>
    public class B_Dinformation
    {
        public DataTable Select_All() { return SqlHelper.Query("SELECT * FROM ZL_Dinformation"); }

        /// <summary>Updates the settings row, inserting it when there is none.</summary>
        public bool InsertUpdate(M_Dinformation m)
        {
            return SqlHelper.Update("ZL_Dinformation", m, null) > 0 || SqlHelper.Insert("ZL_Dinformation", m, null) > 0;
        }
    }
}
