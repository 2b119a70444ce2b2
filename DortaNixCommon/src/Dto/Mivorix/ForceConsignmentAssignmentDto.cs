/*
 * Holds a request naming one consignment by a long TVIdConsignment and by the strings remoteId,
 * DortaNixNumber and UserAgentName. It also holds a result with two flags, Success and
 * SucessfullyAssigned. Strings start empty, the id at 0 and both flags false.
 */
using System;

namespace DortaNix.Common.Dto.Mivorix
{
    public class ForceConsignmentAssignmentDto
    {
        public ForceConsignmentAssignmentDto()
        {
            remoteId = String.Empty;
            DortaNixNumber = String.Empty;
            UserAgentName = String.Empty;
            TVIdConsignment = 0;
        }
        public long TVIdConsignment { get; set; }
        public string remoteId { get; set; }
        public string DortaNixNumber { get; set; }
        public string UserAgentName { get; set; }
    }

    public class ForceConsignmentAssignmentResultDto 
    {
        public ForceConsignmentAssignmentResultDto()
        {
            Success = false;
            SucessfullyAssigned = false; 
        }
        public bool Success { get; set; }
        public bool SucessfullyAssigned { get; set; }
    }
}
