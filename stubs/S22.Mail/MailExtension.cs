// Stand-in for S22.Mail's MailExtension: writes a System.Net.Mail.MailMessage to an RFC 822/MIME
// .eml file and reads one back, using MimeKit for the MIME work. Only the two members the project
// calls are here.
using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Mime;
using System.Text;
using MimeKit;

namespace S22.Mail
{
	public static class MailExtension
	{
		// Headers that MailMessage carries in its own properties; every other header is copied to
		// MailMessage.Headers on load.
		private static readonly string[] ownHeaders =
		{
			"From", "Sender", "Reply-To", "To", "Cc", "Bcc", "Subject", "Date", "Message-Id",
			"MIME-Version", "Content-Type", "Content-Transfer-Encoding", "Content-Disposition", "Content-Id",
			"X-Priority", "Priority", "Importance"
		};

		/// <summary>
		/// Writes the message, with its alternate views and attachments, to the file at path. Bcc
		/// recipients are kept in the file so that a loaded message sends to them too.
		/// </summary>
		public static void Save(this MailMessage message, string path)
		{
			if (message == null) throw new ArgumentNullException(nameof(message));
			if (path == null) throw new ArgumentNullException(nameof(path));
			using (var mime = MimeMessage.CreateFromMailMessage(message))
			{
				mime.WriteTo(path);
			}
		}

		/// <summary>
		/// Reads an .eml file into a MailMessage: addresses, subject, the plain text as Body (or the
		/// HTML when there is no plain text), an HTML part beside plain text as an alternate view,
		/// attachments, and the remaining headers.
		/// </summary>
		public static MailMessage Load(string path)
		{
			if (path == null) throw new ArgumentNullException(nameof(path));
			MimeMessage mime = MimeMessage.Load(path);
			var mail = new MailMessage();
			mail.SubjectEncoding = Encoding.UTF8;
			mail.BodyEncoding = Encoding.UTF8;

			var from = mime.From.Mailboxes.FirstOrDefault();
			if (from != null) mail.From = ToAddress(from);
			if (mime.Sender != null) mail.Sender = ToAddress(mime.Sender);
			foreach (var a in mime.ReplyTo.Mailboxes) mail.ReplyToList.Add(ToAddress(a));
			foreach (var a in mime.To.Mailboxes) mail.To.Add(ToAddress(a));
			foreach (var a in mime.Cc.Mailboxes) mail.CC.Add(ToAddress(a));
			foreach (var a in mime.Bcc.Mailboxes) mail.Bcc.Add(ToAddress(a));
			mail.Subject = mime.Subject ?? string.Empty;

			switch (mime.Priority)
			{
				case MessagePriority.Urgent: mail.Priority = MailPriority.High; break;
				case MessagePriority.NonUrgent: mail.Priority = MailPriority.Low; break;
			}

			string text = mime.TextBody;
			string html = mime.HtmlBody;
			if (text != null)
			{
				mail.Body = text;
				if (html != null)
				{
					mail.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(html, Encoding.UTF8, MediaTypeNames.Text.Html));
				}
			}
			else if (html != null)
			{
				mail.Body = html;
				mail.IsBodyHtml = true;
			}

			foreach (var part in mime.Attachments.OfType<MimePart>())
			{
				var content = new MemoryStream();
				part.Content.DecodeTo(content);
				content.Position = 0;
				var attachment = new Attachment(content, part.FileName ?? "attachment", part.ContentType.MimeType);
				if (part.ContentId != null) attachment.ContentId = part.ContentId;
				mail.Attachments.Add(attachment);
			}

			foreach (var header in mime.Headers)
			{
				if (ownHeaders.Any(h => string.Equals(h, header.Field, StringComparison.OrdinalIgnoreCase))) continue;
				mail.Headers.Add(header.Field, header.Value);
			}

			return mail;
		}

		private static MailAddress ToAddress(MailboxAddress mailbox)
		{
			return string.IsNullOrEmpty(mailbox.Name) ? new MailAddress(mailbox.Address) : new MailAddress(mailbox.Address, mailbox.Name);
		}
	}
}
