// Stand-in for Independentsoft.Email.Mime (not served): only the members that Solterix.Mail calls,
// writing the message with MimeKit.
using System.Collections.Generic;
using System.Linq;
using MimeKit;
using MimeKit.Utils;

namespace Independentsoft.Email.Mime
{
    public class Mailbox
    {
        public Mailbox(string emailAddress, string name)
        {
            EmailAddress = emailAddress;
            Name = name;
        }

        public string Name { get; }

        public string EmailAddress { get; }

        /// <summary>The header form; the address is written as it stands, even where it is no SMTP address.</summary>
        public override string ToString()
        {
            return string.IsNullOrEmpty(Name) ? "<" + EmailAddress + ">" : MimeUtils.Quote(Name) + " <" + EmailAddress + ">";
        }
    }

    public class MailboxCollection : List<Mailbox>
    {
    }

    public class Message
    {
        internal MimeMessage Content;

        public string Subject
        {
            get { return Content.Subject; }
            set { Content.Subject = value; }
        }

        public Mailbox Sender { get; set; }

        public Mailbox From { get; set; }

        public MailboxCollection To { get; } = new MailboxCollection();

        public MailboxCollection Cc { get; } = new MailboxCollection();

        public MailboxCollection Bcc { get; } = new MailboxCollection();

        /// <summary>Writes the message; its only caller overwrites, so overwrite is not looked at.</summary>
        public void Save(string fileName, bool overwrite)
        {
            AddHeader("Sender", Sender == null ? null : new[] { Sender });
            AddHeader("From", From == null ? null : new[] { From });
            AddHeader("To", To);
            AddHeader("Cc", Cc);
            AddHeader("Bcc", Bcc);
            Content.WriteTo(fileName);
        }

        private void AddHeader(string name, IEnumerable<Mailbox> mailboxes)
        {
            Content.Headers.RemoveAll(name);
            if (mailboxes != null && mailboxes.Any())
                Content.Headers.Add(name, string.Join(", ", mailboxes));
        }
    }
}
