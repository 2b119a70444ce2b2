/*
 * Two check kinds: Created is 1 and Modified is 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EquipmentConsignmentCheckType
    {
        Created = 1,
        Modified = 2,
    }
}
