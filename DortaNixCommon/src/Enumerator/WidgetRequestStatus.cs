/*
 * Widget request outcomes: Success 1, Used 2 and Failed 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WidgetRequestStatus
    {
        Success =1,
        Used=2,
        Failed=3
    }
}
