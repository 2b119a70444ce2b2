/*
 * Covers two kinds of tests: barcode layouts and logic rules that need no database, and scan,
 * manifest, runsheet and reportable-cost jobs run against the shared test database. J3Data books
 * consignments through the same import path the program uses, then reads back their items or the
 * exception log. Each database test makes its own client through JobData.NewClient and suffixes
 * consignment numbers with Unique(), so rows left by earlier tests or runs do not collide. A
 * typical test books consignments, calls one job helper directly, reloads the saved rows and
 * asserts on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.Mobile;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Consignments;
using Xunit;
using DortaNix.Common.LogicTree;
using DortaNix.Common.LogicTree.BarcodeParseLogic;

namespace Backend.Tests.Jobs
{
	/// <summary>Data the scan, manifest, rate and invoice jobs start from, made the way the program makes it.</summary>
	internal static class J3Data
	{
		/// <summary>
		/// Looks the suburb up by name and postcode and returns the first match, saving a new
		/// active row only when none exists. The state is used only when creating, so repeated
		/// calls return the same row.
		/// </summary>
		public static Suburbs Suburb(string name, string postcode, string state)
		{
			var q = new SuburbsQuery();
			q.Where(q.Suburb == name, q.Postcode == postcode);
			var coll = new SuburbsCollection();
			if (coll.Load(q) && coll.Count > 0)
				return coll[0];
			var s = new Suburbs { Suburb = name, Postcode = postcode, State = state, SuburbActive = true };
			s.Save();
			return s;
		}

		/// <summary>Books a consignment through the booking job; returns its id.</summary>
		public static long Book(long idClient, string number, int qty = 1, decimal weight = 5m, string customer = null)
		{
			// Makes sure the sender and receiver suburbs named in the DTO below exist before the
			// import reads them.
			Suburb("Sydney", "2000", "NSW");
			Suburb("Melbourne", "3000", "VIC");
			var dto = new ConsignmentImportDto
			{
				Number = number, Date = DateTime.Today, SenderName = "Sender Pty", SenderAddress = "1 George St", SenderSuburb = "Sydney", SenderPostcode = "2000", SenderState = "NSW",
				ReceiverName = "Receiver Pty", ReceiverAddress = "2 Collins St", ReceiverSuburb = "Melbourne", ReceiverPostcode = "3000", ReceiverState = "VIC",
			};
			// Leaves the DTO's own customer name untouched unless a customer is passed.
			if (customer != null)
				dto.CustomerName = customer;
			// A single row carries the whole quantity; with qty 2 the import yields two items,
			// which the scan tests reach as Items(id)[0] and [1].
			dto.Rows.Add(new ConsignmentRowImportDto(dto) { Qty = qty, Description = "Carton", Weight = weight });
			var result = new ConsignmentHelper().ImportConsignment(idClient, 0, dto, false, 0);
			// Fails the test at the booking itself, with the import's result and error code in the
			// message, so a failure is not first seen later as a missing id.
			Assert.True(result.IdConsignment > 0, "booking failed: " + result.ResultDto.Result + " " + result.ResultDto.ErrorCode);
			return result.IdConsignment;
		}

		/// <summary>
		/// Orders by item id so list position follows creation order: with two items, position 1 is
		/// the item the scan tests expect to carry index 2.
		/// </summary>
		public static List<ConsignmentItem> Items(long idConsignment)
		{
			var q = new ConsignmentItemQuery();
			q.Where(q.IdConsignment == idConsignment);
			q.OrderBy(q.IdConsignmentItem.Ascending);
			var coll = new ConsignmentItemCollection();
			coll.Load(q);
			return coll.ToList();
		}

		/// <summary>
		/// Loads every log row and takes the highest id in memory, or 0 on an empty table. With
		/// ExceptionsSince it brackets a step: take the id before, then read what was logged after
		/// it.
		/// </summary>
		public static long LastExceptionId()
		{
			var coll = new ExceptionLogsCollection();
			coll.Load(new ExceptionLogsQuery());
			return coll.Count == 0 ? 0 : coll.Max(e => e.IdExceptionLogs);
		}

		/// <summary>
		/// Returns one text block per new log entry, as Class.Method: description followed by the
		/// stack trace, joined by newlines. Gives an empty string when nothing newer was logged.
		/// </summary>
		public static string ExceptionsSince(long id)
		{
			var q = new ExceptionLogsQuery();
			q.Where(q.IdExceptionLogs > id);
			var coll = new ExceptionLogsCollection();
			coll.Load(q);
			return string.Join("\n", coll.Select(e => e.ExceptionClassName + "." + e.ExceptionMethodName + ": " + e.ExceptionDescription + "\n" + e.ExceptionStackTrace));
		}
	}

	/// <summary>Barcode layouts and logic rules (no database).</summary>
	public class BarcodeAndLogicRuleTests
	{
		/// <summary>
		/// Trace: Ignore:2 drops "XX", Index:3 takes the last three characters "001" as index 1,
		/// and Number gets the "12345" left between them.
		/// </summary>
		[Fact]
		public void ParseRule_ReadsNumberAndIndexFromLabel()
		{
			var result = BarcodeParser.ParseRule("[Ignore:2][Number][Index:3]", "", "").GetConsignmentNumberMatch("XX12345001");

			Assert.Equal("12345", result.ConsignmentNumber);
			Assert.Equal(1, result.Index);
		}

		/// <summary>
		/// Traces: "ABC200001" gives index 01, then postcode 2000, leaving "ABC". "cp777003"
		/// matches the fixed CP despite case. "[AB|Number]" puts AB in front of the number read.
		/// "12" is too short for an index, so the whole scan becomes the number with index 0.
		/// </summary>
		[Theory]
		[InlineData("[Number][Index:3]", "12345002", "12345", 2, "")]
		[InlineData("[Number][Receiverpostcode:4][Index:2]", "ABC200001", "ABC", 1, "2000")]
		[InlineData("[Receiverpostcode:4][Number]", "3000XYZ9", "XYZ9", 0, "3000")]
		[InlineData("[CP][Number][Index:3]", "cp777003", "777", 3, "")]
		[InlineData("[AB|Number][Index:3]", "123001", "AB123", 1, "")]
		[InlineData("[Number][Ignore:2]", "12345ZZ", "12345", 0, "")]
		[InlineData("[Number][Index:3]", "12", "12", 0, "")]
		public void GetConsignmentNumberMatch_SplitsScanByLayout(string rule, string scan, string number, int index, string postcode)
		{
			var result = BarcodeParser.ParseRule(rule, "", "").GetConsignmentNumberMatch(scan);

			Assert.Equal(number, result.ConsignmentNumber);
			Assert.Equal(index, result.Index);
			Assert.Equal(postcode, result.ReceiverPostcode);
		}

		/// <summary>
		/// Any one mismatch clears the whole result to an empty number and index 0, including a
		/// zero index read from an otherwise good scan.
		/// </summary>
		[Theory]
		[InlineData("[CP][Number][Index:3]", "XX777003")]   // fixed value does not match
		[InlineData("[Number][Index:3]", "12345000")]       // index read but zero
		[InlineData("[Number][Index:3][Z]", "12345001Y")]   // trailing fixed value does not match
		public void GetConsignmentNumberMatch_FailsAsAWhole(string rule, string scan)
		{
			var result = BarcodeParser.ParseRule(rule, "", "").GetConsignmentNumberMatch(scan);

			Assert.Equal(string.Empty, result.ConsignmentNumber);
			Assert.Equal(0, result.Index);
		}

		/// <summary>
		/// One parsed holder is reused for two scans. The failed "55000" leaves nothing behind for
		/// "55007". The rule and customer limit come back trimmed, while the sender limit is passed
		/// through as given.
		/// </summary>
		[Fact]
		public void GetConsignmentNumberMatch_CarriesLimitsAndStartsEachScanAfresh()
		{
			var holder = BarcodeParser.ParseRule(" [Number][Index:3] ", " Acme ", "Sender Co");

			var failed = holder.GetConsignmentNumberMatch("55000");
			var matched = holder.GetConsignmentNumberMatch("55007");

			Assert.Equal(string.Empty, failed.ConsignmentNumber);
			Assert.Equal("55", matched.ConsignmentNumber);
			Assert.Equal(7, matched.Index);
			Assert.Equal("Acme", matched.LimitCustomerName);
			Assert.Equal("Sender Co", matched.LimitSenderName);
			Assert.Equal("[Number][Index:3]", matched.BarcodeRuleStr);
		}

		/// <summary>
		/// Key lookup ignores case ("AccountCode" is found as accountcode), text compares ignoring
		/// case, and the decimal 12 compares as a number: above 10, not above 12.5.
		/// </summary>
		[Fact]
		public void IsMatch_ComparesTextIgnoringCaseAndNumbersAsNumbers()
		{
			var values = new Dictionary<string, object> { { "AccountCode", "ABC" }, { "weight", 12m } };

			Assert.True(new LogicTree().IsMatch(values, "accountcode == 'abc' and weight > 10"));
			Assert.False(new LogicTree().IsMatch(values, "accountcode == 'abc' and weight > 12.5"));
		}

		/// <summary>
		/// Notes on the rows: "=" and "&lt;&gt;" work as aliases, and in/notin split on commas.
		/// "a\\,b,c" escapes a comma, so one list entry is "a,b" and matches the value "A,B".
		/// inrange takes ranges and single values (2150 lies in 2000-2999). An unknown operator, a
		/// missing key or a null value gives false. A name starting with ignoreinlogic, or a blank
		/// rule, gives true.
		/// </summary>
		[Theory]
		[InlineData("name == 'Sydney Depot'", true)]
		[InlineData("name = 'sydney depot'", true)]
		[InlineData("name != 'sydney depot'", false)]
		[InlineData("name <> 'other'", true)]
		[InlineData("name startswith 'syd'", true)]
		[InlineData("name endswith 'DEPOT'", true)]
		[InlineData("name notstartswith 'syd'", false)]
		[InlineData("name notendswith 'x'", true)]
		[InlineData("name contains 'ney de'", true)]
		[InlineData("name notcontains 'ney'", false)]
		[InlineData("name in 'melbourne depot,sydney depot'", true)]
		[InlineData("name notin 'melbourne depot,sydney depot'", false)]
		[InlineData("code in 'a\\,b,c'", true)]
		[InlineData("code in 'a,b,c'", false)]
		[InlineData("postcode inrange '2000-2999'", true)]
		[InlineData("postcode inrange '3000-3999,0800'", false)]
		[InlineData("qty >= 3", true)]
		[InlineData("qty < 3", false)]
		[InlineData("weight <= 4.5", true)]
		[InlineData("weight > 4.5", false)]
		[InlineData("qty in '1,2'", false)]
		[InlineData("weight notin '4.5,6'", false)]
		[InlineData("name like 'x'", false)]
		[InlineData("missing == ''", false)]
		[InlineData("nothing == ''", false)]
		[InlineData("ignoreinlogicanything == 'x'", true)]
		[InlineData("  ", true)]
		public void IsMatch_Operators(string rule, bool expected)
		{
			// One value set serves every row; qty is an int and weight a decimal, so numeric
			// operators are exercised on both types.
			var values = new Dictionary<string, object> { { "name", "Sydney Depot" }, { "code", "A,B" }, { "postcode", "2150" }, { "qty", 3 }, { "weight", 4.5m }, { "nothing", null } };

			Assert.Equal(expected, new LogicTree().IsMatch(values, rule));
		}

		/// <summary>
		/// Brackets decide grouping whichever side of the and they sit on. The last row shows a
		/// quoted 'OR' compared as a value, case-insensitively, rather than read as a connective.
		/// </summary>
		[Theory]
		[InlineData("(zone == 'north' or zone == 'west') and service == 'express'", "west", "express", true)]
		[InlineData("(zone == 'north' or zone == 'west') and service == 'express'", "west", "road", false)]
		[InlineData("service == 'road' and (zone == 'north' or zone == 'west')", "north", "road", true)]
		[InlineData("service == 'road' and (zone == 'north' or zone == 'west')", "south", "road", false)]
		[InlineData("zone == 'south' or service == 'road'", "north", "road", true)]
		[InlineData("zone == 'south' or service == 'road'", "north", "express", false)]
		[InlineData("service == 'express' and zone == 'OR'", "or", "express", true)]
		public void IsMatch_GroupsAndOrWithBrackets(string rule, string zone, string service, bool expected)
		{
			var values = new Dictionary<string, object> { { "zone", zone }, { "service", service } };

			Assert.Equal(expected, new LogicTree().IsMatch(values, rule));
		}

		/// <summary>
		/// The "[[...]]" text is read as the list Fragile and Tail Lift. Positive operators pass if
		/// any entry matches; != and notin pass only if no entry matches, so "tags != 'fragile'" is
		/// false.
		/// </summary>
		[Theory]
		[InlineData("tags == 'fragile'", true)]
		[InlineData("tags != 'fragile'", false)]
		[InlineData("tags != 'heavy'", true)]
		[InlineData("tags notin 'heavy,dg'", true)]
		[InlineData("tags in 'dg'", false)]
		public void IsMatch_ListValueMatchesAnyForPositiveAndAllForNegativeOperators(string rule, bool expected)
		{
			var values = new Dictionary<string, object> { { "tags", "[[Fragile, Tail Lift]]" } };

			Assert.Equal(expected, new LogicTree().IsMatch(values, rule));
		}

		/// <summary>
		/// Returns every comparison in order with brackets and connectives gone. Operators are
		/// spaced out ("c&gt;=2" becomes "c &gt;= 2") and quotes are stripped from values.
		/// </summary>
		[Fact]
		public void GetAllNodes_ListsEveryComparison()
		{
			var nodes = new LogicTree().GetAllNodes("(a == 1 or b != 'x y') and c>=2");

			Assert.Equal(new[] { "a == 1", "b != x y", "c >= 2" }, nodes.Select(n => n.Name + " " + n.Op + " " + n.Value));
		}

		/// <summary>
		/// The quoted 'OR' stays a node value and comes back lower-cased as "or"; it does not split
		/// the rule.
		/// </summary>
		[Fact]
		public void GetAllNodes_QuotedValueReadingAsAConnectiveStaysTheValue()
		{
			var nodes = new LogicTree().GetAllNodes("state == 'OR' and c>=2");

			Assert.Equal(new[] { "state == or", "c >= 2" }, nodes.Select(n => n.Name + " " + n.Op + " " + n.Value));
		}

		/// <summary>
		/// The appended field "band" has the same text as the previous value 'band', and the result
		/// must still be the old rule, " and ", a newline, then the new rule.
		/// </summary>
		[Fact]
		public void JoinAddExtraLogic_NewFieldNamedLikeTheLastValue_IsAddedWithAnd()
		{
			Assert.Equal("zone == 'band' and " + Environment.NewLine + "band == 'x'", LogicWizardHelpers.JoinAddExtraLogic("zone == 'band'", "band == 'x'"));
		}
	}

	/// <summary>
	/// xUnit gives every class in the "Database" collection the same DatabaseFixture and does not
	/// run them in parallel with each other.
	/// </summary>
	[Collection("Database")]
	public class ScanManifestJobsTests
	{
		/// <summary>
		/// Current user id, passed to the jobs as the scanning, creating or runsheet user.
		/// </summary>
		private readonly long me;
		public ScanManifestJobsTests(DatabaseFixture database) { me = UserSecurityDto.GetCurrentUser().IdUser; }

		/// <summary>
		/// Defaults to a Depot In scan five minutes ago, so the date is never in the future, which
		/// CreateScanEvents would otherwise clamp.
		/// </summary>
		private static Scan3Dto Scan(string value, string type = "Depot In", DateTime? when = null)
		{
			return new Scan3Dto { ScanValue = value, ScanType = type, ScanDate = new DateDto(when ?? DateTime.UtcNow.AddMinutes(-5)) };
		}

		/// <summary>
		/// Returns the entity whether or not the load found the row.
		/// </summary>
		private static Consignment LoadConsignment(long id)
		{
			var c = new Consignment();
			c.LoadByPrimaryKey(id);
			return c;
		}

		#region Scans

		/// <summary>
		/// Full path: record the scan as Created, save it, map its value, then run discovery on
		/// this thread. Discovery links the event to the consignment with index 2, moves it to
		/// PendingExportCheck, puts the consignment InDepot and stamps the item's last scan type.
		/// </summary>
		[Fact]
		public void Scans_AreRecordedAndMatchedToTheConsignmentItem()
		{
			long c = JobData.NewClient("Scan Co", true).IdClient;
			long idCon = J3Data.Book(c, "SC" + Unique(), 2);
			var items = J3Data.Items(idCon);

			var coll = ScanEventHelper.CreateScanEvents(new List<Scan3Dto> { Scan(items[1].ConsignmentScanCode) }, c, me, 0, ScanEventStatus.FailedDiscovery, 0, 0);
			Assert.Single(coll);
			Assert.Equal(ScanEventStatus.Created.ToString(), coll[0].ScanStatus);
			// Saving gives the event its id, which the reload after discovery depends on.
			coll.Save();
			var map = new ScanEventHelper().MapScanToExistingIdConsignment(c, items[1].ConsignmentScanCode);
			// Run is called directly, so discovery finishes before the assertions read the
			// database.
			new ScanEventLiveDiscoveryThread(coll).Run();

			Assert.Equal(idCon, map.IdConsignment);
			Assert.Equal(items[1].IdConsignmentItem, map.IdConsignmentItem);
			Assert.Equal(2, map.Index);
			var saved = new ScanEvent();
			Assert.True(saved.LoadByPrimaryKey(coll[0].IdScanEvent));
			Assert.Equal(idCon, saved.IdConsignment);
			Assert.Equal(2, saved.ScanIndexFound);
			Assert.Equal(ScanEventStatus.PendingExportCheck.ToString(), saved.ScanStatus);
			Assert.Equal(ConsignmentStatus.InDepot.ToString(), LoadConsignment(idCon).ConsignmentStatus);
			Assert.Equal("Depot In", J3Data.Items(idCon)[1].ConsignmentItemLastScanType);
		}

		/// <summary>
		/// Of the five scans, the repeat with the same value, type and time is dropped, and so are
		/// the blank and "read_fail" reads. The same value under Held Over is kept. A later upload
		/// of a saved repeat returns the existing event, with the same id, rather than a new one.
		/// </summary>
		[Fact]
		public void CreateScanEvents_DropsBlankAndFailedReadsAndRepeatsWithinAndAcrossUploads()
		{
			long c = JobData.NewClient("Scan Dup", true).IdClient;
			var when = DateTime.UtcNow.AddMinutes(-3);

			var first = ScanEventHelper.CreateScanEvents(new List<Scan3Dto> { Scan("DUP1", when: when), Scan("DUP1", when: when), Scan(" "), Scan("read_fail"), Scan("DUP1", "Held Over", when) }, c, me, 0, ScanEventStatus.FailedDiscovery, 0, 0);
			first.Save();
			var again = ScanEventHelper.CreateScanEvents(new List<Scan3Dto> { Scan("DUP1", when: when) }, c, me, 0, ScanEventStatus.FailedDiscovery, 0, 0);

			Assert.Equal(new[] { "Depot In", "Held Over" }, first.Select(e => e.ScanType).ToArray());
			Assert.Single(again);
			Assert.Equal(first[0].IdScanEvent, again[0].IdScanEvent);
		}

		/// <summary>
		/// Values are stored trimmed, which is why the padded repeat in the second upload finds the
		/// saved event.
		/// </summary>
		[Fact]
		public void CreateScanEvents_StoresTheTrimmedValueSoAPaddedRepeatIsMatched()
		{
			long c = JobData.NewClient("Scan Trim", true).IdClient;
			var when = DateTime.UtcNow.AddMinutes(-3);

			var first = ScanEventHelper.CreateScanEvents(new List<Scan3Dto> { Scan(" TRIM1 ", when: when), Scan(" QRCODE|QR777|x") }, c, me, 0, ScanEventStatus.FailedDiscovery, 0, 0);
			first.Save();
			var again = ScanEventHelper.CreateScanEvents(new List<Scan3Dto> { Scan(" TRIM1 ", when: when) }, c, me, 0, ScanEventStatus.FailedDiscovery, 0, 0);

			Assert.Equal(new[] { "TRIM1", "QR777" }, first.Select(e => e.ScanValue).ToArray());
			Assert.Single(again);
			Assert.Equal(first[0].IdScanEvent, again[0].IdScanEvent);
		}

		/// <summary>
		/// A "QRCODE|" value is split: the second field becomes the scan value and everything after
		/// the prefix is kept as the QR code. A scan that names its consignment and index is linked
		/// at once and goes straight to PendingExportCheck. Its date two days ahead is pulled back
		/// to no later than now.
		/// </summary>
		[Fact]
		public void CreateScanEvents_ReadsQrCodesKnownConsignmentsAndClampsFutureDates()
		{
			long c = JobData.NewClient("Scan QR", true).IdClient;

			var coll = ScanEventHelper.CreateScanEvents(new List<Scan3Dto>
			{
				Scan("QRCODE|QR555|extra"),
				new Scan3Dto { ScanValue = "KNOWN1", ScanType = "Depot In", idConsignmentIfKnown = 42, itemIndex = 3, ScanDate = new DateDto(DateTime.UtcNow.AddDays(2)) },
			}, c, me, 0, ScanEventStatus.FailedDiscovery, 0, 0);

			Assert.Equal("QR555", coll[0].ScanValue);
			Assert.Equal("QR555|extra", coll[0].ScanEventQrCode);
			Assert.Equal(ScanEventStatus.Created.ToString(), coll[0].ScanStatus);
			Assert.Equal(42L, coll[1].IdConsignment);
			Assert.Equal(3, coll[1].ScanIndexFound);
			Assert.Equal(ScanEventStatus.PendingExportCheck.ToString(), coll[1].ScanStatus);
			Assert.True(coll[1].ScanDate <= DateTime.UtcNow);
		}

		[Fact]
		public void MapScan_ReadsOtherLabelsThroughTheClientsBarcodeRuleAndKeepsTheirCodes()
		{
			long c = JobData.NewClient("Scan Rule", true).IdClient;
			string number = "SN" + Unique();
			long idCon = J3Data.Book(c, number, 2);
			// Rule for this client only, with no customer or sender limit, in the layout traced in
			// ParseRule_ReadsNumberAndIndexFromLabel.
			new ScanMappingRule { ScanMappingRule = "[Ignore:2][Number][Index:3]", LimitIdClient = c, ScanMappingRuleEnabled = true, LimitCustomerName = "", LimitSenderName = "" }.Save();

			// Example: "XX" + number + "002" reads as this consignment's number with index 2.
			var byRule = new ScanEventHelper().MapScanToExistingIdConsignment(c, "XX" + number + "002");
			var unknown = new ScanEventHelper().MapScanToExistingIdConsignment(c, "XXNOPE" + Unique() + "001");
			var otherClient = new ScanEventHelper().MapScanToExistingIdConsignment(JobData.NewClient("Other", true).IdClient, "XX" + number + "002");

			Assert.Equal(idCon, byRule.IdConsignment);
			Assert.Equal(number, byRule.ConsignmentNumber);
			Assert.Equal(2, byRule.Index);
			// A match through the rule writes label codes in the same layout to every item as its
			// alternate code, not only to the scanned one.
			Assert.Equal(new[] { "XX" + number + "001", "XX" + number + "002" }, J3Data.Items(idCon).Select(i => i.ConsignmentAlternateScanCode));
			Assert.Equal(0, unknown.IdConsignment);
			// The rule and the consignment belong to client c, so the same label scanned under
			// another client does not match.
			Assert.Equal(0, otherClient.IdConsignment);
		}

		/// <summary>
		/// A scan with an extra leading zero still matches. The item then takes the zeroed scan as
		/// its own code and keeps the old code as its alternate. Cancelled consignments are skipped
		/// unless the fourth argument is true.
		/// </summary>
		[Fact]
		public void MapScan_MatchesAStoredCodeWithoutItsLeadingZeroAndSkipsCancelled()
		{
			long c = JobData.NewClient("Scan Zero", true).IdClient;
			long idCon = J3Data.Book(c, "Z" + Unique(), 1);
			var item = J3Data.Items(idCon)[0];
			string code = item.ConsignmentScanCode;

			var withZero = new ScanEventHelper().MapScanToExistingIdConsignment(c, "0" + code);
			var con = LoadConsignment(idCon);
			con.ConsignmentStatus = ConsignmentStatus.Cancelled.ToString();
			con.Save();
			var cancelled = new ScanEventHelper().MapScanToExistingIdConsignment(c, "0" + code);
			var includingCancelled = new ScanEventHelper().MapScanToExistingIdConsignment(c, "0" + code, false, true);

			Assert.Equal(idCon, withZero.IdConsignment);
			Assert.Equal("0" + code, J3Data.Items(idCon)[0].ConsignmentScanCode);
			Assert.Equal(code, J3Data.Items(idCon)[0].ConsignmentAlternateScanCode);
			Assert.Equal(0, cancelled.IdConsignment);
			Assert.Equal(idCon, includingCancelled.IdConsignment);
		}

		/// <summary>
		/// When the zeroed scan matches the alternate code, the item's own scan code is not
		/// replaced.
		/// </summary>
		[Fact]
		public void MapScan_AZeroedScanOfTheAlternateCodeLeavesTheItemsOwnCodeAlone()
		{
			long c = JobData.NewClient("Scan Zero Alt", true).IdClient;
			long idCon = J3Data.Book(c, "Z" + Unique(), 1);
			var item = J3Data.Items(idCon)[0];
			string code = item.ConsignmentScanCode, alternate = "7" + Unique();
			item.ConsignmentAlternateScanCode = alternate;
			item.Save();

			var map = new ScanEventHelper().MapScanToExistingIdConsignment(c, "0" + alternate);

			Assert.Equal(idCon, map.IdConsignment);
			Assert.Equal(code, J3Data.Items(idCon)[0].ConsignmentScanCode);
		}

		/// <summary>
		/// No consignment matches, so discovery leaves the link null and the status Created.
		/// </summary>
		[Fact]
		public void Discovery_LeavesUnknownScansCreated()
		{
			long c = JobData.NewClient("Scan Unknown", true).IdClient;
			var coll = ScanEventHelper.CreateScanEvents(new List<Scan3Dto> { Scan("UNKNOWN" + Unique()) }, c, me, 0, ScanEventStatus.FailedDiscovery, 0, 0);
			coll.Save();

			new ScanEventLiveDiscoveryThread(coll).Run();

			var saved = new ScanEvent();
			saved.LoadByPrimaryKey(coll[0].IdScanEvent);
			Assert.Null(saved.IdConsignment);
			Assert.Equal(ScanEventStatus.Created.ToString(), saved.ScanStatus);
		}

		#endregion

		#region Manifests

		/// <summary>
		/// Rows in their manifest sort order, which the manifest tests compare with the order of
		/// the ids passed in.
		/// </summary>
		private static List<ManifestConsignment> ManifestRows(long idManifest)
		{
			var q = new ManifestConsignmentQuery();
			q.Where(q.IdManifest == idManifest);
			q.OrderBy(q.ManifestConsignmentRowSort.Ascending);
			var coll = new ManifestConsignmentCollection();
			coll.Load(q);
			return coll.ToList();
		}

		/// <summary>
		/// The list a, b, a adds only two rows, in first-seen order. With no initial status given,
		/// the new manifest is saved as PendingExportCheck.
		/// </summary>
		[Fact]
		public void CreateUpdateManifest_PutsConsignmentsOnANewManifest()
		{
			long c = JobData.NewClient("Manifest Co", true).IdClient;
			long a = J3Data.Book(c, "MA" + Unique()), b = J3Data.Book(c, "MB" + Unique());

			var result = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper { IdClient = c, IdUser = me, IdConsigmentList = new List<long> { a, b, a }, ManifestType = ManifestType.ConsignmentImport });

			Assert.True(result.IdManifest > 0);
			Assert.True(result.NewManifest);
			Assert.Equal(2, result.ConCountAdded);
			var manifest = new Manifest();
			Assert.True(manifest.LoadByPrimaryKey(result.IdManifest));
			Assert.Equal(c, manifest.IdClient);
			Assert.Equal(result.ManifestNumber, manifest.ManifestNumber);
			Assert.Equal(ManifestStatus.PendingExportCheck.ToInt(), manifest.ManifestStatus);
			Assert.Equal(new[] { a, b }, ManifestRows(result.IdManifest).Select(r => r.IdConsignment.Value));
		}

		/// <summary>
		/// A manifest created Open takes the next consignments of the same client and type instead
		/// of a new one being made. A list holding a consignment that has a parent is refused as a
		/// whole with a null result, leaving the rows as a, b.
		/// </summary>
		[Fact]
		public void CreateUpdateManifest_AddsToTheOpenManifestAndRefusesChildConsignments()
		{
			long c = JobData.NewClient("Manifest Open", true).IdClient;
			long a = J3Data.Book(c, "MO" + Unique()), b = J3Data.Book(c, "MP" + Unique()), child = J3Data.Book(c, "MC" + Unique());
			var child1 = LoadConsignment(child);
			// Setting a parent id makes this consignment a child, which manifest creation refuses.
			child1.ConsignmentParentIdConsignment = a;
			child1.Save();

			var first = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper { IdClient = c, IdUser = me, IdConsigmentList = new List<long> { a }, ManifestType = ManifestType.General, InitialManifestStatus = ManifestStatus.Open });
			var second = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper { IdClient = c, IdUser = me, IdConsigmentList = new List<long> { b }, ManifestType = ManifestType.General, InitialManifestStatus = ManifestStatus.Open });
			var refused = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper { IdClient = c, IdUser = me, IdConsigmentList = new List<long> { b, child }, ManifestType = ManifestType.General });

			Assert.Equal(first.IdManifest, second.IdManifest);
			Assert.False(second.NewManifest);
			Assert.Equal(new[] { a, b }, ManifestRows(first.IdManifest).Select(r => r.IdConsignment.Value));
			Assert.Null(refused);
		}

		#endregion

		#region Runsheets

		/// <summary>
		/// Runsheet rows keep the order given (b before a). The memo pending for this user is
		/// copied onto the runsheet, and the setting is emptied afterwards.
		/// </summary>
		[Fact]
		public void GenerateRunsheet_MakesARunsheetWithARowPerConsignmentAndTakesThePendingMemo()
		{
			long c = JobData.NewClient("Runsheet Co", true).IdClient;
			long a = J3Data.Book(c, "RA" + Unique()), b = J3Data.Book(c, "RB" + Unique());
			// The key is the setting name, the user id and "True" run together; for user 42 it
			// reads RunsheetMemoPending42True.
			string memoKey = ClientSettingsNames.RunsheetMemoPending.ToString() + me + "True";
			ClientSettingsHelper.SetString(c, memoKey, "Gate code 1234");

			RunsheetHelper.GenerateRunsheet(new List<long> { b, a }, me, c, 0, me, RunsheetCreatedType.Portal);

			var q = new RunsheetQuery();
			q.Where(q.IdClient == c);
			var runsheets = new RunsheetCollection();
			runsheets.Load(q);
			var runsheet = Assert.Single(runsheets);
			Assert.Equal(RunsheetStatus.PendingExportCheck.ToInt(), runsheet.RunsheetStatus);
			Assert.Equal(me, runsheet.IdUser);
			Assert.Equal(RunsheetCreatedType.Portal.ToInt(), runsheet.RunsheetCreatedType);
			Assert.Equal("Gate code 1234", runsheet.RunsheetMemo);
			Assert.False(string.IsNullOrEmpty(runsheet.RunsheetNumber));
			Assert.Equal(new[] { b, a }, RunsheetHelper.GetIdConsignmentsInRunsheet(runsheet.IdRunsheet));
			Assert.Equal(string.Empty, ClientSettingsHelper.GetStringOrDefault(c, memoKey, string.Empty));
		}

		#endregion

		#region Reportable costs

		/// <summary>
		/// The linked consignment costs 110 with 10 tax, so 100 before tax is spread. The manifest
		/// records 100, and the rows for a and b sum to 100 (the split between them is not
		/// checked).
		/// </summary>
		[Fact]
		public void UpdateReportableCostsForManifest_SpreadsTheLinkedSupplierCostOverTheRunsheet()
		{
			long c = JobData.NewClient("Costs Co", true).IdClient;
			long a = J3Data.Book(c, "CA" + Unique()), b = J3Data.Book(c, "CB" + Unique()), link = J3Data.Book(c, "CL" + Unique());
			var linked = LoadConsignment(link);
			linked.ConsignmentSupplierGrandTotal = 110m;
			linked.ConsignmentSupplierTaxTotal = 10m;
			linked.Save();
			var created = ManifestHelper.CreateUpdateManifest(new ManifestCreateHelper { IdClient = c, IdUser = me, IdConsigmentList = new List<long> { a, b }, ManifestType = ManifestType.Runsheet });
			var manifest = new Manifest();
			manifest.LoadByPrimaryKey(created.IdManifest);
			manifest.ManifestIdConsignmentLink = link;
			manifest.Save();

			// True means the update ran; the manifest is reloaded after it to read the stored
			// cost.
			Assert.True(ManifestHelper.UpdateReportableCostsForManifest(created.IdManifest));

			manifest.LoadByPrimaryKey(created.IdManifest);
			Assert.Equal(100m, manifest.ManifestRunsheetReportableCost);
			var q = new ConsignmentReportableCostsQuery();
			q.Where(q.IdConsignment.In(a, b));
			var rows = new ConsignmentReportableCostsCollection();
			rows.Load(q);
			Assert.Equal(100m, rows.Sum(r => r.ConsignmentReportablePreTaxTotal));
		}

		#endregion

		/// <summary>
		/// First eight hex digits of a new GUID in upper case, giving each test its own consignment
		/// numbers.
		/// </summary>
		private static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();
	}
}
