using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Solterix.Mail.Parser
{
    /// <summary>
    /// In this implementation all parsing methods are wrapped in a try-catch block.
    /// If there occurs an exception while parsing a message element, it will be logged but 
    /// the client of this class won´t receive the exception.
    /// </summary>
    public class FaultTolerantMailParser :  IDisposable
    {
        /// <summary>
        /// Failures are logged as warnings, never rethrown.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private IMailParser mailParser;

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        /// <param name="mailParser">The underlying IMailParser.</param>
        public FaultTolerantMailParser(IMailParser mailParser)
        {
            // The wrapped parser is required; null throws ArgumentNullException at construction.
            if (mailParser == null)
            {
                throw new ArgumentNullException("mailParser");
            }
            this.mailParser = mailParser;
        }

        /// <summary>
        /// Drops the reference to the wrapped parser without disposing it. Afterwards each getter
        /// catches the resulting NullReferenceException, logs it and returns its default.
        /// MailParser then returns null.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose implementation.
        /// </summary>
        /// <param name="disposing">Specifies whether to clean up  
        /// managed resources or not.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mailParser != null)
                {
                    mailParser = null;
                }
            }
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~FaultTolerantMailParser()
        {
            // Destructor  called by garbage collector, when explicit 
            // dispose is not invoked by client
            Dispose(false);
        }

        #region Get metho

        /// <summary>
        /// Gets the message id of the e-mail.
        /// </summary>
        /// <returns>The message id of the message on success otherwise null.</returns>
        private string GetMessageID()
        {
           // Null means either a missing id or a failed read, and callers cannot tell which.
           string messageID = null;
            try
            {
                messageID = mailParser.MessageID;
            }
            catch (Exception e)
            {
                log.Warn("Unable to parse MessageID field.", e);
            }
            return messageID;
        }

        /// <summary>
        /// Gets the value of the IN_REPLY_TO header field.
        /// </summary>
        /// <returns>The value <see cref="IN_REPLY_TO"/> field of the message 
        /// on success otherwise null.</returns>
        private string GetInReplyTo()
        {
            // Null means either no In-Reply-To value or a failed read.
            string inReplyTo = null;
            try
            {
                inReplyTo = mailParser.InReplyTo;
            }
            catch (Exception e)
            {
                log.Warn("Unable to parse InReplyTo or References field.", e);
            }
            return inReplyTo;
        }

        /// <summary>
        /// Gets the sender of the email.
        /// </summary>
        /// <returns>A string representing the sender of the email.</returns>
        private EmailAddress GetSender()
        {
            // Null means either no sender or a failed read.
            EmailAddress sender = null;
            try
            {
                sender = mailParser.Sender;
            }
            catch (Exception e)
            {
                log.Warn("Unable to parse FROM field.", e);
            }
            return sender;
        }

        /// <summary>
        /// Gets the recipients of this email.
        /// </summary>
        /// <returns>A string array containing the recipients.</returns>
        private EmailAddress[] GetRecipients()
        {
            // A failure, including a null array from the parser that makes AddRange throw, yields
            // an empty array, never null.
            List<EmailAddress> recipients = new List<EmailAddress>();
            try
            {
                recipients.AddRange(mailParser.Recipients);
            }
            catch (Exception e)
            {
                log.Warn("Unable to parse TO field.", e);
            }
            return recipients.ToArray();
        }

        /// <summary>
        /// Gets the recipients that are in the CC (carbon copy) entry.
        /// </summary>
        /// <returns>The recepients of this email in the CC (carbon copy) field.</returns>
        private EmailAddress[] GetCcRecipients()
        {
            // Same rule as GetRecipients: failures yield an empty array.
            List<EmailAddress> ccList = new List<EmailAddress>();
            try
            {
                ccList.AddRange(mailParser.CcRecipients);
            }
            catch (Exception e)
            {
                log.Warn("Unable to parse CC field.", e);
            }
            return ccList.ToArray();
        }

        /// <summary>
        /// Gets the recipients that are in the BCC (blind carbon copy) entry.
        /// </summary>
        /// <returns>The recepients of this email in the BCC (blind carbon copy) field.</returns>
        private EmailAddress[] GetBccRecipients()
        {
            // Same rule as GetRecipients: failures yield an empty array.
            List<EmailAddress> bccList = new List<EmailAddress>();
            try
            {
                bccList.AddRange(mailParser.BccRecipients);
            }
            catch (Exception e)
            {
                log.Warn("Unable to parse BCC field.", e);
            }
            return bccList.ToArray();
        }

        /// <summary>
        /// Gets the date.
        /// </summary>
        /// <returns>The <see cref="System.DateTime"/> of this email.</returns>
        private DateTime GetDate()
        {
            // DateTime.MinValue stands for both a missing date and a failed read.
            DateTime date = DateTime.MinValue;
            try
            {
                date = mailParser.Date;
            }
            catch (Exception e)
            {
                log.Warn("Unable to parse DATE field.", e);
            }
            return date;
        }

        /// <summary>
        /// Gets the subject.
        /// </summary>
        /// <returns>A string representing the subject of this email.</returns>
        private string GetSubject()
        {
            string subject = null;  // Per specification, there can be undefined subject
            try
            {
                subject = mailParser.Subject;
            }
            catch (Exception e)
            {
                log.Warn("Unable to parse SUBJECT field.", e);
            }
            return subject;
        }
        #endregion

        #region Get body of email
        /// <summary>
        /// Gets the text from the body of the mail. Uses the encoding found in the email.
        /// </summary>
        /// <param name="filename">the filename to store the plain text content</param>
        /// <returns>true on success, false on failure</returns>
        public bool GetPlainTextBodyAsFile(string filename)
        {
            // StreamWriter writes UTF-8 by default, whatever the message's own charset. When the
            // parser has no plain body, it returns false and creates no file.
            try
            {
                string body = mailParser.GetPlainTextBody();
                if (body != null)
                {
                    // An existing file at this path is overwritten. If writing fails partway, a
                    // partly written file can remain.
                    using (StreamWriter sw = new StreamWriter(filename))
                    {
                        sw.Write(body);
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                log.Warn("Error while svaing plain text body.", e);
            }
            return false;
        }

        /// <summary>
        /// Gets the html text from the body of the email. Uses that encoding found in the email.
        /// </summary>
        /// <param name="filename">the filename to store the html content</param>
        /// <returns>Returns true on success, otherwise false.</returns>
        public bool GetHtmlTextBodyAsFile(string filename)
        {
            try
            {
                // Same rules as the plain text variant: UTF-8 output, overwrite, and no file when
                // there is no body.
                string body = mailParser.GetHtmlTextBody();
                if (body != null)
                {
                    using (StreamWriter sw = new StreamWriter(filename))
                    {
                        sw.Write(body);
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                log.Warn("Error while saving html text body.", e);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Calls made directly on the wrapped parser bypass the exception handling of this class.
        /// </summary>
        public IMailParser MailParser
        {
            get
            {
                return mailParser;
            }
        }

        /// <summary>
        /// Nothing is cached. Each read calls the wrapped parser again and repeats any warning
        /// logging.
        /// </summary>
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

        public EmailAddress [] Recipients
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
    }
}
