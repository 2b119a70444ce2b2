/*
 * Quote wizard price states: Pending 1 and Selected 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WidgetQuoteWizardPriceStatus
    {
        Pending=1,
        Selected=2
    }
}
