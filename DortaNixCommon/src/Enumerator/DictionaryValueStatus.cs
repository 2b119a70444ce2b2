/*
 * Active is 1 and Deleted is 2; no member is 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DictionaryValueStatus
    {
        Active = 1,
        Deleted = 2,
    }
}
