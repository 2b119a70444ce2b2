/*
 * Two login history record states, numbered from 1, so zero matches neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum VehicleLoginHistoryStatus
    {
        Active=1,
        Deleted=2
    }
}
