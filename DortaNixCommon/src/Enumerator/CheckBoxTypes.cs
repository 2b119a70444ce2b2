/*
 * Five checkbox switch styles, numbered 1 to 5, with lower-case member names.
 */
namespace DortaNix.Common.Enumerator
{
    #region public enum CheckBoxTypes ----------------------------------

    public enum CheckBoxTypes
    {
        onoffswitch = 1,
        openclosedswitch = 2,
        activeinactiveswitch = 3,
        yesnoswitch = 4,
        resbizswitch = 5
    }

    #endregion
}
