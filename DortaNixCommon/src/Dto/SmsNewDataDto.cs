/*
 * Carries a new SMS: client, user, phone number, message, a link type with its foreign id, and a
 * FreeSystemSms flag. IdUser defaults to Consts.SystemIdUser rather than 0, the link type defaults
 * to Unknown and the flag to false.
 */
namespace DortaNix.Common.Dto
{
    public class SmsNewDataDto
    {
        public SmsNewDataDto()
        {
            IdClient = 0;
            PhoneNumber = string.Empty;
            Message = string.Empty;
            IdUser = Consts.SystemIdUser;
            SmsTableType = Enumerator.SmsTableLinkType.Unknown;
            SmsTableLinkFkId = 0;
            FreeSystemSms = false;
        }
        public long IdClient { get; set; }
        public long IdUser { get; set; }
        public string PhoneNumber { get; set; }
        public string Message { get; set; }
        public Common.Enumerator.SmsTableLinkType SmsTableType { get; set; }
        public long SmsTableLinkFkId { get; set; }
        public bool FreeSystemSms { get; set; }
    }
}
