using System;
using System.Text.RegularExpressions;

namespace Solterix.Common
{
    public class Validation
    {
        private static readonly Regex EmailPattern = new Regex(
            @"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}$");

        /// <summary>
        /// Checks that the string is a plain addr-spec (local@domain.tld) without display name.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            if (String.IsNullOrEmpty(email))
            {
                return false;
            }
            return EmailPattern.IsMatch(email);
        }
    }
}
