using System;
using System.Linq;

namespace Solterix.Mail
{
    /// <summary>
    /// BATV implementation
    /// https://tools.ietf.org/html/draft-levine-smtp-batv-01
    /// </summary>
    public class BATV
    {
        /// <summary>
        /// BATV tag for verification
        /// </summary>
        private const string BATV_TAG_TYPE = "prvs";
        
        /// <summary>
        /// Shared secret
        /// </summary>
        private const string BATV_SHARED_KEY = @"YOUR_BATV_SHARED_KEY";

        /// <summary>
        /// BATV days from 1899-12-30 to 1970-01-01
        /// </summary>
        private const int BATV_DAYS_1970 = 25569;
        
        /// <summary>
        /// BATV livetime in days 
        /// </summary>
        private const int BATV_LIVETIME = 7;

        /// <summary>
        /// Determines whether the specified string is a BATV tagged address
        /// </summary>
        public static bool IsTaggedAddress(string address)
        {
            // Splitting into at most three parts keeps any later '=' inside the original address,
            // so "prvs=0123456789=a=b@x" yields "a=b@x" as the third part. Lower-casing makes the
            // tag type match ignore case.
            string [] substr = address.ToLower().Split(new [] { '=' }, 3);

            if (substr.Length < 3)
            {   // Tagged email addresses have at least two "="s
                return false;
            }

            if (!substr[0].Equals(BATV_TAG_TYPE))
            {   // Check BATV tag type.
                return false;
            }

            // Check hash length
            if (substr[1].Length != 10)
            {   // We have 10 positions to display the hash
                return false;
            }
            
            // Check for empty orignal address
            if (substr[2].Length <= 0)
            {   // Empty address is not allowed
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removes the tag from the prvs "=" encoded address
        /// </summary>
        /// <returns>proper email address string</returns>
        public static string RemoveTag(string address)
        {
            if (BATV.IsTaggedAddress(address))
            {
                // This split runs on the address as given, not lower-cased, so the returned
                // original address keeps its letter case. Untagged input comes back unchanged.
                address = address.Split(new[] {'='}, 3)[2];
            }

            return address;
        }
    }
}
