/*
 * Six web service call methods, from Post 1 through Patch 6.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WebserviceExportMethodTypes
    {
        Post = 1,
        Put = 2,
        Get = 3,
        Download = 4,
        Delete = 5,
        Patch = 6,
    }
}
