/*
 * Four system roles valued 1 to 4, SuperAdmin first; zero names none.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum SystemSecurityRoles
    {
        SuperAdmin = 1,

        Customer = 2,

        Agent = 3,

        Operations = 4,
    }
}
