/*
 * AddComment copies its arguments into an AddCommentWorker and then takes one of two paths. System
 * comments are saved on a new thread, and AddComment returns true at once. Any other comment is
 * saved on the caller's thread, and AddComment returns the worker's result. The worker skips a
 * non-positive consignment id and any comment that exactly matches an earlier one; otherwise it
 * saves a new row. Exceptions raised while saving are logged and reported as false.
 */
using System;
using BusinessObjects;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Writes consignment comments, as InvoiceCommentHelper and VehicleNoteHelper do for their
    /// tables: system comments are saved on a background thread, all others on the caller's thread.
    /// </summary>
    public class ConsignmentCommentHelper
    {
        /// <summary>
        /// New comments wait for the export check. A comment the same user already left on the
        /// consignment with the same text and tag is not added again.
        /// </summary>
        public static bool AddComment(long idConsignment, long idClient, ConsignmentCommentType commentType, string comment, long idUserCreator,
            DateTime createdDate, long idTimeZoneCreator = 0, string tag = "")
        {
            // The worker keeps its own copy of each argument, so the background thread reads the
            // values as they were at the time of the call.
            AddCommentWorker worker = new AddCommentWorker(idConsignment, idClient, commentType, comment, idUserCreator, createdDate, idTimeZoneCreator, tag);
            if (commentType == ConsignmentCommentType.System)
            {
                // Only System comments take this path, and nothing waits for the thread, so a
                // failed save here shows up only in the log.
                System.Threading.Thread t = new System.Threading.Thread(worker.RunThreaded);
                t.Start();
                // Here true means only that the thread was started, not that the comment was
                // saved.
                return true;
            }
            // Run returns false only when it caught an exception; a skipped or duplicate comment
            // still counts as success.
            return worker.Run();
        }

        private class AddCommentWorker
        {
            private long idConsignment;
            private long idClient;
            private ConsignmentCommentType commentType;
            private string comment;
            private long idUserCreator;
            private DateTime createdDate;
            private long idTimeZoneCreator;
            private string tag;

            public AddCommentWorker(long idConsignment, long idClient, ConsignmentCommentType commentType, string comment, long idUserCreator,
                DateTime createdDate, long idTimeZoneCreator, string tag)
            {
                this.idConsignment = idConsignment;
                this.idClient = idClient;
                this.commentType = commentType;
                this.comment = comment;
                this.idUserCreator = idUserCreator;
                this.createdDate = createdDate;
                this.idTimeZoneCreator = idTimeZoneCreator;
                // A null tag becomes empty, so the duplicate query and the saved row treat a null
                // tag the same as "".
                this.tag = tag ?? string.Empty;
            }

            /// <summary>
            /// Wraps Run in a void, parameterless method so it fits the Thread constructor's
            /// delegate; the bool result is dropped.
            /// </summary>
            public void RunThreaded()
            {
                Run();
            }

            public bool Run()
            {
                try
                {
                    // A consignment id of 0 or below saves nothing but is still reported as
                    // success.
                    if (idConsignment <= 0)
                    {
                        return true;
                    }

                    ConsignmentCommentQuery query = new ConsignmentCommentQuery();
                    // All four values must match for a comment to count as a duplicate. The same
                    // text under another tag or from another user is saved again. The date is not
                    // compared, so a repeat at a later time is skipped.
                    query.Where(query.IdConsignment == idConsignment,
                        query.ConsignmentCommentIdUser == idUserCreator,
                        query.ConsignmentCommentTag == tag,
                        query.ConsignmentComment == comment);
                    // Callers cannot tell a skipped duplicate from a new save, because both return
                    // true.
                    if (query.GetRecordCount() > 0)
                    {
                        return true;
                    }

                    ConsignmentComment newComment = new ConsignmentComment();
                    newComment.IdConsignment = idConsignment;
                    newComment.IdClient = idClient;
                    newComment.ConsignmentCommentDate = createdDate;
                    newComment.ConsignmentCommentIdUser = idUserCreator;
                    // Every new comment starts in the pending export check status, whatever its
                    // type.
                    newComment.ConsignmentCommentStatus = ConsignmentCommentStatus.PendingExportCheck.ToInt();
                    newComment.ConsignmentCommentType = commentType.ToInt();
                    newComment.ConsignmentComment = comment;
                    newComment.ConsignmentCommentTag = tag;
                    // Every comment written here is marked private, including non-System ones.
                    newComment.ConsignmentCommentIsPrivate = true;
                    // A time zone id of 0 or below leaves the column at the entity's default.
                    if (idTimeZoneCreator > 0)
                    {
                        newComment.ConsignmentCommentDateIdTimeZone = idTimeZoneCreator;
                    }
                    newComment.Save();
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
