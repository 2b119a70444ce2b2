/*
 * Holds one imported manifest: its orders plus the manifest number, batch identifier, date and
 * auto-assign value, each tagged with the OrderLevel it maps from.
 */
using System;
using System.Collections.Generic;

using System.Xml.Serialization;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.Orders;

namespace DortaNix.Common.ImportFramework.Orders
{
public class ManifestImportDto
    {
        /// <summary>
        /// Defaults keep every field non-null: an empty order list, empty strings, and today's
        /// local date as ManifestDate when the import sets none.
        /// </summary>
        public ManifestImportDto()
        {
            Orders = new List<OrderImportDto>();
            BatchIdentifier = string.Empty;
            ManifestNumber = string.Empty;
            ManifestDate = DateTime.Today;
	        AutoAssignAgentEmployee = string.Empty;
        }

        public List<OrderImportDto> Orders { get; set; }
        [OrderImportProperty(OrderLevel.ManifestNumber)]
        public string ManifestNumber { get; set; }
        [OrderImportProperty(OrderLevel.ManifestIdentifier)]
        public string BatchIdentifier { get; set; }
        [OrderImportProperty(OrderLevel.ManifestDate)]
        public DateTime ManifestDate { get; set; }
        [OrderImportProperty(OrderLevel.ManifestAutoAssignAgentEmployee)]
        public string AutoAssignAgentEmployee { get; set; }
    }
}
