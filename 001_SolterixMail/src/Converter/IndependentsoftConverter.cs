/*
 * Converts an Outlook MSG file into a MIME file with the Independentsoft library and, when an
 * Exchange DN map is set, rewrites the sender and recipient headers. Convert first saves the
 * library's MIME output. Only if exchangeDNMap is non-null does it map every mailbox through
 * ReplaceLegacyDnAddress into the fields below, reload the saved file with Rebex, replace its
 * address headers and save it over the same file. The static OutlookMessageToMimeMessage overloads
 * each build a fresh converter, so the address fields never carry over between messages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Independentsoft.Email.Mime;
using Independentsoft.Msg;
using Solterix.Mail.Parser;
using log4net;

namespace Solterix.Mail.Converter
{
	internal class IndependentsoftConverter : BaseConverter
	{
		/// <summary>
		/// Addresses filled by Convert from the Independentsoft message and then written into the
		/// Rebex message in the second pass.
		/// </summary>
		private EmailAddress Sender;
		private EmailAddress From;
		private List<EmailAddress> To = new List<EmailAddress>();
		private List<EmailAddress> Cc = new List<EmailAddress>();
		private List<EmailAddress> Bcc = new List<EmailAddress>();

		internal IndependentsoftConverter() : base()
		{

		}

		/// <summary>
		/// Builds an address with NUL characters stripped from name and address, and turns a null
		/// name or address into an empty string. If GetSmtpAddressByExchangeDn returns a value,
		/// that value replaces the raw address as it is, without NUL stripping.
		/// </summary>
		private EmailAddress ReplaceLegacyDnAddress(Independentsoft.Email.Mime.Mailbox mailbox)
		{		
			string displayName = "";
			if (mailbox.Name != null)
			{
				displayName = mailbox.Name.Replace("\0", string.Empty);
			}

			string emailAddress = "";
			if (mailbox.EmailAddress != null)
			{
				string smtpAddress = GetSmtpAddressByExchangeDn(mailbox.EmailAddress);
				if (smtpAddress != null)
				{
					emailAddress = smtpAddress;
				}
				else
				{
					emailAddress = mailbox.EmailAddress.Replace("\0", string.Empty);
				}
			}

			return new EmailAddress()
			{
				DisplayName = displayName,
				Address = emailAddress
			};
		}

		private List<EmailAddress> ReplaceLegacyDnAddresses(Independentsoft.Email.Mime.MailboxCollection mailboxCollection)
		{
			List<EmailAddress> emailAddressList = new List<EmailAddress>();
			// Keeps the order of the collection; an empty collection gives an empty list.
			foreach (Independentsoft.Email.Mime.Mailbox mailbox in mailboxCollection)
			{
				emailAddressList.Add(ReplaceLegacyDnAddress(mailbox));
			}
			return emailAddressList;
		}


		internal void Convert(string outlookFilename, string mimeFilename, string olkSubject)
		{
			Independentsoft.Email.Mime.Message mimeMessage = new Independentsoft.Msg.Message(outlookFilename).ConvertToMimeMessage();
			if (olkSubject != null)
				mimeMessage.Subject = olkSubject;
			// The file must be saved here because the Rebex pass below reloads it from
			// mimeFilename; without a map this is the final output.
			mimeMessage.Save(mimeFilename, true);

			// replace legacy exchange addresses
			if (exchangeDNMap != null)
			{
				if (mimeMessage.Sender != null)
					Sender = ReplaceLegacyDnAddress(mimeMessage.Sender);
				if (mimeMessage.From != null)
					From = ReplaceLegacyDnAddress(mimeMessage.From);
				To = ReplaceLegacyDnAddresses(mimeMessage.To);
				Cc = ReplaceLegacyDnAddresses(mimeMessage.Cc);
				Bcc = ReplaceLegacyDnAddresses(mimeMessage.Bcc);

				Rebex.Mail.MailMessage mailMessage = new Rebex.Mail.MailMessage();
				mailMessage.Load(mimeFilename);
				// Sender is only overwritten when one was found; otherwise the Sender loaded from
				// the file stays. From, To, CC and Bcc are cleared first so the mapped addresses
				// replace the loaded ones instead of being added next to them.
				if (Sender != null)
					mailMessage.Sender = new Rebex.Mime.Headers.MailAddress(Sender.Address, Sender.DisplayName);
				mailMessage.From.Clear();
				if (From != null)
					mailMessage.From.Add(new Rebex.Mime.Headers.MailAddress(From.Address, From.DisplayName));
				mailMessage.To.Clear();
				foreach (var toEmailAddress in To)
					mailMessage.To.Add(new Rebex.Mime.Headers.MailAddress(toEmailAddress.Address, toEmailAddress.DisplayName));
				mailMessage.CC.Clear();
				foreach (var ccEmailAddress in Cc)
					mailMessage.CC.Add(new Rebex.Mime.Headers.MailAddress(ccEmailAddress.Address, ccEmailAddress.DisplayName));
				mailMessage.Bcc.Clear();
				foreach (var bccEmailAddress in Bcc)
					mailMessage.Bcc.Add(new Rebex.Mime.Headers.MailAddress(bccEmailAddress.Address, bccEmailAddress.DisplayName));
				// Overwrites the file saved above.
				mailMessage.Save(mimeFilename);
			}
		}

		internal static void OutlookMessageToMimeMessage(string outlookFilename, string mimeFilename, string olkSubject)
		{
			// No map is set here, so Convert stops after the first save.
			IndependentsoftConverter converter = new IndependentsoftConverter();
			converter.Convert(outlookFilename, mimeFilename, olkSubject);
		}

		/// <summary>
		/// Konvertiert eine Microsoft Outlook MSG Nachricht in eine MIME Nachricht.
		/// Dabei werden die Sender interne Exchange Adresse von einer Legacy Exchange DN zur Originalemailadresse umgewandelt, wenn im Outlook MessageStore vorhanden.
		/// </summary>
		/// <param name="outlookFilename"></param>
		/// <param name="mimeFilename"></param>
		/// <param name="olkSubject"></param>
		/// <param name="exchangeDnMapFilename"></param>
		internal static void OutlookMessageToMimeMessage(string outlookFilename, string mimeFilename, string olkSubject, string exchangeDnMapFilename)
		{
			OutlookMessageToMimeMessage(outlookFilename, mimeFilename, olkSubject, LegacyExchangeDNMap.FromFile(exchangeDnMapFilename));
		}

		/// <summary>
		/// Konvertiert eine Microsoft Outlook MSG Nachricht in eine MIME Nachricht.
		/// Dabei werden die Sender interne Exchange Adresse von einer Legacy Exchange DN zur Originalemailadresse umgewandelt, wenn die Übermittelte LegacyExchangeDNMap Instanz solche Informationen bereitstellt.
		/// </summary>
		/// <param name="outlookFilename"></param>
		/// <param name="mimeFilename"></param>
		/// <param name="olkSubject"></param>
		/// <param name="exchangeDNMap"></param>
		internal static void OutlookMessageToMimeMessage(string outlookFilename, string mimeFilename, string olkSubject, LegacyExchangeDNMap exchangeDNMap)
		{
			IndependentsoftConverter converter = new IndependentsoftConverter()
			{
				exchangeDNMap = exchangeDNMap
			};
			converter.Convert(outlookFilename, mimeFilename, olkSubject);
		}
	}
}
