/*
 * Pairs an assignee text with an assignment id; the text starts empty and the id starts at zero.
 */
namespace DortaNix.Common.Dto
{
    public class ConsignmentAssignmentDto
    {
        public ConsignmentAssignmentDto()
        {
            AssignedToAgentDriver = string.Empty; idAssignment = 0;
        }

        public string AssignedToAgentDriver
        {
            get;
            set;
        }

        public long idAssignment
        { get; set; }
    }
}
