// Stand-in for Independentsoft.Msg (not served): only the members that Solterix.Mail calls,
// reading the MSG file with MsgReader.
using System.Collections.Generic;
using Independentsoft.Email.Mime;
using MsgReader.Outlook;
using StandIn.Mail;

namespace Independentsoft.Msg
{
    public class Message
    {
        private readonly Email.Mime.Message mimeMessage = new Email.Mime.Message();

        public Message(string fileName)
        {
            using (Storage.Message msg = new Storage.Message(fileName))
            {
                mimeMessage.Content = OutlookFile.ReadContent(msg);
                mimeMessage.From = ToMailbox(OutlookFile.From(OutlookFile.Sender(msg), OutlookFile.SentRepresenting(msg), out OutlookAddress onBehalf));
                mimeMessage.Sender = ToMailbox(onBehalf);
                foreach (OutlookAddress recipient in OutlookFile.Recipients(msg))
                {
                    MailboxCollection list = recipient.Type == "cc" ? mimeMessage.Cc : recipient.Type == "bcc" ? mimeMessage.Bcc : mimeMessage.To;
                    list.Add(ToMailbox(recipient));
                }
            }
        }

        /// <summary>An Exchange (EX) address stays the legacy DN as it stands in the MSG file.</summary>
        private static Mailbox ToMailbox(OutlookAddress address)
        {
            if (address == null)
                return null;
            string emailAddress = address.AddressType == "EX" ? address.EmailAddress : address.SmtpAddress ?? address.EmailAddress;
            return new Mailbox(emailAddress, address.Name);
        }

        public Email.Mime.Message ConvertToMimeMessage()
        {
            return mimeMessage;
        }
    }
}
