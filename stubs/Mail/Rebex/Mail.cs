// Stand-in for Rebex.Mail (a paid component): only the members that Solterix.Mail calls. MIME is
// handled by MimeKit, Outlook MSG files are read with MsgReader and written with MsgKit.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MimeKit;
using MsgReader.Outlook;
using Rebex.Mime;
using Rebex.Mime.Headers;
using StandIn.Mail;
using MimeEntity = MimeKit.MimeEntity;

namespace Rebex.Mail
{
    public enum MailFormat
    {
        Mime,
        OutlookMsg
    }

    /// <summary>An attachment or linked resource of a message.</summary>
    public class Attachment
    {
        private readonly MimeEntity entity;

        internal Attachment(MimeEntity entity)
        {
            this.entity = entity;
        }

        public string FileName => (entity as MimePart)?.FileName ?? "";

        public string DisplayName => entity.ContentDisposition?.FileName ?? entity.ContentType.Name ?? FileName;

        public ContentId ContentId => entity.ContentId == null ? null : new ContentId(entity.ContentId);

        public Rebex.Mime.Headers.ContentType ContentType => new Rebex.Mime.Headers.ContentType(entity.ContentType.MimeType);

        /// <summary>The decoded content, written to the stream.</summary>
        private void WriteContent(Stream stream)
        {
            if (entity is MessagePart part)
                part.Message.WriteTo(stream);
            else
                ((MimePart)entity).Content.DecodeTo(stream);
        }

        public long GetContentLength()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                WriteContent(stream);
                return stream.Length;
            }
        }

        public void Save(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
                WriteContent(stream);
        }
    }

    public class MailMessage
    {
        private MimeKit.MimeMessage mime;

        public MailMessage()
        {
            mime = new MimeKit.MimeMessage();
        }

        public MailMessage(Rebex.Mime.MimeMessage message)
        {
            mime = message.Message;
        }

        /// <summary>
        /// MimeKit always encodes non-ASCII header text (RFC 2047), which is what
        /// UseHeaderEncodingForText asks for; the value is kept for callers only.
        /// </summary>
        public MimeOptions Options { get; set; }

        /// <summary>
        /// Loads a MIME file or an Outlook MSG file, told apart by content. An MSG file shows its
        /// Outlook sender and recipient properties as X-Outlook-* headers (X-Outlook-SenderName,
        /// X-Outlook-Recipient0-Name, ...); From, Sender, To, CC and Bcc get only the addresses
        /// that have an SMTP form.
        /// </summary>
        public void Load(string fileName)
        {
            if (!OutlookFile.IsOutlookFile(fileName))
            {
                mime = MimeKit.MimeMessage.Load(fileName);
                return;
            }

            using (Storage.Message msg = new Storage.Message(fileName))
            {
                mime = OutlookFile.ReadContent(msg);
                OutlookAddress sender = OutlookFile.Sender(msg);
                OutlookAddress representing = OutlookFile.SentRepresenting(msg);
                AddOutlookHeaders("X-Outlook-Sender", sender);
                AddOutlookHeaders("X-Outlook-SentRepresenting", representing);
                OutlookAddress from = OutlookFile.From(sender, representing, out OutlookAddress onBehalf);
                if (from?.SmtpAddress != null)
                    mime.From.Add(new MailboxAddress(from.Name ?? "", from.SmtpAddress));
                if (onBehalf?.SmtpAddress != null)
                    mime.Sender = new MailboxAddress(onBehalf.Name ?? "", onBehalf.SmtpAddress);

                List<OutlookAddress> recipients = OutlookFile.Recipients(msg);
                for (int i = 0; i < recipients.Count; i++)
                {
                    OutlookAddress recipient = recipients[i];
                    string prefix = string.Format("X-Outlook-Recipient{0}-", i);
                    AddOutlookHeader(prefix + "Type", recipient.Type);
                    AddOutlookHeaders(prefix, recipient);
                    AddOutlookHeader(prefix + "SmtpAddress", recipient.SmtpAddress);
                    if (recipient.SmtpAddress == null)
                        continue;
                    InternetAddressList list = recipient.Type == "cc" ? mime.Cc : recipient.Type == "bcc" ? mime.Bcc : mime.To;
                    list.Add(new MailboxAddress(recipient.Name ?? "", recipient.SmtpAddress));
                }
            }
        }

        private void AddOutlookHeaders(string prefix, OutlookAddress address)
        {
            if (address == null)
                return;
            AddOutlookHeader(prefix + "AddressType", address.AddressType);
            AddOutlookHeader(prefix + "EmailAddress", address.EmailAddress);
            AddOutlookHeader(prefix + "Name", address.Name);
        }

        private void AddOutlookHeader(string name, string value)
        {
            if (value != null)
                mime.Headers.Add(name, value);
        }

        public void Save(string fileName)
        {
            Save(fileName, MailFormat.Mime);
        }

        public void Save(string fileName, MailFormat format)
        {
            if (format == MailFormat.Mime)
            {
                mime.WriteTo(fileName);
                return;
            }
            using (MemoryStream eml = new MemoryStream())
            {
                mime.WriteTo(eml);
                eml.Position = 0;
                using (FileStream msg = File.Create(fileName))
                    MsgKit.Converter.ConvertEmlToMsg(eml, msg);
            }
        }

        public MimeHeaderCollection Headers => new MimeHeaderCollection(mime.Headers, mime.Body?.Headers);

        public string Subject
        {
            get { return mime.Subject; }
            set { mime.Subject = value; }
        }

        public MailAddressCollection From => new MailAddressCollection(mime.From);

        public MailAddressCollection To => new MailAddressCollection(mime.To);

        public MailAddressCollection CC => new MailAddressCollection(mime.Cc);

        public MailAddressCollection Bcc => new MailAddressCollection(mime.Bcc);

        public MailAddress Sender
        {
            get { return mime.Sender == null ? null : new MailAddress(mime.Sender); }
            set { mime.Sender = value?.Mailbox; }
        }

        public MessageId MessageId => mime.MessageId == null ? null : new MessageId(mime.MessageId);

        /// <summary>
        /// MimeKit's InReplyTo gives a single id, so this list holds at most one entry. Where the
        /// header names several ids, the others are not returned, whereas Rebex's InReplyTo
        /// collection holds each id the header lists.
        /// </summary>
        public IList<MessageId> InReplyTo => mime.InReplyTo == null ? new List<MessageId>() : new List<MessageId> { new MessageId(mime.InReplyTo) };

        public MailDateTime Date => mime.Headers.Contains(HeaderId.Date) ? new MailDateTime(mime.Date) : null;

        public IList<Attachment> Attachments => mime.BodyParts.Where(p => p.IsAttachment).Select(p => new Attachment(p)).ToList();

        /// <summary>Inline parts with a Content-ID, such as the images of an HTML body.</summary>
        public IList<Attachment> Resources => mime.BodyParts.Where(p => !p.IsAttachment && p.ContentId != null).Select(p => new Attachment(p)).ToList();

        public bool HasBodyText => mime.TextBody != null;

        public bool HasBodyHtml => mime.HtmlBody != null;

        public string BodyText => mime.TextBody;

        public string BodyHtml => mime.HtmlBody;
    }
}
