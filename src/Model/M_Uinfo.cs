/*
 * Holds one ZL_UserBase row of a user's details; SqlHelper maps each property to the column of the
 * same name, and B_User reads and updates the row by UserId.
 */
namespace EvreTix.Model
{
    /// <summary>A user's details (ZL_UserBase), keyed by UserId.</summary>
    public class M_Uinfo
    {
        /// <summary>
        /// The ZL_User id; B_User.AddBase passes a null key, so this column is inserted as given
        /// rather than generated.
        /// </summary>
        public int UserId { get; set; }
        public string TrueName { get; set; } = "";
        /// <summary>
        /// A bool column; ToModel converts the stored value with Convert.ChangeType.
        /// </summary>
        public bool UserSex { get; set; }
        public string BirthDay { get; set; } = "";
        public string IDCard { get; set; } = "";
        public string Country { get; set; } = "";
        public string Province { get; set; } = "";
        public string County { get; set; } = "";
        public string Address { get; set; } = "";
        public string ZipCode { get; set; } = "";
        public string HomePhone { get; set; } = "";
        public string OfficePhone { get; set; } = "";
        public string Mobile { get; set; } = "";
        public string PHS { get; set; } = "";
        public string Fax { get; set; } = "";
        public string HomePage { get; set; } = "";
        public string QQ { get; set; } = "";
        public string ICQ { get; set; } = "";
        public string MSN { get; set; } = "";
        public string Yahoo { get; set; } = "";
        public string UC { get; set; } = "";
        public string UserFace { get; set; } = "";
        public int FaceWidth { get; set; }
        public int FaceHeight { get; set; }
        public string Sign { get; set; } = "";
        public int Privating { get; set; }
    }
}
