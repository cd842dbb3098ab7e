using Rebex.Mail;
using Rebex.Mime.Headers;
using Solterix.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solterix.Mail.Parser
{
    /// <summary>
    /// Implementation of the IMailParser using the Rebex framework.
    /// </summary>
    public class RebexMailParser : IMailParser
    {
        /// <summary>
        /// Assigned by the constructor, so the "not loaded" checks below only matter if loading is
        /// bypassed.
        /// </summary>
        private MailMessage message = null;

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        /// <param name="filename">The path to the email file to be parsed.</param>
        public RebexMailParser(string filename)
        {
            this.LoadFromFile(filename);
        }

        /// <summary>
        /// Loads the message from the given file.
        /// </summary>
        private void LoadFromFile(string filename)
        {
            // An existing instance is reused, and Load replaces its content.
            if (message == null)
            {
                message = new MailMessage();
            }
            message.Load(filename);
        }

        #region IMailParser implementation

        /// <summary>
        /// Gets the message id of the e-mail.
        /// </summary>
        /// <returns>A string of the message id on success otherwise null.</returns>
        private string GetMessageID()
        {
            if (message == null)
            {
                throw new InvalidOperationException("Message not loaded.");
            }

            if (message.MessageId != null)
            {
                return message.MessageId.Id;
            }
            return null;
        }

        /// <summary>
        /// Gets the value of the IN_REPLY_TO header field.
        /// </summary>
        /// <returns>The value <see cref="IN_REPLY_TO"/> field of the message 
        /// on success otherwise null.</returns>
        private string GetInReplyTo()
        {
            if (message == null)
            {
                throw new InvalidOperationException("Message not loaded.");
            }

            // Only the first In-Reply-To id is returned. Later ids are ignored.
            if (message.InReplyTo.Count > 0)
            {
                return message.InReplyTo[0].Id;
            }
            return null;
        }
        
        /// <summary>
        /// Gets the sender of the email.
        /// </summary>
        /// <returns>A string representing the sender of the email.</returns>
        private EmailAddress GetSender()
        {
            if (message == null)
            {
                throw new InvalidOperationException("Message not loaded.");
            }

            // From takes precedence over Sender, and only its first address is used. Sender is the
            // fallback when From is missing or empty.
            if (message.From != null && message.From.Count > 0)
            {
                // Take the first element in From field
                return new EmailAddress()
                {
                    Address = message.From[0].Address,
                    DisplayName = message.From[0].DisplayName
                };
            }
            else if (message.Sender != null)
            {
                return new EmailAddress()
                {
                    Address = message.Sender.Address,
                    DisplayName = message.Sender.DisplayName
                }; 
            }
            return null;
        }

        /// <summary>
        /// Gets the recipients of this email.
        /// </summary>
        /// <returns>A string array containing the recipients.</returns>
        private EmailAddress[] GetRecipients()
        {
            List<EmailAddress> recipients = new List<EmailAddress>();

            if (message == null)
            {
                throw new InvalidOperationException("Message not loaded.");
            }

            // A missing or empty To field gives an empty array.
            if (message.To != null && message.To.Count > 0)
            {
                foreach (MailAddress listItem in message.To)
                {
                    recipients.Add(new EmailAddress()
                    {
                        Address = listItem.Address,
                        DisplayName = listItem.DisplayName
                    });
                }
            }
            return recipients.ToArray();
        }

        /// <summary>
        /// Gets the recipients that are in the CC (carbon copy) entry.
        /// </summary>
        /// <returns>The recepients of this email in the CC (carbon copy) field.</returns>
        private EmailAddress[] GetCcRecipients()
        {
            List<EmailAddress> recipients = new List<EmailAddress>();

            if (message == null)
            {
                throw new InvalidOperationException("Message not loaded.");
            }

            foreach (MailAddress listItem in message.CC)
            {
                recipients.Add(new EmailAddress()
                {
                    Address = listItem.Address,
                    DisplayName = listItem.DisplayName
                });
            }
            return recipients.ToArray();
        }

        /// <summary>
        /// Gets the recipients that are in the BCC (blind carbon copy) entry.
        /// </summary>
        /// <returns>The recepients of this email in the BCC (blind carbon copy) field.</returns>
        private EmailAddress[] GetBccRecipients()
        {
            List<EmailAddress> recipients = new List<EmailAddress>();

            if (message == null)
            {
                throw new InvalidOperationException("Message not loaded.");
            }

            foreach (MailAddress listItem in message.Bcc)
            {
                recipients.Add(new EmailAddress()
                {
                    Address = listItem.Address,
                    DisplayName = listItem.DisplayName
                });
            }
            return recipients.ToArray();
        }

        /// <summary>
        /// Gets the date.
        /// </summary>
        /// <returns>The <see cref="System.DateTime"/> of this email.</returns>
        private DateTime GetDate()
        {
            if (message == null)
            {
                throw new InvalidOperationException("Message not loaded.");
            }

            // DateTime.MinValue stands for a missing Date header, the same value
            // FaultTolerantMailParser uses on failure.
            if (message.Date != null)
            {
                return message.Date.OriginalTime;
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Gets the subject.
        /// </summary>
        /// <returns>A string representing the subject of this email.</returns>
        private string GetSubject()
        {
            if (message == null)
            {
                throw new InvalidOperationException("Message not loaded.");
            }
            return message.Subject;
        }

        /// <summary>
        /// Gets the attachments of the email.
        /// </summary>
        /// <returns>Attachment list</returns>
        private Attachment[] GetAttachments()
        {
            List<Attachment> attachments = new List<Attachment>();

            if (message == null)
            {
                throw new InvalidOperationException("Message not loaded.");
            }

            // Ids are positional: "Att:0" is the first attachment. SaveAttachment resolves them by
            // index against the same collection.
            for (int i = 0; i < message.Attachments.Count; i++)
            {
                Attachment attachment = new Attachment()
                {
                    Id = String.Format("Att:{0}", i),
                    DisplayName = message.Attachments[i].DisplayName,
                    FileName = message.Attachments[i].FileName,
                    Size = message.Attachments[i].GetContentLength(),
                    EmbeddedResource = false
                };
                if (message.Attachments[i].ContentId != null)
                {
                    attachment.ContentId = message.Attachments[i].ContentId.Id;
                }
                if (message.Attachments[i].ContentType != null)
                {
                    attachment.ContentType = message.Attachments[i].ContentType.MediaType;
                }
                attachments.Add(attachment);

            }

            // Resources are numbered separately from 0 with the "Res:" prefix. Their DisplayName
            // repeats FileName.
            for (int i = 0; i < message.Resources.Count; i++)
            {
                Attachment attachment = new Attachment()
                {
                    Id = String.Format("Res:{0}", i),
                    DisplayName = message.Resources[i].FileName,
                    FileName = message.Resources[i].FileName,
                    Size = message.Resources[i].GetContentLength(),
                    EmbeddedResource = true,
                };
                if (message.Resources[i].ContentId != null)
                {
                    attachment.ContentId = message.Resources[i].ContentId.Id;
                }
                if (message.Resources[i].ContentType != null)
                {
                    attachment.ContentType = message.Resources[i].ContentType.MediaType;
                }
                attachments.Add(attachment);
            }
            return attachments.ToArray();
        }
        #endregion

        public string MessageID
        {
            get
            {
                return GetMessageID();
            }
        }

        public string InReplyTo
        {
            get
            {
                return GetInReplyTo();
            }
        }

        public EmailAddress Sender
        {
            get
            {
                return GetSender();
            }
        }

        public EmailAddress[] Recipients
        {
            get
            {
                return GetRecipients();
            }
        }

        public EmailAddress[] CcRecipients
        {
            get
            {
                return GetCcRecipients();
            }
        }

        public EmailAddress[] BccRecipients
        {
            get
            {
                return GetBccRecipients();
            }
        }

        public DateTime Date
        {
            get
            {
                return GetDate();
            }
        }

        public string Subject
        {
            get
            {
                return GetSubject();
            }
        }

        public Attachment[] Attachments
        {
            get
            {
                return GetAttachments();
            }
        }

        public bool HasPlainTextBody
        {
            get
            {
                return message.HasBodyText;
            }
        }

        public bool HasHtmlTextBody
        {
            get
            {
                return message.HasBodyHtml;
            }
        }

        /// <summary>
        /// Resources are not counted, so a message with only embedded resources reports false while
        /// Attachments is non-empty.
        /// </summary>
        public bool HasAttachments
        {
            get
            {
                return message.Attachments.Count > 0;
            }
        }

        /// <summary>
        /// Get the text from the body of the mail.
        /// </summary>
        public string GetPlainTextBody()
        {
            if (message == null)
            {
                throw new InvalidOperationException("Message not loaded.");
            }
            return message.BodyText;
        }

        /// <summary>
        /// Get the html text from the body of the email.
        /// </summary>
        public string GetHtmlTextBody()
        {
            if (message == null)
            {
                throw new InvalidOperationException("Message not loaded.");
            }
            return message.BodyHtml;
        }

        /// <summary>
        /// Get the value from a specific header field.
        /// </summary>
        /// <param name="fieldName">the header field name</param>
        /// <returns>the header value whith field name fieldName</returns>
        public string[] GetHeaderValues(string fieldName)
        {
            // Names match ignoring case. Values come in header order, and the array is empty when
            // the field is absent.
            List<string> log = new List<string>();

            // Find all header values matching fieldName
            var headers = from h in message.Headers where h.Name.ToLower() == fieldName.ToLower() select h;
            foreach (var header in headers)
            {
                log.Add(header.Value.ToString());
            }
            return log.ToArray();
        }

        /// <summary>
        /// Find valid email addresses in the message.
        /// </summary>
        /// <remarks>
        /// Looks up fields:
        /// - from
        /// - sender
        /// - to
        /// - cc
        /// - bcc
        /// - x-rdx-acl
        /// </remarks>
        public string[] GetAcl()
        {
            // Order is Sender, From, To, CC, Bcc, then the X-RDX-ACL values. Each address keeps
            // the position of its first occurrence.
            List<string> acl = new List<string>();

            // Find all recipients in the message
            if (message.Sender != null)
            {
                AddAddressToAcl(message.Sender.Address, acl);
            }

            if (message.From != null)
            {
                foreach (MailAddress sender in message.From)
                {
                    AddAddressToAcl(sender.Address, acl);
                }
            }

            if (message.To != null)
            {
                foreach (MailAddress to in message.To)
                {
                    AddAddressToAcl(to.Address, acl);
                }
            }

            if (message.CC != null)
            {
                foreach (MailAddress cc in message.CC)
                {
                    AddAddressToAcl(cc.Address, acl);
                }
            }

            if (message.Bcc != null)
            {
                foreach (MailAddress bcc in message.Bcc)
                {
                    AddAddressToAcl(bcc.Address, acl);
                }
            }

            // Try parse additional X-RDX-ACL values
            string[] X_RDX_ACL = GetHeaderValues("X-RDX-ACL");

            foreach (string item in X_RDX_ACL)
            {
                // One header value may hold several addresses.
                foreach (MailAddress addr in new MailAddressCollection(item))
                {
                    AddAddressToAcl(addr.Address, acl);
                }
            }

            return acl.ToArray();
        }

        /// <summary>
        /// Check if address is a valid email address and adds it to 'acl' once
        /// </summary>
        private void AddAddressToAcl(string address, List<string> acl)
        {
            // Contains compares case-sensitively, so addresses that differ only in letter case
            // become separate entries. Invalid addresses are skipped.
            if (Validation.IsValidEmail(address) && !acl.Contains(address))
            {
                acl.Add(address);
            }
        }

        public void SaveAttachment(String attachmentId, string filename)
        {
            if (message == null)
            {
                throw new InvalidOperationException("Message not loaded.");
            }

            // The number after the first colon is the index. An id without a colon throws
            // IndexOutOfRangeException, and a non-numeric index throws FormatException. Any prefix
            // other than "Att:" is treated as a resource.
            int index = Convert.ToInt32(attachmentId.Split(':')[1]);
            if (attachmentId.StartsWith("Att:")) 
            {
                // Checked against the current collection sizes: valid indices are 0 to Count-1.
                if (index < 0 || index > message.Attachments.Count-1)
                {
                    throw new IndexOutOfRangeException("Attachment index is out of range.");
                }
                message.Attachments[index].Save(filename);
            }
            else
            {
                if (index < 0 || index > message.Resources.Count-1)
                {
                    throw new IndexOutOfRangeException("Resources index is out of range.");
                }
                message.Resources[index].Save(filename);
            }
        }
    }
}
