/*
 * One equipment entry on a scan, holding a type id, reference number and count. Trim trims only
 * the reference number and throws if it is null.
 */
using System;

namespace DortaNix.Common.Dto.Mobile
{
    public class ScanEquipmentDto
    {
        public ScanEquipmentDto()
        {
            idEquipmentType = 0;
            equipmentRefNumber = "";
            equipmentCount = 0;
        }

        public Int64 idEquipmentType { get; set; }
        public string equipmentRefNumber { get; set; }
        public int equipmentCount { get; set; }

        public void Trim()
        {
            equipmentRefNumber = equipmentRefNumber.Trim();
        }
    }
}
