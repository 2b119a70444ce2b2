/*
 * Active is 1 and Deleted is 2; no member is 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EquipmentTypeStatus
    {
        Active = 1,
        Deleted = 2
    }
}
