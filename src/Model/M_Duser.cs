/*
 * Carries one ZL_Duser row, which SqlHelper maps property by property. Duserid is the row's own
 * key, while Duid ties it to the ZL_User account.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>An exhibition user (ZL_Duser): Duid is the ZL_User id, DuShow the booth, Dscene the scene.</summary>
    public class M_Duser
    {
        /// <summary>
        /// SqlHelper leaves this key out of inserts; B_Duser.GetSelect looks rows up by it.
        /// </summary>
        public int Duserid { get; set; }
        /// <summary>
        /// B_Duser.GetSelectname, GetDeleteDuid and GetViewUser match on this field rather than on
        /// Duserid.
        /// </summary>
        public int Duid { get; set; }
        public int Dutype { get; set; }
        public int Dactiva { get; set; }
        /// <summary>
        /// B_Duser.GetViewUser filters on this value.
        /// </summary>
        public int Dislogin { get; set; }
        public int Dmessage { get; set; }
        public int DuShow { get; set; }
        public int Dscene { get; set; }
        public int Dupicnum { get; set; }
        public string Dcorp { get; set; } = "";
        public string Dmetier { get; set; } = "";
        public string Daddress { get; set; } = "";
        public string Dphone { get; set; } = "";
        public string Dmobile { get; set; } = "";
        public string Dfax { get; set; } = "";
        public string DEmail { get; set; } = "";
        public string Dlogo { get; set; } = "";
        public string DNewInfo { get; set; } = "";
        public DateTime Dexpiry { get; set; }
        public DateTime DendLogtime { get; set; }
        public DateTime DtopicTime { get; set; }
    }
}
