/*
 * Tests moving consignments through booking, status changes, device assignment, pickup
 * consolidation and agent handover against the shared database. Each test makes its own client and
 * books through Book with a NewBooking DTO, or through ImportConsignment when the client has to be
 * found by number. It then calls ConsignmentHelper, ConsignmentOnDeviceHelper or
 * ConsignmentAgentMapHelper and checks the stored rows. Two private builders set up shared
 * starting states: a booking whose row summary has a null status, and two pickups on one driver's
 * device consolidated into a parent job.
 */
using System;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Enumerator;
using Xunit;
using DortaNix.Common.Dto;
using DortaNix.Common;
using static Backend.Tests.Jobs.JobData;

namespace Backend.Tests.Jobs
{
	/// <summary>Consignments booked, moved through their statuses, put on drivers' devices and handed to agents.</summary>
	[Collection("Database")]
	public class ConsignmentJobsTests
	{
		public ConsignmentJobsTests(DatabaseFixture database)
		{
		}

		[Fact]
		public void Book_CreatesConsignmentRowSummaryAndItems()
		{
			Client client = NewClient();

			// Two items are requested. The booking keeps one row summary and labels the items with
			// the number plus a three-digit index, T1001 and T1002.
			var result = Book(client.IdClient, NewBooking("T1", 2));

			Assert.Equal("Success", result.ResultDto.Result);
			var con = LoadConsignment(result.IdConsignment);
			Assert.Equal(client.IdClient, con.IdClient);
			Assert.Equal("T1", con.ConsignmentNumber);
			// A new booking is stored with the status text "Created".
			Assert.Equal("Created", con.ConsignmentStatus);
			Assert.Equal(1, CountRows<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			Assert.Equal(new[] { "T1001", "T1002" }, Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment)))
				.Select(i => i.ConsignmentScanCode).OrderBy(b => b));
		}

		[Fact]
		public void ImportBarcodes_UnmatchedItemGetsABarcodeNoOtherItemHolds()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("BC1", 2)).IdConsignment;
			// BC1001 matches an existing item and stays on it. NEWBC1 matches nothing, so
			// UpdateConsignmentBarcodes relabels the item that matched nothing, BC1002, and no
			// code ends up on two items.
			var items = new System.Collections.Generic.List<DortaNix.Common.ImportFramework.Consignments.ConsignmentItemImportDto>
			{
				new DortaNix.Common.ImportFramework.Consignments.ConsignmentItemImportDto { Barcode = "BC1001" },
				new DortaNix.Common.ImportFramework.Consignments.ConsignmentItemImportDto { Barcode = "NEWBC1" },
			};

			new ConsignmentHelper().UpdateConsignmentBarcodes(id, items, client.IdClient);

			Assert.Equal(new[] { "BC1001", "NEWBC1" }, Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id)))
				.Select(i => i.ConsignmentScanCode).OrderBy(b => b));
		}

		[Fact]
		public void BookSameNumberAgain_UpdatesTheSameConsignment()
		{
			Client client = NewClient();
			long first = Book(client.IdClient, NewBooking("DUP1")).IdConsignment;

			// Booking the same number again for the same client updates the existing consignment:
			// the id is the same and the client still has one consignment row.
			var again = Book(client.IdClient, NewBooking("DUP1"));

			Assert.Equal("Success", again.ResultDto.Result);
			Assert.Equal(first, again.IdConsignment);
			Assert.Equal(1, CountRows<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
		}

		/// <summary>The booked row with its status cleared (null), as older rows have it.</summary>
		private static long BookWithRowOfNoStatus(Client client, string number, int qty)
		{
			long id = Book(client.IdClient, NewBooking(number, qty)).IdConsignment;
			ConsignmentRowSummary row = Load<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).Single();
			// Clearing the status after the booking's own save leaves a row with no status at all.
			// The tests below check that such a row is still treated as live.
			row.ConsignmentRowSummaryStatus = null;
			row.Save();
			return id;
		}

		[Fact]
		public void RowWithNoStatus_CountsInTheConsignmentTotals()
		{
			Client client = NewClient();

			long id = BookWithRowOfNoStatus(client, "NS1", 2);

			// The totals must include the null-status row, so its quantity of 2 becomes the
			// consignment total.
			Assert.Equal(2, LoadConsignment(id).ConsignmentTotalQty);
		}

		[Fact]
		public void BookAgain_OverwritesTheRowWithNoStatusInsteadOfAddingOne()
		{
			Client client = NewClient();
			long id = BookWithRowOfNoStatus(client, "NS2", 2);

			// Rebooking NS2 with four items must rewrite the null-status row rather than add a row
			// next to it.
			Book(client.IdClient, NewBooking("NS2", 4));

			// The query accepts a null or an Active status, so a second live row would make Single
			// throw.
			Assert.Equal(4, Load<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id),
				c.Query.ConsignmentRowSummaryStatus.IsNull() | c.Query.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt()))).Single().Quantity);
			Assert.Equal(4, LoadConsignment(id).ConsignmentTotalQty);
		}

		[Fact]
		public void RowsSavedTwiceThroughOneCollection_KeepTheSecondChange()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("RS2", 2)).IdConsignment;
			// The same loaded collection is saved twice. The second save must write 5 over the 3,
			// and the consignment total must follow the rows rather than the first save.
			var rows = Load<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id)));

			rows.Single().Quantity = 3;
			rows.Save();
			rows.Single().Quantity = 5;
			rows.Save();

			Assert.Equal(5, Load<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).Single().Quantity);
			Assert.Equal(5, LoadConsignment(id).ConsignmentTotalQty);
		}

		[Fact]
		public void QuoteRowsSavedTwiceThroughOneCollection_KeepTheSecondChange()
		{
			Client client = NewClient();
			var dto = NewBooking("QRS2", 2);
			// With IsQuoteOnly set to "Yes", Book returns an IdQuote and the rows are stored in
			// the quote row table. The double save must likewise keep 5.
			dto.IsQuoteOnly = "Yes";
			long idQuote = Book(client.IdClient, dto).IdQuote;
			var rows = Load<QuoteRowSummaryCollection>(c => c.Query.Where(c.Query.IdQuote.Equal(idQuote)));

			rows.Single().Quantity = 3;
			rows.Save();
			rows.Single().Quantity = 5;
			rows.Save();

			Assert.Equal(5, Load<QuoteRowSummaryCollection>(c => c.Query.Where(c.Query.IdQuote.Equal(idQuote))).Single().Quantity);
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void MissingReceiverName_RefusesOnlyApiBookings(bool isApiImport)
		{
			Client client = NewClient();
			var dto = NewBooking("API1");
			// An empty receiver name is refused only for an API import, which gets
			// MissingReceiverName and stores nothing. Other bookings go through with error code 0.
			dto.ReceiverName = "";

			var result = Book(client.IdClient, dto, isApiImport);

			Assert.Equal(isApiImport ? ConsignmentUploadResultErrorCodes.MissingReceiverName.ToInt() : 0, result.ResultDto.ErrorCode);
			Assert.Equal(isApiImport ? 0 : 1, CountRows<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
		}

		[Fact]
		public void UnknownSuburb_IsBookedToTheEmptySuburbWithItsNameInAddressLine2()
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
		public void QuoteOnly_WritesQuoteAndNoConsignment()
		{
			Client client = NewClient();
			var dto = NewBooking("Q1");
			dto.IsQuoteOnly = "Yes";

			var result = Book(client.IdClient, dto);

			// A quote-only booking writes one quote and no consignment for the client.
			Assert.True(result.IdQuote > 0);
			Assert.Equal(0, CountRows<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
			Assert.Equal(1, CountRows<QuoteCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
		}

		/// <summary>
		/// A client found by its unique number is booked even when it is suspended. A client found
		/// by short name must be enabled; a suspended short-name match gives
		/// IncorrectDortanixNumber and nothing is booked.
		/// </summary>
		[Theory]
		[InlineData(true, ClientSystemStatus.Suspended, true)]
		[InlineData(false, ClientSystemStatus.Enabled, true)]
		[InlineData(false, ClientSystemStatus.Suspended, false)]
		public void BookingByDortaNixNumber_FindsTheClientByNumberOrByTheShortNameOfAnActiveClient(bool byNumber, ClientSystemStatus status, bool booked)
		{
			// A random key is used so that only the client made here can match it, either by
			// number or by short name.
			string key = "DN" + Guid.NewGuid().ToString("N").Substring(0, 8);
			var client = new Client { ClientName = "Numbered " + key, ClientSystemStatus = status.ToInt() };
			if (byNumber)
				client.ClientUniqueDortaNixNumber = key;
			else
				client.ClientShortName = key;
			client.Save();
			var dto = NewBooking("DN1");
			dto.DortaNixNumber = key;

			// Client id 0 is passed, so the client can be found only from the number on the DTO.
			var result = new ConsignmentHelper().ImportConsignment(0, 0, dto, true);

			Assert.Equal(booked ? 0 : ConsignmentUploadResultErrorCodes.IncorrectDortanixNumber.ToInt(), result.ResultDto.ErrorCode);
			Assert.Equal(booked ? 1 : 0, CountRows<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void PriceCheckIsAskedOnlyWithThePriceModuleOn(bool priceModule)
		{
			Client client = NewClient();
			// The price module setting is set by its literal name. With the module on, the booked
			// consignment is flagged for a price check; with it off, it is not.
			ClientSettingsHelper.SetBool(client.IdClient, "EnablePriceModuleModule", priceModule);

			var con = LoadConsignment(Book(client.IdClient, NewBooking("PR1")).IdConsignment);

			Assert.Equal(priceModule, con.ConsignmentPriceCheck);
		}

		[Fact]
		public void SetStatus_ChangesStatusAndRecordsTheChange()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("S1")).IdConsignment;

			// SetStatus returns true, changes the status text and writes one status change row
			// holding the new status as a number.
			bool ok = new ConsignmentHelper().SetStatus(id, client.IdClient, ConsignmentStatus.InTransit);

			Assert.True(ok);
			Assert.Equal("InTransit", LoadConsignment(id).ConsignmentStatus);
			Assert.Equal(1, CountRows<ConsignmentStatusChangeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id),
				c.Query.ConsignmentCurrentStatus.Equal(ConsignmentStatus.InTransit.ToInt()))));
		}

		/// <summary>
		/// Once a consignment is Delivered, a later InDepotDamaged or InTransit is not applied and
		/// leaves no change row of its own. A comment starting "Unable to change status" is written
		/// instead.
		/// </summary>
		[Theory]
		[InlineData(ConsignmentStatus.InDepotDamaged)]
		[InlineData(ConsignmentStatus.InTransit)]
		public void SetStatus_OnceDeliveredIsRefusedWithAComment(ConsignmentStatus refused)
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
		public void SetStatus_AnEventOlderThanTheLastIsRefusedButKeptInHistory()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("S3")).IdConsignment;
			var helper = new ConsignmentHelper();
			// An InDepot event an hour older than the InTransit already applied is stored in the
			// history but does not become the current status. A comment starting "Failed to update
			// status" records the refusal.
			helper.SetStatus(id, client.IdClient, ConsignmentStatus.InTransit, DateTime.UtcNow);

			helper.SetStatus(id, client.IdClient, ConsignmentStatus.InDepot, DateTime.UtcNow.AddHours(-1));

			Assert.Equal("InTransit", LoadConsignment(id).ConsignmentStatus);
			Assert.Equal(1, CountRows<ConsignmentStatusChangeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id), c.Query.ConsignmentCurrentStatus.Equal(ConsignmentStatus.InDepot.ToInt()))));
			Assert.True(Eventually(() => Load<ConsignmentCommentCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id)))
				.Any(m => m.ConsignmentComment.StartsWith("Failed to update status"))));
		}

		/// <summary>
		/// InDepotSilient is not stored under its own name. After InTransit, a normal consignment
		/// goes back to Created and a pickup to InDepot, and SetStatus reports success in both
		/// cases.
		/// </summary>
		[Theory]
		[InlineData(false, "Created")]
		[InlineData(true, "InDepot")]
		public void SetStatus_InDepotSilentIsStoredAsCreatedOrForPickupsInDepot(bool pickup, string stored)
		{
			Client client = NewClient();
			var dto = NewBooking("S4");
			dto.PickupRequest = pickup ? "y" : "";
			long id = Book(client.IdClient, dto).IdConsignment;
			var helper = new ConsignmentHelper();
			helper.SetStatus(id, client.IdClient, ConsignmentStatus.InTransit);

			Assert.True(helper.SetStatus(id, client.IdClient, ConsignmentStatus.InDepotSilient));

			Assert.Equal(stored, LoadConsignment(id).ConsignmentStatus);
		}

		/// <summary>
		/// The same status is sent twice. At the same time the two calls count as one event. One
		/// minute apart, two card-left events are kept, the second with its notes joined as "Gate
		/// locked : Card left". PickupReceived is kept once even when the calls are a minute apart.
		/// </summary>
		[Theory]
		[InlineData(ConsignmentStatus.MobileCardLeft, 0, 1)]
		[InlineData(ConsignmentStatus.MobileCardLeft, 1, 2)]
		[InlineData(ConsignmentStatus.PickupReceived, 1, 1)]
		public void SetMobileStatus_RecordsEachEventOnce(ConsignmentStatus status, int minutesLater, int rows)
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("M1")).IdConsignment;
			long idUser = UserSecurityDto.GetCurrentUser().IdUser;
			DateTime when = DateTime.UtcNow;

			// Only the second call passes a second note, so the first row's notes are just "Gate
			// locked".
			ConsignmentHelper.SetMobileStatus(client.IdClient, id, idUser, when, status, false, "Gate locked", "");
			ConsignmentHelper.SetMobileStatus(client.IdClient, id, idUser, when.AddMinutes(minutesLater), status, false, "Gate locked", "Card left");

			var changes = Load<ConsignmentStatusChangeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id), c.Query.ConsignmentCurrentStatus.Equal(status.ToInt())));
			Assert.Equal(rows, changes.Count);
			Assert.Equal("Gate locked", changes[0].ConsignmentStatusChangeNotes);
			if (rows == 2)
				Assert.Contains(changes, c => c.ConsignmentStatusChangeNotes == "Gate locked : Card left");
		}

		[Fact]
		public void AssignToDriver_PutsConsignmentOnDeviceAsAssigned()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("D1")).IdConsignment;
			User driver = NewUser(client.IdClient);

			// A successful assignment makes one device row for the driver and moves the
			// consignment to Assigned.
			var result = new ConsignmentOnDeviceHelper().AssignConsignmentToUser(id, driver.IdUser, UserSecurityDto.GetCurrentUser().IdUser, client.IdClient, AssignConsignmentToUserAction.Mobile);

			Assert.Equal(AssignConsignmentToUserResult.Success, result.Result);
			Assert.Equal(1, CountRows<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id), c.Query.IdUser.Equal(driver.IdUser))));
			Assert.Equal("Assigned", LoadConsignment(id).ConsignmentStatus);
		}

		[Fact]
		public void AssignToAnotherDriver_TakesItOffTheFirstDevice()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("D2")).IdConsignment;
			User first = NewUser(client.IdClient), second = NewUser(client.IdClient);
			long uid = UserSecurityDto.GetCurrentUser().IdUser;
			var helper = new ConsignmentOnDeviceHelper();
			helper.AssignConsignmentToUser(id, first.IdUser, uid, client.IdClient, AssignConsignmentToUserAction.Mobile);

			// Assigning to a second driver leaves only the second driver's device row Active.
			helper.AssignConsignmentToUser(id, second.IdUser, uid, client.IdClient, AssignConsignmentToUserAction.Mobile);

			var active = Load<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id), c.Query.Status.Equal(ConsignmentOnDeviceStatus.Active.ToInt())));
			Assert.Equal(new[] { second.IdUser }, active.Select(d => d.IdUser.Value));
		}

		[Fact]
		public void DriverOfAnotherClient_IsRefused()
		{
			Client client = NewClient(), other = NewClient();
			long id = Book(client.IdClient, NewBooking("D3")).IdConsignment;
			User stranger = NewUser(other.IdClient);

			// The driver belongs to another client, so the result is Permissions and no device row
			// is written.
			var result = new ConsignmentOnDeviceHelper().AssignConsignmentToUser(id, stranger.IdUser, UserSecurityDto.GetCurrentUser().IdUser, client.IdClient, AssignConsignmentToUserAction.Mobile);

			Assert.Equal(AssignConsignmentToUserResult.Permissions, result.Result);
			Assert.Equal(0, CountRows<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))));
		}

		[Fact]
		public void HeldAssignment_IsReleasedToTheDevice()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("D4")).IdConsignment;
			User driver = NewUser(client.IdClient);
			long uid = UserSecurityDto.GetCurrentUser().IdUser;
			// The optional arguments hold the assignment as PendingManual instead of making it
			// Active. ReleaseStaffAssignment then turns that same row Active, and Single shows
			// that no second row appears.
			new ConsignmentOnDeviceHelper().AssignConsignmentToUser(id, driver.IdUser, uid, client.IdClient, AssignConsignmentToUserAction.Mobile, false, ConsignmentOnDeviceStatus.PendingManual);
			Assert.Equal(ConsignmentOnDeviceStatus.PendingManual.ToInt(), Load<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).Single().Status);

			ConsignmentOnDeviceHelper.ReleaseStaffAssignment(client.IdClient, id, uid);

			Assert.Equal(ConsignmentOnDeviceStatus.Active.ToInt(), Load<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))).Single().Status);
		}

		/// <summary>Two pickups on a driver's device, consolidated into one parent job.</summary>
		private static (Client client, User driver, System.Collections.Generic.List<long> children, long parent) ConsolidatedPickups(bool consolidateSetting = false)
		{
			Client client = NewClient();
			// ConsolidatePickups is switched on through the client's mobile settings JSON only
			// when the caller asks for it.
			if (consolidateSetting)
				new ClientMobileSettings { IdClient = client.IdClient, ClientModuleOtherSettingsDto = "{\"ConsolidatePickups\":true}" }.Save();
			User driver = NewUser(client.IdClient);
			// Two pickup bookings of two items each go onto the driver's device before
			// CreatePickupConsolidationConsignment joins them. The id it returns is the parent.
			var children = new[] { "PC1", "PC2" }.Select(n => { var b = NewBooking(n, 2); b.PickupRequest = "y"; return Book(client.IdClient, b).IdConsignment; }).ToList();
			foreach (long child in children)
				new ConsignmentOnDeviceHelper().AssignConsignmentToUser(child, driver.IdUser, driver.IdUser, client.IdClient, AssignConsignmentToUserAction.Mobile);
			return (client, driver, children, ConsignmentHelper.CreatePickupConsolidationConsignment(children, client.IdClient, driver.IdUser));
		}

		[Fact]
		public void PickupConsolidation_MakesOneParentJobOnTheDriversDevice()
		{
			var (client, driver, children, parent) = ConsolidatedPickups();

			Consignment con = LoadConsignment(parent);
			// The parent has type PickupConsolidation and is a pickup. Its instructions begin with
			// the child count "(2)", its rows add up to the children's 2 + 2 = 4 items, and it
			// sits once on the driver's device. Its id is set on every child's device row.
			Assert.Equal(ConsignmentCreatedType.PickupConsolidation.ToInt(), con.ConsignmentCreatedType);
			Assert.True(con.IsPickupRequest);
			Assert.StartsWith("(2)", con.PickupSpecialInstructions);
			Assert.Equal(4, Load<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(parent))).Sum(r => r.Quantity));
			Assert.Equal(1, CountRows<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(parent), c.Query.IdUser.Equal(driver.IdUser))));
			Assert.All(Load<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.In(children.Cast<object>().ToArray()))),
				d => Assert.Equal(parent, d.ConsignmentOnDeviceParentPickupIdCon));
		}

		[Fact]
		public void PickupConsolidation_ClosedParentIsNotReused()
		{
			var (client, driver, _, parent) = ConsolidatedPickups();
			// Cancelling the consolidation closes the parent as AdministrationComplete.
			// Consolidating two more pickups must then make a new parent rather than reopen the
			// closed one.
			ConsignmentHelper.PickupConsolidationConsignmentCancel(parent, client.IdClient, driver.IdUser);
			Assert.Equal(ConsignmentStatus.AdministrationComplete.ToString(), LoadConsignment(parent).ConsignmentStatus);
			var more = new[] { "PC3", "PC4" }.Select(n => { var b = NewBooking(n, 2); b.PickupRequest = "y"; return Book(client.IdClient, b).IdConsignment; }).ToList();
			foreach (long child in more)
				new ConsignmentOnDeviceHelper().AssignConsignmentToUser(child, driver.IdUser, driver.IdUser, client.IdClient, AssignConsignmentToUserAction.Mobile);

			long next = ConsignmentHelper.CreatePickupConsolidationConsignment(more, client.IdClient, driver.IdUser);

			Assert.True(next > 0);
			Assert.NotEqual(parent, next);
			// The closed parent keeps its AdministrationComplete status after the new
			// consolidation.
			Assert.Equal(ConsignmentStatus.AdministrationComplete.ToString(), LoadConsignment(parent).ConsignmentStatus);
		}

		[Theory]
		[InlineData(true, 1)]
		[InlineData(false, 0)]
		public void PickupEventOnTheParent_ReachesTheChildrenOnlyForAConsolidatingClient(bool consolidateSetting, int perChild)
		{
			var (client, driver, children, parent) = ConsolidatedPickups(consolidateSetting);

			// A MobileLocationClosed event on the parent reaches each child as one status change
			// only when the client's mobile settings turn ConsolidatePickups on. Otherwise the
			// children get none.
			ConsignmentHelper.SetMobileStatus(client.IdClient, parent, driver.IdUser, DateTime.UtcNow, ConsignmentStatus.MobileLocationClosed, true, "Closed", "");

			Assert.All(children, child => Assert.Equal(perChild, CountRows<ConsignmentStatusChangeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(child),
				c.Query.ConsignmentCurrentStatus.Equal(ConsignmentStatus.MobileLocationClosed.ToInt())))));
		}

		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void AssignToAgent_OnlyToALinkedAgent(bool linked)
		{
			// Only a client with an active agent link can take the consignment. Without the link,
			// AssignConsignmentToAgent returns false and writes no map; with it, the agent is
			// reported as current.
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

		[Fact]
		public void HandingToAnotherAgent_CancelsTheFirstAndTakesItOffDrivers()
		{
			Client client = NewClient(), first = NewClient("Agent"), second = NewClient("Agent");
			long uid = UserSecurityDto.GetCurrentUser().IdUser;
			foreach (Client agent in new[] { first, second })
				new AgentHelper().CreateAgentLink(client.IdClient, agent.IdClient, AgentClientMapStatus.Active, uid, 0);
			long id = Book(client.IdClient, NewBooking("AG2")).IdConsignment;
			User driver = NewUser(client.IdClient);
			new ConsignmentOnDeviceHelper().AssignConsignmentToUser(id, driver.IdUser, uid, client.IdClient, AssignConsignmentToUserAction.Mobile);

			// Handing the consignment to the second agent cancels the first agent's map and makes
			// the second agent current. It also leaves the driver's device row no longer Active.
			ConsignmentAgentMapHelper.AssignConsignmentToAgent(id, first.IdClient, uid, client.IdClient);
			ConsignmentAgentMapHelper.AssignConsignmentToAgent(id, second.IdClient, uid, client.IdClient);

			var maps = Load<ConsignmentAgentMapCollection>(c => c.Query.Where(c.Query.ParentIdConsignment.Equal(id))).ToDictionary(m => m.AgentIdClient.Value);
			Assert.Equal(ConsignmentAgentMapStatus.Cancelled.ToInt(), maps[first.IdClient].ConsignmentAgentMapStatus);
			Assert.NotEqual(ConsignmentAgentMapStatus.Cancelled.ToInt(), maps[second.IdClient].ConsignmentAgentMapStatus);
			Assert.Equal(second.IdClient, ConsignmentAgentMapHelper.GetCurrentAgentIdClientForConsignment(id, client.IdClient));
			Assert.Equal(0, CountRows<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id), c.Query.Status.Equal(ConsignmentOnDeviceStatus.Active.ToInt()))));
		}

		[Theory]
		[InlineData("2150", true)]
		[InlineData("2000", false)]
		public void AutoAllocationRule_HandsANewBookingToItsAgent(string postcode, bool allocated)
		{
			// An enabled, delivery-only rule that fires on creation hands a new booking to the
			// agent when its expression matches the receiver postcode 2150. A Sydney 2000 booking
			// stays unallocated, which GetCurrentAgentIdClientForConsignment reports as 0.
			Client client = NewClient(), agent = NewClient("Agent");
			long uid = UserSecurityDto.GetCurrentUser().IdUser;
			new AgentHelper().CreateAgentLink(client.IdClient, agent.IdClient, AgentClientMapStatus.Active, uid, 0);
			new AutoAllocation { IdClient = client.IdClient, AgentIdClient = agent.IdClient, AutoAllocationPriority = 1, AutoAllocationTitle = "West",
				AutoAllocationRule = "receiverpostcode == '2150'", AutoAllocationStatus = AutoAllocationStatus.Enabled.ToInt(),
				AutoAllocationType = AutoAllocationType.DeliveryOnly.ToString(), DeliveryTriggerEvent = AutoAllocationDeliveryTriggerEvent.Creation.ToInt() }.Save();
			var dto = NewBooking("AA1");
			dto.ReceiverSuburb = postcode == "2150" ? "Parramatta" : "Sydney";
			dto.ReceiverPostcode = postcode;

			long id = Book(client.IdClient, dto).IdConsignment;

			Assert.Equal(allocated ? agent.IdClient : 0, ConsignmentAgentMapHelper.GetCurrentAgentIdClientForConsignment(id, client.IdClient));
		}
	}
}
