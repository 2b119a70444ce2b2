/*
 * Three data kinds numbered 1 to 3; default 0 names no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum ExportConsignmentDataType
    {
        Report = 1,
        Consignments = 2,
        Labels = 3,
    }
}
