/*
 * Two status enums, ClientConDescLookupStatus and ClientConDescLookupValueStatus, each with Active
 * = 1 and Deleted = 2; as separate types they need a cast to compare.
 */
namespace DortaNix.Common.Enumerator
{
    #region public enum ClientConDescLookupStatus -------------------------------

    public enum ClientConDescLookupStatus
    {
        Active = 1,
        Deleted = 2
    }

    #endregion

    #region public enum ClientConDescLookupValueStatus ----------------------------------

    public enum ClientConDescLookupValueStatus
    {
        Active = 1,
        Deleted = 2
    }

    #endregion
}
