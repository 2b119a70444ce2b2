/*
 * Int-coded saved query status, Active or Cancelled; 0 undefined.
 */
namespace DortaNix.Common.Enumerator
{
    public enum SavedQueryStatus: int
    {
        Active = 1,
        Cancelled = 2
    }
}
