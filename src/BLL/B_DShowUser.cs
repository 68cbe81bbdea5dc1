using System.Data;
using EvreTix.Common;

namespace EvreTix.BLL
{
    /// <summary>Where online users are, table ZL_DShowUser: D_ShopID is the booth, 0 the hall.</summary>
    public class B_DShowUser
    {
        public DataTable Select_Where(string where, string fields, string order) { return SqlHelper.Select_Where("ZL_DShowUser", where, fields, order); }
    }
}
