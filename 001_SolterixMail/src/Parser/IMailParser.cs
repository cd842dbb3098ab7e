using System;

namespace Solterix.Mail.Parser
{
    /// <summary>
    /// Describes one attachment or embedded resource of a parsed message.
    /// </summary>
    public class Attachment
    {
        /// <summary>
        /// For RebexMailParser this is "Att:n" or "Res:n", a positional key. Pass it unchanged to
        /// SaveAttachment.
        /// </summary>
        public string Id 
        { 
            get; 
            set; 
        }

        public string ContentId 
        { 
            get; 
            set; 
        }

        public string ContentType 
        { 
            get; 
            set; 
        }

        public string DisplayName 
        { 
            get; 
            set; 
        }

        public string FileName 
        {
            get; 
            set; 
        }

        /// <summary>
        /// Content length in bytes as reported by the parser.
        /// </summary>
        public long Size 
        { 
            get; 
            set;
        }

        /// <summary>
        /// True for entries taken from the message's resources, false for regular attachments.
        /// </summary>
        public bool EmbeddedResource 
        { 
            get; 
            set;
        }

        /// <summary>
        /// Returns null when no display name was set.
        /// </summary>
        public override string ToString()
        {
            return this.DisplayName;
        }
    }

    public interface IMailParser
    {
        string MessageID { get; }

        string InReplyTo { get; }

        EmailAddress Sender { get; }

        /// <summary>
        /// The shown implementations return empty arrays, not null, when a field is absent.
        /// </summary>
        EmailAddress[] Recipients { get; }

        EmailAddress[] CcRecipients { get; }

        EmailAddress[] BccRecipients { get; }

        DateTime Date { get; }

        String Subject { get; }

        Attachment[] Attachments { get; }

        bool HasPlainTextBody { get; }

        bool HasHtmlTextBody { get; }

        bool HasAttachments { get; }

        /// <summary>
        /// Get the email plain  text message body.
        /// </summary>
        /// <returns>Returns the email plain text message body otherwise null.</returns>
        string GetPlainTextBody();

        /// <summary>
        /// Get the email html text message body.
        /// </summary>
        /// <returns>Returns the email html text message body otherwise null.</returns>
        string GetHtmlTextBody();
        
        /// <summary>
        /// Get the value from a specific header field.
        /// </summary>
        /// <param name="fieldName">the header field name</param>
        /// <returns>the header value whith field name fieldName</returns>
        string[] GetHeaderValues(string fieldName);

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
        string[] GetAcl();

        /// <summary>
        /// attachmentId must come from Attachments of the same instance, since it is resolved by
        /// position.
        /// </summary>
        void SaveAttachment(String attachmentId, string filename);
    }
}
