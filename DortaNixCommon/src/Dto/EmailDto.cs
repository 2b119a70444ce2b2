/*
 * Builds one outgoing email from recipients, a sender, a subject, text and HTML bodies and
 * attachments. Recipients come in as delimited strings and are only checked when
 * EmailAddressListValidate trims and filters all three lists. Subject and body setters run
 * RazorParse against a model fixed at construction, so the stored text is already merged. Body
 * setters first honour a leading [Merge<id>] marker by wrapping the body in a cached ExportRule
 * template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Enumerator;
using BusinessObjects;

namespace DortaNix.Common.Dto
{
	public class EmailDto
	{
		private object ModelMerge { get; set; }
		/// <summary>
		/// Chains to the main constructor with a placeholder model holding one empty Value
		/// property, for emails that need no merge data.
		/// </summary>
		public EmailDto(long idClientEmailSmtpMap) : this(new { Value = "" }, idClientEmailSmtpMap) { }

		private EmailAddressDto emailFrom = new EmailAddressDto() { EmailAddress = Consts.EmailSettings.EmailUser, DisplayName = "DortaNix (No Reply)" };
		private string subject = string.Empty;
		private string bodyText = string.Empty;
		private string bodyHtml = string.Empty;
		/// <summary>
		/// ModelMerge is assigned before Subject and the bodies, so any parse in their setters sees
		/// the model; the empty initial values skip parsing altogether.
		/// </summary>
		public EmailDto(object model, long idClientEmailSmtpMap)
		{
			IdClientEmailSmtpMap = idClientEmailSmtpMap;
			ModelMerge = model;
			EmailTo = new List<EmailAddressDto>();
			EmailBcc = new List<EmailAddressDto>();
			EmailCcc = new List<EmailAddressDto>();
			Subject = string.Empty;
			BodyHtml = string.Empty;
			BodyText = string.Empty;
			IdClient = 0;
			AttachmentList = new List<string>();
			EmailSystemSmtpAccount = EmailSystemSmtpAccounts.NoReplyDefault;
		}

		public long IdClientEmailSmtpMap { get; set; }
		public EmailSystemSmtpAccounts EmailSystemSmtpAccount { get; set; }
		public List<string> AttachmentList { get; set; }
		public void InsertEmailTo(string addresses)
		{
			foreach (string t in addresses.Tokenize(new char[] { ',', '|', ';' }))
			{
				string email = t.Trim();
				if (email != string.Empty)
				{
					EmailTo.Add(new EmailAddressDto() { EmailAddress = email });
				}
			}
		}

		public void InsertEmailBcc(string addresses)
		{
			foreach (string t in addresses.Tokenize(new char[] { ',', '|', ';' }))
			{
				string email = t.Trim();
				if (email != string.Empty)
				{
					EmailBcc.Add(new EmailAddressDto() { EmailAddress = email });
				}
			}
		}

		public void InsertEmailCc(string addresses)
		{
			foreach (string t in addresses.Tokenize(new char[] { ',', '|', ';' }))
			{
				string email = t.Trim();
				if (email != string.Empty)
				{
					EmailCcc.Add(new EmailAddressDto() { EmailAddress = email });
				}
			}
		}
		/// <summary>
		/// Returns true if validation succeeds (remove empty and bad email address)
		/// </summary>
		public bool EmailAddressListValidate()
		{
			// Each list is rebuilt from the non-null addresses that pass IsValidEmailAddress after
			// trimming, and the kept entries are trimmed in place. Only the To list decides the
			// result, so valid Cc or Bcc addresses with no valid To still return false.
			List<EmailAddressDto> list = new List<EmailAddressDto>();
			foreach (var x in EmailTo)
			{
				if (x.EmailAddress != null)
				{
					x.EmailAddress = x.EmailAddress.Trim();
					if (x.EmailAddress.IsValidEmailAddress())
					{
						list.Add(x);
					}
				}
			}
			EmailTo = list;
			list = new List<EmailAddressDto>();
			foreach (var x in EmailCcc)
			{
				if (x.EmailAddress != null)
				{
					x.EmailAddress = x.EmailAddress.Trim();
					if (x.EmailAddress.IsValidEmailAddress())
					{
						list.Add(x);
					}
				}
			}
			EmailCcc = list;
			list = new List<EmailAddressDto>();
			foreach (var x in EmailBcc)
			{
				if (x.EmailAddress != null)
				{
					x.EmailAddress = x.EmailAddress.Trim();
					if (x.EmailAddress.IsValidEmailAddress())
					{
						list.Add(x);
					}
				}
			}
			EmailBcc = list;
			return EmailTo.Count > 0;
		}

		private List<EmailAddressDto> EmailTo { get; set; }
		private List<EmailAddressDto> EmailBcc { get; set; }
		private List<EmailAddressDto> EmailCcc { get; set; }
		internal List<EmailAddressDto> GetEmailTo() { return EmailTo; }
		internal List<EmailAddressDto> GetEmailBcc() { return EmailBcc; }
		internal List<EmailAddressDto> GetEmailCcc() { return EmailCcc; }
		public EmailAddressDto EmailFrom
		{
			get
			{
				// The field is overwritten for Tickets, Welcome and Accounts and returned as is
				// for any other account. After one of those senders has been read, switching to
				// another account type keeps that last sender rather than the no-reply default.
				if (EmailSystemSmtpAccount == EmailSystemSmtpAccounts.Tickets)
				{
					emailFrom = new EmailAddressDto() { EmailAddress = Consts.EmailSettings.EmailSupportUser, DisplayName = "DortaNix Support" };
				}
				else if (EmailSystemSmtpAccount == EmailSystemSmtpAccounts.Welcome)
				{
					emailFrom = new EmailAddressDto() { EmailAddress = Consts.EmailSettings.EmailInfoUser, DisplayName = "DortaNix Welcome" };
				}
				else if (EmailSystemSmtpAccount == EmailSystemSmtpAccounts.Accounts)
				{
					emailFrom = new EmailAddressDto() { EmailAddress = Consts.EmailSettings.EmailAccountsUser, DisplayName = "DortaNix Accounts" };
				}
				return emailFrom;
			}
		}
		public string Subject
		{
			get
			{
				return subject;
			}
			set
			{
				var debug = string.Empty;
				if (value != null && value != string.Empty)
				{
					subject = value.RazorParse(debug, ModelMerge);
				}
				else
				{
					subject = value;
				}
			}
		}
		public string BodyText
		{
			get
			{
				return bodyText;
			}
			set
			{
				if (value != null && value != string.Empty)
				{
					var debug = string.Empty;
					// Line breaks become "<br />" before the template merge and parse and are
					// turned back afterwards. "Hi" + newline + "Bob" is passed on as "Hi<br
					// />Bob". Any "<br />" already in the text or the template also ends up as a
					// line break.
					value = value.Replace(Environment.NewLine, "<br />");
					bodyText = MergeHtmlTemplate(value, false);
					bodyText = bodyText.RazorParse(debug, ModelMerge);
					bodyText = bodyText.Replace("<br />", Environment.NewLine);
				}
				else
				{
					bodyText = value;
				}
			}
		}
		public string BodyHtml
		{
			get
			{
				// Trimmed on read; a null body stays null.
				return bodyHtml?.Trim();
			}
			set
			{
				if (value != null && value != string.Empty)
				{
					var debug = string.Empty;
					bodyHtml = MergeHtmlTemplate(value, true);
					bodyHtml = bodyHtml.RazorParse(debug, ModelMerge);
				}
				else
				{
					bodyHtml = value;
				}
			}
		}
		public long IdClient { get; set; }

		private string MergeHtmlTemplate(string txtValue, bool htmlBody)
		{
			string bodyMerge = txtValue;
			if (bodyMerge.Trim().StartsWith("[Merge") && bodyMerge.Contains("]"))
			{
				// Everything before the first "]" is the marker and the rest, trimmed, is the
				// body. "[Merge42] Hello" gives marker "[Merge42", body "Hello" and rule id 42. An
				// id of zero or less leaves the template empty, so the marker is just stripped.
				string mergeData = bodyMerge.Substring(0, bodyMerge.IndexOf("]"));
				bodyMerge = bodyMerge.Substring(bodyMerge.IndexOf("]") + 1).Trim();
				long idExportRule = mergeData.Trim().Replace("[Merge", "").ToLong();
				string htmlTemplate = string.Empty;
				if (idExportRule > 0)
				{
					// The key pairs rule id and body kind, e.g. "42_True" for HTML and "42_False"
					// for text, because the two kinds read different template sources.
					string cacheKey = string.Format("{0}_{1}", idExportRule, htmlBody);
					object cachedItem = CacheGlobal.Instance.GetCachedItem(CacheKeys.MergeHtmlTemplate, cacheKey);
					if (cachedItem != null && cachedItem is string)
					{
						htmlTemplate = (string)cachedItem;
					}
					else
					{
						var exportRule = new ExportRule();
						// Only a rule that loads gets cached; a rule that fails to load leaves the
						// template empty and is looked up again on the next call.
						if (exportRule.LoadByPrimaryKey(idExportRule))
						{
							if (htmlBody == true)
							{
								htmlTemplate = exportRule.ExportEmailSettingsHtml.Trim();
							}
							else
							{
								var dto = exportRule.ExportEmailSettingsDto.Deserialize<ExportEmailSettingsDto>();
								if (dto == null)
								{
									dto = new ExportEmailSettingsDto();
								}
								htmlTemplate = dto.BodyTemplate;
							}
							CacheGlobal.Instance.AddToCache(CacheKeys.MergeHtmlTemplate, htmlTemplate, 360, cacheKey);
						}
					}
				}
				// Every "[Merge]" in the template is replaced by the body; a template without it
				// is ignored and the stripped body alone is returned.
				if (htmlTemplate.Contains("[Merge]"))
				{
					bodyMerge = htmlTemplate.Replace("[Merge]", bodyMerge);
				}
			}
			return bodyMerge;
		}
	}

	public class EmailAddressDto
	{
        public EmailAddressDto()
        {
			this.EmailAddress = string.Empty;
			this.DisplayName = string.Empty;
		}

        public string EmailAddress { get; set; }
		public string DisplayName { get; set; }
	}
}
