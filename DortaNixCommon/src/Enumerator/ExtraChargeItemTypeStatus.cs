/*
 * Active is 1 and Deleted is 2; 0 is not a status.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ExtraChargeItemTypeStatus
    {
        Active = 1,
        Deleted = 2
    }
}
