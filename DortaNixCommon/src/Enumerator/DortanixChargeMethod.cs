/*
 * Two charge methods, valued 1 and 2; zero names neither.
 */
namespace DortaNix.Common.Enumerator
{
    public enum DortanixChargeMethod
    {
        PerConsignment = 1,
        PerUniqueMobileConsignment = 2,
    }
}
