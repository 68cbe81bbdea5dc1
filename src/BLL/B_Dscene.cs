/*
 * Keeps scenes in ZL_Dscene, keyed by DSceneid, and chooses insert or update from the model's id.
 */
using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>Scenes, table ZL_Dscene.</summary>
    public class B_Dscene
    {
        /// <summary>
        /// An unknown id gives an empty M_Dscene whose DSceneid is 0.
        /// </summary>
        public M_Dscene GetSelect(int id) { return SqlHelper.Get<M_Dscene>("ZL_Dscene", "DSceneid", id); }
        public bool GetDelete(int id) { return SqlHelper.Delete("ZL_Dscene", "DSceneid", id); }
        public DataTable Select_All() { return SqlHelper.Query("SELECT * FROM ZL_Dscene"); }

        /// <summary>Inserts the scene when DSceneid is 0, else updates it.</summary>
        public void InsertUpdate(M_Dscene m)
        {
            // Update writes every property, so fields left at their defaults overwrite the stored
            // values.
            if (m.DSceneid == 0) SqlHelper.Insert("ZL_Dscene", m, "DSceneid");
            else SqlHelper.Update("ZL_Dscene", m, "DSceneid");
        }
    }
}
