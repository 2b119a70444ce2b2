/*
 * New is 1 and Completed is 2; 0 names neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ImportValidationStatus
    {
        New =1,
        Completed =2
    }
}
