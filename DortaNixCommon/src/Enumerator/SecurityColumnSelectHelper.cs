/*
 * Three column-select options valued 1 to 3; EmptyValue is 1, not 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum SecurityColumnSelectHelper
    {
        EmptyValue = 1,
        ShowFinanceConsignmentColumns = 2,
        ShowCubicWeight = 3,
    }
}
