/*
 * Three device states: Active 1, Inactive 2, Cancelled 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum OrderOnDeviceStatus
    {
        Active = 1,
        Inactive = 2,
        Cancelled = 3
    }
}
