/*
 * Endpoint registration states, registered 1 and unregistered 2, in lowercase.
 */
namespace DortaNix.Common.Enumerator
{
    public enum PbxEndpointStatus
    {
        registered = 1,
        unregistered = 2
    }
}
