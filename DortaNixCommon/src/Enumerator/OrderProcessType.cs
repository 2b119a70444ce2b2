/*
 * Two order process kinds: warehouse consignment and general mobile order.
 */
namespace DortaNix.Common.Enumerator
{
    public enum OrderProcessType
    {
        WarehouseConsignment = 1,
        GeneralMobileOrder = 2,
    }
}
