/*
 * Two backup locations numbered 1 and 2; 0 names neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum FileBackupLocation
    {
        Aws = 1,
        Wasabi = 2
    }
}
