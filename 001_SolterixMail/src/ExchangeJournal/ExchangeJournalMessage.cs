/*
 * Loads a MIME message file, decides from its headers whether it is an Exchange 2003 or 2007
 * journal report, and parses the envelope that such a report carries in its body text into an
 * ExchangeJournalReport. ParseEnvelope must run before the version-specific parsers, since it
 * creates the report object they fill. Both parsers share one MailMessage view of the loaded
 * MimeMessage, built on first use. DetectExchangeJournalEnvelope drives the whole path: it detects
 * the type, parses the envelope, gathers sender and recipients into a duplicate-free list and can
 * save the embedded original message.
 */
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Solterix.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Solterix.Mail.ExchangeJournal
{
    public class ExchangeJournalMessage
    {
        /// <summary>
        /// The loaded message; header checks and part extraction read it directly, while body text
        /// is read through mail.
        /// </summary>
        private MimeMessage message;

        /// <summary>
        /// Null until PrepareMailMessage wraps message for body-text access.
        /// </summary>
        private MailMessage mail;

        /// <summary>
        /// Null until ParseEnvelope runs; each ParseEnvelope call replaces it with a fresh, empty
        /// report.
        /// </summary>
        private ExchangeJournalReport exchangeJournalEnvelope;

        /// <summary>
        /// Recomputed from the headers on every read; the 2007 marker is tested first, so a message
        /// carrying both markers counts as a 2007 report.
        /// </summary>
        public ExchangeJournalReportType ReportType
        {
            get
            {
                if (is2007JournalReport())
                {
                    return ExchangeJournalReportType.Exchange2007JournalReport;
                }
                else if (is2003JournalReport())
                {
                    return ExchangeJournalReportType.Exchange2003JournalReport;
                }
                return ExchangeJournalReportType.NoExchangeJournalReport;
            }
        }

        public ExchangeJournalReport ExchangeJournalEnvelope
        {
            get
            {
                return this.exchangeJournalEnvelope;
            }
        }
        
        private string msgFilename = "";

        public ExchangeJournalMessage(string filename)
        {
            msgFilename = filename;

            message = new MimeMessage();
            // The file is read once here; every later check and extraction works on this in-memory
            // copy.
            message.Load(filename);
        }

        private void PrepareMailMessage()
        {
            if (mail == null)
            {
                // Built once and reused, so repeated parses wrap the same MailMessage.
                mail = new MailMessage(message);
            }
        }

        private Boolean is2007JournalReport()
        {
            // Only the presence of the header matters and its value is ignored; names match
            // case-insensitively by lowering.
            return message.Headers.FirstOrDefault(h => h.Name.ToLower() == "x-ms-journal-report") != null;
        }

        private Boolean is2003JournalReport()
        {
            MimeHeader header = message.Headers.FirstOrDefault(h => h.Name.ToLower() == "content-identifier");
            // Both the header name and the value "exjournalreport" match without regard to case.
            return (header != null) && header.Value.ToString().ToLower().Equals("exjournalreport");
        }

        public void ParseEnvelope()
        {
            // Callers must check ReportType first or expect this exception for ordinary messages.
            if (ReportType == ExchangeJournalReportType.NoExchangeJournalReport)
            {
                throw new Exception("Message is *NOT* an exchange journal report!");
            }

            // A fresh report is made each time, so re-parsing discards fields collected by an
            // earlier call.
            exchangeJournalEnvelope = new ExchangeJournalReport();

            switch (ReportType)
            {
                case ExchangeJournalReportType.Exchange2003JournalReport:
                    ParseExchange2003JournalReport();
                    break;
                case ExchangeJournalReportType.Exchange2007JournalReport:
                    ParseExchange2007JournalReport();
                    break;
            }
        }

        /// <summary>
        /// Requires exchangeJournalEnvelope to exist, as created by ParseEnvelope. Unlike the 2007
        /// path, recipients come from a single Recipients header and are validated, and the subject
        /// is taken from the outer report message rather than the body.
        /// </summary>
        public void ParseExchange2003JournalReport()
        {
            PrepareMailMessage();
            // Without body text the report keeps its defaults: empty MessageID and Recipients,
            // null Sender and Subject.
            if (mail.HasBodyText == false)
            {
                return;
            }

            // Reloading the body text as a MIME entity lets its "Name: value" lines be looked up
            // as headers; the text is encoded as UTF-8 first.
            using (Stream memStream = GenerateStreamFromString(mail.BodyText))
            {
                MimeEntity body = new MimeEntity();
                body.Load(memStream);

                // Get sender (originator of the email)
                MimeHeader header = body.Headers.FirstOrDefault(h => h.Name.ToLower() == "sender");
                if (header != null)
                {
                    exchangeJournalEnvelope.Sender = header.Value.ToString();
                }

                // Get message-id
                header = body.Headers.FirstOrDefault(h => h.Name.ToLower() == "message-id");
                if (header != null)
                {
                    exchangeJournalEnvelope.MessageID = header.Value.ToString();
                }

                // Get recipients from the message
                header = body.Headers.FirstOrDefault(h => h.Name.ToLower() == "recipients");
                if (header != null)
                {
                    // Addresses failing Validation.IsValidEmail are dropped without error;
                    // duplicates are kept here, and only DetectExchangeJournalEnvelope removes
                    // them.
                    foreach (MailAddress recipient in new MailAddressCollection(header.Value.ToString()))
                    {
                        if (Validation.IsValidEmail(recipient.Address))
                        {
                            exchangeJournalEnvelope.Recipients.Add(recipient.Address);
                        }
                    }
                }

                // Get subject from the top-level message
                exchangeJournalEnvelope.Subject = message.Subject;
            }
        }

        /// <summary>
        /// Requires exchangeJournalEnvelope to exist, as created by ParseEnvelope. The subject
        /// comes from the body, and recipients come from every To, Cc, Bcc and Recipient line in
        /// that order, without validation; a malformed line makes Parse throw and aborts the rest
        /// of the parse.
        /// </summary>
        public void ParseExchange2007JournalReport()
        {
            PrepareMailMessage();
            if (mail.HasBodyText == false)
            {
                return;
            }

            using (Stream memStream = GenerateStreamFromString(mail.BodyText))
            {
                MimeEntity body = new MimeEntity();
                body.Load(memStream);

                // Get sender (originator of the email)
                MimeHeader header = body.Headers.FirstOrDefault(h => h.Name.ToLower() == "sender");
                if (header != null)
                {
                    exchangeJournalEnvelope.Sender = header.Value.ToString();
                }

                // Get subject
                header = body.Headers.FirstOrDefault(h => h.Name.ToLower() == "subject");
                if (header != null)
                {
                    exchangeJournalEnvelope.Subject = header.Value.ToString();
                }

                // Get message-id
                header = body.Headers.FirstOrDefault(h => h.Name.ToLower() == "message-id");
                if (header != null)
                {
                    exchangeJournalEnvelope.MessageID = header.Value.ToString();
                }

                // Get recipients from the To, Cc, Bcc and Recipient fields
                foreach (MimeHeader recipHeader in body.Headers.Where(h => h.Name.ToLower() == "to"))
                {
                    Exchange2007JournalReportAddress recipientValue = Exchange2007JournalReportAddress.Parse(recipHeader.Value.ToString());
                    exchangeJournalEnvelope.Recipients.Add(recipientValue.RecipientAddress);
                }

                foreach (MimeHeader recipHeader in body.Headers.Where(h => h.Name.ToLower() == "cc"))
                {
                    Exchange2007JournalReportAddress recipientValue = Exchange2007JournalReportAddress.Parse(recipHeader.Value.ToString());
                    exchangeJournalEnvelope.Recipients.Add(recipientValue.RecipientAddress);
                }

                foreach (MimeHeader recipHeader in body.Headers.Where(h => h.Name.ToLower() == "bcc"))
                {
                    Exchange2007JournalReportAddress recipientValue = Exchange2007JournalReportAddress.Parse(recipHeader.Value.ToString());
                    exchangeJournalEnvelope.Recipients.Add(recipientValue.RecipientAddress);
                }

                foreach (MimeHeader recipHeader in body.Headers.Where(h => h.Name.ToLower() == "recipient"))
                {
                    Exchange2007JournalReportAddress recipientValue = Exchange2007JournalReportAddress.Parse(recipHeader.Value.ToString());
                    exchangeJournalEnvelope.Recipients.Add(recipientValue.RecipientAddress);
                }
            }
        }

        public bool ExtractOriginalMessage(string filename)
        {
            // Only top-level parts are searched, and the first message/rfc822 part wins; false
            // means there is no such part and no file is written.
            MimeEntity firstMessageBodyPart = message.Parts.FirstOrDefault(mp => mp.ContentType.MediaType.ToLower().Equals("message/rfc822"));
            if (firstMessageBodyPart != null)
            {
                firstMessageBodyPart.ContentMessage.Save(filename);
                return true;
            }
            return false;
        }

        private MemoryStream GenerateStreamFromString(string value)
        {
            // A null body becomes an empty stream instead of an exception.
            return new MemoryStream(Encoding.UTF8.GetBytes(value ?? ""));
        }

        /// <summary>
        /// journalACL is always assigned, and it is empty for non-reports; orgMailFile is only
        /// read, and null skips extraction.
        /// </summary>
        public static void DetectExchangeJournalEnvelope(string mailFilename, out ExchangeJournalReportType reportType, out string[] journalACL, ref string orgMailFile)
        {
            List<string> acl = new List<string>();

            // Load email file
            ExchangeJournalMessage message = new ExchangeJournalMessage(mailFilename);

            // Detect report type
            reportType = message.ReportType;

            // Message is NOT an journal report, no additional action needed
            if (message.ReportType == ExchangeJournalReportType.NoExchangeJournalReport)
            {
                journalACL = acl.ToArray();
                return;
            }

            // Process envelope message
            message.ParseEnvelope();

            // Add sender address to ACL
            if (message.ExchangeJournalEnvelope.Sender != null && !acl.Contains(message.ExchangeJournalEnvelope.Sender))
            {
                acl.Add(message.ExchangeJournalEnvelope.Sender);
            }
            
            // Add recipients to ACL
            foreach (string recipient in message.ExchangeJournalEnvelope.Recipients)
            {
                // An exact, case-sensitive Contains keeps first-seen order without duplicates;
                // sender "b" with recipients ["a", "b", "a"] gives ["b", "a"].
                if (!acl.Contains(recipient))
                {
                    acl.Add(recipient);
                }
            }

            journalACL = acl.ToArray();

            // Extract original message from envelope
            if (orgMailFile != null)
            {
                // The boolean result is ignored, so a report without an embedded message leaves no
                // file and raises no error.
                message.ExtractOriginalMessage(orgMailFile);
            }
        }
    }
}
