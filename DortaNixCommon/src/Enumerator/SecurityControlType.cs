/*
 * Four security control kinds, MainMenu to FixedReport, valued 1 to 4.
 */
namespace DortaNix.Common.Enumerator
{
    public enum SecurityControlType
    {
        MainMenu = 1,
        Control = 2,
        Form = 3,
        FixedReport = 4
    }
}
