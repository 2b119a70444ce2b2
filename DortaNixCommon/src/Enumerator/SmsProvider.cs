/*
 * Two SMS providers, valued 1 and 2; zero names neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum SmsProvider
    {
        SmsApi = 1,
        MessageMedia = 2,
    }
}
