/*
 * Eleven states numbered 1 to 11. The names mix upper and lower case, so case-sensitive Enum.Parse
 * must match them exactly.
 */
namespace DortaNix.Common.Enumerator
{
    public enum HaProxyState
    {
        Inactive = 1,
        UP = 2,
        MAINT = 3,
        FORCEMAINT = 4,
        FORCEACTIVE = 5,
        PENDINGMAINT1 = 6,
        WAIT3 = 7,
        WAIT2 = 8,
        WAIT1 = 9,
        enabled = 10,
        disabled = 11
    }
}
