using System;

namespace Solterix.Mail.Parser
{
	/// <summary>
	/// Read-only contract for a parsed message: every property has only a getter, and Cc and Bcc
	/// recipients are kept apart from Recipients.
	/// </summary>
	public interface IMailParser
	{
		string MessageID
		{
			get;
		}
		string InReplyTo
		{
			get;
		}
		EmailAddress Sender
		{
			get;
		}
		EmailAddress[] Recipients
		{
			get;
		}
		EmailAddress[] CcRecipients
		{
			get;
		}
		EmailAddress[] BccRecipients
		{
			get;
		}
		DateTime Date
		{
			get;
		}
		string Subject
		{
			get;
		}
		Attachment[] Attachments
		{
			get;
		}
		bool HasPlainTextBody
		{
			get;
		}
		bool HasHtmlTextBody
		{
			get;
		}
		bool HasAttachments
		{
			get;
		}

		string GetPlainTextBody();
		string GetHtmlTextBody();
		void SaveAttachment(string attachmentId, string filename);
		string[] GetHeaderValues(string fieldName);
		string[] GetAcl();
	}
}
