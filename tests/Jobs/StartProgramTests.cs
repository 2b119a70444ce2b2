/*
 * Drives BackEnd.Program as a command line would. Program.Main takes string arguments, and its
 * printed output is captured and parsed as JSON; Program.Run returns the resulting object
 * directly. Arguments name a Class.Method followed by its parameters written as text: numbers,
 * booleans, JSON objects or arrays. The word "then" starts another call, and "@n" stands for the
 * result of the nth call, optionally followed by a member. The tests cover the "book" and "pod"
 * commands, arguments whose types lack a parameterless constructor, files given by id or by path,
 * and overload selection. Each test creates its own client rows through JobData.
 */
using System;
using System.IO;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using static Backend.Tests.Jobs.JobData;
using Program = BackEnd.Program;

namespace Backend.Tests.Jobs
{
	/// <summary>The start program as a user runs it: what it prints, the book and pod commands, the arguments and calls it makes.</summary>
	[Collection("Database")]
	public class StartProgramTests
	{
		public StartProgramTests(DatabaseFixture database)
		{
		}

		/// <summary>What the program prints for the command line.</summary>
		private static JToken Print(params string[] args)
		{
			// Keeps the real Console.Out so the finally block can restore it even when Main throws
			// or returns non-zero. Without that, later tests would write into this StringWriter.
			TextWriter console = Console.Out;
			var output = new StringWriter();
			Console.SetOut(output);
			try
			{
				// Main must return 0. Everything it prints must form one JSON value, or
				// JToken.Parse throws.
				Assert.Equal(0, Program.Main(args));
			}
			finally
			{
				Console.SetOut(console);
			}
			return JToken.Parse(output.ToString());
		}

		private static string NewPdf(string path)
		{
			using (var stream = new FileStream(path, FileMode.Create))
			{
				// Writes a single-page PDF whose only paragraph is its own path.
				var document = new iTextSharp.text.Document();
				iTextSharp.text.pdf.PdfWriter.GetInstance(document, stream);
				document.Open();
				document.Add(new iTextSharp.text.Paragraph(path));
				document.Close();
			}
			return path;
		}

		[Fact]
		public void AJobThatEncodesHtmlLeavesTheProgramsSettingsInForce()
		{
			// Runs an HTML-encoding job first, then checks that the program's connection string
			// and BaseFolderPath still read as configured.
			Assert.Equal("&lt;b&gt;", Program.Run("StringExtensions.EscapeHtmlChar", "<b>"));

			Assert.NotNull(System.Configuration.ConfigurationManager.ConnectionStrings["DefaultConnection"]);
			Assert.Equal("filesystem", System.Configuration.ConfigurationManager.AppSettings["BaseFolderPath"]);
		}

		[Fact]
		public void AnEntityPrintsAsItsColumnsWithoutItsChildRows()
		{
			// The arguments follow AddClient's parameter order: id, name, email, owning user,
			// card-file-only flag. The printed client carries its ClientName column but no child
			// collection.
			JToken client = Print("ClientHelper.AddClient", "0", "Printed", "p@x.test", "0", "false");

			Assert.Equal("Printed", (string)client["ClientName"]);
			Assert.Null(client["AgentClientMapCollectionByIdClient"]);
		}

		[Fact]
		public void Book_LooksUpTheSuburbsBeforeBookingAndPrintsTheErrorCodeOfAnUnknownDortaNixNumber()
		{
			long idClient = NewClient().IdClient;
			// Both bookings share this sender/receiver fragment. The second booking uses client 0
			// and the DortaNixNumber "NONE-1".
			string places = "\"SenderSuburb\":\"Sydney\",\"SenderPostcode\":\"2000\",\"SenderState\":\"NSW\",\"ReceiverSuburb\":\"Parramatta\",\"ReceiverPostcode\":\"2150\",\"ReceiverState\":\"NSW\"";

			JToken booked = Print("book", idClient.ToString(), "{\"Number\":\"SB1\"," + places + ",\"Rows\":[{\"Qty\":1,\"Description\":\"Carton\"},{\"Qty\":2,\"Description\":\"Box\"}]}");
			JToken unknown = Print("book", "0", "{\"Number\":\"SB2\",\"DortaNixNumber\":\"NONE-1\"," + places + ",\"Rows\":[{\"Qty\":1}]}");

			// The saved suburb ids must equal what ObtainIdSuburb finds for the same name,
			// postcode and state. The two Rows must produce two summary rows.
			Assert.Equal(SuburbHelper.ObtainIdSuburb("Sydney", "2000", "NSW", idClient), (long)booked["ConsignmentCreated"]["SenderIdSuburb"]);
			Assert.Equal(SuburbHelper.ObtainIdSuburb("Parramatta", "2150", "NSW", idClient), (long)booked["ConsignmentCreated"]["ReceiverIdSuburb"]);
			Assert.Equal(2, CountRows<ConsignmentRowSummaryCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal((long)booked["IdConsignment"]))));
			// The unknown number comes back as an ErrorCode inside ResultDto, not as an exception,
			// since Print requires exit code 0.
			Assert.Equal((int)ConsignmentUploadResultErrorCodes.IncorrectDortanixNumber, (int)unknown["ResultDto"]["ErrorCode"]);
		}

		[Fact]
		public void Pod_SavesTheDevicesPodAndMovesTheConsignmentOn()
		{
			long idClient = NewClient().IdClient;
			long id = Book(idClient, NewBooking("SP1")).IdConsignment;

			// The pod arguments are the client id, the user id and the device's JSON, which names
			// the consignment by serverIdConsignment.
			JToken pod = Print("pod", idClient.ToString(), NewUser(idClient).IdUser.ToString(), "{\"serverIdConsignment\":" + id + ",\"receiverFirstName\":\"BOB\"}");

			Assert.Equal(1, CountRows<ConsignmentPodCollection>(c => c.Query.Where(c.Query.IdConsignment.Equal(id), c.Query.IdConsignmentPod.Equal((long)pod["IdConsignmentPod"]))));
			Assert.Equal(ConsignmentStatus.MobileDelivered.ToString(), LoadConsignment(id).ConsignmentStatus);
		}

		[Fact]
		public void ArgumentsWithoutAParameterlessConstructorAndFilesByIdOrPathAreMade()
		{
			long idClient = NewClient().IdClient;
			User driver = NewUser(idClient);
			// The stored file gets an IdFileLocation for the client. The loose one has only a path
			// in the temp folder.
			var stored = new FileLocationDto(UserSecurityDto.GetCurrentUser(), "a.pdf", true, idClient);
			NewPdf(stored.FullPath);
			string loose = NewPdf(Path.Combine(Consts.BaseTEMPFolderPath, Guid.NewGuid() + ".pdf")), combined = Path.Combine(Consts.BaseTEMPFolderPath, Guid.NewGuid() + ".pdf");

			var device = (Device)Program.Run("DeviceHelper.GetSetDevice", "{\"DeviceSerial\":\"SD-" + driver.IdUser + "\",\"DeviceManufactor\":\"Zebra\",\"DeviceName\":\"TC52\"}", idClient.ToString(), driver.IdUser.ToString());
			// The JSON array mixes a file-location id and a path string. Both resolve to one-page
			// PDFs, so the combined file has 2 pages.
			Program.Run("ImageTools.CombineMultiplePDFs", "[" + stored.IdFileLocation + "," + JsonConvert.ToString(loose) + "]", combined);

			Assert.Equal(driver.IdUser, device.DeviceCurrentIdUser);
			Assert.Equal("TC52", device.DeviceName);
			Assert.Equal(2, new iTextSharp.text.pdf.PdfReader(combined).NumberOfPages);
		}

		[Fact]
		public void ClassesNeedingArgumentsAreBuiltAndCallsChainOnEarlierResults()
		{
			Client client = NewClient();
			var file = new FileLocationDto(UserSecurityDto.GetCurrentUser(), "connote.mrt", true, client.IdClient);
			File.WriteAllText(file.FullPath, "<StiSerializer type=\"Net\" application=\"StiReport\"><ReportName>connote</ReportName></StiSerializer>");
			// An active Consignment template and an active CloudPrinter for the client, plus a
			// pickup consignment flagged ConsignmentPrintReq. These give the bulk print helper one
			// job to queue for this printer.
			new ReportTemplate { IdFileLocation = file.IdFileLocation, ReportTemplateType = ReportTemplateType.Consignment.ToString(), LimitIdClient = client.IdClient, ReportTemplateRuleLogic = "",
				ReportTemplatePriority = 1, ReportTemplateStatus = (int)ReportTemplateStatus.Active, ReportTemplateCloudPrintSettingsDto = string.Empty }.Save();
			var printer = new CloudPrinter { IdClient = client.IdClient, CloudPrinterType = (int)CloudPrinterType.DortaNixClient, CloudPrinterStatus = (int)CloudPrinterStatus.Active, CloudPrinterName = "Dock" };
			printer.Save();
			var pickup = NewBooking("SC1");
			pickup.PickupRequest = "y";
			long id = Book(client.IdClient, pickup).IdConsignment;
			Consignment con = LoadConsignment(id);
			con.ConsignmentPrintReq = true;
			con.Save();

			Program.Run("PrinterConsignmentBulkHelper.Run", client.IdClient.ToString(), "[" + id + "]", "Consignments", printer.IdCloudPrinter.ToString(), "false", "false");
			// The chain runs in five steps. @1 is the report helper, and @2 is the base DTO parsed
			// from the JSON. @1.GenerateQuery(@2) gives @3, and @3.Query is loaded as a
			// Consignment collection to give @4. @1.PopulateData(@4, "{}") gives @5. GenereateCsv
			// then turns @5 into CSV with the two named columns and a comma separator.
			var csv = (string)Program.Run("ReportController.GetReportHelper", "Consignment",
				"then", "ReportController.DeserializeQueryGenerateBaseDto", "ConsignmentPickupsOutstanding", "{\"IdClient\":" + client.IdClient + ",\"ReportTag\":\"ConsignmentPickupsOutstanding\"}",
				"then", "@1.GenerateQuery", "@2", "then", "ReportController.GetLoadedCollection", "@3.Query", "Consignment", "then", "@1.PopulateData", "@4", "{}",
				"then", "ReportController.GenereateCsv", "{}", "[\"ConsignmentNumber\",\"SenderSuburb\"]", ",", "false", "@5");

			Assert.Equal(1, CountRows<CloudPrintJobCollection>(c => c.Query.Where(c.Query.IdCloudPrinter.Equal(printer.IdCloudPrinter))));
			// Only the one outstanding pickup appears: its number and sender suburb.
			Assert.Equal("SC1,Sydney\r\n", csv);
		}

		[Fact]
		public void TheOverloadKeepingTheArgumentsKindsAndTheClassesOwnInstanceAreUsed()
		{
			// A last argument of "true" selects the card-file-only sign-up.
			var client = (Client)Program.Run("ClientHelper.AddClient", "0", "Card", "c@x.test", "0", "true");

			Assert.Equal((int)ClientSystemStatus.CardFileOnly, client.ClientSystemStatus);
			// The JSON text "\"x\"" arrives as the string x. The chained GetCachedItem call reads
			// it back from the same cache under ObtainGlobalLock/start.
			Assert.Equal("x", Program.Run("CacheGlobal.AddToCache", "ObtainGlobalLock", "\"x\"", "60", "start", "then", "CacheGlobal.GetCachedItem", "ObtainGlobalLock", "start"));
		}
	}
}
