/*
 * Tests the follow-up work on consignments after they are booked, against a real database that is
 * shared through the xUnit "Database" collection. Each test makes a fresh client with the JobData
 * helpers and books through Book and NewBooking. It then calls one helper and reads the stored
 * rows back with Load, LoadConsignment or CountRows. The helpers cover POD saving, barcode and
 * SSCC creation, expected dates, extra charges, dangerous goods, scan and assignment history,
 * booking updates, distance caching and route re-planning. Every query is filtered by the client
 * or consignment ids the test itself created, so rows from other tests do not enter the
 * assertions.
 */
using System;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using Xunit;
using DortaNix.Common.Dto;
using DortaNix.Common;
using DortaNix.Common.Dto.Mobile;
using static Backend.Tests.Jobs.JobData;

namespace Backend.Tests.Jobs
{
	/// <summary>PODs, item labels, expected dates, extra charges, tracking and routes of booked consignments.</summary>
	[Collection("Database")]
	public class ConsignmentFollowUpJobsTests
	{
		/// <summary>
		/// xUnit injects the fixture of the "Database" collection here. Tests in one collection are
		/// not run in parallel, so these tests and those of the other classes in the collection
		/// reach the database one at a time.
		/// </summary>
		public ConsignmentFollowUpJobsTests(DatabaseFixture database)
		{
		}

		/// <summary>
		/// An empty delivery type leaves the POD at PendingMergeDoc and moves the consignment to
		/// MobileDelivered. A "Card Left" POD is stored as NotRequiredPendingExportCheck and leaves
		/// the consignment NotDelivered.
		/// </summary>
		[Theory]
		[InlineData("", "PendingMergeDoc", "MobileDelivered")]
		[InlineData("Card Left", "NotRequiredPendingExportCheck", "NotDelivered")]
		public void PodFromDevice_IsSavedAndMovesTheStatus(string podType, string podStatus, string status)
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("POD1")).IdConsignment;
			// The driver belongs to the same client, and the POD is recorded against that driver's
			// user id.
			User driver = NewUser(client.IdClient);
			var dto = new RequestSendPodDataDto { serverIdConsignment = id, receiverFirstName = "Bob", deliveryType = podType };

			// The steps run in this order: build the POD from the DTO, run the pre-save check,
			// save it, and only then move the consignment's status, because
			// UpdateStatusAfterPodSaved is given the POD after it has been saved. The zeros, empty
			// strings and false values fill arguments that this test does not vary.
			ConsignmentPod pod = ConsignmentHelper.InsertConsigmentPod(dto, client.IdClient, driver.IdUser, DateTime.UtcNow, 0, 0, false, DateTime.UtcNow, "", 0);
			ConsignmentPodHelper.CheckConsignmentPodPreFirstSave(pod);
			pod.Save();
			ConsignmentPodHelper.UpdateStatusAfterPodSaved(pod, client.IdClient, driver.IdUser, "", 0);

			// Single also proves that exactly one POD row exists for the consignment.
			ConsignmentPod saved = Load<ConsignmentPodCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).Single();
			Assert.Equal("Bob", saved.ConsignmentPodReceivedByFirst);
			Assert.Equal(podStatus, saved.ConsignmentPodStatus);
			Assert.Equal(status, LoadConsignment(id).ConsignmentStatus);
		}

		[Fact]
		public void SamePodSentAgain_GivesTheSavedPod()
		{
			// Sending the same DTO with the same timestamps a second time does not create a new
			// POD. InsertConsigmentPod hands back the row that was already saved, so both objects
			// carry one id.
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("POD2")).IdConsignment;
			var dto = new RequestSendPodDataDto { serverIdConsignment = id, receiverFirstName = "Bob" };
			// One fixed time, five minutes back, is used for both calls so that the two inserts
			// carry identical times.
			DateTime when = DateTime.UtcNow.AddMinutes(-5);
			ConsignmentPod pod = ConsignmentHelper.InsertConsigmentPod(dto, client.IdClient, 0, when, 0, 0, false, when, "", 0);
			pod.Save();

			ConsignmentPod again = ConsignmentHelper.InsertConsigmentPod(dto, client.IdClient, 0, when, 0, 0, false, when, "", 0);

			Assert.Equal(pod.IdConsignmentPod, again.IdConsignmentPod);
		}

		[Fact]
		public void Barcodes_DefaultFormatAndMissingItemsAdded()
		{
			// Booking BC1 with two items labels them BC1001 and BC1002. The second item is then
			// deleted, and CheckDefaultBarcodeExists must add an item back under the default
			// label, so that both codes are present again.
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("BC1", 2)).IdConsignment;
			var items = Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id)));
			items[1].MarkAsDeleted();
			items.Save();

			ConsignmentHelper.CheckDefaultBarcodeExists(id, client.IdClient);

			Assert.Equal(new[] { "BC1001", "BC1002" }, Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id)))
				.Select(i => i.ConsignmentScanCode).OrderBy(b => b));
		}

		/// <summary>
		/// CreateBarcode gets number 12345, index 7 and postcode 800. With no format, the default
		/// pads the index to three digits: 12345 + 007. [receiverpostcode:4] left-pads the postcode
		/// to 0800 and [index:2] pads the index to 07, giving 12345080007. Literal text between
		/// tokens, such as the dash, is copied as it stands.
		/// </summary>
		[Theory]
		[InlineData(null, "12345007")]
		[InlineData("[number][receiverpostcode:4][index:2]", "12345080007")]
		[InlineData("[number]-[index:2]", "12345-07")]
		public void CreateBarcode_FollowsTheClientFormat(string format, string expected)
		{
			Client client = NewClient();
			// A null format leaves the client's setting untouched, so the default format applies.
			if (format != null)
				ClientSettingsHelper.SetString(client.IdClient, ClientSettingsNames.ClientDefaultBarcodeFormat, format);

			Assert.Equal(expected, ScanEventHelper.CreateBarcode("12345", 7, "800", client.IdClient, 0, 0, 1));
		}

		[Fact]
		public void BookingLabelsItsItemsInTheClientFormat()
		{
			// The same format is applied at booking time. Number BF1, the booking's receiver
			// postcode 2150 and the two-digit indexes 01 and 02 give BF1215001 and BF1215002.
			Client client = NewClient();
			ClientSettingsHelper.SetString(client.IdClient, ClientSettingsNames.ClientDefaultBarcodeFormat, "[number][receiverpostcode:4][index:2]");

			long id = Book(client.IdClient, NewBooking("BF1", 2)).IdConsignment;

			Assert.Equal(new[] { "BF1215001", "BF1215002" }, Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id)))
				.Select(i => i.ConsignmentScanCode).OrderBy(b => b));
		}

		[Fact]
		public void NextSscc_IssuesCheckDigitedSsccsOnlyFromASetUpCounter()
		{
			// With no counter stored under NextSsccNumber plus "_" plus the prefix, NextSscc
			// returns an empty string instead of issuing a number.
			Client client = NewClient();
			var helper = new ClientHelper();
			Assert.Equal("", helper.NextSscc(client.IdClient, "931234"));
			ClientSettingsHelper.SetLong(client.IdClient, ClientSettingsNames.NextSsccNumber + "_931234", 5);

			// Counter 5 gives "00", then 0, the prefix 931234, and the counter padded to ten
			// digits, 0000000005, followed by the GS1 mod-10 check digit. Digits in odd places
			// from the left weigh 3 and the others weigh 1, so the sum is 55 and the check digit
			// is 5. The second call shows the counter has moved on to 6: the sum becomes 58 and
			// the check digit 2.
			Assert.Equal("00093123400000000055", helper.NextSscc(client.IdClient, "931234"));
			Assert.Equal("00093123400000000062", helper.NextSscc(client.IdClient, "931234"));
		}

		[Fact]
		public void ExpectedDates_WithoutRoutesFallBackToTwoBusinessDays()
		{
			Client client = NewClient();
			var dto = NewBooking("ED1");
			dto.Date = new DateTime(2026, 12, 10); // a Thursday: two days on is Saturday, so Monday
			Consignment con = LoadConsignment(Book(client.IdClient, dto).IdConsignment);

			// This client has no route tables, so SetExpectedDates falls back to two business days
			// and saves the result. That is why the consignment is reloaded before the date is
			// read.
			ConsignmentHelper.SetExpectedDates(con);

			// The stored date is in UTC. Converting it into the client's time zone is what lets
			// the test expect 17:00 on Monday 14 December.
			var local = TimeZoneInfo.ConvertTimeFromUtc(LoadConsignment(con.IdConsignment).ConsignExpectedDeliveryDate.Value, new ClientHelper().GetClientTimeZone(client.IdClient));
			Assert.Equal(new DateTime(2026, 12, 14, 17, 0, 0), local);
		}

		[Fact]
		public void TransitTime_ComesFromTheRouteTableBetweenTheSuburbsZones()
		{
			Client client = NewClient();
			long uid = UserSecurityDto.GetCurrentUser().IdUser;
			// The setup builds what the lookup needs: a zone master named in the TransitTimesZones
			// setting, one zone per suburb with a rule placing the suburb in it, a transit-times
			// route from the Sydney zone to the Parramatta zone, and one active times row.
			var master = new ZoneMaster { IdClient = client.IdClient, ZoneMasterName = "Transit", ZoneMasterStatus = ZoneMasterStatus.Enabled.ToString() };
			master.Save();
			ClientSettingsHelper.SetString(client.IdClient, ClientSettingsNames.TransitTimesZones, "Transit");
			long from = SuburbHelper.ObtainIdSuburb("Sydney", "2000", "NSW", client.IdClient), to = SuburbHelper.ObtainIdSuburb("Parramatta", "2150", "NSW", client.IdClient);
			var zones = new[] { ("SYD", from), ("PAR", to) }.Select(z =>
			{
				// Each zone is saved first so that its generated IdZone can go on the rule and
				// into the array used by the route.
				var zone = new Zone { IdClient = client.IdClient, IdZoneMaster = master.IdZoneMaster, ZoneTitle = z.Item1, ZoneStatus = ZoneStatus.Enabled.ToInt() };
				zone.Save();
				new ZoneRule { IdClient = client.IdClient, IdZone = zone.IdZone, IdSuburb = z.Item2, ZoneRuleStatus = ZoneRuleStatus.Enabled.ToInt() }.Save();
				return zone.IdZone;
			}).ToArray();
			var route = new RouteTable { IdClient = client.IdClient, RouteTableStatus = RouteTableStatus.Active.ToInt(), RouteTablePriority = 1, RouteTableType = RouteTableType.FullRoute.ToInt(),
				RouteTableDisplayType = RouteTableDisplayType.TransitTimes.ToInt(), FromIdZone = zones[0], ToIdZone = zones[1], RouteTableName = "SYD-PAR", RouteTableLimitedServiceLevel = "" };
			route.Save();
			// The times row asks for two delivery days, with a minimum of also two, at 15:00,
			// counted from the consignment date and skipping Saturdays, Sundays and public
			// holidays. It displays "2 days". The date part of RouteTableExpectDeliveryTime plays
			// no role in the expected result.
			new RouteTableTimes { IdRouteTable = route.IdRouteTable, RouteTableTimeStatus = RouteTableTimeStatus.Active.ToInt(), RouteTableTimeLogic = "", RouteTableTimeName = "Standard",
				RouteTableExpectFirstScanDays = 0, RouteTableExpectDeliveryDays = 2, RouteTableExpectDeliveryDaysMin = 2, RouteTableExpectDeliveryTime = new DateTime(2000, 1, 1, 15, 0, 0),
				RouteTableTimeConsignDateToUse = RouteTableTimeConsignDate.ConsignmentDate.ToInt(), RouteTableDisplayTransitTime = "2 days",
				RouteTableExpectIncludePublicHol = false, RouteTableExpectIncludeSat = false, RouteTableExpectIncludeSun = false }.Save();
			DateTime thursday = new DateTime(2026, 12, 10);

			// The Thursday is the consignment date. Only the client id and the two suburb ids tie
			// this call to the route that was built above.
			var result = ConsignmentHelper.GetExpectedTransitTimeDisplayText(client.IdClient, from, to, DateTime.UtcNow, thursday, "", "RT2", "", 0);

			// Two business days on from a Thursday, at the table's 15:00 in the client's time zone.
			var tz = new ClientHelper().GetClientTimeZone(client.IdClient);
			Assert.Equal(new DateTime(2026, 12, 14, 15, 0, 0), TimeZoneInfo.ConvertTimeFromUtc(result.ExpectedDeliveryDateTime, tz));
			// The minimum date equals the main date because the minimum days equal the expected
			// days.
			Assert.Equal(result.ExpectedDeliveryDateTime, result.ExpectedDeliveryDateTimeMin);
			Assert.Equal("2 days", result.TransitTimeDisplayText);
			// A fresh client has no zone master and no route, so the same suburbs give null.
			Assert.Null(ConsignmentHelper.GetExpectedTransitTimeDisplayText(NewClient().IdClient, from, to, DateTime.UtcNow, thursday, "", "RT2", "", 0));
		}

		[Fact]
		public void ExpectedDates_ABookingTimeIsTakenAsTheExpectedDelivery()
		{
			Client client = NewClient();
			Consignment con = LoadConsignment(Book(client.IdClient, NewBooking("ED2")).IdConsignment);
			// A booking time five days ahead at 03:00 UTC is set on the loaded consignment without
			// saving it. SetExpectedDates takes it as the expected delivery, labels the transit
			// text "Booking Date Provided" and saves both values.
			DateTime booking = DateTime.UtcNow.Date.AddDays(5).AddHours(3);
			con.ConsignmentBookingDateTime = booking;

			ConsignmentHelper.SetExpectedDates(con);

			Consignment saved = LoadConsignment(con.IdConsignment);
			Assert.Equal(booking, saved.ConsignExpectedDeliveryDate);
			Assert.Equal("Booking Date Provided", saved.ConsignmentTransitTimeText);
		}

		/// <summary>
		/// A fixed price of -1 stores the charge with a value of zero and flags it for a price
		/// check. A price of 25 is stored as the value with no price check.
		/// </summary>
		[Theory]
		[InlineData(-1, true, 0)]
		[InlineData(25, false, 25)]
		public void ExtraChargeFromWeb_IsAddedForPricing(int fixedPrice, bool priceCheck, int value)
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("EX1")).IdConsignment;

			ConsignmentHelper.AddWebExtraChargers(id, UserSecurityDto.GetCurrentUser().IdUser, false, "Tail lift", client.IdClient, fixedPrice);

			// Single proves that AddWebExtraChargers wrote exactly one charge row for the
			// consignment.
			var charge = Load<ConsignmentExtraChargeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).Single();
			Assert.Equal("Tail lift", charge.ConsignmentExtraChargeTitle);
			Assert.Equal(priceCheck, charge.ConsignmentExtraChargePriceCheck);
			Assert.Equal(value, charge.ConsignmentExtraChargeValue);
		}

		/// <summary>
		/// The charge type's auto-add rule is an expression over the booking's fields. A receiver
		/// in postcode 2150 matches and gets one charge; Sydney 2000 gets none.
		/// </summary>
		[Theory]
		[InlineData("Parramatta", "2150", 1)]
		[InlineData("Sydney", "2000", 0)]
		public void AutoExtraCharge_IsAddedWhereItsRuleMatches(string suburb, string postcode, int expected)
		{
			Client client = NewClient();
			new ExtraChargeType { IdClient = client.IdClient, ExtraChargeName = "Western delivery", ExtraChargeTypeAka = "", ExtraChargeTypeEnabled = true,
				ExtraChargeUnitsRequired = false, ExtraChargeDriverNotesRequired = false, ExtraChargePhotoRequired = false, ExtraChargeMobileDisplayType = (int)ExtraChargeMobileDisplayType.DeliveryPickup,
				ExtraChargeAutoAddLogic = "receiverpostcode == '2150'" }.Save();
			var dto = NewBooking("AX1");
			dto.ReceiverSuburb = suburb;
			dto.ReceiverPostcode = postcode;
			Consignment con = LoadConsignment(Book(client.IdClient, dto).IdConsignment);

			// AddAutoExtraCharges is run explicitly on the loaded consignment. The count is
			// filtered by title so that only this charge type is counted.
			ExtraChargeTypeHelper.AddAutoExtraCharges(con, PriceType.ConsignmentServiceCustomer, 0);

			Assert.Equal(expected, CountRows<ConsignmentExtraChargeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment),
				c.Query.ConsignmentExtraChargeTitle.Equal("Western delivery"))));
		}

		[Fact]
		public void DangerousGoodsOnARow_AreLookedUpFromTheClientsList()
		{
			Client client = NewClient();
			var dg = new DangerousGoods { IdClient = client.IdClient, DangerousGoodsUnNumber = "UN1203", DangerousGoodsClassDivision = "3", DangerousGoodsPackingGroup = "II",
				DangerousGoodsSubsidiaryRisk = "", DangerousGoodsDisplayValue = "UN1203 Petrol 3 II", DangerousGoodsStatus = DangerousGoodsStatus.Active.ToInt() };
			dg.Save();
			var dto = NewBooking("DG1");
			// The row carries only the bare number 1203, class 3 and group II. Booking must match
			// these to the client's list entry UN1203, copy that entry's id onto the row, and put
			// its display text into the consignment's dangerous goods note.
			dto.Rows[0].DangerousGoodsUNNumber = "1203";
			dto.Rows[0].DangerousGoodsClass = "3";
			dto.Rows[0].DangerousGoodsPackagingGroup = "II";

			long id = Book(client.IdClient, dto).IdConsignment;

			var row = Load<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).Single();
			Assert.Equal(dg.IdDangerousGoodsList, row.ConsignmentRowIdDangerousGoods);
			Assert.Contains("UN1203 Petrol 3 II", LoadConsignment(id).ConsignmentDangerousGoodsNote);
		}

		[Fact]
		public void Tracking_ScanHistoryPerItemAndLookupByNumber()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("TR1", 2)).IdConsignment;
			// The first item alone is scanned twice, five minutes apart, at two depots. The second
			// item is never scanned.
			foreach (var (location, minutes) in new[] { ("Sydney depot", 0), ("Parramatta depot", 5) })
				new ScanEvent { IdConsignment = id, IdClient = client.IdClient, ScanValue = "TR1001", ScanIndexFound = 1, ScanType = "InDepot",
					ScanLocation = location, ScanDate = DateTime.UtcNow.AddMinutes(minutes), ScanEventCreatedDate = DateTime.UtcNow.AddMinutes(minutes) }.Save();

			var history = ConsignmentHelper.GetScanHistory(id, client.IdClient, UserSecurityDto.GetCurrentUser().IdUser);

			// History has one entry per item, in barcode order. Scan1 holds an item's newest scan
			// and Scan2 the one before it. An item with no scans shows an empty Scan1.
			Assert.Equal(new[] { "TR1001", "TR1002" }, history.Select(h => h.ScanValue));
			Assert.Contains("Parramatta depot", history[0].Scan1);
			Assert.Contains("Sydney depot", history[0].Scan2);
			Assert.Equal("", history[1].Scan1);
			// LookupConsignmentFromImportData finds the consignment from its number, passed as the
			// third argument, with the other keys left empty.
			Assert.Equal(id, ConsignmentHelper.LookupConsignmentFromImportData("", "", "TR1", client.IdClient, "").Coll.Single().IdConsignment);
		}

		[Fact]
		public void AssignmentHistory_ListsTheDriverThenTheAgent()
		{
			// The driver is assigned first and the agent handover comes second. The history lists
			// them in that order. The driver's entry is no longer Active after the handover, and
			// the agent's entry is not cancelled.
			Client client = NewClient(), agent = NewClient("Agent");
			long uid = UserSecurityDto.GetCurrentUser().IdUser;
			new AgentHelper().CreateAgentLink(client.IdClient, agent.IdClient, AgentClientMapStatus.Active, uid, 0);
			long id = Book(client.IdClient, NewBooking("AH1")).IdConsignment;
			User driver = NewUser(client.IdClient);
			new ConsignmentOnDeviceHelper().AssignConsignmentToUser(id, driver.IdUser, uid, client.IdClient, AssignConsignmentToUserAction.Mobile);
			ConsignmentAgentMapHelper.AssignConsignmentToAgent(id, agent.IdClient, uid, client.IdClient);

			var history = ConsignmentHelper.GetConsignmentAssignmentHistory(id, client.IdClient).Events;

			Assert.Equal(2, history.Count);
			Assert.Equal(driver.IdUser, history[0].IdUser);
			Assert.NotEqual(ConsignmentOnDeviceStatus.Active.ToString(), history[0].StatusCurrent);
			Assert.Equal(agent.IdClient, history[1].AgentIdClient);
			Assert.False(history[1].CancelledEvent);
		}

		[Fact]
		public void UpdateBooking_AddsEachNewReferenceOnce()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("BK1")).IdConsignment;
			long uid = UserSecurityDto.GetCurrentUser().IdUser;
			DateTime at = DateTime.UtcNow.Date.AddDays(1).AddHours(9);

			// B1 is already contained in AB1, so it is not added again, and the reference ends as
			// "AB1 CD2". Each new reference is appended after a space. The booking time ends as
			// the value passed in.
			foreach (string reference in new[] { "AB1", "CD2", "B1" })
				ConsignmentHelper.UpdateBooking(id, reference, at, client.IdClient, uid);

			Consignment con = LoadConsignment(id);
			Assert.Equal("AB1 CD2", con.ConsignmentBookingReference);
			Assert.Equal(at, con.ConsignmentBookingDateTime);
		}

		[Fact]
		public void DistanceTime_ComputedOnceThenReadFromTheCacheBothWays()
		{
			Client client = NewClient();
			// The two points are 0.1 degrees apart in both latitude and longitude, so the distance
			// is checked against a range only.
			decimal lat1 = -33.7123m, lng1 = 150.9123m, lat2 = -33.8123m, lng2 = 151.0123m;

			var first = DistanceMatrixHelper.GetDistanceTime(client.IdClient, lat1, lng1, lat2, lng2);
			// The second call swaps the source and destination points.
			var back = DistanceMatrixHelper.GetDistanceTime(client.IdClient, lat2, lng2, lat1, lng1);

			Assert.True(first.Valid);
			Assert.InRange(first.Distance, 13m, 16m);
			// The first call leaves exactly one row keyed on its source point. The reverse call
			// must return the same distance and time as the first.
			Assert.Equal(1, CountRows<DistanceMatrixCollection>(c => c.Query.Where(c.Query.DistanceMatrixSrcLat.Equal(lat1), c.Query.DistanceMatrixSrcLng.Equal(lng1))));
			Assert.Equal(first.Distance, back.Distance);
			Assert.Equal(first.Time, back.Time);
		}

		[Fact]
		public void ExpectedArrivalTimes_AStopDueBeforeTheOneAheadOfItPlansTheRouteAgainNearestFirst()
		{
			Client client = NewClient();
			// Three suburbs lie on one longitude: the depot at -33.70, the near stop 0.05 degrees
			// south of it and the far stop 0.20 degrees south. The client's General contact places
			// the depot at Depotville.
			Suburbs depot = NewSuburb("Depotville", "2990"), far = NewSuburb("Farville", "2991"), near = NewSuburb("Nearville", "2992");
			foreach (var (suburb, lat) in new[] { (depot, "-33.70"), (far, "-33.90"), (near, "-33.75") })
			{
				suburb.SuburbLat = lat;
				suburb.SuburbLong = "151.00";
				suburb.Save();
			}
			new ClientContact { IdClient = client.IdClient, ClientContactType = ClientContactType.General.ToInt(), ClientContactStatus = ClientContactStatus.Active.ToInt(),
				ClientContactIdSuburb = depot.IdSuburb, ClientContactAddress1 = "", ClientContactAddress2 = "" }.Save();
			User driver = NewUser(client.IdClient);
			var ids = new[] { (far, "RF1"), (near, "RN1") }.Select(x =>
			{
				var dto = NewBooking(x.Item2);
				dto.ReceiverSuburb = x.Item1.Suburb;
				dto.ReceiverPostcode = x.Item1.Postcode;
				long id = Book(client.IdClient, dto).IdConsignment;
				// Each booking goes onto the same driver's device, so both stops belong to one
				// route.
				new ConsignmentOnDeviceHelper().AssignConsignmentToUser(id, driver.IdUser, driver.IdUser, client.IdClient, AssignConsignmentToUserAction.Mobile);
				return id;
			}).ToList();

			ClientSettingsHelper.SetBool(client.IdClient, ClientSettingsNames.EnableOptimalRouteModule, true);
			// Both out on delivery; the stored plan, an hour old, has the far stop first, yet the near one after it is due sooner.
			foreach (var (id, sort, mins) in new[] { (ids[0], 1, 30), (ids[1], 2, 10) })
			{
				Consignment con = LoadConsignment(id);
				con.ConsignmentStatus = ConsignmentStatus.OnDelivery.ToString();
				con.Save();
				ConsignmentOnDevice row = Load<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdUser.Equal(driver.IdUser), c.Query.IdConsignment.Equal(id))).Single();
				row.SortIndex = sort;
				row.ConsignmentOnDeviceArrivalMins = mins;
				// Setting the base time an hour back lets the final assert see it refreshed to
				// within five minutes of now.
				row.ConsignmentOnDeviceBaseArrivalMins = DateTime.UtcNow.AddHours(-1);
				row.Save();
			}

			// The far stop is first in sort order but due at 30 minutes, while the near stop
			// behind it is due at 10. The plan is therefore out of order, and it is rebuilt
			// nearest first.
			ConsignmentHelper.UpdateUserRouteExpectedArrivalTimes(client.IdClient, driver.IdUser, 0);

			var onDevice = Load<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdUser.Equal(driver.IdUser))).ToDictionary(d => d.IdConsignment.Value);
			// After re-planning, the near stop has the smaller approximate distance and the
			// earlier arrival, and the far stop's base time has been reset to about now.
			Assert.True(onDevice[ids[1]].ConsignmentOnDeviceApproxDistance < onDevice[ids[0]].ConsignmentOnDeviceApproxDistance);
			Assert.True(onDevice[ids[1]].ConsignmentOnDeviceArrivalMins < onDevice[ids[0]].ConsignmentOnDeviceArrivalMins);
			Assert.True(onDevice[ids[0]].ConsignmentOnDeviceBaseArrivalMins > DateTime.UtcNow.AddMinutes(-5));
		}
	}
}
