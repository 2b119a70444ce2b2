/*
 * Names four mobile user kinds with explicit integer values 1 to 4.
 */
namespace DortaNix.Common.Enumerator
{
    public enum MobileUserType
    {
        Delivery = 1,
        Scan = 2,
        Pick = 3,
        Order = 4
    }
}
