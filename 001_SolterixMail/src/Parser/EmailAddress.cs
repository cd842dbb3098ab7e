using System;
using Rebex.Mime.Headers;

namespace Solterix.Mail.Parser
{
    /// <summary>
    ///  Represents an e-mail address.
    /// </summary>
    public class EmailAddress
    {
        /// <summary>
        /// Empty constructor.
        /// </summary>
        public EmailAddress()
        {
        }

        /// <summary>
        /// Parses the addressString.
        /// </summary>
        /// <param name="addressString">the address string</param>
        public EmailAddress(string addressString)
        {
            // Null throws ArgumentNullException.
            Parse(addressString);
        }

		private string displayName = "";
		private string address = "";

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        /// <returns>Returns the display name.</returns>
        public string DisplayName
		{
			get
			{
				return displayName;
			}
			set
			{
				// Stored values are trimmed. A null value throws NullReferenceException from Trim.
				if (displayName == value) 
					return;
                displayName = value.Trim();
			}
		}

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <returns>Returns the address.</returns>
        public string Address
		{
			get
			{
				return address;
			}
			set
			{
				if (address == value) 
					return;
                address = value.Trim();
			}
		}

        /// <summary>
        /// Returns domain part of the email address.
        /// </summary>
        public string Domain
        {
            get
            {
                string domain = "";
                // Only an address with exactly one '@' has a domain. Both "a@b@c" and "abc" yield
                // an empty string.
                string [] addr = address.Split(new char[] {'@'});

                if (addr.Length == 2)
                {
                    domain = addr[1];
                }

                return domain;
            }
        }

        /// <summary>
        /// Outputs HTML "mailto" link for the email address.
        /// </summary>
        public string GetMailToLink()
        {
            // Both parts are HTML-encoded, so quotes and angle brackets are escaped in the
            // attribute and the link text.
            string encodedAddress = System.Net.WebUtility.HtmlEncode(address);
            if (!displayName.Equals(String.Empty))
            {
                return string.Format("<a href=\"mailto:{0}\" title=\"{0}\">{1}</a>", encodedAddress, System.Net.WebUtility.HtmlEncode(displayName));
            }
            else
            {
                return string.Format("<a href=\"mailto:{0}\">{0}</a>", encodedAddress);
            }
        }

        /// <summary>
        /// Parses the specified string value.
        /// </summary>
        /// <param name="addressString">a string representing an email address with or without display name</param>
        private void Parse(string addressString)
        {
            if (addressString == null)
            {
                throw new ArgumentNullException("addressString");
            }

            // Assigns the fields directly, bypassing the trimming setters.
            MailAddress mailAdress = new MailAddress(addressString);
            displayName = mailAdress.DisplayName;
            address = mailAdress.Address;
        }

        /// <summary>
        /// Implementation of the toString method.
        /// </summary>
        /// <returns>The string representation of the email address.</returns>
        public override string ToString()
        {
            // With an empty display name, Trim removes the leading space, giving "<a@b>".
            return string.Format("{0} <{1}>", DisplayName, address).Trim();
        }
    }
}
