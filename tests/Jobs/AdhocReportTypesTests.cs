/*
 * Integration tests that run each consignment report type over the fixed window From to To and
 * check the exact consignment numbers it returns. Each test creates a new client, books
 * consignments for it and sets dates or statuses on them, sometimes adding scans, PODs, comments
 * or change-history rows, and then calls Report. Report goes through ReportController the way the
 * ad-hoc report page does. It builds the base DTO from JSON that holds that client's id, sets the
 * window, generates and loads the query, and returns the sorted numbers. The Database collection
 * makes xUnit run these tests one after another with the other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.DataAssistance.Report;
using DortaNix.Common.DataAssistance.Report.Dto;
using Xunit;
using static Backend.Tests.Jobs.JobData;

namespace Backend.Tests.Jobs
{
	/// <summary>The ad-hoc consignment report for each kind of where-fragment GetReportDateSqlStr writes (T-SQL with NOLOCK hints and 'dd MMM yyyy' dates).</summary>
	[Collection("Database")]
	public class AdhocReportTypesTests
	{
		/// <summary>
		/// Receives the collection's DatabaseFixture, but the body keeps nothing from it.
		/// </summary>
		public AdhocReportTypesTests(DatabaseFixture database)
		{
		}

		// The report window, and a time inside it and two outside it.
		private static readonly DateTime From = new DateTime(2024, 3, 5), To = new DateTime(2024, 3, 6, 23, 59, 59);
		/// <summary>
		/// In is 6 March at 10:00, inside the window; After is 8 March at 10:00, past To; Before is
		/// 4 March at 23:00, one hour ahead of From.
		/// </summary>
		private static readonly DateTime In = new DateTime(2024, 3, 6, 10, 0, 0), After = In.AddDays(2), Before = From.AddHours(-1);

		/// <summary>
		/// Id of the current user, stamped on each POD that Pod saves.
		/// </summary>
		private static long Me => UserSecurityDto.GetCurrentUser().IdUser;

		/// <summary>The consignment numbers the report lists, through the same calls as the ad-hoc report page.</summary>
		private static List<string> Report(ReportGroupConsignmentReports type, long idClient)
		{
			// The enum name serves as the report tag: it picks the report group and also goes into
			// the JSON.
			string tag = type.ToString();
			ReportGroups group = ReportController.GetReportGroupEnum(tag);
			// The JSON is built by concatenation; for example, client 42 and ConsignmentBookings
			// give {"IdClient":42,"ReportTag":"ConsignmentBookings"}.
			var dto = ReportController.DeserializeQueryGenerateBaseDto(tag, "{\"IdClient\":" + idClient + ",\"ReportTag\":\"" + tag + "\"}");
			// The window is set after deserialising because the JSON carries no dates.
			dto.DateRangeFrom = From;
			dto.DateRangeTo = To;
			QueryGenerateResultDto query = ReportController.GetReportHelper(group).GenerateQuery(dto);
			var rows = ReportController.GetReportHelper(group).PopulateData(ReportController.GetLoadedCollection(query.Query, group), new TimeCultureDto());
			// The row count that GenerateQuery reports must equal the number of rows PopulateData
			// returns, so the count query is checked on every call.
			Assert.Equal(rows.Count, query.RowCount);
			// Sorting the numbers keeps the assertions independent of the order the query returns
			// rows in.
			return rows.Select(r => (string)r.DataRow["ConsignmentNumber"].Value).OrderBy(n => n).ToList();
		}

		/// <summary>A booked consignment with the given fields then saved on it.</summary>
		private static long Con(long idClient, string number, Action<Consignment> set)
		{
			// The consignment is booked first, then reloaded and given its fields and saved. The
			// returned id lets the caller attach scans, PODs or comments.
			long id = Book(idClient, NewBooking(number)).IdConsignment;
			Consignment con = LoadConsignment(id);
			set(con);
			con.Save();
			return id;
		}

		private static void Scan(long idClient, long id, ScanTypes type, DateTime date, string location = "")
		{
			// ScanType stores the enum's display name, and ScanValue is the consignment id as
			// text.
			new ScanEvent { IdClient = idClient, IdConsignment = id, ScanType = type.ToDisplayName(), ScanDate = date, ScanLocation = location, ScanValue = id.ToString() }.Save();
		}

		private static void Pod(long idClient, long id, DateTime date)
		{
			new ConsignmentPod { IdClient = idClient, IdConsignment = id, IdUser = Me, ConsignmentPodDate = date }.Save();
		}

		[Fact]
		public void Bookings_ListsConsignmentsWithABookingOrRedeliveryDateInTheRange()
		{
			long idClient = NewClient().IdClient;
			// BK1 has a booking date in the window, BK2 a redelivery date in it, and BK3 only a
			// pickup time after it.
			Con(idClient, "BK1", c => c.ConsignmentBookingDateTime = In);
			Con(idClient, "BK2", c => c.ConsignmentRedeliveryDate = In);
			Con(idClient, "BK3", c => c.ConsignmentPickupBookingTime = After);
			// BK4 is expected to be left out even though its booking date is in the window,
			// because its consignment date is three months before From.
			Con(idClient, "BK4", c => { c.ConsignmentBookingDateTime = In; c.ConsignmentDate = From.AddMonths(-3); });

			Assert.Equal(new[] { "BK1", "BK2" }, Report(ReportGroupConsignmentReports.ConsignmentBookings, idClient));
		}

		[Fact]
		public void Delivered_ListsConsignmentsWithAPodInTheRange()
		{
			long idClient = NewClient().IdClient;
			// DL1's POD falls in the window and DL2's falls after it.
			Pod(idClient, Con(idClient, "DL1", c => { }), In);
			Pod(idClient, Con(idClient, "DL2", c => { }), After);

			Assert.Equal(new[] { "DL1" }, Report(ReportGroupConsignmentReports.ConsignmentDelivered, idClient));
		}

		[Fact]
		public void ScanInDepotNotDeliveredScanDate_ListsOpenConsignmentsScannedInAtTheirReceivingDepot()
		{
			long idClient = NewClient().IdClient;
			var zone = new Zone { IdClient = idClient, ZoneTitle = "Depot " + idClient };
			zone.Save();
			// SD1 is scanned in at a location equal to its receiving zone's title. SD2 is scanned
			// elsewhere, SD3 after the window, and SD4 is Completed.
			Scan(idClient, Con(idClient, "SD1", c => c.HeadportToIdZone = zone.IdZone), ScanTypes.DepotIn, In, zone.ZoneTitle);
			Scan(idClient, Con(idClient, "SD2", c => c.HeadportToIdZone = zone.IdZone), ScanTypes.DepotIn, In, "Elsewhere");
			Scan(idClient, Con(idClient, "SD3", c => c.HeadportToIdZone = zone.IdZone), ScanTypes.DepotIn, After, zone.ZoneTitle);
			Scan(idClient, Con(idClient, "SD4", c => { c.HeadportToIdZone = zone.IdZone; c.ConsignmentStatus = ConsignmentStatus.Completed.ToString(); }), ScanTypes.DepotIn, In, zone.ZoneTitle);

			Assert.Equal(new[] { "SD1" }, Report(ReportGroupConsignmentReports.ConsignmentScanInDepotNotDeliveredScanDate, idClient));
		}

		[Fact]
		public void NotDeliveredWithNoScans_ListsOpenConsignmentsOfTheRangeThatHaveNoScan()
		{
			long idClient = NewClient().IdClient;
			// NS1 is open, dated in the window and has no scan. NS2 has a scan, NS3 is dated
			// before From, and NS4 is Delivered.
			Con(idClient, "NS1", c => c.ConsignmentDate = In);
			Scan(idClient, Con(idClient, "NS2", c => c.ConsignmentDate = In), ScanTypes.DepotIn, In);
			Con(idClient, "NS3", c => c.ConsignmentDate = Before);
			Con(idClient, "NS4", c => { c.ConsignmentDate = In; c.ConsignmentStatus = ConsignmentStatus.Delivered.ToString(); });

			Assert.Equal(new[] { "NS1" }, Report(ReportGroupConsignmentReports.ConsignmentNotDeliveredWithNoScans, idClient));
		}

		[Fact]
		public void DeliveredWithNoScans_ListsConsignmentsDeliveredInTheRangeWithoutAnOnDeliveryScan()
		{
			long idClient = NewClient().IdClient;
			Pod(idClient, Con(idClient, "DN1", c => { }), In);
			// DN2 has a POD in the window and an on-delivery scan an hour earlier, so it is
			// expected to be excluded.
			long scanned = Con(idClient, "DN2", c => { });
			Pod(idClient, scanned, In);
			Scan(idClient, scanned, ScanTypes.OnDelivery, In.AddHours(-1));
			// DN3's POD is after the window.
			Pod(idClient, Con(idClient, "DN3", c => { }), After);

			Assert.Equal(new[] { "DN1" }, Report(ReportGroupConsignmentReports.ConsignmentDeliveredWithNoScans, idClient));
		}

		[Fact]
		public void DeliveredLate_ListsCompletedConsignmentsDeliveredAfterTheExpectedDate()
		{
			long idClient = NewClient().IdClient;
			// The expected date is one day after the consignment date. LT1 finishes two days after
			// In, so it is late. LT2 finishes after two hours, so it is on time. LT3 is late but
			// dated After.
			Action<Consignment, DateTime, DateTime> delivered = (c, date, done) =>
			{
				c.ConsignmentDate = date;
				c.ConsignmentStatus = ConsignmentStatus.Completed.ToString();
				c.ConsignExpectedDeliveryDate = date.AddDays(1);
				c.ConsignmentDeliveryFirstCompleteDate = done;
			};
			Con(idClient, "LT1", c => delivered(c, In, In.AddDays(2)));
			Con(idClient, "LT2", c => delivered(c, In, In.AddHours(2)));
			Con(idClient, "LT3", c => delivered(c, After, After.AddDays(2)));

			Assert.Equal(new[] { "LT1" }, Report(ReportGroupConsignmentReports.ConsignmentDeliveredLate, idClient));
		}

		[Fact]
		public void CommentsAddedByAgent_ListsConsignmentsWithAnAgentCommentInTheRange()
		{
			long idClient = NewClient().IdClient;
			Action<long, string, DateTime> comment = (id, tag, date) =>
				new ConsignmentComment { IdClient = idClient, IdConsignment = id, ConsignmentComment = "note", ConsignmentCommentTag = tag, ConsignmentCommentDate = date }.Save();
			// Only CA1 has an Agent-tagged comment in the window; CA2's comment is tagged Customer
			// and CA3's is dated After.
			comment(Con(idClient, "CA1", c => { }), "Agent", In);
			comment(Con(idClient, "CA2", c => { }), "Customer", In);
			comment(Con(idClient, "CA3", c => { }), "Agent", After);

			Assert.Equal(new[] { "CA1" }, Report(ReportGroupConsignmentReports.ConsignmentCommentsAddedByAgent, idClient));
		}

		[Fact]
		public void BookingsAdjustedToday_ListsBookingsCreatedOrChangedInTheRange()
		{
			long idClient = NewClient().IdClient;
			// BA1 and BA2 are both created in the window, but only BA1, which also has a pickup
			// booking time, is expected.
			Con(idClient, "BA1", c => { c.ConsignmentCreatedDate = In; c.ConsignmentPickupBookingTime = After; });
			Con(idClient, "BA2", c => c.ConsignmentCreatedDate = In);
			long changed = Con(idClient, "BA3", c => c.ConsignmentCreatedDate = Before);
			long unchanged = Con(idClient, "BA4", c => c.ConsignmentCreatedDate = Before);
			// The field row names the Consignment table and its booking date column. Each
			// DataChange row points at a consignment id through DataChangeHistoryPK.
			var field = new DataChangeFields { DataChangeHistoryTable = "Consignment", DataChangeHistoryFieldName = "ConsignmentBookingDateTime" };
			field.Save();
			// BA3's change falls in the window and BA4's falls after it, so only BA3 qualifies
			// through change history.
			new DataChange { DataChangeHistoryPK = changed, IdDataChangeFields = field.IdDataChangeFields, DataChangeHistoryCreatedDateTime = In }.Save();
			new DataChange { DataChangeHistoryPK = unchanged, IdDataChangeFields = field.IdDataChangeFields, DataChangeHistoryCreatedDateTime = After }.Save();

			Assert.Equal(new[] { "BA1", "BA3" }, Report(ReportGroupConsignmentReports.ConsignmentBookingsAdjustedToday, idClient));
		}

		[Fact]
		public void ScanOnDeliveryNotDeliveredConDate_ListsOpenConsignmentsOfTheRangeWithAnOnDeliveryScan()
		{
			long idClient = NewClient().IdClient;
			// OD1 is expected even though its scan is dated After, so the on-delivery scan is not
			// limited to the window. OD2 has only a depot-in scan, OD3 is dated After, and OD4 is
			// Delivered.
			Scan(idClient, Con(idClient, "OD1", c => c.ConsignmentDate = In), ScanTypes.OnDelivery, After);
			Scan(idClient, Con(idClient, "OD2", c => c.ConsignmentDate = In), ScanTypes.DepotIn, In);
			Scan(idClient, Con(idClient, "OD3", c => c.ConsignmentDate = After), ScanTypes.OnDelivery, After);
			Scan(idClient, Con(idClient, "OD4", c => { c.ConsignmentDate = In; c.ConsignmentStatus = ConsignmentStatus.Delivered.ToString(); }), ScanTypes.OnDelivery, In);

			Assert.Equal(new[] { "OD1" }, Report(ReportGroupConsignmentReports.ConsignmentScanOnDeliveryNotDeliveredConDate, idClient));
		}
	}
}
