/*
 * Holds a session id and a description string, both starting as empty strings so a fresh instance
 * has no null fields.
 */
namespace DortaNix.Common.Dto.Cyvador
{
    public class FollowLoginResultDto
    {
        public FollowLoginResultDto()
        {
            sessionId = string.Empty;
            description = string.Empty;
        }

        public string sessionId { get; set; }
        public string description { get; set; }
    }
}
