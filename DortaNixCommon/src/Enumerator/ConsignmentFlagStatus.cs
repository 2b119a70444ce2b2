/*
 * Marks a consignment flag as active or deleted, starting at one.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentFlagStatus
    {
        Active = 1,
        Deleted = 2
    }
}
