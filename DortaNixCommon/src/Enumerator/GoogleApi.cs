/*
 * A single member, CloudPrint, at 0, which is also the default.
 */
namespace DortaNix.Common.Enumerator
{
    public enum GoogleApi
    {
        CloudPrint = 0
    }
}
