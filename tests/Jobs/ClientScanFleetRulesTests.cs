/*
 * Tests that each build their own clients, users, consignments or other rows in the shared
 * database, then call one helper and check what it returns or what it stored. A few tests instead
 * go through BackEnd.Program.Run, which takes a helper method's name and string arguments and
 * returns an object that the test casts to the expected type. Row builders such as NewClient, Book
 * and Load come in through the static using of JobData. Each test makes fresh rows, so tests do
 * not rely on what the others leave behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.Mobile;
using DortaNix.Common.Enumerator;
using Xunit;
using static Backend.Tests.Jobs.JobData;

namespace Backend.Tests.Jobs
{
	/// <summary>Rules of client settings, addresses and history, scans and fleet, and the consignment assignment and distance-time lookup run from the start.</summary>
	[Collection("Database")]
	public class ClientScanFleetRulesTests
	{
		/// <summary>
		/// The fixture parameter makes xUnit start the shared database before these tests run. The
		/// body needs nothing from the fixture. The Database collection also keeps these tests from
		/// running in parallel with the other classes in that collection.
		/// </summary>
		public ClientScanFleetRulesTests(DatabaseFixture database)
		{
		}

		[Fact]
		public void EditedClientSwitch_IsReadAnewByItsGetter()
		{
			// A new client starts with every switch off, so each getter must first return false.
			long c = NewClient().IdClient;
			var getters = new Dictionary<ClientSettingsNames, Func<long, bool>> { { ClientSettingsNames.Menu2017StyleEnabled, GeneralHelper.Menu2017StyleEnabled },
				{ ClientSettingsNames.PickupAllocationToIncludeDeliveries, GeneralHelper.PickupAllocationToIncludeDeliveries }, { ClientSettingsNames.EnableChat, GeneralHelper.ChatEnabled } };
			Assert.All(getters.Values, get => Assert.False(get(c)));
			Assert.Equal(DateTime.MinValue, GeneralHelper.GetGlobalPickupCloseOffTimeUtc(c));

			// The switches are written through UpdateSingleField while acting as the client. The
			// checks after the lambda then show that each getter reads the edited value rather
			// than the value it returned before the edit.
			PlatformJobsTests.AsClient(c, me =>
			{
				foreach (var name in getters.Keys)
					GeneralHelper.UpdateSingleField("", "ClientSettings", name.ToString(), "true", me);
				GeneralHelper.UpdateSingleField("", "ClientSettings", ClientSettingsNames.PickupCloseOffTime.ToString(), "17:30", me);
			});

			Assert.All(getters.Values, get => Assert.True(get(c)));
			Assert.NotEqual(DateTime.MinValue, GeneralHelper.GetGlobalPickupCloseOffTimeUtc(c));
		}

		[Fact]
		public void PickupAllocationTabs_ListedNamesInTheirOrderThenTheOthers()
		{
			long c = NewClient().IdClient;
			// The names are saved in alphabetical order. The expected result puts VIC Small, VIC
			// Bulk, NSW Small and AGENTS first, in that order, and then the remaining names
			// alphabetically, so the tab order cannot simply come from the save order.
			foreach (var name in new[] { "AGENTS", "Alpha", "Beta", "NSW Small", "VIC Bulk", "VIC Small", "Zulu" })
				new BusinessObjects.SavedQueries { IdClient = c, SavedQueryName = name, SavedQueryType = (int)SavedQueryType.PickupAllocation, SavedQueryStatus = (int)SavedQueryStatus.Active }.Save();

			Assert.Equal(new[] { "VIC Small", "VIC Bulk", "NSW Small", "AGENTS", "Alpha", "Beta", "Zulu" }, SavedQueriesHelper.GetPickupAllocation3Tabs(c).Values);
		}

		[Fact]
		public void HeaderLogo_CachedCustomerWithoutLogoPassesToTheNext()
		{
			Client none = NewClient(), logo = new Client { ClientName = "Logo client", ClientHeaderIdFileLocation = 77 };
			logo.Save();
			var customers = new List<long> { none.IdClient, logo.IdClient };

			// The first customer has no logo, so the call must move on to the second customer and
			// return its 77. Making the same call a second time checks that a stored result for
			// the logo-less customer still passes on to the next customer.
			Assert.Equal(77, GeneralHelper.WebHeaderLogoIdFileLocation(1, customers, 5));
			Assert.Equal(77, GeneralHelper.WebHeaderLogoIdFileLocation(1, customers, 5));
		}

		[Fact]
		public void DecimalSettingSavedUnderAnotherCulture_ReadsBackTheSameValue()
		{
			long c = NewClient().IdClient;
			long u = NewUser(c).IdUser;
			var culture = System.Globalization.CultureInfo.CurrentCulture;
			// Under de-DE the decimal separator is a comma. The values are written under that
			// culture and read back after the culture is restored, so a culture-bound format would
			// read back a different number. The finally block puts the culture back even if a save
			// throws, so later tests are not affected.
			System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				ClientSettingsHelper.SetDecimal(c, "RateFactor", 1.5m);
				UserSettingsHelper.SetDecimal(u, "RateFactor", 2.25m);
			}
			finally { System.Globalization.CultureInfo.CurrentCulture = culture; }

			Assert.Equal(1.5m, ClientSettingsHelper.GetDecimalOrDefault(c, "RateFactor", 0m));
			Assert.Equal(2.25m, UserSettingsHelper.GetDecimalOrDefault(u, "RateFactor", 0m));
		}

		[Fact]
		public void ClientTimeZone_ComesFromTheTimeZoneColumn()
		{
			Client perth = new Client { ClientName = "Perth client", ClientTimeZone = "Australia/Perth" }, noZone = new Client { ClientName = "Zoneless client", ClientCulture = "en-AU" };
			perth.Save();
			noZone.Save();

			Assert.Equal("Australia/Perth", new ClientHelper().GetClientTimeZone(perth.IdClient).Id);
			// The zoneless client has only the culture en-AU. It is compared by BaseUtcOffset with
			// AUS Eastern Standard Time, not by Id, so the test does not depend on which naming of
			// that zone is returned.
			Assert.Equal(TimeZoneInfo.FindSystemTimeZoneById("AUS Eastern Standard Time").BaseUtcOffset, new ClientHelper().GetClientTimeZone(noZone.IdClient).BaseUtcOffset);
		}

		[Fact]
		public void CountryDefaults_ComeFromTheCountryToUse()
		{
			var used = new Country { CountryName = "Rates Land", CountryDefaultValues = new CountryDefaultSettingDto { RatePerTransaction = 0.42m }.Serialize() };
			used.Save();
			// This country has its own rate of 0.99 but names the first country in IdCountryToUse.
			// The expected 0.42 therefore shows that the defaults are read from the named country,
			// not from this one.
			var country = new Country { CountryName = "Borrowing Land", CountryDefaultValues = new CountryDefaultSettingDto { RatePerTransaction = 0.99m, IdCountryToUse = used.IdCountry }.Serialize() };
			country.Save();

			Assert.Equal(0.42m, CountryHelper.GetCountryDefaultSettings(country.IdCountry).RatePerTransaction);
		}

		[Fact]
		public void ReceiverNames_NewestFromProofsAreStoredOnTheAddressPoint()
		{
			long c = NewClient().IdClient;
			// The point starts with seven older names, A to G.
			var point = new AddressPoint { IdClient = c, AddressPointEnabled = true, AddressPointCreatedDate = DateTime.UtcNow, AddressPointExtraStatus = 0, AddressPointPreviousReceiverNames = "A,B,C,D,E,F,G" };
			point.Save();
			var con = new Consignment { IdClient = c, ReceiverIdAddressPoint = point.IdAddressPoint, ConsignmentDate = DateTime.UtcNow, ConsignmentNumber = "RN1" };
			con.Save();
			new ConsignmentPod { IdConsignment = con.IdConsignment, ConsignmentPodReceivedByFirst = "Jane", ConsignmentPodPickupRelated = false, ConsignmentPodDate = DateTime.UtcNow }.Save();

			// After one proof of delivery received by Jane, the expected result is JANE alone, in
			// upper case. The stored column is expected to hold the same JANE in place of A to G.
			Assert.Equal("JANE", AddressPointLinkHelper.GetAddressPointParentAllReceiverNames(c, point.IdAddressPoint, AddressPointLinkType.All));
			var stored = new AddressPoint();
			stored.LoadByPrimaryKey(point.IdAddressPoint);
			Assert.Equal("JANE", stored.AddressPointPreviousReceiverNames);
		}

		[Fact]
		public void LinkedAddresses_JoinTheOldestDatedParent()
		{
			long c = NewClient().IdClient;
			// Ids 1001 to 1005 are fixed address-point ids that only these links use.
			const long a = 1001, b = 1002, p1 = 1004, p2 = 1005;
			DateTime old = new DateTime(2020, 1, 1);
			Func<long, long, DateTime?, AddressPointLink> link = (child, parent, date) =>
			{
				var l = new AddressPointLink { IdClient = c, IdAddressPoint = child, ParentIdAddressPoint = parent, AddressParentSetDate = date, AddressPointLinkStatus = AddressPointLinkStatus.Active.ToInt(),
					AddressPointLinkType = AddressPointLinkType.All.ToInt(), AddressPointLinkCreatedType = AddressPointLinkCreatedType.Staff.ToInt(), AddressPointLinkCreatedIdUser = 1, AddressPointLinkCreatedDate = DateTime.UtcNow };
				l.Save();
				return l;
			};
			// Links made here: b under a dated now, 1003 under p1 with no date, a under p1 dated
			// 2021, and a under p2 dated 2020.
			AddressPointLink ba = link(b, a, DateTime.UtcNow);
			link(1003, p1, null);
			link(a, p1, new DateTime(2021, 1, 1));
			link(a, p2, old);

			// After the check, b's link is expected to point at p2 and carry the 2020 date. Of a's
			// two dated parents, p2 has the oldest date, so b follows a to that parent.
			Assert.True(AddressPointLinkHelper.CheckAddressPointParentIdLinkExists(c, a, b, AddressPointLinkCreatedType.Staff, AddressPointLinkType.All));

			var moved = new AddressPointLink();
			moved.LoadByPrimaryKey(ba.IdAddressPointLink);
			Assert.Equal(p2, moved.ParentIdAddressPoint);
			Assert.Equal(old, moved.AddressParentSetDate);
		}

		[Fact]
		public void ChangeHistory_KeepsRowsWithoutContextUnlessTablesAreLimited()
		{
			var coll = new DataChangeCollection();
			DataChange change = coll.AddNew();
			change.DataChangeHistoryPK = 1;
			change.DataChangeHistoryCreatedDateTime = DateTime.UtcNow;
			// The row has a table and a field but no other context. It is kept when the last
			// argument is false and dropped when it is true.
			change.SetColumn("DataChangeHistoryTable", "Suburbs");
			change.SetColumn("DataChangeHistoryFieldName", "Suburb");

			Assert.Single(DataChangeHistoryHelper.PopulateDataChangeInfo(0, coll, new TimeCultureDto(), false));
			Assert.Empty(DataChangeHistoryHelper.PopulateDataChangeInfo(0, coll, new TimeCultureDto(), true));
		}

		[Fact]
		public void WeightCheck_TakesTheNewestMeasuringScan()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("WC1")).IdConsignment;
			string code = Load<ConsignmentItemCollection>(q => q.Query.Where(q.Query.IdConsignment.Equal(id))).Single().ConsignmentScanCode;
			ScanEvent Scan(int weight, string location, int minutesAgo)
			{
				var scan = new ScanEvent { IdClient = client.IdClient, IdConsignment = id, ScanValue = code, ScanLocation = location, ScanEventWeight = weight, ScanDate = DateTime.UtcNow.AddMinutes(-minutesAgo) };
				scan.Save();
				return scan;
			}
			// This is an older scan of 10 taken at SYD 30 minutes ago. The check runs on the newer
			// scan of 20 taken at PAR 5 minutes ago, and the consignment must end up with 20.
			Scan(10, "SYD", 30);

			ScanEventHelper.CheckForWeightCubicEquipmentChecksNoThread(Scan(20, "PAR", 5), false);

			Assert.Equal(20, LoadConsignment(id).ConsignmentTotalWeight);
		}

		[Fact]
		public void DepotInScanAtHalfPastTwelve_PutsTheEtaOnTheNextDay()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("ETA1")).IdConsignment;
			Consignment con = LoadConsignment(id);
			con.ConsignmentRouteScanZone = "PAR";
			con.Save();
			string code = Load<ConsignmentItemCollection>(q => q.Query.Where(q.Query.IdConsignment.Equal(id))).Single().ConsignmentScanCode;
			TimeZoneInfo tz = new ClientHelper().GetClientTimeZone(client.IdClient);
			// The scan is made at 12:30 on Tuesday in the client's own time zone and then
			// converted to UTC for storage.
			DateTime tuesday = new DateTime(2026, 12, 8);
			var scan = new ScanEvent { IdClient = client.IdClient, IdConsignment = id, ScanValue = code, ScanType = ScanTypes.DepotIn.ToDisplayName(), ScanLocation = "PAR",
				ScanDate = TimeZoneInfo.ConvertTimeToUtc(tuesday.AddHours(12.5), tz) };
			scan.Save();

			ScanEventHelper.CheckForWeightCubicEquipmentChecksNoThread(scan, false);

			// The expected ETA is midnight at the start of Wednesday in the client's zone,
			// converted to UTC, plus 17 hours.
			Assert.Equal((DateTime?)TimeZoneInfo.ConvertTimeToUtc(tuesday.AddDays(1), tz).AddHours(17), LoadConsignment(id).ConsignmentEtaBasedOffScans);
		}

		[Fact]
		public void DayStart_IsReadBackAsTheActivityThatStartedIt()
		{
			long c = NewClient().IdClient;
			long driver = NewUser(c).IdUser;
			UserDailySummaryHelper.InsertActivity(c, driver, UserLastActivityType.LoadConsignment, DateTime.UtcNow.AddMinutes(-1));
			// The summary row is read only after Eventually reports that one exists, because the
			// read below takes the row at index 0.
			Assert.True(Eventually(() => CountRows<UserDailySummaryCollection>(q => q.Query.Where(q.Query.IdUser.Equal(driver))) > 0));
			DateTime day = Load<UserDailySummaryCollection>(q => q.Query.Where(q.Query.IdUser.Equal(driver)))[0].UserDailySummaryReportDate;

			Assert.Equal(UserLastActivityType.LoadConsignment, UserDailySummaryHelper.GetUserStartTime(c, driver, day).ActivityType);
		}

		[Fact]
		public void LinehaulVehicle_InTheFifthSlotGetsTheManifestsHeadport()
		{
			long c = NewClient().IdClient;
			var vehicle = new Vehicle { IdClient = c, VehicleName = "Trailer 5", VehicleStatus = (int)VehicleStatus.Active, VehicleCreatedDate = DateTime.UtcNow };
			vehicle.Save();
			// The vehicle sits only in the fifth vehicle slot of an open linehaul manifest scanned
			// at SYD. Exactly one headport row is expected for it.
			new Manifest { IdClient = c, ManifestType = ManifestType.Linehaul.ToInt(), ManifestStatus = ManifestStatus.Open.ToInt(), IdVehicle5 = vehicle.IdVehicleInfo, ManifestScanLocation = "SYD", ManifestDate = DateTime.Today }.Save();

			VehicleHelper.UpdateVehicleLinehaulDailyZoneLinks(vehicle.IdVehicleInfo);

			Assert.Equal(1, CountRows<VehicleHeadportCollection>(q => q.Query.Where(q.Query.IdVehicle.Equal(vehicle.IdVehicleInfo))));
		}

		[Fact]
		public void DayDetail_AStopOfOverAnHourEndsTheMovingSegment()
		{
			// The device id is drawn at random from 590000 to 599999, so positions saved by
			// earlier runs are unlikely to share it.
			long idDevice = 590000 + new Random().Next(10000);
			DateTime start = DateTime.UtcNow.Date.AddDays(-2).AddHours(1);
			// The latitude moves between minute 0 and minute 10, then stays at -33.810 from minute
			// 10 through minute 73. That is 63 minutes without movement, more than an hour, so the
			// expected segments are Stationary, Moving, Stationary.
			foreach (var (minute, lat) in new[] { (0, "-33.800"), (10, "-33.810"), (11, "-33.810"), (73, "-33.810") })
				new PositionLatLong { IdDevice = idDevice, PositionDateTime = start.AddMinutes(minute), PositionAccuracy = 10, PositionLat = lat, PositionLong = "151.0" }.Save();

			var segments = PositionLatLongHelper.PopulateDayDetail(idDevice, start, start.AddHours(2), new TimeCultureDto());

			Assert.Equal(new[] { "Stationary", "Moving", "Stationary" }, segments.Select(s => s.Activity));
		}

		[Fact]
		public void Forms_OneOdometerHintByQuestionAndTheNewestFlaggedAnswer()
		{
			long c = NewClient().IdClient;
			long driver = NewUser(c).IdUser;
			var vehicle = new Vehicle { IdClient = c, VehicleName = "Van H", VehicleStatus = (int)VehicleStatus.Active, VehicleCreatedDate = DateTime.UtcNow };
			vehicle.Save();
			// The vehicle monitor module is switched on for the client before the forms are read.
			ClientSettingsHelper.SetBool(c, ClientSettingsNames.EnableVehicleMonitorModule, true);
			var forms = Enumerable.Range(0, 2).Select(i =>
			{
				var form = new Form { IdClient = c, FormStatus = (int)FormStatus.Active, FormMedium = (int)FormMedium.MobileApp, FormBasedOnType = (int)FormBasedOnType.Vehicle,
					FormEventType = (int)FormEventType.Anytime, FormCompletedFreqency = (int)FormCompletedFreqency.Daily, FormCrc = "", FormRequiredLogic = "" };
				form.Save();
				return form;
			}).ToList();
			// Only the first of the two forms gets the odometer question, and exactly one hint is
			// expected for that question.
			var question = new FormQuestion { IdForm = forms[0].IdForm, FormQuestionStatus = (int)FormQuestionStatus.Active, FormQuestionType = (int)FormQuestionType.VehicleOdometerResponse };
			question.Save();
			// Both answers are flagged, and 12399 is saved after 12345. The open issues must show
			// only the later answer.
			foreach (string answer in new[] { "12345", "12399" })
			{
				var done = new FormCompleted { IdClient = c, IdForm = forms[0].IdForm, FormCompletedByIdVehicle = vehicle.IdVehicleInfo, FormCompletedDate = DateTime.UtcNow,
					FormCompletedStatus = (int)FormCompletedStatus.Completed, FormCompletedFlagWithAlerts = true };
				done.Save();
				new FormCompletedAnswer { IdFormCompleted = done.IdFormCompleted, IdFormQuestion = question.IdFormQuestion, FormQuestionType = (int)FormQuestionType.VehicleOdometerResponse,
					FormQuestionTitle = "Odometer", FormQuestionAnswer = answer, FormQuestionSystemFlagged = true }.Save();
			}

			var hints = FormHelper.GetGetFormUserInfoDto(c, driver, vehicle.IdVehicleInfo).formList.Where(f => f.formUserInfoType == "answerHint").ToList();
			string issues = FormHelper.GetVehiclePreviousOpenIssues(c, vehicle.IdVehicleInfo);

			Assert.Equal(question.IdFormQuestion, Assert.Single(hints).idFormQuestion);
			Assert.Contains("Odometer [12399]", issues);
			Assert.DoesNotContain("12345", issues);
		}

		[Fact]
		public void AssignedConsignment_FromTheStart_InItsHistoryAndOnTheDriversDevice()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("J6A100")).IdConsignment;
			User driver = NewUser(client.IdClient);
			new ConsignmentOnDeviceHelper().AssignConsignmentToUser(id, driver.IdUser, driver.IdUser, client.IdClient, AssignConsignmentToUserAction.Mobile);

			// The history is looked up with the consignment id and the client id. The device list
			// is looked up with the driver's user id and the client id.
			var history = (ConsignmentAssignmentHistoryDto)BackEnd.Program.Run("ConsignmentHelper.GetConsignmentAssignmentHistory", id.ToString(), client.IdClient.ToString());
			var onDevice = (ConsignmentCollection)BackEnd.Program.Run("ConsignmentHelper.GetCurrentBaseConsignmentDataCrc", driver.IdUser.ToString(), client.IdClient.ToString());

			Assert.Equal(id, history.IdConsignment);
			Assert.Equal(id, Assert.Single(onDevice).IdConsignment);
		}

		[Fact]
		public void DistanceTime_FromTheStart_ReadsTheCachedPair()
		{
			long c = NewClient().IdClient;
			// The stored pair uses the same coordinates that are passed below as strings. A valid
			// result with a distance of 24.5 shows that the answer comes from this saved row.
			new DistanceMatrix { DistanceMatrixSrcLat = -34.86m, DistanceMatrixSrcLng = 150.2m, DistanceMatrixDstLat = -34.81m, DistanceMatrixDstLng = 150.0m, DistanceMatrixDistance = 24.5m, DistanceMatrixTimeMins = 30 }.Save();

			var result = (DistanceMatrixDto)BackEnd.Program.Run("DistanceMatrixHelper.GetDistanceTime", c.ToString(), "-34.86", "150.2", "-34.81", "150.0");

			Assert.True(result.Valid);
			Assert.Equal(24.5m, result.Distance);
		}
	}
}
