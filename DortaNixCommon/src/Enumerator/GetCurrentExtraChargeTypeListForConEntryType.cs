/*
 * Widget (2) sits between the staff (1) and customer (3) portal entries.
 */
namespace DortaNix.Common.Enumerator
{
    public enum GetCurrentExtraChargeTypeListForConEntryType
    {
        PortalConsignmentCreateStaff = 1,
        Widget = 2,
        PortalConsignmentCreateCustomer = 3
    }
}
