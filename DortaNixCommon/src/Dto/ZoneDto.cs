/*
 * A zone with its own id and title, its master zone's id and name, and two comment strings for
 * limited service and no service; ids default to zero and strings to empty.
 */
using System;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Gold Coast - Central
    /// </summary>
    [Serializable]
    public class ZoneDto
    {
        public ZoneDto()
        {
            IdZone = 0;
            IdZoneMaster = 0;
            ZoneTitle = string.Empty;
            ZoneMasterName = string.Empty;
            LimitedServiceComment = string.Empty;
            NoServiceComment = string.Empty;
        }

        public long IdZone { get; set; }
        public long IdZoneMaster { get; set; }
        public string ZoneTitle { get; set; }
        public string ZoneMasterName { get; set; }
        public string LimitedServiceComment { get; set; }
        public string NoServiceComment { get; set; }
    }
}
