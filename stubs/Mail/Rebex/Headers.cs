// Stand-in for Rebex.Mime.Headers (a paid component): only the members that Solterix.Mail calls,
// written on MimeKit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using MimeKit;

namespace Rebex.Mime.Headers
{
    public class MimeHeader
    {
        internal readonly Header Header;

        internal MimeHeader(Header header)
        {
            Header = header;
        }

        public string Name => Header.Field;

        /// <summary>The decoded, unfolded header text.</summary>
        public object Value => (Header.Value ?? "").Trim();
    }

    /// <summary>
    /// The headers of a message, followed by those of its body (where MimeKit keeps the Content-*
    /// headers). Names compare case-insensitively.
    /// </summary>
    public class MimeHeaderCollection : IEnumerable<MimeHeader>
    {
        private readonly HeaderList[] lists;

        internal MimeHeaderCollection(params HeaderList[] lists)
        {
            this.lists = lists.Where(l => l != null).ToArray();
        }

        public MimeHeader this[string name] => this.FirstOrDefault(h => string.Equals(h.Name, name, StringComparison.OrdinalIgnoreCase));

        public void Remove(MimeHeader header)
        {
            foreach (HeaderList list in lists)
                list.Remove(header.Header);
        }

        public IEnumerator<MimeHeader> GetEnumerator() => lists.SelectMany(l => l).Select(h => new MimeHeader(h)).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class MailAddress
    {
        internal readonly MailboxAddress Mailbox;

        internal MailAddress(MailboxAddress mailbox)
        {
            Mailbox = mailbox;
        }

        /// <summary>Parses "Display Name &lt;address&gt;" or a bare address.</summary>
        public MailAddress(string address) : this(MailboxAddress.Parse(address))
        {
        }

        /// <summary>Throws a MimeKit.ParseException when the address is no valid addr-spec.</summary>
        public MailAddress(string address, string displayName) : this(new MailboxAddress(displayName ?? "", address))
        {
        }

        public string Address => Mailbox.Address;

        public string DisplayName => Mailbox.Name ?? "";
    }

    /// <summary>A live view of an address list: changes go to the list it was made from.</summary>
    public class MailAddressCollection : IEnumerable<MailAddress>
    {
        private readonly InternetAddressList list;

        internal MailAddressCollection(InternetAddressList list)
        {
            this.list = list;
        }

        /// <summary>
        /// Parses a comma-separated address list. Where the text as a whole doesn't parse, the
        /// entries that do are kept.
        /// </summary>
        public MailAddressCollection(string addresses)
        {
            if (InternetAddressList.TryParse(addresses ?? "", out list))
                return;
            list = new InternetAddressList();
            // Commas inside quoted display names don't separate entries.
            foreach (string entry in Regex.Split(addresses, ",(?=(?:[^\"]*\"[^\"]*\")*[^\"]*$)"))
            {
                InternetAddressList parsed;
                if (InternetAddressList.TryParse(entry, out parsed))
                    list.AddRange(parsed);
            }
        }

        public int Count => list.Mailboxes.Count();

        public MailAddress this[int index] => this.ElementAt(index);

        public void Add(MailAddress address) => list.Add(address.Mailbox);

        public void Clear() => list.Clear();

        public IEnumerator<MailAddress> GetEnumerator() => list.Mailboxes.Select(m => new MailAddress(m)).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class MessageId
    {
        public MessageId(string id)
        {
            Id = "<" + id.Trim('<', '>') + ">";
        }

        /// <summary>The id in angle brackets.</summary>
        public string Id { get; }
    }

    public class ContentId
    {
        public ContentId(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }

    public class ContentType
    {
        public ContentType(string mediaType)
        {
            MediaType = mediaType;
        }

        /// <summary>The whole "type/subtype".</summary>
        public string MediaType { get; }
    }

    public class MailDateTime
    {
        public MailDateTime(DateTimeOffset date)
        {
            OriginalTime = date.DateTime;
        }

        /// <summary>The time as the header states it, in the sender's time zone.</summary>
        public DateTime OriginalTime { get; }
    }
}
