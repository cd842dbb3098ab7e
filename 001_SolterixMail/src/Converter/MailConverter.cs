using System;
using log4net;
using Rebex.Mail;

namespace Solterix.Mail.Converter
{
	/// <summary>
	/// Public entry point. Rebex is tried first, and Independentsoft runs only after an exception.
	/// </summary>
	public class MailConverter
	{
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public MailConverter()
		{
		}


		/// <summary>
		/// Konvertiert eine Microsoft Outlook MSG Nachricht in eine MIME Nachricht.
		/// Dabei wird zuerst versucht das Primär Tool (Rebex) einzusetzen, sollte es hier zu einer Exception kommen wird im Fehlerfall eine 2te API im zweiten Anlauf probiert.
		/// Dabei werden die Sender interne Exchange Adresse von einer Legacy Exchange DN zur Originalemailadresse umgewandelt, wenn im Outlook MessageStore vorhanden.
		/// </summary>
		/// <param name="outlookFilename"></param>
		/// <param name="mimeFilename"></param>
		/// <param name="olkSubject"></param>
		public static void OutlookMessageToMimeMessage(string outlookFilename, string mimeFilename, string olkSubject)
		{
			// With a null map file name, both converters run without address mapping.
			OutlookMessageToMimeMessage(outlookFilename, mimeFilename, olkSubject, null);
		}

		/// <summary>
		/// Konvertiert eine Microsoft Outlook MSG Nachricht in eine MIME Nachricht.
		/// Dabei wird zuerst versucht das Primär Tool (Rebex) einzusetzen, sollte es hier zu einer Exception kommen wird im Fehlerfall eine 2te API im zweiten Anlauf probiert.
		/// Dabei werden die Sender interne Exchange Adresse von einer Legacy Exchange DN zur Originalemailadresse umgewandelt, wenn im Outlook MessageStore vorhanden.
		/// </summary>
		/// <param name="outlookFilename"></param>
		/// <param name="mimeFilename"></param>
		/// <param name="olkSubject"></param>
		/// <param name="dnMapFilename"></param>
		public static void OutlookMessageToMimeMessage(string outlookFilename, string mimeFilename, string olkSubject, string dnMapFilename = null)
		{
            // If Rebex fails, a warning is logged and Independentsoft runs with the same
            // arguments. If that also fails, its exception is logged and rethrown, and the Rebex
            // exception survives only in the log.
            try
            {
				OutlookMessageToMimeMessage_Rebex(outlookFilename, mimeFilename, olkSubject, dnMapFilename);
	        }
			catch (Exception ex)
			{
				log?.Warn($"Error while convert Outlook message (Rebex).", ex);

				try
				{
					OutlookMessageToMimeMessage_Independentsoft(outlookFilename, mimeFilename, olkSubject, dnMapFilename);
				}
				catch (Exception ex2)
				{
					log?.Error("Error while convert Outlook message (Independentsoft).", ex2);
					throw;
				}
			}
		}



		/// <summary>
		/// The reverse direction uses Rebex only, with no fallback and no address mapping.
		/// </summary>
		public static void MimeMessageToOutlookMessage(string mimeFilename, string outlookFilename)
		{
			MailMessage mimeMessage = new MailMessage();
			mimeMessage.Load(mimeFilename);
			mimeMessage.Save(outlookFilename, MailFormat.OutlookMsg);
		}




		/// <summary>
		/// Rebex Version
		/// </summary>
		/// <param name="outlookFilename"></param>
		/// <param name="mimeFilename"></param>
		/// <param name="olkSubject"></param>
		/// <param name="dnMapFilename"></param>
		public static void OutlookMessageToMimeMessage_Rebex(string outlookFilename, string mimeFilename, string olkSubject, string dnMapFilename = null)
		{
			// A null file name converts without a map. The name of a missing file still loads an
			// empty map.
			if (dnMapFilename == null)
				RebexConverter.OutlookMessageToMimeMessage(outlookFilename, mimeFilename, olkSubject);
			else
				RebexConverter.OutlookMessageToMimeMessage(outlookFilename, mimeFilename, olkSubject, dnMapFilename);
		}


        /// <summary>
        /// Independentsoft Version
        /// </summary>
        /// <param name="outlookFilename"></param>
        /// <param name="mimeFilename"></param>
        /// <param name="olkSubject"></param>
        /// <param name="dnMapFilename"></param>
        public static void OutlookMessageToMimeMessage_Independentsoft(string outlookFilename, string mimeFilename, string olkSubject, string dnMapFilename = null)
        {
            // Same rule as the Rebex version: null means no map, and a missing file means an empty
            // map.
            if (dnMapFilename == null)
                IndependentsoftConverter.OutlookMessageToMimeMessage(outlookFilename, mimeFilename, olkSubject);
            else
                IndependentsoftConverter.OutlookMessageToMimeMessage(outlookFilename, mimeFilename, olkSubject, dnMapFilename);
        }

	}
}
