/*
 * Computes a transaction ID with Common.Hash.SHA1Hash over a message ID forced to start with "<",
 * so "abc@x" is hashed as "<abc@x>". A missing or "<>" ID is replaced by a random GUID-based one,
 * so the result then differs on each call.
 */
using Solterix.Common;
using System;

namespace Solterix.Mail
{
    public class MailUtils
    {
        public static string CalculateTransactionID(string messageID)
        {
            // If there is no message id calculate artificial replacement
            if (String.IsNullOrEmpty(messageID) || messageID.Equals("<>"))
            {
                messageID = String.Format("<{0}_solterix@solterix.example>", Guid.NewGuid());
            }
            // Ensure <> around id
            if (!messageID.StartsWith("<"))
            {
                messageID = String.Format("<{0}>", messageID);
            }
            return Common.Hash.SHA1Hash(messageID);
        }
    }
}
