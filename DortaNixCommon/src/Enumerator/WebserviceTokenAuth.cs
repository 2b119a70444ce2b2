/*
 * Ten web service token targets, numbered 1 to 10. Three of them come as a live entry followed by
 * a Test entry.
 */
namespace DortaNix.Common.Enumerator
{
    public enum WebserviceTokenAuth
    {
        Border = 1,
        BorderTest = 2,
        Airroad = 3,
        AirroadTest = 4,
        Hubbed = 5,
        HubbedTest = 6,
        Here = 7,
        Zoho = 8,
        Tranzworks = 9,
        GoogleApi = 10
    }
}
