/*
 * Records one assignment event: the agent client and user ids, when it happened, whether it is a
 * pickup, its status text and whether it was cancelled. It starts with zeros, DateTime.MinValue,
 * false flags and an empty status.
 */
using System;

namespace DortaNix.Common.Dto
{
    public class ConsignmentAssignmentHistoryEvent
    {
        public ConsignmentAssignmentHistoryEvent()
        {
            AgentIdClient = 0;
            IdUser = 0;
            AssignmentDate = DateTime.MinValue;
            IsPickup = false;
            CancelledEvent = false;
            StatusCurrent = string.Empty;
        }

        public long AgentIdClient
        { get; set; }
        public long IdUser
        { get; set; }
        public DateTime AssignmentDate
        { get; set; }
        public bool IsPickup
        { get; set; }
        public string StatusCurrent
        { get; set; }
        public bool CancelledEvent
        { get; set; }
    }
}
