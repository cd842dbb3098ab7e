/*
 * Splits one address line of an Exchange 2007 journal report into a recipient address, plus an
 * optional redirection type and source address.
 */
using Rebex.Mime.Headers;
using Solterix.Common;
using System;

namespace Solterix.Mail.ExchangeJournal
{
    class Exchange2007JournalReportAddress
    {
        public string RecipientAddress { get; private set; }

        public string RedirectionType { get; private set; }
        
        public string SourceAddress { get; private set; }

        /// <summary>
        /// Every argument must be non-null because each one is trimmed; trimming removes the spaces
        /// left around the comma and colon separators.
        /// </summary>
        public Exchange2007JournalReportAddress(string recipientAddress, string redirectionType, string sourceAddress)
        {
            RecipientAddress = recipientAddress.Trim();
            RedirectionType = redirectionType.Trim();
            SourceAddress = sourceAddress.Trim();
        }

        public static Exchange2007JournalReportAddress Parse(string value)
        {
            string[] encoded = value.Split(new char[] { ',' }, 2);
            if (encoded.Length == 1)
            {
                return new Exchange2007JournalReportAddress(encoded[0], "", "");
            }
            else if (encoded.Length == 2)
            {
                string[] splitRedirection = encoded[1].Split(new char[] { ':' }, 2);
                // A comma with no colon after it is rejected as malformed.
                if (splitRedirection.Length != 2)
                {
                    throw new Exception("Invalid journal report address field value '" + value + "'.");
                }
                return new Exchange2007JournalReportAddress(encoded[0], splitRedirection[0], splitRedirection[1]);
            }
            throw new Exception("Invalid journal report address field value '" + value + "'.");
        }
    }
}
