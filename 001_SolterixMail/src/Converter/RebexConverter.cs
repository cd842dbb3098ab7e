using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using log4net;

namespace Solterix.Mail.Converter
{
	/// <summary>
	/// Primary converter. One instance with its own MailMessage serves exactly one conversion.
	/// </summary>
	internal class RebexConverter : BaseConverter
	{
		private MailMessage message;

		internal RebexConverter() : base()
		{
			message = new MailMessage();
		}

		/// <summary>
		/// Prüft, ob es im MSG spezifische Empfangseigenschaften gibt.
		/// </summary>
		/// <param name="propertyNamePrefix"></param>
		/// <returns></returns>
		private bool HasRecipientInOutlookProperties(string propertyNamePrefix)
		{
			// A recipient slot exists if its "Type" header is present.
			return message.Headers[propertyNamePrefix + "Type"] != null;
		}

		/// <summary>
		/// Liefert den Empfängertyp, welcher in MSG spezifischen Eigenschaften definiert ist 
		/// zurück.
		/// </summary>
		/// <param name="propertyNamePrefix"></param>
		/// <returns></returns>
		private string GetRecipientTypeFromOutlookProperties(string propertyNamePrefix)
		{
			// "unknown", like any value other than cc or bcc, ends up in To.
			string recipientType = "unknown";
			MimeHeader typeHeader = message.Headers[propertyNamePrefix + "Type"];
			if (typeHeader != null)
				recipientType = typeHeader.Value.ToString();
			return recipientType;
		}

		/// <summary>
		/// Prüft, ob eine SMTP Adresse in den MSG spezifischen Eigenschaften vorhanden ist.
		/// </summary>
		/// <param name="propertyNamePrefix"></param>
		/// <returns></returns>
		private bool HasSmtpAddressAsOutlookProperties(string propertyNamePrefix)
		{
			return message.Headers[propertyNamePrefix + "SmtpAddress"] != null;
		}

		/// <summary>
		/// Liefert eine einen Exchange Benutzer, welcher in den Outlook MSG spezifischen Eigenschaften des Empfängers definiert ist zurück.
		/// </summary>
		/// <param name="propertyNamePrefix"></param>
		/// <returns></returns>
		private MailAddress GetExchangeAddressFromOutlookProperties(string propertyNamePrefix)
		{
			// Only the address type exactly "EX" is taken. Any other type, or a missing
			// EmailAddress header, gives null. An unmapped DN is kept as the address, and a
			// missing Name gives an empty display name.
			MimeHeader addressTypeHeader = message.Headers[propertyNamePrefix + "AddressType"];
			if (addressTypeHeader == null)
				return null;
			if (addressTypeHeader.Value.ToString() != "EX")
				return null;

			MimeHeader emailAddressHeader = message.Headers[propertyNamePrefix + "EmailAddress"];
			if (emailAddressHeader == null)
				return null;
			string emailAddress = emailAddressHeader.Value.ToString();

			string smtpAddress = GetSmtpAddressByExchangeDn(emailAddress);
			if (smtpAddress == null)
				smtpAddress = emailAddress;

			MimeHeader nameHeader = message.Headers[propertyNamePrefix + "Name"];
			if (nameHeader == null)
				return new MailAddress(smtpAddress, "");
			return new MailAddress(smtpAddress, nameHeader.Value.ToString());
		}


		/// <summary>
		/// Rebex liefert die Sender- und Empfängerdaten sowohl als Outlook MSG spezifische Eigenschaftsinfos (z.B. X-Outlook-Sender ...[AddressType, EmailAddress]) als auch
		/// gegebenfalls als tatsächliche SMTP Daten. Aus diesem Grund werden die Outlook-spezifischen Daten entfernt und aus diesen die MIME Sender- und Empfängerinformationen
		/// neu abgeleitet. Sollten SMTP Daten geliefert werden, bleiben diese unberührt.
		/// </summary>
		private void RemoveOutlookPropertiesFromHeader()
		{
			// ToArray takes a snapshot so that headers can be removed while iterating. The prefix
			// match is case-sensitive. This must run after the Add methods, because they read
			// these headers.
			foreach (var property in message.Headers.Where((h) => { return h.Name.StartsWith("X-Outlook"); }).ToArray())
			{
				message.Headers.Remove(property);
			}
		}

		/// <summary>
		/// Gibt es keine SMTP Absenderinformationen, so kann aus den Outlook-spezifischen Administrativinformationen eine Exchange/SMTP Absenderadresse gewonnen werden.
		/// </summary>
		private void AddSenderFromOutlookProperties()
		{
			// The Sender properties are preferred. SentRepresenting is used only when they yield
			// no Exchange address.
			MailAddress senderAddress = GetExchangeAddressFromOutlookProperties("X-Outlook-Sender");
			if (senderAddress == null)
				senderAddress = GetExchangeAddressFromOutlookProperties("X-Outlook-SentRepresenting");
			if (senderAddress != null)
				message.From.Add(senderAddress);
		}

		/// <summary>
		/// Gibt es keine SMTP Empfängerinformationen, so kann aus den Outlook-spezifischen Administrativinformationen eine Exchange/SMTP Empfängeradresse gewonnen werden.
		/// </summary>
		private void AddRecipientsFromOutlookProperties()
		{
			// Slots are read from 0 up to the first missing Type header, so numbering must be
			// contiguous. With Recipient0 and Recipient2 but no Recipient1, only Recipient0 is
			// read.
			int recipientCount = 0;
			while (true)
			{
				string recipientNumberPrefix = string.Format("X-Outlook-Recipient{0}-", recipientCount);

				if (!HasRecipientInOutlookProperties(recipientNumberPrefix))
					break;

				// Recipients with an SmtpAddress property are skipped here, so only Exchange-only
				// recipients are added.
				if (!HasSmtpAddressAsOutlookProperties(recipientNumberPrefix))
				{
					string receiveType = GetRecipientTypeFromOutlookProperties(recipientNumberPrefix);

					MailAddress recipientAddress = GetExchangeAddressFromOutlookProperties(recipientNumberPrefix);
					if (recipientAddress != null)
					{
						// The type comparison ignores case.
						if (receiveType.ToLower() == "cc")
							message.CC.Add(recipientAddress);
						else if (receiveType.ToLower() == "bcc")
							message.Bcc.Add(recipientAddress);
						else
							message.To.Add(recipientAddress);
					}
				}

				recipientCount = recipientCount + 1;
			}
		}


		internal void Convert(string outlookFilename, string mimeFilename, string olkSubject)
		{
			message.Options = MimeOptions.UseHeaderEncodingForText;
			message.Load(outlookFilename);

			// Any non-null subject replaces the loaded one, including an empty string.
			if (olkSubject != null)
				message.Subject = olkSubject;

			// The sender is derived only when loading produced no From.
			if (message.From.Count == 0)
				AddSenderFromOutlookProperties();
			
			// Recipients are appended to those already loaded. The Outlook headers are removed
			// only afterwards, because both steps read them.
			AddRecipientsFromOutlookProperties();
			RemoveOutlookPropertiesFromHeader();
			message.Save(mimeFilename, MailFormat.Mime);
		}

		internal static void OutlookMessageToMimeMessage(string outlookFilename, string mimeFilename, string olkSubject)
		{
			RebexConverter converter = new RebexConverter();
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
			RebexConverter converter = new RebexConverter()
			{
				exchangeDNMap = exchangeDNMap
			};
			converter.Convert(outlookFilename, mimeFilename, olkSubject);
		}
	}
}
