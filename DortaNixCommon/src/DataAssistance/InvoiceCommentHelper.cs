/*
 * Adds a comment to an invoice, skipping exact duplicates. AddComment copies its arguments into an
 * AddCommentWorker. The worker runs on a new thread for System comments and on the calling thread
 * for any other type. The worker does nothing for a non-positive invoice id or when the same user
 * already left the same text on the invoice. Otherwise it saves a Completed comment, logging any
 * exception.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
    public class InvoiceCommentHelper
    {
        /// <summary>
        /// This overload always sends isPrivate as true.
        /// </summary>
        public static bool AddComment(long idInvoice, InvoiceCommentType commentType, string comment, long idUserCreator, DateTime createdDate, long idTimeZoneCreator = 0)
        {
            return AddComment(idInvoice, commentType, comment, idUserCreator, createdDate, idTimeZoneCreator, true);
        }

        public static bool AddComment(long idInvoice, InvoiceCommentType commentType, string comment, long idUserCreator, DateTime createdDate, long idTimeZoneCreator, bool isPrivate)
        {
            AddCommentWorker worker = new AddCommentWorker(idInvoice, commentType, comment, idUserCreator, createdDate, idTimeZoneCreator, isPrivate);
            // For System comments the call returns true as soon as the thread starts, so the
            // caller never learns whether the save worked; failures are only logged. Other types
            // run synchronously and return the worker's result.
            if (commentType == InvoiceCommentType.System)
            {
                System.Threading.Thread t = new System.Threading.Thread(worker.RunThreaded);
                t.Start();
                return true;
            }
            return worker.Run();
        }

        /// <summary>
        /// The worker keeps its own copy of every argument, so the background thread does not
        /// depend on the caller's locals.
        /// </summary>
        private class AddCommentWorker
        {
            private long idInvoice;
            private InvoiceCommentType commentType;
            private string comment;
            private long idUserCreator;
            private DateTime createdDate;
            private long idTimeZoneCreator;
            private bool isPrivate;
            public AddCommentWorker(long idInvoice, InvoiceCommentType commentType, string comment, long idUserCreator, DateTime createdDate, long idTimeZoneCreator, bool isPrivate)
            {
                this.idInvoice = idInvoice;
                this.commentType = commentType;
                this.comment = comment;
                this.idUserCreator = idUserCreator;
                this.createdDate = createdDate;
                this.idTimeZoneCreator = idTimeZoneCreator;
                this.isPrivate = isPrivate;
            }

            public void RunThreaded()
            {
                Run();
            }
            public bool Run()
            {
                try
                {
                    // A non-positive invoice id writes nothing and still counts as success.
                    if (idInvoice <= 0)
                    {
                        return true;
                    }

                    BusinessObjects.InvoiceCommentQuery qComment = new BusinessObjects.InvoiceCommentQuery();
                    // Duplicates are matched on invoice, user and text only. The same text from
                    // the same user is skipped even if its type, date or privacy differ, and the
                    // call still returns true.
                    qComment.Where(qComment.IdInvoice == idInvoice,
                        qComment.InvoiceCommentIdUser == idUserCreator,
                        qComment.InvoiceComment == comment
                        );
                    if (qComment.GetRecordCount() > 0)
                    {
                        //this entry already exists
                        return true;
                    }

                    BusinessObjects.InvoiceComment commentConsignment = new BusinessObjects.InvoiceComment();
                    commentConsignment.IdInvoice = idInvoice;
                    commentConsignment.InvoiceCommentDate = createdDate;
                    commentConsignment.InvoiceCommentIdUser = idUserCreator;
                    commentConsignment.InvoiceCommentStatus = InvoiceCommentStatus.Completed.ToInt();
                    commentConsignment.InvoiceCommentType = commentType.ToInt();
                    commentConsignment.InvoiceComment = comment;
                    commentConsignment.InvoiceCommentIsPrivate = isPrivate;
                    // The time zone is set only when it is positive; otherwise that column is left
                    // unset.
                    if (idTimeZoneCreator > 0)
                    {
                        commentConsignment.InvoiceCommentDateIdTimeZone = idTimeZoneCreator;
                    }
                    commentConsignment.Save();
                }
                catch (Exception x)
                {
                    // Exceptions are logged and reported as false, but for System comments that
                    // result is discarded.
                    x.Log();
                    return false;
                }

                return true;
            }
        }
    }

}
