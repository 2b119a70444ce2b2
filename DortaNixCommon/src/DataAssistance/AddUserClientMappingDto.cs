/*
 * Two plain data holders. The first carries a user id and a client id plus creator, mobile-access,
 * security-group, customer-client and agent-client values, with defaults set in its constructor.
 * The second pairs a UserClientQuery with an integer Count.
 */
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class AddUserClientMappingDto
    {
        /// <summary>
        /// Ids start at zero and CreatedBy starts empty. The security group defaults to the name of
        /// the SuperAdmin role, so a caller that never assigns DefaultSecurityGroupName gets that
        /// group.
        /// </summary>
        public AddUserClientMappingDto()
        {
            IdClient = 0;
            IdUser = 0;
            CreatedBy = string.Empty;
            AllowMobile = true;
            DefaultSecurityGroupName = SystemSecurityRoles.SuperAdmin.ToString();
			CreatedByIdUser = 0;
            CustomerIdClient = 0;
            AgentIdClient = 0;
        }

        public long IdClient { get; set; }
        public long IdUser { get; set; }
        public string CreatedBy { get; set; }
        public bool AllowMobile { get; set; }
        public string DefaultSecurityGroupName { get; set; }
		public long CreatedByIdUser { get; set; }
        public long CustomerIdClient { get; set; }
        public long AgentIdClient { get; set; }
    }

    public class GetUserListQueryDto
    {
        /// <summary>
        /// Query starts as a new, unfiltered UserClientQuery rather than null, so callers can add
        /// conditions to it directly.
        /// </summary>
        public GetUserListQueryDto()
        {
            Query = new UserClientQuery();
            Count = 0;
        }
        public UserClientQuery Query { get; set; }
        public int Count { get; set; }
    }
}
