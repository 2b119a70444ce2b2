/*
 * Three holiday states, adding DisableOverrideSystem at 3 beside Active and Deleted.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PublicHolidayStatus
    {
        Active = 1,
        Deleted = 2,
        DisableOverrideSystem = 3,
    }
}
