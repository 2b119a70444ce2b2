using System;
using System.IO;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.AddressPoint;
using DortaNix.Common.ImportFramework.Barcode;
using DortaNix.Common.ImportFramework.ConsignmentExtraCharge;
using DortaNix.Common.ImportFramework.ConsignmentImage;
using DortaNix.Common.ImportFramework.ConsignmentPod;
using DortaNix.Common.ImportFramework.ConsignmentStatus;
using DortaNix.Common.ImportFramework.Consignments;
using DortaNix.Common.ImportFramework.CustomerServiceTicket;
using DortaNix.Common.ImportFramework.Orders;
using DortaNix.Common.ImportFramework.Scans;
using DortaNix.Common.ImportFramework.Zone;
using Xunit;

namespace Backend.Tests
{
	/// <summary>Each import kind's adapter reads a small file of its kind into its DTOs (Parse only, no lookups or saves).</summary>
	[Collection("Database")]
	public class ImportParseTests
	{
		private static long idClient;

		public ImportParseTests(DatabaseFixture database)
		{
			if (idClient == 0)
			{
				var client = new Client { ClientName = "Import Tests", ClientCulture = "en-AU", ClientTimeZone = "AUS Eastern Standard Time" };
				client.Save();
				idClient = client.IdClient;
			}
		}

		private static string DataFile(string name)
		{
			return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
		}

		private static ImportFileCsvSettingsDto Csv(string delimiter = ",", bool header = true)
		{
			return new ImportFileCsvSettingsDto { CsvDelimiter = delimiter, CsvIgnoreFirstRow = header };
		}

		private static ImportRule Rule()
		{
			return new ImportRule { IdClient = idClient };
		}

		[Fact]
		public void Zone_CsvColumnsByRulePosition()
		{
			var adapter = new ZoneImportCsvAdatper(new ZoneImportCsvRules("ZoneTitle,Suburb,Postcode,State", Csv()), idClient);

			adapter.Parse(DataFile("zone.csv"));

			Assert.Equal(2, adapter.ZoneImported.Count);
			Assert.Equal("Metro North", adapter.ZoneImported[0].ZoneTitle);
			Assert.Equal("St Kilda, East", adapter.ZoneImported[1].Suburb);
			Assert.Equal("3183", adapter.ZoneImported[1].Postcode);
			Assert.Same(adapter.Culture, adapter.ZoneImported[1].Culture);
		}

		[Fact]
		public void AddressPoint_TabDelimitedWithHeader()
		{
			var adapter = new AddressPointImportCsvAdapter(new AddressPointImportCsvRules("LocationName,Address1,Suburb,Postcode,State,ContactPhone", Csv("\\t")), idClient);

			adapter.Parse(DataFile("address-point.txt"));

			var dto = Assert.Single(adapter.AddressPointImported);
			Assert.Equal("Acme Pty Ltd", dto.LocationName);
			Assert.Equal("1 Main St", dto.Address1);
			Assert.Equal("0399990000", dto.ContactPhone);
		}
			[Fact]
		public void Barcode_RowsGroupedByConsignment()
		{
			var adapter = new BarcodeImportCsvAdapter(Rule(), new BarcodeImportCsvRules("ConsignmentNumber,CustomerName,Barcode", Csv()));

			adapter.Parse(DataFile("barcode.csv"));

			Assert.Equal(2, adapter.BarcodesImported.Consignments.Count);
			var first = adapter.BarcodesImported.Consignments[0];
			Assert.Equal("CN100", first.Number);
			Assert.Equal("Acme", first.CustomerName);
			Assert.Equal(new[] { "BC1", "BC2" }, first.Rows[0].Items.Select(i => i.Barcode).ToArray());
		}

		[Fact]
		public void ConsignmentExtraCharge_Csv()
		{
			var adapter = new ConsignmentExtraChargeImportCsvAdapter(Rule(), new ConsignmentExtraChargeImportCsvRules("ConsignmentNumber,ExtraChargeName,ExtraChargeValue", Csv()));

			adapter.Parse(DataFile("extra-charge.csv"));

			var dto = Assert.Single(adapter.ConsignmentExtraChargesImported);
			Assert.Equal("CN100", dto.ConsignmentNumber);
			Assert.Equal("Tailgate", dto.ExtraChargeName);
			Assert.Equal("25.50", dto.ExtraChargeValue);
		}

		[Fact]
		public void ConsignmentImage_Csv()
		{
			var adapter = new ConsignmentImageImportCsvAdapter(Rule(), new ConsignmentImageImportCsvRules("ConsignmentNumber,ImageType,FileName", Csv()));

			adapter.Parse(DataFile("consignment-image.csv"));

			var dto = Assert.Single(adapter.ConsignmentImagesImported);
			Assert.Equal("CN100", dto.ConsignmentNumber);
			Assert.Equal("POD", dto.ImageType);
			Assert.Equal("cn100.jpg", dto.FileName);
		}

		[Fact]
		public void ConsignmentPod_Csv()
		{
			var adapter = new ConsignmentPodCsvAdapter(Rule(), new ConsignmentPodCsvRules("ConsignmentNumber,ReceivedBy,ReceivedTime", Csv()));

			adapter.Parse(DataFile("pod.csv"));

			var dto = Assert.Single(adapter.ConsignmentPodImported);
			Assert.Equal("CN100", dto.ConsignmentNumber);
			Assert.Equal("J Smith", dto.ReceivedBy);
			Assert.Equal("2024-03-01 10:15", dto.ReceivedTime);
		}

		[Fact]
		public void ConsignmentStatus_CsvAndXml()
		{
			var adapter = new ConsignmentStatusImportCsvAdapter(Rule(), new ConsignmentStatusImportCsvRules("ConsignmentNumber,ConsignmentCurrentStatus,ConsignmentCurrentStatusDate", Csv()));

			adapter.Parse(DataFile("status.csv"));

			var dto = Assert.Single(adapter.ConsignmentStatusImported);
			Assert.Equal("CN100", dto.ConsignmentNumber);
			Assert.Equal("Delivered", dto.ConsignmentCurrentStatus);
			Assert.Equal("2024-03-01 10:15", dto.ConsignmentCurrentStatusDate);

			// XML: a Status element starts each status; the number is its attribute, the status the text of its Code element.
			var xml = new ConsignmentStatusImportXmlAdapter(Rule(), new ConsignmentStatusImportXmlRules("<Rules>"
				+ "<Trigger Level=\"StatusGroup\"><NodeType>Element</NodeType><NodeValue>Status</NodeValue></Trigger>"
				+ "<Mapping Level=\"ConsignmentNumber\"><NodeType>Element</NodeType><NodeValue>Status</NodeValue><Source>Attribute</Source><SourceAttributeName>con</SourceAttributeName></Mapping>"
				+ "<Mapping Level=\"ConsignmentCurrentStatus\"><NodeType>Text</NodeType><NodeValue></NodeValue><Source>TextValue</Source><Level/><NodeType>Element</NodeType><NodeValue>Code</NodeValue></Mapping>"
				+ "</Rules>"));

			xml.Parse(DataFile("status.xml"));

			Assert.Equal(new[] { "CN100 Delivered", "CN101 On Board" }, xml.ConsignmentStatusImported.Select(s => s.ConsignmentNumber + " " + s.ConsignmentCurrentStatus).ToArray());
		}

		[Fact]
		public void Consignments_CsvWithManifestAndItemRows()
		{
			var adapter = new ConsignmentImportCsvAdapter(Rule(), new ConsignmentImportCsvRules(
				"ManifestNumber,ConsignmentNumber,ReceiverName,ReceiverSuburb,ItemRowQty1,ItemRowDescription1,ItemRowQty2,ItemRowDescription2", Csv()));

			adapter.Parse(DataFile("consignments.csv"));

			var manifest = Assert.Single(adapter.ManifestImported);
			Assert.Equal("M1", manifest.ManifestNumber);
			Assert.Equal(2, manifest.Consignments.Count);
			var second = manifest.Consignments[1];
			Assert.Equal("CN101", second.Number);
			Assert.Equal("Fitzroy", second.ReceiverSuburb);
			Assert.Equal(new[] { "Pallet", "Satchels" }, second.Rows.Select(r => r.Description).ToArray());
			Assert.Equal(3, second.Rows[1].Qty);
			Assert.Single(manifest.Consignments[0].Rows);
		}

		[Fact]
		public void CustomerServiceTicket_Csv()
		{
			var adapter = new CustomerServiceTicketImportCsvAdapter(Rule(), new CustomerServiceTicketImportCsvRules("TicketNumber,Subject,ContactEmail", Csv()));

			adapter.Parse(DataFile("ticket.csv"));

			var dto = Assert.Single(adapter.CustomerServiceTicketImported);
			Assert.Equal("T1", dto.TicketNumber);
			Assert.Equal("Damaged CN100", dto.Subject);
			Assert.Equal("jane@example.com", dto.ContactEmail);
		}

		[Fact]
		public void Orders_CsvWithManifestAndItemRow()
		{
			var adapter = new OrderImportCsvAdapter(Rule(), new OrderImportCsvRules("ManifestNumber,OrderNumber,LocationName,ItemRowQty1,StockServiceCode1", Csv()));

			adapter.Parse(DataFile("orders.csv"));

			var manifest = Assert.Single(adapter.ManifestImported);
			Assert.Equal("M7", manifest.ManifestNumber);
			var order = Assert.Single(manifest.Orders);
			Assert.Equal("OR1", order.Number);
			Assert.Equal("Warehouse A", order.LocationName);
			Assert.Equal(4m, order.Rows[0].Qty);
			Assert.Equal("SKU-1", order.Rows[0].StockServiceCode);
		}

		[Fact]
		public void Scans_Csv()
		{
			var adapter = new ScansImportCsvAdapter(Rule(), new ScansImportCsvRules("ConsignmentNumber,BarcodeValue,ScanTime", Csv()));

			adapter.Parse(DataFile("scans.csv"));

			var dto = Assert.Single(adapter.ScansImported);
			Assert.Equal("CN100", dto.ConsignmentNumber);
			Assert.Equal("BC1", dto.BarcodeValue);
			Assert.Equal("2024-03-01 09:00", dto.ScanTime);
		}
	}
}
