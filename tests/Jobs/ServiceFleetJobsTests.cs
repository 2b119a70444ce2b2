/*
 * Database tests for customer-service tickets, alerts, documents and notes, driver devices and the
 * lists synced to them, vehicle odometer, fuel and form rules, the driver's daily summary,
 * equipment balances and vehicle warehouses. It ends with tests of file and text tools that need
 * no database. Each database test works under a fresh client from JobData.NewClient. Where a
 * helper writes its rows later, the test polls with JobData.Eventually before asserting exact
 * counts. Image tests write throwaway PNG and PDF files under Consts.BaseTEMPFolderPath.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.Mobile;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Tools;
using Xunit;

namespace Backend.Tests.Jobs
{
	/// <summary>Customer-service tickets, notes and alerts, devices, vehicles and forms, equipment and warehouse, tools.</summary>
	[Collection("Database")]
	public class ServiceFleetJobsTests
	{
		/// <summary>
		/// Taking the fixture makes xUnit set up the shared database before any test here runs;
		/// nothing else is needed.
		/// </summary>
		public ServiceFleetJobsTests(DatabaseFixture database)
		{
		}

		/// <summary>
		/// A saved user of its own, so device, summary and form rows belong to this test alone.
		/// </summary>
		private static long NewUser(string firstName)
		{
			var user = new User { UserFirstName = firstName, UserLastName = "Driver" };
			user.Save();
			return user.IdUser;
		}

		/// <summary>
		/// An active vehicle of the given client, the kind the CRC, odometer and warehouse helpers
		/// act on.
		/// </summary>
		private static Vehicle NewVehicle(long idClient, string name)
		{
			var vehicle = new Vehicle { IdClient = idClient, VehicleName = name, VehicleStatus = (int)VehicleStatus.Active, VehicleCreatedDate = DateTime.UtcNow };
			vehicle.Save();
			return vehicle;
		}

		#region Customer-service tickets

		/// <summary>
		/// Creating a ticket gives it an id and a number, and a lookup by number trims surrounding
		/// spaces. Two notes are written for it.
		/// </summary>
		[Fact]
		public void CreateTicketNumbersItAndWritesItsNotes()
		{
			long c = JobData.NewClient("Tickets").IdClient;
			var con = new Consignment { IdClient = c, ConsignmentNumber = "T56-" + c, ConsignmentDate = DateTime.UtcNow, ConsignmentCreatedDate = DateTime.UtcNow };
			con.Save();

			CustomerServiceTicket ticket = CustomerServiceTicketHelper.CreateTicket(c, Consts.SystemIdUser, "Where is T1?", CustomerServiceTicketType.PhoneQuery, false, 0,
				CustomerServiceTicketPriority.Medium, CustomerServiceTicketTable.Consignment, con.IdConsignment, 0, 0, "Bob", "b@x.test", "", "", "");

			Assert.True(ticket.IdCustomerServiceTicket > 0);
			Assert.False(string.IsNullOrEmpty(ticket.CustomerServiceTicketNumber));
			Assert.Equal(ticket.IdCustomerServiceTicket, CustomerServiceTicketHelper.GetIdCustomerServiceTicket(c, " " + ticket.CustomerServiceTicketNumber + " "));
			var notes = new CustomerServiceTicketNotesQuery();
			notes.Where(notes.IdCustomerServiceTicket == ticket.IdCustomerServiceTicket);
			// The notes may land after CreateTicket returns, so the test waits for at least two
			// and then pins the count at exactly two.
			JobData.Eventually(() => notes.GetRecordCount() >= 2);
			Assert.Equal(2, notes.GetRecordCount());
		}

		/// <summary>
		/// Repeated tickets from the system user return the same ticket. Each call by an ordinary
		/// user makes a new ticket with a different number.
		/// </summary>
		[Fact]
		public void SystemUserGetsTheSameTicketWithin12HoursOtherUsersANewOne()
		{
			long c = JobData.NewClient("TicketDup").IdClient;
			long user = NewUser("Desk");
			Func<long, CustomerServiceTicket> create = idUser => CustomerServiceTicketHelper.CreateTicket(c, idUser, "Damaged", CustomerServiceTicketType.WebQuery, false, 0,
				CustomerServiceTicketPriority.Low, CustomerServiceTicketTable.Consignment, 0, 0, 0, "", "", "", "", "");

			CustomerServiceTicket first = create(Consts.SystemIdUser);
			CustomerServiceTicket again = create(Consts.SystemIdUser);
			CustomerServiceTicket byUser1 = create(user);
			CustomerServiceTicket byUser2 = create(user);

			Assert.Equal(first.IdCustomerServiceTicket, again.IdCustomerServiceTicket);
			Assert.NotEqual(byUser1.IdCustomerServiceTicket, byUser2.IdCustomerServiceTicket);
			Assert.NotEqual(byUser1.CustomerServiceTicketNumber, byUser2.CustomerServiceTicketNumber);
		}

		/// <summary>
		/// The linked consignment is flagged for a price check only when the client has the price
		/// module on; an unset flag counts as false.
		/// </summary>
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void LinkedConsignmentIsFlaggedForPriceCheckOnlyWithThePriceModule(bool priceModule)
		{
			long c = JobData.NewClient("TicketPrice").IdClient;
			if (priceModule)
				ClientSettingsHelper.SetBool(c, ClientSettingsNames.EnablePriceModuleModule, true);
			var con = new Consignment { IdClient = c, ConsignmentNumber = "P56-" + c, ConsignmentDate = DateTime.UtcNow, ConsignmentCreatedDate = DateTime.UtcNow };
			con.Save();

			CustomerServiceTicketHelper.CreateTicket(c, Consts.SystemIdUser, "Price?", CustomerServiceTicketType.PhoneQuery, false, 0,
				CustomerServiceTicketPriority.Medium, CustomerServiceTicketTable.Consignment, con.IdConsignment, 0, 0, "", "", "", "", "");

			var loaded = new Consignment();
			loaded.LoadByPrimaryKey(con.IdConsignment);
			Assert.Equal(priceModule, loaded.ConsignmentPriceCheck.GetValueOrDefault(false));
		}

		#endregion

		#region Notes, files, documents and alerts

		/// <summary>
		/// A second alert for the same client, type and record id is dropped and the first note
		/// kept, while record 58 gets its own. Clearing with a different client id leaves the alert
		/// Active; clearing under its own client marks it Completed.
		/// </summary>
		[Fact]
		public void AlertIsInsertedOnceAnHourPerRecordAndCleared()
		{
			long c = JobData.NewClient("Alerts").IdClient;

			AlertHelper.InsertAlert(c, AlertType.AuthToLeaveAdded, 57, 0, "check");
			AlertHelper.InsertAlert(c, AlertType.AuthToLeaveAdded, 57, 0, "check again");
			AlertHelper.InsertAlert(c, AlertType.AuthToLeaveAdded, 58, 0, "other record");

			var alerts = new AlertCollection();
			alerts.Query.Where(alerts.Query.IdClient == c);
			alerts.Query.OrderBy(alerts.Query.IdAlert.Ascending);
			alerts.Query.Load();
			// "check again" must not appear: the repeat for record 57 was not inserted.
			Assert.Equal(new[] { "check", "other record" }, alerts.Select(a => a.AlertNote).ToArray());

			AlertHelper.ClearAlert(c + 1000, Consts.SystemIdUser, alerts[0].IdAlert);
			AlertHelper.ClearAlert(c, Consts.SystemIdUser, alerts[1].IdAlert);
			var first = new Alert();
			first.LoadByPrimaryKey(alerts[0].IdAlert);
			var second = new Alert();
			second.LoadByPrimaryKey(alerts[1].IdAlert);
			Assert.Equal((int)AlertStatus.Active, first.AlertStatus);
			Assert.Equal((int)AlertStatus.Completed, second.AlertStatus);
		}

		/// <summary>
		/// The DTO supplies a path and id for a new file, and the text is written there before
		/// linking. Using 4242 + c as the record id keeps this client's documents apart, so the
		/// count and the listed file's content refer to this one document.
		/// </summary>
		[Fact]
		public void DocumentIsAddedAndListed()
		{
			long c = JobData.NewClient("Docs").IdClient;
			var file = new FileLocationDto(UserSecurityDto.GetCurrentUser(), "pod.txt", true, c);
			File.WriteAllText(file.FullPath, "pod");
			long idFile = file.IdFileLocation;

			bool added = DocumentHelper.AddDocument(new DocumentAddDto(idFile, 4242 + c, "Consignment", DocumentTags.ConsignmentOrginalCustomerLabel, Consts.SystemIdUser, c));

			Assert.True(added);
			Assert.Equal(1, DocumentHelper.GetDocumentsCount(4242 + c, "Consignment"));
			List<FileLocationDto> docs = DocumentHelper.GetDocuments(4242 + c, "Consignment", UserSecurityDto.GetCurrentUser());
			Assert.Equal("pod", File.ReadAllText(docs.Single().FullPath));
		}

		/// <summary>
		/// Adding an identical cardfile comment twice still returns true but stores one row. The
		/// vehicle note and the user-created invoice comment are each stored once, the latter
		/// marked private.
		/// </summary>
		[Fact]
		public void NotesAreSavedOnceEach()
		{
			long c = JobData.NewClient("Notes").IdClient;
			Vehicle vehicle = NewVehicle(c, "Van 57");
			var invoice = new Invoice { IdClient = c, InvoiceGrandTotal = 0m, InvoiceBaseTotal = 0m, InvoiceDate = DateTime.UtcNow };
			invoice.Save();

			Assert.True(CardfileNoteHelper.AddComment(c, CardfileEntityType.Customer, CardfileNoteType.UserCreated, "Call before delivery", Consts.SystemIdUser, DateTime.UtcNow));
			Assert.True(CardfileNoteHelper.AddComment(c, CardfileEntityType.Customer, CardfileNoteType.UserCreated, "Call before delivery", Consts.SystemIdUser, DateTime.UtcNow));
			Assert.True(VehicleNoteHelper.AddComment(vehicle.IdVehicleInfo, VehicleNoteType.UserCreated, "Tyres", Consts.SystemIdUser, DateTime.UtcNow));
			Assert.True(InvoiceCommentHelper.AddComment(invoice.IdInvoice, InvoiceCommentType.UserCreated, "Paid late", Consts.SystemIdUser, DateTime.UtcNow));

			var cardfile = new CardfileNotesQuery();
			cardfile.Where(cardfile.CardfileId == c, cardfile.CardfileEntityType == (int)CardfileEntityType.Customer);
			var vehicleNotes = new VehicleNotesQuery();
			vehicleNotes.Where(vehicleNotes.IdVehicle == vehicle.IdVehicleInfo);
			var invoiceComments = new InvoiceCommentQuery();
			invoiceComments.Where(invoiceComments.IdInvoice == invoice.IdInvoice, invoiceComments.InvoiceCommentIsPrivate == true);
			Assert.Equal(1, cardfile.GetRecordCount());
			Assert.Equal(1, vehicleNotes.GetRecordCount());
			Assert.Equal(1, invoiceComments.GetRecordCount());
		}

		/// <summary>
		/// Returns the new link's id; the link holds file location 77 and is Active.
		/// </summary>
		[Fact]
		public void FileIsLinkedToACardfile()
		{
			long c = JobData.NewClient("CardFile").IdClient;

			long id = CardfileNoteHelper.AddFileToCardfile(c, CardfileEntityType.Customer, c, Consts.SystemIdUser, 77, "Contract", "signed");

			var link = new CardfileFileLinks();
			Assert.True(link.LoadByPrimaryKey(id));
			Assert.Equal(77, link.IdFileLocation);
			Assert.Equal((int)CardfileFileLinkStatus.Active, link.CardfileFileLinkStatus);
		}

		#endregion

		#region Driver device registration and CRC sync

		/// <summary>
		/// A second registration with the same serial, client and user updates the first device
		/// instead of adding one. Name and version come from the second DTO, the GMS flag reads
		/// true and the map flag null.
		/// </summary>
		[Fact]
		public void DeviceIsRegisteredOnceAndUpdated()
		{
			long c = JobData.NewClient("Devices").IdClient;
			long driver = NewUser("Dev");

			Device first = new DeviceHelper().GetSetDevice(new DeviceDto("SN58-" + c, "Zebra", "TC52", 10, true), c, driver);
			Device again = new DeviceHelper().GetSetDevice(new DeviceDto("SN58-" + c, "Zebra", "TC52 renamed", 11, "play", false, "y", ""), c, driver);

			Assert.Equal(first.IdDevice, again.IdDevice);
			var loaded = new Device();
			loaded.LoadByPrimaryKey(first.IdDevice);
			Assert.Equal("TC52 renamed", loaded.DeviceName);
			Assert.Equal(11, loaded.DeviceCurrentVersion);
			Assert.True(loaded.DeviceGoogleGmsInstalled);
			Assert.Null(loaded.DeviceGoogleMapInstalled);
		}

		/// <summary>
		/// The shared serial "unknown" gets one device per user, while an empty serial registers
		/// nothing and returns null.
		/// </summary>
		[Fact]
		public void SharedSerialGetsOneDevicePerUserAndEmptySerialNone()
		{
			long c = JobData.NewClient("DevShared").IdClient;

			Device a = new DeviceHelper().GetSetDevice(new DeviceDto("unknown", "Acme", "A", 1, true), c, NewUser("A"));
			Device b = new DeviceHelper().GetSetDevice(new DeviceDto("unknown", "Acme", "B", 1, true), c, NewUser("B"));

			Assert.NotEqual(a.IdDevice, b.IdDevice);
			Assert.Null(new DeviceHelper().GetSetDevice(new DeviceDto("", "Acme", "C", 1, true), c, 1));
		}

		/// <summary>
		/// Of three consignments, the list holds only the one that is Assigned with an Active
		/// on-device row. The completed one and the one whose row is Cancelled are left out.
		/// </summary>
		[Fact]
		public void BaseConsignmentDataHoldsTheDriversConsignmentsOnDevice()
		{
			long c = JobData.NewClient("Crc").IdClient;
			long driver = NewUser("Crc");
			var onDevice = new Consignment { IdClient = c, ConsignmentNumber = "D58-" + c, ConsignmentDate = DateTime.UtcNow, ConsignmentCreatedDate = DateTime.UtcNow, ConsignmentStatus = ConsignmentStatus.Assigned.ToString() };
			onDevice.Save();
			var completed = new Consignment { IdClient = c, ConsignmentNumber = "X58-" + c, ConsignmentDate = DateTime.UtcNow, ConsignmentCreatedDate = DateTime.UtcNow, ConsignmentStatus = ConsignmentStatus.Completed.ToString() };
			completed.Save();
			var removed = new Consignment { IdClient = c, ConsignmentNumber = "R58-" + c, ConsignmentDate = DateTime.UtcNow, ConsignmentCreatedDate = DateTime.UtcNow, ConsignmentStatus = ConsignmentStatus.Assigned.ToString() };
			removed.Save();
			new ConsignmentOnDevice { IdClient = c, IdUser = driver, IdConsignment = onDevice.IdConsignment, Status = (int)ConsignmentOnDeviceStatus.Active }.Save();
			new ConsignmentOnDevice { IdClient = c, IdUser = driver, IdConsignment = completed.IdConsignment, Status = (int)ConsignmentOnDeviceStatus.Active }.Save();
			new ConsignmentOnDevice { IdClient = c, IdUser = driver, IdConsignment = removed.IdConsignment, Status = (int)ConsignmentOnDeviceStatus.Cancelled }.Save();

			ConsignmentCollection list = new ConsignmentHelper().GetCurrentBaseConsignmentDataCrc(driver, c);

			Assert.Equal(new[] { onDevice.IdConsignment }, list.Select(x => x.IdConsignment).ToArray());
		}

		/// <summary>
		/// The new client's only vehicle is Active, so the list must hold exactly that vehicle.
		/// </summary>
		[Fact]
		public void VehicleCrcListHoldsTheClientsActiveVehicles()
		{
			long c = JobData.NewClient("VehCrc").IdClient;
			Vehicle vehicle = NewVehicle(c, "Van 58");

			VehicleCollection list = VehicleHelper.GetCurrentVehicleDataCrc(c);

			Assert.Equal(new[] { vehicle.IdVehicleInfo }, list.Select(v => v.IdVehicleInfo).ToArray());
		}

		#endregion

		#region Vehicles, forms and the driver's daily summary

		/// <summary>
		/// The first reading 12345 is stored. The lower 12000 is refused, and so is 99999 sent
		/// under another client id. One vehicle note is written, for the accepted reading only,
		/// after a delay, hence the wait.
		/// </summary>
		[Fact]
		public void OdometerReadingIsTakenAndALowerOneRefused()
		{
			long c = JobData.NewClient("Odo").IdClient;
			Vehicle vehicle = NewVehicle(c, "Van 59");
			DateTime now = DateTime.UtcNow;

			VehicleHelper.UpdateVehicleOdomenter(c, vehicle.IdVehicleInfo, "12345", now.AddHours(-2));
			VehicleHelper.UpdateVehicleOdomenter(c, vehicle.IdVehicleInfo, "12000", now.AddHours(-1));
			VehicleHelper.UpdateVehicleOdomenter(c + 1000, vehicle.IdVehicleInfo, "99999", now);

			var loaded = new Vehicle();
			loaded.LoadByPrimaryKey(vehicle.IdVehicleInfo);
			Assert.Equal("12345", loaded.VehicleCurrentOdometer);
			var notes = new VehicleNotesQuery();
			notes.Where(notes.IdVehicle == vehicle.IdVehicleInfo);
			JobData.Eventually(() => notes.GetRecordCount() > 0);
			Assert.Equal(1, notes.GetRecordCount());
		}

		[Fact]
		public void CostStatsTakeNoThreeMonthDistanceFromASingleRecentFill()
		{
			long c = JobData.NewClient("Fuel").IdClient;
			Vehicle vehicle = NewVehicle(c, "Van Fuel");
			foreach (var fill in new[] { new { Months = -5, Odometer = "10000", Cost = 100m, Volume = 50m }, new { Months = -1, Odometer = "12000", Cost = 80m, Volume = 40m } })
			{
				var fuel = new VehicleFuel { IdVehicle = vehicle.IdVehicleInfo, VehicleFuelDate = DateTime.Today.AddMonths(fill.Months), VehicleFuelCost = fill.Cost, VehicleFuelVolume = fill.Volume, VehicleFuelStatus = (int)VehicleFuelStatus.Active };
				// The odometer is set through its column name as text.
				fuel.SetColumn("VehicleFuelOdometer", fill.Odometer);
				fuel.Save();
			}

			VehicleHelper.UpdateVehicleCostStats(vehicle.IdVehicleInfo);

			var loaded = new Vehicle();
			loaded.LoadByPrimaryKey(vehicle.IdVehicleInfo);
			// 90 L over 2000 km is 4.5 per 100; one fill in the last three months gives no distance of its own.
			Assert.Equal(4.5m, loaded.VehicleFuelConsumptionTotal);
			// The three-month cost per distance is likewise zero, since that window holds only the
			// one fill.
			Assert.Equal(0m, loaded.VehicleFuelConsumption3mths);
			Assert.Equal(0m, loaded.VehicleFuelCostPerDistance3Mths);
		}

		/// <summary>
		/// A login and, twenty minutes later, a logout by the same driver give one summary row. Its
		/// last activity is Logout and its start is the login time within a second. Each write is
		/// awaited before the next activity is sent, so the logout updates the row the login made.
		/// </summary>
		[Fact]
		public void ActivityWritesTheDriversDailySummary()
		{
			long c = JobData.NewClient("Daily").IdClient;
			long driver = NewUser("Daily");
			// Midday in the client's zone and in the past (a later time is taken as now), so that login and logout fall on the same local day at any hour of the run.
			DateTime start = DateTime.UtcNow.AddHours(-1).Date.AddHours(1);

			UserDailySummaryHelper.InsertActivity(c, driver, UserLastActivityType.Login, start);
			var query = new UserDailySummaryQuery();
			query.Where(query.IdUser == driver, query.IdClient == c);
			JobData.Eventually(() => query.GetRecordCount() > 0);
			UserDailySummaryHelper.InsertActivity(c, driver, UserLastActivityType.Logout, start.AddMinutes(20));
			JobData.Eventually(() => { var s = new UserDailySummaryCollection(); s.Load(query); return s.Count > 0 && s[0].UserLastActivityType == (int)UserLastActivityType.Logout; });

			var summaries = new UserDailySummaryCollection();
			summaries.Load(query);
			Assert.Single(summaries);
			Assert.Equal((int)UserLastActivityType.Logout, summaries[0].UserLastActivityType);
			Assert.Equal(start, summaries[0].UserStartTime.Value, TimeSpan.FromSeconds(1));
		}

		/// <summary>
		/// A daily vehicle form due on login is offered only once the vehicle monitor module is
		/// enabled. The driver is then told to complete it ("forceToComplete").
		/// </summary>
		[Fact]
		public void VehicleFormsNeedTheVehicleModule()
		{
			long c = JobData.NewClient("Forms").IdClient;
			long driver = NewUser("Forms");
			Vehicle vehicle = NewVehicle(c, "Van F");
			var form = new Form { IdClient = c, FormStatus = (int)FormStatus.Active, FormMedium = (int)FormMedium.MobileApp, FormBasedOnType = (int)FormBasedOnType.Vehicle,
				FormEventType = (int)FormEventType.DeviceLogin, FormCompletedFreqency = (int)FormCompletedFreqency.Daily, FormCrc = "abc", FormRequiredLogic = "" };
			form.Save();

			ResponseFormDatauserInfoDto refused = FormHelper.GetGetFormUserInfoDto(c, driver, vehicle.IdVehicleInfo, true);
			ClientSettingsHelper.SetBool(c, ClientSettingsNames.EnableVehicleMonitorModule, true);
			// The module flag is cached per client, so the entry is removed for the second call to
			// read the setting just made.
			CacheGlobal.Instance.RemoveCachedItem(CacheKeys.VehicleControlModuleEnabled, c.ToString());
			ResponseFormDatauserInfoDto allowed = FormHelper.GetGetFormUserInfoDto(c, driver, vehicle.IdVehicleInfo, true);

			Assert.True(refused.formList == null || refused.formList.Count == 0);
			FormDataUserInfoDto due = Assert.Single(allowed.formList);
			Assert.Equal(form.IdForm, due.idForm);
			Assert.Equal("forceToComplete", due.formUserInfoType);
		}

		#endregion

		#region Equipment and warehouse

		/// <summary>
		/// Balances are run in date order at address point 60: +25, -10, -4, +7 gives 25, 15, 11
		/// and 18. So the transfer's closing balance is 18 and the recent give's is 11.
		/// </summary>
		[Fact]
		public void ClosingBalancesRunInTimeOrder()
		{
			long c = JobData.NewClient("Pallets").IdClient;
			var type = new EquipmentType { IdClient = c, EquipmentName = "Pallet", EquipmentRequiresRefNumber = false };
			type.Save();
			DateTime now = DateTime.UtcNow;
			Func<EquipmentTransactionAssignmentType, int, DateTime, EquipmentTransaction> add = (kind, count, when) =>
			{
				var t = new EquipmentTransaction { IdClient = c, IdEquipmentType = type.IdEquipmentType, EquipmentTransactionIdAddressPoint = 60, EquipmentTransactionCount = count,
					EquipmentTransactionAssignmentType = (int)kind, EquipmentTransactionCreatedDate = when, EquipmentTransactionClosingBalance = 0, EquipmentTransactionType = (int)EquipmentTransactionType.AddressPointConsignmentRelated, EquipmentTransactionExportCheckType = 0, EquipmentTransactionOrginalQty = count, EquipmentTransactionStatus = (int)EquipmentTransactionStatus.Complete };
				t.Save();
				return t;
			};
			// Received and transfer-from counts add to the balance, given counts subtract, as the
			// traced totals show.
			add(EquipmentTransactionAssignmentType.ReceivedFromEntity, 25, now.AddDays(-60));
			add(EquipmentTransactionAssignmentType.GivenToEntity, 10, now.AddDays(-45));
			var given = add(EquipmentTransactionAssignmentType.GivenToEntity, 4, now.AddDays(-2));
			var received = add(EquipmentTransactionAssignmentType.TransferFromEntity, 7, now.AddDays(-1));

			EquipmentTransactionHelper.UpdateClosingBalances(type.IdEquipmentType, 60, c, false, now);

			given.LoadByPrimaryKey(given.IdEquipmentTransaction);
			received.LoadByPrimaryKey(received.IdEquipmentTransaction);
			Assert.Equal(11, given.EquipmentTransactionClosingBalance);
			Assert.Equal(18, received.EquipmentTransactionClosingBalance);
		}

		/// <summary>
		/// Turning the vehicle's warehouse on creates exactly one warehouse titled after the
		/// vehicle. Turning it off cancels that same row.
		/// </summary>
		[Fact]
		public void VehicleWarehouseIsCreatedAndCancelled()
		{
			long c = JobData.NewClient("Warehouse").IdClient;
			Vehicle vehicle = NewVehicle(c, "Truck W");

			WarehouseHelper.UpdateWarehouseVehicle(c, vehicle.IdVehicleInfo, Consts.SystemIdUser, true);
			var query = new WarehouseQuery();
			query.Where(query.IdClient == c, query.IdVehicle == vehicle.IdVehicleInfo);
			var created = new WarehouseCollection();
			created.Load(query);
			WarehouseHelper.UpdateWarehouseVehicle(c, vehicle.IdVehicleInfo, Consts.SystemIdUser, false);
			var cancelled = new Warehouse();
			cancelled.LoadByPrimaryKey(created.Single().IdWarehouse);

			Assert.Equal("Truck W", created[0].WarehouseTitle);
			Assert.Equal((int)WarehouseStatus.Cancelled, cancelled.WarehouseStatus);
		}

		#endregion

		#region Image, PDF, signature and text tools

		/// <summary>
		/// The head and title and the script with its content are removed, &lt;p&gt; and &lt;br&gt;
		/// become newlines, and &amp;amp; is decoded.
		/// </summary>
		[Fact]
		public void HtmlBecomesPlainText()
		{
			Assert.Equal("\nHi\nthere & you", HtmlToPlainTextTool.Execute("<head><title>x</title></head><p>Hi<br>there &amp; <script>alert(1)</script>you</p>"));
		}

		/// <summary>
		/// The escaped tags decode to literal text and are not stripped as markup.
		/// </summary>
		[Fact]
		public void HtmlEscapedMarkupStaysAsText()
		{
			Assert.Equal("Type <b> for bold", HtmlToPlainTextTool.Execute("Type &lt;b&gt; for bold"));
		}

		/// <summary>
		/// Raw strokes are {…} groups of [time|x|y]. Cleaning shifts x and y so each minimum sits
		/// at 5 and rounds: 130-120.5+5 = 14.5 becomes 15, 125-120.5+5 = 9.5 becomes 10, and times
		/// are kept. Removing time leaves nested [x,y] arrays per stroke. The last format is a flat
		/// list with X rounded (120.5 to 121), T counting points from 1, and B true only on the
		/// first point of the second stroke here.
		/// </summary>
		[Fact]
		public void SignatureCoordsAreShiftedToTheMarginAndConverted()
		{
			string raw = "{[100|120.5|30][110|130|45]}{[200|125|31]}";

			Assert.Equal("{[100|5|5][110|15|20]}{[200|10|6]}", SignatureCoordsTools.CleanRawSignatureCoords(raw));
			Assert.Equal("[[[120.5,30],[130,45]],[[125,31]]]", SignatureCoordsTools.SignatureCoordsRemoveTime(raw));
			Assert.Equal("[{\"X\":121,\"Y\":30,\"T\":1,\"B\":false},{\"X\":130,\"Y\":45,\"T\":2,\"B\":false},{\"X\":125,\"Y\":31,\"T\":3,\"B\":true}]",
				SignatureCoordsTools.ConvertToMivorixFormat(raw));
		}

		/// <summary>
		/// German culture writes decimals with a comma, so equal results show the dot is read and
		/// written the same under any culture. The finally block restores the thread's culture for
		/// later tests.
		/// </summary>
		[Fact]
		public void SignatureCoordsUnderACommaDecimalCulture_ReadTheDotAsThePoint()
		{
			string raw = "{[100|120.5|30][110|130|45]}{[200|125|31]}";
			var culture = System.Globalization.CultureInfo.CurrentCulture;
			System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				Assert.Equal("{[100|5|5][110|15|20]}{[200|10|6]}", SignatureCoordsTools.CleanRawSignatureCoords(raw));
				Assert.Equal("[{\"X\":121,\"Y\":30,\"T\":1,\"B\":false},{\"X\":130,\"Y\":45,\"T\":2,\"B\":false},{\"X\":125,\"Y\":31,\"T\":3,\"B\":true}]",
					SignatureCoordsTools.ConvertToMivorixFormat(raw));
			}
			finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
		}

		/// <summary>
		/// A solid-colour PNG of exactly the given size, so the page and image sizes below can be
		/// checked in pixels. The temp folder is created first.
		/// </summary>
		private static string NewPng(int width, int height)
		{
			string path = Path.Combine(Consts.BaseTEMPFolderPath, Guid.NewGuid() + ".png");
			Directory.CreateDirectory(Consts.BaseTEMPFolderPath);
			using (var bmp = new Bitmap(width, height))
			{
				using (Graphics g = Graphics.FromImage(bmp))
					g.Clear(Color.SteelBlue);
				bmp.Save(path, ImageFormat.Png);
			}
			return path;
		}

		/// <summary>
		/// Each PNG is converted to a one-page PDF whose page width equals the image width, and the
		/// two join into a two-page file. A 400×200 image capped at 100 wide becomes 100×50,
		/// keeping its shape. A cap the image already fits returns the same path.
		/// </summary>
		[Fact]
		public void ImagesArePdfCombinedAndScaled()
		{
			string a = ImageTools.CheckForRequiredConversion(new FileLocationDto(NewPng(40, 20)), ImageExportType.Pdf).FullPath;
			string b = ImageTools.CheckForRequiredConversion(new FileLocationDto(NewPng(30, 30)), ImageExportType.Pdf).FullPath;
			string combined = Path.Combine(Consts.BaseTEMPFolderPath, Guid.NewGuid() + ".pdf");

			ImageTools.CombineMultiplePDFs(new List<FileLocationDto> { new FileLocationDto(a), new FileLocationDto(b) }, combined);

			var reader = new iTextSharp.text.pdf.PdfReader(combined);
			Assert.Equal(2, reader.NumberOfPages);
			Assert.Equal(40f, reader.GetPageSize(1).Width);
			Assert.Equal(30f, reader.GetPageSize(2).Width);
			// Closing the reader releases the combined PDF file.
			reader.Close();

			string wide = NewPng(400, 200);
			string scaled = ImageTools.CheckFileForMaxWidth(wide, 100);
			using (var img = Image.FromFile(scaled))
				Assert.Equal(new Size(100, 50), img.Size);
			Assert.Equal(wide, ImageTools.CheckFileForMaxWidth(wide, 500));
		}

		/// <summary>
		/// The bytes come back as a JPEG with the original 20-pixel width.
		/// </summary>
		[Fact]
		public void ImageIsReencodedAsJpeg()
		{
			byte[] jpeg = ImageTools.ConvertImageToJpeg(File.ReadAllBytes(NewPng(20, 10)));

			using (var img = Image.FromStream(new MemoryStream(jpeg)))
			{
				Assert.Equal(ImageFormat.Jpeg.Guid, img.RawFormat.Guid);
				Assert.Equal(20, img.Width);
			}
		}

		/// <summary>
		/// Random noise compresses badly, so the PNG starts large. The fixed seed 61 makes the same
		/// image each run. The test asks only that the output be smaller than the source in bytes
		/// and narrower than 400, not that it meet the 100000 budget.
		/// </summary>
		[Fact]
		public void ResizerShrinksALargeImageTowardsItsBudget()
		{
			string src = Path.Combine(Consts.BaseTEMPFolderPath, Guid.NewGuid() + ".png");
			Directory.CreateDirectory(Consts.BaseTEMPFolderPath);
			var random = new Random(61);
			using (var bmp = new Bitmap(400, 400))
			{
				for (int x = 0; x < 400; x++)
					for (int y = 0; y < 400; y++)
						bmp.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
				// Fixed resolution, so the resizer's input does not depend on the machine's screen
				// settings.
				bmp.SetResolution(96, 96);
				bmp.Save(src, ImageFormat.Png);
			}
			string dest = Path.Combine(Consts.BaseTEMPFolderPath, Guid.NewGuid() + ".png");
			long length = new FileInfo(src).Length;

			new ImgResizer(100000, src, dest, length).ScaleImg();

			Assert.True(new FileInfo(dest).Length < length);
			using (var img = Image.FromFile(dest))
				Assert.True(img.Width < 400);
		}

		#endregion
	}
}
