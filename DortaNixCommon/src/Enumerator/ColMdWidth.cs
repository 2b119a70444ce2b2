/*
 * Grid column widths numbered from zero, so each value is one less than its width: colMd6 = 5 and
 * colMd12 = 11.
 */
namespace DortaNix.Common.Enumerator
{
    #region public enum ColMdWidth -------------------------------------------

    public enum ColMdWidth
    {
        colMd1 = 0,
        colMd2 = 1,
        colMd3 = 2,
        colMd4 = 3,
        colMd5 = 4,
        colMd6 = 5,
        colMd7 = 6,
        colMd8 = 7,
        colMd9 = 8,
        colMd10 = 9,
        colMd11 = 10,
        colMd12 = 11
    }

    #endregion
}
