/*
 * Writes private messages to ZL_DChat through SqlHelper, one row per call.
 */
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>Private messages, table ZL_DChat.</summary>
    public class B_DChat
    {
        public int GetInsert(M_DChat m) { return SqlHelper.Insert("ZL_DChat", m, null); }
    }
}
