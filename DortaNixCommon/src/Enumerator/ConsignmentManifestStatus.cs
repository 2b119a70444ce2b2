/*
 * Marks a consignment manifest as active or cancelled, from one.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ConsignmentManifestStatus
    {
        Active = 1,
        Cancelled = 2,
    }
}
