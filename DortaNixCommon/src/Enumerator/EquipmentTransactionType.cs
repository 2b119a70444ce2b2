/*
 * Three kinds valued 1 to 3: two address-point kinds, then Driver.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EquipmentTransactionType
    {
        AddressPointConsignmentRelated = 1,
        AddressPointAdhoc = 2,
        Driver = 3,
    }
}
