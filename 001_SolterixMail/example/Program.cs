/*
 * Runs one mail-library job chosen by the first command-line argument and prints its results to
 * the console. Main matches the command together with the number of arguments. An unknown command
 * or a wrong count falls through to a usage line on standard error and exit code 2. Parse wraps
 * the parser in FaultTolerantMailParser, prints the header fields, then writes the bodies and
 * attachments into the output folder.
 */
using System;
using System.IO;
using Solterix.Mail;
using Solterix.Mail.Converter;
using Solterix.Mail.ExchangeJournal;
using Solterix.Mail.Parser;

namespace Solterix.Mail.Example
{
    /// <summary>
    /// One command for each job of the mail library; see the README for how to run them.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Gives log4net a basic console configuration before any library code runs, so that
            // its log calls have somewhere to go.
            log4net.Config.BasicConfigurator.Configure();
            // With no arguments the command is the empty string, which matches no case and so
            // reaches the usage message.
            string command = args.Length > 0 ? args[0] : "";
            switch (command)
            {
                // The when clauses guard the argument count, so indexing args inside each case
                // cannot go out of range; a known command with too few arguments prints usage.
                case "msg2mime" when args.Length >= 3:
                    // The optional subject (args[3]) and DN map file (args[4]) are passed as null
                    // when they are not given.
                    MailConverter.OutlookMessageToMimeMessage(args[1], args[2], args.Length > 3 ? args[3] : null, args.Length > 4 ? args[4] : null);
                    Console.WriteLine("Written " + args[2]);
                    return 0;
                case "mime2msg" when args.Length == 3:
                    MailConverter.MimeMessageToOutlookMessage(args[1], args[2]);
                    Console.WriteLine("Written " + args[2]);
                    return 0;
                case "parse" when args.Length == 3:
                    Parse(args[1], args[2]);
                    return 0;
                case "journal" when args.Length >= 2:
                    ExchangeJournalReportType reportType;
                    string[] acl;
                    // The path for the extracted original is optional and null when absent; it
                    // goes in by ref, so the call can replace it.
                    string original = args.Length > 2 ? args[2] : null;
                    ExchangeJournalMessage.DetectExchangeJournalEnvelope(args[1], out reportType, out acl, ref original);
                    Console.WriteLine("Type: " + reportType);
                    Console.WriteLine("ACL: " + string.Join(", ", acl));
                    return 0;
                case "batv" when args.Length == 2:
                    Console.WriteLine("Tagged: " + BATV.IsTaggedAddress(args[1]));
                    // RemoveTag returns an untagged address unchanged, so this line prints a
                    // usable address either way.
                    Console.WriteLine("Address: " + BATV.RemoveTag(args[1]));
                    return 0;
                case "txid" when args.Length == 2:
                    Console.WriteLine(MailUtils.CalculateTransactionID(args[1]));
                    return 0;
                case "address" when args.Length == 2:
                    // The constructor splits a "Name <addr>" string into display name and address;
                    // Domain is the part after the @.
                    EmailAddress address = new EmailAddress(args[1]);
                    Console.WriteLine("Address: " + address.Address);
                    Console.WriteLine("Domain: " + address.Domain);
                    Console.WriteLine("Text: " + address);
                    Console.WriteLine("Link: " + address.GetMailToLink());
                    return 0;
            }
            // Exit code 2 tells a calling script that the arguments were wrong, as distinct from
            // success (0).
            Console.Error.WriteLine("usage: msg2mime IN.msg OUT.eml [SUBJECT [DNMAP]] | mime2msg IN.eml OUT.msg | parse MAIL OUTDIR"
                + " | journal MAIL [ORIGINAL.eml] | batv ADDRESS | txid MESSAGE-ID | address \"Name <addr>\"");
            return 2;
        }

        private static void Parse(string mailFile, string outDir)
        {
            // Created first because both body files and every attachment are written into this
            // folder.
            Directory.CreateDirectory(outDir);
            using (FaultTolerantMailParser parser = new FaultTolerantMailParser(new RebexMailParser(mailFile)))
            {
                Console.WriteLine("Message-ID: " + parser.MessageID);
                Console.WriteLine("In-Reply-To: " + parser.InReplyTo);
                Console.WriteLine("Sender: " + parser.Sender);
                // The generic Join overload calls ToString on each EmailAddress, which gives the
                // "Name <addr>" form.
                Console.WriteLine("To: " + string.Join<EmailAddress>(", ", parser.Recipients));
                Console.WriteLine("Cc: " + string.Join<EmailAddress>(", ", parser.CcRecipients));
                Console.WriteLine("Bcc: " + string.Join<EmailAddress>(", ", parser.BccRecipients));
                Console.WriteLine("Date: " + parser.Date);
                Console.WriteLine("Subject: " + parser.Subject);
                Console.WriteLine("Transaction: " + MailUtils.CalculateTransactionID(parser.MessageID));
                Console.WriteLine("ACL: " + string.Join(", ", parser.MailParser.GetAcl()));
                // Prints the boolean the call returns, which is true when the body was written to
                // the file.
                Console.WriteLine("Text body: " + parser.GetPlainTextBodyAsFile(Path.Combine(outDir, "body.txt")));
                Console.WriteLine("HTML body: " + parser.GetHtmlTextBodyAsFile(Path.Combine(outDir, "body.html")));
                foreach (Attachment attachment in parser.MailParser.Attachments)
                {
                    Console.WriteLine("Attachment {0}: {1} ({2}, {3} bytes, inline: {4})", attachment.Id, attachment.DisplayName, attachment.ContentType, attachment.Size, attachment.EmbeddedResource);
                    // Attachments are saved by Id. Path.GetFileName drops any directory part of
                    // the attachment's file name, so the file is written inside outDir.
                    parser.MailParser.SaveAttachment(attachment.Id, Path.Combine(outDir, Path.GetFileName(attachment.FileName)));
                }
            }
        }
    }
}
