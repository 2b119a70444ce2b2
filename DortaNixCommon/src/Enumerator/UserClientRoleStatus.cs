/*
 * Role link states are Enabled 1, Paused 2 and Cancelled 3, so the default value 0 matches none of
 * them.
 */
namespace DortaNix.Common.Enumerator
{
    public enum UserClientRoleStatus
    {
        Enabled = 1,
        Paused,
        Cancelled
    }
}
