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
	/// <summary>Jobs 13–23: consignments booked, moved through their statuses, tracked and routed.</summary>
	[Collection("Database")]
	public partial class ConsignmentJobsTests
	{
		static ConsignmentJobsTests()
		{
			NewSuburb("Sydney", "2000");
			NewSuburb("Parramatta", "2150");
		}

		public ConsignmentJobsTests(DatabaseFixture database)
		{
		}

		[Fact]
		public void Job13_Book_CreatesConsignmentRowSummaryAndItems()
		{
			Client client = NewClient();

			var result = Book(client.IdClient, NewBooking("T1", 2));

			Assert.Equal("Success", result.ResultDto.Result);
			var con = LoadConsignment(result.IdConsignment);
			Assert.Equal(client.IdClient, con.IdClient);
			Assert.Equal("T1", con.ConsignmentNumber);
			Assert.Equal("Created", con.ConsignmentStatus);
			Assert.Equal(1, CountRows<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			Assert.Equal(new[] { "T1001", "T1002" }, Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment)))
				.Select(i => i.ConsignmentScanCode).OrderBy(b => b));
		}

		[Fact]
		public void Job13_BookSameNumberAgain_UpdatesTheSameConsignment()
		{
			Client client = NewClient();
			long first = Book(client.IdClient, NewBooking("DUP1")).IdConsignment;

			var again = Book(client.IdClient, NewBooking("DUP1"));

			Assert.Equal("Success", again.ResultDto.Result);
			Assert.Equal(first, again.IdConsignment);
			Assert.Equal(1, CountRows<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void Job13_MissingReceiverName_RefusesOnlyApiBookings(bool isApiImport)
		{
			Client client = NewClient();
			var dto = NewBooking("API1");
			dto.ReceiverName = "";

			var result = Book(client.IdClient, dto, isApiImport);

			Assert.Equal(isApiImport ? ConsignmentUploadResultErrorCodes.MissingReceiverName.ToInt() : 0, result.ResultDto.ErrorCode);
			Assert.Equal(isApiImport ? 0 : 1, CountRows<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
		}

		[Fact]
		public void Job13_UnknownSuburb_IsBookedToTheEmptySuburbWithItsNameInAddressLine2()
		{
			Client client = NewClient();
			var dto = NewBooking("IMP1");
			dto.ReceiverSuburb = "Nowhereville";
			dto.ReceiverPostcode = "9999";

			var result = Book(client.IdClient, dto);

			var con = LoadConsignment(result.IdConsignment);
			Assert.Equal(Consts.SuburbEmptyId, con.ReceiverIdSuburb);
			Assert.Equal("**Nowhereville NSW, 9999**", con.ReceiverAddress2);
		}

		[Fact]
		public void Job13_QuoteOnly_WritesQuoteAndNoConsignment()
		{
			Client client = NewClient();
			var dto = NewBooking("Q1");
			dto.IsQuoteOnly = "Yes";

			var result = Book(client.IdClient, dto);

			Assert.True(result.IdQuote > 0);
			Assert.Equal(0, CountRows<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
			Assert.Equal(1, CountRows<QuoteCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void Job13_PriceCheckIsAskedOnlyWithThePriceModuleOn(bool priceModule)
		{
			Client client = NewClient();
			ClientSettingsHelper.SetBool(client.IdClient, "EnablePriceModuleModule", priceModule);

			var con = LoadConsignment(Book(client.IdClient, NewBooking("PR1")).IdConsignment);

			Assert.Equal(priceModule, con.ConsignmentPriceCheck);
		}

		[Fact]
		public void Job14_SetStatus_ChangesStatusAndRecordsTheChange()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("S1")).IdConsignment;

			bool ok = new ConsignmentHelper().SetStatus(id, client.IdClient, ConsignmentStatus.InTransit);

			Assert.True(ok);
			Assert.Equal("InTransit", LoadConsignment(id).ConsignmentStatus);
			Assert.Equal(1, CountRows<ConsignmentStatusChangeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id),
				c.Query.ConsignmentCurrentStatus.Equal(ConsignmentStatus.InTransit.ToInt()))));
		}

		[Theory]
		[InlineData(ConsignmentStatus.InDepotDamaged)]
		[InlineData(ConsignmentStatus.InTransit)]
		public void Job14_SetStatus_OnceDeliveredIsRefusedWithAComment(ConsignmentStatus refused)
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("S2")).IdConsignment;
			var helper = new ConsignmentHelper();
			helper.SetStatus(id, client.IdClient, ConsignmentStatus.Delivered);

			helper.SetStatus(id, client.IdClient, refused);

			Assert.Equal("Delivered", LoadConsignment(id).ConsignmentStatus);
			Assert.Equal(0, CountRows<ConsignmentStatusChangeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id), c.Query.ConsignmentCurrentStatus.Equal(refused.ToInt()))));
			// System comments are saved on a thread of their own.
			Assert.True(Eventually(() => Load<ConsignmentCommentCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id)))
				.Any(m => m.ConsignmentComment.StartsWith("Unable to change status"))));
		}

		[Fact]
		public void Job15_SetMobileStatus_RecordsTheEventOnce()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("M1")).IdConsignment;
			long idUser = UserSecurityDto.GetCurrentUser().IdUser;
			DateTime when = DateTime.UtcNow;

			ConsignmentHelper.SetMobileStatus(client.IdClient, id, idUser, when, ConsignmentStatus.MobileCardLeft, false, "Gate locked", "");
			ConsignmentHelper.SetMobileStatus(client.IdClient, id, idUser, when, ConsignmentStatus.MobileCardLeft, false, "Gate locked", "");

			var rows = Load<ConsignmentStatusChangeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id),
				c.Query.ConsignmentCurrentStatus.Equal(ConsignmentStatus.MobileCardLeft.ToInt())));
			Assert.Single(rows);
			Assert.Equal("Gate locked", rows[0].ConsignmentStatusChangeNotes);
		}

		[Fact]
		public void Job16_AssignToDriver_PutsConsignmentOnDeviceAsAssigned()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("D1")).IdConsignment;
			User driver = NewUser(client.IdClient);

			var result = new ConsignmentOnDeviceHelper().AssignConsignmentToUser(id, driver.IdUser, UserSecurityDto.GetCurrentUser().IdUser, client.IdClient, AssignConsignmentToUserAction.Mobile);

			Assert.Equal(AssignConsignmentToUserResult.Success, result.Result);
			Assert.Equal(1, CountRows<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id), c.Query.IdUser.Equal(driver.IdUser))));
			Assert.Equal("Assigned", LoadConsignment(id).ConsignmentStatus);
		}

		[Fact]
		public void Job15_PickupConsolidation_MakesOneParentJobOnTheDriversDevice()
		{
			Client client = NewClient();
			User driver = NewUser(client.IdClient);
			var children = new[] { "PC1", "PC2" }.Select(n => { var b = NewBooking(n, 2); b.PickupRequest = "y"; return Book(client.IdClient, b).IdConsignment; }).ToList();
			foreach (long child in children)
				new ConsignmentOnDeviceHelper().AssignConsignmentToUser(child, driver.IdUser, driver.IdUser, client.IdClient, AssignConsignmentToUserAction.Mobile);

			long parent = ConsignmentHelper.CreatePickupConsolidationConsignment(children, client.IdClient, driver.IdUser);

			Consignment con = LoadConsignment(parent);
			Assert.Equal(ConsignmentCreatedType.PickupConsolidation.ToInt(), con.ConsignmentCreatedType);
			Assert.True(con.IsPickupRequest);
			Assert.StartsWith("(2)", con.PickupSpecialInstructions);
			Assert.Equal(4, Load<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(parent))).Sum(r => r.Quantity));
			Assert.Equal(1, CountRows<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(parent), c.Query.IdUser.Equal(driver.IdUser))));
			Assert.All(Load<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.In(children.Cast<object>().ToArray()))),
				d => Assert.Equal(parent, d.ConsignmentOnDeviceParentPickupIdCon));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void Job17_AssignToAgent_OnlyToALinkedAgent(bool linked)
		{
			Client client = NewClient();
			Client agent = NewClient("Agent");
			long uid = UserSecurityDto.GetCurrentUser().IdUser;
			if (linked)
				new AgentHelper().CreateAgentLink(client.IdClient, agent.IdClient, AgentClientMapStatus.Active, uid, 0);
			long id = Book(client.IdClient, NewBooking("AG1")).IdConsignment;

			bool ok = ConsignmentAgentMapHelper.AssignConsignmentToAgent(id, agent.IdClient, uid, client.IdClient);

			Assert.Equal(linked, ok);
			Assert.Equal(linked ? 1 : 0, CountRows<ConsignmentAgentMapCollection>(c => c.Query.Where(c.Query.ParentIdConsignment.Equal(id), c.Query.AgentIdClient.Equal(agent.IdClient))));
			if (linked)
				Assert.Equal(agent.IdClient, ConsignmentAgentMapHelper.GetCurrentAgentIdClientForConsignment(id, client.IdClient));
		}

		[Theory]
		[InlineData("", "PendingMergeDoc", "MobileDelivered")]
		[InlineData("Card Left", "NotRequiredPendingExportCheck", "NotDelivered")]
		public void Job18_PodFromDevice_IsSavedAndMovesTheStatus(string podType, string podStatus, string status)
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("POD1")).IdConsignment;
			User driver = NewUser(client.IdClient);
			var dto = new RequestSendPodDataDto { serverIdConsignment = id, receiverFirstName = "Bob", deliveryType = podType };

			ConsignmentPod pod = ConsignmentHelper.InsertConsigmentPod(dto, client.IdClient, driver.IdUser, DateTime.UtcNow, 0, 0, false, DateTime.UtcNow, "", 0);
			ConsignmentPodHelper.CheckConsignmentPodPreFirstSave(pod);
			pod.Save();
			ConsignmentPodHelper.UpdateStatusAfterPodSaved(pod, client.IdClient, driver.IdUser, "", 0);

			ConsignmentPod saved = Load<ConsignmentPodCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).Single();
			Assert.Equal("Bob", saved.ConsignmentPodReceivedByFirst);
			Assert.Equal(podStatus, saved.ConsignmentPodStatus);
			Assert.Equal(status, LoadConsignment(id).ConsignmentStatus);
		}

		[Fact]
		public void Job19_Barcodes_DefaultFormatAndMissingItemsAdded()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("BC1", 2)).IdConsignment;
			var items = Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id)));
			items[1].MarkAsDeleted();
			items.Save();

			ConsignmentHelper.CheckDefaultBarcodeExists(id, client.IdClient);

			Assert.Equal("12345001", ScanEventHelper.CreateBarcode("12345", 1, "2000", client.IdClient, 0, 0, 1));
			Assert.Equal(new[] { "BC1001", "BC1002" }, Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id)))
				.Select(i => i.ConsignmentScanCode).OrderBy(b => b));
		}

		[Fact]
		public void Job20_ExpectedDates_WithoutRoutesFallBackToTwoBusinessDays()
		{
			Client client = NewClient();
			var dto = NewBooking("ED1");
			dto.Date = new DateTime(2026, 12, 10); // a Thursday: two days on is Saturday, so Monday
			Consignment con = LoadConsignment(Book(client.IdClient, dto).IdConsignment);

			ConsignmentHelper.SetExpectedDates(con);

			var local = TimeZoneInfo.ConvertTimeFromUtc(LoadConsignment(con.IdConsignment).ConsignExpectedDeliveryDate.Value, new ClientHelper().GetClientTimeZone(client.IdClient));
			Assert.Equal(new DateTime(2026, 12, 14, 17, 0, 0), local);
		}

		[Theory]
		[InlineData(-1, true, 0)]
		[InlineData(25, false, 25)]
		public void Job21_ExtraChargeFromWeb_IsAddedForPricing(int fixedPrice, bool priceCheck, int value)
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("EX1")).IdConsignment;

			ConsignmentHelper.AddWebExtraChargers(id, UserSecurityDto.GetCurrentUser().IdUser, false, "Tail lift", client.IdClient, fixedPrice);

			var charge = Load<ConsignmentExtraChargeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).Single();
			Assert.Equal("Tail lift", charge.ConsignmentExtraChargeTitle);
			Assert.Equal(priceCheck, charge.ConsignmentExtraChargePriceCheck);
			Assert.Equal(value, charge.ConsignmentExtraChargeValue);
		}

		[Fact]
		public void Job22_Tracking_ScanHistoryPerItemAndLookupByNumber()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("TR1", 2)).IdConsignment;
			foreach (var (location, minutes) in new[] { ("Sydney depot", 0), ("Parramatta depot", 5) })
				new ScanEvent { IdConsignment = id, IdClient = client.IdClient, ScanValue = "TR1001", ScanIndexFound = 1, ScanType = "InDepot",
					ScanLocation = location, ScanDate = DateTime.UtcNow.AddMinutes(minutes), ScanEventCreatedDate = DateTime.UtcNow.AddMinutes(minutes) }.Save();

			var history = ConsignmentHelper.GetScanHistory(id, client.IdClient, UserSecurityDto.GetCurrentUser().IdUser);

			Assert.Equal(new[] { "TR1001", "TR1002" }, history.Select(h => h.ScanValue));
			Assert.Contains("Parramatta depot", history[0].Scan1);
			Assert.Contains("Sydney depot", history[0].Scan2);
			Assert.Equal("", history[1].Scan1);
			Assert.Equal(id, ConsignmentHelper.LookupConsignmentFromImportData("", "", "TR1", client.IdClient, "").Coll.Single().IdConsignment);
		}

		[Fact]
		public void Job23_DistanceTime_ComputedOnceThenReadFromTheCacheBothWays()
		{
			Client client = NewClient();
			decimal lat1 = -33.7123m, lng1 = 150.9123m, lat2 = -33.8123m, lng2 = 151.0123m;

			var first = DistanceMatrixHelper.GetDistanceTime(client.IdClient, lat1, lng1, lat2, lng2);
			var back = DistanceMatrixHelper.GetDistanceTime(client.IdClient, lat2, lng2, lat1, lng1);

			Assert.True(first.Valid);
			Assert.InRange(first.Distance, 13m, 16m);
			Assert.Equal(1, CountRows<DistanceMatrixCollection>(c => c.Query.Where(c.Query.DistanceMatrixSrcLat.Equal(lat1), c.Query.DistanceMatrixSrcLng.Equal(lng1))));
			Assert.Equal(first.Distance, back.Distance);
			Assert.Equal(first.Time, back.Time);
		}
	}
}
