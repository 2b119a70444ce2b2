/*
 * Additional service states: Selected 1, NotSelected 2 and Deleted 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WidgetQuoteWizardAddditionalServiceStatus
    {
        Selected=1,
        NotSelected=2,
        Deleted=3
    }
}
