using System;

namespace EvreTix.Model
{
    /// <summary>A booth (ZL_Dbooth); DboothUser is "" while no user owns it.</summary>
    public class M_Dbooth
    {
        public int Dboothid { get; set; }
        public string DboothName { get; set; } = "";
        public string DboothUser { get; set; } = "";
        public int DboothUserid { get; set; }
        public string DboothLogo { get; set; } = "";
        public int DboothType { get; set; }
        public DateTime DboothAddtime { get; set; }
    }
}
