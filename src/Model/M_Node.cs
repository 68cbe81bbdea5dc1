namespace EvreTix.Model
{
    /// <summary>A product node (ZL_Node).</summary>
    public class M_Node
    {
        public string NodeName { get; set; } = "";
    }
}
