/*
 * Recomputes running closing balances on equipment transactions for one equipment type, address
 * point and client. UpdateClosingBalances packs its arguments into a private worker object and
 * runs it either on a new thread or inline. The worker sums non-cancelled transactions created
 * before a start date into an opening balance, then walks the later transactions in creation
 * order, adding received and transferred-in counts and subtracting given and transferred-out
 * counts, and writes each running total into the row's closing balance. Every query is marked
 * ReadWriteDb.
 */
using DortaNix.Common.Enumerator;
using System;
using System.Threading;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Handles updates of equipment transaction closing balances
    /// </summary>
    public class EquipmentTransactionHelper
    {
        /// <summary>
        /// Update closing balance
        /// </summary>
        /// <param name="idEquipmentType"></param>
        /// <param name="idAddressPoint"></param>
        /// <param name="idClient"></param>
        /// <param name="threadUpdate"></param>
        /// <param name="fromDate"></param>
        public static void UpdateClosingBalances(long idEquipmentType,
                                                 long idAddressPoint,
                                                 long idClient,
                                                 bool threadUpdate,
                                                 DateTime fromDate)
        {
            // The worker holds its own copy of the arguments, so it needs nothing from the caller
            // once started.
            UpdateClosingBalancesThreadObj obj = new UpdateClosingBalancesThreadObj(idEquipmentType,
                                                                                    idAddressPoint,
                                                                                    idClient,
                                                                                    fromDate);
            // With threadUpdate true the call returns at once and the caller cannot wait for the
            // result or see failures; the new thread is a foreground thread by default, so the
            // process does not end before it finishes.
            if (threadUpdate == true)
            {
                Thread thread = new Thread(new ThreadStart(obj.Run));
                thread.Start();
            }
            else
            {
                // Inline, the call returns only after the balances are saved.
                obj.Run();
            }
        }
        #region background update exe


        /// <summary>
        /// Class to hold thread object
        /// </summary>
        private class UpdateClosingBalancesThreadObj
        {
            /// <summary>
            /// These values are set once in the constructor and only read by Run.
            /// </summary>
            private long IdEquipmentType { get; set; }

            private long IdAddressPoint { get; set; }

            private long IdClient { get; set; }

            private DateTime FromDate { get; set; }

            public UpdateClosingBalancesThreadObj(long idEquipmentType,
                                                  long idAddressPoint,
                                                  long idClient,
                                                  DateTime fromDate)
            {
                // The start is moved back 30 days, so rows from 30 days before fromDate onward are
                // recalculated and older rows only feed the opening sum.
                this.FromDate = fromDate.AddDays(-30);
                this.IdEquipmentType = idEquipmentType;
                this.IdAddressPoint = idAddressPoint;
                this.IdClient = idClient;
            }

            public void Run()
            {
                try
                {
                    //get all equipment transaction for this closing balance
                    BusinessObjects.EquipmentTransactionQuery query = new BusinessObjects.EquipmentTransactionQuery();
                    // Cancelled rows are left out of both the walk and the opening sums.
                    query.Where(query.IdEquipmentType == this.IdEquipmentType,
                                query.EquipmentTransactionIdAddressPoint == this.IdAddressPoint,
                                query.IdClient == this.IdClient,
                                query.EquipmentTransactionCreatedDate >= this.FromDate,
                                query.EquipmentTransactionStatus != (int)EquipmentTransactionStatus.Cancelled);
                    // Ascending creation order matters because each closing balance depends on
                    // every earlier row; the type key is fixed by the filter.
                    query.OrderBy(query.EquipmentTransactionCreatedDate.Ascending, query.IdEquipmentType.Ascending);
                    query.ReadWriteDb(); 
                    BusinessObjects.EquipmentTransactionCollection collection = new BusinessObjects.EquipmentTransactionCollection();
                    collection.Load(query);
                    // The total starts at zero and becomes the opening balance once both sums are
                    // applied.
                    int runningTotal = 0;

                    //get closing balance
                    BusinessObjects.EquipmentTransactionQuery tTransGive = new BusinessObjects.EquipmentTransactionQuery();
                    tTransGive.ReadWriteDb();
                    // Outgoing movements before the start date: given to or transferred to an
                    // entity.
                    tTransGive.Where(tTransGive.IdEquipmentType == this.IdEquipmentType,
                                     tTransGive.EquipmentTransactionIdAddressPoint == this.IdAddressPoint,
                                     tTransGive.IdClient == this.IdClient,
                                     tTransGive.EquipmentTransactionCreatedDate < this.FromDate,
                                     tTransGive.Or(tTransGive.EquipmentTransactionAssignmentType == (int)EquipmentTransactionAssignmentType.GivenToEntity,
                                                   tTransGive.EquipmentTransactionAssignmentType == (int)EquipmentTransactionAssignmentType.TransferToEntity),
                                     tTransGive.EquipmentTransactionStatus != (int)EquipmentTransactionStatus.Cancelled);
                    tTransGive.Select(tTransGive.EquipmentTransactionCount.Sum().As("total"));
                    BusinessObjects.EquipmentTransactionCollection collGive = new BusinessObjects.EquipmentTransactionCollection();
                    collGive.Load(tTransGive);
                    // Reading index 0 relies on the aggregate query returning one row.
                    runningTotal = runningTotal - (int)collGive[0].GetColumn("total", 0);
                    BusinessObjects.EquipmentTransactionQuery tTransReceived = new BusinessObjects.EquipmentTransactionQuery();
                    tTransReceived.ReadWriteDb();
                    // Incoming movements before the start date: received from or transferred from
                    // an entity.
                    tTransReceived.Where(tTransReceived.IdEquipmentType == this.IdEquipmentType,
                                         tTransReceived.EquipmentTransactionIdAddressPoint == this.IdAddressPoint,
                                         tTransReceived.IdClient == this.IdClient,
                                         tTransReceived.EquipmentTransactionCreatedDate < this.FromDate,
                                         tTransReceived.Or(tTransReceived.EquipmentTransactionAssignmentType == (int)EquipmentTransactionAssignmentType.ReceivedFromEntity,
                                                           tTransReceived.EquipmentTransactionAssignmentType == (int)EquipmentTransactionAssignmentType.TransferFromEntity),
                                         tTransReceived.EquipmentTransactionStatus != (int)EquipmentTransactionStatus.Cancelled);
                    tTransReceived.Select(tTransReceived.EquipmentTransactionCount.Sum().As("total"));
                    BusinessObjects.EquipmentTransactionCollection collReceived = new BusinessObjects.EquipmentTransactionCollection();
                    collReceived.Load(tTransReceived);
                    // Example: 10 given and 4 received before the start give an opening balance of
                    // 0 - 10 + 4 = -6; a later row receiving 3 then gets -3, and one giving 2
                    // after that gets -5.
                    runningTotal = runningTotal + (int)collReceived[0].GetColumn("total", 0);

                    //update transactions
                    foreach (BusinessObjects.EquipmentTransaction item in collection)
                    {
                        // Other assignment types leave the total unchanged but still receive the
                        // current total as their closing balance.
                        if (item.EquipmentTransactionAssignmentType == (int)EquipmentTransactionAssignmentType.GivenToEntity ||
                            item.EquipmentTransactionAssignmentType == (int)EquipmentTransactionAssignmentType.TransferToEntity)
                        {
                            runningTotal = runningTotal - item.EquipmentTransactionCount;
                        }
                        else if (item.EquipmentTransactionAssignmentType == (int)EquipmentTransactionAssignmentType.ReceivedFromEntity ||
                                 item.EquipmentTransactionAssignmentType == (int)EquipmentTransactionAssignmentType.TransferFromEntity)
                        {
                            runningTotal = runningTotal + item.EquipmentTransactionCount;
                        }

                        // Assigning only on a difference leaves rows whose balance is already
                        // right unmodified.
                        if (item.EquipmentTransactionClosingBalance != runningTotal)
                        {
                            item.EquipmentTransactionClosingBalance = runningTotal;
                        }
                    }

                    //save to db, this will update closing balance
                    collection.Save();
                }
                catch (Exception exception)
                {
                    // Failures are only logged; on the threaded path nothing else reports them.
                    exception.Log();
                }
            }
        }
        #endregion
    }
}
