/*
 * Gives each test a unique folder under the temp path and writes input files there: text with CRLF
 * line ends, or an MSG file from an Exchange (EX) sender built with MsgKit.
 */
using System;
using System.IO;
using MsgKit;
using MsgKit.Enums;

namespace Solterix.Mail.Tests
{
    /// <summary>Input files made for a test in a folder of its own.</summary>
    internal class TestFiles
    {
        /// <summary>
        /// A new GUID per instance keeps the files of concurrent or repeated tests apart.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "solterix-tests-" + Guid.NewGuid().ToString("N"));

        public TestFiles()
        {
            Directory.CreateDirectory(Folder);
        }

        public string PathOf(string name) => Path.Combine(Folder, name);

        public string Write(string name, string text)
        {
            // CRLF is first reduced to LF and then every LF widened to CRLF, so existing CRLF
            // pairs do not get a second CR.
            File.WriteAllText(PathOf(name), text.Replace("\r\n", "\n").Replace("\n", "\r\n"));
            return PathOf(name);
        }

        /// <summary>An MSG file from an EX sender; each recipient is (type, address, name, address type).</summary>
        public string Msg(string name, string senderDn, params (RecipientType type, string email, string name, AddressType addressType)[] recipients)
        {
            // The subject "Loaded subject" is the one the converter tests expect to survive when
            // no new subject is given.
            using (Email email = new Email(new Sender(senderDn, "John Doe", AddressType.Ex, MessageFormat.TextAndHtml, false, true), "Loaded subject", false, false, false))
            {
                foreach (var r in recipients)
                    email.Recipients.AddRecipient(r.email, r.name, r.addressType, r.type, MapiObjectType.MAPI_MAILUSER, RecipientRowDisplayType.MessagingUser);
                email.BodyText = "Body text";
                email.Save(PathOf(name));
            }
            return PathOf(name);
        }
    }
}
