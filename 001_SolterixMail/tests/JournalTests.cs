/*
 * Builds Exchange journal reports and checks ExchangeJournalMessage on them: detecting the report
 * type from a top header, reading the envelope text part, and extracting the attached original. It
 * also checks that a plain mail gives no report type and an empty ACL, and that malformed
 * envelopes throw.
 */
using System;
using System.IO;
using Solterix.Mail.ExchangeJournal;
using Xunit;

namespace Solterix.Mail.Tests
{
    public class JournalTests
    {
        private readonly TestFiles files = new TestFiles();

        /// <summary>
        /// The first line is the type-marking header. The first part is the text/plain envelope and
        /// the second is the message/rfc822 original; Write converts line ends to CRLF.
        /// </summary>
        private string Report(string topHeader, string envelope) => files.Write("report.eml", topHeader + @"
From: journal@example.com
Subject: Journal report
MIME-Version: 1.0
Content-Type: multipart/mixed; boundary=""jb""

--jb
Content-Type: text/plain; charset=us-ascii

" + envelope + @"

--jb
Content-Type: message/rfc822

From: sender@example.com
Subject: Original subject

Original body
--jb--
");

        [Fact]
        public void Exchange2007Report_ReadsEnvelopeAndExtractsOriginal()
        {
            // In the 2007 form, entries prefixed "Forwarded:" or "Expanded:" are not counted as
            // recipients, so only one, two and three are expected.
            string file = Report("X-MS-Journal-Report:", "Sender: sender@example.com\nSubject: Original subject\nMessage-Id: <orig@example.com>\n"
                + "To: one@example.com\nCc: two@example.com, Forwarded: list@example.com\nRecipient: three@example.com, Expanded: group@example.com");
            ExchangeJournalMessage message = new ExchangeJournalMessage(file);

            // Parses the envelope; ReportType and ExchangeJournalEnvelope are read afterwards.
            message.ParseEnvelope();

            Assert.Equal(ExchangeJournalReportType.Exchange2007JournalReport, message.ReportType);
            Assert.Equal("Original subject", message.ExchangeJournalEnvelope.Subject);
            Assert.Equal("<orig@example.com>", message.ExchangeJournalEnvelope.MessageID);
            Assert.Equal(new[] { "one@example.com", "two@example.com", "three@example.com" }, message.ExchangeJournalEnvelope.Recipients);
            Assert.True(message.ExtractOriginalMessage(files.PathOf("original.eml")));
            Assert.Contains("Original body", File.ReadAllText(files.PathOf("original.eml")));
        }

        [Fact]
        public void Exchange2003Report_LeavesOutInvalidRecipients()
        {
            // Content-Identifier: ExJournalReport marks the 2003 form, whose Recipients line holds
            // one entry that is not an address.
            string file = Report("Content-Identifier: ExJournalReport", "Sender: sender@example.com\nMessage-ID: <orig@example.com>\nRecipients: one@example.com, two@example.com, not valid");
            ExchangeJournalReportType type;
            string[] acl;
            string original = files.PathOf("original.eml");

            ExchangeJournalMessage.DetectExchangeJournalEnvelope(file, out type, out acl, ref original);

            Assert.Equal(ExchangeJournalReportType.Exchange2003JournalReport, type);
            // The ACL lists the sender first, then the valid recipients; "not valid" is left out
            // without an error.
            Assert.Equal(new[] { "sender@example.com", "one@example.com", "two@example.com" }, acl);
            // The original is written to the path passed by ref.
            Assert.True(File.Exists(original));
        }

        [Fact]
        public void PlainMail_IsNoReport_AndInvalid2007AddressThrows()
        {
            string plain = files.Write("plain.eml", "From: a@example.com\nSubject: hi\n\nbody\n");
            ExchangeJournalReportType type;
            string[] acl;
            string original = null;

            ExchangeJournalMessage.DetectExchangeJournalEnvelope(plain, out type, out acl, ref original);

            // A plain mail gives an empty ACL, not null.
            Assert.Equal(ExchangeJournalReportType.NoExchangeJournalReport, type);
            Assert.Empty(acl);
            // Assert.Throws requires exactly System.Exception, not a subclass.
            Assert.Throws<Exception>(() => new ExchangeJournalMessage(plain).ParseEnvelope());
            // Unlike the 2003 case, an unparseable entry in a 2007 To line makes ParseEnvelope
            // throw.
            ExchangeJournalMessage broken = new ExchangeJournalMessage(Report("X-MS-Journal-Report:", "Sender: s@example.com\nTo: one@example.com, no-colon"));
            Assert.Throws<Exception>(() => broken.ParseEnvelope());
        }
    }
}
