/*
 * Lists the vehicle fields an import column can be mapped to. Each member carries its display
 * label through KeyValueListEnumHelper, and the values run from 1 to 13 with no gaps.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum VehicleImportMappingFields
    {
        /// <summary>
        /// Numbering starts at 1, so the default zero value matches no field.
        /// </summary>
        [KeyValueListEnumHelper("Name")]
        Name=1,
         
        [KeyValueListEnumHelper("Registration Number")]
        Rego =2,

        [KeyValueListEnumHelper("Make")]
        VehicleMake = 3,

        [KeyValueListEnumHelper("Model")]
        VehicleModel =4,

        [KeyValueListEnumHelper("Asset Number")]
        VehicleAssestNumber =5,

        /// <summary>
        /// The label itself tells the user this column takes yes or no.
        /// </summary>
        [KeyValueListEnumHelper("Company Owned (yes/no)")]
        VehicleIsCompanyOwned =6,

        [KeyValueListEnumHelper("Last Service Odometer")]
        VehicleLastServiceOdometer =7,

        [KeyValueListEnumHelper("Odometer Reading")]
        VehicleCurrentOdometer =8,

        [KeyValueListEnumHelper("Vehicle Type")]
        VehicleType=9,

        [KeyValueListEnumHelper("Description for Linehaul 1")]
        DescriptionForLinehaul1 = 10,

        [KeyValueListEnumHelper("Description for Linehaul 2")]
        DescriptionForLinehaul2 = 11,

        [KeyValueListEnumHelper("Description for Linehaul 3")]
        DescriptionForLinehaul3 = 12,

        [KeyValueListEnumHelper("Headport")]
        Headport = 13
    }
}
