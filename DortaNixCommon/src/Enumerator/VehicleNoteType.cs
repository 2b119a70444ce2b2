/*
 * Marks a vehicle note as either System 1 or UserCreated 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum VehicleNoteType
    {
        System=1,
        UserCreated=2
    }
}
