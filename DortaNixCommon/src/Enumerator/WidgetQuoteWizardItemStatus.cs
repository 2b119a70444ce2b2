/*
 * Quote wizard item states: Active 1 and Cancelled 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WidgetQuoteWizardItemStatus
    {
        Active = 1,
        Cancelled = 2
    }
}
