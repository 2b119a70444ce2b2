/*
 * Five labelled assignment kinds. Exchange and transfer each come as a pair marked "(Off)" for to
 * an entity and "(On)" for from an entity, with CustomerOwned, 3, between them.
 */
namespace DortaNix.Common.Enumerator
{
    using DortaNix.Common.Attributes;

    public enum EquipmentTransactionAssignmentType
    {
        [KeyValueListEnumHelper("Exchange to Entity(Off)")] GivenToEntity = 1,
        [KeyValueListEnumHelper("Exchange from Entity(On)")] ReceivedFromEntity = 2,
        [KeyValueListEnumHelper("Customer Owned")] CustomerOwned = 3,
        [KeyValueListEnumHelper("Transfer to Entity(Off)")] TransferToEntity = 4,
        [KeyValueListEnumHelper("Transfer from Entity(On)")] TransferFromEntity = 5,
    }
}
