/*
 * Three printer roles: Consignments 1, Labels 2, General 3.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PrinterType
    {
        Consignments = 1,
        Labels = 2,
        General = 3,
    }
}
