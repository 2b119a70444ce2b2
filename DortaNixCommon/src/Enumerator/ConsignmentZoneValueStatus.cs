/*
 * Marks a consignment zone value as active or deleted, from one.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentZoneValueStatus
    {
        Active = 1,
        Deleted = 2,
    }
}
