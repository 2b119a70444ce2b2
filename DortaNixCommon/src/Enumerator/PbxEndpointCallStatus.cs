/*
 * Two lowercase endpoint call states, available 1 and incall 2.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PbxEndpointCallStatus
    {
        available = 1,
        incall = 2
    }
}
