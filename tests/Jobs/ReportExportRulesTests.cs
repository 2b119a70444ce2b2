/*
 * Tests of report template code, fixed reports and the data behind EDI exports. Each test makes
 * clients through JobData, whose static members are imported directly, and builds the rows a
 * report reads: consignments, equipment moves, invoices, prices and templates. Template methods
 * are reached through the nested Report class, which binds a client and exposes protected methods
 * of the report base; the fixed-report methods write their results into TempTable rows grouped by
 * client or invoice id, and the tests read those rows back with JobData.Load. Fixed reports and
 * chained calls go through BackEnd.Program.Run with method names and JSON arguments, and the files
 * they leave are read as text.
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
	/// <summary>The rules of documents, fixed reports, report template code and EDI export data.</summary>
	[Collection("Database")]
	public class ReportExportRulesTests
	{
		/// <summary>
		/// The fixture is taken so that xUnit sets up the database before these tests run; nothing
		/// of it is kept.
		/// </summary>
		public ReportExportRulesTests(DatabaseFixture database)
		{
		}

		/// <summary>Template code calls the report base class's methods; these expose the protected ones.</summary>
		private class Report : StiReportBase
		{
			/// <summary>
			/// The client id is stored in the report's own data under idClient before any method is
			/// called on it.
			/// </summary>
			public Report(long idClient) { this["idClient"] = idClient; }
			/// <summary>
			/// HxWow runs over a one-day range, the given day being both start and end.
			/// </summary>
			public void HxWow(long idClient, DateTime day) => FixedReportHxWowReport(idClient, day, day, null, null, null, null, null, null);
			public void HourlyRcti(long idInvoice) => PreLoadMELTERIXHourlyRCTI(idInvoice);
			/// <summary>
			/// The equipment reports take the customer exclusion list as their fifth argument;
			/// Transfers and NotExchanged let the caller leave it out.
			/// </summary>
			public void Exchanged(long idClient, DateTime from, DateTime to, List<string> excludeCustomers) => FixedReportVtEquipmentDriverExchanged(idClient, from, to, null, excludeCustomers, null, null, null, null);
			public void Transfers(long idClient, DateTime from, DateTime to, List<string> excludeCustomers = null) => FixedReportVtEquipmentDriverTransfer(idClient, from, to, null, excludeCustomers, null, null, null, null);
			public void NotExchanged(long idClient, DateTime from, DateTime to, List<string> excludeCustomers = null) => FixedReportVtEquipmentDriverNotExchanged(idClient, from, to, null, excludeCustomers, null, null, null, null);
			public void EquipmentChanges(long idClient, DateTime from, DateTime to, List<string> excludeCustomers) =>
				FixedReportVtEquipmentDriverDiffFromPmEndoresement(idClient, from, to, null, excludeCustomers, null, null, null, null);
			/// <summary>
			/// AlternatePrices passes its list as the last argument instead, as the agents to leave
			/// out.
			/// </summary>
			public void AlternatePrices(long idClient, DateTime from, DateTime to, List<string> excludeAgents) =>
				FixedReportConsignmentAlternatePriceAvailable(idClient, from, to, null, null, null, null, null, excludeAgents);
			/// <summary>
			/// The week runs from weekStart to six days later, so a Monday start ends on the Sunday
			/// after.
			/// </summary>
			public void SdvBulkCosts(long idClient, DateTime weekStart) => FixedReportMelterixSdvBulkCostsForWeekDetailedReport(idClient, weekStart, weekStart.AddDays(6), null, null);
		}

		/// <summary>Today in the client's time zone, the day a report range names.</summary>
		private static DateTime LocalToday(long idClient) => DateTime.UtcNow.ConvertTimeFromUtc(new ClientHelper().GetClientTimeZone(idClient)).Date;

		/// <summary>A complete CHEP move of the given kind by the user for the consignment, made now.</summary>
		private static void NewChepMove(long idClient, long idUser, long idConsignment, EquipmentTransactionAssignmentType kind, int count, string note)
		{
			// A fresh CHEP equipment type is made on each call, so the moves of one test never
			// share a type.
			var chep = new EquipmentType { IdClient = idClient, EquipmentName = "CHEP", EquipmentRequiresRefNumber = false };
			chep.Save();
			// The move is complete and consignment-related; for received moves the system note
			// carries the scan code the not-exchanged report matches.
			var move = new EquipmentTransaction { IdClient = idClient, IdUser = idUser, IdEquipmentType = chep.IdEquipmentType, EquipmentTransactionCount = count,
				EquipmentTransactionType = (int)EquipmentTransactionType.AddressPointConsignmentRelated, EquipmentTransactionStatus = (int)EquipmentTransactionStatus.Complete,
				EquipmentTransactionAssignmentType = (int)kind, EquipmentTransactionSystemNote = note, EquipmentTransactionExchangeDocketNumber = "", EquipmentTransactionCreatedDate = DateTime.UtcNow };
			move.Save();
			// The move reaches the consignment only through this link row.
			new EquipmentTransactionConsignment { IdConsignment = idConsignment, IdEquipmentTransaction = move.IdEquipmentTransaction }.Save();
		}

		/// <summary>A consignment of the client dated today, numbered prefix + client id, with the given values set before it is saved.</summary>
		private static Consignment NewConsignment(long idClient, string prefix, Action<Consignment> set = null)
		{
			// Prefix plus client id keeps numbers apart across tests; prefix L47- and client 812
			// give L47-812.
			var con = new Consignment { IdClient = idClient, ConsignmentNumber = prefix + idClient, ConsignmentDate = DateTime.UtcNow.Date, ConsignmentCreatedDate = DateTime.UtcNow };
			// The caller's values go in before the single Save, so the row is inserted already
			// carrying them.
			set?.Invoke(con);
			con.Save();
			return con;
		}

		private static long NewTemplate(long idClient, ReportTemplateType type)
		{
			// The file location is made for the current user and client; the minimal serializer
			// text written next is enough for the label test to render a PDF from.
			var file = new FileLocationDto(UserSecurityDto.GetCurrentUser(), type + ".mrt", true, idClient);
			File.WriteAllText(file.FullPath, "<StiSerializer type=\"Net\" application=\"StiReport\"/>");
			// The template is active, limited to the client and has empty rule logic; the label
			// test finds it by its type for that client.
			new ReportTemplate { IdFileLocation = file.IdFileLocation, ReportTemplateType = type.ToString(), LimitIdClient = idClient, ReportTemplateRuleLogic = "",
				ReportTemplatePriority = 1, ReportTemplateStatus = (int)ReportTemplateStatus.Active, ReportTemplateCloudPrintSettingsDto = "" }.Save();
			return file.IdFileLocation;
		}

		private static string FixedReportRule(long idClient, ReportTemplateType tag, ReportExportFileType fileType, ReportExportParametersDto parameters)
		{
			// The rule is JSON as GenerateFixedReport takes it: the file type as a number inside a
			// string and the parameters as a JSON string nested inside the rule.
			return Newtonsoft.Json.JsonConvert.SerializeObject(new { IdClient = idClient, ReportExportRuleType = (int)ReportExportRuleType.FixedReports, ReportExportReportTag = tag.ToString(),
				ReportExportFileType = ((int)fileType).ToString(), ReportExportParametersDto = Newtonsoft.Json.JsonConvert.SerializeObject(parameters) });
		}

		#region Documents and report template code

		[Fact]
		public void LabelTemplateIsFoundAndRendersToPdfFromTheStart()
		{
			long c = NewClient("Label").IdClient;
			var con = NewConsignment(c, "L47-");
			NewTemplate(c, ReportTemplateType.ConsignmentLabel);

			// The calls run in order, joined by then, and the @ arguments pass earlier results on:
			// the consignment list feeds the template lookup, the template renders for the
			// consignment and the render is exported as a PDF under the temp folder.
			string pdf = (string)BackEnd.Program.Run("ConsignmentHelper.GetFullConsignmentList", "[" + con.IdConsignment + "]",
				"then", "ReportTemplateHelper.GetIdFileLocationOfReportTemplate", "ConsignmentLabel", "@1.0",
				"then", "@2.ReportTemplateDto.RenderReport", c.ToString(), "{\"idConsignment\":" + con.IdConsignment + "}",
				"then", "@2.ReportTemplateDto.Export", "Pdf", Path.Combine(Consts.BaseTEMPFolderPath, "label-" + c));

			// Only the start of the file is checked, the marker every PDF opens with.
			Assert.StartsWith("%PDF", File.ReadAllText(pdf));
		}

		[Fact]
		public void LevyRateShowsAPercentLevyAsAPercentAndAFlatOneAsANumber()
		{
			var report = new StiReportBase();

			// A percent levy is held as a fraction, so 0.05 shows as 5%; a flat levy shows its
			// number as it is.
			Assert.Equal("5%", report.FormatRateLevyRate(0.05m, (int)RateLevyRateType.Percent));
			Assert.Equal("12.5", report.FormatRateLevyRate(12.5m, (int)RateLevyRateType.Flat));
		}

		[Fact]
		public void HorizontalEquipmentSummaryCountsTheConsignmentsEquipment()
		{
			long c = NewClient("Equip").IdClient;
			var con = NewConsignment(c, "E47-");
			var pallet = new EquipmentType { IdClient = c, EquipmentName = "Pallet", EquipmentRequiresRefNumber = false };
			pallet.Save();
			new EquipmentConsignment { IdClient = c, IdEquipmentType = pallet.IdEquipmentType, EquipmentIdConsignment = con.IdConsignment, EquipmentConsignmentCount = 3,
				EquipmentConsignmentStatus = (int)EquipmentConsignmentStatus.Active }.Save();

			// The summary upper-cases the type name and joins it to the count.
			Assert.Equal("PALLET - 3", new Report(c).HorizontalEquipmentSummary(con.IdConsignment));
		}

		[Fact]
		public void Gs1WeightHasSixDigitsAndSenderContactIsA2DTextField()
		{
			long c = NewClient("Gs1").IdClient;
			// The sender contact has a space, which the barcode text writes as a plus.
			var con = NewConsignment(c, "G47-", x => x.ConsignmentSenderContact = "Bo Li");
			var row = new ConsignmentRowSummary { IdConsignment = con.IdConsignment, Quantity = 2, Weight = 5, Description = "Carton" };
			row.Save();
			var item = new ConsignmentItem { IdConsignment = con.IdConsignment, IdConsignmentRowSummary = row.IdConsignmentRowSummary };
			item.Save();

			// The expected text has the weight under 3102 as six digits, then the contact under
			// 4311, ending in the group separator character.
			Assert.Equal("(3102)000250(4311)Bo+Li\u001D", new Report(c).Gs1BarcodeV2(item.IdConsignmentItem, "3102", "4311"));
		}

		[Fact]
		public void HourlyRctiAddsUpEveryQuantityOfAReference()
		{
			long c = NewClient("Rcti").IdClient;
			var con = NewConsignment(c, "H47-");
			string reference = "Ref" + c;
			// Three rows under one reference with quantities 1, 2 and 3 must add up to 6.
			foreach (int qty in new[] { 1, 2, 3 })
				new ConsignmentRowSummary { IdConsignment = con.IdConsignment, Quantity = qty, Weight = 0, Description = "Pickup", Reference = reference, ConsignmentRowSummaryStatus = (int)ConsignmentItemStatus.Active }.Save();
			// The invoice reaches the consignment through an invoiced price of the consignment and
			// an active detail row.
			var invoice = new Invoice { IdClient = c, InvoiceNumber = "H47", InvoiceDate = DateTime.UtcNow, InvoiceBaseTotal = 100, InvoiceGrandTotal = 110, InvoiceTaxTotal = 10, InvoiceLevyTotal = 0 };
			invoice.Save();
			var price = new Price { IdClient = c, PriceForeignID = con.IdConsignment, PriceDataTable = (int)PriceDataTable.Consignment, PriceStatus = (int)PriceStatus.Invoiced, PriceGrandTotal = 0 };
			price.Save();
			new InvoiceDetail { IdInvoice = invoice.IdInvoice, IdPrice = price.IdPrice, InvoiceDetailStatus = (int)InvoiceDetailStatus.Active }.Save();

			new Report(c).HourlyRcti(invoice.IdInvoice);

			// The report groups its rows by invoice id, one per reference, with the summed
			// quantity in Var3 and a text holding the base total 100.00 in Var4.
			TempTable summary = Load<TempTableCollection>(t => t.Query.Where(t.Query.TempTableGroup == invoice.IdInvoice, t.Query.TempTableVar1 == reference)).Single();
			Assert.Equal("6", summary.TempTableVar3);
			Assert.Contains("100.00", summary.TempTableVar4);
		}

		[Fact]
		public void HxWowReportShowsTheExpectedDriver()
		{
			long c = NewClient("HxWow").IdClient;
			User driver = NewUser(c, "Hx");
			DateTime day = DateTime.UtcNow.Date.AddDays(-1);
			// The consignment is dated two days after the report day, is entered and VIP, and
			// names the driver as expected assignee, whom the row must show by display name.
			var con = NewConsignment(c, "W47-", x => { x.ConsignmentDate = day.AddDays(2); x.ConsignmentStatus = "Entered"; x.ConsignmentVip = true; x.ExpectedAssignmentIdUser = driver.IdUser; });

			new Report(c).HxWow(c, day);

			TempTable row = Load<TempTableCollection>(t => t.Query.Where(t.Query.TempTableGroup == c, t.Query.TempTableVar3 == con.ConsignmentNumber)).Single();
			Assert.Equal(new UserHelper().GetDisplayName(driver.IdUser), row.TempTableVar10);
		}

		[Fact]
		public void HxWowReportFailsTransitPastTheDeadlineBeforeTheWarning()
		{
			long c = NewClient("HxLate").IdClient;
			var nsw = new Suburbs { Suburb = "Late", Postcode = "2000", State = "NSW" };
			nsw.Save();
			// The deadline is yesterday in the client's zone, moved back to the last weekday; on a
			// Monday it becomes the Friday before.
			DateTime deadline = LocalToday(c).AddDays(-1);
			while (deadline.DayOfWeek == DayOfWeek.Saturday || deadline.DayOfWeek == DayOfWeek.Sunday)
				deadline = deadline.AddDays(-1);
			var con = NewConsignment(c, "L48-", x => { x.ConsignmentStatus = "Entered"; x.ReceiverIdSuburb = nsw.IdSuburb; x.ConsignmentOriginalReceiverAddress = "";
				// Dated one minute before the deadline in client time and turned into UTC for
				// storage.
				x.ConsignmentDate = deadline.AddMinutes(-1).ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(c)); });

			// The report starts a week back, so the late consignment lies inside it and must be
			// marked TRAN FAIL.
			new Report(c).HxWow(c, LocalToday(c).AddDays(-7));

			Assert.Equal("TRAN FAIL", Load<TempTableCollection>(t => t.Query.Where(t.Query.TempTableGroup == c, t.Query.TempTableVar3 == con.ConsignmentNumber)).Single().TempTableVar1);
		}

		[Fact]
		public void LabelMultiPrintFlagIsReadAgainAfterFiveSeconds()
		{
			long c = NewClient("MultiPrint").IdClient;
			// The first look caches the client's flag while no item type with a print count
			// exists.
			ReportHelper.LookForLabelMultiPrints(c, new List<long>(), "");
			new ItemType { ItemTypeLimitIdClient = c, ItemTypeName = "Twin", ItemTypeStatus = (int)ItemTypeStatus.Enabled, ItemTypeLabelPrintCount = 2 }.Save();

			// Sleeping 5.5 s passes the five seconds after which the flag is read again, so the
			// new Twin item type, print count 2, turns the cached value true.
			System.Threading.Thread.Sleep(5500);
			ReportHelper.LookForLabelMultiPrints(c, new List<long>(), "");

			Assert.Equal(true, CacheGlobal.Instance.GetCachedItem(CacheKeys.ClientLookForLabelMultiPrints, c.ToString()));
		}

		[Fact]
		public void EquipmentTransferReportTakesInTheLastDayOfTheRange()
		{
			long c = NewClient("Transfer").IdClient;
			var con = NewConsignment(c, "T47-");
			// The move is made now and the range ends today, so it is listed only if the report
			// takes in the range's last day.
			NewChepMove(c, NewUser(c, "Tr").IdUser, con.IdConsignment, EquipmentTransactionAssignmentType.TransferFromEntity, 1, "");

			new Report(c).Transfers(c, LocalToday(c).AddDays(-1), LocalToday(c));

			Assert.Equal(con.ConsignmentNumber, Load<TempTableCollection>(t => t.Query.Where(t.Query.TempTableGroup == c)).Single().TempTableVar1);
		}

		[Fact]
		public void NotExchangedReportLeavesOutTheCodeThatAReceiptNoteNames()
		{
			long c = NewClient("NotExchanged").IdClient;
			long driver = NewUser(c, "Nx").IdUser;
			var con = NewConsignment(c, "N47-");
			// Two scan codes on the consignment; two given out and one received back with note N1
			// leaves only N2 not exchanged.
			foreach (string code in new[] { "N1-" + c, "N2-" + c })
				new ConsignmentItem { IdConsignment = con.IdConsignment, ConsignmentScanCode = code, ConsignmentItemStatus = (int)ConsignmentItemStatus.Active }.Save();
			NewChepMove(c, driver, con.IdConsignment, EquipmentTransactionAssignmentType.GivenToEntity, 2, "");
			NewChepMove(c, driver, con.IdConsignment, EquipmentTransactionAssignmentType.ReceivedFromEntity, 1, "N1-" + c);

			new Report(c).NotExchanged(c, LocalToday(c).AddDays(-1), LocalToday(c));

			Assert.Equal("N2-" + c, Load<TempTableCollection>(t => t.Query.Where(t.Query.TempTableGroup == c)).Single().TempTableVar2);
		}

		[Fact]
		public void EquipmentExchangeReportsLeaveOutAConsignmentOfAnExcludedCustomer()
		{
			long c = NewClient("ExCustomer").IdClient;
			long driver = NewUser(c, "Ex").IdUser;
			// The excluded customer is another client, whose id becomes the consignment's
			// customer.
			var excluded = new List<string> { NewClient("ExCustomerOf").IdClient.ToString() };
			var con = NewConsignment(c, "X47-", x => x.ConsignCustomerIdClient = long.Parse(excluded[0]));
			new ConsignmentItem { IdConsignment = con.IdConsignment, ConsignmentScanCode = "X2-" + c, ConsignmentItemStatus = (int)ConsignmentItemStatus.Active }.Save();
			NewChepMove(c, driver, con.IdConsignment, EquipmentTransactionAssignmentType.GivenToEntity, 3, "");
			NewChepMove(c, driver, con.IdConsignment, EquipmentTransactionAssignmentType.ReceivedFromEntity, 1, "X1-" + c);
			NewChepMove(c, driver, con.IdConsignment, EquipmentTransactionAssignmentType.TransferFromEntity, 1, "");
			var report = new Report(c);
			DateTime from = LocalToday(c).AddDays(-1), to = LocalToday(c);

			// The same three reports run twice: unfiltered they give three rows for the client
			// between them, filtered none, so no rows of the first pass may remain after the
			// second.
			foreach (var filter in new[] { null, excluded })
			{
				report.Exchanged(c, from, to, filter);
				report.Transfers(c, from, to, filter);
				report.NotExchanged(c, from, to, filter);
				Assert.Equal(filter == null ? 3 : 0, CountRows<TempTableCollection>(t => t.Query.Where(t.Query.TempTableGroup == c)));
			}
		}

		[Fact]
		public void EquipmentChangeReportLeavesOutAConsignmentOfAnExcludedCustomer()
		{
			long c = NewClient("PmDiff").IdClient;
			long customer = NewClient("PmCustomer").IdClient;
			User driver = NewUser(c, "Pm");
			// The client gets an active agent, and the driver's user-client link is joined to that
			// agent map.
			var map = new AgentClientMap { IdClient = c, AgentIdClient = NewClient("PmAgent").IdClient, Status = (int)AgentClientMapStatus.Active };
			map.Save();
			new AgentClientLoginMap { IdAgentClientMap = map.IdAgentClientMap, IdUserClient = Load<UserClientCollection>(u => u.Query.Where(u.Query.IdUser == driver.IdUser)).Single().IdUserClient }.Save();
			var pallet = new EquipmentType { IdClient = c, EquipmentName = "Pallet", EquipmentRequiresRefNumber = false, EquipmentTypeStatus = (int)EquipmentTypeStatus.Active };
			pallet.Save();
			var con = NewConsignment(c, "P47-", x => x.ConsignCustomerIdClient = customer);
			var item = new ConsignmentItem { IdConsignment = con.IdConsignment };
			item.Save();
			// An equipment row on the consignment's item, last changed by the driver, is what the
			// change report lists, with the consignment number in Var5.
			new EquipmentConsignment { IdClient = c, IdEquipmentType = pallet.IdEquipmentType, EquipmentIdConsignment = con.IdConsignment, EquipmentIdConsignmentItem = item.IdConsignmentItem,
				EquipmentModifiedByIdUser = driver.IdUser, EquipmentCreatedDate = DateTime.UtcNow }.Save();
			var report = new Report(c);

			report.EquipmentChanges(c, LocalToday(c).AddDays(-1), LocalToday(c), null);
			Assert.Equal(con.ConsignmentNumber, Load<TempTableCollection>(t => t.Query.Where(t.Query.TempTableGroup == c)).Single().TempTableVar5);

			// Run again with the consignment's customer excluded, the report leaves no rows for
			// the client.
			report.EquipmentChanges(c, LocalToday(c).AddDays(-1), LocalToday(c), new List<string> { customer.ToString() });
			Assert.Equal(0, CountRows<TempTableCollection>(t => t.Query.Where(t.Query.TempTableGroup == c)));
		}

		[Fact]
		public void AlternatePriceReportKeepsTheLastDayAndConsignmentsWithoutAnAgentWhenAgentsAreExcluded()
		{
			long c = NewClient("AltPrice").IdClient;
			long agent = NewClient("AltAgent").IdClient;
			DateTime day = DateTime.UtcNow.Date;
			// lastDay lies on the range's end day and has no agent; ofAgent lies on the first day
			// and is mapped to the excluded agent.
			var lastDay = NewConsignment(c, "A47-", x => x.ConsignmentDate = day);
			var ofAgent = NewConsignment(c, "X47-", x => x.ConsignmentDate = day.AddDays(-1));
			new ConsignmentAgentMap { ParentIdConsignment = ofAgent.IdConsignment, AgentIdClient = agent, ConsignmentAgentMapStatus = (int)ConsignmentAgentMapStatus.Active }.Save();

			new Report(c).AlternatePrices(c, day.AddDays(-1), day, new List<string> { agent.ToString() });

			// Only the last-day consignment remains: the end day is included, and a consignment
			// with no agent is kept even though an agent list is given.
			Assert.Equal(new[] { lastDay.ConsignmentNumber },
				Load<TempTableCollection>(t => t.Query.Where(t.Query.TempTableGroup == c, t.Query.TempTableVar1.IsNotNull())).Select(t => t.TempTableVar1));
		}

		[Fact]
		public void SdvBulkCostsCountAPriceWithEmptyRateNotesOnceOnThePudSide()
		{
			long c = NewClient("SdvBulk").IdClient;
			// The agent carries the -PUD- tag that places its costs on the PUD side of the report.
			var pud = new Client { ClientName = "PudAgent " + c, ClientAdhocDataFilterTag = "-PUD-" };
			pud.Save();
			new AgentClientMap { IdClient = c, AgentIdClient = pud.IdClient, Status = (int)AgentClientMapStatus.Active }.Save();
			// The start day is a Monday, and the invoice two days later falls in its week.
			DateTime monday = new DateTime(2024, 1, 1);
			var invoice = new Invoice { IdClient = c, CustomerAgentIdClient = pud.IdClient, CustomerAgentLimit = (int)CustomerAgentLimit.Agent, InvoiceNumber = "S47", InvoiceStatus = (int)InvoiceStatus.Open,
				InvoiceDate = monday.AddDays(2), InvoiceCreatedDate = monday.AddDays(2), InvoiceBaseTotal = 100, InvoiceAdditionalServiceTotal = 0, InvoiceTaxTotal = 10, InvoiceGrandTotal = 110, InvoiceLevyTotal = 0 };
			invoice.Save();
			// A price with empty rate notes on the agent invoice; its base total 100 must be
			// counted once, in Var12, with 0 in Var13.
			new Price { IdClient = c, IdInvoice = invoice.IdInvoice, PriceStatus = (int)PriceStatus.Invoiced, PriceRateNotes = "", PriceBaseTotal = 100, PriceAdditionalServiceTotal = 0, PriceGrandTotal = 110 }.Save();

			new Report(c).SdvBulkCosts(c, monday);

			TempTable detail = Load<TempTableCollection>(t => t.Query.Where(t.Query.TempTableGroup == c, t.Query.TempTableVar2 == pud.ClientName)).Single();
			Assert.Equal(new decimal?[] { 100, 0 }, new[] { detail.TempTableVar12, detail.TempTableVar13 });
		}

		#endregion

		#region Fixed reports and roll-ups

		[Fact]
		public void DifotRuleWithOnlyASalesByWeekTemplateGivesNullFromTheStart()
		{
			long c = NewClient("Difot").IdClient;
			long salesByWeek = NewTemplate(c, ReportTemplateType.FixedReportSalesByWeek);

			// With only a sales-by-week template made, the Difot rule finds no template of its own
			// type and returns null instead of a file.
			object result = BackEnd.Program.Run("ReportHelper.GenerateFixedReport", FixedReportRule(c, ReportTemplateType.FixedReportDifot, ReportExportFileType.PdfFile,
				new ReportExportParametersDto { ReportTemplateIdFileLocation = salesByWeek }));

			Assert.Null(result);
		}

		[Fact]
		public void FormReportByVehicleFiltersOnTheFormLists()
		{
			long c = NewClient("FormVehicle").IdClient;
			long file = NewTemplate(c, ReportTemplateType.FixedReportFormForcebyVehicle);
			// The include and exclude form lists must reach the report parameters, which the CSV
			// lists quoted.
			var parameters = new ReportExportParametersDto { ReportTemplateIdFileLocation = file, DateRange = ((int)ReportFixedTemplateDataRange.LastWeek).ToString(), FormIncludeList = "77", FormExcludeList = "78" };

			var result = (FileLocationDto)BackEnd.Program.Run("ReportHelper.GenerateFixedReport", FixedReportRule(c, ReportTemplateType.FixedReportFormForcebyVehicle, ReportExportFileType.CsvFile, parameters));

			string csv = File.ReadAllText(result.FullPath);
			Assert.Contains("\"limitedToFormTitleArray\",\"'77'\"", csv);
			Assert.Contains("\"excludeFormTitleArray\",\"'78'\"", csv);
		}

		[Fact]
		public void RollUpPeriods_SumsTheDailySummariesOfTheYearIntoOneRow()
		{
			Client client = NewClient();
			DateTime start = new DateTime(2023, 1, 1);
			// Days 0 and 200 fall in the start year, day 365 is the first day of the next; the
			// yearly row must hold 2 + 5 = 7, not 107.
			foreach (var (day, qty) in new[] { (0, 2), (200, 5), (365, 100) })
			{
				// GetReportConsignmentSummaryRow gives the daily row for that date and data type,
				// which the loop fills with its quantity and saves.
				ReportConsignmentSummaryData daily = ReportHelper.GetReportConsignmentSummaryRow(client.IdClient, start.AddDays(day), ReportSummaryDataType.ConsignmentQtyPriceValues_ConsignmentDate,
					ReportSummaryPeriodType.Daily, new ReportSummaryConsignmentDataHelperDto(5, 6, 7));
				daily.ReportSummaryConsignmentQty = qty;
				daily.Save();
			}

			// Rolling up by the year of start leaves one yearly row for the client.
			ReportHelper.RollUpPeriods(client.IdClient, start, ReportSummaryPeriodType.Yearly);

			var yearly = Load<ReportConsignmentSummaryDataCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient),
				c.Query.ReportSummaryPeriodType.Equal(ReportSummaryPeriodType.Yearly.ToInt()))).Single();
			Assert.Equal(7, yearly.ReportSummaryConsignmentQty);
		}

		[Fact]
		public void DailySummariesOfBookedAndScannedConsignmentsRollUpOnceIntoTheWeekFromTheStart()
		{
			long c = NewClient("Daily").IdClient;
			// Both consignments are booked as callers book them, so each gets items with scan
			// codes to scan.
			long[] ids = { Book(c, NewBooking("D48A-" + c)).IdConsignment, Book(c, NewBooking("D48B-" + c)).IdConsignment };
			string scans = Newtonsoft.Json.JsonConvert.SerializeObject(Load<ConsignmentItemCollection>(q => q.Query.Where(q.Query.IdConsignment.In(ids)))
				.Select(i => new { ScanValue = i.ConsignmentScanCode, ScanType = "Depot In" }));
			string day = Newtonsoft.Json.JsonConvert.SerializeObject(DateTime.Today);

			// Depot In scan events are made for every item, saved and run through live discovery;
			// the day's summaries are then populated twice before the week is rolled up.
			BackEnd.Program.Run("ScanEventHelper.CreateScanEvents", scans, c.ToString(), UserSecurityDto.GetCurrentUser().IdUser.ToString(), "0", "FailedDiscovery", "0", "0",
				"then", "@1.Save", "then", "ScanEventLiveDiscoveryThread.Run", "@1",
				"then", "ReportHelper.PopulateDateData", c.ToString(), day, "then", "ReportHelper.PopulateDateData", c.ToString(), day,
				"then", "ReportHelper.RollUpPeriods", c.ToString(), day, "Weekly");

			var weekly = Load<ReportConsignmentSummaryDataCollection>(q => q.Query.Where(q.Query.IdClient == c, q.Query.ReportSummaryPeriodType == (int)ReportSummaryPeriodType.Weekly));
			// Both counts are 2, not 4, so populating the same day twice does not count the
			// consignments twice.
			Assert.Equal(2, weekly.Single(r => r.ReportSummaryDataType == (int)ReportSummaryDataType.ConsignmentQtyPriceValues_ConsignmentDate).ReportSummaryMiscValueCount);
			Assert.Equal(2, weekly.Single(r => r.ReportSummaryDataType == (int)ReportSummaryDataType.ConsignmentAnyFirstScan_ConsignmentDate).ReportSummaryMiscValueCount);
		}

		[Fact]
		public void SalesByWeekForLastWeekEndsOnLastWeeksSundayFromTheStart()
		{
			long c = NewClient("LastWeek").IdClient;
			long file = NewTemplate(c, ReportTemplateType.FixedReportSalesByWeek);
			var parameters = new ReportExportParametersDto { ReportTemplateIdFileLocation = file, DateRange = ((int)ReportFixedTemplateDataRange.LastWeek).ToString() };
			// Starts at yesterday in the client's zone and steps back to a Sunday: on a Sunday it
			// gives the Sunday a week earlier, on a Monday it gives yesterday.
			DateTime sunday = DateTime.UtcNow.ConvertTimeFromUtc(new ClientHelper().GetClientTimeZone(c)).Date.AddDays(-1);
			while (sunday.DayOfWeek != DayOfWeek.Sunday)
				sunday = sunday.AddDays(-1);

			var result = (FileLocationDto)BackEnd.Program.Run("ReportHelper.GenerateFixedReport", FixedReportRule(c, ReportTemplateType.FixedReportSalesByWeek, ReportExportFileType.CsvFile, parameters));

			// The CSV lists the toDate parameter as that Sunday at midnight.
			Assert.Contains("\"toDate\",\"" + sunday.ToString("yyyy-MM-dd") + " 00:00:00\"", File.ReadAllText(result.FullPath));
		}

		#endregion

		#region EDI export data

		private static ExportRule NewExportRule(long c, ExportRuleStatus status, string name, long master = 0)
		{
			// A rule with no master is a template for agents; one with a master is that template's
			// child.
			var rule = new ExportRule { IdClient = c, ExportRuleStatus = status.ToString(), ExportRuleName = name, ExportRuleIsTemplateForAgent = master == 0, ExportRuleMasterIdExportRule = master, ExportRuleInheritKey = "" };
			rule.Save();
			return rule;
		}

		private static ImportRule NewImportRule(long c, ImportRuleStatus status, string name, long master = 0)
		{
			var rule = new ImportRule { IdClient = c, ImportRuleStatus = status.ToString(), ImportRuleName = name, ImportRuleIsTemplateForCustomer = master == 0, ImportRuleMasterIdImportRule = master, ImportRuleInheritKey = "" };
			rule.Save();
			return rule;
		}

		[Fact]
		public void CancelledTemplatesGetNoChildAndLeaveTheInheritedSet()
		{
			long m = NewClient("EdiMaster").IdClient, a = NewClient("EdiAgent").IdClient;
			// The master client has an enabled template One with attribute @TVone, a cancelled
			// template Two, and a cancelled template Three with @TVthree of which the agent
			// already has a child.
			long export1 = NewExportRule(m, ExportRuleStatus.Enabled, "One @TVone").IdExportRule, export2 = NewExportRule(m, ExportRuleStatus.Cancel, "Two").IdExportRule;
			NewExportRule(a, ExportRuleStatus.Enabled, "Three", NewExportRule(m, ExportRuleStatus.Cancel, "Three @TVthree").IdExportRule);
			ExportRule exportRule = NewExportRule(a, ExportRuleStatus.Enabled, "One", export1);
			long import1 = NewImportRule(m, ImportRuleStatus.Enabled, "One @TVone").IdImportRule, import2 = NewImportRule(m, ImportRuleStatus.Cancel, "Two").IdImportRule;
			NewImportRule(a, ImportRuleStatus.Enabled, "Three", NewImportRule(m, ImportRuleStatus.Cancel, "Three @TVthree").IdImportRule);
			ImportRule importRule = NewImportRule(a, ImportRuleStatus.Enabled, "One", import1);

			// Checking the parents may add children to the agent; the asserts show a cancelled
			// template gets none.
			ExportImportEdiHelper.CheckAllParentExportRulesExist(exportRule);
			ExportImportEdiHelper.CheckAllParentImportRulesExist(importRule);

			Assert.Equal(0, CountRows<ExportRuleCollection>(r => r.Query.Where(r.Query.ExportRuleMasterIdExportRule == export2)));
			Assert.Equal(0, CountRows<ImportRuleCollection>(r => r.Query.Where(r.Query.ImportRuleMasterIdImportRule == import2)));
			// The attribute list comes only from One; Three's @TVthree is left out even though the
			// agent holds a child of it, as Three is cancelled.
			Assert.Equal(new List<string> { "@TVone" }, ExportImportEdiHelper.GetListOfAttributesFromExportRule(exportRule));
			Assert.Equal(new List<string> { "@TVone" }, ExportImportEdiHelper.GetListOfAttributesFromImportRule(importRule));
		}

		[Fact]
		public void SuburbCountryIsExportedWithoutCoordinates()
		{
			long c = NewClient("EdiCountry").IdClient;
			var country = new Country { CountryName = "Testland", CountryShortName = "TL" };
			country.Save();
			var suburb = new Suburbs { Suburb = "Nowhere", Postcode = "9999", State = "TL", IdCountry = country.IdCountry };
			suburb.Save();
			var con = NewConsignment(c, "C46-", x => { x.SenderIdSuburb = suburb.IdSuburb; x.ReceiverIdSuburb = suburb.IdSuburb; });
			// The format asks for the sender country and the receiver country code.
			var format = new MergeDataFormatHelperDto(new TimeCultureDto(), c, new TimeCultureDto(), "SenderCountry ReceiverCountryCode", new Dictionary<long, Consignment>(), "");

			string csv = ExportHelper.MergeToCsv(new List<string> { "SenderCountry", "ReceiverCountryCode" }, ExportHelper.PopulateConsignmentList(new List<long> { con.IdConsignment }, format));

			// The name and the short name come from the suburb's country; the CSV has a header row
			// and CRLF line ends.
			Assert.Equal("SenderCountry,ReceiverCountryCode\r\nTestland,TL\r\n", csv);
		}

		[Fact]
		public void EventZoneLeavesTheClientTimeOfTheExport()
		{
			long c = NewClient("EdiZone").IdClient;
			// The zone is in UTC while the client's own time is 11 hours ahead on this day.
			var zone = new Zone { IdClient = c, ZoneTitle = "Utc", ZoneTimeZone = "UTC" };
			zone.Save();
			DateTime created = new DateTime(2024, 3, 4, 1, 0, 0, DateTimeKind.Utc);
			var con = NewConsignment(c, "Z46-", x => { x.ConsignmentCreatedDate = created; x.HeadportToIdZone = zone.IdZone; });

			ExportValueDto value = ExportHelper.PopulateConsignmentList(new List<long> { con.IdConsignment }, new MergeDataFormatHelperDto(new TimeCultureDto(), c))[0].DataRow["ConsignmentCreatedDate"];

			// The exported time is in client time, 01:00 UTC becoming 12:00, while the
			// event-location time follows the UTC zone and stays 01:00.
			Assert.Equal(created.AddHours(11), value.ValueDateTime);
			Assert.Equal(created, value.ValueEventLocationDateTime);
		}

		[Fact]
		public void TicketLinkedToAnInvoiceExportsTheInvoiceFields()
		{
			long c = NewClient("EdiTicket").IdClient;
			var invoice = new Invoice { IdClient = c, InvoiceNumber = "INV-" + c, InvoiceDate = DateTime.UtcNow, InvoiceBaseTotal = 0, InvoiceAdditionalServiceTotal = 0, InvoiceLevyTotal = 0,
				InvoiceTaxTotal = 0, InvoiceGrandTotal = 0 };
			invoice.Save();
			// The ticket points at the invoice by its table type and foreign key.
			var ticket = new CustomerServiceTicket { IdClient = c, CustomerServiceTicketTable = (int)CustomerServiceTicketTable.Invoice, CustomerServiceTicketFK = invoice.IdInvoice,
				CustomerServiceTicketStatus = (int)CustomerServiceTicketStatus.Active, CustomerServiceTicketExternalFreightReport = false, CustomerServiceTicketType = (int)CustomerServiceTicketType.AutoGenerated, CustomerServiceTicketPriority = (int)CustomerServiceTicketPriority.ExtremlyHigh };
			ticket.Save();

			var row = ExportHelper.PopulateCustomerServiceTicketDataList(new List<long> { ticket.IdCustomerServiceTicket }, new MergeDataFormatHelperDto(new TimeCultureDto(), c))[0];

			// The linked invoice appears as a child object under Invoices, carrying its own
			// fields.
			Assert.Equal("INV-" + c, row.ChildObject["Invoices"][0].DataRow["InvoiceNumber"].ValueStr);
		}

		[Fact]
		public void ExportStateIsKeptPerRule()
		{
			// Ticks give an export id that no earlier run has used.
			long idExport = DateTime.UtcNow.Ticks;

			ExportAttemptDto first = ExportHelper.GetCurrentExportState(ExportDataTypes.Pod, idExport, 1);

			// Another rule id for the same export gives another attempt; asking again with rule 1
			// gives the first attempt back.
			Assert.NotEqual(first.IdExportAttempt, ExportHelper.GetCurrentExportState(ExportDataTypes.Pod, idExport, 2).IdExportAttempt);
			Assert.Equal(first.IdExportAttempt, ExportHelper.GetCurrentExportState(ExportDataTypes.Pod, idExport, 1).IdExportAttempt);
		}

		[Fact]
		public void MappedValuesAreReplacedInChildRows()
		{
			var child = new ExportKeyValuesRowDto();
			child.DataRow.Add("Status", new ExportValueDto(new MergeDataFormatHelperDto()) { KeyName = "Status", Value = "DL" });
			var row = new ExportKeyValuesRowDto();
			row.ChildObject.Add("Scans", new List<ExportKeyValuesRowDto> { child });

			// The Status mapping turns DL into Delivered; the only Status value lives in a child
			// row, so the replacement must reach into ChildObject.
			ExportHelper.ReplaceMappedValues(new List<ExportKeyValuesRowDto> { row }, new Dictionary<string, List<KeyValueStringDto>> { { "Status", new List<KeyValueStringDto> { new KeyValueStringDto { Key = "DL", Value = "Delivered" } } } },
				DateTime.UtcNow, false);

			Assert.Equal("Delivered", child.DataRow["Status"].ValueStr);
		}

		[Fact]
		public void LargestItemWeightIsPerUnitInDecimals()
		{
			long c = NewClient("AutoWeight").IdClient;
			var con = NewConsignment(c, "A17-");
			new ConsignmentRowSummary { IdConsignment = con.IdConsignment, Quantity = 4, Weight = 50, Description = "Carton", ConsignmentRowSummaryStatus = (int)ConsignmentItemStatus.Active }.Save();

			Dictionary<string, object> values = ExportHelper.PopulateLogicKeyValues(LogicRuleFields.PopulateLogicRuleHelper.ConsignmentAutoAssign, LoadConsignment(con.IdConsignment));

			// The row weighs 50 over 4 units, so the largest item weighs 50 / 4 = 12.5 as a
			// decimal.
			Assert.Equal(12.5m, values[LogicRuleFields.ConsignmentAutoAssign.LargestItemWeight.ToString()]);
		}

		#endregion
	}
}
