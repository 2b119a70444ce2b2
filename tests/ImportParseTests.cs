using System;
using System.IO;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.AddressPoint;
using DortaNix.Common.ImportFramework.Consignments;
using Xunit;

namespace Backend.Tests
{
	/// <summary>Adapter rules the import command tests (ImportJobsTests, XmlImportJobsTests) do not reach: an address point
	/// file's tab delimiter, and consignments of one manifest number gathered in one manifest (Parse only).</summary>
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
	}
}
