/*
 * Pairs a list of EquipmentConsignment records with a dictionary from a long key to its own list
 * of them; both start empty and nothing here keeps them in step.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
	public class EquipmentConsignmentLookupDto
	{
		public EquipmentConsignmentLookupDto()
		{
			Consignment = new List<BusinessObjects.EquipmentConsignment>();
			IdConsignmentItemLookup = new Dictionary<long, List<BusinessObjects.EquipmentConsignment>>();
		}

		public List<BusinessObjects.EquipmentConsignment> Consignment { get; set; }
		public Dictionary<long, List<BusinessObjects.EquipmentConsignment>> IdConsignmentItemLookup { get; set; }
	}
}
