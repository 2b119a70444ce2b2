/*
 * Integration tests that each call one backend entry point on a fresh client in the shared test
 * database and check the rows it leaves behind. Before each call a test saves what that call
 * reads, such as settings, linked clients, bookings, export attempts, daily summaries, SMS rows,
 * tickets, vehicles or warehouse zones, and often puts the data in the opposite state to the one
 * expected so the assertions show the change. Several tests call an entry point twice to show it
 * does not add a second row or repeat its effect, and tests whose outcome depends on elapsed time
 * either backdate a row or poll with Eventually.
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
	/// <summary>Entry calls of tenants and users, consignments, export attempts, report roll-ups, SMS delivery reports, tickets, fleet and warehouse that no other test runs.</summary>
	[Collection("Database")]
	public class EntryCallsTests
	{
		/// <summary>
		/// The fixture is taken only so xUnit puts the class in the Database collection; nothing is
		/// kept from it.
		/// </summary>
		public EntryCallsTests(DatabaseFixture database)
		{
		}

		/// <summary>
		/// Read afresh from UserSecurityDto each time; used as the acting or creating user.
		/// </summary>
		private static long Me => UserSecurityDto.GetCurrentUser().IdUser;

		#region Tenants and users

		[Fact]
		public void TurnOffAllModules_SwitchesThePaidModulesOff()
		{
			// A client added this way starts with the price module on, which the next line checks
			// before modules are turned off.
			Client client = new ClientHelper().AddClient(0, "Modules Off", "m@x.test", 0, false);
			Assert.True(ClientSettingsHelper.GetBool(client.IdClient, ClientSettingsNames.EnablePriceModuleModule));

			ClientHelper.TurnOffAllModules(client.IdClient);

			// GetBoolOrDefault is given true as its default, so each of these four settings must
			// exist and be false for the test to pass.
			foreach (var module in new[] { ClientSettingsNames.EnableVehicleMonitorModule, ClientSettingsNames.EnableEquipmentControlModule,
				ClientSettingsNames.EnableOptimalRouteModule, ClientSettingsNames.EnablePriceModuleModule })
				Assert.False(ClientSettingsHelper.GetBoolOrDefault(client.IdClient, module, true));
		}

		[Fact]
		public void AddUserClientMapRequest_LodgesOnePendingRequest()
		{
			Client client = NewClient();
			User user = NewUser(client.IdClient);

			// Both calls return true, but only the first request is stored: the single row keeps
			// the comment "let me in" and stays Pending.
			Assert.True(new ClientHelper().AddUserClientMapRequest(client.IdClient, user.IdUser, "let me in"));
			Assert.True(new ClientHelper().AddUserClientMapRequest(client.IdClient, user.IdUser, "again"));

			var requests = Load<UserClientMapRequestCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient), c.Query.IdUser.Equal(user.IdUser)));
			Assert.Equal("let me in", requests.Single().UserClientMapRequestComment);
			Assert.Equal((int)UserClientMapRequestStatus.Pending, requests.Single().UserClientMapRequestStatus);
		}

		[Fact]
		public void AddUserAgentClientMapping_NeedsTheAgentLink()
		{
			Client client = NewClient(), agent = NewClient("Agent");
			User user = NewUser(agent.IdClient);
			var dto = new AddUserClientMappingDto { IdClient = client.IdClient, IdUser = user.IdUser, AgentIdClient = agent.IdClient, CreatedBy = "test",
				DefaultSecurityGroupName = SystemSecurityRoles.Agent.ToString(), CreatedByIdUser = Me };

			// The first call runs before the two clients are linked and must fail; the second,
			// after CreateAgentLink makes an active link, must succeed.
			bool unlinked = UserHelper.AddUserAgentClientMapping(dto);
			new AgentHelper().CreateAgentLink(client.IdClient, agent.IdClient, AgentClientMapStatus.Active, Me, 0);
			bool linked = UserHelper.AddUserAgentClientMapping(dto);

			Assert.False(unlinked);
			Assert.True(linked);
			// A subquery of the user's UserClient ids for the target client; exactly one login-map
			// row under it shows the failed call left nothing behind.
			var link = new UserClientQuery();
			link.Select(link.IdUserClient).Where(link.IdUser == user.IdUser, link.IdClient == client.IdClient);
			Assert.Equal(1, CountRows<AgentClientLoginMapCollection>(c => c.Query.Where(c.Query.IdUserClient.In(link))));
		}

		/// <summary>
		/// The target already has a General contact with a blank phone and its own email; the
		/// source has a General contact with a phone and an AccountsPayable contact the target
		/// lacks.
		/// </summary>
		[Fact]
		public void MergeContactDetails_FillsBlanksAndAddsMissingContactTypes()
		{
			Client source = NewClient("Source"), target = NewClient("Target");
			new ClientContact { IdClient = source.IdClient, ClientContactType = (int)ClientContactType.General, ClientContactStatus = ClientContactStatus.Active.ToInt(), ClientContactCreated = DateTime.UtcNow,
				ClientContactPhone = "0299990000", ClientContactEmail = "src@x.test" }.Save();
			new ClientContact { IdClient = source.IdClient, ClientContactType = (int)ClientContactType.AccountsPayable, ClientContactStatus = ClientContactStatus.Active.ToInt(), ClientContactCreated = DateTime.UtcNow,
				ClientContactEmail = "ap@x.test" }.Save();
			new ClientContact { IdClient = target.IdClient, ClientContactType = (int)ClientContactType.General, ClientContactStatus = ClientContactStatus.Active.ToInt(), ClientContactCreated = DateTime.UtcNow,
				ClientContactPhone = "", ClientContactEmail = "own@x.test" }.Save();

			DortanixLinkHelper.MergeContactDetails(0, source.IdClient, target.IdClient);

			// ToDictionary throws on a repeated contact type, so this also shows the merge did not
			// add a second General contact.
			var contacts = Load<ClientContactCollection>(c => c.Query.Where(c.Query.IdClient.Equal(target.IdClient))).ToDictionary(c => c.ClientContactType);
			Assert.Equal(2, contacts.Count);
			Assert.Equal("0299990000", contacts[(int)ClientContactType.General].ClientContactPhone);
			Assert.Equal("own@x.test", contacts[(int)ClientContactType.General].ClientContactEmail);
			Assert.Equal("ap@x.test", contacts[(int)ClientContactType.AccountsPayable].ClientContactEmail);
		}

		/// <summary>
		/// The equipment counter is set to 500 and the customer invoice counter (key
		/// "InvoiceNumber_" plus the customer value) to 700, and invoice "700" is saved so that
		/// number is already taken.
		/// </summary>
		[Fact]
		public void NextInvoiceAndEquipmentNumbers_CountUpAndSkipInvoiceNumbersInUse()
		{
			Client client = NewClient();
			ClientSettingsHelper.SetInt(client.IdClient, ClientSettingsNames.NextEquipmentTransactionNumber, 500);
			ClientSettingsHelper.SetInt(client.IdClient, string.Format("{0}_{1}", ClientSettingsNames.InvoiceNumber, CustomerAgentLimit.Customer.ToInt()), 700);
			new Invoice { IdClient = client.IdClient, InvoiceNumber = "700", InvoiceCreatedDate = DateTime.UtcNow, InvoiceDate = DateTime.UtcNow, InvoiceStatus = (int)InvoiceStatus.Open, InvoiceLevyTotal = 0,
				InvoiceTaxTotal = 0, InvoiceBaseTotal = 0, InvoiceGrandTotal = 0, InvoiceAdditionalServiceTotal = 0, InvoiceDateSetRuleSetType = 0, InvoiceCloseRuleSetType = 0, InvoiceRuleDateCloseType = 0, InvoiceType = (int)InvoiceType.CustomerInvoiceServiceType }.Save();
			var helper = new ClientHelper();

			// Equipment numbers come back as the stored value and then count up: 500, then 501.
			Assert.Equal(new[] { "500", "501" }, new[] { ClientHelper.NextEquipmentTransactionNumber(client.IdClient), ClientHelper.NextEquipmentTransactionNumber(client.IdClient) });
			// 700 is in use, so the first invoice number is 701 and the next 702.
			Assert.Equal(new[] { "701", "702" }, new[] { helper.NextInvoiceNumber(client.IdClient, CustomerAgentLimit.Customer), helper.NextInvoiceNumber(client.IdClient, CustomerAgentLimit.Customer) });
		}

		#endregion

		#region Consignments

		[Fact]
		public void CopyConsignment_BooksANewConsignmentWithTheSameRoute()
		{
			Client client = NewClient();
			// The parent is booked with a quantity of 3, which the copy's row summaries must add
			// up to.
			Consignment parent = LoadConsignment(Book(client.IdClient, NewBooking("CP1", 3)).IdConsignment);

			ImportResultDto copy = ConsignmentHelper.CopyConsignment(parent, ConsignmentCreatedType.OfficeEntry);

			Assert.True(copy.IdConsignment > 0);
			Assert.NotEqual(parent.IdConsignment, copy.IdConsignment);
			Consignment con = LoadConsignment(copy.IdConsignment);
			Assert.NotEqual("CP1", con.ConsignmentNumber);
			Assert.Equal(parent.SenderIdSuburb, con.SenderIdSuburb);
			Assert.Equal(parent.ReceiverIdSuburb, con.ReceiverIdSuburb);
			Assert.Equal(ConsignmentCreatedType.OfficeEntry.ToInt(), con.ConsignmentCreatedType);
			Assert.Equal(3, Load<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))).Sum(r => r.Quantity));
		}

		[Fact]
		public void PickupConsolidationCancel_ClosesTheParentAndTakesItOffTheDevice()
		{
			Client client = NewClient();
			User driver = NewUser(client.IdClient);
			// Both children are booked as pickup requests and assigned to the driver's device
			// before they are consolidated under one parent.
			var children = new[] { "PX1", "PX2" }.Select(n => { var b = NewBooking(n); b.PickupRequest = "y"; return Book(client.IdClient, b).IdConsignment; }).ToList();
			foreach (long child in children)
				new ConsignmentOnDeviceHelper().AssignConsignmentToUser(child, driver.IdUser, driver.IdUser, client.IdClient, AssignConsignmentToUserAction.Mobile);
			long parent = ConsignmentHelper.CreatePickupConsolidationConsignment(children, client.IdClient, driver.IdUser);

			ConsignmentHelper.PickupConsolidationConsignmentCancel(parent, client.IdClient, Me);

			Assert.Equal(ConsignmentStatus.AdministrationComplete.ToString(), LoadConsignment(parent).ConsignmentStatus);
			// Every device assignment left for the parent must be Cancelled after the cancel.
			Assert.All(Load<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(parent))),
				d => Assert.Equal(ConsignmentOnDeviceStatus.Cancelled.ToInt(), d.Status));
		}

		[Fact]
		public void UnAssignAgentEmployee_TakesTheConsignmentOffTheDriverBackToCreated()
		{
			Client client = NewClient();
			User driver = NewUser(client.IdClient);
			long id = Book(client.IdClient, NewBooking("UA1")).IdConsignment;
			new ConsignmentOnDeviceHelper().AssignConsignmentToUser(id, driver.IdUser, Me, client.IdClient, AssignConsignmentToUserAction.Mobile);
			// Assigning puts the consignment in Assigned, the precondition for the unassign.
			Assert.Equal(ConsignmentStatus.Assigned.ToString(), LoadConsignment(id).ConsignmentStatus);

			// The consignment id is passed as a string; the call returns true when it unassigns.
			Assert.True(new ConsignmentHelper().UnAssignAgentEmployee(client.IdClient, id.ToString()));

			Assert.Equal(ConsignmentStatus.Created.ToString(), LoadConsignment(id).ConsignmentStatus);
			Assert.Equal(0, CountRows<ConsignmentOnDeviceCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id), c.Query.Status.Equal(ConsignmentOnDeviceStatus.Active.ToInt()))));
		}

		[Fact]
		public void BookingForALinkedCustomer_PutsItOnTheCustomersManifestAndHandsItToTheCustomer()
		{
			// The customer's name gets a random six-character suffix so the booking below, which
			// names the customer, matches only this client.
			Client client = NewClient(), customer = new Client { ClientName = "Customer " + Guid.NewGuid().ToString("N").Substring(0, 6), ClientSystemStatus = (int)ClientSystemStatus.Enabled };
			customer.Save();
			// An active link from the booking client to the customer must exist before booking.
			new ClientHelper().CreateClientLink(client.IdClient, customer.IdClient, CustomerClientMapStatus.Active, Me, 0);
			var booking = NewBooking("CU1");
			booking.CustomerName = customer.ClientName;

			// Booking under the customer's name sets the consignment's customer, puts it on a
			// Customer-type manifest and adds an agent map row with the consignment as the child.
			ImportResultDto result = Book(client.IdClient, booking);

			Assert.Equal(customer.IdClient, LoadConsignment(result.IdConsignment).ConsignCustomerIdClient);
			Assert.True(result.IdManifestCustomer > 0);
			var manifest = new Manifest();
			manifest.LoadByPrimaryKey(result.IdManifestCustomer);
			Assert.Equal(ManifestType.Customer.ToInt(), manifest.ManifestType);
			Assert.Equal(1, CountRows<ManifestConsignmentCollection>(c => c.Query.Where(c.Query.IdManifest.Equal(manifest.IdManifest), c.Query.IdConsignment.Equal(result.IdConsignment))));
			Assert.Equal(1, CountRows<ConsignmentAgentMapCollection>(c => c.Query.Where(c.Query.ChildIdConsignment.Equal(result.IdConsignment), c.Query.CustomerIdClient.Equal(customer.IdClient))));
		}

		[Fact]
		public void CompletePickupsStaffAssignmentMulti_EndsThePickupRequestOfAConsolidatingClient()
		{
			Client client = NewClient();
			// ConsolidatePickups set on in the client's mobile settings is the case this test
			// covers.
			new ClientMobileSettings { IdClient = client.IdClient, ClientModuleOtherSettingsDto = "{\"ConsolidatePickups\":true}" }.Save();
			var booking = NewBooking("PU1");
			booking.PickupRequest = "y";
			long id = Book(client.IdClient, booking).IdConsignment;
			Assert.True(LoadConsignment(id).IsPickupRequest);

			ConsignmentOnDeviceHelper.CompletePickupsStaffAssignmentMulti(client.IdClient, id.ToString(), Me);

			Consignment con = LoadConsignment(id);
			Assert.False(con.IsPickupRequest);
			// Ending the pickup request leaves the consignment waiting for automatic assignment.
			Assert.Equal((int)ConsignmentServiceStatus.PendingAutoAssignment, con.ConsignmentServiceStatus);
		}

		[Fact]
		public void InsertConsigmentImage_BuildsTheDevicePhotoOnceAFile()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("IMG1")).IdConsignment;
			var file = new FileLocation { FileLocationName = "pod.jpg", IdClient = client.IdClient, FileLocationCreatedDate = DateTime.UtcNow };
			file.Save();
			var dto = new RequestSendPodDataDto { serverIdConsignment = id };

			// The first call returns the image without saving it, so the test saves it before the
			// second call.
			ConsignmentImage image = ConsignmentHelper.InsertConsigmentImage(dto, client.IdClient, 0, DateTime.UtcNow, 0, 0, false, file.IdFileLocation, "dev-1");
			image.Save();
			// The same file and device again yields the saved row (same id), so only one image
			// exists per file.
			ConsignmentImage again = ConsignmentHelper.InsertConsigmentImage(dto, client.IdClient, 0, DateTime.UtcNow, 0, 0, false, file.IdFileLocation, "dev-1");

			Assert.Equal(image.IdConsignmentImage, again.IdConsignmentImage);
			Assert.Equal(ConsignmentImageType.Pod.ToDisplayName(), image.ConsignmentImageType);
			Assert.Equal(ConsignmentImageStatus.PendingExportCheck.ToString(), image.ConsignmentImageStatus);
			Assert.Equal(1, CountRows<ConsignmentImageCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id))));
		}

		[Fact]
		public void UpdateTaxiParentCounts_SumsTheOpenChildrensRowsOntoTheParent()
		{
			Client client = NewClient();
			// The parent is booked with quantity 1 and the children with 2, 3 and 4; the third
			// child is cancelled below.
			long parent = Book(client.IdClient, NewBooking("TX0", 1)).IdConsignment;
			var children = new[] { ("TX1", 2), ("TX2", 3), ("TX3", 4) }.Select(b => Book(client.IdClient, NewBooking(b.Item1, b.Item2)).IdConsignment).ToList();
			foreach (long child in children)
			{
				Consignment con = LoadConsignment(child);
				con.ConsignmentParentIdConsignment = parent;
				if (child == children[2])
					con.ConsignmentStatus = ConsignmentStatus.Cancelled.ToString();
				con.Save();
			}

			ConsignmentHelper.UpdateTaxiParentCounts(client.IdClient, parent);

			var rows = Load<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(parent), c.Query.ConsignmentRowSummaryStatus.Equal(ConsignmentItemStatus.Active.ToInt())));
			// Only the open children count: 2 + 3 = 5, in a single active row, so the cancelled
			// child's 4 and the parent's own booked 1 are not in it.
			Assert.Equal(5, rows.Sum(r => r.Quantity));
			Assert.Equal(1, rows.Count);
		}

		[Fact]
		public void UpdateManifestTotals_AddsUpTheRowsOfItsConsignments()
		{
			Client client = NewClient();
			long a = Book(client.IdClient, NewBooking("MT1", 2)).IdConsignment, b = Book(client.IdClient, NewBooking("MT2", 3)).IdConsignment;
			long idManifest = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper { IdClient = client.IdClient, IdUser = Me, IdConsigmentList = new List<long> { a, b },
				ManifestType = ManifestType.ConsignmentImport }).IdManifest;
			var manifest = new Manifest();
			manifest.LoadByPrimaryKey(idManifest);

			// UpdateManifestTotals sets the totals on the object passed in; the assertions read
			// that object without reloading it.
			ManifestHelper.UpdateManifestTotals(manifest);

			var rows = Load<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.In(a, b)));
			// Quantities 2 and 3 from the two bookings make 5, all counted as non-pallet skids.
			Assert.Equal(5, manifest.ManifestTotalQty);
			Assert.Equal(2, manifest.ManifestTotalConCount);
			// Each row's weight is WeightDecimal when set, otherwise Weight.
			Assert.Equal(rows.Sum(r => r.WeightDecimal ?? r.Weight), manifest.ManifestTotalWeight);
			Assert.Equal(5, manifest.ManifestTotalNonPalletSkids);
		}

		#endregion

		#region Export attempts

		/// <summary>
		/// The backoff depends on how long ago the first attempt was created: a failure at once
		/// stays in Stage1 and is retried now, after 30 minutes it moves to Stage2 with a retry 10
		/// minutes out, and after 15000 minutes it is Failed.
		/// </summary>
		[Theory]
		[InlineData(0, ExportAttemptProgress.Stage1, 0)]
		[InlineData(30, ExportAttemptProgress.Stage2, 10)]
		[InlineData(15000, ExportAttemptProgress.Failed, 0)]
		public void FailedExportAttempt_BacksOffByTheTimeSinceTheFirst(int minutesAgo, ExportAttemptProgress stage, int nextInMinutes)
		{
			// The current tick count serves as an export id no earlier run has used.
			long idExport = DateTime.UtcNow.Ticks;
			ExportAttemptDto dto = ExportHelper.GetCurrentExportState(ExportDataTypes.Pod, idExport, 0);
			var attempt = new ExportAttempts();
			attempt.LoadByPrimaryKey(dto.IdExportAttempt);
			// The attempt is backdated so the next failure is judged as having started that many
			// minutes ago.
			attempt.ExportAttemptCreated = DateTime.UtcNow.AddMinutes(-minutesAgo);
			attempt.Save();

			ExportHelper.UpdateExportAttempt(dto, false, "refused");

			attempt = new ExportAttempts();
			attempt.LoadByPrimaryKey(dto.IdExportAttempt);
			Assert.Equal(1, attempt.ExportAttemptCount);
			Assert.Equal(stage.ToInt(), attempt.ExportAttemptProgressState);
			Assert.Equal("refused", attempt.ExportLastAttemptNotes);
			if (stage != ExportAttemptProgress.Failed)
				Assert.InRange(attempt.ExportNextAttempt, DateTime.UtcNow.AddMinutes(nextInMinutes - 1), DateTime.UtcNow.AddMinutes(nextInMinutes + 1));
			else
				Assert.True(attempt.ExportNextAttempt > DateTime.UtcNow.AddYears(50));
			// Asking again after the failure returns the same attempt instead of opening a new
			// one.
			Assert.Equal(dto.IdExportAttempt, ExportHelper.GetCurrentExportState(ExportDataTypes.Pod, idExport, 0).IdExportAttempt);
		}

		[Fact]
		public void SuccessfulExportAttempt_IsMarkedSuccess()
		{
			ExportAttemptDto dto = ExportHelper.GetCurrentExportState(ExportDataTypes.Scans, DateTime.UtcNow.Ticks, 0);

			ExportHelper.UpdateExportAttempt(dto, true, "");

			var attempt = new ExportAttempts();
			attempt.LoadByPrimaryKey(dto.IdExportAttempt);
			Assert.Equal(ExportAttemptProgress.Success.ToInt(), attempt.ExportAttemptProgressState);
			// The overload without an id returns every attempt of the type, keyed by the export
			// row id and a suffix, here "_0" for the 0 passed when the attempt was opened.
			Assert.Equal(ExportAttemptProgress.Success, ExportHelper.GetCurrentExportState(ExportDataTypes.Scans)[$"{dto.ExportRowId}_0"].AttemptProgressState);
		}

		#endregion

		#region Report roll-ups

		[Fact]
		public void RollUpPeriods_SumsTheDailySummariesOfTheWeekIntoOneRow()
		{
			Client client = NewClient();
			DateTime monday = new DateTime(2024, 3, 4);
			// Daily rows on days 0, 3 and 7 from monday with quantities 2, 5 and 100, each with
			// ten times its quantity as weight.
			foreach (var (day, qty) in new[] { (0, 2), (3, 5), (7, 100) })
			{
				ReportConsignmentSummaryData daily = ReportHelper.GetReportConsignmentSummaryRow(client.IdClient, monday.AddDays(day), ReportSummaryDataType.ConsignmentQtyPriceValues_ConsignmentDate,
					ReportSummaryPeriodType.Daily, new ReportSummaryConsignmentDataHelperDto(5, 6, 7));
				daily.ReportSummaryConsignmentQty = qty;
				daily.ReportSummaryConsignmentWeight = qty * 10;
				daily.Save();
			}

			// Rolling up twice must leave one weekly row, which Single below checks.
			ReportHelper.RollUpPeriods(client.IdClient, monday, ReportSummaryPeriodType.Weekly);
			ReportHelper.RollUpPeriods(client.IdClient, monday, ReportSummaryPeriodType.Weekly);

			var weekly = Load<ReportConsignmentSummaryDataCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient),
				c.Query.ReportSummaryPeriodType.Equal(ReportSummaryPeriodType.Weekly.ToInt()))).Single();
			Assert.Equal(monday, weekly.ReportSummaryDate);
			// Only days 0 and 3 are in the week: 2 + 5 = 7, and 20 + 50 = 70 weight; day 7 falls
			// in the next week.
			Assert.Equal(7, weekly.ReportSummaryConsignmentQty);
			Assert.Equal(70, weekly.ReportSummaryConsignmentWeight);
		}

		#endregion

		#region SMS delivery reports

		[Fact]
		public void LodgeSmsApiCallback_CompletesTheSmsAndChargesItsUnits()
		{
			Client client = NewClient();
			DortaNixRateHelper.GetClientDortanixRates(client.IdClient, DateTime.UtcNow.Date);
			// After the rates are read, the client gets 10 in SMS credit; the rate read next is
			// used for the expected charges.
			DortaNixRateHelper.ApplySmsCredit(client.IdClient, 10m);
			decimal rate = DortaNixRateHelper.GetClientDortanixRates(client.IdClient, DateTime.UtcNow.Date).DortanixSmsRate.GetValueOrDefault();
			string providerId = "cb" + Guid.NewGuid().ToString("N").Substring(0, 8);
			var sms = new SmsSent { IdClient = client.IdClient, SmsProviderId = providerId, SmsSentStatus = SmsSentStatus.PendingAck.ToInt(), SmsSentCreatedDate = DateTime.UtcNow,
				SmsSentBody = "hi", SmsSentPhone = "+61400000000", SmsProvider = (int)SmsProvider.SmsApi, SmsTableLinkType = 0 };
			sms.Save();

			// The callback carries parallel comma-separated lists: the saved SMS's id with
			// DELIVERED and 2 points, and an id no SMS has, which must not stop the first from
			// being processed.
			SmsAccountHelper.LodgeSmsApiCallback(new SmsApiCallbackDto { MsgId = providerId + ",unknown", status = "DELIVERED,FAILED", points = "2,1" });

			long idSms = sms.IdSmsSent;
			sms = new SmsSent();
			sms.LoadByPrimaryKey(idSms);
			Assert.Equal(SmsSentStatus.Complete.ToInt(), sms.SmsSentStatus);
			Assert.Equal(2, sms.SmsUnitsCharged);
			// The client is charged points times rate, 2 × rate, and that amount comes off the
			// credit of 10.
			Assert.Equal(2 * rate, sms.SmsClientCharged);
			Assert.Equal(10m - 2 * rate, DortaNixRateHelper.GetClientDortanixRates(client.IdClient, DateTime.UtcNow.Date).DortanixSmsBalance);
			Assert.Equal("Callback: DELIVERED", Load<SmsSentLogCollection>(c => c.Query.Where(c.Query.IdSmsSent.Equal(sms.IdSmsSent))).Single().SmsSentLogNote);
		}

		#endregion

		#region Tickets

		[Fact]
		public void AssignThenClose_StampsTheTicketAndNotesEachStep()
		{
			Client client = NewClient();
			User agent = NewUser(client.IdClient, "Desk");
			CustomerServiceTicket ticket = CustomerServiceTicketHelper.CreateTicket(client.IdClient, agent.IdUser, "Lost parcel", CustomerServiceTicketType.PhoneQuery, false, 0,
				CustomerServiceTicketPriority.Medium, CustomerServiceTicketTable.Consignment, 0, 0, 0, "Bob", "b@x.test", "", "", "");
			var notes = new CustomerServiceTicketNotesQuery();
			notes.Where(notes.IdCustomerServiceTicket == ticket.IdCustomerServiceTicket);
			// Creating the ticket writes its notes through a path the test has to poll, so it
			// waits for at least two before taking the count.
			Eventually(() => notes.GetRecordCount() >= 2);
			long before = notes.GetRecordCount();

			// Assigning to a user from another client returns false; the ticket stays unassigned.
			Assert.False(CustomerServiceTicketHelper.AssignCustomerServiceTicket(ticket, NewUser(NewClient().IdClient).IdUser));
			Assert.True(CustomerServiceTicketHelper.AssignCustomerServiceTicket(ticket, agent.IdUser));
			CustomerServiceTicketHelper.UpdateStatus(ticket, CustomerServiceTicketStatus.Closed.ToInt(), agent.IdUser, 0);

			var saved = new CustomerServiceTicket();
			saved.LoadByPrimaryKey(ticket.IdCustomerServiceTicket);
			Assert.Equal(agent.IdUser, saved.CustomerServiceTicketAssignedIdUser);
			Assert.NotNull(saved.CustomerServiceTicketAssignedTime);
			Assert.Equal(CustomerServiceTicketStatus.Closed.ToInt(), saved.CustomerServiceTicketStatus);
			Assert.Equal(agent.IdUser, saved.CustomerServiceTicketClosedByIdUser);
			// The open time in hours must be above zero once the ticket is closed.
			Assert.True(saved.CustomerServiceTicketOpenTimeHours > 0);
			// After the failed assignment, the assignment and the close, exactly two more notes
			// exist.
			Assert.True(Eventually(() => notes.GetRecordCount() == before + 2));
		}

		#endregion

		#region Fleet and warehouse

		[Fact]
		public void UpdateVehicleLastServiced_TakesTheLatestServiceAndOdometer()
		{
			Client client = NewClient();
			var vehicle = new Vehicle { IdClient = client.IdClient, VehicleName = "Van", VehicleStatus = (int)VehicleStatus.Active, VehicleCreatedDate = DateTime.UtcNow, VehicleCurrentOdometer = "1000" };
			vehicle.Save();
			// Two services, 30 and 10 days ago, and a repair 2 days ago with the highest odometer
			// reading.
			foreach (var (daysAgo, odometer, type) in new[] { (30, "5000", VehicleMaintenanceType.Service), (10, "9000", VehicleMaintenanceType.Service), (2, "9500", VehicleMaintenanceType.Repair) })
				new VehicleMaintenance { IdVehicle = vehicle.IdVehicleInfo, VehicleMaintenanceStatus = VehicleMaintenanceStatus.Active.ToInt(), VehicleMaintenanceType = type.ToInt(),
					VehicleMaintenanceDateTime = DateTime.UtcNow.Date.AddDays(-daysAgo), VehicleMaintenanceOdometer = odometer }.Save();

			VehicleHelper.UpdateVehicleLastServiced(vehicle.IdVehicleInfo);

			vehicle = new Vehicle();
			// The vehicle is found again through its client; Single also shows no second vehicle
			// was created.
			vehicle.LoadByPrimaryKey(Load<VehicleCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient))).Single().IdVehicleInfo);
			// The latest Service sets last serviced and its odometer; the later Repair counts only
			// as work performed.
			Assert.Equal(DateTime.UtcNow.Date.AddDays(-10), vehicle.VehicleLastServiced);
			Assert.Equal("9000", vehicle.VehicleLastServiceOdometer);
			Assert.Equal(DateTime.UtcNow.Date.AddDays(-2), vehicle.VehicleLastWorkPerformed);
			// The current odometer moves from 1000 to 9500, the reading of the latest maintenance
			// record.
			Assert.Equal("9500", vehicle.VehicleCurrentOdometer);
		}

		[Fact]
		public void CheckWarehouseDefaultLocations_MakesABinPerAislePositionAndHeightOnce()
		{
			Client client = NewClient();
			var warehouse = new Warehouse { IdClient = client.IdClient, WarehouseTitle = "Main" };
			warehouse.Save();
			// The aisle list is pipe-delimited (a and b), with two positions and one height level,
			// so 2 × 2 × 1 = 4 bins.
			var zone = new WarehouseZone { IdClient = client.IdClient, IdWarehouse = warehouse.IdWarehouse, WarehouseZoneAisleList = "|a|b|", WarehouseZoneMaxPosition = 2, WarehouseZoneMaxHeight = 1 };
			zone.Save();

			WarehouseHelper.CheckWarehouseDefaultLocations(client.IdClient, zone.IdWarehouseZone, Me);
			// The second run must find the bins already there and add none.
			WarehouseHelper.CheckWarehouseDefaultLocations(client.IdClient, zone.IdWarehouseZone, Me);

			var bins = Load<WarehouseBinCollection>(c => c.Query.Where(c.Query.IdWarehouseZone.Equal(zone.IdWarehouseZone)));
			// Titles are the aisle in upper case, then position and height as two digits; they are
			// sorted because the stored order is not checked.
			Assert.Equal(new[] { "A-01-01", "A-02-01", "B-01-01", "B-02-01" }, bins.Select(b => b.WarehouseBinTitle).OrderBy(t => t));
			Assert.All(bins, b => Assert.Equal(warehouse.IdWarehouse, b.IdWarehouse));
		}

		#endregion
	}
}
