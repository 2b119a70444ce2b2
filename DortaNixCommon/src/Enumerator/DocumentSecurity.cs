/*
 * Four visibility settings, 1 to 4; AllowAll, 4, is the only one not named Hide.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DocumentSecurity
    {
        HideCustomerOnly = 1,
        HideCustomerAgent = 2,
        HideAgentOnly = 3,
        AllowAll = 4,
    }
}
