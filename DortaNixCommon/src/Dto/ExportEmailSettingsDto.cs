/*
 * Email export settings: a fixed address, subject and body templates, boolean flags for sender,
 * receiver, creator, misc and assigned-driver emails, and text fields for customer and agent
 * contacts. BodyTemplate is the text-body template read by EmailDto.MergeHtmlTemplate, where
 * "[Merge]" marks the body's place.
 */
using System.Xml.Serialization;

namespace DortaNix.Common.Dto
{
	public class ExportEmailSettingsDto
	{
        public ExportEmailSettingsDto()
        {
			EmailAddress = string.Empty;
			SubjectTemplate = string.Empty;
			BodyTemplate = string.Empty;
			ConsignmentSenderEmail = false;
			ConsignmentReceiverEmail = false;
			CreatorContactEmail = false;
			MiscEmail = false;
			CustomerContactEmail = string.Empty;
			AgentContactEmail = string.Empty;
			DriverAssignedContactEmail = false;
		}

        public string EmailAddress { get; set; }
		public string SubjectTemplate { get; set; }
		public string BodyTemplate { get; set; }
		public bool ConsignmentSenderEmail { get; set; }
		public bool ConsignmentReceiverEmail { get; set; }
		public bool CreatorContactEmail { get; set; }
		public bool MiscEmail { get; set; }
		public string CustomerContactEmail { get; set; }
		public string AgentContactEmail { get; set; }
		public bool DriverAssignedContactEmail { get; set; }
    }
}
