/*
 * Tests of the platform services the jobs rest on, run in the shared database collection: start-up
 * state, the global cache and its locks, logging and monitoring rows, the audit trail, typed
 * settings and single-field edits. Tests that count rows tied to a client make a client of their
 * own through JobData, so rows left by other tests do not change their counts. AsClient and
 * AsLinkedUser change the one shared current-user object and put it back in a finally block, so a
 * test that fails midway leaves the user as it found it. Rows that the code writes off the calling
 * thread are awaited with JobData.Eventually before they are counted.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Logging;
using EntitySpaces.Interfaces;
using Xunit;

namespace Backend.Tests.Jobs
{
	/// <summary>Platform jobs: start, cache and locks, logging, audit trail, settings, single-field edits.</summary>
	[Collection("Database")]
	public class PlatformJobsTests
	{
		/// <summary>
		/// The fixture is taken so that xUnit sets up the database before these tests run; nothing
		/// of it is kept.
		/// </summary>
		public PlatformJobsTests(DatabaseFixture database)
		{
		}

		/// <summary>Runs an action as the current user working in the given client, as a signed-in user would.</summary>
		internal static void AsClient(long idClient, Action<UserSecurityDto> action)
		{
			// GetCurrentUser hands back the same object on each call, so changing IdClient here
			// changes what every caller sees until the finally block puts the old value back, even
			// if the action throws.
			UserSecurityDto me = UserSecurityDto.GetCurrentUser();
			long before = me.IdClient;
			me.IdClient = idClient;
			try
			{
				action(me);
			}
			finally
			{
				me.IdClient = before;
			}
		}

		/// <summary>A new trial client that is not the one the system user stands for.</summary>
		internal static long NewOwnClient(string name)
		{
			// With signUp true the client goes through ClientHelper.AddClient, so it gets the
			// trial, roles and settings of a real sign-up.
			long idClient = JobData.NewClient(name, true).IdClient;
			// Should the new id equal the system client id, a second client is made, so callers
			// never work in the client the system user stands for.
			return idClient == Consts.SystemIdClient ? JobData.NewClient(name, true).IdClient : idClient;
		}

		/// <summary>
		/// Links the system user to the client in the given role (its links to other clients, which other tests
		/// may have made, paused meanwhile) and builds the current user again, as a sign-in does; afterwards the
		/// link is cancelled, the others restored and the current user built again.
		/// </summary>
		internal static void AsLinkedUser(long idClient, SystemSecurityRoles role, Action<UserSecurityDto> action)
		{
			// Only this user's links to other clients that are Active or ActiveSystemButHidden are
			// paused; links in any other status are left alone.
			long idUser = UserSecurityDto.GetCurrentUser().IdUser;
			var q = new UserClientQuery();
			q.Where(q.IdUser == idUser, q.IdClient != idClient, q.Status.In((int)UserClientStatus.Active, (int)UserClientStatus.ActiveSystemButHidden));
			var others = new UserClientCollection();
			others.Load(q);
			// Each link's status is recorded before it is overwritten, so the finally block can
			// give each one back exactly the status it had.
			var statuses = others.ToDictionary(o => o.IdUserClient, o => o.Status);
			// Pausing the other links leaves the new link as the user's only active one while the
			// action runs.
			foreach (UserClient other in others)
				other.Status = (int)UserClientStatus.Pending;
			others.Save();
			// The role's enum name is passed as the name of the link's default security group.
			UserClient link = UserHelper.AddUserClientMapping(new AddUserClientMappingDto { IdClient = idClient, IdUser = idUser, CreatedBy = "test", DefaultSecurityGroupName = role.ToString(), CreatedByIdUser = 1 });
			try
			{
				// The system user's cached UserSecurityDto is dropped first, so Instance builds it
				// again from the links as they now stand instead of returning the old copy.
				CacheGlobal.Instance.RemoveCachedItem(CacheKeys.UserSecurityDto, Consts.SystemUserName);
				action(UserSecurityDto.Instance(Consts.SystemUserName, true));
			}
			finally
			{
				// This runs even if the action throws: the other links get their recorded
				// statuses, the temporary link is cancelled rather than deleted, and the user is
				// rebuilt from a cleared cache.
				foreach (UserClient other in others)
					other.Status = statuses[other.IdUserClient];
				others.Save();
				link.Status = (int)UserClientStatus.Cancelled;
				link.Save();
				CacheGlobal.Instance.RemoveCachedItem(CacheKeys.UserSecurityDto, Consts.SystemUserName);
				UserSecurityDto.Instance(Consts.SystemUserName, true);
			}
		}

		#region Start

		/// <summary>
		/// Checks the state start-up leaves before any test runs; the connection count and the
		/// default connection string tie the registered connections to the configuration file.
		/// </summary>
		[Fact]
		public void Start_RegistersConnectionsAndMakesTheSystemUserCurrent()
		{
			UserSecurityDto me = UserSecurityDto.GetCurrentUser();

			Assert.True(InitDataConnection.StartUpComplete);
			Assert.Equal(21, esConfigSettings.ConnectionInfo.Connections.Count);
			Assert.Equal(ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString,
				InitDataConnection.GetSqlConnectionString(DataBaseGroup.Group1, DataAccess.SessionData.SQL1));
			// Two calls return the same instance, which is what lets AsClient change the user in
			// place.
			Assert.Same(me, UserSecurityDto.GetCurrentUser());
			Assert.True(UserSecurityDto.IsCurrentUserAvailable);
			Assert.Equal(Consts.SystemIdUser, me.IdUser);
			var user = new User();
			Assert.True(user.LoadByPrimaryKey(me.IdUser));
			Assert.Equal("system", user.IdUserAsp);
			Assert.Equal(Consts.SystemUserName, user.UserFirstName);
		}

		[Fact]
		public void GetCurrentUser_CarriesTheLinkedClientsTrialStanding()
		{
			long idClient = NewOwnClient("Current User Test");
			long idUser = UserSecurityDto.GetCurrentUser().IdUser;

			// Inside the scope the current user is rebuilt for the new trial client, so its client
			// status, link id and trial days come from that client's rows.
			AsLinkedUser(idClient, SystemSecurityRoles.Operations, me =>
			{
				Assert.Same(me, UserSecurityDto.GetCurrentUser());
				Assert.Equal(idUser, me.IdUser);
				Assert.Equal(idClient, me.IdClient);
				Assert.True(me.IdUserClient > 0);
				Assert.Equal(ClientSystemStatus.Trial, me.ClientStatus);
				Client client = new Client();
				client.LoadByPrimaryKey(idClient);
				DateTime trialTo = client.ClientDortanixTrialDateTo.Value;
				// Sign-up sets the trial end about two months from today; the range accepts one
				// day either side of that.
				Assert.InRange(trialTo, DateTime.Today.AddMonths(2).AddDays(-1), DateTime.Today.AddMonths(2).AddDays(1));
				// DaysUntilTrialExpires is the day difference rounded by Convert.ToInt32; an end
				// 61 days away gives 61.
				Assert.Equal(Convert.ToInt32(trialTo.Subtract(DateTime.Today).TotalDays), me.DaysUntilTrialExpires);
				Assert.False(me.AllowSecuritySettingMode);
			});
			// After the scope the rebuilt current user no longer points at the linked client,
			// which shows the restore in AsLinkedUser took effect.
			Assert.NotEqual(idClient, UserSecurityDto.GetCurrentUser().IdClient);
		}

		#endregion

		#region Cache and global locks

		[Fact]
		public void Cache_KeepsAnItemUnderItsSubKeyUntilRemovedOrExpired()
		{
			ICacheProvider cache = CacheGlobal.Instance;
			// The third argument is a lifetime in seconds, as the 1200 ms sleep against the second
			// item's 1 relies on.
			cache.AddToCache(CacheKeys.ObtainGlobalLock, "x", 60, "cache-test");
			cache.AddToCache(CacheKeys.ObtainGlobalLock, "y", 1, "cache-expiry");

			Assert.IsType<CacheGlobal>(cache);
			// An item is found only under the sub-key it was stored with; another sub-key of the
			// same cache key gives null.
			Assert.Equal("x", cache.GetCachedItem(CacheKeys.ObtainGlobalLock, "cache-test"));
			Assert.Null(cache.GetCachedItem(CacheKeys.ObtainGlobalLock, "cache-other"));
			cache.RemoveCachedItem(CacheKeys.ObtainGlobalLock, "cache-test");
			Assert.Null(cache.GetCachedItem(CacheKeys.ObtainGlobalLock, "cache-test"));
			// Waiting 1.2 s passes the 1 s lifetime of the second item, so it must be gone without
			// ever being removed.
			Thread.Sleep(1200);
			Assert.Null(cache.GetCachedItem(CacheKeys.ObtainGlobalLock, "cache-expiry"));
		}

		[Fact]
		public void ObtainGlobalLock_WaitsForTheHeldLockToExpireAndNotOnceReleased()
		{
			// The first call takes the lock; the second, with no release between, must block until
			// the held lock runs out on its own.
			GeneralHelper.ObtainGlobalLock(GlobalLocks.ManifestCreateCheck, "lock-test");
			var watch = Stopwatch.StartNew();
			GeneralHelper.ObtainGlobalLock(GlobalLocks.ManifestCreateCheck, "lock-test");
			long waited = watch.ElapsedMilliseconds;
			GeneralHelper.ReleaseLock(GlobalLocks.ManifestCreateCheck, "lock-test");
			watch.Restart();
			// Once released, the lock is taken again at once; the 0 to 300 ms bound tells a
			// release apart from a wait for expiry.
			GeneralHelper.ObtainGlobalLock(GlobalLocks.ManifestCreateCheck, "lock-test");
			long afterRelease = watch.ElapsedMilliseconds;
			GeneralHelper.ReleaseLock(GlobalLocks.ManifestCreateCheck, "lock-test");

			Assert.InRange(waited, 700, 2900);
			Assert.InRange(afterRelease, 0, 300);
		}

		[Fact]
		public void GlobalAccessLock_SecondHolderWaitsUntilTheFirstIsDisposed()
		{
			var order = new List<string>();
			// The first holder takes the name on this thread; the other thread's constructor must
			// block until Dispose frees it.
			var first = new GlobalAccessLock("access-test", 10);
			var other = new Thread(() =>
			{
				using (new GlobalAccessLock("access-test", 10))
					lock (order) order.Add("second");
			});
			other.Start();
			// The 500 ms pause lets the other thread reach its constructor and wait before first
			// done is recorded; had it not waited, second would be listed first.
			Thread.Sleep(500);
			lock (order) order.Add("first done");
			first.Dispose();
			// Join with a 5 s limit fails the test instead of hanging if the second holder never
			// gets the lock.
			Assert.True(other.Join(5000));

			Assert.Equal(new[] { "first done", "second" }, order);
		}

		[Fact]
		public void GlobalAccessLock_AHolderPastItsTimeoutLeavesTheNextHoldersLockInPlace()
		{
			var order = new List<string>();
			// first holds the name with timeout 1 and second asks for it at once on the same
			// thread, so second gets it only after first has run past its timeout.
			var first = new GlobalAccessLock("access-overrun", 1);
			var second = new GlobalAccessLock("access-overrun", 10);
			// Disposing the overrun first holder must not free the name second now holds, or the
			// third thread would add its entry before second done.
			first.Dispose();
			var third = new Thread(() =>
			{
				using (new GlobalAccessLock("access-overrun", 10))
					lock (order) order.Add("third");
			});
			third.Start();
			Thread.Sleep(500);
			lock (order) order.Add("second done");
			second.Dispose();
			Assert.True(third.Join(5000));

			Assert.Equal(new[] { "second done", "third" }, order);
		}

		#endregion

		#region Logging and monitoring

		[Fact]
		public void LogApiTransaction_WritesOneApiTransactionRow()
		{
			// Program.Run calls a method by its name with each argument given as JSON text, hence
			// the quoted strings, including the empty quoted string last.
			long id = (long)BackEnd.Program.Run("ApiHelper.LogApiTransaction", "\"127.0.0.1\"", "1", "true", "\"Test\"", "\"\"");

			var row = new ApiTransaction();
			Assert.True(row.LoadByPrimaryKey(id));
			Assert.Equal("127.0.0.1", row.ApiTransRequestIP);
			Assert.Equal("Test", row.ApiTransRequest);
			Assert.True(row.ApiTransSuccess);
		}

		[Fact]
		public void ExceptionLogAndTrace_WriteTheirRows()
		{
			// Both rows are looked up by their exact marker text, so exactly one row of each must
			// exist.
			new Exception("t").Log("exception-log-test");
			LoggingManager.LogTrace("trace-log-test");

			var exceptions = new ExceptionLogsQuery();
			exceptions.Where(exceptions.ExceptionDescription == "exception-log-test");
			var traces = new TraceQuery();
			traces.Where(traces.TraceValue == "trace-log-test");
			Assert.Equal(1, exceptions.GetRecordCount());
			Assert.Equal(1, traces.GetRecordCount());
		}

		[Fact]
		public void HistoryUserInsertRow_WritesTheCurrentUsersActivity()
		{
			// A key between 900000 and 900999 taken from the current millisecond, so runs close
			// together rarely share it.
			long idPk = 900000 + DateTime.UtcNow.Millisecond;
			HistoryUserHelper.InsertRow(HistoryUserType.View, HistoryUserActivity.Consignment, idPk);

			var q = new HistoryUserQuery();
			q.Where(q.HistoryUserIdPk == idPk, q.IdUser == UserSecurityDto.GetCurrentUser().IdUser, q.HistoryUserActivity == (int)HistoryUserActivity.Consignment);
			// The history row is written off the calling thread; the wait gives it up to 5 s
			// before the exact count is checked.
			JobData.Eventually(() => q.GetRecordCount() > 0);
			Assert.Equal(1, q.GetRecordCount());
		}

		[Fact]
		public void PageVisit_IsFirstUntilThePageLogIsWritten()
		{
			long idUser = UserSecurityDto.GetCurrentUser().IdUser;
			long idPage = PageHelper.GetIdPage("Portal/PageVisitTest", "GET");

			// Taken before the page log is written, so this user has no visit of the page yet.
			bool first = PageHelper.PageFirstVisit(idPage, idUser);
			new PageLog(new PageLogDto { IdPage = idPage, IdUser = idUser, PageSubPath = "sub" }).Start();

			Assert.True(idPage > 0);
			Assert.Equal(idPage, PageHelper.GetIdPage("Portal/PageVisitTest", "GET"));
			// A static file path such as a stylesheet gets no page id, only 0.
			Assert.Equal(0, PageHelper.GetIdPage("content/site.css", "GET"));
			Assert.True(first);
			Assert.False(PageHelper.PageFirstVisit(idPage, idUser));
		}

		[Fact]
		public void ExportSystemMonitor_RaisesTheAlertByTheWaitingAttempts()
		{
			long idClient = JobData.NewClient("Monitor Test", true).IdClient;
			var rule = new ExportRule { IdClient = idClient, ExportRuleName = "Status out", ExportRuleStatus = ExportRuleStatus.Enabled.ToString(), ExportRuleType = ExportRuleType.ConsignmentStatusUpdates.ToString() };
			rule.Save();

			// The rule has no export attempt yet, which the monitor shows as success; one attempt
			// left in the Unknown progress state turns it into a warning.
			List<SystemMonitorDto> idle = SystemMonitorHelper.GetExportSystemMonitor(idClient, true, ExportRuleType.ConsignmentStatusUpdates.ToString());
			new ExportAttempts { IdExportRule = rule.IdExportRule, ExportAttemptProgressState = (int)ExportAttemptProgress.Unknown }.Save();
			List<SystemMonitorDto> waiting = SystemMonitorHelper.GetExportSystemMonitor(idClient, false, ExportRuleType.ConsignmentStatusUpdates.ToString());

			Assert.Equal(AlertHtmlTypes.success, idle.Single().DisplayList.Single().AlertType);
			Assert.Equal(AlertHtmlTypes.warning, waiting.Single().DisplayList.Single().AlertType);
			// The rule groups list only the one export rule type the client has.
			Assert.Equal(new[] { ExportRuleType.ConsignmentStatusUpdates.ToString() }, SystemMonitorHelper.GetExportRuleGroups(idClient));
		}

		#endregion

		#region Audit trail

		[Fact]
		public void Save_WritesDataChangeAndStatusChangeRowsThatPopulateChangesLists()
		{
			// Two saves, the second changing both name and status, must give one data change row
			// for the name and one status change row for VehicleStatus.
			long idClient = JobData.NewClient("Audit Test", true).IdClient;
			var vehicle = new Vehicle { IdClient = idClient, VehicleName = "Van A", VehicleStatus = (int)VehicleStatus.Active, VehicleCreatedDate = DateTime.UtcNow };
			vehicle.Save();
			vehicle.VehicleName = "Van B";
			vehicle.VehicleStatus = (int)VehicleStatus.Deleted;
			vehicle.Save();

			var changes = new DataChangeQuery();
			changes.Where(changes.DataChangeHistoryPK == vehicle.IdVehicleInfo, changes.DataChangeHistoryNewValue == "Van B");
			var statuses = new StatusChangesQuery();
			statuses.Where(statuses.StatusChangePK == vehicle.IdVehicleInfo, statuses.StatusChangeTable == "Vehicle", statuses.StatusChangeFieldName == "VehicleStatus");
			// Audit rows are written off the saving thread, so both queries are waited on before
			// the exact counts are checked.
			JobData.Eventually(() => changes.GetRecordCount() > 0 && statuses.GetRecordCount() > 0);
			// PopulateChanges reads the same rows back as list entries in the client's default
			// time culture; the name entry must show Van A turning into Van B.
			List<DataChangeListDto> listed = DataChangeHistoryHelper.PopulateChanges(idClient, "Vehicle", vehicle.IdVehicleInfo, new ClientHelper().GetClientDefaultTimeCultureDto(idClient));

			Assert.Equal(1, changes.GetRecordCount());
			Assert.Equal(1, statuses.GetRecordCount());
			Assert.Contains(listed, c => c.Field.Contains("VehicleName") && c.OldValue == "Van A" && c.NewValue == "Van B");
		}

		#endregion

		#region Settings

		[Fact]
		public void Settings_StoreTypedValuesPerScope()
		{
			long idClient = JobData.NewClient("Settings Test", true).IdClient;
			long idUser = UserSecurityDto.GetCurrentUser().IdUser;

			// Each scope stores its own rows; a bool is stored under its name with a _Bool suffix
			// and the text 1, as the row query below checks.
			ClientSettingsHelper.SetInt(idClient, "SettingsTestCount", 7);
			ClientSettingsHelper.SetBool(idClient, "SettingsTestFlag", true);
			SystemWideSettingsHelper.SetString("SettingsTestName", "alpha");
			UserSettingsHelper.SetString(idUser, "SettingsTestName", "beta");

			var row = new ClientSettingsQuery();
			row.Where(row.IdClient == idClient, row.ClientSettingName == "SettingsTestFlag_Bool", row.ClientSetting == "1");
			Assert.Equal(1, row.GetRecordCount());
			Assert.Equal(7, ClientSettingsHelper.GetInt(idClient, "SettingsTestCount"));
			// A client that holds no such setting gives the default passed in, 3.
			Assert.Equal(3, ClientSettingsHelper.GetIntOrDefault(idClient + 1000, "SettingsTestCount", 3));
			Assert.True(ClientSettingsHelper.GetBool(idClient, "SettingsTestFlag"));
			// The system-wide and the user setting share one name but keep separate values.
			Assert.Equal("alpha", SystemWideSettingsHelper.GetString("SettingsTestName"));
			Assert.Equal("beta", UserSettingsHelper.GetString(idUser, "SettingsTestName"));
		}

		[Fact]
		public void MergeDictionary_FillsAPropertyThatHoldsNull()
		{
			// DateFormatString starts null, so the merge must fill it from the dictionary rather
			// than keep the null.
			var format = new ImportRuleFormatRulesDto { DateFormatString = null };

			format.MergeDictionary(new Dictionary<string, object> { { "DateFormatString", "d/M/yyyy" }, { "MergeItemsAcrossImports", true } });

			Assert.Equal("d/M/yyyy", format.DateFormatString);
			Assert.True(format.MergeItemsAcrossImports);
		}

		[Fact]
		public void ModuleSwitch_IsOffUntilItsClientSettingIsSet()
		{
			long idClient = new ClientHelper().AddClient(0, "Module Test", "m@x.test", 0, true).IdClient;

			bool before = GeneralHelper.PriceModuleModuleEnabled(idClient);
			// An empty record id with the ClientSettings table sets the named setting for the
			// client the user works in.
			AsClient(idClient, me => GeneralHelper.UpdateSingleField("", "ClientSettings", ClientSettingsNames.EnablePriceModuleModule.ToString(), "true", me));

			Assert.False(before);
			Assert.True(GeneralHelper.PriceModuleModuleEnabled(idClient));
			// Turning on the price module leaves another module switch, the SMS framework, off.
			Assert.False(GeneralHelper.SmsFrameworkEnabled(idClient));
		}

		#endregion

		#region Single-field edits

		[Fact]
		public void UpdateSingleField_SavesTheFieldOfTheUsersOwnRecordOnly()
		{
			long idClient = JobData.NewClient("Field Test", true).IdClient;
			var vehicle = new Vehicle { IdClient = idClient, VehicleName = "Van 0", VehicleStatus = (int)VehicleStatus.Active, VehicleCreatedDate = DateTime.UtcNow };
			vehicle.Save();

			string refused = null;
			// The value carries spaces round it; the saved name checked below has none.
			AsClient(idClient, me => GeneralHelper.UpdateSingleField(vehicle.IdVehicleInfo.ToString(), "Vehicle", "VehicleName", " Van 1 ", me));
			// Working in another client, the same edit returns Invalid permissions and the name
			// stays as the first edit left it.
			AsClient(idClient + 1000, me => refused = GeneralHelper.UpdateSingleField(vehicle.IdVehicleInfo.ToString(), "Vehicle", "VehicleName", "Van 2", me));

			var loaded = new Vehicle();
			loaded.LoadByPrimaryKey(vehicle.IdVehicleInfo);
			var change = new DataChangeQuery();
			// The audit row holds the trimmed old and new values, so the edit went through a save
			// that writes the audit trail.
			change.Where(change.DataChangeHistoryPK == vehicle.IdVehicleInfo, change.DataChangeHistoryOldValue == "Van 0", change.DataChangeHistoryNewValue == "Van 1");
			JobData.Eventually(() => change.GetRecordCount() > 0);
			Assert.Equal("Van 1", loaded.VehicleName);
			Assert.Equal(1, change.GetRecordCount());
			Assert.Equal("Invalid permissions", refused);
		}

		[Fact]
		public void UpdateSingleField_ChangesTheReportableCostOfTheUsersOwnConsignmentOnly()
		{
			long idClient = JobData.NewClient("Cost Field Test", true).IdClient;
			var cost = new ConsignmentReportableCosts { IdClient = idClient, ConsignmentReportableCostType = (int)ConsignmentReportableCostType.RunsheetManifest, ConsignmentReportablePreTaxTotal = 10m, ConsignmentReportableRatio = 1m, ConsignmentReportableStatus = (int)ConsignmentReportableStatus.Active };
			cost.Save();

			// The field name ReportableCostValue writes ConsignmentReportablePreTaxTotal; from
			// another client the total stays 10, from the owning client it becomes 99.
			AsClient(idClient + 1000, me => GeneralHelper.UpdateSingleField(cost.IdConsignmentReportableCosts.ToString(), "ConsignmentReportableCosts", "ReportableCostValue", "99", me));
			cost.LoadByPrimaryKey(cost.IdConsignmentReportableCosts);
			Assert.Equal(10m, cost.ConsignmentReportablePreTaxTotal);

			AsClient(idClient, me => GeneralHelper.UpdateSingleField(cost.IdConsignmentReportableCosts.ToString(), "ConsignmentReportableCosts", "ReportableCostValue", "99", me));
			cost.LoadByPrimaryKey(cost.IdConsignmentReportableCosts);
			Assert.Equal(99m, cost.ConsignmentReportablePreTaxTotal);
		}

		[Fact]
		public void UpdateSingleField_ChangesTheRouteTypeOfTheUsersOwnRouteOnly()
		{
			long idClient = JobData.NewClient("Route Field Test", true).IdClient;
			var route = new RouteTable { IdClient = idClient, RouteTableStatus = RouteTableStatus.Active.ToInt(), RouteTablePriority = 1, RouteTableType = RouteTableType.FullRoute.ToInt(),
				RouteTableDisplayType = RouteTableDisplayType.TransitTimes.ToInt(), RouteTableName = "SYD-PAR", RouteTableLimitedServiceLevel = "", RouteCreatedDate = DateTime.UtcNow, RouteTableIsDefault = false };
			route.Save();

			string refused = null;
			// For RouteTable the field RouteTableType takes true and stores LinkingRoute; a
			// refused edit leaves FullRoute in place.
			AsClient(idClient + 1000, me => refused = GeneralHelper.UpdateSingleField(route.IdRouteTable.ToString(), "RouteTable", "RouteTableType", "true", me));
			route.LoadByPrimaryKey(route.IdRouteTable);
			Assert.Equal("Invalid permissions", refused);
			Assert.Equal(RouteTableType.FullRoute.ToInt(), route.RouteTableType);

			AsClient(idClient, me => GeneralHelper.UpdateSingleField(route.IdRouteTable.ToString(), "RouteTable", "RouteTableType", "true", me));
			route.LoadByPrimaryKey(route.IdRouteTable);
			Assert.Equal(RouteTableType.LinkingRoute.ToInt(), route.RouteTableType);
		}

		[Fact]
		public void UpdateSingleField_DecimalIsReadInTheUsersCulture()
		{
			long idClient = JobData.NewClient("Field Culture Test", true).IdClient;
			var vehicle = new Vehicle { IdClient = idClient, VehicleName = "Van 0", VehicleStatus = (int)VehicleStatus.Active, VehicleCreatedDate = DateTime.UtcNow };
			vehicle.Save();

			AsClient(idClient, me =>
			{
				// The culture is switched to German, where a comma is the decimal mark, and put
				// back in finally because the user object is shared.
				var culture = me.Culture;
				me.Culture = new System.Globalization.CultureInfo("de-DE");
				try { GeneralHelper.UpdateSingleField(vehicle.IdVehicleInfo.ToString(), "Vehicle", "VehicleCostPerDistance", "12,5", me); }
				finally { me.Culture = culture; }
			});

			vehicle.LoadByPrimaryKey(vehicle.IdVehicleInfo);
			// The text 12,5 read in the German culture gives 12.5.
			Assert.Equal(12.5m, vehicle.VehicleCostPerDistance);
		}

		#endregion
	}
}
