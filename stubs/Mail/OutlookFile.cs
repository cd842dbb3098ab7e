// Stand-in code (not the vendors' own): reads an Outlook MSG file with MsgReader for the Rebex
// and Independentsoft stand-ins beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;
using MsgReader.Outlook;

namespace StandIn.Mail
{
    /// <summary>One sender or recipient of an MSG file, as its MAPI properties hold it.</summary>
    internal class OutlookAddress
    {
        public string Type;
        public string AddressType;
        public string EmailAddress;
        public string Name;
        public string SmtpAddress;
    }

    internal static class OutlookFile
    {
        private static readonly byte[] CompoundFileSignature = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

        /// <summary>An MSG file is an OLE compound file; anything else is taken as MIME.</summary>
        public static bool IsOutlookFile(string fileName)
        {
            byte[] head = new byte[CompoundFileSignature.Length];
            using (FileStream stream = File.OpenRead(fileName))
            {
                int read = stream.Read(head, 0, head.Length);
                return read == head.Length && head.SequenceEqual(CompoundFileSignature);
            }
        }

        private static string Property(Storage storage, string id)
        {
            string value = storage.GetMapiProperty(id) as string;
            return string.IsNullOrEmpty(value) ? null : value;
        }

        private static OutlookAddress Address(Storage storage, string addressTypeId, string emailId, string nameId, string smtpId)
        {
            OutlookAddress address = new OutlookAddress
            {
                AddressType = Property(storage, addressTypeId),
                EmailAddress = Property(storage, emailId),
                Name = Property(storage, nameId),
                SmtpAddress = Property(storage, smtpId)
            };
            if (address.SmtpAddress == null && address.AddressType == "SMTP")
                address.SmtpAddress = address.EmailAddress;
            return address.AddressType == null && address.EmailAddress == null ? null : address;
        }

        // PR_SENDER_ADDRTYPE, PR_SENDER_EMAIL_ADDRESS, PR_SENDER_NAME, PR_SENDER_SMTP_ADDRESS
        public static OutlookAddress Sender(Storage.Message msg) => Address(msg, "0C1E", "0C1F", "0C1A", "5D01");

        // The PR_SENT_REPRESENTING_* counterparts
        public static OutlookAddress SentRepresenting(Storage.Message msg) => Address(msg, "0064", "0065", "0042", "5D02");

        /// <summary>
        /// From is the one the mail was sent for: the sent-representing address where it has an
        /// SMTP address, else the sender's. onBehalf is the sender where it differs from From.
        /// </summary>
        public static OutlookAddress From(OutlookAddress sender, OutlookAddress representing, out OutlookAddress onBehalf)
        {
            OutlookAddress from = representing?.SmtpAddress != null ? representing : sender;
            onBehalf = sender != null && !string.Equals(sender.SmtpAddress ?? sender.EmailAddress, from.SmtpAddress ?? from.EmailAddress, StringComparison.OrdinalIgnoreCase) ? sender : null;
            return from;
        }

        // PR_ADDRTYPE, PR_EMAIL_ADDRESS, PR_DISPLAY_NAME, PR_SMTP_ADDRESS of each recipient
        public static List<OutlookAddress> Recipients(Storage.Message msg)
        {
            List<OutlookAddress> recipients = new List<OutlookAddress>();
            foreach (Storage.Recipient recipient in msg.Recipients)
            {
                OutlookAddress address = Address(recipient, "3002", "3003", "3001", "39FE") ?? new OutlookAddress();
                address.Type = recipient.Type?.ToString().ToLower();
                recipients.Add(address);
            }
            return recipients;
        }

        /// <summary>
        /// The MIME form of the message without its addresses: subject, date, ids, bodies, and the
        /// attachments (inline ones with a Content-ID as linked resources).
        /// </summary>
        public static MimeMessage ReadContent(Storage.Message msg)
        {
            MimeMessage mime = new MimeMessage();
            if (msg.Subject != null)
                mime.Subject = msg.Subject;
            if (msg.SentOn != null)
                mime.Date = msg.SentOn.Value;
            string messageId = Property(msg, "1035");
            if (messageId != null)
                mime.MessageId = messageId.Trim('<', '>');
            string inReplyTo = Property(msg, "1042");
            if (inReplyTo != null)
                mime.InReplyTo = inReplyTo;

            BodyBuilder builder = new BodyBuilder { TextBody = msg.BodyText, HtmlBody = msg.BodyHtml };
            foreach (Storage.Attachment attachment in msg.Attachments.OfType<Storage.Attachment>())
            {
                string fileName = attachment.FileName ?? "attachment";
                if (attachment.IsInline && !string.IsNullOrEmpty(attachment.ContentId))
                    builder.LinkedResources.Add(fileName, attachment.Data).ContentId = attachment.ContentId;
                else
                    builder.Attachments.Add(fileName, attachment.Data);
            }
            mime.Body = builder.ToMessageBody();
            return mime;
        }
    }
}
