/*
 * Vehicle states Active, Deleted and Paused, numbered 1 to 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum VehicleStatus
    {
        Active = 1,
        Deleted = 2,
        Paused=3,
    }

   
}
