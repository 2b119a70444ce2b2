/*
 * Two runsheet creation sources, int-backed by default; 0 is left undefined.
 */
namespace DortaNix.Common.Enumerator
{
    public enum RunsheetCreatedType
    {
        Mobile = 1,
        Portal = 2,
    }
}
