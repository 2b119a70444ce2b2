/*
 * Adds a note row for a vehicle unless a note with the same vehicle, user, tag and comment already
 * exists. Callers go through AddComment. System-type notes are saved on a new background thread
 * and the caller gets true at once. Other note types run on the calling thread and return the
 * worker's result. AddCommentWorker copies every argument into its own fields, so the thread works
 * from a fixed set of inputs. Its Run method does the duplicate check, the insert and the error
 * logging.
 */
using System;
using BusinessObjects;
using EntitySpaces.Interfaces;
using DortaNix.Common.Logging;
using Enumerator = DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{

    public class VehicleNoteHelper
    {
        /// <summary>
        /// This routine creates a note in the vehicle notes table.
        /// It sets the status to PendingExportCheck.
        /// </summary>
        /// <param name="idVehicle"></param>
        /// <param name="noteType"></param>
        /// <param name="comment"></param>
        /// <param name="idUserCreator"></param>
        /// <param name="createdDate"></param>
        /// <param name="idTimeZoneCreator"></param>
        public static bool AddComment(long idVehicle, Enumerator.VehicleNoteType noteType, string comment, long idUserCreator, 
            DateTime createdDate, long idTimeZoneCreator = 0)
        {
            // The short overload passes an empty tag, so its duplicate check compares only against
            // notes saved with that same empty tag.
            return AddComment(idVehicle, noteType, comment, idUserCreator, createdDate, idTimeZoneCreator, string.Empty);
        }

        public static bool AddComment(long idVehicle, Enumerator.VehicleNoteType commentType, string comment, long idUserCreator,
            DateTime createdDate, long idTimeZoneCreator, string tag)
        {
            // The worker is built before the branch so the threaded and synchronous paths use the
            // same captured values.
            var worker = new AddCommentWorker(idVehicle, commentType, comment, idUserCreator, createdDate, idTimeZoneCreator, tag);
            //use threading for comments that are not user entered , instead of system
            if (commentType == Enumerator.VehicleNoteType.System)
            {
                // The thread is started and never joined, so the true returned below does not mean
                // the save succeeded; failures on this path are only logged.
                var t = new System.Threading.Thread(worker.RunThreaded);
                t.Start();
                return true;
            }

            // For non-System notes, false means Run caught and logged an exception.
            return worker.Run();
        }



        /// <summary>
        /// simple worker class to add comments in a separate thread
        /// </summary>
        private class AddCommentWorker
        {
            private long idVehicle;
            private Enumerator.VehicleNoteType noteType;
            private string comment;
            private long idUserCreator;
            private DateTime createdDate;
            private long idTimeZoneCreator;
            private string tag;

            public AddCommentWorker(long idVehicle, Enumerator.VehicleNoteType noteType, string comment, long idUserCreator,
                DateTime createdDate, long idTimeZoneCreator, string tag)
            {
                this.idVehicle = idVehicle;
                this.noteType = noteType;
                this.comment = comment;
                this.idUserCreator = idUserCreator;
                this.createdDate = createdDate;
                this.idTimeZoneCreator = idTimeZoneCreator;
                this.tag = tag;
            }

            public void RunThreaded()
            {
                Run();
            }

            public bool Run()
            {
                try
                {
                    // A vehicle id of zero or less counts as success, and nothing is written.
                    if (idVehicle <= 0) return true;

                    var query = new VehicleNotesQuery();
                    // The duplicate check ignores note type, date and time zone: a repeat call
                    // with the same vehicle, user, tag and comment returns true without inserting
                    // a second row.
                    query.Where(query.IdVehicle == this.idVehicle,
                                query.VehicleNoteIdUser == this.idUserCreator,
                                query.VehicleNoteTag == this.tag,
                                query.VehicleNoteComment == this.comment);

                    if (query.GetRecordCount() > 0)
                    {
                        return true;
                    }

                    var newNote = new VehicleNotes();
                    newNote.IdVehicle = this.idVehicle;
                    newNote.VehicleNoteDate = this.createdDate;
                    newNote.VehicleNoteIdUser = this.idUserCreator;
                    // Every new note starts with the PendingExportCheck status, whatever its type.
                    newNote.VehicleNoteStatus = Enumerator.ConsignmentCommentStatus.PendingExportCheck.ToInt();
                    newNote.VehicleNoteType = this.noteType.ToInt();
                    newNote.VehicleNoteComment = this.comment;
                    newNote.VehicleNoteTag = this.tag;
                    // The time zone is set only when positive; with the default of 0 the column is
                    // left unassigned on the new entity.
                    if (idTimeZoneCreator > 0)
                    {    
                        newNote.VehicleNoteIdTimeZone = this.idTimeZoneCreator;
                    }

                    newNote.Save();
                }
                catch (Exception e)
                {
                    // Logs the comment text and note type first, so the exception log that follows
                    // can be tied to the note that failed.
                    LoggingManager.LogTrace(@"AddCommentWorker:" + comment + @" " + noteType.ToString());
                    e.Log();
                    return false;
                }
                return true;
            }
        } //end nested class

    }
}
