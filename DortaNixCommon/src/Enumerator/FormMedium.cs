
/*
 * MobileApp is 1 and WebPortal is 2; 0 names neither medium.
 */
namespace DortaNix.Common.Enumerator
{
    public enum FormMedium
    {
        MobileApp = 1,
        WebPortal = 2
    }
}
