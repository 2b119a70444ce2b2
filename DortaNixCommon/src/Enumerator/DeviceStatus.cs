/*
 * Two states: Active is 1 and Enactive is 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DeviceStatus
    {
        Active = 1,
        Enactive = 2,
    }
}
