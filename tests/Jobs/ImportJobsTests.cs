/*
 * Tests run whole imports from start to finish. Each test saves an ImportRule for the shared
 * client as a CSV template, an XML mapping or an image-only rule. It then passes a file to
 * BackEnd.Importer.Run, or a command to BackEnd.Program.Run, and reads the resulting rows back
 * through EntitySpaces collections to check what was created, counted or refused. The constructor
 * creates the client, its country and two suburbs once and keeps the client id in a static field,
 * so every test shares that client and the suburbs its imports look up. NewConsignment books
 * consignments through the consignment import itself, so status, POD, image, scan, barcode, ticket
 * and charge tests start from a consignment made the same way a real file would make it. The zone
 * and address-point tests call the adapter, lookup and validation classes directly, in that order,
 * instead of going through the importer.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.Dravario;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.AddressPoint;
using DortaNix.Common.ImportFramework.AddressPoint.Dto;
using DortaNix.Common.ImportFramework.Zone;
using DortaNix.Common.ImportFramework.Zone.Dto;
using Newtonsoft.Json;
using Xunit;

namespace Backend.Tests.Jobs
{
	/// <summary>Whole imports, from an ImportRule row set up as a user sets one up, through the start program's import command.</summary>
	[Collection("Database")]
	public class ImportJobsTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so the id lives in a static field; zero means
		/// the shared client has not been created yet in this run.
		/// </summary>
		private static long idClient;

		public ImportJobsTests(DatabaseFixture database)
		{
			// Only the first constructed instance seeds data; later instances reuse the saved
			// client and suburbs.
			if (idClient == 0)
			{
				// A client of its own, in a country of its own whose suburbs it looks up.
				var country = new Country { CountryName = "Import Jobs Land" };
				country.Save();
				// The random six-character suffix keeps client names distinct when the tests run
				// again against the same database; the Sydney time zone is the one later tests use
				// when they expect local file times to be stored as UTC.
				var client = new Client { ClientName = "Import Jobs " + Guid.NewGuid().ToString("N").Substring(0, 6), ClientCulture = "en-AU", ClientTimeZone = "AUS Eastern Standard Time", IdCountry = country.IdCountry };
				client.Save();
				idClient = client.IdClient;
				// These two suburbs are the sender and receiver suburbs of every manifest row
				// written by NewConsignment and the data files.
				foreach (var s in new[] { new[] { "Sydney", "2000" }, new[] { "Parramatta", "2150" } })
					new Suburbs { Suburb = s[0], Postcode = s[1], State = "NSW", SuburbActive = true, IdCountry = country.IdCountry }.Save();
			}
		}

		/// <summary>
		/// Returns the path of a temporary copy with a fresh name that keeps the source extension,
		/// so the checked-in file under Data/Imports is never changed and repeated runs never share
		/// a file.
		/// </summary>
		private static string DataFile(string name)
		{
			// Parse may rewrite the file in place: each run imports a copy.
			string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(name));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Imports", name), copy);
			return copy;
		}

		/// <summary>
		/// The columns string lists the rule's field names in the order of the file's columns;
		/// settings are stored as JSON, and null stores default settings. The rule is saved so the
		/// importer can load it by IdImportRule.
		/// </summary>
		private static ImportRule CsvRule(ImportRuleType type, string columns, ImportFileCsvSettingsDto settings = null)
		{
			var rule = new ImportRule
			{
				IdClient = idClient, ImportRuleCreatedDate = DateTime.UtcNow, ImportRuleName = type + " test", ImportRuleType = type.ToString(), ImportRuleStatus = ImportRuleStatus.Enabled.ToString(),
				ImportFileDataType = ImportDataType.CSV.ToString(), ImportTemplateCsv = columns,
				ImportCsvAdditionalSettings = JsonConvert.SerializeObject(settings ?? new ImportFileCsvSettingsDto()),
			};
			rule.Save();
			return rule;
		}

		/// <summary>An XML rule: the mapping file (triggers open groups on elements, each mapping takes the text of an element) kept in the file store and named by an XmlImportMappingRule.</summary>
		private static ImportRule XmlRule(ImportRuleType type, string[][] triggers, string[][] mappings)
		{
			// Each trigger is a pair {group level, element name} that opens a group on that
			// element; each mapping is a pair {field, element name} that takes that element's
			// text. For example, {"ConsignmentNumber", "Number"} fills ConsignmentNumber from the
			// text of a Number element.
			var xml = new StringBuilder("<Rules>");
			foreach (var t in triggers)
				xml.Append($"<Trigger Level=\"{t[0]}\"><NodeType>Element</NodeType><NodeValue>{t[1]}</NodeValue></Trigger>");
			foreach (var m in mappings)
				xml.Append($"<Mapping Level=\"{m[0]}\"><NodeType>Text</NodeType><NodeValue></NodeValue><Source>TextValue</Source><Level/><NodeType>Element</NodeType><NodeValue>{m[1]}</NodeValue></Mapping>");
			xml.Append("</Rules>");
			// The mapping document is written to the path of a new file-store location, and that
			// location's id is what the mapping row records.
			var file = new FileLocationDto(UserSecurityDto.GetCurrentUser(), type + "-mapping.xml");
			File.WriteAllText(file.FullPath, xml.ToString());
			// The chain is rule, then XmlImportMappingRule, then file location, then mapping XML;
			// the mapping row must be saved first so the rule can hold its id.
			var mapping = new XmlImportMappingRule { IdFileLocation = file.IdFileLocation, XmlImportMappingRuleName = type + " mapping", XmlImportRuleType = type.ToString(), XmlImportMappingRuleCreated = DateTime.UtcNow };
			mapping.Save();
			var rule = new ImportRule
			{
				IdClient = idClient, ImportRuleCreatedDate = DateTime.UtcNow, ImportRuleName = type + " xml test", ImportRuleType = type.ToString(), ImportRuleStatus = ImportRuleStatus.Enabled.ToString(),
				ImportFileDataType = ImportDataType.XML.ToString(), ImportTemplateIdXmlImportMappingRule = mapping.IdXmlImportMappingRule,
			};
			rule.Save();
			return rule;
		}

		private static ImportRule ImageRule(ImportRuleType type)
		{
			// An image-only rule has no CSV template or mapping; the test helpers name the image
			// after the consignment it belongs to.
			var rule = new ImportRule { IdClient = idClient, ImportRuleCreatedDate = DateTime.UtcNow, ImportRuleName = type + " image test", ImportRuleType = type.ToString(), ImportRuleStatus = ImportRuleStatus.Enabled.ToString(), ImportFileDataType = ImportDataType.ImageOnly.ToString() };
			rule.Save();
			return rule;
		}

		/// <summary>The test image under the name the import reads its consignment number from.</summary>
		private static string ImageNamed(string number)
		{
			// A fresh directory for each call lets the file carry exactly the consignment number
			// as its name, for example IMP410.png, without clashing with earlier copies.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), number + ".png");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Imports", "pod.png"), file);
			return file;
		}

		/// <summary>
		/// The lambda receives a new empty collection and returns its query with conditions added;
		/// that query is cast to esDynamicQuery and loaded, which fills the same collection that is
		/// returned.
		/// </summary>
		private static T Load<T>(Func<T, object> where) where T : EntitySpaces.Core.esEntityCollectionBase, new()
		{
			var coll = new T();
			((EntitySpaces.Interfaces.esDynamicQuery)where(coll)).Load();
			return coll;
		}

		/// <summary>
		/// Single fails unless exactly one import file matches; most tests give a rule one file,
		/// and the photo test narrows by original file name because its rule has three runs.
		/// </summary>
		private static ImportFile LoadImportFile(long idImportRule, string originalName = null)
		{
			var files = new ImportFileCollection();
			files.Query.Where(files.Query.IdImportRule.Equal(idImportRule));
			if (originalName != null)
				files.Query.Where(files.Query.ImportFileOriginalFileName.Equal(originalName));
			files.Query.Load();
			return files.Single();
		}

		private static void AssertComplete(ImportResult result)
		{
			// Putting the status and notes in the failure message shows why an import did not
			// complete.
			Assert.True(result.Status == ImportFileStatus.Complete, result.Status + ": " + result.Notes);
		}

		private static Consignment LoadConsignment(string number)
		{
			var cons = new ConsignmentCollection();
			cons.Query.Where(cons.Query.IdClient.Equal(idClient), cons.Query.ConsignmentNumber.Equal(number));
			cons.Query.Load();
			// Returns null when no consignment of this client has the number, which the 2D barcode
			// test relies on; a duplicate number would throw.
			return cons.SingleOrDefault();
		}

		/// <summary>
		/// The consignment rule is shared by every NewConsignment call in the run, so it is created
		/// only once.
		/// </summary>
		private static long idConsignmentRule;

		/// <summary>A consignment of today booked through the consignment import, from a one-line file of its own.</summary>
		private static Consignment NewConsignment(string number, int cartons = 1)
		{
			// Created lazily on first use; zero means not yet created.
			if (idConsignmentRule == 0)
				idConsignmentRule = CsvRule(ImportRuleType.ConsignmentImport, ManifestColumns).IdImportRule;
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
			// A header line, then one row in ManifestColumns order dated today; cartons goes into
			// ItemRowQty1, so NewConsignment("IMP610", 2) books two cartons on a single item row.
			File.WriteAllText(file, "header\n" + number + "," + DateTime.Today.ToString("yyyy-MM-dd") + ",Sender Pty,Sydney,2000,NSW,Receiver Pty,Parramatta,2150,NSW," + cartons + ",Carton,5\n");
			// The import must complete before the consignment is read back; otherwise the later
			// test would fail for a reason unrelated to what it checks.
			AssertComplete(BackEnd.Importer.Run(idConsignmentRule, file));
			return LoadConsignment(number);
		}

		/// <summary>
		/// Thirteen fields, and their order must match the row that NewConsignment writes.
		/// </summary>
		private const string ManifestColumns = "ConsignmentNumber,ConsignmentDate,SenderName,SenderSuburb,SenderPostcode,SenderState,ReceiverName,ReceiverSuburb,ReceiverPostcode,ReceiverState,ItemRowQty1,ItemRowDescription1,ItemRowWeight1";

		[Fact]
		public void ConsignmentCsv_MakesConsignmentAndManifest()
		{
			var rule = CsvRule(ImportRuleType.ConsignmentImport, ManifestColumns);

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("manifest.csv"));

			AssertComplete(result);
			var cons = new ConsignmentCollection();
			// The query is filtered by client as well as number, so consignments of other test
			// classes with the same number do not interfere.
			cons.Query.Where(cons.Query.IdClient.Equal(idClient), cons.Query.ConsignmentNumber.Equal("IMP100"));
			cons.Query.Load();
			var con = Assert.Single(cons);
			// A consignment import also reports a manifest id, and the link row checked below ties
			// the new consignment to that manifest.
			Assert.True(result.IdManifest > 0);
			var links = new ManifestConsignmentCollection();
			links.Query.Where(links.Query.IdManifest.Equal(result.IdManifest), links.Query.IdConsignment.Equal(con.IdConsignment));
			links.Query.Load();
			Assert.Single(links);
			// SuccessCount is stored on the ImportFile row that the import records for the rule.
			Assert.Equal(1, LoadImportFile(rule.IdImportRule).SuccessCount);
		}
	
		[Fact]
		public void ConsignmentXml_MakesConsignment()
		{
			// Two triggers give two levels: a Consignment element opens a consignment and each
			// Item element opens one of its item rows. The mappings use field names without the
			// numeric suffix that the CSV template puts on item fields.
			var rule = XmlRule(ImportRuleType.ConsignmentImport,
				new[] { new[] { "ConsignmentGroup", "Consignment" }, new[] { "ConsignmentRowGroup", "Item" } },
				new[] { new[] { "ConsignmentNumber", "Number" }, new[] { "ConsignmentDate", "Date" }, new[] { "SenderName", "Sender" }, new[] { "SenderSuburb", "SenderTown" },
					new[] { "SenderPostcode", "SenderPC" }, new[] { "SenderState", "SenderState" }, new[] { "ReceiverName", "Receiver" }, new[] { "ReceiverSuburb", "ReceiverTown" },
					new[] { "ReceiverPostcode", "ReceiverPC" }, new[] { "ReceiverState", "ReceiverState" }, new[] { "ItemRowQty", "Qty" }, new[] { "ItemRowDescription", "Description" },
					new[] { "ItemRowWeight", "Weight" } });

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("manifest.xml"));

			AssertComplete(result);
			var con = LoadConsignment("IMP200");
			Assert.NotNull(con);
			Assert.Equal("Receiver Pty", con.ReceiverName);
			Assert.Equal(3, con.ConsignmentTotalQty);
			Assert.Equal(1, LoadImportFile(rule.IdImportRule).SuccessCount);
		}
	
		[Fact]
		public void OrderCsv_MakesOrderAndDetail()
		{
			// The order template puts one item line in columns 6 and 7 after the location columns.
			var rule = CsvRule(ImportRuleType.OrderImport, "OrderNumber,LocationName,LocationSuburb,LocationPostcode,LocationState,ItemRowQty1,StockServiceCode1");

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("orders.csv"));

			AssertComplete(result);
			var orders = new OrderCollection();
			orders.Query.Where(orders.Query.IdClient.Equal(idClient), orders.Query.OrderNumber.Equal("ORD100"));
			orders.Query.Load();
			var order = Assert.Single(orders);
			Assert.Equal("Warehouse A", order.LocationName);
			var details = new OrderDetailCollection();
			// Only a detail with quantity 4 matches, so the check covers the quantity as well as
			// the detail's existence.
			details.Query.Where(details.Query.IdOrder.Equal(order.IdOrder), details.Query.QuantityOrdered.Equal(4));
			details.Query.Load();
			Assert.Single(details);
			Assert.Equal(OrderStatus.Created.ToString(), order.OrderStatus);
			// The order records the rule that imported it.
			Assert.Equal(rule.IdImportRule, order.OrderIdImportRule);
			Assert.Equal(1, LoadImportFile(rule.IdImportRule).SuccessCount);
		}
	
		[Fact]
		public void StatusCsv_SetsStatus_UnknownNumberFails()
		{
			// The status import only updates existing consignments, so the consignment is booked
			// first.
			var con = NewConsignment("IMP300");
			var rule = CsvRule(ImportRuleType.ConsignmentStatusUpdateImport, "ConsignmentNumber,ConsignmentCurrentStatus,ConsignmentCurrentStatusDate");

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("status.csv"));

			// The file fails as a whole because of one bad row, yet the good row's status is still
			// applied and counted, as the assertions below show.
			Assert.Equal(ImportFileStatus.Failed, result.Status);
			Assert.StartsWith("2:", result.Notes);
			Assert.Equal(ConsignmentStatus.Delivered.ToString(), LoadConsignment("IMP300").ConsignmentStatus);
			var changes = new ConsignmentStatusChangeCollection();
			changes.Query.Where(changes.Query.IdConsignment.Equal(con.IdConsignment), changes.Query.ConsignmentCurrentStatus.Equal((int)ConsignmentStatus.Delivered));
			changes.Query.Load();
			// The file's times are the client's local time (Sydney, UTC+11 in March): stored as UTC.
			Assert.Equal(new DateTime(2024, 2, 29, 23, 15, 0), Assert.Single(changes).ConsignmentStatusChangeDate);
			var importFile = LoadImportFile(rule.IdImportRule);
			Assert.Equal(1, importFile.SuccessCount);
			Assert.Equal(1, importFile.FailedCount);
		}
	
		[Fact]
		public void StatusCsv_Transformation72199_SemicolonFile_RowsSplitAsConfigured()
		{
			// The consignment to update must exist before the status file is imported.
			NewConsignment("IMP310");
			// Date and time come in columns of their own; the transformation joins them.
			var rule = CsvRule(ImportRuleType.ConsignmentStatusUpdateImport, "ConsignmentNumber,ConsignmentCurrentStatus,ConsignmentCurrentStatusDate",
				new ImportFileCsvSettingsDto { CsvDelimiter = ";", TransformationCode = "72199" });
			// The written file has four semicolon-separated columns while the template has three;
			// only the transformation makes them line up.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllText(file, "Con No;Status;Date;Time\nIMP310;Delivered;2024-03-01;10:15\n");

			AssertComplete(BackEnd.Importer.Run(rule.IdImportRule, file));

			Assert.Equal(ConsignmentStatus.Delivered.ToString(), LoadConsignment("IMP310").ConsignmentStatus);
			Assert.Equal(1, LoadImportFile(rule.IdImportRule).SuccessCount);
		}

		[Fact]
		public void PodCsv_RecordsPodAndDelivers()
		{
			var con = NewConsignment("IMP400");
			var rule = CsvRule(ImportRuleType.ConsignmentPODImport, "ConsignmentNumber,ReceivedBy,ReceivedTime,PodType");

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("pod.csv"));

			AssertComplete(result);
			// Single also proves the import added no second POD.
			var pod = Assert.Single(Load<ConsignmentPodCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			Assert.Equal("J Smith", pod.ConsignmentPodReceivedByFirst);
			// A delivery POD (not a pickup) sets MobileDelivered.
			Assert.Equal(ConsignmentStatus.MobileDelivered.ToString(), LoadConsignment("IMP400").ConsignmentStatus);
		}

		[Fact]
		public void PodCsv_Transformation72199_SemicolonFile_RowsSplitAsConfigured()
		{
			var con = NewConsignment("IMP440");
			var rule = CsvRule(ImportRuleType.ConsignmentPODImport, "ConsignmentNumber,ReceivedBy,ReceivedTime,PodType",
				new ImportFileCsvSettingsDto { CsvDelimiter = ";", TransformationCode = "72199" });
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllText(file, "Con No;Received By;Date;Time;Type\nIMP440;J Smith;2024-03-01;10:15;Left as Instructed\n");

			AssertComplete(BackEnd.Importer.Run(rule.IdImportRule, file));

			var pod = Assert.Single(Load<ConsignmentPodCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			Assert.Equal("J Smith", pod.ConsignmentPodReceivedByFirst);
		}

		[Fact]
		public void PodCsv_NoReceivedTime_TakesThePhotoTakenAfterTheExpectedDelivery()
		{
			// Expected at midnight UTC (11:00 in Sydney); the photo was taken at 05:00 UTC, after it.
			var con = NewConsignment("IMP450");
			// The expected delivery date is saved to the consignment before the import, so the POD
			// lookup can compare photo times against it.
			con.ConsignExpectedDeliveryDate = new DateTime(2024, 3, 1, 0, 0, 0);
			con.Save();
			// A photo image dated after the expected delivery; the POD date should be taken from
			// it.
			new ConsignmentImage { IdConsignment = con.IdConsignment, ConsignmentImageType = "Photo", ConsignmentImageCreatedDate = new DateTime(2024, 3, 1, 5, 0, 0) }.Save();
			var rule = CsvRule(ImportRuleType.ConsignmentPODImport, "ConsignmentNumber,ReceivedBy,ReceivedTime,PodType");
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
			// The ReceivedTime column is empty, which is the case this test covers.
			File.WriteAllText(file, "Con No,Received By,Received,Type\nIMP450,J Smith,,Left as Instructed\n");

			AssertComplete(BackEnd.Importer.Run(rule.IdImportRule, file));

			var pod = Assert.Single(Load<ConsignmentPodCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			// The POD date equals the photo's creation time, not the time of the import.
			Assert.Equal(new DateTime(2024, 3, 1, 5, 0, 0), pod.ConsignmentPodDate);
		}

		[Fact]
		public void PodImageNamedByNumber_StoresImageAndPod()
		{
			var con = NewConsignment("IMP410");
			var rule = ImageRule(ImportRuleType.ConsignmentPODImport);

			// The image file is named IMP410.png, which is the only thing tying it to the
			// consignment.
			var result = BackEnd.Importer.Run(rule.IdImportRule, ImageNamed("IMP410"));

			AssertComplete(result);
			var pod = Assert.Single(Load<ConsignmentPodCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			// The stored POD image is recorded as a file location on the POD row.
			Assert.True(pod.ConsignmentPodMergedImageIdFileLocation > 0);
			Assert.Single(Load<ConsignmentImageCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			// A delivery POD (not a pickup) sets MobileDelivered.
			Assert.Equal(ConsignmentStatus.MobileDelivered.ToString(), LoadConsignment("IMP410").ConsignmentStatus);
		}
	
		[Fact]
		public void PhotoNamedByNumber_StoredOnce_UnknownNumberQueuedForHand()
		{
			var con = NewConsignment("IMP430");
			var rule = ImageRule(ImportRuleType.ConsignmentImageImport);

			// The same picture is imported twice under the same number, and both runs must
			// complete.
			AssertComplete(BackEnd.Importer.Run(rule.IdImportRule, ImageNamed("IMP430")));
			AssertComplete(BackEnd.Importer.Run(rule.IdImportRule, ImageNamed("IMP430")));
			// No consignment has this number, so this run is expected to fail.
			var unknown = BackEnd.Importer.Run(rule.IdImportRule, ImageNamed("IMP439"));

			// The same picture twice is one image of the consignment (matched by the file's checksum).
			var image = Assert.Single(Load<ConsignmentImageCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			Assert.Equal(ConsignmentImageType.ConsignmentPhoto.ToDisplayName(), image.ConsignmentImageType);
			Assert.Equal(ImportFileStatus.Failed, unknown.Status);
			// The failed upload's ImportFile is found by its original name, and its file location
			// must have exactly one ImageProcessBatchRow waiting to be matched by hand.
			var rows = Load<ImageProcessBatchRowCollection>(c => c.Query.Where(c.Query.IdFileLocation.Equal(LoadImportFile(rule.IdImportRule, "IMP439.png").IdFileLocation)));
			Assert.Single(rows);
		}

		[Fact]
		public void PhotoCsv_TakesImageUploadedUnderItsRule()
		{
			var con = NewConsignment("IMP420");
			var rule = CsvRule(ImportRuleType.ConsignmentImageImport, "ConsignmentNumber,ImageType,FileName");
			// The scanners' upload service kept the picture as a file of the rule, under its own name.
			var picture = new FileLocationDto(UserSecurityDto.GetCurrentUser(), "imp420.png", true, idClient);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Imports", "pod.png"), picture.FullPath);
			// Stands in for the scanner upload: a completed ImportFile of this rule whose original
			// name matches the FileName column of image.csv.
			var upload = new ImportFile { IdClient = idClient, IdImportRule = rule.IdImportRule, ImportRuleType = (int)ImportRuleType.ConsignmentImageImport, ImportFileDate = DateTime.UtcNow, ImportFileStatus = (int)ImportFileStatus.Complete,
				ImportFileOriginalFileName = "imp420.png", IdFileLocation = picture.IdFileLocation };
			upload.Save();
			// The lookup must go by the rule: an upload whose id happens to be the rule's is made again.
			if (upload.IdImportFile == rule.IdImportRule)
			{
				// The clashing row is renamed so that it no longer matches, then a second, correct
				// row is saved with a different id.
				upload.ImportFileOriginalFileName = "other.png";
				upload.Save();
				new ImportFile { IdClient = idClient, IdImportRule = rule.IdImportRule, ImportRuleType = (int)ImportRuleType.ConsignmentImageImport, ImportFileDate = DateTime.UtcNow, ImportFileStatus = (int)ImportFileStatus.Complete,
					ImportFileOriginalFileName = "imp420.png", IdFileLocation = picture.IdFileLocation }.Save();
			}

			// image.csv names the uploaded picture, and the import should link it instead of
			// storing a new file.
			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("image.csv"));

			AssertComplete(result);
			var image = Assert.Single(Load<ConsignmentImageCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			Assert.Equal(picture.IdFileLocation, image.IdFileLocation);
			// The ImageType column sets the image type, which is stored as the enum's display
			// name.
			Assert.Equal(ConsignmentImageType.DamagePhoto.ToDisplayName(), image.ConsignmentImageType);
		}
	
		[Fact]
		public void ScanCsv_MakesScanEventLinkedToConsignment()
		{
			var con = NewConsignment("IMP500");
			var items = Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment)));
			var rule = CsvRule(ImportRuleType.ScanImport, "BarcodeValue,ScanType,ScanTime,ScanLocation");

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("scans.csv"));

			AssertComplete(result);
			Assert.Equal(1, LoadImportFile(rule.IdImportRule).SuccessCount);
			// The discovery thread finds the consignment the barcode belongs to, then saves the scan.
			Func<ScanEventCollection> scans = () => Load<ScanEventCollection>(c => c.Query.Where(c.Query.IdClient.Equal(idClient), c.Query.ScanValue.Equal("IMP500001")));
			// The scan is saved by another thread, so JobData.Eventually keeps checking the
			// condition instead of asserting at once.
			Assert.True(JobData.Eventually(() => scans().Count > 0), "no scan saved");
			var scan = Assert.Single(scans());
			Assert.Equal(con.IdConsignment, scan.IdConsignment);
			Assert.Equal(ScanTypes.DepotIn.ToDisplayName(), scan.ScanType);
			// The scan time in the file is Sydney local time, stored eleven hours earlier as UTC.
			Assert.Equal(new DateTime(2024, 2, 29, 22, 0, 0), scan.ScanDate);
		}
	
		[Fact]
		public void BarcodeCsv_ReplacesItemBarcode_UnknownNumberCountsFailed()
		{
			var con = NewConsignment("IMP600");
			var rule = CsvRule(ImportRuleType.BarcodeImport, "ConsignmentNumber,Barcode");

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("barcodes.csv"));

			AssertComplete(result);
			var item = Assert.Single(Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			// The new barcode replaces the item's scan code; the old code, the consignment number
			// with the 001 suffix, is kept as the alternate code.
			Assert.Equal("BC6001", item.ConsignmentScanCode);
			Assert.Equal("IMP600001", item.ConsignmentAlternateScanCode);
			// The flag marks items whose barcode was set by an import.
			Assert.True(item.ConsignmentBarcodeSetViaImport);
			var importFile = LoadImportFile(rule.IdImportRule);
			Assert.Equal(1, importFile.SuccessCount);
			Assert.Equal(1, importFile.FailedCount);
		}
	
		[Fact]
		public void BarcodeCsv_TwoBarcodesOfOneConsignment_BothKept()
		{
			// Two cartons on one row; the test expects each barcode row of the file to land on a
			// different item.
			var con = NewConsignment("IMP610", 2);
			var rule = CsvRule(ImportRuleType.BarcodeImport, "ConsignmentNumber,Barcode");
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllText(file, "Con No,Barcodes\nIMP610,BC6101\nIMP610,BC6102\n");

			AssertComplete(BackEnd.Importer.Run(rule.IdImportRule, file));

			var items = Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment)));
			// Items come back in no fixed order, so the scan codes are sorted before they are
			// compared.
			Assert.Equal(new[] { "BC6101", "BC6102" }, items.Select(i => i.ConsignmentScanCode).OrderBy(b => b));
		}

		[Fact]
		public void TicketCsv_OpensTicketOnConsignment_RowWithoutIssueFails()
		{
			var con = NewConsignment("IMP700");
			var rule = CsvRule(ImportRuleType.CustomerServiceTicketImport, "Subject,NoteComment,RelatedNumber,ContactEmail");

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("tickets.csv"));

			Assert.Equal(ImportFileStatus.Failed, result.Status);
			Assert.StartsWith("2:", result.Notes);
			// The ticket points to the consignment through an FK id plus a table code, so both are
			// asserted.
			var ticket = Assert.Single(Load<CustomerServiceTicketCollection>(c => c.Query.Where(c.Query.IdClient.Equal(idClient), c.Query.CustomerServiceTicketFK.Equal(con.IdConsignment))));
			Assert.Equal((int)CustomerServiceTicketTable.Consignment, ticket.CustomerServiceTicketTable);
			Assert.Equal((int)CustomerServiceTicketType.ImportedQuery, ticket.CustomerServiceTicketType);
			Assert.Equal("jane@example.com", ticket.CustomerServiceTicketContactEmail);
			var importFile = LoadImportFile(rule.IdImportRule);
			Assert.Equal(1, importFile.SuccessCount);
			Assert.Equal(1, importFile.FailedCount);
		}
	
		[Fact]
		public void ExtraChargeCsv_CountsMatchedConsignmentsOnly()
		{
			NewConsignment("IMP800");
			var rule = CsvRule(ImportRuleType.ConsignmentExtraChargeImport, "ConsignmentNumber,ExtraChargeName,ExtraChargeValue");

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("extra-charges.csv"));

			// Only counted: the unknown number is noted, the file still completes.
			AssertComplete(result);
			// Unlike the status import, an unknown number here leaves the file Complete; only the
			// notes and counts show it.
			Assert.StartsWith("2:", result.Notes);
			var importFile = LoadImportFile(rule.IdImportRule);
			Assert.Equal(1, importFile.SuccessCount);
			Assert.Equal(1, importFile.FailedCount);
		}

		[Fact]
		public void ZoneCsv_FindsSuburb_UnknownSuburbIsFlagged()
		{
			// The adapter reads the file into ZoneImported, one entry per row.
			var adapter = new ZoneImportCsvAdatper(new ZoneImportCsvRules("ZoneTitle,Suburb,Postcode,State", new ImportFileCsvSettingsDto()), idClient);
			adapter.Parse(DataFile("zones.csv"));

			// The lookup must run before validation: it fills in IdSuburb, and validation flags
			// rows where it is still missing.
			new DataLookupZoneImport(null).DataChecksData(adapter.ZoneImported, idClient);
			new ValidateZoneImport().ValidateData(adapter.ZoneImported);

			var metro = adapter.ZoneImported.Single(z => z.ZoneTitle == "Metro West");
			Assert.True(metro.IdSuburb > 0);
			Assert.Empty(metro.ValidationErrors);
			Assert.Equal(ZoneValidationError.SuburbMissing, Assert.Single(adapter.ZoneImported.Single(z => z.ZoneTitle == "Far Away").ValidationErrors));
		}
	
		[Fact]
		public void AddressPointCsv_FindsSuburb_UnknownSuburbIsFlagged()
		{
			// CsvIgnoreFirstRow skips the header line, so only the two data rows are read.
			var adapter = new AddressPointImportCsvAdapter(new AddressPointImportCsvRules("LocationName,Address1,Suburb,Postcode,State,ContactPhone", new ImportFileCsvSettingsDto { CsvIgnoreFirstRow = true }), idClient);
			adapter.Parse(DataFile("address-points.csv"));

			new DataLookupAddressPointImport(null).DataChecksData(adapter.AddressPointImported, idClient);
			new ValidateAddressPointImport().ValidateData(adapter.AddressPointImported);

			// Rows are checked by position, in file order.
			Assert.Equal(2, adapter.AddressPointImported.Count);
			var acme = adapter.AddressPointImported[0];
			Assert.True(acme.IdSuburb > 0);
			Assert.Empty(acme.ValidationErrors);
			Assert.Equal(AddressPointValidationError.SuburbMissing, Assert.Single(adapter.AddressPointImported[1].ValidationErrors));
		}
	
		[Fact]
		public void CarrierCallbacks_RefuseAWrongAccessKey()
		{
			var con = NewConsignment("IMP950");
			// One request for each carrier callback; both should be refused before either payload
			// is used.
			string ausPost = JsonConvert.SerializeObject(new AusPostTrackingRequestDto { Consignment = "IMP950", EventType = "DELIVERED", EventDateTime = "2024-03-01 10:15" });
			string dravario = JsonConvert.SerializeObject(new DravarioBookingRequestDto { AgentID = "AGENT1" });

			// The third argument is the access key; a wrong key must give code 401.
			var ausPostResult = (AusPostTrackingResponseDto)BackEnd.Program.Run("ImportHelper.ImportAusPostTracking", ausPost, "wrong-key");
			var dravarioResult = (DravarioBookingResponseDto)BackEnd.Program.Run("ImportHelper.ImportDravarioExpressBooking", dravario, "wrong-key");

			Assert.Equal("401", ausPostResult.Code);
			Assert.Equal("401", dravarioResult.Code);
			// The AusPost request carries a DELIVERED event, so an unchanged status shows it was
			// not applied.
			Assert.Equal(con.ConsignmentStatus, LoadConsignment("IMP950").ConsignmentStatus);
		}

		[Fact]
		public void OnDemand2DBarcode_ImportsTheConsignmentItCarries_Once()
		{
			// A 2D barcode rule: the scanned text is a one-line CSV of the consignment, for barcodes its logic accepts.
			var rule = CsvRule(ImportRuleType.ConsignmentImport, ManifestColumns + ",Barcode1", new ImportFileCsvSettingsDto { CsvIgnoreFirstRow = false });
			rule.ImportFramework = ImportFramework.Barcode2DScan.ToString();
			// The rule logic accepts only barcodes beginning with IMP9, which the third call
			// deliberately breaks.
			rule.ImportRuleLogic = "Barcode2DValue startswith 'IMP9'";
			rule.Save();
			string barcode = "IMP900," + DateTime.Today.ToString("yyyy-MM-dd") + ",Sender Pty,Sydney,2000,NSW,Receiver Pty,Parramatta,2150,NSW,1,Carton,5,IMP900X1";

			// The call returns the barcode of the consignment's item when the text is accepted,
			// and an empty string when it is not.
			var first = (string)BackEnd.Program.Run("ImportHelper.CheckImportOnDemand2DBarcode", idClient.ToString(), barcode);
			// A second scan of the same text must return the same barcode without booking again;
			// Assert.Single on the items below checks that.
			var again = (string)BackEnd.Program.Run("ImportHelper.CheckImportOnDemand2DBarcode", idClient.ToString(), barcode);
			// Renaming the number to IMQ900 fails the rule logic, so nothing is imported.
			var other = (string)BackEnd.Program.Run("ImportHelper.CheckImportOnDemand2DBarcode", idClient.ToString(), barcode.Replace("IMP900", "IMQ900"));

			Assert.Equal("IMP900X1", first);
			Assert.Equal("IMP900X1", again);
			Assert.Equal(string.Empty, other);
			var con = LoadConsignment("IMP900");
			Assert.NotNull(con);
			Assert.Equal("IMP900X1", Assert.Single(Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment)))).ConsignmentScanCode);
			Assert.Null(LoadConsignment("IMQ900"));
		}
	}
}
