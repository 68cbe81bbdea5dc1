/*
 * Holds one private message; its property names are the ZL_DChat columns that SqlHelper writes.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>A private message (ZL_DChat).</summary>
    public class M_DChat
    {
        public string Ctitle { get; set; } = "";
        public string Ccontent { get; set; } = "";
        public int ChatType { get; set; }
        public int Ctouid { get; set; }
        /// <summary>
        /// Stays DateTime.MinValue unless the caller sets it.
        /// </summary>
        public DateTime Caddtime { get; set; }
    }
}
