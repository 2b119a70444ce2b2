/*
 * Links an email address to a user id and a client id, starting with an empty address and both ids
 * at zero.
 */
namespace DortaNix.Common.Dto
{
    public class ClientUserFromEmailDto
    {
        public ClientUserFromEmailDto()
        {
            EmailAddress = string.Empty;
            IdUser = 0;
            IdClient = 0;
        }

        public string EmailAddress { get; set; }

        public long IdUser
        { get; set; }

        public long IdClient
        { get; set; }
    }
}
