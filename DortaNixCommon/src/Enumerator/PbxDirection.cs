/*
 * Same lowercase names and values as PbxCallDirection: inbound 1, outbound 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PbxDirection
    {
        inbound = 1,
        outbound = 2
    }
}
