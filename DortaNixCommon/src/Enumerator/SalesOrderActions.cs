/*
 * Six int-coded sales order action stages, each tagged with KeyValueListEnumHelper display text;
 * values run 1 to 6.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum SalesOrderActions : int
    {
        /// <summary>
        /// The text is plural ("Back Orders") though the member is BackOrder.
        /// </summary>
        [KeyValueListEnumHelper("Back Orders")]
        BackOrder = 1,

        [KeyValueListEnumHelper("Warehouse Assignment")]
        WarehouseAssignment = 2,

        [KeyValueListEnumHelper("Carrier Allocation")]
        CarrierAllocation = 3,

        [KeyValueListEnumHelper("Picker Allocation")]
        PickerAllocation = 4,

        [KeyValueListEnumHelper("Awaiting Pick")]
        AwaitingPick = 5,

        [KeyValueListEnumHelper("Active Pick")]
        ActivePick = 6,
    }
}
