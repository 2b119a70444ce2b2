/*
 * Two PBX account states, Active 1 and Cancelled 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PbxAccountStatus
    {
        Active = 1,
        Cancelled = 2,
    }
}
