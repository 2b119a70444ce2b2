/*
 * Builds delivery runsheets for a list of consignments and saves them, and reads back the
 * consignments on a saved runsheet. GenerateRunsheetTransaction assembles an unsaved runsheet and
 * its rows in memory, copying each consignment's temporary runsheet comment from device or
 * agent-map records. GenerateRunsheet then adds a memo from client settings and saves the runsheet
 * and then its rows inside one transaction. GenerateRunsheetResultDto carries the unsaved pair
 * between the two.
 */
using BusinessObjects;
using EntitySpaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.DataAssistance
{
	public class RunsheetHelper
	{
		public static void GenerateRunsheet(List<long> idConsignmentList, long idUser, long idClient,
			long agentIdClient, long createdidUser, RunsheetCreatedType runsheetCreatedType)
		{
			// Same as the full overload, with mobileRequestedNotPrint set to false.
			GenerateRunsheet(idConsignmentList, idUser, idClient, agentIdClient, createdidUser,
				false, runsheetCreatedType);
		}
		public static void GenerateRunsheet(List<long> idConsignmentList, long idUser, long idClient,
			long agentIdClient, long createdidUser, bool mobileRequestedNotPrint, RunsheetCreatedType runsheetCreatedType)
		{
			var res = GenerateRunsheetTransaction(idConsignmentList, idUser, idClient, agentIdClient,
				createdidUser, mobileRequestedNotPrint);

			// Nothing is saved when there is no result.
			if (res == null)
				return;

			// The memo setting key ends in the driver user id or, when an agent is given, the
			// agent client id, followed by True or False for whether it is for a client. For
			// example, agent 42 gives the setting name plus "42False", and user 7 with no agent
			// gives "7True". The key uses agentIdClient as passed, not any agent linked to the
			// user that the transaction method looks up.
			long memoIdClientUserAgent = idUser;
			var isForClient = true;

			if (agentIdClient > 0)
			{
				memoIdClientUserAgent = agentIdClient;
				isForClient = false;
			}

			var runsheetMemoPendingString = ClientSettingsNames.RunsheetMemoPending.ToString() 
				+ memoIdClientUserAgent.ToString() + isForClient.ToString();
			var memo = ClientSettingsHelper.GetStringOrDefault(idClient, runsheetMemoPendingString, string.Empty);

			using (var transScope = new esTransactionScope())
			{
				res.RunsheetObj.RunsheetMemo = memo;
				res.RunsheetObj.RunsheetCreatedType = runsheetCreatedType.ToInt();
				// The runsheet is saved first so that its generated IdRunsheet exists and can be
				// copied onto each row before the rows are saved.
				res.RunsheetObj.Save();

				foreach (var row in res.RunsheetRowCollObj)
				{
					row.IdRunsheet = res.RunsheetObj.IdRunsheet;
				}

				res.RunsheetRowCollObj.Save();

				transScope.Complete();

				// The pending memo is cleared after use so that the next runsheet does not pick it
				// up again.
				if (memo != string.Empty)
				{
					ClientSettingsHelper.SetString(idClient, runsheetMemoPendingString, string.Empty);
				}
			}
		}

		/// <summary>
		/// Returns the runsheet and rows unsaved; the caller must save the runsheet, set IdRunsheet
		/// on the rows and then save them.
		/// </summary>
		public static GenerateRunsheetResultDto GenerateRunsheetTransaction(List<long> idConsignmentList, long idUser, long idClient,
			long agentIdClient, long createdidUser, bool mobileRequestedNotPrint)
		{
			var runsheet = new Runsheet();
			runsheet.RunsheetCreatedDate = DateTime.UtcNow;
			runsheet.RunsheetCreatedIdUser = createdidUser;

			var tempRunsheetCommentCache = new Dictionary<long, string>();

			if (idUser > 0)
			{
				runsheet.IdUser = idUser;

				// Skipped for an empty list, so no query runs with an empty In clause.
				if (idConsignmentList.Count > 0)
				{
					var conDev = new ConsignmentOnDeviceQuery();
					conDev.Where(conDev.IdClient.Equal(idClient),
						conDev.Status.Equal(ConsignmentOnDeviceStatus.Active.ToInt()),
						conDev.IdConsignment.In(idConsignmentList.ToArray()),
						conDev.RunsheetTempComment.IsNotNull());
					// Newest records come first and only the first comment seen for each
					// consignment is kept, so the newest non-empty comment wins.
					conDev.OrderBy(conDev.DateCreated.Descending);

					var conDevCol = new ConsignmentOnDeviceCollection();
					conDevCol.Load(conDev);

					foreach (var c in conDevCol)
					{
						if (c.RunsheetTempComment != string.Empty)
						{
							if (!tempRunsheetCommentCache.ContainsKey(c.IdConsignment ?? 0))
							{
								tempRunsheetCommentCache.Add(c.IdConsignment ?? 0, c.RunsheetTempComment);
							}
						}
					}
				}

				// An agent client linked to the driver replaces the agentIdClient passed in.
				var userAgentIdClient = UserHelper.GetAgentIdClientUserLinkedTo(idClient, idUser);
				if (userAgentIdClient > 0)
					agentIdClient = userAgentIdClient;
			}

			if (agentIdClient > 0)
			{
				runsheet.AgentIdClient = agentIdClient;
                
				if (idConsignmentList.Count > 0)
				{
					// when runsheeted for agent, the consignmentonbedvice ids will be of the parent so idclient will be idclient parent
					var conAgentMap = new ConsignmentAgentMapQuery();
					conAgentMap.Where(conAgentMap.IdClientParent.Equal(idClient),
						conAgentMap.ConsignmentAgentMapStatus.NotEqual(ConsignmentAgentMapStatus.Cancelled.ToInt()),
						conAgentMap.ParentIdConsignment.In(idConsignmentList.ToArray()),
						conAgentMap.RunsheetTempComment.IsNotNull());
					conAgentMap.es.WithNoLock = false;
					conAgentMap.OrderBy(conAgentMap.ConsignmentAgentMapCreated.Descending);

					var conAgentMapCol = new ConsignmentAgentMapCollection();
					conAgentMapCol.Load(conAgentMap);

					// Agent-map comments are keyed by the parent consignment id. They are added
					// only for consignments that got no device comment, because the device
					// comments are loaded first.
					foreach (var c in conAgentMapCol)
					{
						if (c.RunsheetTempComment != string.Empty)
						{
							if (!tempRunsheetCommentCache.ContainsKey(c.ParentIdConsignment ?? 0))
							{
								tempRunsheetCommentCache.Add(c.ParentIdConsignment ?? 0, c.RunsheetTempComment);
							}
						}
					}
				}
			}

			runsheet.RunsheetStatus = RunsheetStatus.PreCreated.ToInt();
			runsheet.IdClient = idClient;
			runsheet.RunsheetNumber = new ClientHelper().NextRunsheetNumber(idClient);
			runsheet.RunsheetMarkedNoPrint = mobileRequestedNotPrint;

			var runsheetRowCol = new RunsheetRowCollection();
			int tempSort = 1;
			// One row for each id in list order, duplicates included, with RunsheetRowSort
			// counting up from 1; ids 30, 10, 20 get sorts 1, 2, 3.
			foreach (var idConsignment in idConsignmentList)
			{
				var runsheetRow = runsheetRowCol.AddNew();
				runsheetRow.IdConsignment = idConsignment;
				runsheetRow.RunsheetRowCreatedDate = DateTime.UtcNow;
				runsheetRow.RunsheetRowEnabled = true;
				runsheetRow.RunsheetRowSort = tempSort++;

				if (tempRunsheetCommentCache.ContainsKey(idConsignment))
				{
					runsheetRow.RunsheetRowGeneralNote = tempRunsheetCommentCache[idConsignment];
				}
			}

			// set to pending first then it updates later to exported if export success. otherwise pending and will not get picked up by onscan export schedular
			runsheet.RunsheetStatus = RunsheetStatus.PendingExportCheck.ToInt();

			var res = new GenerateRunsheetResultDto()
			{
				RunsheetRowCollObj = runsheetRowCol,
				RunsheetObj = runsheet
			};

			return res;
		}

		/// <summary>
		/// Returns the consignment ids of enabled rows only, skipping rows with no consignment id;
		/// an unknown runsheet gives an empty list.
		/// </summary>
		public static List<long> GetIdConsignmentsInRunsheet(long idRunsheet)
		{
			var retList = new List<long>();

			var rowCol = new RunsheetRowCollection();
			var rowQry = new RunsheetRowQuery();
			rowQry.Where(rowQry.IdRunsheet.Equal(idRunsheet), rowQry.RunsheetRowEnabled.Equal(true));
			rowCol.Load(rowQry);

			foreach (var row in rowCol)
			{
				if (row.IdConsignment.HasValue)
				{
					retList.Add(row.IdConsignment.Value);
				}
			}
			return retList;
		}
	}

	/// <summary>
	/// Both properties start null and are filled by GenerateRunsheetTransaction.
	/// </summary>
	public class GenerateRunsheetResultDto
	{
		public GenerateRunsheetResultDto()
		{
			this.RunsheetObj = null;
			this.RunsheetRowCollObj = null;
		}
		public Runsheet RunsheetObj { get; set; }
		public RunsheetRowCollection RunsheetRowCollObj { get; set; }
	}
}
