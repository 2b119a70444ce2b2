/*
 * No explicit values, so answerHint is 0 (the default), lastCompleted is 1 and forceToComplete is
 * 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum FormUserInfoType
    {
        answerHint,
        lastCompleted,
        forceToComplete
    }
}
