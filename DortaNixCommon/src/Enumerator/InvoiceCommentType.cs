/*
 * System is 1 and UserCreated is 2; 0 names neither type.
 */
namespace DortaNix.Common.Enumerator
{
    public enum InvoiceCommentType
    {
        System=1,
        UserCreated=2,
    }
}
