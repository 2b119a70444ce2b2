/*
 * Font colours; empty = 0 is the default value of an unset ColorFonts.
 */
namespace DortaNix.Common.Enumerator
{
    #region public enum ColorFonts -------------------------------------------

    public enum ColorFonts
    {
        empty = 0,
        red = 1,
        yellow = 2,
        green = 3
    }

    #endregion
}
