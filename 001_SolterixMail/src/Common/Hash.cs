using System.Security.Cryptography;
using System.Text;

namespace Solterix.Common
{
    public class Hash
    {
        /// <summary>
        /// Lowercase hex SHA-1 of the UTF-8 bytes of the given string.
        /// </summary>
        public static string SHA1Hash(string value)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in sha1.ComputeHash(Encoding.UTF8.GetBytes(value)))
                {
                    hex.Append(b.ToString("x2"));
                }
                return hex.ToString();
            }
        }
    }
}
