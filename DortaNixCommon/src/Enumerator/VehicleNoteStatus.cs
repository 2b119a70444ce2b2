/*
 * Vehicle note states are Active 1 and Deleted 2, so zero matches neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum VehicleNoteStatus
    {
        Active=1,
        Deleted=2
    }
}
