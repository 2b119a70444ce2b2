/*
 * Stores notes and file links against cardfile entities, each identified by an id plus an entity
 * type. AddFileToCardfile writes an active file link directly and returns its key. AddComment
 * copies its arguments into a private worker whose Run does the duplicate check and the insert.
 * System-type notes run that worker on a new thread so the caller does not wait. Other note types
 * run inline and report success or failure.
 */
using System;
using System.Linq;
using BusinessObjects;

namespace DortaNix.Common.DataAssistance
{
    public class CardfileNoteHelper
    {
        /// <summary>
        /// Writes the link as Active with a UTC creation time and returns the key assigned on save.
        /// There is no duplicate check here, so repeated calls create repeated links.
        /// </summary>
        public static long AddFileToCardfile(long id, Enumerator.CardfileEntityType entityVal, long idClient, long idUser, long idFileLocation, string title, string notes)
        {
            CardfileFileLinks _cardfileFileLink = new CardfileFileLinks();
            _cardfileFileLink.CardfileId = id;
            _cardfileFileLink.CardfileEntityType = entityVal.ToInt();
            _cardfileFileLink.IdFileLocation = idFileLocation;
            _cardfileFileLink.CardfileFileLinkTitle = title;
            _cardfileFileLink.CardfileFileLinkNotes = notes;
            _cardfileFileLink.CardfileFileLinkCreatedDate = DateTime.UtcNow;
            _cardfileFileLink.CardfileFileLinkCreatedIdUser = idUser;
            _cardfileFileLink.CardfileFileLinkStatus = Enumerator.CardfileFileLinkStatus.Active.ToInt();
            _cardfileFileLink.Save();

            return _cardfileFileLink.IdCardfileFileLinks;
        }

        /// <summary>
        /// Overload that stores the note with an empty tag; the tag also takes part in the
        /// duplicate check.
        /// </summary>
        public static bool AddComment(long id, Enumerator.CardfileEntityType entityType, Enumerator.CardfileNoteType noteType, string comment, long idUserCreator, DateTime createdDate, long idTimeZoneCreator = 0)
        {
            return AddComment(id, entityType, noteType, comment, idUserCreator, createdDate, idTimeZoneCreator, string.Empty);
        }

        /// <summary>
        /// For System notes the result is always true, because the caller gets control back before
        /// the worker has written anything and any failure is only logged. Other note types return
        /// Run's result directly.
        /// </summary>
        public static bool AddComment(long id, Enumerator.CardfileEntityType entityType, Enumerator.CardfileNoteType commentType, string comment, long idUserCreator, DateTime createdDate, long idTimeZoneCreator, string tag)
        {
            AddCommentWorker worker = new AddCommentWorker(id, entityType, commentType, comment, idUserCreator, createdDate, idTimeZoneCreator, tag);
            if (commentType == Enumerator.CardfileNoteType.System)
            {
                // Thread is not marked as background, so by default it keeps the process alive
                // until the save finishes.
                System.Threading.Thread _sendMessageThread = new System.Threading.Thread(worker.RunThreaded);
                _sendMessageThread.Start();

                return true;
            }
            else
            {
                return worker.Run();
            }
        }

        /// <summary>
        /// Holds its own copies of every argument, so the threaded run works from the values fixed
        /// at call time.
        /// </summary>
        private class AddCommentWorker
        {
            private long id;
            private Enumerator.CardfileEntityType entityType;
            private Enumerator.CardfileNoteType noteType;
            private string comment;
            private long idUserCreator;
            private DateTime createdDate;
            private long idTimeZoneCreator;
            private string tag;

            public AddCommentWorker(long id, Enumerator.CardfileEntityType entityType, Enumerator.CardfileNoteType noteType, string comment, long idUserCreator, DateTime createdDate, long idTimeZoneCreator, string tag)
            {
                this.id = id;
                this.entityType = entityType;
                this.noteType = noteType;
                this.comment = comment;
                this.idUserCreator = idUserCreator;
                this.createdDate = createdDate;
                this.idTimeZoneCreator = idTimeZoneCreator;
                this.tag = tag;
            }

            /// <summary>
            /// Matches the void signature a thread start needs and discards Run's bool.
            /// </summary>
            public void RunThreaded()
            {
                Run();
            }

            /// <summary>
            /// Returns true both when a note is written and when nothing is written because the id
            /// is not positive or an identical note exists. It returns false only when an exception
            /// is caught.
            /// </summary>
            public bool Run()
            {
                try
                {
                    if (id <= 0)
                    {
                        return true;
                    }

                    // A note counts as a duplicate when entity id, entity type, author, tag and
                    // comment text all match. Note type and date are not compared, so the same
                    // text logged at a different time is still skipped.
                    CardfileNotesQuery _checkQuery = new CardfileNotesQuery();
                    _checkQuery.Where(_checkQuery.CardfileId == id,
                                      _checkQuery.CardfileEntityType == entityType.ToInt(),
                                      _checkQuery.CardfileNoteIdUser == idUserCreator,
                                      _checkQuery.CardfileNoteTag == tag,
                                      _checkQuery.CardfileNoteComment == comment);

                    if (_checkQuery.GetRecordCount() > 0)
                    {
                        return true;
                    }

                    CardfileNotes _cardfileNote = new CardfileNotes();
                    _cardfileNote.CardfileId = id;
                    _cardfileNote.CardfileEntityType = entityType.ToInt();
                    _cardfileNote.CardfileNoteDate = createdDate;

                    _cardfileNote.CardfileNoteIdUser = idUserCreator;
                    // New notes start with the PendingExportCheck value taken from the consignment
                    // comment status set.
                    _cardfileNote.CardfileNoteStatus = Enumerator.ConsignmentCommentStatus.PendingExportCheck.ToInt();
                    _cardfileNote.CardfileNoteType = noteType.ToInt();
                    _cardfileNote.CardfileNoteComment = comment;
                    _cardfileNote.CardfileNoteTag = tag;

                    // A zero or negative time zone id leaves the field unset.
                    if (idTimeZoneCreator > 0)
                    {
                        _cardfileNote.CardfileNoteIdTimeZone = idTimeZoneCreator;
                    }

                    _cardfileNote.Save();
                }
                catch (Exception ex)
                {
                    // Errors are logged through Log and turned into false, never rethrown, so for
                    // threaded System notes the caller never learns of the failure.
                    ex.Log();

                    return false;
                }

                return true;
            }
        }
    }
}
