/*
 * Scan record extended with a vehicle, an item index, a comment, a file location, weight-check
 * measurements, import tags and an equipment list. The constructor sets every added string to
 * empty, every added number to zero except itemIndex, and creates the list, so Trim can run on a
 * fresh instance. Trim chains downward: this class's fields, each equipment entry, Scan2Dto's
 * headportDest, then ScanDto's fields.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Mobile
{
    public class Scan3Dto : Scan2Dto
    {
        /// <summary>
        /// A public field rather than a property. Trim walks it, so setting it to null makes Trim
        /// throw.
        /// </summary>
        public List<ScanEquipmentDto> scanEquipmentList;

        public Scan3Dto()
        {
            idVehicle = 0;
            vehicleTitle = "";
            idConsignmentIfKnown = 0;
            // The item index starts at 1, not 0.
            itemIndex = 1;
            scanTag = "";
            userComment = "";
            idFileLocation = 0;
            scanEquipmentList = new List<ScanEquipmentDto>();

            weightCheckDescription = "";
            weightCheckWeight = 0;
            weightCheckX = 0;
            weightCheckY = 0;
            weightCheckZ = 0;
            weightCheckWeightUom = "";
            weightCheckLengthUom = "";
            apiImportTag = string.Empty;
            idImportRule = 0;

            scanByName = string.Empty;
        }

        public string vehicleTitle { get; set; }

        public Int64 idVehicle { get; set; }
        public Int64 idConsignmentIfKnown { get; set; }
        public int itemIndex { get; set; }


        public string scanTag { get; set; }
        public string userComment { get; set; }
        public Int64 idFileLocation { get; set; } // Set after a file has been saved

        public string weightCheckDescription { get; set; } // Manual description of the scan operation
        public int weightCheckWeight { get; set; }
        public decimal weightCheckX { get; set; } // Length of item
        public decimal weightCheckY { get; set; } // Height of item
        public decimal weightCheckZ { get; set; } // Girth of item
        public string weightCheckWeightUom { get; set; } // Weigh-Uom
        public string weightCheckLengthUom { get; set; } // Length-Uom


        public string apiImportTag { get; set; }
        public Int64 idImportRule { get; set; }

        public string scanByName { get; set; }

        /// <summary>
        /// Declared with new, so calling Trim through a ScanDto or Scan2Dto reference runs only
        /// that type's part. Any null string here, or in the base classes, makes String.Trim throw
        /// NullReferenceException.
        /// </summary>
        public new void Trim()
        {
            vehicleTitle = vehicleTitle.Trim();
            scanTag = scanTag.Trim();
            userComment = userComment.Trim();
            weightCheckDescription = weightCheckDescription.Trim();
            weightCheckWeightUom = weightCheckWeightUom.Trim();
            weightCheckLengthUom = weightCheckLengthUom.Trim();
            apiImportTag = apiImportTag.Trim();
            scanByName = scanByName.Trim();

            // Each equipment entry trims its own reference number before the base fields are
            // trimmed.
            foreach (ScanEquipmentDto b in scanEquipmentList)
            {
                b.Trim();
            }
            
            base.Trim();
        }
    }
}
