namespace DortaNix.Common
{
    /// <summary>
    /// Stand-in values for missing data: INT_NULL is an id no row has, so a lookup with it finds
    /// nothing.
    /// </summary>
    public static class DataHelper
    {
        public const int INT_NULL = int.MinValue;
        public const decimal DECIMAL_ZERO = 0M;
    }
}
