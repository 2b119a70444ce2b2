/*
 * Integration tests that run rating, pricing and invoicing against the shared test database. Each
 * test makes its own tenant and customer clients so that rows from other tests do not get in the
 * way. The small helpers create a bare rate, reload a schedule, book a consignment for a customer,
 * and list a consignment's prices. Tests then call RateCalculator, RateHelper, PriceHelper or
 * InvoiceHelper and check the rows those calls write or change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Xunit;

namespace Backend.Tests.Jobs
{
	/// <summary>
	/// Tests in the same xUnit collection run one after another and share one DatabaseFixture, so
	/// the database is never written by two tests at once.
	/// </summary>
	[Collection("Database")]
	public class RateInvoiceJobsTests
	{
		/// <summary>
		/// The current user's id is stored as the creator id on each rate, schedule and price these
		/// tests make.
		/// </summary>
		private readonly long me;
		public RateInvoiceJobsTests(DatabaseFixture database) { me = UserSecurityDto.GetCurrentUser().IdUser; }

		/// <summary>
		/// The first 8 hex digits of a new Guid, upper-cased, keep titles, suburbs and consignment
		/// numbers from clashing with rows left by earlier runs.
		/// </summary>
		private static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

		/// <summary>
		/// Creates an active ServiceCustomer rate with no zone master for client c and returns its
		/// id. Card tests add schedules, levels and links to it.
		/// </summary>
		private long NewRate(long c)
		{
			var rate = new Rate { IdClient = c, RateTitle = "Road " + Unique(), RateStatus = RateStatus.Active.ToInt(), RateType = RateType.ServiceCustomer.ToInt(), RateCreatedDate = DateTime.UtcNow, RateCreatedIdUser = me };
			rate.Save();
			return rate.IdRate;
		}

		/// <summary>
		/// Reloads the schedule from the database, so the asserts see values that RateHelper wrote
		/// after the schedule was created.
		/// </summary>
		private static RateSchedule Schedule(long id)
		{
			var s = new RateSchedule();
			s.LoadByPrimaryKey(id);
			return s;
		}

		/// <summary>A booked consignment of client c for customer tenant cust.</summary>
		private static long BookForCustomer(long c, long cust)
		{
			// J3Data.Book creates the consignment. It is then reloaded so the customer tenant can
			// be set and saved.
			long idCon = J3Data.Book(c, "PR" + Unique());
			var con = new Consignment();
			con.LoadByPrimaryKey(idCon);
			con.ConsignCustomerIdClient = cust;
			con.Save();
			return idCon;
		}

		/// <summary>
		/// Filters on both the foreign id and the Consignment data table, so a price row that
		/// belongs to another table with the same id is not counted.
		/// </summary>
		private static List<Price> Prices(long idCon)
		{
			var q = new PriceQuery();
			q.Where(q.PriceForeignID == idCon, q.PriceDataTable == PriceDataTable.Consignment.ToInt());
			var coll = new PriceCollection();
			coll.Load(q);
			return coll.ToList();
		}

		#region Calculate a rate

		/// <summary>
		/// With no rate linked to the customer, the calculator returns a single default-schedule
		/// result. The item row is kept at a zero base, and the locked 12.5 extra service is still
		/// added.
		/// </summary>
		[Fact]
		public void GetCustomerAgentPrice_WithoutARateCardGivesOneDefaultResultAtZero()
		{
			long c = JobData.NewClient("Rate Default", true).IdClient;
			var request = new RateServiceRequestDto { IdClient = c, CustomerIdClient = JobData.NewClient("Rate Cust", true).IdClient };
			request.List.Add(new RateServiceRequestRowDto { Qty = 1, Weight = 5, Description = "Carton" });
			request.AdditionalServices.Add(new RateServiceAdditionalServiceRequestRowDto { Description = "Tail lift", LockPrice = 12.5m });

			var result = RateCalculator.GetCustomerAgentPrice(request);

			var only = Assert.Single(result.Results);
			Assert.Empty(result.ErrorList);
			Assert.True(only.IsDefaultRateSchedule);
			Assert.Single(only.ItemRowList);
			Assert.Equal(0m, only.TotalBase);
			Assert.Equal("Tail lift", Assert.Single(only.AdditionalServiceList).Title);
			Assert.Equal(12.5m, only.TotalAdditionalService);
		}

		/// <summary>
		/// Card of flat 10 plus one per-unit row, priced for one row of Qty 2 and Weight 15. For
		/// WeightRate 2 this is 10 + 2 × 15 = 40, using the row's weight once. For QtyRate 3 it is
		/// 10 + 3 × 2 = 16, using the quantity.
		/// </summary>
		[Theory]
		[InlineData(RateServicePriceType.WeightRate, 2, 10 + 2 * 15)]
		[InlineData(RateServicePriceType.QtyRate, 3, 10 + 3 * 2)]
		public void GetCustomerAgentPrice_ChargesTheCardsBasicPlusItsRatePerKiloOrItem(RateServicePriceType perUnit, int unitRate, int expected)
		{
			long c = JobData.NewClient("Rate Priced", true).IdClient;
			long cust = JobData.NewClient("Rate Priced Cust", true).IdClient;
			string u = Unique();
			// The suburb names carry the unique suffix and the two postcodes differ, so each zone
			// rule matches only its own suburb.
			var from = J3Data.Suburb("Fromton" + u, "2100", "NSW");
			var to = J3Data.Suburb("Toton" + u, "2200", "NSW");
			var master = new ZoneMaster { IdClient = c, ZoneMasterName = "Depots", ZoneMasterStatus = ZoneMasterStatus.Enabled.ToString() };
			master.Save();
			var fromZone = new Zone { IdClient = c, IdZoneMaster = master.IdZoneMaster, ZoneTitle = "FROM", ZoneStatus = (int)ZoneStatus.Enabled };
			fromZone.Save();
			var toZone = new Zone { IdClient = c, IdZoneMaster = master.IdZoneMaster, ZoneTitle = "TO", ZoneStatus = (int)ZoneStatus.Enabled };
			toZone.Save();
			new ZoneRule { IdClient = c, IdZone = fromZone.IdZone, IdSuburb = from.IdSuburb, ZoneRuleStatus = (int)ZoneRuleStatus.Enabled }.Save();
			new ZoneRule { IdClient = c, IdZone = toZone.IdZone, IdSuburb = to.IdSuburb, ZoneRuleStatus = (int)ZoneRuleStatus.Enabled }.Save();
			var item = new ItemType { ItemTypeName = "Pallet" + u, ItemTypeLimitIdClient = c, ItemTypeStatus = (int)ItemTypeStatus.Enabled };
			item.Save();
			var service = new ConsignmentServiceType { IdClient = c, ConsignmentServiceTypeName = "Road", ConsignmentServiceTypeStatus = ConsignmentServiceTypeStatus.Active.ToInt() };
			service.Save();

			var rate = new Rate { IdClient = c, IdZoneMaster = master.IdZoneMaster, RateTitle = "Road " + u, RateStatus = RateStatus.Active.ToInt(), RateType = RateType.ServiceCustomer.ToInt(), RateCreatedDate = DateTime.UtcNow, RateCreatedIdUser = me };
			rate.Save();
			// The schedule starts yesterday so that a request dated today falls inside it.
			long idSchedule = RateHelper.AddRateSchedule(rate.IdRate, DateTime.Today.AddDays(-1), c, me);
			RateHelper.AddCustomerAgentToRate(rate.IdRate, RateType.ServiceCustomer, c, cust, CustomerAgentLimit.Customer).Save();
			var level = RateHelper.AddServiceLevelToRate(rate.IdRate, idSchedule, 0, c, service.IdConsignmentServiceType, me);
			var type = RateHelper.AddServiceTypeToRate(rate.IdRate, idSchedule, level.IdRateServiceLevel, 0, c, item.IdItemType, me);
			// Routes are added from zone FROM. The test expects this to create a FROM→TO route and
			// fails at the Load below if it does not.
			RateHelper.RateServiceAddSourceZoneRoute(rate.IdRate, idSchedule, level.IdRateServiceLevel, type.IdRateServiceType, c, fromZone.IdZone, me, true);
			var rq = new RateServiceRouteQuery();
			rq.Where(rq.IdRateServiceType == type.IdRateServiceType, rq.FromIdZone == fromZone.IdZone, rq.ToIdZone == toZone.IdZone);
			var route = new RateServiceRoute();
			Assert.True(route.Load(rq));
			// Adds two price rows to the route, a flat 10 and the per-unit row of the theory case.
			// Each value is set on the rate row that AddPriceInfoToRate created.
			foreach (var (priceType, value) in new[] { (RateServicePriceType.FlatRate, 10m), (perUnit, (decimal)unitRate) })
			{
				long idPrice = RateHelper.AddPriceInfoToRate(rate.IdRate, type.IdRateServiceType, route.IdRateServiceRoute, c, priceType, me);
				var pq = new RateServicePriceRowQuery();
				pq.Where(pq.IdRateServicePrice == idPrice);
				var row = new RateServicePriceRow();
				Assert.True(row.Load(pq));
				row.RateServicePriceRowRate = value;
				row.Save();
			}

			var request = new RateServiceRequestDto { IdClient = c, CustomerIdClient = cust, Date = DateTime.Today, SenderIdSuburb = from.IdSuburb, ReceiverIdSuburb = to.IdSuburb };
			request.List.Add(new RateServiceRequestRowDto { Qty = 2, Weight = 15, Description = item.ItemTypeName });
			var result = RateCalculator.GetCustomerAgentPrice(request);

			Assert.Empty(result.ErrorList);
			var priced = Assert.Single(result.Results);
			Assert.Equal(expected, priced.TotalBase);
		}

		/// <summary>
		/// A request with no client gives no results and exactly one error.
		/// </summary>
		[Fact]
		public void GetCustomerAgentPrice_RefusesARequestWithoutClient()
		{
			var result = RateCalculator.GetCustomerAgentPrice(new RateServiceRequestDto());

			Assert.Empty(result.Results);
			Assert.Single(result.ErrorList);
		}

		#endregion

		#region Rate cards

		/// <summary>
		/// The first schedule becomes the default. A second one starting 10 days later ends the
		/// first on day 9 and itself runs 25 years. A schedule on a start date already taken is
		/// refused with id 0.
		/// </summary>
		[Fact]
		public void AddRateSchedule_FirstIsDefaultLaterOneClosesTheEarlierAndSameDateIsRefused()
		{
			long c = JobData.NewClient("Rate Card", true).IdClient;
			long idRate = NewRate(c);

			long first = RateHelper.AddRateSchedule(idRate, DateTime.Today, c, me);
			long second = RateHelper.AddRateSchedule(idRate, DateTime.Today.AddDays(10), c, me);
			long sameDate = RateHelper.AddRateSchedule(idRate, DateTime.Today, c, me);

			Assert.True(first > 0 && second > first);
			Assert.Equal(0, sameDate);
			Assert.True(Schedule(first).RateScheduleIsDefault);
			Assert.False(Schedule(second).RateScheduleIsDefault);
			Assert.Equal(DateTime.Today.AddDays(9), Schedule(first).RateScheduleEndDate);
			Assert.Equal(DateTime.Today.AddYears(25), Schedule(second).RateScheduleEndDate);
			Assert.Equal(RateScheduleStatus.Active.ToInt(), Schedule(second).RateScheduleStatus);
		}

		/// <summary>
		/// The level takes the service's name and is the default. A second add of the same service
		/// returns null and leaves one level row.
		/// </summary>
		[Fact]
		public void AddServiceLevelToRate_AddsTheServiceOnceToALevelNamedAfterIt()
		{
			long c = JobData.NewClient("Rate Level", true).IdClient;
			long idRate = NewRate(c);
			long idSchedule = RateHelper.AddRateSchedule(idRate, DateTime.Today, c, me);
			var service = new ConsignmentServiceType { IdClient = c, ConsignmentServiceTypeName = "Express", ConsignmentServiceTypeStatus = ConsignmentServiceTypeStatus.Active.ToInt() };
			service.Save();

			var level = RateHelper.AddServiceLevelToRate(idRate, idSchedule, 0, c, service.IdConsignmentServiceType, me);
			var again = RateHelper.AddServiceLevelToRate(idRate, idSchedule, 0, c, service.IdConsignmentServiceType, me);

			Assert.NotNull(level);
			Assert.Null(again);
			Assert.Equal("Express", level.RateServiceLevelTitle);
			Assert.True(level.RateServiceLevelDefault);
			var rows = new RateServiceLevelRowCollection();
			var q = new RateServiceLevelRowQuery();
			q.Where(q.IdRateServiceLevel == level.IdRateServiceLevel);
			rows.Load(q);
			Assert.Equal(service.IdConsignmentServiceType, Assert.Single(rows).IdConsignmentServiceType);
		}

		/// <summary>
		/// The first link must be saved before the second call. The second call then finds it and
		/// returns null, so a customer links to only one rate of a type.
		/// </summary>
		[Fact]
		public void AddCustomerAgentToRate_LinksACustomerToOneRateOfAType()
		{
			long c = JobData.NewClient("Rate Link", true).IdClient;
			long cust = JobData.NewClient("Rate Link Cust", true).IdClient;
			long rate1 = NewRate(c), rate2 = NewRate(c);

			var link = RateHelper.AddCustomerAgentToRate(rate1, RateType.ServiceCustomer, c, cust, CustomerAgentLimit.Customer);
			link.Save();
			var second = RateHelper.AddCustomerAgentToRate(rate2, RateType.ServiceCustomer, c, cust, CustomerAgentLimit.Customer);

			Assert.Equal(rate1, link.IdRate);
			Assert.Equal(RateCustomerAgentStatus.Active.ToInt(), link.RateCustomerAgentStatus);
			Assert.Null(second);
		}

		#endregion

		#region Price a consignment

		/// <summary>
		/// Two cases that write no prices: a tenant with the price module turned off, and a
		/// consignment booked with no customer. In the first case the consignment's price-check
		/// flag also stays false.
		/// </summary>
		[Fact]
		public void UpdateConsignmentServiceCustomer_PricesNothingWithoutModuleOrCustomer()
		{
			long off = JobData.NewClient("Price Off", true).IdClient;
			ClientSettingsHelper.SetBool(off, "EnablePriceModuleModule", false);
			long offCon = BookForCustomer(off, JobData.NewClient("Price Off Cust", true).IdClient);
			long on = JobData.NewClient("Price NoCust", true).IdClient;
			long noCustomerCon = J3Data.Book(on, "NC" + Unique());

			PriceHelper.UpdateConsignmentServiceCustomer(offCon, me);
			PriceHelper.UpdateConsignmentServiceCustomer(noCustomerCon, me);

			Assert.False(GeneralHelper.PriceModuleModuleEnabled(off));
			Assert.Empty(Prices(offCon));
			Assert.Empty(Prices(noCustomerCon));
			var con = new Consignment();
			con.LoadByPrimaryKey(offCon);
			Assert.False(con.ConsignmentPriceCheck);
		}

		[Fact]
		public void ReactiveConsignmentPrice_CountsTheReactivatedPriceInTheConsignmentTotals()
		{
			long c = JobData.NewClient("Price Back", true).IdClient;
			long cust = JobData.NewClient("Price Back Cust", true).IdClient;
			long idCon = BookForCustomer(c, cust);
			// Sums the live customer prices already on the consignment, leaving out deleted and
			// rejected ones, so the expected total does not depend on what booking created.
			decimal others = Prices(idCon).Where(p => p.CustomerAgentLimit == CustomerAgentLimit.Customer.ToInt() && p.PriceStatus != PriceStatus.Deleted.ToInt() && p.PriceStatus != PriceStatus.Rejected.ToInt()).Sum(p => p.PriceGrandTotal);
			var price = new Price { IdClient = c, CustomerAgentIdClient = cust, CustomerAgentLimit = CustomerAgentLimit.Customer.ToInt(), PriceType = PriceType.ConsignmentManualCustomer.ToInt(),
				PriceDataTable = PriceDataTable.Consignment.ToInt(), PriceForeignID = idCon, PriceStatus = PriceStatus.Deleted.ToInt(), PriceBaseTotal = 40m, PriceAdditionalServiceTotal = 0m, PriceLevyTotal = 0m, PriceTaxTotal = 0m, PriceGrandTotal = 40m, PriceCreatedDate = DateTime.UtcNow };
			price.Save();

			// The price starts as Deleted with a grand total of 40. After it is brought back, the
			// consignment's customer grand total must equal the earlier sum plus 40.
			PriceHelper.ReactiveConsignmentPrice(price, idCon);

			var con = new Consignment();
			con.LoadByPrimaryKey(idCon);
			Assert.Equal(others + 40m, con.ConsignmentCustomerGrandTotal);
		}

		#endregion

		#region Prices on invoices

		/// <summary>
		/// Both consignments belong to the same tenant and customer. Adding the first price with
		/// invoice id 0 opens an invoice. The second lands on the same invoice, which ends up with
		/// two detail rows, and the first price records that invoice's id.
		/// </summary>
		[Fact]
		public void AddPriceToInvoice_OpensAnInvoiceAndAddsLaterPricesOfTheCustomerToIt()
		{
			long c = JobData.NewClient("Invoice Co", true).IdClient;
			long cust = JobData.NewClient("Invoice Cust", true).IdClient;
			long a = BookForCustomer(c, cust), b = BookForCustomer(c, cust);
			PriceHelper.UpdateConsignmentServiceCustomer(a, me);
			PriceHelper.UpdateConsignmentServiceCustomer(b, me);

			long invoiceA = InvoiceHelper.AddPriceToInvoice(Prices(a)[0].IdPrice, 0, me, DateTime.Today);
			long invoiceB = InvoiceHelper.AddPriceToInvoice(Prices(b)[0].IdPrice, 0, me, DateTime.Today);

			Assert.True(invoiceA > 0);
			Assert.Equal(invoiceA, invoiceB);
			var invoice = new Invoice();
			invoice.LoadByPrimaryKey(invoiceA);
			Assert.Equal(c, invoice.IdClient);
			Assert.False(string.IsNullOrEmpty(invoice.InvoiceNumber));
			var q = new InvoiceDetailQuery();
			q.Where(q.IdInvoice == invoiceA);
			var details = new InvoiceDetailCollection();
			details.Load(q);
			Assert.Equal(2, details.Count);
			Assert.Equal(invoiceA, Prices(a)[0].IdInvoice);
		}

		#endregion
	}
}
