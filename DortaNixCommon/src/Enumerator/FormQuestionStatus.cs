/*
 * Paused sits at 2, between Active (1) and Deleted (3).
 */
namespace DortaNix.Common.Enumerator
{
    public enum FormQuestionStatus
    {
        Active = 1,
        Paused = 2,
        Deleted = 3
    }
}
