/*
 * AddComment copies its arguments into an AddCommentWorker. SystemNote notes are saved on a new
 * thread, and AddComment returns true at once. Any other note is saved on the caller's thread, and
 * AddComment returns the worker's result. The worker loads the ticket first because the note's
 * client id comes from the ticket. It then skips any note that exactly matches an earlier one and
 * saves the rest with the pending export check status. Exceptions are logged and reported as
 * false.
 */
using System;
using BusinessObjects;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Writes customer service ticket notes, as InvoiceCommentHelper and VehicleNoteHelper do for
    /// their tables: system notes are saved on a background thread, all others on the caller's
    /// thread.
    /// </summary>
    public class CustomerServiceTicketNoteHelper
    {
        /// <summary>
        /// The note takes the ticket's client and waits for the export check. A note the same user
        /// already left on the ticket with the same text is not added again.
        /// </summary>
        public static bool AddComment(long idCustomerServiceTicket, CustomerServiceTicketNotesType noteType, string comment, long idUserCreator,
            DateTime createdDate, long idTimeZoneCreator)
        {
            // The worker holds its own copy of each argument for use on the background thread.
            AddCommentWorker worker = new AddCommentWorker(idCustomerServiceTicket, noteType, comment, idUserCreator, createdDate, idTimeZoneCreator);
            if (noteType == CustomerServiceTicketNotesType.SystemNote)
            {
                // Nothing waits for this thread, so a failed SystemNote save shows up only in the
                // log.
                System.Threading.Thread t = new System.Threading.Thread(worker.RunThreaded);
                t.Start();
                return true;
            }
            // Run returns false only when it caught an exception.
            return worker.Run();
        }

        private class AddCommentWorker
        {
            private long idCustomerServiceTicket;
            private CustomerServiceTicketNotesType noteType;
            private string comment;
            private long idUserCreator;
            private DateTime createdDate;
            private long idTimeZoneCreator;

            public AddCommentWorker(long idCustomerServiceTicket, CustomerServiceTicketNotesType noteType, string comment, long idUserCreator,
                DateTime createdDate, long idTimeZoneCreator)
            {
                this.idCustomerServiceTicket = idCustomerServiceTicket;
                this.noteType = noteType;
                this.comment = comment;
                this.idUserCreator = idUserCreator;
                this.createdDate = createdDate;
                this.idTimeZoneCreator = idTimeZoneCreator;
            }

            /// <summary>
            /// Fits Run to the Thread constructor's void, parameterless delegate; the bool result
            /// is dropped.
            /// </summary>
            public void RunThreaded()
            {
                Run();
            }

            public bool Run()
            {
                try
                {
                    CustomerServiceTicket ticket = new CustomerServiceTicket();
                    // The || short-circuits, so an id of 0 or below never reaches the database. A
                    // ticket that is not found saves nothing and still returns true.
                    if (idCustomerServiceTicket <= 0 || !ticket.LoadByPrimaryKey(idCustomerServiceTicket))
                    {
                        return true;
                    }

                    CustomerServiceTicketNotesQuery query = new CustomerServiceTicketNotesQuery();
                    // Only the ticket, user and text are compared. A note with the same text from
                    // the same user is skipped even when its type or date differs.
                    query.Where(query.IdCustomerServiceTicket == idCustomerServiceTicket,
                        query.CustomerServiceTicketCreatedIdUser == idUserCreator,
                        query.CustomerServiceTicketNote == comment);
                    // A skipped duplicate returns true, the same as a new save.
                    if (query.GetRecordCount() > 0)
                    {
                        return true;
                    }

                    CustomerServiceTicketNotes note = new CustomerServiceTicketNotes();
                    note.IdCustomerServiceTicket = idCustomerServiceTicket;
                    // The client id comes from the loaded ticket, not from the caller, which is
                    // why the ticket is loaded before saving.
                    note.IdClient = ticket.IdClient;
                    note.CustomerServiceTicketCreatedDate = createdDate;
                    note.CustomerServiceTicketCreatedIdUser = idUserCreator;
                    note.CustomerServiceTicketNoteStatus = CustomerServiceTicketNoteStatus.PendingExportCheck.ToInt();
                    note.CustomerServiceTicketNotesType = noteType.ToInt();
                    note.CustomerServiceTicketNote = comment;
                    // A time zone id of 0 or below leaves the column at the entity's default.
                    if (idTimeZoneCreator > 0)
                    {
                        note.CustomerServiceTicketNoteIdTimeZone = idTimeZoneCreator;
                    }
                    note.Save();
                }
                catch (Exception x)
                {
                    x.Log();
                    return false;
                }
                return true;
            }
        }
    }
}
