/*
 * Drives consignment, manifest and runsheet entry calls straight through their helpers and checks
 * the rows they write. The tests cover the status summary text and DIFOT fields, waiting
 * auto-allocation rows and the overnight assignment window, and additional services and special
 * instructions. They also cover dangerous goods lists, taxi distance and time, customer manifest
 * link consignments, and runsheet costs and hours. Each test makes its own client, books through
 * Book, edits saved rows to set up a state, makes one call and reloads. Small builders create
 * extra charge types, dangerous goods and reloaded runsheets, and Me supplies the current user's
 * id wherever a call asks who acted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Newtonsoft.Json;
using Xunit;
using static Backend.Tests.Jobs.JobData;

namespace Backend.Tests.Jobs
{
	/// <summary>Entry calls of consignments, manifests and runsheets that write rows or change state and that no other test runs.</summary>
	[Collection("Database")]
	public class EntryCallsMoreTests
	{
		/// <summary>
		/// The fixture parameter only joins the class to the database collection; nothing is kept.
		/// </summary>
		public EntryCallsMoreTests(DatabaseFixture database)
		{
		}

		/// <summary>
		/// An expression-bodied property, so it is read again on each use and follows whoever is
		/// current at that moment.
		/// </summary>
		private static long Me => UserSecurityDto.GetCurrentUser().IdUser;

		#region Status summary

		[Theory]
		[InlineData(3, true)]
		[InlineData(6, false)]
		public void UpdateConsignmentStatusSummary_WritesTheCompletionTextAndDifotOnce(int hoursLate, bool onTime)
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("SS1")).IdConsignment;
			Consignment con = LoadConsignment(id);
			// Expected delivery is 06:00 three days ago. Completion 3 hours later counts as on
			// time and 6 hours later as late, so the allowance lies between those. A late delivery
			// is expected to get the OtherIssue exception, an on-time one none.
			DateTime expected = DateTime.UtcNow.Date.AddDays(-3).AddHours(6);
			con.ConsignmentStatus = ConsignmentStatus.Delivered.ToString();
			con.ConsignExpectedDeliveryDate = expected;
			con.ConsignmentDeliveryFirstCompleteDate = expected.AddHours(hoursLate);
			con.Save();

			ConsignmentHelper.UpdateConsignmentStatusSummary(id);

			con = LoadConsignment(id);
			Assert.StartsWith("Completed ", con.ConsignmentStatusSummary);
			Assert.Equal(onTime, con.ConsignmentDeliveredInFullOnTime);
			Assert.Equal(onTime ? (int?)null : ConsignmentDifotException.OtherIssue.ToInt(), con.ConsignmentDifotException);
		}

		[Fact]
		public void UpdateConsignmentStatusSummary_ReportsTheLatestPodOfAnOpenConsignment()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("SS2")).IdConsignment;
			// Before any POD the summary reads 'No freight scanned'; after a non-pickup POD of
			// type 'Complete' it starts with that type and 'DEL'.
			Assert.Equal("No freight scanned", Summary(id));
			new ConsignmentPod { IdConsignment = id, IdClient = client.IdClient, ConsignmentPodDate = DateTime.UtcNow, ConsignmentPodType = "Complete",
				ConsignmentPodStatus = ConsignmentPodStatus.PendingExportCheck.ToString(), ConsignmentPodPickupRelated = false }.Save();

			Assert.StartsWith("Complete DEL ", Summary(id));
		}

		[Fact]
		public void UpdateConsignmentStatusSummary_EndsAPickupRequestOnItsCompletedPickupPod()
		{
			Client client = NewClient();
			var booking = NewBooking("SS3");
			booking.PickupRequest = "y";
			long id = Book(client.IdClient, booking).IdConsignment;
			// A pickup-related POD puts 'PU' after its type, ends the pickup request and returns
			// the consignment to PendingAutoAssignment.
			new ConsignmentPod { IdConsignment = id, IdClient = client.IdClient, ConsignmentPodDate = DateTime.UtcNow, ConsignmentPodType = "Signed on Paper",
				ConsignmentPodStatus = ConsignmentPodStatus.PendingExportCheck.ToString(), ConsignmentPodPickupRelated = true }.Save();

			Assert.StartsWith("Signed on Paper PU ", Summary(id));
			Consignment con = LoadConsignment(id);
			Assert.False(con.IsPickupRequest);
			Assert.Equal((int)ConsignmentServiceStatus.PendingAutoAssignment, con.ConsignmentServiceStatus);
		}

		/// <summary>
		/// Rebuilds the summary and reloads the consignment, so each call reflects the PODs saved
		/// so far.
		/// </summary>
		private static string Summary(long id)
		{
			ConsignmentHelper.UpdateConsignmentStatusSummary(id);
			return LoadConsignment(id).ConsignmentStatusSummary;
		}

		#endregion

		#region Auto allocation waiting

		[Fact]
		public void InsertAutoAllocationWaiting_KeepsOneWaitingEntryAndCancelsOthers()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("AW1")).IdConsignment;
			User first = NewUser(client.IdClient), second = NewUser(client.IdClient);
			DateTime trigger = DateTime.UtcNow.AddHours(2);

			// The same driver is inserted twice, then a second driver. The repeat adds no row, and
			// the new driver's entry cancels the first, leaving an older Cancelled row and a newer
			// Waiting one with the second driver's settings.
			AutoAllocationWaitingHelper.InsertAutoAllocationWaiting(id, client.IdClient, first.IdUser, AutoAllocationWaitingType.DriverUser, true, trigger, Me);
			AutoAllocationWaitingHelper.InsertAutoAllocationWaiting(id, client.IdClient, first.IdUser, AutoAllocationWaitingType.DriverUser, true, trigger, Me);
			AutoAllocationWaitingHelper.InsertAutoAllocationWaiting(id, client.IdClient, second.IdUser, AutoAllocationWaitingType.DriverUser, false, trigger, Me);

			// Ordering by id puts rows in insertion order, so rows[1] is the second driver's.
			var rows = Load<AutoAllocationWaitingCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).OrderBy(r => r.IdAutoAllocationWaiting).ToList();
			Assert.Equal(2, rows.Count);
			Assert.Equal(new[] { AutoAllocationWaitingStatus.Cancelled.ToInt(), AutoAllocationWaitingStatus.Waiting.ToInt() }, rows.Select(r => r.AutoAllocationWaitingStatus.GetValueOrDefault()));
			Assert.Equal(second.IdUser, rows[1].AutoAllocationAgentUserId);
			Assert.Equal(AutoAllocationWaitingType.DriverUser.ToInt(), rows[1].AutoAllocationWaitingType);
			Assert.False(rows[1].AutoAllocationWaitingIsPickup);
			// A one-second tolerance allows for precision lost when the trigger time is saved.
			Assert.Equal(trigger, rows[1].AutoAllocationWaitingTriggerTime.GetValueOrDefault(), TimeSpan.FromSeconds(1));
		}

		[Fact]
		public void AllowAssignment_InsideAnOvernightWindowBeforeItsEnd_Allows()
		{
			// The client's time zone is UTC, so its local time of day equals UtcNow's and the
			// window below can be built from it.
			var client = new Client { ClientName = "Utc client " + Guid.NewGuid().ToString("N").Substring(0, 6), ClientTimeZone = "UTC" };
			client.Save();
			long id = Book(client.IdClient, NewBooking("AW2")).IdConsignment;
			// A window from two hours ahead (yesterday) to one hour ahead (today) holds the present time.
			DateTime day = new DateTime(2000, 1, 1), now = DateTime.UtcNow;
			// The 2000-01-01 date only carries a time of day.
			var rule = new AutoAllocation { AutoAllocationStartPeriod = day + now.AddHours(2).TimeOfDay, AutoAllocationEndPeriod = day + now.AddHours(1).TimeOfDay };

			Assert.True(AutoAllocationWaitingHelper.AllowAssignment(rule, id, client.IdClient, Me, AutoAllocationWaitingType.DriverUser, true, Me));
			// Allowing the assignment must leave no waiting row behind.
			Assert.Empty(Load<AutoAllocationWaitingCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))));
		}

		#endregion

		#region Additional services and dangerous goods

		private static ExtraChargeType NewExtraCharge(long idClient, string name, bool toSpecialInstructions = false)
		{
			// The aka list is pipe-delimited and lowercase, so 'Tail Lift' gives '|tail lift
			// aka|'. toSpecialInstructions sets ExtraChargeAutoAddSpecialInst.
			var type = new ExtraChargeType { IdClient = idClient, ExtraChargeName = name, ExtraChargeTypeAka = "|" + name.ToLower() + " aka|", ExtraChargeTypeEnabled = true,
				ExtraChargeUnitsRequired = false, ExtraChargeDriverNotesRequired = false, ExtraChargePhotoRequired = false, ExtraChargeMobileDisplayType = (int)ExtraChargeMobileDisplayType.DeliveryPickup, ExtraChargeAutoAddSpecialInst = toSpecialInstructions };
			type.Save();
			return type;
		}

		[Fact]
		public void InsertListAdditionalServices_AddsKnownChargesAndNotesUnknownOnes()
		{
			Client client = NewClient();
			NewExtraCharge(client.IdClient, "Tail Lift");
			long id = Book(client.IdClient, NewBooking("AS1")).IdConsignment;

			// ' tail lift aka ' must match the aka after trimming. 'Crane ' matches nothing and is
			// noted with its raw text, trailing space kept, and the blank entry adds no charge.
			ConsignmentHelper.InsertListAdditionalServices(id, client.IdClient, false, new List<string> { " tail lift aka ", "Crane ", "  " });

			var charge = Load<ConsignmentExtraChargeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).Single();
			Assert.Equal("Tail Lift", charge.ConsignmentExtraChargeTitle);
			Assert.Equal(client.IdClient, charge.IdClient);
			var comments = new ConsignmentCommentQuery();
			comments.Where(comments.IdConsignment == id, comments.ConsignmentComment == "Additional Service: 'Crane ' invalid during import");
			// The comment is polled with Eventually rather than counted once.
			Assert.True(Eventually(() => comments.GetRecordCount() == 1));
		}

		[Fact]
		public void AddRemoveExtraChargeFromSpecIns_KeepsTheListedTitlesInTheSpecialInstructions()
		{
			Client client = NewClient();
			NewExtraCharge(client.IdClient, "Hand Unload", true);
			long id = Book(client.IdClient, NewBooking("SI1")).IdConsignment;
			Consignment con = LoadConsignment(id);
			con.SpecialInstructions = "Rear gate";
			con.Save();

			// Adding 'Hand Unload' appends it after a pipe. 'Not Listed' has no charge type for
			// the client and leaves the text as it was, and removing 'Hand Unload' restores 'Rear
			// gate'.
			ConsignmentHelper.AddRemoveExtraChargeFromSpecIns(id, "Hand Unload", true);
			ConsignmentHelper.AddRemoveExtraChargeFromSpecIns(id, "Not Listed", true);
			string added = LoadConsignment(id).SpecialInstructions;
			ConsignmentHelper.AddRemoveExtraChargeFromSpecIns(id, "Hand Unload", false);

			Assert.Equal("Rear gate|Hand Unload", added);
			Assert.Equal("Rear gate", LoadConsignment(id).SpecialInstructions);
		}

		[Fact]
		public void UpdateDangerousGoodsIdList_KeepsOnlyTheClientsGoodsAndClearsOnEmptyOrNoMatch()
		{
			Client client = NewClient(), other = NewClient("Other");
			DangerousGoods petrol = NewDangerousGoods(client.IdClient, "UN1203 Petrol"), paint = NewDangerousGoods(client.IdClient, "UN1263 Paint"),
				foreign = NewDangerousGoods(other.IdClient, "UN1090 Acetone");
			long id = Book(client.IdClient, NewBooking("DG1")).IdConsignment;

			// The list mixes the client's petrol and paint with another client's acetone. con is
			// loaded right after this first call, so its values can be checked after the later
			// calls change the row.
			DangerousGoodsHelper.UpdateDangerousGoodsIdList(id, client.IdClient, $"{petrol.IdDangerousGoodsList},{foreign.IdDangerousGoodsList},{paint.IdDangerousGoodsList}");
			Consignment con = LoadConsignment(id);
			// A list holding only a foreign id matches nothing of this client, so the single id is
			// cleared.
			DangerousGoodsHelper.UpdateDangerousGoodsIdList(id, client.IdClient, foreign.IdDangerousGoodsList.ToString());
			Assert.Null(LoadConsignment(id).ConsignmentIdDangerousGoods);
			// A list of only blanks and commas clears both the single id and the multi list.
			DangerousGoodsHelper.UpdateDangerousGoodsIdList(id, client.IdClient, " , ");

			Assert.Equal(petrol.IdDangerousGoodsList, con.ConsignmentIdDangerousGoods);
			// The multi field wraps each kept id in pipes, and the note joins display values with
			// a comma and space.
			Assert.Equal($"|{petrol.IdDangerousGoodsList}|{paint.IdDangerousGoodsList}|", con.ConsignmentIdDangerousGoodsMulti);
			Assert.Equal("UN1203 Petrol, UN1263 Paint", con.ConsignmentDangerousGoodsNote);
			con = LoadConsignment(id);
			Assert.Null(con.ConsignmentIdDangerousGoods);
			Assert.True(con.ConsignmentIdDangerousGoodsMultiIsNull);
		}

		private static DangerousGoods NewDangerousGoods(long idClient, string display)
		{
			// The UN number is the first six characters of the display, e.g. 'UN1203'.
			var dg = new DangerousGoods { IdClient = idClient, DangerousGoodsUnNumber = display.Substring(0, 6), DangerousGoodsClassDivision = "3", DangerousGoodsPackingGroup = "II",
				DangerousGoodsSubsidiaryRisk = "", DangerousGoodsDisplayValue = display, DangerousGoodsStatus = DangerousGoodsStatus.Active.ToInt() };
			dg.Save();
			return dg;
		}

		#endregion

		#region Taxi distance and time

		[Fact]
		public void UpdateConsignmentDistanceAndTimeForTaxiJobs_AddsUpTheLegsBetweenCompletedStops()
		{
			Client client = NewClient();
			Suburbs north = NewSuburb("Taxi North", "2991"), south = NewSuburb("Taxi South", "2992");
			// The coordinate strings match the distance matrix entry's source and destination,
			// which gives 24.5 for the leg; the matrix's 40 minutes is not what the time is taken
			// from.
			foreach (var (suburb, lat, lng) in new[] { (north, "-33.7000", "151.1000"), (south, "-33.9000", "151.1000") })
			{
				suburb.SuburbLat = lat;
				suburb.SuburbLong = lng;
				suburb.Save();
			}
			new DistanceMatrix { DistanceMatrixSrcLat = -33.7m, DistanceMatrixSrcLng = 151.1m, DistanceMatrixDstLat = -33.9m, DistanceMatrixDstLng = 151.1m,
				DistanceMatrixDistance = 24.5m, DistanceMatrixTimeMins = 40 }.Save();
			long parent = Book(client.IdClient, NewBooking("TJ0")).IdConsignment;
			Consignment parentCon = LoadConsignment(parent);
			// The parent is marked as a taxi job with two stops; each child below is a stop under
			// it with a completed POD.
			parentCon.ConsignmentTaxiStopCount = 2;
			parentCon.Save();
			DateTime podTime = DateTime.UtcNow.AddHours(-2);
			// PODs at 0 and 25 minutes after podTime make the time between the first and last
			// completed stops 25.
			foreach (var (number, suburb, minutes) in new[] { ("TJ1", north, 0), ("TJ2", south, 25) })
			{
				Consignment child = LoadConsignment(Book(client.IdClient, NewBooking(number)).IdConsignment);
				child.ConsignmentParentIdConsignment = parent;
				child.ReceiverIdSuburb = suburb.IdSuburb;
				// The address point is cleared so only the suburb gives the stop its coordinates.
				child.ReceiverIdAddressPoint = null;
				child.Save();
				new ConsignmentPod { IdConsignment = child.IdConsignment, IdClient = client.IdClient, ConsignmentPodDate = podTime.AddMinutes(minutes), ConsignmentPodType = "Complete",
					ConsignmentPodStatus = ConsignmentPodStatus.PendingExportCheck.ToString(), ConsignmentPodPickupRelated = false }.Save();
			}

			ClientSettingsHelper.SetBool(client.IdClient, ClientSettingsNames.EnableOptimalRouteModule, true);

			ConsignmentHelper.UpdateConsignmentDistanceAndTimeForTaxiJobs(parent);

			Consignment con = LoadConsignment(parent);
			Assert.Equal(24.5m, con.ConsignmentTaxiFirstToLastDistance);
			Assert.Equal(25m, con.ConsignmentTaxiFirstToLastTime);
			// The same distance and time are expected in the rating fields.
			Assert.Equal(24.5m, con.ConsignmentDistanceForRating);
			Assert.Equal(25m, con.ConsignmentTimeForRating);
		}

		#endregion

		#region Manifest link consignment

		[Fact]
		public void CustomerManifestWithAutoPickup_BooksAPickupConsignmentLinkedToTheManifest()
		{
			Client client = NewClient(), customer = new Client { ClientName = "Pickup Customer " + Guid.NewGuid().ToString("N").Substring(0, 6), ClientSystemStatus = (int)ClientSystemStatus.Enabled,
				ClientSetupSettings = JsonConvert.SerializeObject(new ClientSetupSettingsDto { CustomerManifestAutoGeneratePickupRequest = true }) };
			customer.Save();
			new ClientHelper().CreateClientLink(client.IdClient, customer.IdClient, CustomerClientMapStatus.Active, Me, 0);
			var booking = NewBooking("ML1");
			booking.CustomerName = customer.ClientName;

			ImportResultDto result = Book(client.IdClient, booking);

			var manifest = new Manifest();
			// The link consignment takes the manifest number, is a pickup request for 'Various
			// Receivers' and shares the booked consignment's sender suburb.
			Assert.True(manifest.LoadByPrimaryKey(result.IdManifestCustomer));
			Assert.True(manifest.ManifestIdConsignmentLink > 0);
			Consignment link = LoadConsignment(manifest.ManifestIdConsignmentLink.Value);
			Assert.Equal(manifest.IdManifest, link.LinkedIdManifest);
			Assert.Equal(manifest.ManifestNumber, link.ConsignmentNumber);
			Assert.True(link.IsPickupRequest);
			Assert.Equal("Various Receivers", link.ReceiverName);
			Assert.Equal(LoadConsignment(result.IdConsignment).SenderIdSuburb, link.SenderIdSuburb);
			// A second link call must return the existing link consignment instead of booking
			// another.
			Assert.Equal(link.IdConsignment, ConsignmentHelper.LinkManifestToConsignment(manifest.IdManifest, client.IdClient, new List<long>(), Me));
		}

		#endregion

		#region Runsheet hours and reportable costs

		/// <summary>
		/// Reloaded by id so the returned manifest holds the saved values.
		/// </summary>
		private static Manifest NewRunsheet(Client client, User driver, params long[] idConsignments)
		{
			long idManifest = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper { IdClient = client.IdClient, IdUser = driver.IdUser,
				IdConsigmentList = idConsignments.ToList(), ManifestType = ManifestType.Runsheet }).IdManifest;
			var manifest = new Manifest();
			manifest.LoadByPrimaryKey(idManifest);
			return manifest;
		}

		[Fact]
		public void MarkManifestToCalculateReportableCosts_FlagsTheDriversFirstRunsheetOfTheDay()
		{
			Client client = NewClient();
			User driver = NewUser(client.IdClient);
			Manifest first = NewRunsheet(client, driver, Book(client.IdClient, NewBooking("RC1")).IdConsignment);
			Manifest second = NewRunsheet(client, driver, Book(client.IdClient, NewBooking("RC2")).IdConsignment);
			// The third runsheet belongs to another client and is dated eight days back; marking
			// it by id is expected to leave it unflagged.
			Manifest old = NewRunsheet(NewClient(), driver);
			old.ManifestCreatedDate = DateTime.UtcNow.AddDays(-8);
			foreach (Manifest m in new[] { first, second, old })
			{
				m.ManifestCalculateReportableCost = false;	// new runsheets start flagged: as after their costs were worked out
				m.Save();
			}

			// Marking by client, driver and date is expected to flag only the first runsheet of
			// that day, not the second.
			ManifestHelper.MarkManifestToCalculateReportableCosts(client.IdClient, driver.IdUser, first.ManifestDate);
			ManifestHelper.MarkManifestToCalculateReportableCosts(old.IdManifest);

			// Each manifest is reloaded so the flag read is the saved one.
			Assert.Equal(new[] { true, false, false }, new[] { first, second, old }.Select(m => { m.LoadByPrimaryKey(m.IdManifest); return m.ManifestCalculateReportableCost.GetValueOrDefault(); }));
		}

		[Fact]
		public void UpdateRunsheetManifestConsignmentHours_PutsTheWorkedHoursOnTheLinkedConsignment()
		{
			Client client = NewClient();
			User driver = NewUser(client.IdClient);
			Manifest manifest = NewRunsheet(client, driver, Book(client.IdClient, NewBooking("RH1")).IdConsignment);
			var booking = NewBooking("RH0");
			// The link consignment gets a row described as 'Hours'.
			booking.Rows[0].Description = "Hours";
			long link = Book(client.IdClient, booking).IdConsignment;
			// Departure is 20 hours before today's midnight and arrival 7 hours 31 minutes later,
			// about 7.52 hours. The Hours row is expected to hold 7.5, and the special
			// instructions get Start and End text with both price check flags set.
			DateTime start = DateTime.UtcNow.Date.AddHours(-20);
			manifest.ManifestIdConsignmentLink = link;
			manifest.ManifestDepartureTime = start;
			manifest.ManifestArrivalTime = start.AddHours(7).AddMinutes(31);
			manifest.Save();

			ManifestHelper.UpdateRunsheetManifestConsignmentHours(manifest.IdManifest);

			Consignment con = LoadConsignment(link);
			Assert.StartsWith("Start:", con.SpecialInstructions);
			Assert.Contains(" - End:", con.SpecialInstructions);
			Assert.True(con.ConsignmentPriceCheck);
			Assert.True(con.ConsignmentPriceCheckUrgent);
			Assert.Equal(7.5m, Load<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(link))).Single().QuantityDecimal);
		}

		#endregion
	}
}
