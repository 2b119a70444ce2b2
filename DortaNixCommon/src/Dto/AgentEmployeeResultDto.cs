/*
 * Carries an agent employee's display text together with a user id and an agent client id,
 * starting as empty text and zeros.
 */
using System;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class AgentEmployeeResultDto
    {
        public AgentEmployeeResultDto()
        {
            this.AgentEmployee = string.Empty;
            this.IdUser = 0;
            this.IdAgentClient = 0;
        }

        public string AgentEmployee { get; set; }
        public long IdUser { get; set; }
        public long IdAgentClient { get; set; }
    }
}
