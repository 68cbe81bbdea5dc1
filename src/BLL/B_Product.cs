using System.Data;
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>Products, table ZL_Product.</summary>
    public class B_Product
    {
        public M_Product GetproductByid(int id) { return SqlHelper.Get<M_Product>("ZL_Product", "ID", id); }
        public bool RealDeleteByID(int id, M_Product m) { return SqlHelper.Delete("ZL_Product", "ID", id); }

        /// <summary>The products of that node; 0 gives all.</summary>
        public DataTable GetProductAll(int nodeid)
        {
            return SqlHelper.Query("SELECT * FROM ZL_Product WHERE @p0=0 OR NodeID=@p0", nodeid);
        }

        /// <summary>The products whose name (type 0) or description (type 1) contains the key.</summary>
        public DataTable ProductSearch(int type, string key)
        {
            return SqlHelper.Query("SELECT * FROM ZL_Product WHERE " + (type == 1 ? "Proinfo" : "ProName") + " LIKE '%' || @p0 || '%'", key);
        }
    }
}
