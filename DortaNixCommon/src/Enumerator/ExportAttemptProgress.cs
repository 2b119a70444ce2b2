/*
 * Unknown is 0 and the default; Success is 1, numerically below Stage1 through Failed.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ExportAttemptProgress
    {
        Success = 1,
        Stage1 = 2,
        Stage2 = 3,
        Stage3 = 4,
        Stage4 = 5,
        Stage5 = 6,
        Stage6 = 7,
        Failed = 8,
        Unknown = 0
    }
}
