using System;
using System.IO;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.AddressPoint;
using DortaNix.Common.ImportFramework.Zone;
using Xunit;

namespace Backend.Tests
{
	/// <summary>Each import kind's adapter reads a small file of its kind into its DTOs (Parse only, no lookups or saves).</summary>
	[Collection("Database")]
	public class ImportParseTests : IDisposable
	{
		private static long idClient;
		private readonly string tzDir = Environment.GetEnvironmentVariable("TZDIR");

		public ImportParseTests(DatabaseFixture database)
		{
			// The adapters start from the client's time zone, which the code names by its Windows id. Mono on Linux reads
			// zones from TZDIR (default /usr/share/zoneinfo) by file name, so the zone is given there under that name.
			string zones = Path.Combine(Path.GetTempPath(), "backend-tests-zoneinfo");
			Directory.CreateDirectory(zones);
			File.Copy("/usr/share/zoneinfo/Australia/Sydney", Path.Combine(zones, "AUS Eastern Standard Time"), true);
			Environment.SetEnvironmentVariable("TZDIR", zones);

			if (idClient == 0)
			{
				var client = new Client { ClientName = "Import Tests", ClientCulture = "en-AU", ClientTimeZone = "AUS Eastern Standard Time" };
				client.Save();
				idClient = client.IdClient;
			}
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("TZDIR", tzDir);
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
			// For address points CsvIgnoreFirstRow means "no header row", so false reads the first line as a header.
			var adapter = new AddressPointImportCsvAdapter(new AddressPointImportCsvRules("LocationName,Address1,Suburb,Postcode,State,ContactPhone", Csv("\\t", false)), idClient);

			adapter.Parse(DataFile("address-point.txt"));

			var dto = Assert.Single(adapter.AddressPointImported);
			Assert.Equal("Acme Pty Ltd", dto.LocationName);
			Assert.Equal("1 Main St", dto.Address1);
			Assert.Equal("0399990000", dto.ContactPhone);
		}
	}
}
