/*
 * Three table kinds valued 1 to 3; no member is 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum CustomerServiceTicketTable
    {
        Consignment = 1,
        Invoice = 2,
        Order = 3,
    }
}
