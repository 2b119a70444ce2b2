/*
 * Four email kinds valued 1 to 4; none is 0.
 */
namespace DortaNix.Common.Enumerator
{
    public enum EmailType
    {
        PasswordRequest = 1,
        DefaultSystem = 2,
        DortaNixAccounts = 3,
        DortaNixTickets = 4,
    }
}
