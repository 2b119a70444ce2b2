/*
 * Quote wizard progress states. Step n complete has the value n+1, so Step5Complete is 6, and
 * Step3HxA through Step3HxCComplete follow at 9 to 12.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WidgetQuoteWizardStatus
    {
        Created=1,
        Step1Complete=2,
        Step2Complete=3,
        Step3Complete=4,
        Step4Complete=5,
        Step5Complete=6,
        Step6Complete=7,
        Step7Complete=8,
        Step3HxA=9,
        Step3HxB=10,
        Step3HxC=11,
        Step3HxCComplete=12
    }
}
