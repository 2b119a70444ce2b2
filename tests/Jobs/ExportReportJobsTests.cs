/*
 * Tests for export and reporting against a shared database fixture. Consignments are flattened
 * into key-value rows and merged to CSV, and export-check request flags are saved on a
 * consignment. Report templates are chosen by type and rule logic, then rendered and exported.
 * Fixed report rules are turned into files, and merge documents are rendered into an e-mail
 * subject and body. Each test creates its own client through JobData.NewClient and puts that
 * client's id into consignment numbers, names or types, which keeps its rows apart from those of
 * other tests in the "Database" collection.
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

namespace Backend.Tests.Jobs
{
	/// <summary>EDI export data, documents from report templates, fixed reports, merged e-mail templates.</summary>
	[Collection("Database")]
	public class ExportReportJobsTests
	{
		/// <summary>
		/// xUnit supplies the Database collection fixture here, so the collection's setup is done
		/// before any test of this class runs.
		/// </summary>
		public ExportReportJobsTests(DatabaseFixture database)
		{
		}

		/// <summary>
		/// Sets both dates to the current UTC time and returns the saved object so callers can read
		/// its IdConsignment.
		/// </summary>
		private static Consignment NewConsignment(long idClient, string number)
		{
			var con = new Consignment { IdClient = idClient, ConsignmentNumber = number, ConsignmentDate = DateTime.UtcNow, ConsignmentCreatedDate = DateTime.UtcNow };
			con.Save();
			return con;
		}

		/// <summary>A report template file of the client, registered as a FileLocation row.</summary>
		private static long NewTemplateFile(long idClient, string fileName)
		{
			// The DTO is built for the current user with the client's id; its FullPath is where
			// the content is written and its IdFileLocation is what callers pass on to templates
			// and rules.
			var file = new FileLocationDto(UserSecurityDto.GetCurrentUser(), fileName, true, idClient);
			// A minimal StiSerializer document whose only content is the file name as report name;
			// the rendering tests below load and export this content.
			File.WriteAllText(file.FullPath, "<StiSerializer type=\"Net\" application=\"StiReport\"><ReportName>" + fileName + "</ReportName></StiSerializer>");
			return file.IdFileLocation;
		}

		/// <summary>
		/// The template is active, limited to the client and given priority 1. With the default
		/// empty ruleLogic it applies to any consignment, while
		/// TemplateWhoseRuleDoesNotMatchIsNotChosen passes a rule that excludes its consignment.
		/// </summary>
		private static ReportTemplate NewReportTemplate(long idClient, string type, long idFileLocation, string ruleLogic = "")
		{
			var template = new ReportTemplate
			{
				IdFileLocation = idFileLocation, ReportTemplateType = type, LimitIdClient = idClient, ReportTemplateRuleLogic = ruleLogic,
				ReportTemplatePriority = 1, ReportTemplateStatus = (int)ReportTemplateStatus.Active, ReportTemplateCloudPrintSettingsDto = string.Empty
			};
			template.Save();
			return template;
		}

		#region EDI export data

		[Fact]
		public void ConsignmentListMergesToCsv()
		{
			long c = JobData.NewClient("Edi").IdClient;
			Consignment con = NewConsignment(c, "T46-" + c);

			// Loads the rows for the given consignment ids, formatted with a default
			// TimeCultureDto for client c.
			List<ExportKeyValuesRowDto> rows = ExportHelper.PopulateConsignmentList(new List<long> { con.IdConsignment }, new MergeDataFormatHelperDto(new TimeCultureDto(), c));
			// Only the listed keys become columns; the expected text is a header line then one
			// value line, each ending in CRLF, e.g. "ConsignmentNumber\r\nT46-<id>\r\n".
			string csv = ExportHelper.MergeToCsv(new List<string> { "ConsignmentNumber" }, rows);

			Assert.Equal("ConsignmentNumber\r\nT46-" + c + "\r\n", csv);
		}

		[Fact]
		public void SenderAndReceiverSuburbsComeFromTheirOwnJoins()
		{
			long c = JobData.NewClient("EdiSub").IdClient;
			// Sender and receiver get different suburbs, so a column read through the wrong join
			// would show the other one's value, e.g. Sydney instead of Carlton or 3053 instead of
			// 2000.
			var sender = new Suburbs { Suburb = "Carlton", Postcode = "3053", State = "VIC" };
			sender.Save();
			var receiver = new Suburbs { Suburb = "Sydney", Postcode = "2000", State = "NSW" };
			receiver.Save();
			var con = new Consignment { IdClient = c, ConsignmentNumber = "S46-" + c, ConsignmentDate = DateTime.UtcNow, ConsignmentCreatedDate = DateTime.UtcNow, SenderIdSuburb = sender.IdSuburb, ReceiverIdSuburb = receiver.IdSuburb };
			con.Save();

			var rows = ExportHelper.PopulateConsignmentList(new List<long> { con.IdConsignment }, new MergeDataFormatHelperDto(new TimeCultureDto(), c));
			string csv = ExportHelper.MergeToCsv(new List<string> { "SenderSuburb", "ReceiverSuburbPostcode" }, rows);

			Assert.Equal("SenderSuburb,ReceiverSuburbPostcode\r\nCarlton,2000\r\n", csv);
		}

		/// <summary>
		/// "\\t" in source is a backslash and a t, yet a real tab is expected, so the setting's
		/// escape is translated. " | " expects a bare "|", so surrounding spaces are trimmed. The
		/// two-character "ab" expects a comma, the fallback.
		/// </summary>
		[Theory]
		[InlineData("\\t", "A\tB\r\n")]
		[InlineData(" | ", "A|B\r\n")]
		[InlineData("ab", "A,B\r\n")]
		public void CsvDelimiterSettingIsHonouredOrFallsBackToComma(string delimiter, string expected)
		{
			// The row is built by hand, keyed by column name, so this test needs no database rows.
			var row = new ExportKeyValuesRowDto();
			row.DataRow.Add("A", new ExportValueDto(new MergeDataFormatHelperDto()) { KeyName = "A", Value = "A" });
			row.DataRow.Add("B", new ExportValueDto(new MergeDataFormatHelperDto()) { KeyName = "B", Value = "B" });

			// CsvIncludeHeader is false, so only the value line is expected.
			string csv = ExportHelper.MergeToCsv(new List<string> { "A", "B" }, new ExportFileTypeDto { CsvDelimiter = delimiter, CsvIncludeHeader = false }, new List<ExportKeyValuesRowDto> { row });

			Assert.Equal(expected, csv);
		}

		[Fact]
		public void MergeToCsvWithNoListsIsEmpty()
		{
			// With no row lists passed, the expected output is empty, header included.
			Assert.Equal(string.Empty, ExportHelper.MergeToCsv(new List<string> { "ConsignmentNumber" }));
		}

		[Fact]
		public void ExportCheckRequestFillsThreeReasonSlotsAndIsSaved()
		{
			long c = JobData.NewClient("EdiFlag").IdClient;
			Consignment con = NewConsignment(c, "F46-" + c);

			// The four calls carry different reasons. The assertions expect the first three to
			// fill Reason, Reason2 and Reason3 in call order, and the fourth, BaseDataChange, to
			// leave those slots as they were. The trigger rule stays "rule1" from the first call.
			ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.ConsignmentCreated, "rule1");
			// The 0 passed with the second reason is expected to come back as Consts.SystemIdUser
			// in ConsignmentExportCheckReqIdUser2.
			ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.MobileWeightCheck, "rule2", 0);
			ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.MobileBarcodeCheck, "rule3");
			ConsignmentHelper.ConsignmentExportCheckReq(con, ConsignmentExportCheckReqReason.BaseDataChange, "rule4");
			// Save persists the flags before a fresh Consignment is loaded to read them back from
			// the database.
			con.Save();

			var loaded = new Consignment();
			loaded.LoadByPrimaryKey(con.IdConsignment);
			Assert.True(loaded.ConsignmentExportCheckReq);
			Assert.Equal((int)ConsignmentExportCheckReqReason.ConsignmentCreated, loaded.ConsignmentExportCheckReqReason);
			Assert.Equal((int)ConsignmentExportCheckReqReason.MobileWeightCheck, loaded.ConsignmentExportCheckReqReason2);
			Assert.Equal((int)ConsignmentExportCheckReqReason.MobileBarcodeCheck, loaded.ConsignmentExportCheckReqReason3);
			Assert.Equal("rule1", loaded.ConsignmentExportCheckTriggerFromImportRule);
			Assert.Equal(Consts.SystemIdUser, loaded.ConsignmentExportCheckReqIdUser2);
		}

		#endregion

		#region Render a document from a report template

		[Fact]
		public void LabelTemplateRendersToATrialMarkedPdf()
		{
			long c = JobData.NewClient("Label").IdClient;
			Consignment con = NewConsignment(c, "L47-" + c);
			NewReportTemplate(c, ReportTemplateType.ConsignmentLabel.ToString(), NewTemplateFile(c, "label.mrt"));

			// Looks up the label template that applies to this consignment; the result carries the
			// ReportTemplateDto that renders and exports.
			ReportTemplateResultDto result = new ReportTemplateHelper().GetIdFileLocationOfReportTemplate(ReportTemplateType.ConsignmentLabel, con);
			result.ReportTemplateDto.RenderReport(c, new Dictionary<string, object> { { "idConsignment", con.IdConsignment } });
			// The target path has no extension, and the returned path is expected to end in
			// ".pdf".
			string pdf = result.ReportTemplateDto.Export(ReportFrameworkExportType.Pdf, Path.Combine(Consts.BaseTEMPFolderPath, "label-" + c));

			Assert.EndsWith(".pdf", pdf);
			// The PDF is read as text and must start with "%PDF", show the idConsignment parameter
			// as an idConsignmentArray line, and contain "TRIAL".
			string text = File.ReadAllText(pdf);
			Assert.StartsWith("%PDF", text);
			Assert.Contains("idConsignmentArray: " + con.IdConsignment, text);
			Assert.Contains("TRIAL", text);
		}

		[Fact]
		public void TemplateWhoseRuleDoesNotMatchIsNotChosen()
		{
			long c = JobData.NewClient("LabelRule").IdClient;
			Consignment con = NewConsignment(c, "R47-" + c);
			// The rule compares the consignment number with 'NOPE', which never equals "R47-<id>",
			// so no template matches and the lookup is expected to return null rather than fall
			// back to the unmatched template.
			NewReportTemplate(c, ReportTemplateType.ConsignmentLabel.ToString(), NewTemplateFile(c, "other.mrt"), "consignmentnumber eq 'NOPE'");

			ReportTemplateResultDto result = new ReportTemplateHelper().GetIdFileLocationOfReportTemplate(ReportTemplateType.ConsignmentLabel, con);

			Assert.Null(result);
		}

		#endregion

		#region Produce a report

		/// <summary>
		/// The rule is of FixedReports type; tag and file type are stored as text (the file type as
		/// its integer value) and the parameters as JSON.
		/// </summary>
		private static ReportExportRule NewFixedReportRule(long c, ReportTemplateType tag, ReportExportFileType fileType, ReportExportParametersDto parameters, string name = "Fixed")
		{
			var rule = new ReportExportRule
			{
				IdClient = c, ReportExportRuleName = name, ReportExportRuleType = (int)ReportExportRuleType.FixedReports,
				ReportExportReportTag = tag.ToString(), ReportExportFileType = ((int)fileType).ToString(),
				ReportExportParametersDto = Newtonsoft.Json.JsonConvert.SerializeObject(parameters)
			};
			rule.Save();
			return rule;
		}

		[Fact]
		public void FixedReportWritesThePdf()
		{
			long c = JobData.NewClient("Fixed").IdClient;
			long idFile = NewTemplateFile(c, "salesbyweek.mrt");
			NewReportTemplate(c, ReportTemplateType.FixedReportSalesByWeek.ToString(), idFile);
			// The parameters point at the template's own file with a LastWeek date range.
			var rule = NewFixedReportRule(c, ReportTemplateType.FixedReportSalesByWeek, ReportExportFileType.PdfFile,
				new ReportExportParametersDto { ReportTemplateIdFileLocation = idFile, DateRange = ((int)ReportFixedTemplateDataRange.LastWeek).ToString() });

			FileLocationDto result = ReportHelper.GenerateFixedReport(rule);

			Assert.NotNull(result);
			Assert.EndsWith(".pdf", result.FullPath);
			Assert.StartsWith("%PDF", File.ReadAllText(result.FullPath));
		}

		[Fact]
		public void FixedReportWithoutTemplateIsNull()
		{
			long c = JobData.NewClient("FixedNone").IdClient;
			// File location 999999 is not created and no template is saved for this client, so
			// GenerateFixedReport is expected to return null.
			var rule = NewFixedReportRule(c, ReportTemplateType.FixedReportSalesByWeek, ReportExportFileType.PdfFile, new ReportExportParametersDto { ReportTemplateIdFileLocation = 999999 });

			Assert.Null(ReportHelper.GenerateFixedReport(rule));
		}

		[Theory]
		[InlineData(ReportTemplateType.FixedReportCostAccrual)]
		[InlineData(ReportTemplateType.FixedReportDifot)]
		[InlineData(ReportTemplateType.FixedReportMissingScans)]
		[InlineData(ReportTemplateType.FixedReportPreLoadVolumes)]
		[InlineData(ReportTemplateType.FixedReportConsignmentHeld)]
		[InlineData(ReportTemplateType.FixedReportLinehaulCost)]
		public void AgentFilterByNameReachesTheReportAsTheAgentsId(ReportTemplateType tag)
		{
			long c = JobData.NewClient("FixedAgents").IdClient;
			var agent = new Client { ClientName = "Agent " + c, ClientSystemStatus = (int)ClientSystemStatus.Enabled };
			agent.Save();
			// An active map links the agent to client c before the agent's name is used in
			// AgentIncludeList.
			new AgentClientMap { IdClient = c, AgentIdClient = agent.IdClient, Status = (int)AgentClientMapStatus.Active }.Save();
			long idFile = NewTemplateFile(c, tag + ".mrt");
			NewReportTemplate(c, tag.ToString(), idFile);
			var rule = NewFixedReportRule(c, tag, ReportExportFileType.CsvFile,
				new ReportExportParametersDto { ReportTemplateIdFileLocation = idFile, DateRange = ((int)ReportFixedTemplateDataRange.LastWeek).ToString(), AgentIncludeList = "Agent " + c });

			// This overload takes an explicit range, here all of January 2024.
			FileLocationDto result = ReportHelper.GenerateFixedReport(rule, new DateTime(2024, 1, 1), new DateTime(2024, 1, 31));

			// The CSV must carry the filter as the agent's id in single quotes, e.g.
			// "limitedToAgentsArray","'123'" for agent id 123, for each of the six report tags.
			Assert.Contains("\"limitedToAgentsArray\",\"'" + agent.IdClient + "'\"", File.ReadAllText(result.FullPath));
		}

		#endregion

		#region Merge a document or e-mail template

		[Fact]
		public void MergedEmailRendersTheClientsTemplates()
		{
			long c = JobData.NewClient("Merge").IdClient;
			// The documents are found by the type "Test49" plus the suffixes Subject and TextBody;
			// @Model.Name and @Model.Number are filled from the dictionary passed below.
			new MergeDocuments { IdClient = c, MergeDocumentEnabled = true, MergeDocumentType = "Test49Subject", MergeDocumentText = "Hi @Model.Name" }.Save();
			new MergeDocuments { IdClient = c, MergeDocumentEnabled = true, MergeDocumentType = "Test49TextBody", MergeDocumentText = "Your parcel @Model.Number is on its way" }.Save();

			EmailDto email = MergeDocumentHelper.GetMergedEmail("Test49", new Dictionary<string, object> { { "Name", "Bo" }, { "Number", "T1" } }, 0, c);

			Assert.Equal("Hi Bo", email.Subject);
			Assert.Contains("Your parcel T1 is on its way", email.BodyText);
		}

		[Fact]
		public void ClientWithoutTemplatesFallsBackToTheSharedOnes()
		{
			long c = JobData.NewClient("MergeShared").IdClient;
			// The client's id in the type keeps these shared rows from matching another run's
			// rows.
			string type = "Shared49" + c;
			// Shared rows have no IdClient. The subject is enabled and the body disabled, and the
			// expected empty body shows the disabled row is skipped.
			new MergeDocuments { MergeDocumentEnabled = true, MergeDocumentType = type + "Subject", MergeDocumentText = "Shared @Model.Name" }.Save();
			new MergeDocuments { MergeDocumentEnabled = false, MergeDocumentType = type + "TextBody", MergeDocumentText = "disabled" }.Save();

			EmailDto email = MergeDocumentHelper.GetMergedEmail(type, new Dictionary<string, object> { { "Name", "Al" } }, 0, c);

			Assert.Equal("Shared Al", email.Subject);
			Assert.True(string.IsNullOrEmpty(email.BodyText));
		}

		[Fact]
		public void MergeDataRendersTheDocumentOfTheType()
		{
			// No merge document is saved in this test, so the expected text relies on the
			// PasswordResetEmailTextBody document already present in the database.
			MergeDocumentResultDto result = MergeDocumentHelper.GetMergeData(MergeDocumentTypes.PasswordResetEmailTextBody, new Dictionary<string, object> { { "Name", "Cy" }, { "Username", "cy" }, { "Code", "42" } });

			Assert.Equal("Hello Cy, the code to reset the password of cy is 42", result.Text);
		}

		#endregion
	}
}
