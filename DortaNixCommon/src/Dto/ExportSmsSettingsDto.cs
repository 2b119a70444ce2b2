/*
 * SMS export settings: a fixed phone, a message template, boolean flags for driver, sender and
 * receiver phones, and text fields for customer and agent contact phones, all empty or false by
 * default.
 */
using System.Xml.Serialization;

namespace DortaNix.Common.Dto
{
	public class ExportSmsSettingsDto
	{
        public ExportSmsSettingsDto()
        {
			DriverPhone = false;
			Phone = string.Empty;
			SmsTemplate = string.Empty;
			ConsignmentSenderPhone = false;
			ConsignmentReceiverPhone = false;
			CustomerContactPhone = string.Empty;
			AgentContactPhone = string.Empty;
		}

        public string Phone { get; set; }
		public string SmsTemplate { get; set; }
		public bool ConsignmentSenderPhone { get; set; }
		public bool ConsignmentReceiverPhone { get; set; }
		public bool DriverPhone { get; set; }
		public string CustomerContactPhone { get; set; }
		public string AgentContactPhone { get; set; }
	}
}
