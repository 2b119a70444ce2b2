/*
 * Members are lowercase, so ToString gives inbound or outbound exactly as written.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PbxCallDirection
    {
        inbound = 1,
        outbound = 2
    }
}
