/*
 * Carries the ids and key that tie a local client record to its server-side counterpart; the
 * constructor starts both ids at zero and both strings empty.
 */
namespace DortaNix.Common.Dto
{
    public class DortaNixCustomerInstallDetailDto
    {
		public DortaNixCustomerInstallDetailDto()
        {
            LocalIdClient = 0;
            ServerIdClient = 0;
            ServerDortaNixNumber = string.Empty;
            ServerApiKey = string.Empty;
        }
        public long LocalIdClient { get; set; }
        public long ServerIdClient { get; set; }
        public string ServerDortaNixNumber { get; set; }
        public string ServerApiKey { get; set; }
	}
}
