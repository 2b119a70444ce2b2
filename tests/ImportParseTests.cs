/*
 * Runs the import adapters directly on small data files and in-memory text, with no import job
 * around them, and checks what each adapter has collected after Parse. All tests share one client
 * row, saved by the first instance built and kept in a static field, and its id goes into every
 * ImportRule. CSV tests build their column lists and settings through the helpers below. XML tests
 * pass their rule documents inline.
 */
using System;
using System.IO;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.AddressPoint;
using DortaNix.Common.ImportFramework.Consignments;
using DortaNix.Common.ImportFramework.Scans;
using Xunit;

namespace Backend.Tests
{
	/// <summary>Adapter rules the import command tests (ImportJobsTests, XmlImportJobsTests) do not reach: an address point
	/// file's tab delimiter, consignments of one manifest number gathered in one manifest, blank barcode columns, the fixed-width
	/// and line-tag transformations and an XML rule that names an attribute (Parse only).</summary>
	[Collection("Database")]
	public class ImportParseTests
	{
		/// <summary>
		/// Static so the client is saved once per run: xUnit builds a new instance for each test,
		/// and the constructor skips the save once the id is set.
		/// </summary>
		private static long idClient;

		/// <summary>
		/// Runs after the shared database fixture has recreated the database and started the
		/// program, which the Save below needs.
		/// </summary>
		public ImportParseTests(DatabaseFixture database)
		{
			if (idClient == 0)
			{
				var client = new Client { ClientName = "Import Tests", ClientCulture = "en-AU", ClientTimeZone = "AUS Eastern Standard Time" };
				client.Save();
				idClient = client.IdClient;
			}
		}

		/// <summary>
		/// Data files are read from a Data folder under the test run's base directory, so they have
		/// to be copied there with the build.
		/// </summary>
		private static string DataFile(string name)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
		}

		/// <summary>
		/// By default a comma delimiter, with the first row treated as a header and skipped.
		/// </summary>
		private static ImportFileCsvSettingsDto Csv(string delimiter = ",", bool header = true)
		{
			return new ImportFileCsvSettingsDto { CsvDelimiter = delimiter, CsvIgnoreFirstRow = header };
		}

		/// <summary>
		/// Each rule carries only the shared client id; the column mapping reaches the adapter
		/// separately through its rules object.
		/// </summary>
		private static ImportRule Rule()
		{
			return new ImportRule { IdClient = idClient };
		}

		/// <summary>The one consignment a header-less CSV file gives, read through the given transformation.</summary>
		private static ConsignmentImportDto ParseSingle(string transformation, string columns, params string[] lines)
		{
			// No header row, so the first of the given lines is read as data.
			var settings = Csv(header: false);
			settings.TransformationCode = transformation;
			var adapter = new ConsignmentImportCsvAdapter(Rule(), new ConsignmentImportCsvRules(columns, settings));
			// The lines are joined with a bare line feed and parsed from a reader, not from a file
			// path.
			adapter.Parse(new StringReader(string.Join("\n", lines)));
			// Assert.Single fails unless all manifests together hold exactly one consignment, so a
			// record that is split or dropped shows up here.
			return Assert.Single(adapter.ManifestImported.SelectMany(m => m.Consignments));
		}

		[Fact]
		public void AddressPoint_TabDelimitedWithHeader()
		{
			// The delimiter is passed as a backslash followed by t, which is two characters and
			// not a tab, yet the file is expected to split on tabs.
			var adapter = new AddressPointImportCsvAdapter(new AddressPointImportCsvRules("LocationName,Address1,Suburb,Postcode,State,ContactPhone", Csv("\\t")), idClient);

			adapter.Parse(DataFile("address-point.txt"));

			// Exactly one record is expected, so the header row must not come through as data.
			var dto = Assert.Single(adapter.AddressPointImported);
			Assert.Equal("Acme Pty Ltd", dto.LocationName);
			Assert.Equal("1 Main St", dto.Address1);
			Assert.Equal("0399990000", dto.ContactPhone);
		}

		[Fact]
		public void Consignments_CsvWithManifestAndItemRows()
		{
			// The numbered ItemRowQty and ItemRowDescription pairs give each consignment line up
			// to two item rows.
			var adapter = new ConsignmentImportCsvAdapter(Rule(), new ConsignmentImportCsvRules(
				"ManifestNumber,ConsignmentNumber,ReceiverName,ReceiverSuburb,ItemRowQty1,ItemRowDescription1,ItemRowQty2,ItemRowDescription2", Csv()));

			adapter.Parse(DataFile("consignments.csv"));

			// Both consignments carry the same manifest number and are expected under one
			// manifest, kept in file order.
			var manifest = Assert.Single(adapter.ManifestImported);
			Assert.Equal("M1", manifest.ManifestNumber);
			Assert.Equal(2, manifest.Consignments.Count);
			var second = manifest.Consignments[1];
			Assert.Equal("CN101", second.Number);
			Assert.Equal("Fitzroy", second.ReceiverSuburb);
			Assert.Equal(new[] { "Pallet", "Satchels" }, second.Rows.Select(r => r.Description).ToArray());
			Assert.Equal(3, second.Rows[1].Qty);
			// The two consignments have different row counts, so the rows of one line must not
			// spill into the next.
			Assert.Single(manifest.Consignments[0].Rows);
		}

		[Fact]
		public void Consignments_BlankBarcodeColumn_AddsNoRow()
		{
			// The one item pair gives one row. Barcode2 is empty at the end of the line and must
			// not add a second row, while Barcode1 holds a value.
			Assert.Single(ParseSingle("", "ConsignmentNumber,ItemRowQty1,ItemRowDescription1,Barcode1,Barcode2", "CN1,1,Carton,AB1234,").Rows);
		}

		[Fact]
		public void Consignments_Transformation78716_LastConsignmentWithoutDescriptionLines_IsKept()
		{
			// The first line is a 204-character record that starts with C and holds the number in
			// a ten-wide field, and the second is an 86-character record that starts with F. No
			// description line follows, and the consignment must still be emitted.
			Assert.Equal("CN78716", ParseSingle("78716", "X,ConsignmentNumber", ("C" + "CN78716".PadRight(10)).PadRight(204), "F".PadRight(86)).Number);
		}

		[Fact]
		public void Consignments_Transformation15791_CubicLineBeforeItsArticle_IsRead()
		{
			// The number is mapped to the ninth column. The CUB line comes before its ART line,
			// and the consignment is expected to survive that order.
			Assert.Equal("CN15791", ParseSingle("15791", "X,X,X,X,X,X,X,X,ConsignmentNumber", "CON CN15791", "CUB 0.5", "ART A1", "END").Number);
		}

		[Theory]
		[InlineData("13323", 1000)]
		[InlineData("16324", 706)]
		public void Consignments_FixedWidthTransformation_ShortestRecord_IsRead(string transformation, int length)
		{
			// Each case pads the number with spaces to exactly the given length, so a record with
			// nothing after its fields is still read.
			Assert.Equal("CN1", ParseSingle(transformation, "ConsignmentNumber", "CN1".PadRight(length)).Number);
		}

		[Fact]
		public void ConsignmentsXml_RuleWithAttribute_SkipsElementWithoutIt()
		{
			// The mapping matches a Ref element only when its type attribute equals con, and it
			// takes the number from that element's value attribute.
			var rules = new ConsignmentImportXmlRules("<Rules><Trigger Level=\"ConsignmentGroup\"><NodeType>Element</NodeType><NodeValue>Consignment</NodeValue></Trigger>"
				+ "<Mapping Level=\"ConsignmentNumber\"><NodeType>Element</NodeType><NodeValue>Ref</NodeValue><AttributeName>type</AttributeName><AttributeValue>con</AttributeValue>"
				+ "<Source>Attribute</Source><SourceAttributeName>value</SourceAttributeName></Mapping></Rules>");
			var adapter = new ConsignmentImportXmlAdapter(Rule(), rules);

			adapter.Parse(new StringReader("<Consignments><Consignment><Ref type=\"con\" value=\"CN1\"/><Ref value=\"PO77\"/></Consignment></Consignments>"));

			// The second Ref has no type attribute, so its value must neither replace the number
			// nor add a consignment.
			Assert.Equal("CN1", Assert.Single(adapter.ManifestImported.SelectMany(m => m.Consignments)).Number);
		}

		[Fact]
		public void ConsignmentsXml_IndentedFileWithASelfClosingItem_ParentAndGroupRulesStillMatch()
		{
			// The number mapping climbs through its Level entries: a text node inside Number
			// inside Consignment. The sender reference takes the text of a Ref and is tied to the
			// consignment group by ParentLevelGroup.
			var rules = new ConsignmentImportXmlRules("<Rules><Trigger Level=\"ConsignmentGroup\"><NodeType>Element</NodeType><NodeValue>Consignment</NodeValue></Trigger>"
				+ "<Trigger Level=\"ConsignmentItemGroup\"><NodeType>Element</NodeType><NodeValue>Item</NodeValue></Trigger>"
				+ "<Mapping Level=\"ConsignmentNumber\"><NodeType>Text</NodeType><NodeValue></NodeValue><Source>TextValue</Source>"
				+ "<Level/><NodeType>Element</NodeType><NodeValue>Number</NodeValue><Level/><NodeType>Element</NodeType><NodeValue>Consignment</NodeValue></Mapping>"
				+ "<Mapping Level=\"SenderReference\"><NodeType>Text</NodeType><NodeValue></NodeValue><ParentLevelGroup>ConsignmentGroup</ParentLevelGroup><Source>TextValue</Source>"
				+ "<Level/><NodeType>Element</NodeType><NodeValue>Ref</NodeValue></Mapping></Rules>");
			var adapter = new ConsignmentImportXmlAdapter(Rule(), rules);

			// Indentation adds whitespace text nodes between elements, and the empty Item tag
			// opens and closes an item group in one step before Ref is reached.
			adapter.Parse(new StringReader("<Consignments>\n  <Consignment>\n    <Number>CN1</Number>\n    <Item/>\n    <Ref>R1</Ref>\n  </Consignment>\n</Consignments>\n"));

			var consignment = Assert.Single(adapter.ManifestImported.SelectMany(m => m.Consignments));
			Assert.Equal("CN1", consignment.Number);
			// Ref comes after the self-closing item, so reading it shows that the item group ended
			// while the consignment group still matched.
			Assert.Equal("R1", consignment.SenderReference);
		}

		[Fact]
		public void Scans_TransformedCsvWithSemicolons_KeepsItsColumns()
		{
			// Semicolon delimiter and no header row.
			var settings = Csv(";", false);
			settings.TransformationCode = "54778";
			var adapter = new ScansImportCsvAdapter(Rule(), new ScansImportCsvRules("BarcodeValue,ScanTime,ScanLocation,ScanType", settings));

			adapter.Parse(new StringReader("B1;2024-03-01 09:00;SYD"));

			var scan = Assert.Single(adapter.ScansImported);
			Assert.Equal("B1", scan.BarcodeValue);
			// The input has no fourth field, so the expected scan type comes from the
			// transformation, while the three given fields keep their columns.
			Assert.Equal("Depot In", scan.ScanType);
		}

		[Fact]
		public void Scans_XmlTriggerNeedsItsAttribute_AndASelfClosingScanEndsItsGroup()
		{
			// The trigger opens a scan group only for Scan elements whose kind attribute is depot,
			// and the number is read from the con attribute of the same element inside that group.
			var rules = new ScansImportXmlRules("<Rules><Trigger Level=\"ScanGroup\"><NodeType>Element</NodeType><NodeValue>Scan</NodeValue><AttributeName>kind</AttributeName><AttributeValue>depot</AttributeValue></Trigger>"
				+ "<Mapping Level=\"ConsignmentNumber\"><NodeType>Element</NodeType><NodeValue>Scan</NodeValue><ParentLevelGroup>ScanGroup</ParentLevelGroup><Source>Attribute</Source><SourceAttributeName>con</SourceAttributeName></Mapping></Rules>");
			var adapter = new ScansImportXmlAdapter(Rule(), rules);

			adapter.Parse(new StringReader("<Scans><Scan kind=\"depot\" con=\"C1\"/><Scan con=\"C2\"/><Scan kind=\"depot\" con=\"C3\"/></Scans>"));

			// The middle scan lacks kind and is skipped. Each self-closing Scan has to end its own
			// group, or C3 would not come out as a separate scan.
			Assert.Equal(new[] { "C1", "C3" }, adapter.ScansImported.Select(s => s.ConsignmentNumber).ToArray());
		}
	}
}
