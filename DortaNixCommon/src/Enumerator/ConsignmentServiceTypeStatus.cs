/*
 * Service type states, including active but hidden from the customer.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentServiceTypeStatus
    {
        Paused = 1,
        Active = 2,
        Deleted = 3,
        ActiveHideFromCustomer = 4
    }
}
