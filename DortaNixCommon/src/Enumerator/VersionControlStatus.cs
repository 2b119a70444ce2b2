/*
 * Version control states: Creating 1, PendingSocialUpload 2, Live 3 and Cancelled 4.
 */
namespace DortaNix.Common.Enumerator
{
    public enum VersionControlStatus
    {
        Creating=1,
        PendingSocialUpload=2,
        Live=3,
        Cancelled=4
    }
}
