/*
 * Returns a client account's IdClient, ApiKey and DortaNixNumber; the id starts at 0 and both
 * strings start empty rather than null.
 */
namespace DortaNix.Common.Dto
{
    public class ResponseClientAccountDto
    {
        public ResponseClientAccountDto()
        {
            IdClient = 0;
            ApiKey = string.Empty;
            DortaNixNumber = string.Empty; 
        }

        public long IdClient { get; set; }
        public string ApiKey { get; set; }
        public string DortaNixNumber { get; set; }
    }
}
