/*
 * Carries a client account request: a client name, an email address and a known DortaNixNumber,
 * each starting as an empty string rather than null.
 */
namespace DortaNix.Common.Dto
{
    public class RequestClientAccountDto
    {
        public RequestClientAccountDto()
        {
            ClientName = string.Empty;
            KnownDortaNixNumber = string.Empty;
            EmailAddress = string.Empty;
        }

        public string ClientName { get; set; }
        public string EmailAddress { get; set; }
        public string KnownDortaNixNumber { get; set; }
    }
}
