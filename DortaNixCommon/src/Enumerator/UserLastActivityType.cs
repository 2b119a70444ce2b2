/*
 * Kinds of last recorded user activity run from Login 1 to LeaveDepot 7, numbered by declaration
 * order.
 */
namespace DortaNix.Common.Enumerator
{
    public enum UserLastActivityType
    {
        Login = 1,
        Logout,
        PickupComplete,
        DeliveryComplete,
        LoadConsignment,
        ReturnToDepot,
        LeaveDepot
    }
}
