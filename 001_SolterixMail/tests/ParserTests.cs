/*
 * Parses one fixed multipart mail through RebexMailParser wrapped in FaultTolerantMailParser and
 * checks headers, bodies, attachment ids, saving and the ACL. A parser that throws on every member
 * checks the wrapper's fallback values. The last test covers EmailAddress parsing and formatting.
 */
using System;
using System.IO;
using System.Linq;
using Solterix.Mail.Parser;
using Xunit;

namespace Solterix.Mail.Tests
{
    public class ParserTests
    {
        private readonly TestFiles files = new TestFiles();

        /// <summary>
        /// The nesting is mixed &gt; related &gt; alternative. The HTML body points to the PNG
        /// through cid:img1@x, which makes the PNG an embedded resource, while data.bin is a real
        /// attachment. X-RDX-ACL holds one entry that is not an address.
        /// </summary>
        private const string Mail = @"From: ""Sender Person"" <sender@example.com>
Sender: sender@example.com
To: Rcpt One <one@example.com>, two@example.org
Cc: three@example.net
Bcc: hidden@example.com
Subject: Test mail
Date: Tue, 01 Dec 2026 10:00:00 +0100
Message-ID: <abc123@example.com>
In-Reply-To: <prev@example.com>
X-RDX-ACL: acl1@example.com, not-an-address, Some One <acl2@example.com>
MIME-Version: 1.0
Content-Type: multipart/mixed; boundary=""b1""

--b1
Content-Type: multipart/related; boundary=""b2""

--b2
Content-Type: multipart/alternative; boundary=""b3""

--b3
Content-Type: text/plain; charset=utf-8

Hello plain
--b3
Content-Type: text/html; charset=utf-8

<html><body><img src=""cid:img1@x""></body></html>
--b3--
--b2
Content-Type: image/png; name=""pic.png""
Content-ID: <img1@x>
Content-Transfer-Encoding: base64

iVBORw0KGgo=
--b2--
--b1
Content-Type: application/octet-stream; name=""data.bin""
Content-Disposition: attachment; filename=""data.bin""
Content-Transfer-Encoding: base64

AQIDBAU=
--b1--
";

        [Fact]
        public void ParsesFieldsBodiesAttachmentsAndAcl()
        {
            using (FaultTolerantMailParser parser = new FaultTolerantMailParser(new RebexMailParser(files.Write("mail.eml", Mail))))
            {
                Assert.Equal("<abc123@example.com>", parser.MessageID);
                Assert.Equal("<prev@example.com>", parser.InReplyTo);
                // Sender comes from the From mailbox with its display name, not from the bare
                // Sender header.
                Assert.Equal("Sender Person <sender@example.com>", parser.Sender.ToString());
                Assert.Equal(new[] { "one@example.com", "two@example.org" }, parser.Recipients.Select(r => r.Address));
                Assert.Equal("three@example.net", parser.CcRecipients.Single().Address);
                Assert.Equal("hidden@example.com", parser.BccRecipients.Single().Address);
                // The expected value is the header's wall-clock time, with no shift for the +0100
                // offset.
                Assert.Equal(new DateTime(2026, 12, 1, 10, 0, 0), parser.Date);
                Assert.Equal("Test mail", parser.Subject);

                Assert.True(parser.GetPlainTextBodyAsFile(files.PathOf("body.txt")));
                Assert.Equal("Hello plain", File.ReadAllText(files.PathOf("body.txt")).Trim());
                Assert.True(parser.GetHtmlTextBodyAsFile(files.PathOf("body.html")));

                IMailParser mail = parser.MailParser;
                Attachment[] attachments = mail.Attachments;
                // Attachments get ids "Att:n" and embedded resources "Res:n", each numbered from
                // 0, with attachments listed first.
                Assert.Equal(new[] { "Att:0", "Res:0" }, attachments.Select(a => a.Id));
                // Size is the decoded length, the five bytes checked after saving.
                Assert.Equal(("data.bin", 5L, false), (attachments[0].FileName, attachments[0].Size, attachments[0].EmbeddedResource));
                Assert.Equal(("img1@x", "image/png", true), (attachments[1].ContentId, attachments[1].ContentType, attachments[1].EmbeddedResource));
                mail.SaveAttachment("Att:0", files.PathOf("data.bin"));
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(files.PathOf("data.bin")));
                // Res:1 does not exist, since there is only one resource.
                Assert.Throws<IndexOutOfRangeException>(() => mail.SaveAttachment("Res:1", files.PathOf("x")));

                // A lowercase field name still finds the Subject header.
                Assert.Equal(new[] { "Test mail" }, mail.GetHeaderValues("subject"));
                // The ACL is built in this order: sender, To, Cc, Bcc, then the X-RDX-ACL entries.
                // Display names are stripped and "not-an-address" is dropped.
                Assert.Equal(new[] { "sender@example.com", "one@example.com", "two@example.org", "three@example.net", "hidden@example.com", "acl1@example.com", "acl2@example.com" }, mail.GetAcl());
            }
        }

        /// <summary>
        /// Every member throws FormatException, so the next test can see what the wrapper returns
        /// instead of each value.
        /// </summary>
        private class BrokenParser : IMailParser
        {
            public string MessageID => throw new FormatException();
            public string InReplyTo => throw new FormatException();
            public EmailAddress Sender => throw new FormatException();
            public EmailAddress[] Recipients => throw new FormatException();
            public EmailAddress[] CcRecipients => throw new FormatException();
            public EmailAddress[] BccRecipients => throw new FormatException();
            public DateTime Date => throw new FormatException();
            public string Subject => throw new FormatException();
            public Attachment[] Attachments => throw new FormatException();
            public bool HasPlainTextBody => throw new FormatException();
            public bool HasHtmlTextBody => throw new FormatException();
            public bool HasAttachments => throw new FormatException();
            public string GetPlainTextBody() => throw new FormatException();
            public string GetHtmlTextBody() => throw new FormatException();
            public string[] GetHeaderValues(string fieldName) => throw new FormatException();
            public string[] GetAcl() => throw new FormatException();
            public void SaveAttachment(string attachmentId, string filename) => throw new FormatException();
        }

        [Fact]
        public void FaultTolerantParser_SwallowsParserErrors()
        {
            FaultTolerantMailParser parser = new FaultTolerantMailParser(new BrokenParser());

            // The fallbacks are null for strings and addresses, an empty array for lists,
            // DateTime.MinValue for the date, and false for body files.
            Assert.Null(parser.MessageID);
            Assert.Null(parser.Sender);
            Assert.Empty(parser.Recipients);
            Assert.Equal(DateTime.MinValue, parser.Date);
            Assert.False(parser.GetPlainTextBodyAsFile(files.PathOf("body.txt")));
        }

        [Fact]
        public void EmailAddress_ParsesNameAndAddress_AndFormats()
        {
            EmailAddress named = new EmailAddress("John Doe <john@example.com>");
            EmailAddress bare = new EmailAddress("jane@example.org");

            Assert.Equal(("John Doe", "john@example.com", "example.com"), (named.DisplayName, named.Address, named.Domain));
            // The title attribute appears only when there is a display name, which then becomes
            // the link text.
            Assert.Equal("<a href=\"mailto:john@example.com\" title=\"john@example.com\">John Doe</a>", named.GetMailToLink());
            Assert.Equal("<a href=\"mailto:jane@example.org\">jane@example.org</a>", bare.GetMailToLink());
            Assert.Equal("<jane@example.org>", bare.ToString());
            // An address with no @ gives an empty Domain, not null.
            Assert.Equal("", new EmailAddress { Address = "no-domain" }.Domain);
        }
    }
}
