/*
 * Numbers 24 stock item import fields from 1 to 24, each tagged with KeyValueListEnumHelper text.
 * Several texts name the field differently from the member, so matching on text and matching on
 * member name are not interchangeable.
 */
using System;

using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum StockItemImportMappingFields
    {
        [KeyValueListEnumHelper("Name")]
        Name = 1,
        [KeyValueListEnumHelper("Description")]
        Description = 2,
        /// <summary>
        /// StockCode reads "Stock Code (SKU)" and UnitStockCode at 24 reads "Stock Code (Unit)".
        /// Both texts start the same way, so a prefix match on "Stock Code" finds both.
        /// </summary>
        [KeyValueListEnumHelper("Stock Code (SKU)")]
        StockCode = 3,
        [KeyValueListEnumHelper("Brand")]
        Brand = 4,
        [KeyValueListEnumHelper("Year of Manufacture")]
        YearOfManufacture = 5,
        [KeyValueListEnumHelper("Item Length")]
        ItemLength = 6,
        [KeyValueListEnumHelper("Item Width")]
        ItemWidth = 7,
        [KeyValueListEnumHelper("Item Height")]
        ItemHeight = 8,
        [KeyValueListEnumHelper("Item Weight")]
        ItemWeight = 9,
        [KeyValueListEnumHelper("Units Per Item")]
        UnitsPerItem = 10,
        /// <summary>
        /// UnitsPerLocation carries the text "Items per Location Space", not a Units wording.
        /// </summary>
        [KeyValueListEnumHelper("Items per Location Space")]
        UnitsPerLocation = 11,
        [KeyValueListEnumHelper("Units Title")]
        UnitsTitle = 12,
        [KeyValueListEnumHelper("Limit to Customer")]
        LimitToCustomer = 13,
        [KeyValueListEnumHelper("Dangerous Goods UN")]
        DangerousGoodsUn = 14,
        [KeyValueListEnumHelper("Alternate Stock Code")]
        AlternateStockCode = 15,
        [KeyValueListEnumHelper("Location Space Length")]
        LocationLength = 16,
        [KeyValueListEnumHelper("Location Space Width")]
        LocationWidth = 17,
        [KeyValueListEnumHelper("Location Space Height")]
        LocationHeight = 18,
        [KeyValueListEnumHelper("Location Space Weight")]
        LocationWeight = 19,
        /// <summary>
        /// Values 20 to 22 are named FreightDescription, but their texts end in "Freight Type".
        /// </summary>
        [KeyValueListEnumHelper("Location Space Freight Type")]
        LocationFreightDescription = 20,
        [KeyValueListEnumHelper("Item Freight Type")]
        ItemFreightDescription = 21,
        [KeyValueListEnumHelper("Unit Freight Type")]
        UnitFreightDescription = 22,
        [KeyValueListEnumHelper("Pick Location Sequence")]
        PickLocationSequence = 23,
        [KeyValueListEnumHelper("Stock Code (Unit)")]
        UnitStockCode = 24,
    }
}
