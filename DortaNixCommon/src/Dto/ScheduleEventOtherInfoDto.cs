/*
 * Holds extra settings for a schedule event: a DataFilter, starting empty, and recurring
 * auto-assignment values, with ReocurAutoAssignmentIsEmployee starting true and both ids starting
 * at 0.
 */
namespace DortaNix.Common.Dto
{
    public class ScheduleEventOtherInfoDto
    {
        public ScheduleEventOtherInfoDto()
        {
            ReocurAutoAssignmentIsEmployee = true;
            ReocurAutoAssignmentIdUserClient = 0;
            DataFilter = string.Empty;
            ReocurAutoAssignIdAutoAllocationRule = 0;
        }

        public string DataFilter { get; set; }
        public bool ReocurAutoAssignmentIsEmployee { get; set; }
        public long ReocurAutoAssignmentIdUserClient { get; set; }
        public long ReocurAutoAssignIdAutoAllocationRule { get; set; }
    }
}
