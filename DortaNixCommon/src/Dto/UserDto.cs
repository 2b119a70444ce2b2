/*
 * Two small DTOs: one holds a user's id, last, first and short names, email, phone and account
 * code, with the id at zero and every string at empty, and the other holds a single Ip string.
 */
using System;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Really lightwieght DTO for help
    /// </summary>
    [Serializable]
    public class UserStandingDataDto
    {
        public UserStandingDataDto()
        {
            IdUser = 0;
            UserLastName = string.Empty;
            UserFirstName = string.Empty;
            UserShortName = string.Empty;
            EmailAddress = string.Empty;
            Phone = string.Empty;
            AccountCode = string.Empty;
        }

        public long IdUser { get; set; }
        public string UserLastName { get; set; }
        public string UserFirstName { get; set; }
        public string UserShortName { get; set; }
        public string EmailAddress { get; set; }
        public string Phone { get; set; }
        public string AccountCode { get; set; }
    }

    /// <summary>
    /// Ip starts as an empty string, so a reader can compare it with string.Empty without a null
    /// check unless a caller assigns null.
    /// </summary>
    public class UserTermsOfServiceInfoDto
    {
        public UserTermsOfServiceInfoDto()
        {
            Ip = string.Empty;
        }

        public string Ip { get; set; }
    }
}
