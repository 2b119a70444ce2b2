/*
 * Fills a shared temp table with rows for two driver equipment reports for one client: one for
 * exchanged equipment and one for transferred equipment. Each fill method first deletes that
 * client's earlier rows for its report through the matching clear method. It then turns the
 * optional customer, zone and agent id filters into lists and builds a date-bounded query over
 * completed equipment transactions by in-scope users, joined to consignment, user and equipment
 * type. The loaded rows are screened by unit count and equipment name, expanded into temp rows
 * with duplicates suppressed, and saved in one batch. The two reports differ in which assignment
 * types and docket states they select and in how they key duplicates.
 */
using BusinessObjects;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public partial class StiReportBase : StiReport
    {
        /// <summary>
        /// Equipment Driver Exchanged
        /// </summary>
        protected void FixedReportVtEquipmentDriverExchanged(object idClient, object fromDate, object toDate, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray, object limitedToAgentsArray, object excludeAgentsArray)
        {
            // Clearing first makes a rerun for the same client replace that client's rows for this
            // report instead of adding to them.
            ClearFixedReportVtEquipmentDriveExchanged(idClient);

            // The unboxing cast needs idClient to hold a boxed long; any other boxed type, such as
            // an int, throws here.
            long iClientId = (long)idClient;

            // An empty list means no filter: a null argument leaves its list empty, and each later
            // Count > 0 check then adds no condition.
            List<long> limitedToCustomers = new List<long>();
            List<long> excludeToCustomers = new List<long>();
            List<long> limitedToZone = new List<long>();
            List<long> excludeToZone = new List<long>();
            List<long> limitedToAgents = new List<long>();
            List<long> excludeToAgents = new List<long>();

            if (limitedToCustomersArray != null)
            {
                limitedToCustomers = limitedToCustomersArray.ConvertToListLong();
            }
            if (excludeCustomersArray != null)
            {
                excludeToCustomers = excludeCustomersArray.ConvertToListLong();
            }

            if (limitedToZoneArray != null)
            {
                limitedToZone = limitedToZoneArray.ConvertToListLong();
            }
            if (excludeZoneArray != null)
            {
                excludeToZone = excludeZoneArray.ConvertToListLong();
            }
            if (limitedToAgentsArray != null)
            {
                limitedToAgents = limitedToAgentsArray.ConvertToListLong();
            }
            if (excludeAgentsArray != null)
            {
                excludeToAgents = excludeAgentsArray.ConvertToListLong();
            }

            // Both casts need boxed DateTime values, and .Date drops the time of day from each.
            DateTime dtEnd = ((DateTime)toDate).Date;
            DateTime dtStart = ((DateTime)fromDate).Date;

            // The query range is half-open (>= start, < end). The end moves one day later so
            // that the last chosen day is covered.
            if (dtEnd >= dtStart)
            {
                // For example, fromDate on day 3 at 14:00 and toDate on day 5 at 09:00 give a
                // start of day 3 00:00 and an end of day 6 00:00. If toDate is earlier than
                // fromDate, the end is not moved and the range matches nothing.
                dtEnd = dtEnd.Date.AddDays(1); // add a day to include the last day
            }

            // Both local midnights are converted to UTC with the client's time zone, so the
            // created-date bounds are compared as UTC values.
            dtEnd = dtEnd.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(iClientId));
            dtStart = dtStart.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(iClientId));
            EquipmentTransactionQuery qry = new EquipmentTransactionQuery("q");

            // Each query object gets its own alias so the same table can appear twice in one
            // statement, as UserClient does under q3 and q3B and AgentClientLoginMap under q5 and
            // q4B.
            UserClientQuery uctqry = new UserClientQuery("q3");
            AgentClientMapQuery acqry = new AgentClientMapQuery("q4");
            AgentClientLoginMapQuery aclqry = new AgentClientLoginMapQuery("q5");

            // This branch yields the users of active user-client links of this client whose
            // IdUserClient is in no agent login map row. aclqryNOT has no Where, so it spans every
            // row of that table.
            UserClientQuery uctqryNot = new UserClientQuery("q3B");
            AgentClientLoginMapQuery aclqryNOT = new AgentClientLoginMapQuery("q4B");
            aclqryNOT.Select(aclqryNOT.IdUserClient);
            uctqryNot.Where(uctqryNot.IdClient == iClientId, uctqryNot.IdUserClient.NotIn(aclqryNOT), uctqryNot.Status == (int)UserClientStatus.Active);
            uctqryNot.Select(uctqryNot.IdUser);

            // Agent chain: active agent maps of this client, narrowed by the agent lists, then
            // their login map rows, then those user-client rows' users. The agent filters act only
            // on this branch, so users from the q3B branch pass whatever agent lists are given.
            acqry.Where(acqry.IdClient == iClientId, acqry.Status == (int)AgentClientMapStatus.Active);
            if (limitedToAgents.Count > 0)
            {
                acqry.Where(acqry.AgentIdClient.In(limitedToAgents.ToArray()));
            }
            if (excludeToAgents.Count > 0)
            {
                acqry.Where(acqry.AgentIdClient.NotIn(excludeToAgents.ToArray()));
            }
            acqry.Select(acqry.IdAgentClientMap);
            aclqry.Where(aclqry.IdAgentClientMap.In(acqry));
            aclqry.Select(aclqry.IdUserClient);
            uctqry.Where(uctqry.IdUserClient.In(aclqry));
            uctqry.Select(uctqry.IdUser);

            // A transaction must belong to this client, fall in the half-open range, be by a user
            // from either branch, be consignment-related and be complete.
            qry.Where(qry.IdClient == iClientId, qry.EquipmentTransactionCreatedDate >= dtStart,
                    qry.EquipmentTransactionCreatedDate < dtEnd,
                    qry.Or(qry.IdUser.In(uctqryNot), qry.IdUser.In(uctqry)),
                    qry.EquipmentTransactionType == (int)EquipmentTransactionType.AddressPointConsignmentRelated,
                    qry.EquipmentTransactionStatus == (int)EquipmentTransactionStatus.Complete);

            // The conditions in this call are added to those above. This report takes only
            // received transactions with an empty exchange docket. The transfer report takes
            // transfers plus received transactions that have a docket.
            qry.Where(qry.EquipmentTransactionAssignmentType == (int)EquipmentTransactionAssignmentType.ReceivedFromEntity,
                qry.EquipmentTransactionExchangeDocketNumber == "");

            EquipmentTypeQuery eq = new EquipmentTypeQuery("q11");
            EquipmentTransactionConsignmentQuery qryConsignment = new EquipmentTransactionConsignmentQuery("q12");
            ConsignmentQuery cnqry = new ConsignmentQuery("q13");
            UserQuery uq = new UserQuery("q14");

            qry.LeftJoin(uq).On(qry.IdUser == uq.IdUser);
            // Left joins keep a transaction that has no consignment, user or type, unless a customer
            // or zone filter is given. It can also repeat once per linked consignment, which the
            // dedup lists then account for.
            qry.LeftJoin(qryConsignment).On(qry.IdEquipmentTransaction == qryConsignment.IdEquipmentTransaction);
            qry.LeftJoin(cnqry).On(qryConsignment.IdConsignment == cnqry.IdConsignment);
            qry.LeftJoin(eq).On(qry.IdEquipmentType == eq.IdEquipmentType);
            // The customer and zone filters test columns of the left-joined consignment.
            if (limitedToCustomers.Count > 0)
            {
                qry.Where(cnqry.ConsignCustomerIdClient.In(limitedToCustomers.ToArray()));
            }
            if (excludeToCustomers.Count > 0)
            {
                qry.Where(cnqry.ConsignCustomerIdClient.NotIn(excludeToCustomers.ToArray()));
            }
            if (limitedToZone.Count > 0)
            {
                qry.Where(cnqry.HeadportToIdZone.In(limitedToZone.ToArray()));
            }
            if (excludeToZone.Count > 0)
            {
                qry.Where(cnqry.HeadportToIdZone.NotIn(excludeToZone.ToArray()));
            }

            // Only these columns are loaded. The joined ones are read back below through GetColumn
            // by their names.
            qry.Select(qry.IdEquipmentTransaction, qry.EquipmentTransactionAssignmentType, qry.EquipmentTransactionCount, qry.EquipmentTransactionSystemNote,
                       cnqry.ConsignmentNumber, cnqry.ReceiverName,
                       uq.UserFirstName, uq.UserLastName, uq.UserShortName,
                       eq.EquipmentName);

            // Ordering by receiver name sets the order in which rows are added. It also decides
            // which transaction first claims a consignment in the duplicate check.
            qry.OrderBy(cnqry.ReceiverName.Ascending);

            EquipmentTransactionCollection collection = new EquipmentTransactionCollection();
            collection.Load(qry);
            TempTableCollection tempTableColl = new TempTableCollection();

            //// Make sure Id Client is set before doing the save, doing the save inside a client login can cause corruption without the Id Client set.
            tempTableColl.ForceDataBaseGroup(this.GetDatabaseGroupForced());

            UserHelper usrHelper = new UserHelper();

            // Holds consignment numbers that have already been given a row while no note tokens
            // were left.
            List<string> addedConsignmentList = new List<string>();

            foreach (EquipmentTransaction ett in collection)
            {
                // The system note split into tokens. The loop below uses one token per unit, in
                // order, as the driver's proof of delivery number.
                List<string> comments = ett.EquipmentTransactionSystemNote.TokeniseCsvString();

                // A transaction with more than 60 units gives no rows at all: a count of 61 yields
                // none, while 60 yields up to 60.
                if (ett.EquipmentTransactionCount > 60)
                {
                    continue;
                }

                string equipmentName = (string)ett.GetColumn("EquipmentName", "");
                // The names chep and loscam are matched without regard to case. Any other name,
                // including the empty default, skips the transaction.
                bool skip = equipmentName.ToLower() != "chep" && equipmentName.ToLower() != "loscam";
                if (skip)
                {
                    continue;
                }

                // Up to one row per unit of the transaction's count.
                for (int i = 0; i < ett.EquipmentTransactionCount; i++)
                {
                    string consignmentNumber = (string)ett.GetColumn("ConsignmentNumber", "");

                    // Example: count 3 with note tokens A and B gives rows with A and B, and the
                    // third unit, having no token left, claims the consignment number. A later
                    // unit or transaction with the same number and no tokens left is then skipped.
                    // Units that still have a token are never skipped.
                    if (comments.Count <= 0 && addedConsignmentList.Contains(consignmentNumber))
                    {
                        continue;
                    }

                    if (comments.Count <= 0)
                    {
                        addedConsignmentList.Add(consignmentNumber);
                    }
                    // Each new row joins the collection and is written only by the single save
                    // after the loop.
                    TempTable tempTable = tempTableColl.AddNew();

                    // The report kind in TempTableIdUser and the client id in TempTableGroup form
                    // the key that the clear method deletes by.
                    tempTable.TempTableIdUser = (int)TempTableIdUserUsedForReports.VtEquipmentDriverExchanged;
                    tempTable.TempTableGroup = iClientId;
                    tempTable.TempTableFkId = 0;
                    tempTable.TempTableCreatedDate = DateTime.Today;

                    tempTable.TempTableVar1 = consignmentNumber; //consigment number

                    // The used token is removed so the next unit takes the following one. Once the
                    // tokens run out, TempTableVar2 is left unset.
                    if (comments.Count > 0)
                    {
                        tempTable.TempTableVar2 = comments[0]; //DRIVER proof of delivery number
                        comments.Remove(tempTable.TempTableVar2);
                    }
                    tempTable.TempTableVar3 = equipmentName; //Equipment Type
                    tempTable.TempTableVar4 = (string)ett.GetColumn("ReceiverName", ""); // Customer Name
                    // The helper is given the whole row, which carries the selected first, last
                    // and short name columns.
                    tempTable.TempTableVar5 = usrHelper.FormatDisplayName(ett); // Fullname of driver
                }
            }

            // All rows built above are inserted in this one save.
            tempTableColl.Save();
        }

        /// <summary>
        /// Deletes every temp row with this report's kind and the given client id. The unboxing
        /// cast also needs a boxed long.
        /// </summary>
        protected void ClearFixedReportVtEquipmentDriveExchanged(object idClient)
        {
            try
            {
                TempTableCollection collDelete = new TempTableCollection();
                TempTableQuery tempTableQuery = new TempTableQuery();
                tempTableQuery.ForceDataBaseGroup(this.GetDatabaseGroupForced());
                tempTableQuery.Where(tempTableQuery.TempTableIdUser == (int)TempTableIdUserUsedForReports.VtEquipmentDriverExchanged,
                                    tempTableQuery.TempTableGroup == (long)idClient);

                collDelete.Load(tempTableQuery);
                collDelete.MarkAllAsDeleted();
                collDelete.Save();
            }
            catch (Exception e)
            {
                // A failure here is logged and not rethrown, so the fill method goes on to add its
                // rows.
                e.Log();
            }
        }

        /// <summary>
        /// Equipment Driver Transfer
        /// </summary>
        protected void FixedReportVtEquipmentDriverTransfer(object idClient, object fromDate, object toDate, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray, object limitedToAgentsArray, object excludeAgentsArray)
        {
            // The filter lists, date range and user branches are prepared as in the exchanged
            // report. The differences are the assignment-type condition, the extra docket column
            // and the duplicate key.
            ClearFixedReportVtEquipmentDriverTransfer(idClient);

            long iClientId = (long)idClient;

            List<long> limitedToCustomers = new List<long>();
            List<long> excludeToCustomers = new List<long>();
            List<long> limitedToZone = new List<long>();
            List<long> excludeToZone = new List<long>();
            List<long> limitedToAgents = new List<long>();
            List<long> excludeToAgents = new List<long>();

            if (limitedToCustomersArray != null)
            {
                limitedToCustomers = limitedToCustomersArray.ConvertToListLong();
            }
            if (excludeCustomersArray != null)
            {
                excludeToCustomers = excludeCustomersArray.ConvertToListLong();
            }

            if (limitedToZoneArray != null)
            {
                limitedToZone = limitedToZoneArray.ConvertToListLong();
            }
            if (excludeZoneArray != null)
            {
                excludeToZone = excludeZoneArray.ConvertToListLong();
            }
            if (limitedToAgentsArray != null)
            {
                limitedToAgents = limitedToAgentsArray.ConvertToListLong();
            }
            if (excludeAgentsArray != null)
            {
                excludeToAgents = excludeAgentsArray.ConvertToListLong();
            }

            DateTime dtEnd = ((DateTime)toDate).Date;
            DateTime dtStart = ((DateTime)fromDate).Date;

            // The query range is half-open. The end moves one day later so that the last chosen
            // day is covered.
            if (dtEnd >= dtStart)
            {
                dtEnd = dtEnd.Date.AddDays(1); // add a day to include the last day
            }

            dtEnd = dtEnd.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(iClientId));
            dtStart = dtStart.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(iClientId));

            EquipmentTransactionQuery qry = new EquipmentTransactionQuery("q");

            UserClientQuery uctqry = new UserClientQuery("q3");
            AgentClientMapQuery acqry = new AgentClientMapQuery("q4");
            AgentClientLoginMapQuery aclqry = new AgentClientLoginMapQuery("q5");
            // Setting this condition before the q3B branch is built does not change the result,
            // because each query object holds its own conditions until it is used as a subquery.
            acqry.Where(acqry.IdClient == iClientId, acqry.Status == (int)AgentClientMapStatus.Active);

            UserClientQuery uctqryNot = new UserClientQuery("q3B");
            AgentClientLoginMapQuery aclqryNOT = new AgentClientLoginMapQuery("q4B");
            aclqryNOT.Select(aclqryNOT.IdUserClient);

            uctqryNot.Where(uctqryNot.IdClient == iClientId, uctqryNot.IdUserClient.NotIn(aclqryNOT), uctqryNot.Status == (int)UserClientStatus.Active);
            uctqryNot.Select(uctqryNot.IdUser);


            if (limitedToAgents.Count > 0)
            {
                acqry.Where(acqry.AgentIdClient.In(limitedToAgents.ToArray()));
            }
            if (excludeToAgents.Count > 0)
            {
                acqry.Where(acqry.AgentIdClient.NotIn(excludeToAgents.ToArray()));
            }
            acqry.Select(acqry.IdAgentClientMap);
            aclqry.Where(aclqry.IdAgentClientMap.In(acqry));
            aclqry.Select(aclqry.IdUserClient);
            uctqry.Where(uctqry.IdUserClient.In(aclqry));
            uctqry.Select(uctqry.IdUser);

            qry.Where(qry.IdClient == iClientId, qry.EquipmentTransactionCreatedDate >= dtStart,
                    qry.EquipmentTransactionCreatedDate < dtEnd,
                    qry.Or(qry.IdUser.In(uctqryNot), qry.IdUser.In(uctqry)),
                    qry.EquipmentTransactionType == (int)EquipmentTransactionType.AddressPointConsignmentRelated,
                    qry.EquipmentTransactionStatus == (int)EquipmentTransactionStatus.Complete);

            // The transaction must be a transfer, or a received transaction with a non-empty
            // exchange docket. These are the received rows that the exchanged report leaves out.
            qry.Where(qry.Or(qry.EquipmentTransactionAssignmentType == (int)EquipmentTransactionAssignmentType.TransferFromEntity,
                       qry.And(qry.EquipmentTransactionAssignmentType == (int)EquipmentTransactionAssignmentType.ReceivedFromEntity, qry.EquipmentTransactionExchangeDocketNumber != "")));

            EquipmentTypeQuery eq = new EquipmentTypeQuery("q11");
            EquipmentTransactionConsignmentQuery qryConsignment = new EquipmentTransactionConsignmentQuery("q12");
            ConsignmentQuery cnqry = new ConsignmentQuery("q13");
            UserQuery uq = new UserQuery("q14");

            qry.LeftJoin(uq).On(qry.IdUser == uq.IdUser);
            qry.LeftJoin(qryConsignment).On(qry.IdEquipmentTransaction == qryConsignment.IdEquipmentTransaction);
            qry.LeftJoin(cnqry).On(qryConsignment.IdConsignment == cnqry.IdConsignment);
            qry.LeftJoin(eq).On(qry.IdEquipmentType == eq.IdEquipmentType);
            if (limitedToCustomers.Count > 0)
            {
                qry.Where(cnqry.ConsignCustomerIdClient.In(limitedToCustomers.ToArray()));
            }
            if (excludeToCustomers.Count > 0)
            {
                qry.Where(cnqry.ConsignCustomerIdClient.NotIn(excludeToCustomers.ToArray()));
            }
            if (limitedToZone.Count > 0)
            {
                qry.Where(cnqry.HeadportToIdZone.In(limitedToZone.ToArray()));
            }
            if (excludeToZone.Count > 0)
            {
                qry.Where(cnqry.HeadportToIdZone.NotIn(excludeToZone.ToArray()));
            }

            // The exchange docket number is selected here because it forms the duplicate key and
            // fills TempTableVar2 below.
            qry.Select(qry.IdEquipmentTransaction, qry.EquipmentTransactionAssignmentType, qry.EquipmentTransactionCount, qry.EquipmentTransactionSystemNote,
                       cnqry.ConsignmentNumber, cnqry.ReceiverName,
                       uq.UserFirstName, uq.UserLastName, uq.UserShortName,
                       eq.EquipmentName, qry.EquipmentTransactionExchangeDocketNumber);

            qry.OrderBy(cnqry.ReceiverName.Ascending);

            EquipmentTransactionCollection collection = new EquipmentTransactionCollection();
            collection.Load(qry);
            TempTableCollection tempTableColl = new TempTableCollection();

            //// Make sure Id Client is set before doing the save, doing the save inside a client login can cause corruption without the Id Client set.
            tempTableColl.ForceDataBaseGroup(this.GetDatabaseGroupForced());

            UserHelper usrHelper = new UserHelper();
            List<string> addedConsignmentList = new List<string>();

            foreach (EquipmentTransaction ett in collection)
            {
                List<string> comments = ett.EquipmentTransactionSystemNote.TokeniseCsvString();

                if (ett.EquipmentTransactionCount > 60)
                {
                    continue;
                }

                string equipmentName = (string)ett.GetColumn("EquipmentName", "");
                bool skip = equipmentName.ToLower() != "chep" && equipmentName.ToLower() != "loscam";
                if (skip)
                {
                    continue;
                }

                for (int i = 0; i < ett.EquipmentTransactionCount; i++)
                {
                    string consignmentNumber = (string)ett.GetColumn("ConsignmentNumber", "");
                    // The key joins the docket to the consignment number. For example, docket D1
                    // and consignment C9 give D1C9, which the first unit adds, so the remaining
                    // units of that transaction and any later D1C9 transaction are skipped. Each
                    // docket and consignment pair thus yields one row.
                    if (addedConsignmentList.Contains(ett.EquipmentTransactionExchangeDocketNumber + consignmentNumber))
                    {
                        continue;
                    }

                    addedConsignmentList.Add(ett.EquipmentTransactionExchangeDocketNumber + consignmentNumber);

                    TempTable tempTable = tempTableColl.AddNew();

                    tempTable.TempTableIdUser = (int)TempTableIdUserUsedForReports.VtEquipmentDriverTransfer;
                    tempTable.TempTableGroup = iClientId;
                    tempTable.TempTableFkId = 0;
                    tempTable.TempTableCreatedDate = DateTime.Today;

                    tempTable.TempTableVar1 = consignmentNumber; //consigment number
                    tempTable.TempTableVar2 = ett.EquipmentTransactionExchangeDocketNumber;//DRIVER proof of delivery number

                    tempTable.TempTableVar3 = equipmentName; //Equipment Type
                    tempTable.TempTableVar4 = (string)ett.GetColumn("ReceiverName", ""); // Customer Name
                    tempTable.TempTableVar5 = usrHelper.FormatDisplayName(ett); // Fullname of driver
                    // With one row per pair, the unit count is stored as text so that the number
                    // of equipment items is still shown.
                    tempTable.TempTableVar6 = ett.EquipmentTransactionCount.ToString(); // Number of equipments
                }
            }

            tempTableColl.Save();
        }

        /// <summary>
        /// Same deletion as the exchanged clear method, keyed by the transfer report's kind.
        /// </summary>
        protected void ClearFixedReportVtEquipmentDriverTransfer(object idClient)
        {
            try
            {
                TempTableCollection collDelete = new TempTableCollection();
                TempTableQuery tempTableQuery = new TempTableQuery();
                tempTableQuery.ForceDataBaseGroup(this.GetDatabaseGroupForced());
                tempTableQuery.Where(tempTableQuery.TempTableIdUser == (int)TempTableIdUserUsedForReports.VtEquipmentDriverTransfer,
                                    tempTableQuery.TempTableGroup == (long)idClient);

                collDelete.Load(tempTableQuery);
                collDelete.MarkAllAsDeleted();
                collDelete.Save();
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the transfer fill goes on to add
                // its rows.
                e.Log();
            }
        }
    }
}
