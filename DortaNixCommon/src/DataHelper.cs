namespace DortaNix.Common
{
    /// <summary>
    /// Stand-in values for missing data: INT_NULL is 0, an id no row has (a lookup with it finds
    /// nothing) and the start of the running counts and totals that ManifestHelper adds up.
    /// </summary>
    public static class DataHelper
    {
        public const int INT_NULL = 0;
        public const decimal DECIMAL_ZERO = 0M;
    }
}
