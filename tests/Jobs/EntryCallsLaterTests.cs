/*
 * Integration tests that each call one backend entry point against the shared test database and
 * then reload the rows to check what it wrote or changed. Each test creates its own client through
 * the JobData helpers (NewClient, Book, NewBooking), so a test's rows stay apart from other runs.
 * The order inside a test matters: the rows an entry point reads are saved first, and entities are
 * reloaded with LoadByPrimaryKey afterwards, because the call writes through its own objects and
 * leaves the test's in-memory copies stale. The cases cover EDI export data, bulk printing to a
 * cloud printer, an ad-hoc CSV report, a driver's distance and drive time, and equipment counts on
 * a consignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Orders;
using Xunit;
using DortaNix.Common.DataAssistance.Report;
using DortaNix.Common.DataAssistance.Report.Dto;
using static Backend.Tests.Jobs.JobData;

namespace Backend.Tests.Jobs
{
	/// <summary>Entry calls of EDI export, bulk printing, ad-hoc reports, the driver's day and consignment equipment that write rows or change state and that no other test runs.</summary>
	[Collection("Database")]
	public class EntryCallsLaterTests
	{
		/// <summary>
		/// The fixture is taken only so xUnit places the class in the Database collection and
		/// injects it; nothing is kept from it.
		/// </summary>
		public EntryCallsLaterTests(DatabaseFixture database)
		{
		}

		/// <summary>
		/// Read on every access, so it always reflects whoever UserSecurityDto reports as current
		/// at that moment; used as the creating user of the rows the tests save.
		/// </summary>
		private static long Me => UserSecurityDto.GetCurrentUser().IdUser;

		#region EDI export data

		/// <summary>
		/// The POD and the scan start out Completed, so the test can show that changing the
		/// customer identifier sends already finished records back to be checked for export.
		/// </summary>
		[Fact]
		public void CustomerIdentifierEdit_SendsCompletedPodsAndScansBackToExportCheck()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("RE1")).IdConsignment;
			var pod = new ConsignmentPod { IdConsignment = id, IdUser = Me, ConsignmentPodDate = DateTime.UtcNow, ConsignmentPodStatus = ConsignmentPodStatus.Completed.ToString() };
			pod.Save();
			var scan = new ScanEvent { IdClient = client.IdClient, IdConsignment = id, ScanValue = "RE1001", ScanDate = DateTime.UtcNow, ScanStatus = ScanEventStatus.Completed.ToString() };
			scan.Save();

			// UpdateSingleField runs inside PlatformJobsTests.AsClient, so the edit is made in the
			// new client's context rather than the default user's.
			PlatformJobsTests.AsClient(client.IdClient, me => GeneralHelper.UpdateSingleField(id.ToString(), "Consignment", "CustomerIdentifier", "Acme", me));

			// The edit is made to the CustomerIdentifier field, but the stored value is read back
			// through CustomerName.
			Assert.Equal("Acme", LoadConsignment(id).CustomerName);
			// The POD and the scan are reloaded because the edit changed the stored rows, while
			// these objects still hold Completed.
			pod.LoadByPrimaryKey(pod.IdConsignmentPod);
			scan.LoadByPrimaryKey(scan.IdScanEvent);
			Assert.Equal(ConsignmentPodStatus.PendingExportCheck.ToString(), pod.ConsignmentPodStatus);
			Assert.Equal(ScanEventStatus.PendingExportCheck.ToString(), scan.ScanStatus);
		}

		[Fact]
		public void OrderMergedByImport_IsFlaggedForExportAsABaseDataChange()
		{
			Client client = NewClient();
			var helper = new OrderHelper();
			// AddOrder returns an ImportResultDto, and its IdConsignment is used here as the
			// order's primary key.
			long id = helper.AddOrder(client.IdClient, 0, new OrderImportDto { Number = "OM1", Date = DateTime.Today, LocationName = "Dock A" }).IdConsignment;
			var order = new Order();
			order.LoadByPrimaryKey(id);
			// The order is put in the opposite state to the one expected afterwards (export flag
			// off, status Cancelled), so each assertion shows what the merge changed.
			order.OrderExportCheckReq = false;
			order.OrderStatus = OrderStatus.Cancelled.ToString();
			order.Save();

			// The same number with ForceIdOrderMergeTo set makes the import update order id, not
			// add a new one; only the location differs, from Dock A to Dock B.
			ImportResultDto merged = helper.AddOrder(client.IdClient, 0, new OrderImportDto { Number = "OM1", Date = DateTime.Today, LocationName = "Dock B", ForceIdOrderMergeTo = id });

			order = new Order();
			order.LoadByPrimaryKey(id);
			Assert.Equal(id, merged.IdConsignment);
			Assert.Equal("Dock B", order.LocationName);
			Assert.True(order.OrderExportCheckReq);
			Assert.Equal(OrderExportCheckReqReason.BaseDataChange.ToInt(), order.OrderExportCheckReqReason);
			Assert.Equal(OrderStatus.Created.ToString(), order.OrderStatus);
		}

		/// <summary>
		/// One record of each exportable kind is saved and tied to the same consignment where the
		/// type allows it; each Populate call then gets only that record's id.
		/// </summary>
		[Fact]
		public void PopulateLists_GiveOneExportRowPerRecord()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("PL1")).IdConsignment;
			// One format helper, built from a default TimeCultureDto and the client, is shared by
			// every call; files starts empty and goes only to the calls that take a file map
			// (PODs, images, equipment).
			var fmt = new MergeDataFormatHelperDto(new TimeCultureDto(), client.IdClient);
			var files = new Dictionary<long, FileExportMergeDto>();
			var pod = new ConsignmentPod { IdConsignment = id, IdUser = Me, ConsignmentPodDate = DateTime.UtcNow, ConsignmentPodReceivedByFirst = "Sam" };
			pod.Save();
			var scan = new ScanEvent { IdClient = client.IdClient, IdConsignment = id, ScanValue = "PL1001", ScanDate = DateTime.UtcNow };
			scan.Save();
			var status = new ConsignmentStatusChange { IdClient = client.IdClient, IdConsignment = id, ConsignmentStatusChangeDate = DateTime.UtcNow, ConsignmentStatusChangeNotes = "left at door" };
			status.Save();
			var charge = new ConsignmentExtraCharge { IdConsignment = id, IdUser = Me, ConsignmentExtraChargeTitle = "Tail lift", ConsignmentExtraChargeCreatedTime = DateTime.UtcNow };
			charge.Save();
			var image = new ConsignmentImage { IdConsignment = id, IdUser = Me, ConsignmentImageType = "Photo", ConsignmentImageCreatedDate = DateTime.UtcNow };
			image.Save();
			var runsheet = new Runsheet { IdClient = client.IdClient, IdUser = Me, RunsheetNumber = "RS-PL1", RunsheetCreatedDate = DateTime.UtcNow };
			runsheet.Save();
			long idManifest = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper { IdClient = client.IdClient, IdUser = Me, IdConsigmentList = new List<long> { id }, ManifestType = ManifestType.ConsignmentImport }).IdManifest;
			var invoice = new Invoice { IdClient = client.IdClient, InvoiceNumber = "IN-PL1", InvoiceCreatedDate = DateTime.UtcNow, InvoiceDate = DateTime.UtcNow, InvoiceStatus = (int)InvoiceStatus.Open, InvoiceLevyTotal = 0,
				InvoiceTaxTotal = 0, InvoiceBaseTotal = 0, InvoiceGrandTotal = 0, InvoiceAdditionalServiceTotal = 0, InvoiceDateSetRuleSetType = 0, InvoiceCloseRuleSetType = 0, InvoiceRuleDateCloseType = 0, InvoiceType = (int)InvoiceType.CustomerInvoiceServiceType };
			invoice.Save();
			var price = new Price { IdClient = client.IdClient, PriceForeignID = id, PriceStatus = PriceStatus.PendingInvoice.ToInt(), PriceUserNotes = "checked", PriceBaseTotal = 7, PriceGrandTotal = 7,
				PriceLevyTotal = 0, PriceTaxTotal = 0, PriceAdditionalServiceTotal = 0, PriceDataTable = PriceDataTable.Consignment.ToInt() };
			price.Save();
			var order = new Order { IdClient = client.IdClient, OrderNumber = "OR-PL1" };
			order.Save();
			var orderStatus = new OrderStatusChange { IdClient = client.IdClient, IdOrder = order.IdOrder, OrderStatusChangeDate = DateTime.UtcNow, OrderStatusChangeNotes = "picked" };
			orderStatus.Save();
			// Saved as a count of 3 given to an entity; the export below expects TransactionCount
			// "-3", so this assignment type comes out as a negative count.
			var equipment = new EquipmentTransaction { EquipmentTransactionCount = 3, EquipmentTransactionAssignmentType = EquipmentTransactionAssignmentType.GivenToEntity.ToInt(), EquipmentTransactionCreatedDate = DateTime.UtcNow };
			equipment.Save();
			CustomerServiceTicket ticket = CustomerServiceTicketHelper.CreateTicket(client.IdClient, Me, "Lost parcel", CustomerServiceTicketType.PhoneQuery, false, 0,
				CustomerServiceTicketPriority.Medium, CustomerServiceTicketTable.Consignment, id, 0, 0, "Bob", "b@x.test", "", "", "");
			var note = new CustomerServiceTicketNotes { IdClient = client.IdClient, IdCustomerServiceTicket = ticket.IdCustomerServiceTicket, CustomerServiceTicketNote = "called back" };
			note.Save();

			// Each tuple holds the rows returned, the column to read and the text expected there.
			// The unknown-scan list reports the consignment number PL1 for the scan, and the
			// manifest list gives the manifest type as its integer value.
			var lists = new (List<ExportKeyValuesRowDto> rows, string key, string value)[]
			{
				(ExportHelper.PopulatePodList(new List<long> { pod.IdConsignmentPod }, fmt, files), "ReceivedBy", "Sam"),
				(ExportHelper.PopulateScanDataList(new List<long> { scan.IdScanEvent }, fmt), "BarcodeValue", "PL1001"),
				(ExportHelper.PopulateUnknownScanList(new List<long> { scan.IdScanEvent }, fmt), "ConsignmentNumber", "PL1"),
				(ExportHelper.PopulateConsignmentStatusChangeList(new List<long> { status.IdConsignmentStatusChange }, fmt), "StatusDriverNotes", "left at door"),
				(ExportHelper.PopulateExtraChargesList(new List<long> { charge.IdConsignmentExtraCharge }, fmt), "ExtraChargeName", "Tail lift"),
				(ExportHelper.PopulateImageList(new List<long> { image.IdConsignmentImage }, fmt, files), "ImageType", "Photo"),
				(ExportHelper.PopulateRunsheetList(new List<long> { runsheet.IdRunsheet }, fmt), "RunsheetNumber", "RS-PL1"),
				(ExportHelper.PopulateManifestList(new List<long> { idManifest }, fmt), "ManifestType", ManifestType.ConsignmentImport.ToInt().ToString()),
				(ExportHelper.PopulateInvoiceList(new List<long> { invoice.IdInvoice }, fmt), "InvoiceNumber", "IN-PL1"),
				(ExportHelper.PopulateInvoicePriceList(new List<long> { price.IdPrice }, fmt), "PriceUserNotes", "checked"),
				(ExportHelper.PopulateOrderList(new List<long> { order.IdOrder }, fmt), "OrderNumber", "OR-PL1"),
				(ExportHelper.PopulateOrderStatusChangeList(new List<long> { orderStatus.IdOrderStatusChange }, fmt), "StatusNotes", "picked"),
				(ExportHelper.PopulateEquipmentTransactionList(new List<long> { equipment.IdEquipmentTransaction }, fmt, files), "TransactionCount", "-3"),
				(ExportHelper.PopulateCustomerServiceTicketDataList(new List<long> { ticket.IdCustomerServiceTicket }, fmt), "ContactName", "Bob"),
				(ExportHelper.PopulateCustomerServiceTicketNoteDataList(new List<long> { note.IdCustomerServiceTicketNotes }, fmt), "NewNoteComment", "called back"),
			};

			// Single fails if any list has no row or more than one; Convert.ToString lets numeric
			// and text columns be compared as the same kind of string.
			Assert.All(lists, l => Assert.Equal(l.value, Convert.ToString(l.rows.Single().DataRow[l.key].Value)));
		}

		#endregion

		#region Bulk print

		/// <summary>A Stimulsoft template of the given type for the client, as the template upload saves it.</summary>
		private static void NewTemplate(long idClient, ReportTemplateType type)
		{
			// The file name is the enum name plus ".mrt", for example "Consignment.mrt"; FullPath
			// is where the template body is then written.
			var file = new FileLocationDto(UserSecurityDto.GetCurrentUser(), type + ".mrt", true, idClient);
			// A minimal report body whose only content is the report name.
			System.IO.File.WriteAllText(file.FullPath, "<StiSerializer type=\"Net\" application=\"StiReport\"><ReportName>" + type + "</ReportName></StiSerializer>");
			// The template is saved active with priority 1 and empty rule logic, and is limited to
			// this client.
			new ReportTemplate { IdFileLocation = file.IdFileLocation, ReportTemplateType = type.ToString(), LimitIdClient = idClient, ReportTemplateRuleLogic = "", ReportTemplatePriority = 1,
				ReportTemplateStatus = (int)ReportTemplateStatus.Active, ReportTemplateCloudPrintSettingsDto = string.Empty }.Save();
		}

		[Fact]
		public void PrinterConsignmentBulk_SendsEachConsignmentToThePrinterAndMarksItPrinted()
		{
			// The second client owns BP3, which is passed to the helper but must not be printed
			// for the first client.
			Client client = NewClient(), other = NewClient("Other");
			NewTemplate(client.IdClient, ReportTemplateType.Consignment);
			var printer = new CloudPrinter { IdClient = client.IdClient, CloudPrinterType = (int)CloudPrinterType.DortaNixClient, CloudPrinterStatus = (int)CloudPrinterStatus.Active, CloudPrinterName = "Dock", CloudPrinterCreatedDate = DateTime.UtcNow };
			printer.Save();
			var ids = new List<long> { Book(client.IdClient, NewBooking("BP1")).IdConsignment, Book(client.IdClient, NewBooking("BP2")).IdConsignment, Book(other.IdClient, NewBooking("BP3")).IdConsignment };
			// All three consignments are flagged for printing, so BP3 still being flagged
			// afterwards shows it was skipped for its client, not because it never needed
			// printing.
			foreach (long id in ids)
			{
				Consignment con = LoadConsignment(id);
				con.ConsignmentPrintReq = true;
				con.Save();
			}

			// The first run compiles the template into the report cache; the second renders its two consignments in parallel from it.
			new PrinterConsignmentBulkHelper(client.IdClient, ids.Take(1).ToList(), ExportConsignmentDataType.Consignments, printer.IdCloudPrinter, false, false).Run();
			// This run gets BP2 and BP3; only BP2 belongs to the printing client.
			new PrinterConsignmentBulkHelper(client.IdClient, ids.Skip(1).ToList(), ExportConsignmentDataType.Consignments, printer.IdCloudPrinter, false, false).Run();

			// Two print jobs: BP1 from the first run and BP2 from the second.
			Assert.Equal(2, CountRows<CloudPrintJobCollection>(c => c.Query.Where(c.Query.IdCloudPrinter.Equal(printer.IdCloudPrinter))));
			// Each printed consignment has its print flag cleared and its first-print time set.
			Assert.All(ids.Take(2).Select(LoadConsignment), c => { Assert.False(c.ConsignmentPrintReq); Assert.NotNull(c.ConsignmentFirstPrint); });
			Assert.True(LoadConsignment(ids[2]).ConsignmentPrintReq);
		}

		#endregion

		#region Ad-hoc report

		/// <summary>
		/// The report goes through the controller's steps in order: tag to report group, a JSON
		/// query DTO, the group helper's query, loading the collection, populating rows, and
		/// finally CSV with chosen columns. Only AH1 is a pickup request, so it is the one row.
		/// </summary>
		[Fact]
		public void AdhocConsignmentReport_ListsTheClientsOutstandingPickupsAsCsv()
		{
			Client client = NewClient();
			var pickup = NewBooking("AH1");
			pickup.PickupRequest = "y";
			Book(client.IdClient, pickup);
			Book(client.IdClient, NewBooking("AH2"));
			string tag = ReportGroupConsignmentReports.ConsignmentPickupsOutstanding.ToString();

			ReportGroups group = ReportController.GetReportGroupEnum(tag);
			// The JSON is built by hand from the client id and the tag, giving the two properties
			// the query needs.
			var dto = ReportController.DeserializeQueryGenerateBaseDto(tag, "{\"IdClient\":" + client.IdClient + ",\"ReportTag\":\"" + tag + "\"}");
			QueryGenerateResultDto query = ReportController.GetReportHelper(group).GenerateQuery(dto);
			var rows = ReportController.GetReportHelper(group).PopulateData(ReportController.GetLoadedCollection(query.Query, group), new TimeCultureDto());
			// With a comma separator and false, the result has no header line; each row ends with
			// CRLF, so one row of AH1 and its sender suburb is "AH1,Sydney\r\n".
			string csv = ReportController.GenereateCsv(ReportController.GetReportModelDataRow(tag), new List<string> { "ConsignmentNumber", "SenderSuburb" }, ",", false, rows);

			Assert.Equal(1, query.RowCount);
			Assert.Equal("AH1,Sydney\r\n", csv);
		}

		#endregion

		#region Driver's day

		[Fact]
		public void UpdateUserDistanceData_AddsUpTheDriversMovingSegments()
		{
			Client client = NewClient();
			User driver = NewUser(client.IdClient);
			// The serial number includes the driver's user id, so each run registers a device of
			// its own.
			Device device = new DeviceHelper().GetSetDevice(new DeviceDto("SN59-" + driver.IdUser, "Zebra", "TC52", 10, true), client.IdClient, driver.IdUser);
			// The track begins at 01:00 UTC the previous day, so all eleven points fall inside one
			// finished day.
			DateTime start = DateTime.UtcNow.Date.AddDays(-1).AddHours(1);
			// Two minutes parked, three 1 km legs south a minute apart, then parked for six minutes.
			var track = new[] { 0.0, 0.0, 0.009, 0.018, 0.027, 0.027, 0.027, 0.027, 0.027, 0.027, 0.027 };
			// One position per minute: latitude is -33.87 minus the offset (0.009 degrees of
			// latitude is about 1 km), and the invariant culture keeps a decimal point in the
			// stored text.
			for (int i = 0; i < track.Length; i++)
				new PositionLatLong { IdDevice = device.IdDevice, IdUser = driver.IdUser, PositionDateTime = start.AddMinutes(i), PositionAccuracy = 10,
					PositionLat = (-33.87 - track[i]).ToString(System.Globalization.CultureInfo.InvariantCulture), PositionLong = "151.2" }.Save();
			// The day runs from minute 0 to minute 10, the last point; the two unique pickup or
			// drop locations feed the drops-per-distance figure.
			var day = new UserDailySummary { IdClient = client.IdClient, IdUser = driver.IdUser, UserStartTime = start, UserEndTime = start.AddMinutes(track.Length - 1), UserUniquePickupDropLocations = 2 };

			Assert.True(UserDailySummaryHelper.UpdateUserDistanceData(day));

			// The window ends at minute 11 so the last point at minute 10 is included.
			List<DeviceLocationsListDto> segments = PositionLatLongHelper.PopulateDayDetail(device.IdDevice, start, start.AddMinutes(track.Length), new TimeCultureDto());
			Assert.Equal(new[] { "Stationary", "Moving", "Stationary" }, segments.Select(s => s.Activity));
			// The moving segment starts at the first point out of the parked box, so its route holds the last two legs.
			Assert.Equal(2, day.UserTravelDistance);
			// The moving segment runs from its start (minute 2) until the parked segment opens (minute 9).
			Assert.Equal(7, day.UserTotalDriveTimeMinutes);
			// Two drop locations over 2 km of travel gives 1 per km.
			Assert.Equal(1m, day.UserDropCountPerDistance);
		}

		#endregion

		#region Equipment on a consignment

		[Fact]
		public void EquipmentCountEdit_AddsThenUpdatesOneRowPerEquipmentType()
		{
			Client client = NewClient();
			long id = Book(client.IdClient, NewBooking("EQ1")).IdConsignment;
			var pallet = new EquipmentType { IdClient = client.IdClient, EquipmentName = "Pallet", EquipmentTypeStatus = (int)EquipmentTypeStatus.Active, EquipmentRequiresRefNumber = false };
			pallet.Save();
			// A field named "equipment_" plus the equipment type id makes UpdateSingleField set
			// that type's count on the consignment.
			string field = "equipment_" + pallet.IdEquipmentType;

			PlatformJobsTests.AsClient(client.IdClient, me => GeneralHelper.UpdateSingleField(id.ToString(), "Consignment", field, "4", me));
			// The second edit changes the count from 4 to 6 on the same row instead of adding one,
			// which Values.Single below requires.
			PlatformJobsTests.AsClient(client.IdClient, me => GeneralHelper.UpdateSingleField(id.ToString(), "Consignment", field, "6", me));

			EquipmentConsignment row = EquipmentConsignmentHelper.GetConsignmentEquipment(id).Values.Single();
			Assert.Equal(pallet.IdEquipmentType, row.IdEquipmentType);
			Assert.Equal(6, row.EquipmentConsignmentCount);
			Assert.Equal(client.IdClient, row.IdClient);
			// After an edit the row waits for the automatic transaction check.
			Assert.Equal((int)EquipmentConsignmentStatus.ActivePendingAutoTransactionCheck, row.EquipmentConsignmentStatus);
		}

		#endregion
	}
}
