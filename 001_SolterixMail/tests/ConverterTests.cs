/*
 * Checks MailConverter in both directions: MSG to MIME, with and without a DN map and a
 * replacement subject, the switch to the second converter when the first throws, sent-on-behalf
 * senders, and MIME to MSG. It also checks how LegacyExchangeDNMap reads its file. xUnit builds a
 * new class instance for every test, so each test gets a fresh TestFiles folder.
 */
using System.IO;
using System.Linq;
using MimeKit;
using MsgKit;
using MsgKit.Enums;
using Solterix.Mail.Converter;
using Xunit;

namespace Solterix.Mail.Tests
{
    public class ConverterTests
    {
        /// <summary>
        /// Used both as the sender DN written into the MSG and as a map key, so the mapping tests
        /// can match it exactly.
        /// </summary>
        private const string JdoeDn = "/O=ORG/OU=EXCHANGE/CN=RECIPIENTS/CN=JDOE";
        private readonly TestFiles files = new TestFiles();

        /// <summary>
        /// Mixes Exchange DNs with one plain SMTP recipient (Bob) across To, Cc and Bcc. Bob has no
        /// map entry, so he shows that SMTP addresses pass through unmapped.
        /// </summary>
        private string ExchangeMsg() => files.Msg("in.msg", JdoeDn,
            (RecipientType.To, "/O=ORG/OU=EXCHANGE/CN=RECIPIENTS/CN=ALICE", "Alice", AddressType.Ex),
            (RecipientType.Cc, "bob@example.com", "Bob", AddressType.Smtp),
            (RecipientType.Cc, "/O=ORG/OU=EXCHANGE/CN=RECIPIENTS/CN=CAROL", "Carol", AddressType.Ex),
            (RecipientType.Bcc, "/O=ORG/OU=EXCHANGE/CN=RECIPIENTS/CN=DAVE", "Dave", AddressType.Ex));

        [Fact]
        public void OutlookToMime_MapsExchangeSenderAndRecipientsByType_AndReplacesSubject()
        {
            // Map lines are "DN|address". Alice's key is written in lowercase and the sender's
            // address in mixed case, so the asserts below show that keys match without regard to
            // case and that addresses come out lowercased.
            string map = files.Write("map.txt", JdoeDn + "|John.Doe@Example.com\n/o=org/ou=exchange/cn=recipients/cn=alice|alice@example.com\n"
                + "/O=ORG/OU=EXCHANGE/CN=RECIPIENTS/CN=CAROL|carol@example.com\n/O=ORG/OU=EXCHANGE/CN=RECIPIENTS/CN=DAVE|dave@example.com\n");
            string eml = files.PathOf("out.eml");

            // The third argument is the new subject and the fourth is the map file path.
            MailConverter.OutlookMessageToMimeMessage(ExchangeMsg(), eml, "New subject", map);

            MimeMessage mime = MimeMessage.Load(eml);
            Assert.Equal("New subject", mime.Subject);
            Assert.Equal("john.doe@example.com", mime.From.Mailboxes.Single().Address);
            Assert.Equal(new[] { "alice@example.com" }, mime.To.Mailboxes.Select(m => m.Address));
            // Recipient order inside a header is kept: Bob, who is SMTP, stays ahead of Carol,
            // whose DN is mapped.
            Assert.Equal(new[] { "bob@example.com", "carol@example.com" }, mime.Cc.Mailboxes.Select(m => m.Address));
            Assert.Equal(new[] { "dave@example.com" }, mime.Bcc.Mailboxes.Select(m => m.Address));
            // No header named X-Outlook… may be left in the converted message.
            Assert.DoesNotContain(mime.Headers, h => h.Field.StartsWith("X-Outlook"));
        }

        [Fact]
        public void OutlookToMime_WithoutMap_KeepsDnAndLoadedSubject()
        {
            string eml = files.PathOf("out.eml");

            // A null subject keeps the one stored in the MSG. Without a map, the sender's Exchange
            // DN is written as the address.
            MailConverter.OutlookMessageToMimeMessage(ExchangeMsg(), eml, null);

            MimeMessage mime = MimeMessage.Load(eml);
            Assert.Equal("Loaded subject", mime.Subject);
            Assert.Equal(JdoeDn, mime.From.Mailboxes.Single().Address);
            Assert.Equal("Alice", mime.To.Mailboxes.Single().Name);
        }

        [Fact]
        public void OutlookToMime_FallsBackToIndependentsoft_WhenRebexFails()
        {
            // The Rebex stand-in's address rule (MimeKit's) makes no address of a DN with spaces;
            // the Independentsoft stand-in writes it as it stands.
            string dn = "/O=First Organization/OU=Exchange Administrative Group/CN=Recipients/CN=jdoe";
            string msg = files.Msg("in.msg", dn, (RecipientType.To, "bob@example.com", "Bob", AddressType.Smtp));
            string eml = files.PathOf("out.eml");

            // Calling the Rebex path on its own proves it throws for this DN, so the success on
            // the next line can only come from the fallback path.
            Assert.ThrowsAny<System.Exception>(() => MailConverter.OutlookMessageToMimeMessage_Rebex(msg, eml, null));
            MailConverter.OutlookMessageToMimeMessage(msg, eml, "New subject");

            MimeMessage mime = MimeMessage.Load(eml);
            Assert.Equal("New subject", mime.Subject);
            // Checked on the raw From header text, because that DN does not parse as a mailbox.
            Assert.Contains("<" + dn + ">", mime.Headers[HeaderId.From]);
            Assert.Equal("bob@example.com", mime.To.Mailboxes.Single().Address);
        }

        [Fact]
        public void OutlookToMime_Independentsoft_MapsAddresses()
        {
            string map = files.Write("map.txt", JdoeDn + "|jdoe@example.com\n");
            string eml = files.PathOf("out.eml");

            // Only the sender is in this map, so Carol's DN below shows that unmapped DNs are kept
            // as they are.
            MailConverter.OutlookMessageToMimeMessage_Independentsoft(ExchangeMsg(), eml, null, map);

            MimeMessage mime = MimeMessage.Load(eml);
            Assert.Equal("jdoe@example.com", mime.From.Mailboxes.Single().Address);
            Assert.Equal(new[] { "bob@example.com", "/O=ORG/OU=EXCHANGE/CN=RECIPIENTS/CN=CAROL" }, mime.Cc.Mailboxes.Select(m => m.Address));
        }

        [Fact]
        public void OutlookToMime_SentOnBehalf_FromIsTheRepresented_SenderWhoSentIt()
        {
            string msg = files.PathOf("in.msg");
            // The MSG is sent by the assistant on behalf of the boss. Both converters are expected
            // to put the represented person in From and the actual sender in Sender.
            using (Email email = new Email(new Sender("assistant@corp.example", "Assistant", AddressType.Smtp, MessageFormat.TextAndHtml, false, true),
                new Representing("boss@corp.example", "The Boss", AddressType.Smtp), "On behalf", false, false, false))
                email.Save(msg);

            MailConverter.OutlookMessageToMimeMessage(msg, files.PathOf("rebex.eml"), null);
            MailConverter.OutlookMessageToMimeMessage_Independentsoft(msg, files.PathOf("independentsoft.eml"), null);

            foreach (string eml in new[] { "rebex.eml", "independentsoft.eml" })
            {
                MimeMessage mime = MimeMessage.Load(files.PathOf(eml));
                Assert.Equal("boss@corp.example", mime.From.Mailboxes.Single().Address);
                Assert.Equal("assistant@corp.example", mime.Sender.Address);
            }
        }

        [Fact]
        public void OutlookToMime_RethrowsWhenBothConvertersFail()
        {
            // Both paths fail on a missing input file, and the FileNotFoundException reaches the
            // caller unwrapped.
            Assert.Throws<FileNotFoundException>(() => MailConverter.OutlookMessageToMimeMessage(files.PathOf("missing.msg"), files.PathOf("out.eml"), null));
        }

        [Fact]
        public void MimeToOutlook_WritesMsg()
        {
            // Write turns the \n line ends into CRLF, so the MIME parser sees standard line ends.
            string eml = files.Write("in.eml", "From: Sender <sender@example.com>\nTo: one@example.com\nSubject: Round trip\n\nHello\n");
            string msg = files.PathOf("out.msg");

            MailConverter.MimeMessageToOutlookMessage(eml, msg);

            using (MsgReader.Outlook.Storage.Message message = new MsgReader.Outlook.Storage.Message(msg))
            {
                Assert.Equal("Round trip", message.Subject);
                Assert.Equal("one@example.com", message.Recipients.Single().Email);
            }
        }

        [Fact]
        public void LegacyExchangeDNMap_NormalisesKeys_FirstAddressWins_SkipsLinesWithoutBar()
        {
            // One key is padded with spaces and a NUL, and a second line repeats it in another
            // case. One line has no bar, and one has two bars, split only at the first into "a|b".
            string file = files.Write("map.txt", " /O=Org/CN=AbC\0 |First@Example.com\n/o=org/cn=abc|second@example.com\nno bar here\n/o=org/cn=x|a|b\n");

            LegacyExchangeDNMap map = LegacyExchangeDNMap.FromFile(file);

            // The first of the two equal keys wins, and its address is lowercased.
            Assert.Equal("first@example.com", map.GetAddress("/o=org/cn=abc"));
            Assert.Equal("a|b", map.GetAddress("/O=ORG/CN=X"));
            Assert.False(map.HasLegacyExchangeDN("no bar here"));
            // A missing map file gives an empty map instead of an exception.
            Assert.Null(LegacyExchangeDNMap.FromFile(files.PathOf("missing.txt")).GetAddress("/o=org/cn=abc"));
        }
    }
}
