/*
 * Carries one notice row; SqlHelper matches each property to the ZL_Daffiche column of the same
 * name.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>A notice (ZL_Daffiche); DendTime DateTime.MaxValue means no end time.</summary>
    public class M_Daffiche
    {
        /// <summary>
        /// The key: SqlHelper leaves it out of inserts and uses it to pick the row to update.
        /// </summary>
        public int Dafficheid { get; set; }
        public string DafficheTitle { get; set; } = "";
        public string DafficheContent { get; set; } = "";
        public int Dsendto { get; set; }
        public int Duserstate { get; set; }
        public DateTime DendTime { get; set; }
        public DateTime Daddtime { get; set; }
    }
}
