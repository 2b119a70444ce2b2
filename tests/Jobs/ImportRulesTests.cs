/*
 * Tests run import rules as the start program does, through BackEnd.Importer.Run and
 * BackEnd.Program.Run, and also call OrderHelper and DataLookupConsignmentImport directly. The
 * constructor creates one client per run with five suburbs, two of them the same name and postcode
 * in different states. Several tests change primary keys straight in the SQLite database through
 * Renumber, so that ids of different tables match or one id's digits begin with another's, and
 * then check that lookups still resolve by the right table. The zone and address-point commands
 * return rows that Printed reads as JSON; JobData supplies bookings, loading and polling.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Consignments;
using DortaNix.Common.ImportFramework.Orders;
using Mono.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.Jobs
{
	/// <summary>Import rules as the start program runs them: order lines, consignment barcodes and agent lists, the AusPost callback's scan, and the zone and address-point commands.</summary>
	[Collection("Database")]
	public class ImportRulesTests
	{
		/// <summary>
		/// Static so every test instance shares the client created by the first one; zero means not
		/// created yet.
		/// </summary>
		private static long idClient;

		public ImportRulesTests(DatabaseFixture database)
		{
			if (idClient == 0)
			{
				var country = new Country { CountryName = "Import Rules Land" };
				country.Save();
				var client = new Client { ClientName = "Import Rules " + Guid.NewGuid().ToString("N").Substring(0, 6), ClientCulture = "en-AU", ClientTimeZone = "AUS Eastern Standard Time", IdCountry = country.IdCountry };
				client.Save();
				idClient = client.IdClient;
				// Mingoola is saved in both NSW and QLD for the exact-state test, and Mount Druitt
				// is saved under that name while a zone file spells it Mt Druitt.
				foreach (var s in new[] { "Sydney,2000,NSW", "Parramatta,2150,NSW", "Mingoola,4380,NSW", "Mingoola,4380,QLD", "Mount Druitt,2770,NSW" }.Select(s => s.Split(',')))
					new Suburbs { Suburb = s[0], Postcode = s[1], State = s[2], SuburbActive = true, IdCountry = country.IdCountry }.Save();
			}
		}

		/// <summary>
		/// Every rule starts as a consignment import that skips the first row; tests that need
		/// another type change ImportRuleType and save again.
		/// </summary>
		private static ImportRule CsvRule(string columns)
		{
			var rule = new ImportRule { IdClient = idClient, ImportRuleCreatedDate = DateTime.UtcNow, ImportRuleName = "rules test", ImportRuleType = ImportRuleType.ConsignmentImport.ToString(), ImportRuleStatus = ImportRuleStatus.Enabled.ToString(),
				ImportFileDataType = ImportDataType.CSV.ToString(), ImportTemplateCsv = columns, ImportCsvAdditionalSettings = JsonConvert.SerializeObject(new ImportFileCsvSettingsDto { CsvIgnoreFirstRow = true }) };
			rule.Save();
			return rule;
		}

		private static string CsvFile(params string[] lines)
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
			// Each argument becomes one line, and the first is the header that the rule skips.
			File.WriteAllLines(file, lines);
			return file;
		}

		/// <summary>Gives a row another id, as ids of different tables meet in a database that has run for years.</summary>
		private static void Renumber(string table, string idColumn, long from, long to)
		{
			// Table and column names are placed into the SQL text, while only the two id values
			// are passed as parameters.
			using (var connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString))
			using (var command = new SqliteCommand($"UPDATE [{table}] SET [{idColumn}] = @to WHERE [{idColumn}] = @from", connection))
			{
				connection.Open();
				command.Parameters.AddWithValue("@to", to);
				command.Parameters.AddWithValue("@from", from);
				command.ExecuteNonQuery();
			}
		}

		/// <summary>What the zone or address-point command prints for each row, by suburb name.</summary>
		private static JObject Printed(object rows, string suburb)
		{
			// The rows are serialized to a JArray and the one whose Row.Suburb equals the given
			// name is picked; Single fails if none or several match.
			return JArray.FromObject(rows).Cast<JObject>().Single(r => (string)r["Row"]["Suburb"] == suburb);
		}

		[Fact]
		public void OrderCsv_OnlyGivenLines_LinkedToStockItemsAndCustomer()
		{
			// A second client linked through CustomerClientMap, which the CustomerName column
			// should resolve to.
			var customer = new Client { ClientName = "Rules Customer " + Guid.NewGuid().ToString("N").Substring(0, 6), ClientSystemStatus = (int)ClientSystemStatus.Enabled };
			customer.Save();
			new CustomerClientMap { IdClient = idClient, CustomerIdClient = customer.IdClient, Status = 1 }.Save();
			// Three stock items; their ids are kept in code order so the expected details can be
			// built from them.
			var stock = new[] { "RUL-100", "RUL-200", "RUL-300" }.Select(code => { var item = new StockServiceItem { IdClient = idClient, StockServiceCode = code, StockServiceName = code }; item.Save(); return item.IdStockServiceItem; }).ToArray();
			var rule = CsvRule("OrderNumber,CustomerName,LocationName,ItemRowQty1,StockServiceCode1,ItemRowQty2,StockServiceCode2");
			rule.ImportRuleType = ImportRuleType.OrderImport.ToString();
			rule.Save();

			// The second order's second line has quantity 0 and no code, so only three details
			// should exist: 4 and 2 on the first order, 1 on the second.
			BackEnd.Importer.Run(rule.IdImportRule, CsvFile("Order,Customer,Location,Qty 1,Stock 1,Qty 2,Stock 2", "RUL-ORD1," + customer.ClientName + ",Warehouse A,4,RUL-100,2,RUL-200", "RUL-ORD2," + customer.ClientName + ",Warehouse B,1,RUL-300,0,"));

			var orders = JobData.Load<OrderCollection>(c => c.Query.Where(c.Query.IdClient.Equal(idClient), c.Query.OrderNumber.In("RUL-ORD1", "RUL-ORD2")));
			Assert.Equal(2, orders.Count);
			Assert.All(orders, o => Assert.Equal(customer.IdClient, o.CustomerIdClient));
			var details = JobData.Load<OrderDetailCollection>(c => c.Query.Where(c.Query.IdOrder.In(orders.Select(o => (object)o.IdOrder).ToArray())));
			// Each detail becomes "stock id x quantity", for example id 15 with quantity 4 gives
			// "15x4", and the list is sorted.
			Assert.Equal(new[] { stock[0] + "x4", stock[1] + "x2", stock[2] + "x1" }, details.Select(d => d.IdStockServiceItem + "x" + d.QuantityOrdered).OrderBy(s => s));
		}

		[Fact]
		public void OrderCsv_LocationSuburbLookedUp_UnknownSuburbAndNoLinesFlagged()
		{
			var rule = CsvRule("OrderNumber,LocationName,LocationSuburb,LocationPostcode,LocationState,ItemRowQty1,ItemRowComments1");
			rule.ImportRuleType = ImportRuleType.OrderImport.ToString();
			rule.Save();

			// Three rows: a known suburb, an unknown one (Atlantis 9999), and a row with quantity
			// 0 and no comment, which counts as having no lines.
			BackEnd.Importer.Run(rule.IdImportRule, CsvFile("Order,Location,Suburb,Postcode,State,Qty,Comments", "RUL-ORD21,Depot,Sydney,2000,NSW,1,Box", "RUL-ORD22,Temple,Atlantis,9999,NSW,1,Box", "RUL-ORD23,Depot,Sydney,2000,NSW,0,"));

			var orders = JobData.Load<OrderCollection>(c => c.Query.Where(c.Query.IdClient.Equal(idClient), c.Query.OrderNumber.In("RUL-ORD21", "RUL-ORD22", "RUL-ORD23"))).ToDictionary(o => o.OrderNumber);
			var sydney = Assert.Single(JobData.Load<SuburbsCollection>(c => c.Query.Where(c.Query.IdSuburb.Equal(orders["RUL-ORD21"].LocationIdSuburb))));
			Assert.Equal("Sydney 2000", sydney.Suburb + " " + sydney.Postcode);
			Assert.True(orders["RUL-ORD21"].IdAddressPoint > 0);
			// An order whose suburb is not found is still saved, with the empty-suburb id in place
			// of a real one.
			Assert.Equal(Consts.SuburbEmptyId, orders["RUL-ORD22"].LocationIdSuburb);
			// Validation rows are linked to orders by IdFk and the rule type, so they are filtered
			// by both.
			var rows = JobData.Load<ImportConsignmentValidationCollection>(c => c.Query.Where(c.Query.ImportRuleType.Equal((int)ImportRuleType.OrderImport), c.Query.IdFk.In(orders.Values.Select(o => (object)o.IdOrder).ToArray())));
			Assert.Equal(new[] { "RUL-ORD22 ReceivingSuburbMissing Location suburb not found: Atlantis NSW, 9999", "RUL-ORD23 NoLineItems No line items found" },
				rows.Select(r => orders.Values.Single(o => o.IdOrder == r.IdFk).OrderNumber + " " + r.ImportValidationBroken + " " + r.ImportValidationSystemNotes).OrderBy(s => s));
		}

		[Fact]
		public void OrderWithoutLines_ValidationRowIsTheOrders()
		{
			// An import file with no rule, giving the validation row an IdImportFile to be found
			// by.
			var importFile = new ImportFile { IdClient = idClient, ImportFileDate = DateTime.UtcNow, ImportRuleType = (int)ImportRuleType.OrderImport };
			importFile.Save();
			var dto = new OrderImportDto { Number = "RUL-ORD9", LocationName = "Warehouse C" };
			dto.ValidationErrors.Add(OrderValidationErrors.NoLineItems);

			// The returned IdConsignment holds the new order's id, as the assertion on IdFk shows.
			var result = new OrderHelper().ImportOrder(idClient, 0, dto, false, importFile.IdImportFile);

			var row = Assert.Single(JobData.Load<ImportConsignmentValidationCollection>(c => c.Query.Where(c.Query.IdImportFile.Equal(importFile.IdImportFile))));
			Assert.Equal(result.IdConsignment, row.IdFk);
			Assert.Equal((int)ImportRuleType.OrderImport, row.ImportRuleType);
		}

		[Fact]
		public void ConsignmentCsv_Rule46374KeepsItsAgents_RowKeepsConsignmentBarcode_NothingPrinted()
		{
			var rule = CsvRule("ConsignmentNumber,ConsignmentDate,ReceiverName,ReceiverSuburb,ReceiverPostcode,ReceiverState,ItemRowQty1,ItemRowDescription1,Barcode1,AutoAssignAgentEmployee");
			// The rule's id is rewritten in the database to 46374 because this test depends on
			// that exact id.
			using (var connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString))
			using (var command = new SqliteCommand("UPDATE ImportRule SET IdImportRule = 46374 WHERE IdImportRule = @id", connection))
			{
				connection.Open();
				command.Parameters.AddWithValue("@id", rule.IdImportRule);
				command.ExecuteNonQuery();
			}
			// Consignment dates carry a time of day; the date is today's, so no date-range check
			// rejects the row.
			string date = DateTime.Today.ToString("yyyy-MM-dd") + "T09:00:00";
			var printed = new StringWriter();
			var console = Console.Out;
			// Console output is captured so the test can assert that nothing was printed; the
			// finally block restores the console even if the import throws.
			Console.SetOut(printed);
			try
			{
				// The first row gives two pipe-separated barcodes and agent MRA; the second has no
				// barcode and agent XYZ, and must not produce a consignment.
				BackEnd.Importer.Run(46374, CsvFile("header", "RUL100," + date + ",Jane,Sydney,2000,NSW,2,Cartons,RUL100|RUL100X1,MRA", "RUL101," + date + ",John,Sydney,2000,NSW,1,Carton,,XYZ"));
			}
			finally
			{
				Console.SetOut(console);
			}

			Assert.Equal(string.Empty, printed.ToString());
			var cons = JobData.Load<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(idClient), c.Query.ConsignmentNumber.In("RUL100", "RUL101")));
			var con = Assert.Single(cons);
			Assert.Equal("RUL100", con.ConsignmentNumber);
			var items = JobData.Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment)));
			// Both barcodes from the Barcode column end up as item scan codes, one per carton.
			Assert.Equal(new[] { "RUL100", "RUL100X1" }, items.Select(i => i.ConsignmentScanCode).OrderBy(s => s));
		}

		[Fact]
		public void QuoteOnlyImport_ItsQuoteIdIsAConsignmentsId_TakesNoItemsOfThatConsignment()
		{
			var booked = JobData.Book(idClient, JobData.NewBooking("RUL400"));
			var quote = new Quote { IdClient = idClient, QuoteNumber = "RULQ400", QuoteCreatedDate = DateTime.UtcNow, QuoteStatus = (int)QuoteStatus.Active };
			quote.Save();
			// The quote's id is made equal to the booked consignment's id, so any lookup using the
			// wrong table would find that consignment.
			Renumber("Quote", "IdQuote", quote.IdQuote, booked.IdConsignment);
			var dto = JobData.NewBooking("RULQ400");
			dto.IsQuoteOnly = "Y";

			// MergeItemsAcrossImports is on, so the lookup would copy existing items into the row
			// if it took the booked consignment for a merge target.
			new DataLookupConsignmentImport().DataChecksConsignmentManfiest(idClient, dto, 0, new ImportRuleFormatRulesDto { MergeItemsAcrossImports = true });

			Assert.Equal(booked.IdConsignment, dto.ForceIdConsignmentMergeTo);
			Assert.Empty(dto.Rows.SelectMany(r => r.Items));
		}

		[Fact]
		public void DangerousGoodsOfOneRow_OneIdInsideTheOther_BothListed()
		{
			// A client of its own: the class's client can have the system client's id, whose lookups take the shared list.
			long idOwner = JobData.NewClient("Rules DG").IdClient;
			var ids = new[] { "UN1203", "UN1993" }.Select(un =>
			{
				var dg = new DangerousGoods { IdClient = idOwner, DangerousGoodsUnNumber = un, DangerousGoodsClassDivision = "3", DangerousGoodsPackingGroup = "II", DangerousGoodsSubsidiaryRisk = "", DangerousGoodsStatus = (int)DangerousGoodsStatus.Active };
				dg.Save();
				return dg.IdDangerousGoodsList;
			}).ToArray();
			// The outer id begins with the digits of the inner one: if ids[1] is 12, outer is
			// 12000007, so matching by text containment would wrongly match both.
			long outer = ids[1] * 1000000 + 7;
			Renumber("DangerousGoods", "IdDangerousGoodsList", ids[0], outer);
			var dto = JobData.NewBooking("RUL401");
			var row = dto.Rows[0];
			row.DangerousGoodsUNNumber = "UN1203";
			row.DangerousGoodsUNNumber2 = "UN1993";
			row.DangerousGoodsClass = row.DangerousGoodsClass2 = "3";
			row.DangerousGoodsPackagingGroup = row.DangerousGoodsPackagingGroup2 = "II";

			new DataLookupConsignmentImport().DataChecksConsignmentManfiest(idOwner, dto, 0);

			// Both ids are listed, comma-joined, in the order of the row's UN-number fields.
			Assert.Equal(outer + "," + ids[1], dto.IdDangerousGoodsList);
		}

		[Fact]
		public void AusPostEventWithArticle_WritesItsScan()
		{
			var booked = JobData.Book(idClient, JobData.NewBooking("RUL300"));
			// The article is the booked item's scan code, which the AusPost event names.
			string article = JobData.Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(booked.IdConsignment))).Single().ConsignmentScanCode;
			string ausPost = JsonConvert.SerializeObject(new AusPostTrackingRequestDto { Consignment = "RUL300", Article = article, EventType = "PKUP", EventDateTime = "2024-03-01 10:15", Depot = "SYD" });

			BackEnd.Program.Run("ImportHelper.ImportAusPostTracking", ausPost, "<AUSPOST_ACCESS_KEY>");

			Func<ScanEventCollection> scans = () => JobData.Load<ScanEventCollection>(c => c.Query.Where(c.Query.IdClient.Equal(idClient), c.Query.ScanValue.Equal(article)));
			// The scan is written on another thread, so the check polls through
			// JobData.Eventually.
			Assert.True(JobData.Eventually(() => scans().Count > 0), "no scan saved");
			Assert.Equal(booked.IdConsignment, Assert.Single(scans()).IdConsignment);
		}

		[Fact]
		public void ZoneCommand_FindsSuburbsMissingFromTheBatch_UnknownSuburbIsFlagged()
		{
			var rule = CsvRule("ZoneTitle,Suburb,Postcode,State");

			// The second row spells the suburb Mt Druitt, while the database holds Mount Druitt;
			// it must still be found, with no validation error.
			var rows = BackEnd.Importer.Run("import-zones", rule.IdImportRule, CsvFile("Zone,Suburb,Postcode,State", "Metro West,Parramatta,2150,NSW", "Far West,Mt Druitt,2770,NSW", "Far Away,Atlantis,9999,NSW"));

			Assert.True((long)Printed(rows, "Parramatta")["IdSuburb"] > 0);
			Assert.True((long)Printed(rows, "Mt Druitt")["IdSuburb"] > 0);
			Assert.Empty(Printed(rows, "Mt Druitt")["ValidationErrors"]);
			Assert.Equal("SuburbMissing", (string)Printed(rows, "Atlantis")["ValidationErrors"].Single());
		}

		[Fact]
		public void ZoneCommand_FileEndsInARunOfPostcodes_RunBecomesOneRange()
		{
			var rule = CsvRule("ZoneTitle,Postcode");

			// Three consecutive postcodes of one zone at the end of the file must come out as a
			// single row with range 2000-2002.
			var rows = BackEnd.Importer.Run("import-zones", rule.IdImportRule, CsvFile("Zone,Postcode", "Inner,2000", "Inner,2001", "Inner,2002"));

			Assert.Equal("2000-2002", (string)JArray.FromObject(rows).Single()["PostcodeRangeForDB"]);
		}

		[Fact]
		public void AddressPointCommand_HeaderRowSkipped_ExactStateWins_UnknownSuburbIsFlagged()
		{
			var rule = CsvRule("LocationName,Address1,Suburb,Postcode,State");
			// The QLD Mingoola row, whose id the address point must get even though NSW has the
			// same suburb and postcode.
			var queensland = JobData.Load<SuburbsCollection>(c => c.Query.Where(c.Query.Suburb.Equal("Mingoola"), c.Query.State.Equal("QLD"))).Single();

			// CsvRule skips the first row, so the header is not imported and exactly two rows are
			// printed.
			var rows = BackEnd.Importer.Run("import-address-points", rule.IdImportRule, CsvFile("Name,Line 1,Town,PC,State", "Farm,3 Creek Rd,Mingoola,4380,QLD", "No Name,2 High St,Atlantis,9999,NSW"));

			Assert.Equal(2, JArray.FromObject(rows).Count);
			Assert.Equal(queensland.IdSuburb, (long)Printed(rows, "Mingoola")["IdSuburb"]);
			Assert.Equal("SuburbMissing", (string)Printed(rows, "Atlantis")["ValidationErrors"].Single());
		}
	}
}
