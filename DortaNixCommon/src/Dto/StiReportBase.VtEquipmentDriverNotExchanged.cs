/*
 * Builds rows for a report of equipment given out on consignments that was not matched by
 * equipment coming back, for one client and date range, and stores them in a temp table for the
 * report to read. The main method first clears the client's earlier rows, then loads completed
 * consignment-related equipment transactions made by the client's direct users or agent users. It
 * nets the counts per consignment and equipment name, collects exchanged scan codes from
 * transaction notes, and loads each consignment's active scan codes. Each positive balance then
 * turns unexchanged scan codes into temp rows, which are saved in one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using Stimulsoft.Report;
using System.Data;
using EntitySpaces.Core;
using System.Data.SqlClient;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
	public partial class StiReportBase : StiReport 
	{
		#region FixedReportVtEquipmentDriverNotExchanged

		protected void FixedReportVtEquipmentDriverNotExchanged(object idClient, object fromDate, object toDate, object limitedToCustomersArray, object excludeCustomersArray, object limitedToZoneArray, object excludeZoneArray, object limitedToAgentsArray, object excludeAgentsArray)
		{
			// Earlier rows for this client are removed first, so running the report again replaces
			// its data rather than adding to it.
			this.ClearFixedReportVtEquipmentDriveNotExchanged(idClient);

			// This is an unboxing cast, so idClient must be a boxed long; any other type throws
			// InvalidCastException.
			var clientId = (long)idClient;
			var limitedToCustomersList = new List<long>();
			var excludeCustomersList = new List<long>();
			var limitedToZoneList = new List<long>();
			var excludeZoneList = new List<long>();
			var limitedToAgentsList = new List<long>(); ;
			var excludeAgentsList = new List<long>(); ;

			// A null filter leaves its list empty, and an empty list adds no condition below.
			if (limitedToCustomersArray != null) limitedToCustomersList = limitedToCustomersArray.ConvertToListLong();
			if (excludeCustomersArray != null) excludeCustomersList = excludeCustomersArray.ConvertToListLong();
			if (limitedToZoneArray != null) limitedToZoneList = limitedToZoneArray.ConvertToListLong();
			if (excludeZoneArray != null) excludeZoneList = excludeZoneArray.ConvertToListLong();
			if (limitedToAgentsArray != null) limitedToAgentsList = limitedToAgentsArray.ConvertToListLong();
			if (excludeAgentsArray != null) excludeAgentsList = excludeAgentsArray.ConvertToListLong();



			// Fromdate is taken from toDate and Todate from fromDate, so Fromdate becomes the
			// exclusive upper bound and Todate the inclusive lower bound of the query.
			var Fromdate = ((DateTime)toDate).Date;
			var Todate = ((DateTime)fromDate).Date;
			// The end moves one day on so the last day is covered in
			// full. For example, 5 Mar to 5 Mar becomes 5 Mar 00:00 up to 6 Mar 00:00.
			Fromdate = Fromdate.Date.AddDays(1);	// as dates are given in date format
			
			var tz = new ClientHelper().GetClientTimeZone(clientId);

			// Both bounds are local midnights in the client's time zone and are turned into UTC to
			// match the stored transaction dates.
			Fromdate = Fromdate.ConvertTimeToUtc(tz);
			Todate = Todate.ConvertTimeToUtc(tz);


			EquipmentTransactionQuery query = new EquipmentTransactionQuery("q");
			var clientAgentQuery = new UserClientQuery("q3");
			var agentMapQuery = new AgentClientMapQuery("q4");
			var agentMapLoginQuery = new AgentClientLoginMapQuery("q5");
			// Only active agent mappings of this client feed the agent path; the agent include and
			// exclude lists below narrow this query only.
			agentMapQuery.Where
			(
				agentMapQuery.IdClient == clientId,
				agentMapQuery.Status == AgentClientMapStatus.Active.ToInt()
			);

			var directClientQuery = new UserClientQuery("q3B");
			var userClientLoginAgentQuery = new AgentClientLoginMapQuery("q4B");						// as we need to exclude direct clients as well

			userClientLoginAgentQuery.Select(userClientLoginAgentQuery.IdUserClient);

			// Direct users are active user clients of this client whose user client id has no
			// agent login mapping at all.
			directClientQuery.Where(
				directClientQuery.IdClient == clientId,
				directClientQuery.IdUserClient.NotIn(userClientLoginAgentQuery),						// removing the user client id's for which agent clients exist as the agent is not connected to the agent console
				directClientQuery.Status == UserClientStatus.Active.ToInt()
			);
			directClientQuery.Select(directClientQuery.IdUser);

			if (limitedToAgentsList.Count > 0)
				agentMapQuery.Where(agentMapQuery.AgentIdClient.In(limitedToAgentsList.ToArray()));

			if (excludeAgentsList.Count > 0)
				agentMapQuery.Where(agentMapQuery.AgentIdClient.NotIn(excludeAgentsList.ToArray()));

			agentMapQuery.Select(agentMapQuery.IdAgentClientMap);
			// The subqueries chain as mapping ids, then user client ids, then user ids, so that
			// transactions can be matched on IdUser.
			agentMapLoginQuery.Where(agentMapLoginQuery.IdAgentClientMap.In(agentMapQuery));
			agentMapLoginQuery.Select(agentMapLoginQuery.IdUserClient);
			clientAgentQuery.Where(clientAgentQuery.IdUserClient.In(agentMapLoginQuery));
			clientAgentQuery.Select(clientAgentQuery.IdUser);
			
			// A transaction counts if it belongs to the client, falls in the range and was made by
			// a direct or agent user; it must also be a completed consignment-related transaction.
			query.Where
			(
				query.IdClient == clientId,
				query.EquipmentTransactionCreatedDate.GreaterThanOrEqual(Todate),
				query.EquipmentTransactionCreatedDate.LessThan(Fromdate),
				query.Or
				(
					query.IdUser.In(directClientQuery),
					query.IdUser.In(clientAgentQuery)
				),
				query.EquipmentTransactionType == EquipmentTransactionType.AddressPointConsignmentRelated.ToInt(),
				query.EquipmentTransactionStatus == EquipmentTransactionStatus.Complete.ToInt()
			);

			// Only the three assignment types that the netting loop handles are loaded.
			query.Where
			(
				query.Or
				(
					query.EquipmentTransactionAssignmentType == EquipmentTransactionAssignmentType.GivenToEntity.ToInt(),
					query.EquipmentTransactionAssignmentType == EquipmentTransactionAssignmentType.ReceivedFromEntity.ToInt(),
					query.EquipmentTransactionAssignmentType == EquipmentTransactionAssignmentType.TransferFromEntity.ToInt()
				)
			);

			var equipmentQuery = new EquipmentTypeQuery("q11");
			var etc = new EquipmentTransactionConsignmentQuery("q12");
			var consQ = new ConsignmentQuery("q13");
			var userQ = new UserQuery("q14");
			
			// Left joins keep transactions that have no consignment link; their consignment
			// columns come back null and read as the defaults passed to GetColumn.
			query.LeftJoin(userQ).On(query.IdUser == userQ.IdUser);
			query.LeftJoin(etc).On(query.IdEquipmentTransaction == etc.IdEquipmentTransaction);
			query.LeftJoin(consQ).On(etc.IdConsignment == consQ.IdConsignment);
			query.LeftJoin(equipmentQuery).On(query.IdEquipmentType == equipmentQuery.IdEquipmentType);
			if (limitedToCustomersList.Count > 0)
				query.Where(consQ.ConsignCustomerIdClient.In(limitedToCustomersList.ToArray()));
			if (excludeCustomersList.Count > 0)
				query.Where(consQ.ConsignCustomerIdClient.NotIn(excludeCustomersList.ToArray()));
			if (limitedToZoneList.Count > 0)
				query.Where(consQ.HeadportToIdZone.In(limitedToZoneList.ToArray()));
			if (excludeZoneList.Count > 0)
				query.Where(consQ.HeadportToIdZone.NotIn(excludeZoneList.ToArray()));
			query.Select
			(
				query.IdEquipmentTransaction,
				query.EquipmentTransactionAssignmentType,
				query.EquipmentTransactionCount,
				query.EquipmentTransactionSystemNote,
				consQ.ConsignmentNumber,
				consQ.ReceiverName,
				userQ.UserFirstName,
				userQ.UserLastName,
				userQ.UserShortName,
				equipmentQuery.EquipmentName,
				consQ.IdConsignment
			);

			// Temp rows are added in this order, so they follow the receiver name.
			query.OrderBy(consQ.ReceiverName.Ascending);

			var coll = new EquipmentTransactionCollection();
			coll.Load(query);

			// Use temp tables for the report!
			var tc = new TempTableCollection();
			// Forcing the same database group as the clear method makes the delete and the save
			// work on the same database.
			tc.ForceDataBaseGroup(GetDatabaseGroupForced());


			// consignmentPlus holds the net count per consignment and equipment key.
			// consignmentScanItems holds exchanged scan codes per key, taken from note tokens.
			// consignmentScanItemsIncl holds the active scan codes per consignment id.
			var consignmentPlus = new Dictionary<string, int>();
			var consignmentScanItems = new Dictionary<string, List<string>>();
			var consignmentScanItemsIncl = new Dictionary<long, List<string>>();


			// This first pass records every consignment id once; rows with no consignment fall
			// under id 0.
			foreach (var item in coll)
			{
				if (item.EquipmentTransactionCount <= 60) // if the count is above 60, its an error (should not happen under normal circumsances)
				{
					var id = (long)item.GetColumn("IdConsignment", 0L);
					if (!consignmentScanItemsIncl.ContainsKey(id))
					{
						consignmentScanItemsIncl.Add(id, new List<string>());
					}
				}
			}

			foreach (var item in coll)
			{
				if (item.EquipmentTransactionCount <= 60) // if the count is above 60, its an error (should not happen under normal circumsances)
				{
					var id = (long)item.GetColumn("IdConsignment", 0L);
					var key = (string)item.GetColumn("ConsignmentNumber", "") + (string)item.GetColumn("EquipmentName", "");  // key is consignment number + asset name

					if (!consignmentPlus.ContainsKey(key)) // no consignment key so we create one - a list of scans will also be created.
					{
						consignmentPlus.Add(key, 0);
						consignmentScanItems.Add(key, new List<string>());
					}

					// The net count rises for given equipment and falls for equipment received or
					// transferred back. For example, given 3 and received 1 leaves 2 not
					// exchanged.
					if (item.EquipmentTransactionAssignmentType == EquipmentTransactionAssignmentType.GivenToEntity.ToInt())
					{
						consignmentPlus[key] += item.EquipmentTransactionCount;
					}
					else if (item.EquipmentTransactionAssignmentType == EquipmentTransactionAssignmentType.ReceivedFromEntity.ToInt())
					{
						consignmentPlus[key] -= item.EquipmentTransactionCount;
						// Each token from the CSV note joins the key's exchanged list.
						var notes = (item.EquipmentTransactionSystemNote.TokeniseCsvString()); //items moved as decscibed in the notes
						foreach (var note in notes)
						{
							consignmentScanItems[key].Add(note);
						}
					}
					else if (item.EquipmentTransactionAssignmentType == EquipmentTransactionAssignmentType.TransferFromEntity.ToInt())
					{
						consignmentPlus[key] -= item.EquipmentTransactionCount;
						var notes = (item.EquipmentTransactionSystemNote.TokeniseCsvString()); //items moved as decscibed in the notes
						foreach (var note in notes)
						{
							consignmentScanItems[key].Add(note);
						}
					}
				}
			}

			// One query runs per consignment id to collect its active scan codes.
			foreach (var key in consignmentScanItemsIncl.Keys)
			{
				var sQ = new ConsignmentItemQuery();
				sQ.Where(sQ.IdConsignment == key, sQ.ConsignmentItemStatus == ConsignmentItemStatus.Active.ToInt());
				var scanColl = new ConsignmentItemCollection();
				scanColl.Load(sQ);
				foreach (var scanItem in scanColl)
				{
					consignmentScanItemsIncl[key].Add(scanItem.ConsignmentScanCode);
				}
			}

			var usedScanCodes = new List<string>();
			var consUserHelper = new UserHelper();

			// This output pass skips Received rows, so only Given and Transfer rows can produce
			// report lines.
			foreach (var item in coll)
			{
				var exchangedScanCodes = new List<string>();
				if (item.EquipmentTransactionCount <= 60 && item.EquipmentTransactionAssignmentType != EquipmentTransactionAssignmentType.ReceivedFromEntity.ToInt())
				{
					var idC = (long)item.GetColumn("IdConsignment", 0L);
					var keyP = (string)item.GetColumn("ConsignmentNumber", "") + (string)item.GetColumn("EquipmentName", "");  // key is consignment number + asset name

					if (consignmentScanItems.ContainsKey(keyP))
					{
						// The list is the same instance held in the dictionary, and it is only
						// read here.
						exchangedScanCodes = consignmentScanItems[keyP]; // exchanged scan codes
					}

					// The available codes are the consignment's active scan codes that are absent
					// from this key's exchanged list, kept in load order.
					var addedScanList = new List<string>();
					if (consignmentScanItemsIncl.ContainsKey(idC))
					{
						foreach (var addedScanCode in consignmentScanItemsIncl[idC])
						{
							if (!exchangedScanCodes.Contains(addedScanCode))
							{
								addedScanList.Add(addedScanCode);
							}
						}
					}

					// The key is always present, because the netting pass added a key for every
					// row with a count of 60 or less.
					var diff = consignmentPlus[keyP];

					if (diff > 0)
					{
						var equipmentName = (string)item.GetColumn("EquipmentName", "");
						// Lower-casing makes the match against only these two equipment names
						// case-insensitive.
						if (equipmentName.ToLower() == "chep" || equipmentName.ToLower() == "loscam")
						{
							// Up to diff codes are taken from the front of the list; the loop
							// yields fewer rows when the list runs out. For example, diff 2 with
							// one available code gives one row.
							for (int i = 0; i < diff; i++)
							{
								if (addedScanList.Count > 0)
								{
									var consN = (string)item.GetColumn("ConsignmentNumber", "");
									var scanC = String.Empty;

									if (addedScanList.Count > 0)
									{
										scanC = addedScanList[0];
										addedScanList.Remove(scanC);
									}

									// usedScanCodes is shared across all rows, so several Given
									// rows for the same key cannot write the same scan code twice.
									if (!usedScanCodes.Contains(scanC))
									{
										usedScanCodes.Add(scanC);
										var t = tc.AddNew();
										// The fixed IdUser value and the client id as group are
										// the pair the clear method deletes by.
										t.TempTableIdUser = (long)TempTableIdUserUsedForReports.VtEquipmentDriverNotExchanged.ToInt();
										t.TempTableGroup = clientId;
										t.TempTableFkId = 0;
										t.TempTableCreatedDate = DateTime.Today;
										t.TempTableVar1 = consN;
										t.TempTableVar2 = scanC;
										t.TempTableVar3 = equipmentName;
										t.TempTableVar4 = (string)item.GetColumn("ReceiverName", "");
										t.TempTableVar5 = consUserHelper.FormatDisplayName(item);
									}
								}
							}
						}
					}
				}
			}

			// All new rows are written in this single save.
			tc.Save();
		}

		/// <summary>
		/// Deletes the temp rows written for this report and client; an exception is logged and not
		/// rethrown, so report generation goes on.
		/// </summary>
		protected void ClearFixedReportVtEquipmentDriveNotExchanged(object idClient)
		{
			try
			{
				var coll = new TempTableCollection();
				var query = new TempTableQuery();
				query.ForceDataBaseGroup(GetDatabaseGroupForced());
				// The filter matches the IdUser and group values set when rows are added.
				query.Where(query.TempTableIdUser == TempTableIdUserUsedForReports.VtEquipmentDriverNotExchanged.ToInt(), query.TempTableGroup == (long)idClient);
				coll.Load(query);
				coll.MarkAllAsDeleted();
				coll.Save();
			}
			catch (Exception ex)
			{
				ex.Log();
			}
		}

		#endregion FixedReportVtEquipmentDriverNotExchanged
	}
}
