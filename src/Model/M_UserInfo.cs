/*
 * Carries one ZL_User row. B_User inserts it with a generated UserID, then updates or finds it by
 * UserID, mapping every property to the column of that name.
 */
using System;

namespace EvreTix.Model
{
    /// <summary>A site user (ZL_User); UserPwd and Answer hold MD5 hashes, DeadLine MaxValue never expires.</summary>
    public class M_UserInfo
    {
        /// <summary>
        /// 0 on a model from GetUserByName or SeachByID means that no row matched.
        /// </summary>
        public int UserID { get; set; }
        public string UserName { get; set; } = "";
        public string UserPwd { get; set; } = "";
        public string Question { get; set; } = "";
        public string Answer { get; set; } = "";
        public string Email { get; set; } = "";
        public string CheckNum { get; set; } = "";
        public string LastLoginIP { get; set; } = "";
        public int Status { get; set; }
        public int GroupID { get; set; }
        public int boffExp { get; set; }
        public int ConsumeExp { get; set; }
        public int UserExp { get; set; }
        public int UserPoint { get; set; }
        public int LoginTimes { get; set; }
        /// <summary>
        /// Double properties go through Convert.ChangeType, so a stored integer reads back as a
        /// double.
        /// </summary>
        public double Purse { get; set; }
        public double DummyPurse { get; set; }
        public DateTime DeadLine { get; set; }
        public DateTime JoinTime { get; set; }
        public DateTime RegTime { get; set; }
        public DateTime LastLockTime { get; set; }
        public DateTime LastLoginTimes { get; set; }
        public DateTime LastPwdChangeTime { get; set; }
    }
}
