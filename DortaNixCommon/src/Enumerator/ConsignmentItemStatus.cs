/*
 * Marks a consignment item as active or deleted, from one.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentItemStatus
    {
        Active = 1,
        Deleted = 2,
    }
}
