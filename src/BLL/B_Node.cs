/*
 * Reads one ZL_Node row by NodeID into M_Node, which maps only NodeName.
 */
using EvreTix.Common;
using EvreTix.Model;

namespace EvreTix.BLL
{
    /// <summary>Product nodes, table ZL_Node.</summary>
    public class B_Node
    {
        public M_Node GetNodeXML(int nodeid) { return SqlHelper.Get<M_Node>("ZL_Node", "NodeID", nodeid); }
    }
}
