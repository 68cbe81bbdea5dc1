using System.Text;

namespace EvreTix.Common
{
    public static class StringHelper
    {
        /// <summary>The MD5 of the UTF-8 bytes as 32 lowercase hex digits.</summary>
        public static string MD5(string input)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(input ?? ""))) sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
