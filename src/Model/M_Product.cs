namespace EvreTix.Model
{
    /// <summary>A product (ZL_Product), written by the exhibition's public side.</summary>
    public class M_Product
    {
        public int ID { get; set; }
    }
}
