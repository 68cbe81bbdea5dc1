/*
 * HTML-encodes text for output, turning null into an empty string first.
 */
using System.Web;

namespace EvreTix.Common
{
    public static class DataSecurity
    {
        /// <summary>The text HTML-encoded; "" for null.</summary>
        public static string HtmlEncode(string text)
        {
            return text == null ? "" : HttpUtility.HtmlEncode(text);
        }
    }
}
