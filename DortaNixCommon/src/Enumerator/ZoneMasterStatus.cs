/*
 * Zone master states are Enabled 1 and Cancelled 2, so zero matches neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ZoneMasterStatus
    {

        Enabled = 1,
        Cancelled = 2
    }
}
