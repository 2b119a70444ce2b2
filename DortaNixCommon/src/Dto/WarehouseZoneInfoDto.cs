/*
 * Pairs a warehouse id and a zone id with a warehouse name; both ids start at zero and the name
 * starts as an empty string.
 */
using System;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Really lightwieght DTO for help
    /// </summary>
    [Serializable]
    public class WarehouseZoneInfoDto
    {
        public WarehouseZoneInfoDto()
        {
            IdWarehouse = 0;
            IdZone = 0;
            WarehouseName = string.Empty;
        }

        public long IdWarehouse { get; set; }
        public long IdZone { get; set; }
        public string WarehouseName { get; set; }
    }
}
