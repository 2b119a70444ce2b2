/*
 * Deleted is lowest at 1 and Completed highest at 5; 0 names none.
 */
namespace DortaNix.Common.Enumerator
{
    public enum FormCompletedStatus
    {
        Deleted = 1,
        InProgress = 2,
        DataChecks =3,
        PendingExport =4,
        Completed =5
    }
}
