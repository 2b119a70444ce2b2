/*
 * Tests how customer and agent rate cards price freight: levies, tax, minimum charges, stored
 * consignment prices, manual prices and the upkeep of schedule and levy periods. Each test builds
 * its own data in the shared test database through the private builders. NewCard and Fill create
 * zones, an item type, a service level and type, a route and price rows. NewLevy and NewTax add
 * charges on top of that card. Price then asks RateCalculator for one quote, and the consignment
 * tests book a job and read back the stored Price and PriceDetail rows. Names carry a fresh suffix
 * from Unique so that tests sharing the database do not match each other's suburbs, items or
 * rates.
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
	/// <summary>Levies, tax, minimum charges, agent prices and rate card upkeep, on a rate card built as RateInvoiceJobsTests builds it.</summary>
	[Collection("Database")]
	public class RateRulesTests
	{
		/// <summary>
		/// Id of the current user, passed as the creating or editing user to every helper call that
		/// takes one.
		/// </summary>
		private readonly long me;
		/// <summary>
		/// The database fixture is injected by the "Database" collection and is not kept; the
		/// constructor only records the current user.
		/// </summary>
		public RateRulesTests(DatabaseFixture database) { me = UserSecurityDto.GetCurrentUser().IdUser; }

		/// <summary>
		/// Takes the first 8 hex digits of a new GUID in upper case, which is enough to keep
		/// suburb, item and rate names apart between tests.
		/// </summary>
		private static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

		/// <summary>
		/// Ids and names of one rate card built by NewCard, so tests can price it, book on its run
		/// or copy it.
		/// </summary>
		private sealed class Card
		{
			/// <summary>
			/// C is set to the client that owns the zones, rate and prices; Cust is the customer or
			/// agent linked to the rate; IdSchedule is its one schedule.
			/// </summary>
			public long C, Cust, IdRate, IdSchedule;
			public Suburbs From, To;
			public string Item;
		}

		/// <summary>A rate of the given type from zone FROM to zone TO for one item type, linked to a new customer (or agent), with the given price rows.</summary>
		private Card NewCard(RateType rateType, params (RateServicePriceType type, decimal value)[] prices)
		{
			// The one-argument form makes a new owning client and two new suburbs, so each card is
			// priced on its own run.
			string u = Unique();
			return NewCard(JobData.NewClient("Rules", true).IdClient, rateType, J3Data.Suburb("Fromton" + u, "2100", "NSW"), J3Data.Suburb("Toton" + u, "2200", "NSW"), "Pallet" + u, prices);
		}

		private Card NewCard(long c, RateType rateType, Suburbs from, Suburbs to, string item, params (RateServicePriceType type, decimal value)[] prices)
		{
			// The full form lets TwoAgents put two cards of one client on the same suburbs and
			// item name.
			string u = Unique();
			var card = new Card { C = c, Cust = JobData.NewClient("Rules Cust", true).IdClient, From = from, To = to, Item = item };
			card.IdRate = NewRate(card.C, rateType, u);
			// The schedule starts yesterday, so a quote dated today falls inside it.
			card.IdSchedule = RateHelper.AddRateSchedule(card.IdRate, DateTime.Today.AddDays(-1), card.C, me);
			// The rate type decides whether the link is made as a customer or as an agent, through
			// the limit that GetRateCardCustomerAgent returns.
			var limit = RateHelper.GetRateCardCustomerAgent(rateType);
			RateHelper.AddCustomerAgentToRate(card.IdRate, rateType, card.C, card.Cust, limit).Save();
			// Fill needs the schedule id, so it runs after the schedule is added.
			Fill(card.C, card.IdRate, card.IdSchedule, card.From, card.To, card.Item, prices);
			return card;
		}

		private long NewRate(long c, RateType rateType, string u)
		{
			var master = new ZoneMaster { IdClient = c, ZoneMasterName = "Depots", ZoneMasterStatus = ZoneMasterStatus.Enabled.ToString() };
			master.Save();
			var rate = new Rate { IdClient = c, IdZoneMaster = master.IdZoneMaster, RateTitle = "Road " + u, RateStatus = RateStatus.Active.ToInt(), RateType = rateType.ToInt(), RateCreatedDate = DateTime.UtcNow, RateCreatedIdUser = me };
			rate.Save();
			return rate.IdRate;
		}

		/// <summary>Zones FROM/TO of the rate's zone master round the two suburbs, one service level and type for the item, and the price rows.</summary>
		private void Fill(long c, long idRate, long idSchedule, Suburbs from, Suburbs to, string itemName, (RateServicePriceType type, decimal value)[] prices)
		{
			// Reloaded only to read the rate's zone master, so the FROM and TO zones belong to the
			// master the rate uses.
			var rate = new Rate();
			rate.LoadByPrimaryKey(idRate);
			var fromZone = new Zone { IdClient = c, IdZoneMaster = rate.IdZoneMaster, ZoneTitle = "FROM", ZoneStatus = (int)ZoneStatus.Enabled };
			fromZone.Save();
			var toZone = new Zone { IdClient = c, IdZoneMaster = rate.IdZoneMaster, ZoneTitle = "TO", ZoneStatus = (int)ZoneStatus.Enabled };
			toZone.Save();
			new ZoneRule { IdClient = c, IdZone = fromZone.IdZone, IdSuburb = from.IdSuburb, ZoneRuleStatus = (int)ZoneRuleStatus.Enabled }.Save();
			new ZoneRule { IdClient = c, IdZone = toZone.IdZone, IdSuburb = to.IdSuburb, ZoneRuleStatus = (int)ZoneRuleStatus.Enabled }.Save();
			// An existing item type is reused only when its name matches exactly; otherwise a new
			// one limited to this client is made. The second card in TwoAgents can therefore share
			// the first card's item.
			var item = ItemTypeHelper.GetItemName(c, itemName);
			if (item == null || item.ItemTypeName != itemName)
			{
				item = new ItemType { ItemTypeName = itemName, ItemTypeLimitIdClient = c, ItemTypeStatus = (int)ItemTypeStatus.Enabled };
				item.Save();
			}
			var service = new ConsignmentServiceType { IdClient = c, ConsignmentServiceTypeName = "Road", ConsignmentServiceTypeStatus = ConsignmentServiceTypeStatus.Active.ToInt() };
			service.Save();
			var level = RateHelper.AddServiceLevelToRate(idRate, idSchedule, 0, c, service.IdConsignmentServiceType, me);
			var type = RateHelper.AddServiceTypeToRate(idRate, idSchedule, level.IdRateServiceLevel, 0, c, item.IdItemType, me);
			// The route from FROM to TO is then expected to exist; the assert fails the test if
			// this call did not create it.
			RateHelper.RateServiceAddSourceZoneRoute(idRate, idSchedule, level.IdRateServiceLevel, type.IdRateServiceType, c, fromZone.IdZone, me, true);
			var rq = new RateServiceRouteQuery();
			rq.Where(rq.IdRateServiceType == type.IdRateServiceType, rq.FromIdZone == fromZone.IdZone, rq.ToIdZone == toZone.IdZone);
			var route = new RateServiceRoute();
			Assert.True(route.Load(rq));
			// Each price type gets its own price entry; the loop then sets the rate of the single
			// row found under that price.
			foreach (var (priceType, value) in prices)
			{
				long idPrice = RateHelper.AddPriceInfoToRate(idRate, type.IdRateServiceType, route.IdRateServiceRoute, c, priceType, me);
				var pq = new RateServicePriceRowQuery();
				pq.Where(pq.IdRateServicePrice == idPrice);
				var row = new RateServicePriceRow();
				Assert.True(row.Load(pq));
				row.RateServicePriceRowRate = value;
				row.Save();
			}
		}

		/// <summary>Flat 10 plus 2 a kilo: 2 items of 15 kg price at 40.</summary>
		private static readonly (RateServicePriceType, decimal)[] Forty = { (RateServicePriceType.FlatRate, 10m), (RateServicePriceType.WeightRate, 2m) };

		/// <summary>
		/// A quote for today on the card's run, carrying 2 items totalling 15 kg described by the
		/// card's item name. It is priced as an agent when agent is given, otherwise as the given
		/// customer, falling back to the card's own customer.
		/// </summary>
		private static RateServiceDetailDto Price(Card card, long customer = 0, long agent = 0)
		{
			var request = new RateServiceRequestDto { IdClient = card.C, Date = DateTime.Today, SenderIdSuburb = card.From.IdSuburb, ReceiverIdSuburb = card.To.IdSuburb };
			if (agent > 0)
				request.AgentIdClient = agent;
			else
				request.CustomerIdClient = customer > 0 ? customer : card.Cust;
			request.List.Add(new RateServiceRequestRowDto { Qty = 2, Weight = 15, Description = card.Item });
			var result = RateCalculator.GetCustomerAgentPrice(request);
			// A quote with errors or with anything other than one result fails the test here.
			Assert.Empty(result.ErrorList);
			return Assert.Single(result.Results);
		}

		/// <summary>A levy of the client with one levy rate from yesterday, set up through the levy calls.</summary>
		private RateLevy NewLevy(long c, RateType rateType, decimal rate, RateLevyRateType rateKind, bool isDefault = false, long linkTo = 0, string filter = "")
		{
			// The levy is a fuel levy for the given rate type; an empty filter is used when none
			// is given.
			var levy = new RateLevy { IdClient = c, RateLevyName = "Fuel " + Unique(), RateLevyLogicFilter = filter, RateLevyType = RateLevyType.FuelLevy.ToInt(), RateType = rateType.ToInt(),
				RateLevyStatus = RateLevyStatus.Active.ToInt(), RateLevyIsDefault = isDefault, RateLevyCreatedDate = DateTime.UtcNow, RateLevyCreatedByIdUser = me };
			levy.Save();
			// The helper creates the levy's first rate row starting yesterday; it is then the only
			// row, so Single finds it to set the amount and kind.
			Assert.True(RateHelper.AddRateLevyRate(levy.IdRateLevy, DateTime.Today.AddDays(-1), c, me));
			var row = LevyRates(levy.IdRateLevy).Single();
			row.RateLevyRate = rate;
			row.RateLevyRateType = rateKind.ToInt();
			row.Save();
			// Without linkTo the levy is tied to no customer or agent, which is how the default
			// and base levies in the tests are made.
			if (linkTo > 0)
				RateHelper.AddCustomerAgentToRateLevy(levy.IdRateLevy, rateType, c, linkTo, RateHelper.GetRateCardCustomerAgent(rateType), me).Save();
			return levy;
		}

		/// <summary>
		/// Rows of the levy that are not deleted, earliest start first, so tests can index the
		/// periods in date order.
		/// </summary>
		private static List<RateLevyRate> LevyRates(long idRateLevy)
		{
			var q = new RateLevyRateQuery();
			q.Where(q.IdRateLevy == idRateLevy, q.RateLevyRateStatus != RateLevyRateStatus.Deleted.ToInt());
			q.OrderBy(q.RateLevyRateStartDate.Ascending);
			var coll = new RateLevyRateCollection();
			coll.Load(q);
			return coll.ToList();
		}

		/// <summary>
		/// A tax of the client valid from yesterday to a year ahead, so today's quotes fall inside
		/// it.
		/// </summary>
		private void NewTax(long c, decimal rate, string filter = "")
		{
			new RateTax { IdClient = c, RateTaxTitle = "GST", RateTaxValue = rate, RateTaxStartDate = DateTime.Today.AddDays(-1), RateTaxEndDate = DateTime.Today.AddYears(1),
				RateTaxLogicFilter = filter, RateTaxStatus = RateTaxStatus.Active.ToInt(), RateTaxCreatedDate = DateTime.UtcNow, RateTaxCreatedByIdUser = me }.Save();
		}

		#region Levies

		/// <summary>
		/// On the 40 base: Percent 0.1 gives 40 × 0.1 = 4, and Flat 7 gives 7 whatever the base.
		/// </summary>
		[Theory]
		[InlineData(RateLevyRateType.Percent, 0.1, 4)]
		[InlineData(RateLevyRateType.Flat, 7, 7)]
		public void Levy_LinkedToTheCustomer_IsAPercentOfTheBaseOrAFlatAmount(RateLevyRateType kind, double rate, int expected)
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			NewLevy(card.C, RateType.ServiceCustomer, (decimal)rate, kind, linkTo: card.Cust);

			var priced = Price(card);

			Assert.Equal(40m, priced.TotalBase);
			Assert.Single(priced.RateLevyList);
			Assert.Equal(expected, priced.TotalLevy);
			Assert.Equal(40m + expected, priced.GrandTotal);
		}

		[Fact]
		public void Levy_TheCustomersOwnLevyWinsAndOthersGetTheClientDefault()
		{
			// The other customer is linked to the same rate card but not to any levy.
			var card = NewCard(RateType.ServiceCustomer, Forty);
			long other = JobData.NewClient("Rules Other", true).IdClient;
			RateHelper.AddCustomerAgentToRate(card.IdRate, RateType.ServiceCustomer, card.C, other, CustomerAgentLimit.Customer).Save();
			NewLevy(card.C, RateType.ServiceCustomer, 0.1m, RateLevyRateType.Percent, linkTo: card.Cust);
			NewLevy(card.C, RateType.ServiceCustomer, 0.05m, RateLevyRateType.Percent, isDefault: true);

			// The linked customer gets its own 10% levy, 40 × 0.1 = 4; the other customer falls
			// back to the client's default 5% levy, 40 × 0.05 = 2.
			Assert.Equal(4m, Price(card).TotalLevy);
			Assert.Equal(2m, Price(card, other).TotalLevy);
		}

		/// <summary>
		/// The quote carries 15 kg, so a filter over 10 kg matches and charges 40 × 0.1 = 4, while
		/// one over 100 kg does not and charges nothing.
		/// </summary>
		[Theory]
		[InlineData("totalweight > 10", 4)]
		[InlineData("totalweight > 100", 0)]
		public void Levy_IsChargedOnlyWhereItsFilterMatches(string filter, int expected)
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			NewLevy(card.C, RateType.ServiceCustomer, 0.1m, RateLevyRateType.Percent, linkTo: card.Cust, filter: filter);

			Assert.Equal(expected, Price(card).TotalLevy);
		}

		[Fact]
		public void Levy_AddsTheRateOfTheLevyItIsBuiltOn()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			// The base levy has no link of its own; it only adds to the linked levy through
			// AddToBaseIdRateLevey.
			var baseLevy = NewLevy(card.C, RateType.ServiceCustomer, 0.02m, RateLevyRateType.Percent);
			var levy = NewLevy(card.C, RateType.ServiceCustomer, 0.05m, RateLevyRateType.Percent, linkTo: card.Cust);
			levy.AddToBaseIdRateLevey = baseLevy.IdRateLevy;
			levy.Save();

			// The rates add up before being applied: (0.05 + 0.02) × 40 = 2.8.
			Assert.Equal(2.8m, Price(card).TotalLevy);
		}

		[Fact]
		public void AddRateLevyRate_SplitsThePeriodsAroundTheNewStartAndSkipsASameDayStart()
		{
			long c = JobData.NewClient("Levy Dates", true).IdClient;
			var levy = new RateLevy { IdClient = c, RateLevyName = "Fuel", RateLevyLogicFilter = "", RateLevyType = RateLevyType.FuelLevy.ToInt(), RateType = RateType.ServiceCustomer.ToInt(), RateLevyStatus = RateLevyStatus.Active.ToInt() };
			levy.Save();
			// Three starts 30 days apart, ending today.
			DateTime jan = DateTime.Today.AddDays(-60), feb = DateTime.Today.AddDays(-30), mar = DateTime.Today;

			// Starts are added out of order (mar before feb), and feb twice; the repeated same-day
			// start adds no row.
			RateHelper.AddRateLevyRate(levy.IdRateLevy, jan, c, me);
			RateHelper.AddRateLevyRate(levy.IdRateLevy, mar, c, me);
			RateHelper.AddRateLevyRate(levy.IdRateLevy, feb, c, me);
			RateHelper.AddRateLevyRate(levy.IdRateLevy, feb, c, me);

			var rates = LevyRates(levy.IdRateLevy);
			Assert.Equal(new[] { jan, feb, mar }, rates.Select(r => r.RateLevyRateStartDate));
			// Each period ends the day before the next one starts, and the last one stays open
			// until 25 years from today.
			Assert.Equal(new[] { feb.AddDays(-1), mar.AddDays(-1), DateTime.Today.AddYears(25) }, rates.Select(r => r.RateLevyRateEndDate));
		}

		[Fact]
		public void DeleteRateLevyRate_ClosesTheGapItLeaves()
		{
			long c = JobData.NewClient("Levy Delete", true).IdClient;
			var levy = new RateLevy { IdClient = c, RateLevyName = "Fuel", RateLevyLogicFilter = "", RateLevyType = RateLevyType.FuelLevy.ToInt(), RateType = RateType.ServiceCustomer.ToInt(), RateLevyStatus = RateLevyStatus.Active.ToInt() };
			levy.Save();
			DateTime jan = DateTime.Today.AddDays(-60), feb = DateTime.Today.AddDays(-30), mar = DateTime.Today;
			// Gives three periods, jan to feb − 1, feb to mar − 1, and mar onwards.
			foreach (var d in new[] { jan, feb, mar })
				RateHelper.AddRateLevyRate(levy.IdRateLevy, d, c, me);

			// Deletes the middle period, found by position in the start-date order.
			Assert.True(RateHelper.DeleteRateLevyRate(levy.IdRateLevy, LevyRates(levy.IdRateLevy)[1].IdRateLevyRate));

			var rates = LevyRates(levy.IdRateLevy);
			Assert.Equal(new[] { jan, mar }, rates.Select(r => r.RateLevyRateStartDate));
			// The earlier period is stretched to end the day before the later one starts, leaving
			// no uncovered days.
			Assert.Equal(mar.AddDays(-1), rates[0].RateLevyRateEndDate);
		}

		#endregion

		#region Tax

		[Fact]
		public void Tax_IsChargedOnBasePlusLevy()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			NewLevy(card.C, RateType.ServiceCustomer, 0.1m, RateLevyRateType.Percent, linkTo: card.Cust);
			NewTax(card.C, 0.1m);

			// Base 40, levy 40 × 0.1 = 4, tax (40 + 4) × 0.1 = 4.4, grand total 48.4.
			var priced = Price(card);

			Assert.Equal("GST", Assert.Single(priced.TaxList).Title);
			Assert.Equal(4.4m, priced.TotalTax);
			Assert.Equal(48.4m, priced.GrandTotal);
		}

		[Fact]
		public void ConvertTaxToInclusive_TakesTheTaxOutOfTheRates()
		{
			// A flat 44 with no weight charge, so the base is 44 before conversion.
			var card = NewCard(RateType.ServiceCustomer, (RateServicePriceType.FlatRate, 44m));
			NewTax(card.C, 0.1m);
			var priced = Price(card);

			// Reads the 44 as tax-inclusive: 44 / 1.1 = 40 base and 4 tax, so the grand total
			// stays 44.
			RateCalculator.ConvertTaxToInclusive(priced);

			Assert.Equal(40m, priced.TotalBase);
			Assert.Equal(4m, priced.TotalTax);
			Assert.Equal(44m, priced.GrandTotal);
		}

		#endregion

		#region Minimum charge

		/// <summary>
		/// Flat 10 plus 2 a kilo gives 40. A minimum of 100 raises it to 100, while a minimum of 25
		/// leaves 40.
		/// </summary>
		[Theory]
		[InlineData(100, 100)]
		[InlineData(25, 40)]
		public void MinCharge_RaisesABaseBelowItAndLeavesOneAbove(int minimum, int expected)
		{
			var card = NewCard(RateType.ServiceCustomer, (RateServicePriceType.FlatRate, 10m), (RateServicePriceType.WeightRate, 2m), (RateServicePriceType.MinCharge, minimum));

			Assert.Equal(expected, Price(card).TotalBase);
		}

		#endregion

		#region Agent prices

		[Fact]
		public void GetCustomerAgentPrice_PricesAnAgentOnItsSupplierRate()
		{
			// A supplier rate card, so its linked client is priced as an agent.
			var card = NewCard(RateType.ServiceSupplier, Forty);
			NewLevy(card.C, RateType.ServiceSupplier, 5m, RateLevyRateType.Flat, linkTo: card.Cust);

			// The card's client goes in as the agent, not the customer.
			var priced = Price(card, agent: card.Cust);

			Assert.Equal(RateType.ServiceSupplier, priced.RateTypeOfRate);
			Assert.Equal(40m, priced.TotalBase);
			Assert.Equal(5m, priced.TotalLevy);
		}

		/// <summary>Two supplier rates of a new client, one per linked agent, and a booking on their run made through the booking job.</summary>
		private (Card a, Card b, long idCon) TwoAgents()
		{
			// Both cards belong to one new client, so the booking and both agents share it.
			long c = JobData.NewClient("Rules Agents", true).IdClient;
			string u = Unique();
			var from = J3Data.Suburb("Fromton" + u, "2100", "NSW");
			var to = J3Data.Suburb("Toton" + u, "2200", "NSW");
			// Both cards use the same run and item name, so either agent can be priced for the
			// booking, at 20 or 30.
			var a = NewCard(c, RateType.ServiceSupplier, from, to, "Crate" + u, (RateServicePriceType.FlatRate, 20m));
			var b = NewCard(c, RateType.ServiceSupplier, from, to, "Crate" + u, (RateServicePriceType.FlatRate, 30m));
			// Each linked client is made an active agent of the owning client, as the agent
			// assignments below require.
			foreach (var agent in new[] { a.Cust, b.Cust })
				new AgentHelper().CreateAgentLink(c, agent, AgentClientMapStatus.Active, me, 0);
			// The booking is made on card a's run, but both rates cover the same run.
			return (a, b, Book(a));
		}

		/// <summary>A booking of one item of 5 kg on the card's run, made through the booking job after the card.</summary>
		private static long Book(Card card)
		{
			// A new booking moved onto the card's suburbs, with its first row described by the
			// card's item name, so the booking's pricing finds this card.
			var booking = JobData.NewBooking("RR" + Unique());
			booking.SenderSuburb = card.From.Suburb;
			booking.SenderPostcode = card.From.Postcode;
			booking.ReceiverSuburb = card.To.Suburb;
			booking.ReceiverPostcode = card.To.Postcode;
			booking.Rows[0].Description = card.Item;
			// Booked under the owning client. Forty then prices the booking's single 5 kg item at
			// 10 + 2 × 5 = 20.
			return JobData.Book(card.C, booking).IdConsignment;
		}

		/// <summary>
		/// Prices attached to the consignment that are not deleted.
		/// </summary>
		private static List<Price> LivePrices(long idCon)
		{
			var q = new PriceQuery();
			q.Where(q.PriceForeignID == idCon, q.PriceDataTable == PriceDataTable.Consignment.ToInt(), q.PriceStatus != PriceStatus.Deleted.ToInt());
			var coll = new PriceCollection();
			coll.Load(q);
			return coll.ToList();
		}

		[Fact]
		public void UpdateConsignmentServiceAllAgents_OneAgentForBothLegsGetsOnePickupDeliveryPrice()
		{
			var (a, _, idCon) = TwoAgents();
			// One agent assigned for the whole job.
			Assert.True(ConsignmentAgentMapHelper.AssignConsignmentToAgent(idCon, a.Cust, me, a.C));

			PriceHelper.UpdateConsignmentServiceAllAgents(idCon, a.C, me);

			// One agent covering both legs gives a single pickup-delivery price at a's flat 20,
			// not one price per leg.
			var price = Assert.Single(LivePrices(idCon));
			Assert.Equal(PriceType.ConsignmentServicePickupDelivery.ToInt(), price.PriceType);
			Assert.Equal(a.Cust, price.CustomerAgentIdClient);
			Assert.Equal(20m, price.PriceBaseTotal);
		}

		[Fact]
		public void UpdateConsignmentServiceAllAgents_PricesThePickupAndTheDeliveryAgentEachOnItsOwnRate()
		{
			var (a, b, idCon) = TwoAgents();
			var con = JobData.LoadConsignment(idCon);
			// This assignment passes the ReplicateCheck status and a true flag; going by the
			// asserts below, it becomes the pickup leg, while the plain assignment of b becomes
			// the delivery leg.
			Assert.True(ConsignmentAgentMapHelper.AssignConsignmentToAgent(con, a.Cust, me, a.C, ConsignmentAgentMapStatus.ReplicateCheck, true));
			Assert.True(ConsignmentAgentMapHelper.AssignConsignmentToAgent(idCon, b.Cust, me, a.C));

			PriceHelper.UpdateConsignmentServiceAllAgents(idCon, a.C, me);

			// Keyed by price type; ToDictionary would throw if two live prices shared a type.
			var prices = LivePrices(idCon).ToDictionary(p => p.PriceType);
			Assert.Equal(2, prices.Count);
			Assert.Equal(a.Cust, prices[PriceType.ConsignmentServicePickup.ToInt()].CustomerAgentIdClient);
			Assert.Equal(20m, prices[PriceType.ConsignmentServicePickup.ToInt()].PriceBaseTotal);
			Assert.Equal(b.Cust, prices[PriceType.ConsignmentServiceDelivery.ToInt()].CustomerAgentIdClient);
			Assert.Equal(30m, prices[PriceType.ConsignmentServiceDelivery.ToInt()].PriceBaseTotal);
		}

		#endregion

		#region Stored prices: levies and taxes

		/// <summary>
		/// Active detail rows of one stored price.
		/// </summary>
		private static List<PriceDetail> Details(long idPrice)
		{
			var q = new PriceDetailQuery();
			q.Where(q.IdPrice == idPrice, q.PriceDetailStatus == PriceDetailStatus.Active.ToInt());
			var coll = new PriceDetailCollection();
			coll.Load(q);
			return coll.ToList();
		}

		[Fact]
		public void UpdateConsignmentServiceCustomer_StoresTheLevyAndTaxOfTheCustomersRate()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			NewLevy(card.C, RateType.ServiceCustomer, 0.1m, RateLevyRateType.Percent, linkTo: card.Cust);
			NewTax(card.C, 0.1m);
			// The booking is made under the owning client; the consignment's customer is then set
			// to the card's customer so its rate, levy and tax apply.
			long idCon = Book(card);
			var con = JobData.LoadConsignment(idCon);
			con.ConsignCustomerIdClient = card.Cust;
			con.Save();

			PriceHelper.UpdateConsignmentServiceCustomer(idCon, me);

			var price = Assert.Single(LivePrices(idCon));
			// For the booked 5 kg item: base 20, levy 20 × 0.1 = 2, tax (20 + 2) × 0.1 = 2.2,
			// grand 24.2.
			Assert.Equal(new[] { 20m, 2m, 2.2m, 24.2m }, new[] { price.PriceBaseTotal, price.PriceLevyTotal, price.PriceTaxTotal, price.PriceGrandTotal });
			// Detail rows are summed by type, so a charge split over several rows is compared as
			// one total.
			var details = Details(price.IdPrice).GroupBy(d => d.PriceDetailType).ToDictionary(g => g.Key, g => g.Sum(d => d.PriceDetailValue));
			Assert.Equal(2m, details[PriceDetailType.Levy.ToInt()]);
			Assert.Equal(2.2m, details[PriceDetailType.Tax.ToInt()]);
			// The grand total is also written to the consignment itself.
			Assert.Equal(24.2m, JobData.LoadConsignment(idCon).ConsignmentCustomerGrandTotal);
		}

		[Fact]
		public void UpdateManualPrices_RecalculatesLevyTaxAndTotalsFromTheEditedBase()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			NewLevy(card.C, RateType.ServiceCustomer, 0.1m, RateLevyRateType.Percent, linkTo: card.Cust);
			NewTax(card.C, 0.1m);
			long idCon = Book(card);
			var con = JobData.LoadConsignment(idCon);
			con.ConsignCustomerIdClient = card.Cust;
			con.Save();
			// Stores the first price so there are base detail rows to edit.
			PriceHelper.UpdateConsignmentServiceCustomer(idCon, me);
			var price = Assert.Single(LivePrices(idCon));
			var q = new PriceDetailQuery();
			q.Where(q.IdPrice == price.IdPrice, q.PriceDetailStatus == PriceDetailStatus.Active.ToInt());
			var details = new PriceDetailCollection();
			details.Load(q);
			// Every base row is set to 25; the expected base below scales with the number of such
			// rows.
			foreach (var d in details.Where(d => d.PriceDetailType == PriceDetailType.Base.ToInt()))
				d.PriceDetailValue = 25m;
			PriceHelper.UpdateManualPrices(JobData.LoadConsignment(idCon), price, details, me);

			price = Assert.Single(LivePrices(idCon));
			// With one base row: base 25, levy 2.5, tax (25 + 2.5) × 0.1 = 2.75, grand 30.25, that
			// is 1.21 times the base.
			decimal newBase = 25m * details.Count(d => d.PriceDetailType == PriceDetailType.Base.ToInt());
			Assert.Equal(new[] { newBase, newBase * 0.1m, newBase * 0.11m, newBase * 1.21m }, new[] { price.PriceBaseTotal, price.PriceLevyTotal, price.PriceTaxTotal, price.PriceGrandTotal });
			Assert.Equal(newBase * 1.21m, JobData.LoadConsignment(idCon).ConsignmentCustomerGrandTotal);
		}

		#endregion

		#region Manual price: levies and taxes

		/// <summary>
		/// The customer side uses the customer's 10% levy and the pickup-delivery side the agent's
		/// flat 5 levy.
		/// </summary>
		[Theory]
		[InlineData(PriceType.ConsignmentServiceCustomer, 6, 72.6)]
		[InlineData(PriceType.ConsignmentServicePickupDelivery, 5, 71.5)]
		public void LookForLevyAndTaxes_AddsTheSidesLevyAndTheTaxToAManualBase(PriceType priceType, int levy, double grand)
		{
			// Three new clients: the owner, a customer and an agent. No rate card is built, so the
			// prices come only from the base and extras given to the call.
			long c = JobData.NewClient("Rules Manual", true).IdClient, cust = JobData.NewClient("Rules Manual Cust", true).IdClient, agent = JobData.NewClient("Rules Manual Agent", true).IdClient;
			var con = JobData.LoadConsignment(J3Data.Book(c, "MP" + Unique()));
			con.ConsignCustomerIdClient = cust;
			con.Save();
			NewLevy(c, RateType.ServiceCustomer, 0.1m, RateLevyRateType.Percent, linkTo: cust);
			NewLevy(c, RateType.ServiceSupplier, 5m, RateLevyRateType.Flat, linkTo: agent);
			NewTax(c, 0.1m);
			// A new, unsaved price that only carries the price type.
			var price = new Price { PriceType = priceType.ToInt() };

			// Base 50 plus a 10 "Tail lift" extra. Customer: levy (50 + 10) × 0.1 = 6, tax 6.6,
			// grand 72.6. Agent: levy 5, tax 6.5, grand 71.5.
			var result = PriceHelper.LookForLevyAndTaxes(con, price, agent, priceType, 50m, new Dictionary<string, decimal> { ["Tail lift"] = 10m });

			Assert.Equal(50m, result.TotalBase);
			Assert.Equal(10m, result.TotalAdditionalService);
			Assert.Equal(levy, result.TotalLevy);
			Assert.Equal((decimal)grand, result.GrandTotal);
		}

		#endregion

		#region Rate card upkeep

		/// <summary>
		/// Schedules of a rate that are not deleted, earliest start first.
		/// </summary>
		private static List<RateSchedule> Schedules(long idRate)
		{
			var q = new RateScheduleQuery();
			q.Where(q.IdRate == idRate, q.RateScheduleStatus != RateScheduleStatus.Deleted.ToInt());
			q.OrderBy(q.RateScheduleStartDate.Ascending);
			var coll = new RateScheduleCollection();
			coll.Load(q);
			return coll.ToList();
		}

		/// <summary>
		/// A second rate on the same zone master as the card, so a copied or shadowed schedule
		/// resolves the same FROM and TO zones.
		/// </summary>
		private long SameZonesRate(Card card, RateType rateType = RateType.ServiceCustomer)
		{
			var src = new Rate();
			src.LoadByPrimaryKey(card.IdRate);
			var rate = new Rate { IdClient = card.C, IdZoneMaster = src.IdZoneMaster, RateTitle = "Copy " + Unique(), RateStatus = RateStatus.Active.ToInt(), RateType = rateType.ToInt(), RateCreatedDate = DateTime.UtcNow, RateCreatedIdUser = me };
			rate.Save();
			return rate.IdRate;
		}

		[Fact]
		public void CopyRateSchedule_CopiesTheCardToAnotherRateWithThePriceChange()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			long idRate = SameZonesRate(card);
			long other = JobData.NewClient("Rules Copy Cust", true).IdClient;
			// Only the other customer is linked to the new rate, so its quote comes from that rate
			// and card.Cust stays on the original.
			RateHelper.AddCustomerAgentToRate(idRate, RateType.ServiceCustomer, card.C, other, CustomerAgentLimit.Customer).Save();

			// A 0.1 change on the copy; the source schedule is left as it is.
			long idSchedule = RateHelper.CopyRateSchedule(new RateScheduleCopyDto { IdRateScheduleSrc = card.IdSchedule, IdRateDst = idRate, RateScheduleStartDate = DateTime.Today.AddDays(-1), PercentIncreaseDecrease = 0.1m, CreatedIdUser = me });

			Assert.True(idSchedule > 0);
			Assert.Equal(idRate, Assert.Single(Schedules(idRate)).IdRate);
			// The copy prices at 40 × 1.1 = 44 while the source still prices at 40.
			Assert.Equal(44m, Price(card, other).TotalBase);
			Assert.Equal(40m, Price(card).TotalBase);
		}

		[Fact]
		public void RateShadowAdd_PricesTheShadowRatesCustomerOnTheShadowedCardWithItsMargin()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			long idRate = SameZonesRate(card);
			long other = JobData.NewClient("Rules Shadow Cust", true).IdClient;
			RateHelper.AddCustomerAgentToRate(idRate, RateType.ServiceCustomer, card.C, other, CustomerAgentLimit.Customer).Save();

			// Adds to the new rate a schedule that shadows the card's rate; its margin is set
			// afterwards.
			long idShadow = RateHelper.RateShadowAdd(idRate, card.IdRate, card.C, me);
			var shadow = new RateSchedule();
			shadow.LoadByPrimaryKey(idShadow);
			shadow.RateScheduleShadowDefaultMargin = 0.25m;
			shadow.Save();

			// A second call for the same pair returns the existing shadow schedule instead of
			// adding one.
			Assert.Equal(idShadow, RateHelper.RateShadowAdd(idRate, card.IdRate, card.C, me));
			// Checked on the copy loaded before the margin was saved.
			Assert.Equal(card.IdRate, shadow.RateScheduleShadowIdRate);
			// The other customer is priced on the shadowed card plus the 0.25 margin: 40 × 1.25 =
			// 50.
			Assert.Equal(50m, Price(card, other).TotalBase);
		}

		[Fact]
		public void DeleteRateSchedule_ClosesTheGapItLeaves()
		{
			long c = JobData.NewClient("Rules Sched Delete", true).IdClient;
			long idRate = NewRate(c, RateType.ServiceCustomer, Unique());
			DateTime jan = DateTime.Today.AddDays(-60), feb = DateTime.Today.AddDays(-30), mar = DateTime.Today;
			foreach (var d in new[] { jan, feb, mar })
				RateHelper.AddRateSchedule(idRate, d, c, me);

			Assert.True(RateHelper.DeleteRateSchedule(idRate, Schedules(idRate)[1].IdRateSchedule));

			var left = Schedules(idRate);
			Assert.Equal(new[] { jan, mar }, left.Select(r => r.RateScheduleStartDate));
			Assert.Equal(mar.AddDays(-1), left[0].RateScheduleEndDate);
		}

		[Fact]
		public void DeleteRateSchedule_LeavesTheShadowScheduleOutOfTheRealignment()
		{
			long c = JobData.NewClient("Rules Sched Shadow", true).IdClient;
			long idRate = NewRate(c, RateType.ServiceCustomer, Unique());
			// Dates are taken from the UTC date, with mar 30 days ahead, so only jan and feb have
			// started.
			DateTime today = DateTime.UtcNow.Date, jan = today.AddDays(-60), feb = today.AddDays(-30), mar = today.AddDays(30);
			foreach (var d in new[] { jan, feb, mar })
				RateHelper.AddRateSchedule(idRate, d, c, me);
			// The shadow schedule is added to idRate and points at a second new rate.
			long idShadow = RateHelper.RateShadowAdd(idRate, NewRate(c, RateType.ServiceCustomer, Unique()), c, me);

			Assert.True(RateHelper.DeleteRateSchedule(idRate, Schedules(idRate).Single(r => r.RateScheduleStartDate == feb).IdRateSchedule));

			var left = Schedules(idRate);
			// Deleting feb stretches jan to the day before mar.
			Assert.Equal(mar.AddDays(-1), left.Single(r => r.RateScheduleStartDate == jan).RateScheduleEndDate);
			// The shadow schedule is not stretched with the others; its end date is today.
			Assert.Equal(today, left.Single(r => r.IdRateSchedule == idShadow).RateScheduleEndDate);
		}

		[Fact]
		public void ObtainServiceLevelFromPrice_NotesWithTheClosingBracketFirstGiveNoLevel()
		{
			// The text between the brackets is the level when "(" comes before ")".
			Assert.Equal("Express", RateHelper.ObtainServiceLevelFromPrice(new Price { PriceRateNotes = "Base (Express) rush" }));
			// Here a ")" comes before the first "(", which gives an empty level.
			Assert.Equal(string.Empty, RateHelper.ObtainServiceLevelFromPrice(new Price { PriceRateNotes = "Zone 2) Sydney (Express\nsecond line" }));
		}

		[Fact]
		public void CheckRateScheduleRateDates_AnEditedEndMovesTheNextStartAndTheLastStaysOpen()
		{
			long c = JobData.NewClient("Rules Sched Dates", true).IdClient;
			long idRate = NewRate(c, RateType.ServiceCustomer, Unique());
			DateTime jan = DateTime.Today.AddDays(-60), feb = DateTime.Today.AddDays(-30);
			RateHelper.AddRateSchedule(idRate, jan, c, me);
			RateHelper.AddRateSchedule(idRate, feb, c, me);
			var schedules = Schedules(idRate);
			// The first period is pushed to end 4 days after the second starts, and the second is
			// given an end 10 days from today.
			schedules[0].RateScheduleEndDate = feb.AddDays(4);
			schedules[0].Save();
			schedules[1].RateScheduleEndDate = DateTime.Today.AddDays(10);
			schedules[1].Save();

			// Realigns the schedules after an edit to the first one.
			RateHelper.CheckRateScheduleRateDates(idRate, schedules[0].IdRateSchedule);

			schedules = Schedules(idRate);
			Assert.Equal(feb.AddDays(4), schedules[0].RateScheduleEndDate);
			// The following schedule now starts the day after the edited end, at feb + 5.
			Assert.Equal(feb.AddDays(5), schedules[1].RateScheduleStartDate);
			// The last schedule is reopened to 20 years from today, whatever end it was given.
			Assert.Equal(DateTime.Today.AddYears(20), schedules[1].RateScheduleEndDate);
		}

		#endregion
	}
}
