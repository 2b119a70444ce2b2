/*
 * Runs the backend importer end to end against a real database and checks what it writes. Each XML
 * test builds a mapping document and an ImportRule row that points at it. It then hands a data
 * file to BackEnd.Importer.Run and reads the saved orders, consignments, PODs, scans or items back
 * through JobData, along with the counts on the ImportFile row. The constructor seeds one client,
 * one country and two suburbs, keeping the client's key in the static idClient so every rule and
 * lookup uses that client. The last two tests stand up a LocalHttp server and call the on-demand
 * webservice import by name through BackEnd.Program.Run.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.Dravario;
using DortaNix.Common.Dto.DortaNixToCustomerRequests;
using DortaNix.Common.Enumerator;
using Newtonsoft.Json;
using Xunit;

namespace Backend.Tests.Jobs
{
	/// <summary>Imports through the XML adapters the import command picks for an XML rule, and the on-demand web service import.</summary>
	[Collection("Database")]
	public class XmlImportJobsTests
	{
		/// <summary>
		/// Static so the seeded client outlives a single instance: xUnit builds a new instance of
		/// the class for each test, and this stays 0 only until the first constructor saves the
		/// client.
		/// </summary>
		private static long idClient;

		public XmlImportJobsTests(DatabaseFixture database)
		{
			// Seeds only when no client is known yet, so later instances reuse the same client,
			// country and suburbs.
			if (idClient == 0)
			{
				var country = new Country { CountryName = "Xml Import Land" };
				country.Save();
				// Six hex characters of a new GUID give each run's client a distinct name.
				var client = new Client { ClientName = "Xml Import " + Guid.NewGuid().ToString("N").Substring(0, 6), ClientCulture = "en-AU", ClientTimeZone = "AUS Eastern Standard Time", IdCountry = country.IdCountry };
				client.Save();
				idClient = client.IdClient;
				// The Sydney 2000 and Parramatta 2150 suburbs in NSW are the same suburb, postcode
				// and state values that the order and on-demand tests import.
				foreach (var s in new[] { new[] { "Sydney", "2000" }, new[] { "Parramatta", "2150" } })
					new Suburbs { Suburb = s[0], Postcode = s[1], State = "NSW", SuburbActive = true, IdCountry = country.IdCountry }.Save();
			}
		}

		/// <summary>
		/// Copies a named file from Data/XmlImport under the test base directory to a temp path
		/// with a new GUID name and the same extension. The importer then reads a copy of its own.
		/// File.Copy throws if the source file is not there.
		/// </summary>
		private static string DataFile(string name)
		{
			string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(name));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "XmlImport", name), copy);
			return copy;
		}

		/// <summary>A mapping that takes the text of an element, or (with an attribute name) an attribute of it.</summary>
		private static string[] Text(string level, string element) => new[] { level, element, null };
		/// <summary>
		/// The third element names the attribute to read. Text leaves it null, and XmlRule uses
		/// that null to choose the text form of a mapping.
		/// </summary>
		private static string[] Attribute(string level, string element, string attribute) => new[] { level, element, attribute };

		/// <summary>An XML rule as a user sets one up: the mapping file (triggers open groups on elements; text mappings take the Text node that follows
		/// an element, attribute mappings read an element's attribute) kept in the file store and named by an XmlImportMappingRule row.</summary>
		private static ImportRule XmlRule(ImportRuleType type, string[][] triggers, params string[][] mappings)
		{
			// Names are put into the markup unescaped, so level, element and attribute names must
			// be plain XML-safe text.
			var xml = new StringBuilder("<Rules>");
			// Each trigger is a [level, element] pair written as a Trigger with that Level,
			// NodeType Element and the element name as NodeValue.
			foreach (var t in triggers)
				xml.Append($"<Trigger Level=\"{t[0]}\"><NodeType>Element</NodeType><NodeValue>{t[1]}</NodeValue></Trigger>");
			// Text("OrderNumber", "Number") becomes a Text-node mapping with Source TextValue,
			// followed by an empty Level and an Element node named Number.
			// Attribute("ConsignmentNumber", "Status", "con") becomes an Element mapping on Status
			// with Source Attribute and SourceAttributeName con.
			foreach (var m in mappings)
				xml.Append(m[2] == null
					? $"<Mapping Level=\"{m[0]}\"><NodeType>Text</NodeType><NodeValue></NodeValue><Source>TextValue</Source><Level/><NodeType>Element</NodeType><NodeValue>{m[1]}</NodeValue></Mapping>"
					: $"<Mapping Level=\"{m[0]}\"><NodeType>Element</NodeType><NodeValue>{m[1]}</NodeValue><Source>Attribute</Source><SourceAttributeName>{m[2]}</SourceAttributeName></Mapping>");
			xml.Append("</Rules>");
			return XmlRule(type, xml.ToString());
		}

		/// <summary>An XML rule whose mapping file holds the given Trigger and Mapping elements.</summary>
		private static ImportRule XmlRule(ImportRuleType type, string rules)
		{
			// The file name comes from the enum name, for example "OrderImport-xml-mapping.xml".
			// File.WriteAllText replaces whatever is already at FullPath, and IdFileLocation is
			// what links the mapping row to this file.
			var file = new FileLocationDto(UserSecurityDto.GetCurrentUser(), type + "-xml-mapping.xml");
			File.WriteAllText(file.FullPath, rules);
			var mapping = new XmlImportMappingRule { IdFileLocation = file.IdFileLocation, XmlImportMappingRuleName = type + " mapping", XmlImportRuleType = type.ToString(), XmlImportMappingRuleCreated = DateTime.UtcNow };
			// Must be saved before the rule is built, because the rule reads
			// IdXmlImportMappingRule, which is set by this save.
			mapping.Save();
			// The rule belongs to the seeded client, is enabled, and is marked as XML data. Rule
			// type and mapping type are both stored as the same enum's name.
			var rule = new ImportRule
			{
				IdClient = idClient, ImportRuleCreatedDate = DateTime.UtcNow, ImportRuleName = type + " xml", ImportRuleType = type.ToString(), ImportRuleStatus = ImportRuleStatus.Enabled.ToString(),
				ImportFileDataType = ImportDataType.XML.ToString(), ImportTemplateIdXmlImportMappingRule = mapping.IdXmlImportMappingRule,
			};
			rule.Save();
			return rule;
		}

		private static Client LoadClient(long id)
		{
			// Loads into a fresh Client; the Dravario test uses it only to borrow the seeded
			// client's country.
			var client = new Client();
			client.LoadByPrimaryKey(id);
			return client;
		}

		private static Consignment LoadConsignment(string number)
		{
			// Matches on client and number. SingleOrDefault returns null when nothing was
			// imported, which the unknown-barcode check relies on, and throws if two rows match.
			return JobData.Load<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(idClient), c.Query.ConsignmentNumber.Equal(number))).SingleOrDefault();
		}

		/// <summary>A consignment booked as the library's callers book one.</summary>
		private static Consignment NewConsignment(string number)
		{
			// Books through JobData, then reads the consignment back so the caller gets the saved
			// row with its key.
			JobData.Book(idClient, JobData.NewBooking(number));
			return LoadConsignment(number);
		}

		private static ImportFile LoadImportFile(long idImportRule)
		{
			// Each test creates a fresh rule and runs it once, so exactly one ImportFile row is
			// expected; Single throws on none or several.
			return JobData.Load<ImportFileCollection>(c => c.Query.Where(c.Query.IdImportRule.Equal(idImportRule))).Single();
		}

		private static void AssertComplete(ImportResult result)
		{
			// Puts the status and the importer's notes in the failure message so a failed run
			// shows its reason.
			Assert.True(result.Status == ImportFileStatus.Complete, result.Status + ": " + result.Notes);
		}

		[Fact]
		public void OrderXml_MakesOrderAndDetail()
		{
			// Order opens the order group and Line opens a detail group inside it, so the Qty and
			// Stock mappings land on detail rows.
			var rule = XmlRule(ImportRuleType.OrderImport, new[] { new[] { "OrderGroup", "Order" }, new[] { "OrderDetailGroup", "Line" } },
				Text("OrderNumber", "Number"), Text("LocationName", "Location"), Text("LocationSuburb", "Suburb"), Text("LocationPostcode", "Postcode"),
				Text("LocationState", "State"), Text("ItemRowQty", "Qty"), Text("StockServiceCode", "Stock"));

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("orders.xml"));

			AssertComplete(result);
			// Assert.Single both checks that exactly one order was made and returns it for the
			// field checks.
			var order = Assert.Single(JobData.Load<OrderCollection>(c => c.Query.Where(c.Query.IdClient.Equal(idClient), c.Query.OrderNumber.Equal("ORDX100"))));
			Assert.Equal("Warehouse X", order.LocationName);
			Assert.Equal(rule.IdImportRule, order.OrderIdImportRule);
			// The detail row's Qty text must have reached QuantityOrdered as 4.
			Assert.Single(JobData.Load<OrderDetailCollection>(c => c.Query.Where(c.Query.IdOrder.Equal(order.IdOrder), c.Query.QuantityOrdered.Equal(4))));
			// One order with its detail still counts as a single success.
			Assert.Equal(1, LoadImportFile(rule.IdImportRule).SuccessCount);
		}

		[Fact]
		public void OrderXml_LongFile_IsReadToTheEnd()
		{
			// Only an order trigger here, with no detail group.
			var rule = XmlRule(ImportRuleType.OrderImport, new[] { new[] { "OrderGroup", "Order" } },
				Text("OrderNumber", "Number"), Text("LocationName", "Location"), Text("LocationSuburb", "Suburb"), Text("LocationPostcode", "Postcode"), Text("LocationState", "State"));
			// Many nodes that no rule maps, each read in turn.
			string notes = string.Concat(Enumerable.Repeat("<Note/>", 200000));

			// The 200000 unmapped Note elements sit between the mapped fields and the closing
			// Order tag, so the order is saved only if reading carries on past them.
			var result = BackEnd.Importer.Run(rule.IdImportRule, XmlFile("<Orders><Order><Number>ORDX700</Number><Location>Warehouse Y</Location><Suburb>Parramatta</Suburb>"
				+ "<Postcode>2150</Postcode><State>NSW</State>" + notes + "</Order></Orders>"));

			AssertComplete(result);
			Assert.Single(JobData.Load<OrderCollection>(c => c.Query.Where(c.Query.IdClient.Equal(idClient), c.Query.OrderNumber.Equal("ORDX700"))));
		}

		[Fact]
		public void StatusXml_NumberFromAttribute_SetsStatus_UnknownNumberFails()
		{
			// The consignment must exist before the import so that one Status record in status.xml
			// finds its number.
			var con = NewConsignment("IMPX300");
			var rule = XmlRule(ImportRuleType.ConsignmentStatusUpdateImport, new[] { new[] { "StatusGroup", "Status" } },
				Attribute("ConsignmentNumber", "Status", "con"), Text("ConsignmentCurrentStatus", "Code"), Text("ConsignmentCurrentStatusDate", "Time"));

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("status.xml"));

			// The file as a whole is Failed, yet the record that matched still changes the
			// consignment. The counts below show one success and one failure.
			Assert.Equal(ImportFileStatus.Failed, result.Status);
			Assert.StartsWith("2:", result.Notes);
			Assert.Equal(ConsignmentStatus.Delivered.ToString(), LoadConsignment("IMPX300").ConsignmentStatus);
			// Besides the status field itself, a status-change row with the Delivered code must be
			// written for the consignment.
			var change = Assert.Single(JobData.Load<ConsignmentStatusChangeCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment), c.Query.ConsignmentCurrentStatus.Equal((int)ConsignmentStatus.Delivered))));
			Assert.Equal(new DateTime(2024, 2, 29, 23, 15, 0), change.ConsignmentStatusChangeDate);
			var importFile = LoadImportFile(rule.IdImportRule);
			Assert.Equal(1, importFile.SuccessCount);
			Assert.Equal(1, importFile.FailedCount);
		}

		[Fact]
		public void StatusXml_IndentedFile_ParentAndAttributeRulesMatchTheirElementsOnly()
		{
			NewConsignment("IMPX310");
			// The number is the first child of its Status; only the Code element of type "status" holds the status.
			var rule = XmlRule(ImportRuleType.ConsignmentStatusUpdateImport, "<Rules><Trigger Level=\"StatusGroup\"><NodeType>Element</NodeType><NodeValue>Status</NodeValue></Trigger>"
				+ TextOf("ConsignmentNumber", "Number", parent: "Status") + TextOf("ConsignmentCurrentStatus", "Code", attribute: "type", value: "status")
				+ TextOf("ConsignmentCurrentStatusDate", "Time") + "</Rules>");

			// The newlines and indents put whitespace text between elements. The second Code
			// element lacks type="status", so only "Delivered" may reach the status, and the
			// consignment number is taken from the Number directly inside Status.
			var result = BackEnd.Importer.Run(rule.IdImportRule, XmlFile("<Statuses>\n  <Status>\n    <Number>IMPX310</Number>\n    <Code type=\"status\">Delivered</Code>\n"
				+ "    <Code>Left at the door</Code>\n    <Time>2024-03-01 10:15</Time>\n  </Status>\n</Statuses>\n"));

			AssertComplete(result);
			Assert.Equal(ConsignmentStatus.Delivered.ToString(), LoadConsignment("IMPX310").ConsignmentStatus);
			Assert.Equal(1, LoadImportFile(rule.IdImportRule).SuccessCount);
		}

		[Fact]
		public void PodXml_RecordsPodAndDelivers()
		{
			// The consignment must exist first; the POD rows attach to it by number.
			var con = NewConsignment("IMPX400");
			var rule = XmlRule(ImportRuleType.ConsignmentPODImport, new[] { new[] { "PodGroup", "Pod" } },
				Text("ConsignmentNumber", "Number"), Text("ReceivedBy", "SignedBy"), Text("ReceivedTime", "Signed"), Text("PodType", "Type"));

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("pod.xml"));

			AssertComplete(result);
			var pod = Assert.Single(JobData.Load<ConsignmentPodCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			Assert.Equal("J Smith", pod.ConsignmentPodReceivedByFirst);
			// Recording the POD also moves the consignment to MobileDelivered.
			Assert.Equal(ConsignmentStatus.MobileDelivered.ToString(), LoadConsignment("IMPX400").ConsignmentStatus);
			Assert.Equal(1, LoadImportFile(rule.IdImportRule).SuccessCount);
		}

		/// <summary>A text mapping whose element (given with its parent, or with an attribute the element must carry) is the level before it.</summary>
		private static string TextOf(string level, string element, string parent = null, string attribute = null, string value = null) =>
			$"<Mapping Level=\"{level}\"><NodeType>Text</NodeType><NodeValue></NodeValue><Source>TextValue</Source><Level/><NodeType>Element</NodeType><NodeValue>{element}</NodeValue>"
			+ (attribute == null ? "" : $"<AttributeName>{attribute}</AttributeName><AttributeValue>{value}</AttributeValue>")
			+ (parent == null ? "" : $"<Level/><NodeType>Element</NodeType><NodeValue>{parent}</NodeValue>") + "</Mapping>";

		/// <summary>
		/// Writes inline XML text to a temp file with a new GUID name and a .xml extension, for
		/// tests that build their document in code.
		/// </summary>
		private static string XmlFile(string text)
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(file, text);
			return file;
		}

		[Fact]
		public void PodXml_IndentedFile_ParentAndAttributeRulesMatchTheirElementsOnly()
		{
			var con = NewConsignment("IMPX410");
			// Number must sit inside Pod, and SignedBy counts only when it carries
			// type="receiver".
			var rule = XmlRule(ImportRuleType.ConsignmentPODImport, "<Rules><Trigger Level=\"PodGroup\"><NodeType>Element</NodeType><NodeValue>Pod</NodeValue></Trigger>"
				+ TextOf("ConsignmentNumber", "Number", parent: "Pod") + TextOf("ReceivedBy", "SignedBy", attribute: "type", value: "receiver")
				+ TextOf("ReceivedTime", "Signed") + TextOf("PodType", "Type") + "</Rules>");

			// Two SignedBy elements; the attribute rule must pick "J Smith" and ignore "Courier".
			var result = BackEnd.Importer.Run(rule.IdImportRule, XmlFile("<Pods>\n  <Pod>\n    <Number>IMPX410</Number>\n    <SignedBy type=\"receiver\">J Smith</SignedBy>\n"
				+ "    <SignedBy>Courier</SignedBy>\n    <Signed>2024-03-01 10:15</Signed>\n    <Type>Left as Instructed</Type>\n  </Pod>\n</Pods>\n"));

			AssertComplete(result);
			var pod = Assert.Single(JobData.Load<ConsignmentPodCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			Assert.Equal("J Smith", pod.ConsignmentPodReceivedByFirst);
		}

		[Fact]
		public void ScanXml_EachScan_MakesScanEventLinkedToConsignment()
		{
			// Booked with the extra argument 2; the test then expects scan values IMPX500001 and
			// IMPX500002, both linked to this one consignment.
			JobData.Book(idClient, JobData.NewBooking("IMPX500", 2));
			var con = LoadConsignment("IMPX500");
			// Each scan names its consignment (a scan carries a consignment number or unique id): the next Scan element starts a new scan.
			var rule = XmlRule(ImportRuleType.ScanImport, new[] { new[] { "ScanGroup", "Scan" } },
				Text("ConsignmentNumber", "Number"), Text("BarcodeValue", "Barcode"), Text("ScanType", "Event"), Text("ScanTime", "Time"), Text("ScanLocation", "Depot"));

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("scans.xml"));

			AssertComplete(result);
			// Two Scan elements give two successes.
			Assert.Equal(2, LoadImportFile(rule.IdImportRule).SuccessCount);
			// The pattern IMPX5000% matches both expected scan values for the seeded client.
			Func<ScanEventCollection> scans = () => JobData.Load<ScanEventCollection>(c => c.Query.Where(c.Query.IdClient.Equal(idClient), c.Query.ScanValue.Like("IMPX5000%")));
			// The count is polled through JobData.Eventually rather than read once, and the
			// message reports how many scans were found.
			Assert.True(JobData.Eventually(() => scans().Count == 2), "scans saved: " + scans().Count);
			var first = scans().Single(s => s.ScanValue == "IMPX500001");
			Assert.Equal(con.IdConsignment, first.IdConsignment);
			// ScanType is stored as the display name of the DepotIn value, not as the enum name.
			Assert.Equal(ScanTypes.DepotIn.ToDisplayName(), first.ScanType);
			Assert.Equal(new DateTime(2024, 2, 29, 22, 0, 0), first.ScanDate);
			Assert.Equal(con.IdConsignment, scans().Single(s => s.ScanValue == "IMPX500002").IdConsignment);
		}

		[Fact]
		public void BarcodeXml_ReplacesItemBarcode_UnknownNumberCountsFailed()
		{
			var con = NewConsignment("IMPX600");
			// Consignment opens the consignment group and Item opens a row group inside it;
			// Barcode maps onto the item.
			var rule = XmlRule(ImportRuleType.BarcodeImport, new[] { new[] { "ConsignmentGroup", "Consignment" }, new[] { "ConsignmentRowGroup", "Item" } },
				Text("ConsignmentNumber", "Number"), Text("Barcode", "Barcode"));

			var result = BackEnd.Importer.Run(rule.IdImportRule, DataFile("barcodes.xml"));

			// Unlike the status import, an unknown consignment number here is only counted as
			// failed, and the file stays Complete.
			AssertComplete(result);
			var item = Assert.Single(JobData.Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
			Assert.Equal("BCX6001", item.ConsignmentScanCode);
			// The item's scan code is replaced and flagged as set by import.
			Assert.True(item.ConsignmentBarcodeSetViaImport);
			var importFile = LoadImportFile(rule.IdImportRule);
			Assert.Equal(1, importFile.SuccessCount);
			Assert.Equal(1, importFile.FailedCount);
		}

		[Theory]
		[InlineData(ImportRuleType.ConsignmentExtraChargeImport)]
		[InlineData(ImportRuleType.ConsignmentImageImport)]
		[InlineData(ImportRuleType.CustomerServiceTicketImport)]
		public void XmlRuleOfATypeWithoutXmlAdapter_IsRefused_NotReadAsCsv(ImportRuleType type)
		{
			// A valid XML rule is built for a type that has no XML adapter.
			var rule = XmlRule(type, new[] { new[] { "DataGroup", "Row" } }, Text("ConsignmentNumber", "Number"));

			// barcodes.xml is a well-formed file; the run must throw NotSupportedException and not
			// fall back to reading it as CSV.
			var error = Assert.Throws<NotSupportedException>(() => BackEnd.Importer.Run(rule.IdImportRule, DataFile("barcodes.xml")));

			// The message must name both "XML" and the rule type.
			Assert.Contains("XML " + type, error.Message);
		}

		[Fact]
		public void OnDemandWebservice_ImportsTheConsignmentTheServiceReturns_UnknownBarcodeImportsNothing()
		{
			// The service answers a known barcode with the consignment in the API envelope, any other with a 404 envelope.
			string booking = JsonConvert.SerializeObject(new ApiResponseDto(JobData.NewBooking("IMPX900")));
			// The unknown answer carries 404 only inside the JSON envelope.
			string unknown = JsonConvert.SerializeObject(new ApiResponseDto(404, "Not found"));
			// Every reply has HTTP status 200; the body is the booking only when the request body
			// contains IMPX900001.
			using (var server = new LocalHttp(r => Tuple.Create(200, r.Body.Contains("IMPX900001") ? booking : unknown)))
			{
				// "@Model.BarcodeValue" is replaced with the scanned barcode: IMPX900001 yields
				// the body checked further down.
				var settings = new WebserviceServerSettingsDto { Url = server.Url + "lookup", HttpMethod = WebserviceExportMethodTypes.Post, BodySuccessValue = "{\"barcode\":\"@Model.BarcodeValue\"}" };
				var rule = new ImportRule
				{
					IdClient = idClient, ImportRuleCreatedDate = DateTime.UtcNow, ImportRuleName = "on demand", ImportRuleType = ImportRuleType.ConsignmentImport.ToString(),
					ImportRuleStatus = ImportRuleStatus.Enabled.ToString(), ImportFramework = ImportFramework.WebserviceOnDemand.ToString(), ImportWebserviceSettingsDto = JsonConvert.SerializeObject(settings),
				};
				rule.Save();

				// Calls the method by name with the client id and the barcode as strings, and
				// casts the returned object to bool.
				bool imported = (bool)BackEnd.Program.Run("ImportHelper.CheckImportOnDemandWebservices", idClient.ToString(), "IMPX900001");
				bool other = (bool)BackEnd.Program.Run("ImportHelper.CheckImportOnDemandWebservices", idClient.ToString(), "IMPX999001");

				Assert.True(imported);
				Assert.False(other);
				var taken = server.Requests.ToArray();
				// One request per call, so the unknown barcode also reaches the server before
				// returning false.
				Assert.Equal(2, taken.Length);
				Assert.Equal("POST", taken[0].Method);
				Assert.Equal("/lookup", taken[0].PathAndQuery);
				Assert.Equal("{\"barcode\":\"IMPX900001\"}", taken[0].Body);
				// The consignment is saved under the booking number IMPX900, not under the scanned
				// barcode IMPX900001.
				var con = LoadConsignment("IMPX900");
				Assert.NotNull(con);
				Assert.Equal(rule.IdImportRule, con.ConsignmentIdImportRule);
				// The consignment is tied to this rule and marked as created by the on-demand
				// webservice.
				Assert.Equal((int)ConsignmentCreatedType.OnDemandWebService, con.ConsignmentCreatedType);
				Assert.Null(LoadConsignment("IMPX999"));
			}
		}

		[Fact]
		public void OnDemandWebservice_DravarioAnswer_ItemKeepsTheScannedPrefix()
		{
			// A DRAVARIO rule (its address names dravario.com, here on the loopback server): the "J" of a JJD label is taken off for the query and put back on the item.
			var piece = new DravarioBpiPieceDto { PieceDetail = new DravarioBpiPieceDetailDto { PieceID = "JD0009501", Weight = new DravarioBpiValueDto { Value = "5" },
				Length = new DravarioBpiValueDto { Value = "30" }, Width = new DravarioBpiValueDto { Value = "20" }, Height = new DravarioBpiValueDto { Value = "10" } } };
			// Builds a party whose company, city, postcode and province come from the suburb and
			// postcode given, so both ends match seeded suburbs.
			Func<string, string, DravarioBpiPartyDto> party = (suburb, postcode) => new DravarioBpiPartyDto { Contact = new DravarioBpiContactDto { CompanyName = suburb + " Pty" },
				Address = new DravarioBpiAddressDto { AddressLine1 = "1 Main St", City = suburb, PostalCode = postcode, Province = "NSW" } };
			var shipment = new DravarioBpiShipmentDto { ShipmentID = "IMPX950", Shipper = party("Sydney", "2000"), Receiver = party("Parramatta", "2150"), Pieces = new DravarioBpiPiecesDto() };
			shipment.Pieces.Piece.Add(piece);
			var answer = new DravarioBpiShipmentResponseDto { BPIShipmentQueryResponse = new DravarioBpiShipmentQueryResponseDto { ShipmentInfo = new DravarioBpiShipmentInfoDto() } };
			answer.BPIShipmentQueryResponse.ShipmentInfo.Shipment.Add(shipment);
			// A client of its own, so that no other test's on-demand rule is tried first.
			var client = new Client { ClientName = "Xml Import Dravario " + Guid.NewGuid().ToString("N").Substring(0, 6), ClientCulture = "en-AU", ClientTimeZone = "AUS Eastern Standard Time", IdCountry = LoadClient(idClient).IdCountry };
			client.Save();
			// Every request gets the same shipment answer, whatever barcode it asks for.
			using (var server = new LocalHttp(r => Tuple.Create(200, JsonConvert.SerializeObject(answer))))
			{
				// No HttpMethod is set here, unlike the first on-demand test.
				var settings = new WebserviceServerSettingsDto { Url = server.Url + "api.dravario.com/shipments", BodySuccessValue = "{\"barcode\":\"@Model.BarcodeValue\"}" };
				new ImportRule
				{
					IdClient = client.IdClient, ImportRuleCreatedDate = DateTime.UtcNow, ImportRuleName = "dravario on demand", ImportRuleType = ImportRuleType.ConsignmentImport.ToString(),
					ImportRuleStatus = ImportRuleStatus.Enabled.ToString(), ImportFramework = ImportFramework.WebserviceOnDemand.ToString(), ImportWebserviceSettingsDto = JsonConvert.SerializeObject(settings),
				}.Save();

				// The scan is lower-case "jjd0009501". The query body must carry "JD0009501",
				// upper-cased with the leading J taken off, while the item keeps "JJD0009501" as
				// its scan code and "JD0009501" as its alternate.
				bool imported = (bool)BackEnd.Program.Run("ImportHelper.CheckImportOnDemandWebservices", client.IdClient.ToString(), "jjd0009501");

				Assert.True(imported);
				// Checks all request bodies rather than the first, so other requests made during
				// the lookup do not matter.
				Assert.Contains("{\"barcode\":\"JD0009501\"}", server.Requests.Select(r => r.Body));
				// Looked up under this test's own client, since LoadConsignment searches only the
				// seeded one.
				var con = JobData.Load<ConsignmentCollection>(c => c.Query.Where(c.Query.IdClient.Equal(client.IdClient), c.Query.ConsignmentNumber.Equal("IMPX950"))).SingleOrDefault();
				Assert.NotNull(con);
				var item = Assert.Single(JobData.Load<ConsignmentItemCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(con.IdConsignment))));
				Assert.Equal("JJD0009501", item.ConsignmentScanCode);
				Assert.Equal("JD0009501", item.ConsignmentAlternateScanCode);
			}
		}
	}
}
