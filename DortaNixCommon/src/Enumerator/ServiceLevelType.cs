/*
 * Starts at 0, so default(ServiceLevelType) is ParentOnly; values run 0 to 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ServiceLevelType
    {
        ParentOnly = 0,
        ChildOnly = 1,
        BothParentOrChild = 2
    }
}
