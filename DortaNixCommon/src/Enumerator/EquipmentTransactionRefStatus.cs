/*
 * Active is 1 and Deleted is 2; the default 0 matches neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EquipmentTransactionRefStatus
    {
        Active = 1,
        Deleted = 2,
    }
}
