/*
 * Three small enums for cardfile entries: the kind of entity an entry belongs to, whether a file
 * link is active or deleted, and whether a note came from the system or a user.
 */
namespace DortaNix.Common.Enumerator
{
    #region public enum CardfileEntityType ------------------------------------------

    public enum CardfileEntityType
    {
        Customer = 1,
        Agent = 2,
        User = 3
    }

    #endregion
    #region public enum CardfileFileLinkStatus ------------------------------------------

    public enum CardfileFileLinkStatus
    {
        Active = 1,
        Deleted = 2
    }

    #endregion
    #region public enum CardfileNoteType -------------------------------------------------

    public enum CardfileNoteType
    {
        System = 1,
        UserCreated = 2
    }

    #endregion

}
