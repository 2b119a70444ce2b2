/*
 * Two product or service states, Active 1 and Deleted 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ProductServiceStatus
    {
        Active = 1,
        Deleted = 2,
    }
}
