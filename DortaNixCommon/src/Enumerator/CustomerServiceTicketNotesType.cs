/*
 * Five note kinds valued 1 to 5; the user and customer kinds each split into public and private.
 */
namespace DortaNix.Common.Enumerator
{
    public enum CustomerServiceTicketNotesType
    {
        SystemNote = 1,
        UserNotePrivate = 2,
        UserNotePublic = 3,
        CustomerNotePublic = 4,
        CustomerNotePrivate = 5
    }
}
