/*
 * Serializable summary of a user for chat: display name, last activity text, who work is assigned
 * to, zone and current ticket count.
 */
namespace DortaNix.Common.Dto
{
    using System;
    using DortaNix.Common.Enumerator;

    [Serializable]
    public class UserChatDto
    {
        /// <summary>
        /// Strings default to empty and numbers to 0, so no property starts out null.
        /// </summary>
        public UserChatDto()
        {
            IdUser = 0;
            UserDisplayName = string.Empty;
            LastActivity = string.Empty;
            WorkAssignedTo = string.Empty;
            IdZone = 0;
            ZoneName = string.Empty;
            CurrentTicketCount = 0;
        }

        public int CurrentTicketCount { get; set; }
        public long IdUser { get; set; }

        public string UserDisplayName { get; set; }

        public string LastActivity { get; set; }

        public string WorkAssignedTo { get; set; }

        public long IdZone { get; set; }

        public string ZoneName { get; set; }
    }
}
