/*
 * Holds the booth settings row; SqlHelper reads and writes each property as the ZL_Dinformation
 * column of that name.
 */
namespace EvreTix.Model
{
    /// <summary>The booth settings, one row of ZL_Dinformation.</summary>
    public class M_Dinformation
    {
        /// <summary>
        /// Saved as 0 when the box is unchecked, as the tests read back.
        /// </summary>
        public int AutoCreate { get; set; }
        public int ReCreate { get; set; }
        /// <summary>
        /// Together with Boothstart and BootNametop this sets the generated names: start 100,
        /// prefix A and count 4 give A100 to A103.
        /// </summary>
        public int Boothnum { get; set; }
        public int Boothstart { get; set; }
        public string BootNametop { get; set; } = "";
        public string BootTopTemp { get; set; } = "";
        public string BootRightTemp { get; set; } = "";
        public string BootBottomTemp { get; set; } = "";
        public string BootProlistTemp { get; set; } = "";
        public string BootProinfoTemp { get; set; } = "";
    }
}
