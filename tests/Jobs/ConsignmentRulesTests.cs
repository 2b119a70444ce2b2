/*
 * Exercises consignment rules against the shared database fixture. Each test makes its own client
 * with JobData's helpers, books consignments with Book and NewBooking, and edits rows directly to
 * reach a state. It then calls one job or helper and reloads rows to check the outcome. Update and
 * OnDevice are the local shortcuts: one loads, edits and saves a consignment, and the other saves
 * a driver's device assignment row. Tests that start background work poll with Eventually instead
 * of asserting once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Xunit;
using static Backend.Tests.Jobs.JobData;

namespace Backend.Tests.Jobs
{
	/// <summary>Rules of the consignment jobs: statuses and PODs, booking, drivers' routes, manifests and transit times.</summary>
	[Collection("Database")]
	public class ConsignmentRulesTests
	{
		/// <summary>
		/// The fixture parameter only joins the class to the database collection; the constructor
		/// keeps nothing from it.
		/// </summary>
		public ConsignmentRulesTests(DatabaseFixture database)
		{
		}

		/// <summary>
		/// Loads, applies the change and saves, so a test can put a booked consignment into a state
		/// booking alone does not give, such as OnDelivery; the saved object is returned.
		/// </summary>
		private static Consignment Update(long id, Action<Consignment> change)
		{
			var con = LoadConsignment(id);
			change(con);
			con.Save();
			return con;
		}

		/// <summary>
		/// Saves a row putting the consignment on the driver's device with the given status,
		/// created now. An idParent of zero or less leaves the parent pickup link unset; any
		/// positive value records it as the consolidated parent.
		/// </summary>
		private static ConsignmentOnDevice OnDevice(Client client, long idConsignment, User driver, ConsignmentOnDeviceStatus status, bool pickup, long idParent = 0)
		{
			var row = new ConsignmentOnDevice { IdClient = client.IdClient, IdConsignment = idConsignment, IdUser = driver.IdUser, Status = status.ToInt(), ConsignmentOnDevicePickupReq = pickup, DateCreated = DateTime.UtcNow };
			if (idParent > 0)
				row.ConsignmentOnDeviceParentPickupIdCon = idParent;
			row.Save();
			return row;
		}

		#region Statuses and PODs

		[Fact]
		public void StatusImport_StoresTheFilesImportTag()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("TAG1")).IdConsignment;
			// The template names the fields in order while the file's header uses other names
			// ('Con No', 'Status', 'Tag'), so the tag can only reach ConsignmentStatusApiImportTag
			// if columns are taken by position.
			var rule = new ImportRule { IdClient = client.IdClient, ImportRuleCreatedDate = DateTime.UtcNow, ImportRuleName = "Status tags", ImportRuleType = ImportRuleType.ConsignmentStatusUpdateImport.ToString(),
				ImportRuleStatus = ImportRuleStatus.Enabled.ToString(), ImportFileDataType = ImportDataType.CSV.ToString(), ImportTemplateCsv = "ConsignmentNumber,ConsignmentCurrentStatus,ConsignmentStatusApiImportTag" };
			rule.Save();
			// A unique temp file name keeps repeated runs from reading each other's CSV.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllText(file, "Con No,Status,Tag\nTAG1,Delivered,EDI-7\n");

			BackEnd.Importer.Run(rule.IdImportRule, file);

			// Single() also asserts that exactly one Delivered change was written for this
			// consignment.
			var change = Load<ConsignmentStatusChangeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id), c.Query.ConsignmentCurrentStatus.Equal(ConsignmentStatus.Delivered.ToInt()))).Single();
			Assert.Equal("EDI-7", change.ConsignmentStatusApiImportTag);
		}

		[Fact]
		public void InTransitWhileOnAnotherDriversDevice_IsRefused()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("OND1")).IdConsignment;
			// The consignment is OnDelivery and sits active on a new driver's device, so the
			// InTransit request below is expected to leave OnDelivery in place.
			Update(id, c => c.ConsignmentStatus = ConsignmentStatus.OnDelivery.ToString());
			OnDevice(client, id, NewUser(client.IdClient), ConsignmentOnDeviceStatus.Active, false);

			new ConsignmentHelper().SetStatus(id, client.IdClient, ConsignmentStatus.InTransit);

			Assert.Equal(ConsignmentStatus.OnDelivery.ToString(), LoadConsignment(id).ConsignmentStatus);
		}

		[Fact]
		public void SetStatusThreadedTwiceOnOneHelper_ChangesBothConsignments()
		{
			Client client = NewClient();
			long first = Book(client.IdClient, NewBooking("THR1")).IdConsignment, second = Book(client.IdClient, NewBooking("THR2")).IdConsignment;
			// One helper instance starts both updates; the second call must not lose the first, so
			// each consignment reaches its own status.
			var helper = new ConsignmentHelper();

			helper.SetStatusThreaded(first, client.IdClient, ConsignmentStatus.InTransit);
			helper.SetStatusThreaded(second, client.IdClient, ConsignmentStatus.Holding);

			// The threaded updates finish in the background, so the check is polled rather than
			// made once.
			Assert.True(Eventually(() => LoadConsignment(first).ConsignmentStatus == "InTransit" && LoadConsignment(second).ConsignmentStatus == "Holding"));
		}

		[Fact]
		public void PickupPodOfConsolidatedPointToPoint_CompletesAfterAnEarlierDeliveredAndCopiesThePodToItsChildren()
		{
			Client client = NewClient();
			// Turns on pickup consolidation for the client through the mobile settings JSON.
			new ClientMobileSettings { IdClient = client.IdClient, ClientModuleOtherSettingsDto = "{\"ConsolidatePickups\":true}" }.Save();
			User driver = NewUser(client.IdClient);
			long parent = Book(client.IdClient, NewBooking("PP1")).IdConsignment, child = Book(client.IdClient, NewBooking("PP1C")).IdConsignment;
			// The parent is a point-to-point pickup request already OnDelivery.
			Update(parent, c => { c.IsPickupRequest = true; c.ConsignmentIsPointToPoint = true; c.ConsignmentStatus = ConsignmentStatus.OnDelivery.ToString(); });
			// An earlier completed Delivered change, dated an hour ago, is the earlier delivery of
			// the test name; the pickup POD must still move the parent to Completed.
			new ConsignmentStatusChange { IdClient = client.IdClient, IdConsignment = parent, ConsignmentCurrentStatus = ConsignmentStatus.Delivered.ToInt(),
				ConsignmentStatusChangeDate = DateTime.UtcNow.AddHours(-1), ConsignmentStatusChangeStatus = ConsignmentStatusChangeStatus.Completed.ToInt() }.Save();
			// The child is linked to the parent through ConsignmentOnDeviceParentPickupIdCon and
			// gets no POD of its own here, so the POD found for it later must be a copy.
			OnDevice(client, child, driver, ConsignmentOnDeviceStatus.Active, true, parent);
			var pod = new ConsignmentPod { IdClient = client.IdClient, IdConsignment = parent, IdUser = driver.IdUser, ConsignmentPodDate = DateTime.UtcNow, ConsignmentPodType = "Complete",
				ConsignmentPodPickupRelated = true, ConsignmentPodReceivedByFirst = "Bob" };
			// The POD flow is kept in order: pre-save check, first Save, then the status update
			// after saving.
			ConsignmentPodHelper.CheckConsignmentPodPreFirstSave(pod);
			pod.Save();

			ConsignmentPodHelper.UpdateStatusAfterPodSaved(pod, client.IdClient, driver.IdUser, "", 0);

			Assert.Equal(ConsignmentStatus.Completed.ToString(), LoadConsignment(parent).ConsignmentStatus);
			// Single() also proves the child got exactly one POD, carrying the parent's receiver
			// name 'Bob'.
			Assert.Equal("Bob", Load<ConsignmentPodCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(child))).Single().ConsignmentPodReceivedByFirst);
		}

		#endregion

		#region Booking

		[Fact]
		public void Book_JoinsOrderSummariesByLineAndTaxiStopsKeepTheWeightOverride()
		{
			Client client = NewClient();
			var dto = NewBooking("TX1");
			// Two rows carry order summaries PO1 and PO2; booking is expected to join them with a
			// newline in row order, giving 'PO1\nPO2'.
			dto.Rows[0].ConsignmentRowOrderSummary = "PO1";
			dto.Rows.Add(new DortaNix.Common.ImportFramework.Consignments.ConsignmentRowImportDto(dto) { Qty = 1, Description = "Pallet", Weight = 5, ConsignmentRowOrderSummary = "PO2" });
			// Two taxi stops and a total weight override of 12 are set on the booking.
			dto.ConsignmentTaxiStopCount = 2;
			dto.ConsignmentTotalWeightOverride = 12;

			long id = Book(client.IdClient, dto).IdConsignment;

			Assert.Equal("PO1\nPO2", LoadConsignment(id).ConsignmentOrderSummary);
			// The first taxi stop is booked under the parent's number with '_1' appended, here
			// 'TX1_1', and must carry the same override of 12.
			var stop = Load<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient), c.Query.ConsignmentNumber.Equal("TX1_1"))).Single();
			Assert.Equal(12, stop.ConsignmentTotalWeightOverride);
		}

		[Fact]
		public void PickupForALaterDay_WaitsForItsExpectedDate()
		{
			Client client = NewClient();
			User driver = NewUser(client.IdClient);
			var dto = NewBooking("WT1");
			// The pickup is three days ahead and a driver is named for auto-assignment, so instead
			// of assigning now the booking leaves one waiting row of type
			// DriverUserImportedDelayExpected.
			dto.Date = DateTime.Today.AddDays(3);
			dto.PickupRequest = "y";
			dto.AutoAssignAgentEmployee = driver.IdUser.ToString();

			long id = Book(client.IdClient, dto).IdConsignment;

			var waiting = Load<AutoAllocationWaitingCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).Single();
			Assert.Equal(AutoAllocationWaitingType.DriverUserImportedDelayExpected.ToInt(), waiting.AutoAllocationWaitingType);
		}

		[Fact]
		public void PickupAtASenderADriverHolds_IsGivenToThatDriverAsACheckIn()
		{
			Client client = NewClient();
			ClientSettingsHelper.SetDateTime(client.IdClient, ClientSettingsNames.PickupCloseOffTime, DateTime.UtcNow.Date.AddHours(1));
			User driver = NewUser(client.IdClient);
			// The driver is marked active now, and a pickup from yesterday is put on their device
			// as PendingManual; the new pickup booked next is expected to follow it to the same
			// driver.
			driver.UserLastActivity = driver.UserCreatedDate = DateTime.UtcNow;
			driver.Save();
			var first = NewBooking("CI1");
			first.Date = DateTime.Today.AddDays(-1);
			first.PickupRequest = "y";
			OnDevice(client, Book(client.IdClient, first).IdConsignment, driver, ConsignmentOnDeviceStatus.PendingManual, true);
			var second = NewBooking("CI2");
			second.PickupRequest = "y";

			long id = Book(client.IdClient, second).IdConsignment;

			var row = Load<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).Single();
			Assert.Equal(driver.IdUser, row.IdUser);
			// The new row must record ForcedOnUserCheckIn as how it was assigned and keep the
			// PendingManual status.
			Assert.Equal(AssignConsignmentToUserAction.ForcedOnUserCheckIn.ToInt(), row.ConsignmentOnDeviceAssignedVia);
			Assert.Equal(ConsignmentOnDeviceStatus.PendingManual.ToInt(), row.Status);
		}

		[Fact]
		public void BookingFromTheStartForTheSystemClient_TakesTheDangerousGoodsOfTheSharedList()
		{
			// The booking must be for a client other than the system client, so a second client is
			// made if the first happens to have its id.
			long idClient = NewClient().IdClient;
			if (idClient == Consts.SystemIdClient)
				idClient = NewClient().IdClient;
			// This entry has no IdClient, so it sits in the shared list rather than the new
			// client's; the row's UN number '1203', class 3 and packing group II must match it.
			new DangerousGoods { DangerousGoodsUnNumber = "UN1203", DangerousGoodsClassDivision = "3", DangerousGoodsPackingGroup = "II", DangerousGoodsSubsidiaryRisk = "",
				DangerousGoodsDisplayValue = "UN1203 PETROL", DangerousGoodsStatus = DangerousGoodsStatus.Active.ToInt() }.Save();
			// The system user's UserLastIdClient is pointed at the new client for the call and put
			// back in the finally block, so later tests see it unchanged even when the call
			// throws.
			var system = new User();
			system.LoadByPrimaryKey(Consts.SystemIdUser);
			long? before = system.UserLastIdClient;
			system.UserLastIdClient = idClient;
			system.Save();
			string output;
			try
			{
				output = OutsideServerSettingsTests.FromTheStart("", "book", idClient, "{\"Number\":\"DG1\",\"SenderName\":\"S\",\"SenderSuburb\":\"Sydney\",\"SenderPostcode\":\"2000\",\"SenderState\":\"NSW\","
					+ "\"ReceiverName\":\"R\",\"ReceiverSuburb\":\"Parramatta\",\"ReceiverPostcode\":\"2150\",\"ReceiverState\":\"NSW\",\"Rows\":[{\"Qty\":1,\"DangerousGoodsUNNumber\":\"1203\",\"DangerousGoodsClass\":\"3\",\"DangerousGoodsPackagingGroup\":\"II\"}]}");
			}
			finally
			{
				system.UserLastIdClient = before;
				system.Save();
			}

			// The response is JSON carrying IdConsignment; the booked consignment's note must be
			// the shared entry's display value.
			Assert.Equal("UN1203 PETROL", LoadConsignment((long)Newtonsoft.Json.Linq.JToken.Parse(output)["IdConsignment"]).ConsignmentDangerousGoodsNote);
		}

		[Fact]
		public void NewEquipmentRow_KeepsItsReferences()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("EQR1")).IdConsignment;
			// The type requires a reference number and the empty dictionary means the consignment
			// has no equipment yet, so a new row must be created holding 'CG-77'.
			var cage = new EquipmentType { IdClient = client.IdClient, EquipmentName = "Cage", EquipmentTypeStatus = (int)EquipmentTypeStatus.Active, EquipmentRequiresRefNumber = true };
			cage.Save();

			EquipmentConsignmentHelper.UpdateEquipmentConsignment(new Dictionary<long, EquipmentConsignment>(), cage.IdEquipmentType, id, DateTime.UtcNow, Consts.SystemIdUser, 1, "CG-77", client.IdClient);

			// Values.Single() also checks that only one equipment row exists for the consignment.
			Assert.Equal("CG-77", EquipmentConsignmentHelper.GetConsignmentEquipment(id).Values.Single().EquipmentConsignmentReferences);
		}

		#endregion

		#region Drivers, routes, manifests and transit

		[Fact]
		public void ManifestSummary_AddsDecimalWeights()
		{
			Client client = NewClient();
			// Two consignments each get a row weight of 12.5; the manifest summary must add them
			// to 25 without losing the decimals.
			var ids = new[] { "MW1", "MW2" }.Select(n =>
			{
				var dto = NewBooking(n);
				dto.Rows[0].Weight = 12.5m;
				return Book(client.IdClient, dto).IdConsignment;
			}).ToList();
			long idManifest = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper { IdClient = client.IdClient, IdUser = Consts.SystemIdUser, IdConsigmentList = ids, ManifestType = ManifestType.ConsignmentImport }).IdManifest;

			Assert.Equal(25m, ConsignmentHelper.SummaryOfConsignmentsOnManifest(idManifest)["carton"].Weight);
		}

		[Fact]
		public void DriverOutstandingSummary_ListsEveryDescriptionAtALocation()
		{
			Client client = NewClient();
			User driver = NewUser(client.IdClient);
			var dto = NewBooking("DS1");
			dto.Rows.Add(new DortaNix.Common.ImportFramework.Consignments.ConsignmentRowImportDto(dto) { Qty = 1, Description = "Pallet", Weight = 5 });
			long id = Book(client.IdClient, dto).IdConsignment;
			// The booking has two rows and the display summary is set to 'Carton,Pallet'; the
			// driver summary is expected to show it as 'Carton|Pallet'.
			Update(id, c => { c.ConsignmentStatus = ConsignmentStatus.OnDelivery.ToString(); c.ConsignmentDescDisplaySummary = "Carton,Pallet"; });
			OnDevice(client, id, driver, ConsignmentOnDeviceStatus.Active, false);

			var summary = ConsignmentOnDeviceHelper.GetDriverOutstandingSummary(client.IdClient);

			// Single() checks that both rows fall under one delivery location for this driver.
			Assert.Equal("Carton|Pallet", summary.UserData[driver.IdUser].DeliveryLocationInfoList.Single().DescriptionSummary);
		}

		[Fact]
		public void RoutePoint_SetsTheEtaOfItsOwnSide()
		{
			Client client = NewClient();
			User driver = NewUser(client.IdClient);
			long id = Book(client.IdClient, NewBooking("ETA1")).IdConsignment;
			// The consignment is a pickup request, but the route point below says IsPickup false,
			// so only the delivery ETA may be set from its 30-minute arrival and the pickup ETA
			// stays null.
			Update(id, c => { c.IsPickupRequest = true; c.ConsignmentStatus = ConsignmentStatus.OnDelivery.ToString(); });
			OnDevice(client, id, driver, ConsignmentOnDeviceStatus.Active, false);

			ConsignmentHelper.UpdateUserRoute(client.IdClient, driver.IdUser, new List<TspProxyResultPointDto> { new TspProxyResultPointDto(id) { IsPickup = false, ApproxArrivalTimeFromStart = 30 } });

			var con = LoadConsignment(id);
			Assert.NotNull(con.ConsignLatestDeliveryEta);
			Assert.Null(con.ConsignLatestPickupEta);
		}

		[Fact]
		public void RunsheetLinkNumberTaken_RetriesWithThePrefix()
		{
			Client client = NewClient();
			var master = new ZoneMaster { IdClient = client.IdClient, ZoneMasterName = "Headports", ZoneMasterStatus = ZoneMasterStatus.Enabled.ToString() };
			master.Save();
			new Zone { IdClient = client.IdClient, IdZoneMaster = master.IdZoneMaster, ZoneTitle = "Depot", ZoneStatus = ZoneStatus.Enabled.ToInt() }.Save();
			var manifest = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper { IdClient = client.IdClient, IdUser = Consts.SystemIdUser,
				IdConsigmentList = new List<long> { Book(client.IdClient, NewBooking("RS1")).IdConsignment }, ManifestType = ManifestType.Runsheet });
			// A consignment numbered 'RNXX' plus the manifest number already exists, so the link
			// consignment cannot take that number and is expected to retry with 'A' appended.
			Book(client.IdClient, NewBooking("RNXX" + manifest.ManifestNumber));

			long id = ConsignmentHelper.LinkManifestToConsignment(manifest.IdManifest, client.IdClient, new List<long>(), Consts.SystemIdUser);

			Assert.Equal("RNXX" + manifest.ManifestNumber + "A", LoadConsignment(id).ConsignmentNumber);
		}

		[Fact]
		public void OneRowTransitText_OnAReverseRouteFallsBackToTheReverseCount()
		{
			Client client = NewClient();
			// Normal days are 2 with a minimum of 1 and return days are 4; with the last argument
			// true the one-row text is built from the return count, so it starts '4 Business
			// Days'.
			var time = new RouteTableTimes { RouteTableExpectDeliveryDays = 2, RouteTableExpectDeliveryDaysMin = 1, RouteTableExpectDeliveryDaysReturn = 4 };

			Assert.StartsWith("4 Business Days", RouteTableHelper.GetTransitTimeDisplayText(time, client.IdClient, 0, true));
		}

		[Fact]
		public void ClientDisableRow_CancelsTheSystemHolidayOfItsCountry()
		{
			Client client = NewClient();
			// The country name carries the client id so each run makes its own country.
			var country = new Country { CountryName = "Holiday Land " + client.IdClient };
			country.Save();
			var day = new DateTime(2031, 5, 7);
			// The same date is both a system holiday of that country and a client row with
			// DisableOverrideSystem; the client row wins, so the day is not a holiday for this
			// client.
			new PublicHoliday { PublicHolidayDate = day, IdCountry = country.IdCountry, PublicHolidayStatus = PublicHolidayStatus.Active.ToInt() }.Save();
			new PublicHoliday { PublicHolidayDate = day, IdClient = client.IdClient, PublicHolidayStatus = PublicHolidayStatus.DisableOverrideSystem.ToInt() }.Save();

			Assert.False(PublicHolidayHelper.IsPublicHoliday(day, client.IdClient, country.IdCountry));
		}

		#endregion
	}
}
