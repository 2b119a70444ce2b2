/*
 * Describes one consignment assignment: its type, the user and agent client ids, name, phone,
 * email and code, the logo flags, the assignment time and the id of the assigning user.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class ConsignmentAssignmentDriverAgentDto
    {
        /// <summary>
        /// Starts with ConsignmentAssignmentDriverAgent.Unknown, zero ids, empty strings, false
        /// flags and DateTime.MinValue, so an instance that was never filled in can be recognised
        /// by its Unknown type.
        /// </summary>
        public ConsignmentAssignmentDriverAgentDto()
        {
            CurrentAssignmentType = ConsignmentAssignmentDriverAgent.Unknown;

            IdUser = 0;

            AgentIdClient = 0;

            Name = string.Empty;

            Phone = string.Empty;

            Email = string.Empty;

            IsPickupRequest = false;

            AssignmentDateTime = DateTime.MinValue;

            Code = string.Empty;

            HasConsignmentLogo = false;

            HasLabelLogo = false;

            AssignedByIdUser = 0;
        }

        public bool IsPickupRequest
        { get; set; }

        public ConsignmentAssignmentDriverAgent
            CurrentAssignmentType
        { get; set; }

        public long IdUser
        { get; set; }

        public long AgentIdClient
        { get; set; }

        public string Name
        { get; set; }

        public string Phone
        {
            get;
            set;
        }

        public string Email
        {
            get;
            set;
        }

        public DateTime AssignmentDateTime
        { get; set; }

        public string Code
        {
            get;
            set;
        }

        public bool HasConsignmentLogo
        {
            get;
            set;
        }

        public bool HasLabelLogo { get; set; }

        public long AssignedByIdUser
        { get; set; }
    }
}
