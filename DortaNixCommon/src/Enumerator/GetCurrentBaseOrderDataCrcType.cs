/*
 * All is 1 here too; Picking, LoadJob and InField take 2 to 4.
 */
namespace DortaNix.Common.Enumerator
{
    public enum GetCurrentBaseOrderDataCrcType
    {
        All = 1,
        Picking=2,
        LoadJob=3,
        InField=4
    }
}
