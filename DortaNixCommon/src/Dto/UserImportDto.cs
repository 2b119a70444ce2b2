/*
 * Holds one user record for import, pairing text fields such as names, contact details, Headport,
 * Supervisor, CustomerName and AgentName with numeric ids such as HeadportIdZone,
 * IdUserSupervisor, CustomerIdClient and AgentIdClient. It also carries ResultTxt and the
 * UserAlreadyExists and AlreadyLinked flags.
 */
namespace DortaNix.Common.Dto
{
    public class UserImportDto
    {
        /// <summary>
        /// Every string starts empty and every id at 0, so unset fields read as blank or 0 rather
        /// than null.
        /// </summary>
        public UserImportDto()
        {
            UserName = string.Empty;
            FirstName = string.Empty;
            LastName = string.Empty;
            EmailAddress = string.Empty;
            MobileNumber = string.Empty;
            Headport = string.Empty;
            TimeZone = string.Empty;
            EmployeeCode = string.Empty;
            Supervisor = string.Empty;
            CustomerName = string.Empty;
            AgentName = string.Empty;
            PermissionGroup = string.Empty;
            Password = string.Empty;
            ForcePasswordReset = string.Empty;
            MobileEnabled = string.Empty;
            IdAspUser = string.Empty;
            ResultTxt = string.Empty;
            UserAlreadyExists = false;
            IdUser = 0;
            CustomerIdClient = 0;
            AgentIdClient = 0;
            AlreadyLinked = false;
            IdSecurityRole = 0;
            IdUserSupervisor = 0;
            HeadportIdZone = 0;
        }

        public string UserName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string EmailAddress { get; set; }

        public string MobileNumber { get; set; }

        public string Headport { get; set; }

        public string TimeZone { get; set; }

        public string EmployeeCode { get; set; }

        public string Supervisor { get; set; }

        public string CustomerName { get; set; }

        public string AgentName { get; set; }

        public string PermissionGroup { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// ForcePasswordReset and MobileEnabled are strings, not bools, so this class accepts any
        /// text, and any conversion to a yes/no value is up to the code that reads them.
        /// </summary>
        public string ForcePasswordReset { get; set; }

        public string MobileEnabled { get; set; }

        public string IdAspUser { get; set; }

        public string ResultTxt { get; set; }

        public bool UserAlreadyExists { get; set; }

        /// <summary>
        /// IdUser and the other ids default to 0, so a 0 cannot be told apart from an id that was
        /// never set.
        /// </summary>
        public long IdUser { get; set; }

        public long CustomerIdClient { get; set; }

        public long AgentIdClient { get; set; }

        public bool AlreadyLinked { get; set; }

        public long IdSecurityRole { get; set; }

        public long IdUserSupervisor { get; set; }

        public long HeadportIdZone { get; set; }
    }
}
