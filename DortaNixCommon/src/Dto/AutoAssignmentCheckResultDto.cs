/*
 * Returns the outcome of an automatic assignment check: the chosen agent's client id and name, a
 * comment, and the matching AutoAllocation record, which stays null until set.
 */
using BusinessObjects;

namespace DortaNix.Common.Dto
{
    public class AutoAssignmentCheckResultDto
    {
        public AutoAssignmentCheckResultDto()
        {
            this.AgentIdClient = 0;
            this.Comment = string.Empty;
            this.AgentName = string.Empty;
            this.AutoAllocationData = null;
        }

        public long AgentIdClient { get; set; }
        public string Comment { get; set; }
        public string AgentName { get; set; }
        public AutoAllocation AutoAllocationData { get; set; }
    }
}
