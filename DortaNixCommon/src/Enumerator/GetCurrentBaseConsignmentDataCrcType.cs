/*
 * All is 1, so default 0 is not All; the others run 2 to 4.
 */
namespace DortaNix.Common.Enumerator
{
    public enum GetCurrentBaseConsignmentDataCrcType
    {
        All = 1,
        LoadVehicle =2,
        OnDelivery=3,
        LoadAndActionDate =4
    }
}
