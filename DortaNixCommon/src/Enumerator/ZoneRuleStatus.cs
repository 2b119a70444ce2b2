/*
 * Zone rule states are Enabled 1 and Cancelled 2, starting at 1.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ZoneRuleStatus
    {

        Enabled = 1,
        Cancelled = 2
    }
}
