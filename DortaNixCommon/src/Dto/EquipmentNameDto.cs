/*
 * Carries an equipment type id, full and short names and a reference-required flag; [Serializable]
 * permits runtime serialization of instances.
 */
using System.Xml.Serialization;
using System;

namespace DortaNix.Common.Dto
{
	[Serializable]
	public class EquipmentNameDto
	{
        public EquipmentNameDto()
        {
			IdEquipmentType = 0;
			EquipmentName = string.Empty;
			EquipmentShortName = string.Empty;
			EquipmentReqReference = false;
		}

        public long IdEquipmentType { get; set; }
		public string EquipmentName { get; set; }
		public string EquipmentShortName { get; set; }
		public bool EquipmentReqReference { get; set; }
	}
}
