/*
 * Tests pricing rules, invoice rules, prepaid top-ups, tenant account mail and accounting transfer
 * against the shared database. NewCard builds a full rate card (zone master, FROM and TO zones,
 * item type, service level, route and price rows) linked to a new customer. Request and Price then
 * quote it for 2 items of 15 kg, which lets each test change one setting and check the quoted
 * total. Outside services are replaced by LocalHttp stubs, one of which copies the MYOB sale
 * endpoints closely enough for the transfer to post and find sales. Invoice tests combine prices
 * from PricedConsignment or hand-made Price rows with InvoiceHelper calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.Accounting.Dto;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Backend.Tests.Jobs
{
	/// <summary>Rules of rates, prices, invoices, prepaid credit and the tenant's account, and the transfer of a two-line invoice to Xero and MYOB from the start.</summary>
	[Collection("Database")]
	public class RatePriceInvoiceRulesTests
	{
		private readonly long me;
		public RatePriceInvoiceRulesTests(DatabaseFixture database) { me = UserSecurityDto.GetCurrentUser().IdUser; }

		private static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

		#region Rate card

		/// <summary>
		/// Ids of one built card. Prices follows the order of the pairs given to NewCard, so
		/// Prices[0] is the first row, the flat rate in Forty.
		/// </summary>
		private sealed class Card
		{
			public long C, Cust, IdRate, IdSchedule;
			public Suburbs From, To;
			public string Item;
			public List<RateServicePrice> Prices = new List<RateServicePrice>();
		}

		/// <summary>A rate of the given type from zone FROM to zone TO for one item type, linked to a new customer (or agent), with the given price rows.</summary>
		private Card NewCard(RateType rateType, params (RateServicePriceType type, decimal value)[] prices)
		{
			string u = Unique();
			var card = new Card { C = JobData.NewClient("Rules16", true).IdClient, Cust = JobData.NewClient("Rules16 Cust", true).IdClient, From = J3Data.Suburb("From" + u, "2100", "NSW"), To = J3Data.Suburb("To" + u, "2200", "NSW"), Item = "Pallet" + u };
			var master = new ZoneMaster { IdClient = card.C, ZoneMasterName = "Depots", ZoneMasterStatus = ZoneMasterStatus.Enabled.ToString() };
			master.Save();
			// The rate's customer-or-agent side comes from GetRateCardCustomerAgent for the rate
			// type. This lets the ServiceSupplier card in the runsheet test be quoted for Cust as
			// an agent.
			card.IdRate = NewRate(card.C, rateType, master.IdZoneMaster);
			card.IdSchedule = RateHelper.AddRateSchedule(card.IdRate, DateTime.Today.AddDays(-1), card.C, me);
			RateHelper.AddCustomerAgentToRate(card.IdRate, rateType, card.C, card.Cust, RateHelper.GetRateCardCustomerAgent(rateType)).Save();
			// Element 0 becomes zone FROM holding the From suburb, and element 1 becomes zone TO
			// holding the To suburb. The route lookup below uses element 1.
			var zones = new[] { card.From, card.To }.Select((s, i) =>
			{
				var zone = new Zone { IdClient = card.C, IdZoneMaster = master.IdZoneMaster, ZoneTitle = i == 0 ? "FROM" : "TO", ZoneStatus = (int)ZoneStatus.Enabled };
				zone.Save();
				new ZoneRule { IdClient = card.C, IdZone = zone.IdZone, IdSuburb = s.IdSuburb, ZoneRuleStatus = (int)ZoneRuleStatus.Enabled }.Save();
				return zone;
			}).ToArray();
			var item = new ItemType { ItemTypeName = card.Item, ItemTypeLimitIdClient = card.C, ItemTypeStatus = (int)ItemTypeStatus.Enabled };
			item.Save();
			var service = new ConsignmentServiceType { IdClient = card.C, ConsignmentServiceTypeName = "Road", ConsignmentServiceTypeStatus = ConsignmentServiceTypeStatus.Active.ToInt() };
			service.Save();
			var level = RateHelper.AddServiceLevelToRate(card.IdRate, card.IdSchedule, 0, card.C, service.IdConsignmentServiceType, me);
			var type = RateHelper.AddServiceTypeToRate(card.IdRate, card.IdSchedule, level.IdRateServiceLevel, 0, card.C, item.IdItemType, me);
			RateHelper.RateServiceAddSourceZoneRoute(card.IdRate, card.IdSchedule, level.IdRateServiceLevel, type.IdRateServiceType, card.C, zones[0].IdZone, me, true);
			// Single fails the test unless adding routes from FROM made exactly one route to TO.
			var route = JobData.Load<RateServiceRouteCollection>(c => c.Query.Where(c.Query.IdRateServiceType == type.IdRateServiceType, c.Query.ToIdZone == zones[1].IdZone)).Single();
			foreach (var (priceType, value) in prices)
			{
				long idPrice = RateHelper.AddPriceInfoToRate(card.IdRate, type.IdRateServiceType, route.IdRateServiceRoute, card.C, priceType, me);
				var row = JobData.Load<RateServicePriceRowCollection>(c => c.Query.Where(c.Query.IdRateServicePrice == idPrice)).Single();
				row.RateServicePriceRowRate = value;
				row.Save();
				var price = new RateServicePrice();
				// The price header is reloaded and kept, so a test can change its settings, such
				// as minimum weight, and save them later.
				price.LoadByPrimaryKey(idPrice);
				card.Prices.Add(price);
			}
			return card;
		}

		/// <summary>
		/// A null zone master is allowed. The copy test uses this for a rate that gets its zones
		/// only from the copied schedule.
		/// </summary>
		private long NewRate(long c, RateType rateType, long? idZoneMaster)
		{
			var rate = new Rate { IdClient = c, IdZoneMaster = idZoneMaster, RateTitle = "Road " + Unique(), RateStatus = RateStatus.Active.ToInt(), RateType = rateType.ToInt(), RateCreatedDate = DateTime.UtcNow, RateCreatedIdUser = me };
			rate.Save();
			return rate.IdRate;
		}

		/// <summary>Flat 10 plus 2 a kilo: 2 items of 15 kg price at 40.</summary>
		private static readonly (RateServicePriceType, decimal)[] Forty = { (RateServicePriceType.FlatRate, 10m), (RateServicePriceType.WeightRate, 2m) };

		/// <summary>
		/// Passing a customer of 0 quotes for the card's own customer. Any other id quotes the same
		/// route for that client.
		/// </summary>
		private static RateServiceRequestDto Request(Card card, long customer = 0)
		{
			var request = new RateServiceRequestDto { IdClient = card.C, CustomerIdClient = customer > 0 ? customer : card.Cust, Date = DateTime.Today, SenderIdSuburb = card.From.IdSuburb, ReceiverIdSuburb = card.To.IdSuburb };
			request.List.Add(new RateServiceRequestRowDto { Qty = 2, Weight = 15, Description = card.Item });
			return request;
		}

		/// <summary>
		/// Fails the test if the calculator reports any error or does not return exactly one
		/// result.
		/// </summary>
		private static RateServiceDetailDto Price(RateServiceRequestDto request)
		{
			var result = RateCalculator.GetCustomerAgentPrice(request);
			Assert.Empty(result.ErrorList);
			return Assert.Single(result.Results);
		}

		/// <summary>Another customer's rate on the card's zone master, priced on the card through a shadow schedule.</summary>
		private RateSchedule Shadow(Card card, long customer)
		{
			var src = new Rate();
			src.LoadByPrimaryKey(card.IdRate);
			long idRate = NewRate(card.C, RateType.ServiceCustomer, src.IdZoneMaster);
			RateHelper.AddCustomerAgentToRate(idRate, RateType.ServiceCustomer, card.C, customer, CustomerAgentLimit.Customer).Save();
			var shadow = new RateSchedule();
			// RateShadowAdd returns the id of a new schedule on the other customer's rate, tied to
			// the card's rate. The schedule is loaded so tests can set its margin.
			shadow.LoadByPrimaryKey(RateHelper.RateShadowAdd(idRate, card.IdRate, card.C, me));
			return shadow;
		}

		#endregion

		#region Rates

		/// <summary>
		/// The destination rate has no zone master. After the copy, the other customer must still
		/// quote 40 on the card's FROM→TO route.
		/// </summary>
		[Fact]
		public void CopyRateSchedule_OntoARateWithoutZoneMaster_GivesItTheSourcesZonesAndPrices()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			long other = JobData.NewClient("Rules16 Copy", true).IdClient;
			long idRate = NewRate(card.C, RateType.ServiceCustomer, null);
			RateHelper.AddCustomerAgentToRate(idRate, RateType.ServiceCustomer, card.C, other, CustomerAgentLimit.Customer).Save();

			RateHelper.CopyRateSchedule(new RateScheduleCopyDto { IdRateScheduleSrc = card.IdSchedule, IdRateDst = idRate, RateScheduleStartDate = DateTime.Today.AddDays(-1), CreatedIdUser = me });

			Assert.Equal(40m, Price(Request(card, other)).TotalBase);
		}

		/// <summary>
		/// 10 + 2 × 15 = 40 falls below the minimum of 100, so the minimum applies. With margin
		/// calculation on, 100 / (1 − 0.2) = 125, where a markup of 20% would give 120.
		/// </summary>
		[Fact]
		public void MinCharge_OnAMarginShadow_ComesOutAtTheMinimumWithItsMargin()
		{
			var card = NewCard(RateType.ServiceCustomer, (RateServicePriceType.FlatRate, 10m), (RateServicePriceType.WeightRate, 2m), (RateServicePriceType.MinCharge, 100m));
			long other = JobData.NewClient("Rules16 Margin", true).IdClient;
			RateSchedule shadow = Shadow(card, other);
			shadow.RateScheduleShadowDefaultMargin = 0.2m;
			shadow.RateScheduleMarginCalculation = true;
			shadow.Save();

			Assert.Equal(125m, Price(Request(card, other)).TotalBase);
		}

		/// <summary>
		/// The minimum of 20 kg per item is set only on the flat-rate header, yet it applies to the
		/// weight row too: 2 items × 20 = 40 kg beats the 15 kg given, so 10 + 2 × 40 = 90.
		/// </summary>
		[Fact]
		public void MinWeightPerItem_IsTheLargestOfTheRoutesPriceRows()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			card.Prices[0].RateServicePriceMinWeightQtyPerItem = 20m;
			card.Prices[0].RateCubicConversion = 250m;
			card.Prices[0].Save();

			Assert.Equal(10m + 2m * 40m, Price(Request(card)).TotalBase);
		}

		/// <summary>
		/// Only the default 5% levy is charged, and it adds the 2% of the non-default levy it is
		/// built on: (0.05 + 0.02) × 40 = 2.8. Charging both levies separately would give 3.6.
		/// </summary>
		[Fact]
		public void DefaultLevy_BuiltOnAnotherLevy_AddsThatLevysRate()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			var baseLevy = NewLevy(card.C, 0.02m, false);
			var levy = NewLevy(card.C, 0.05m, true);
			levy.AddToBaseIdRateLevey = baseLevy.IdRateLevy;
			levy.Save();

			Assert.Equal(2.8m, Price(Request(card)).TotalLevy);
		}

		/// <summary>
		/// Makes an active ServiceCustomer fuel levy with an empty logic filter. Its single rate
		/// row starts yesterday and is set to a percentage.
		/// </summary>
		private RateLevy NewLevy(long c, decimal rate, bool isDefault)
		{
			var levy = new RateLevy { IdClient = c, RateLevyName = "Fuel " + Unique(), RateLevyLogicFilter = "", RateLevyType = RateLevyType.FuelLevy.ToInt(), RateType = RateType.ServiceCustomer.ToInt(),
				RateLevyStatus = RateLevyStatus.Active.ToInt(), RateLevyIsDefault = isDefault, RateLevyCreatedDate = DateTime.UtcNow, RateLevyCreatedByIdUser = me };
			levy.Save();
			Assert.True(RateHelper.AddRateLevyRate(levy.IdRateLevy, DateTime.Today.AddDays(-1), c, me));
			var row = JobData.Load<RateLevyRateCollection>(q => q.Query.Where(q.Query.IdRateLevy == levy.IdRateLevy)).Single();
			row.RateLevyRate = rate;
			row.RateLevyRateType = RateLevyRateType.Percent.ToInt();
			row.Save();
			return levy;
		}

		/// <summary>
		/// The flat 10 is raised to the minimum of 100. The agent's same-day prices are then
		/// subtracted, counting only the live PendingInvoice 30 and not the Deleted 50, so 100 − 30
		/// = 70.
		/// </summary>
		[Fact]
		public void RunsheetMinCharge_IsReducedByTheAgentsLiveDayPricesOnly()
		{
			var card = NewCard(RateType.ServiceSupplier, (RateServicePriceType.FlatRate, 10m), (RateServicePriceType.MinCharge, 100m));
			long delivered = J3Data.Book(card.C, "RS" + Unique());
			// The start of today in the tenant's time zone, turned into UTC, plus an hour. This
			// puts the delivery inside the tenant's current day wherever the test machine runs.
			DateTime podDate = DateTime.Today.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(card.C)).AddHours(1);
			new ConsignmentPod { IdConsignment = delivered, ConsignmentPodDate = podDate, ConsignmentPodAgentIdClient = card.Cust, ConsignmentPodType = PodTypes.Complete.ToString() }.Save();
			foreach (var (status, total) in new[] { (PriceStatus.PendingInvoice, 30m), (PriceStatus.Deleted, 50m) })
				new Price { IdClient = card.C, CustomerAgentIdClient = card.Cust, CustomerAgentLimit = CustomerAgentLimit.Agent.ToInt(), PriceType = PriceType.ConsignmentServiceDelivery.ToInt(), PriceDataTable = PriceDataTable.Consignment.ToInt(),
					PriceForeignID = delivered, PriceStatus = status.ToInt(), PriceBaseTotal = total, PriceAdditionalServiceTotal = 0m, PriceLevyTotal = 0m, PriceTaxTotal = 0m, PriceGrandTotal = total, PriceCreatedDate = DateTime.UtcNow }.Save();
			var request = Request(card);
			// Quotes as the runsheet customer for the agent Cust instead of for a customer.
			request.CustomerIdClient = 0;
			request.AgentIdClient = card.Cust;
			request.CustomerIdentifier = Consts.RunsheetCustomerName;

			Assert.Equal(70m, Price(request).TotalBase);
		}

		[Fact]
		public void StarTrackApiPrice_SendsTheDangerousGoodsOfEveryItemLine()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			// The stub answers every call with 200 and an empty shipment list. The test only
			// checks what was sent.
			using (var startrack = new LocalHttp(r => Tuple.Create(200, "{\"shipments\":[]}")))
			{
				var rule = new ExportRule { IdClient = card.C, ExportRuleName = "StarTrack", ExportAdditionalSettings2 = "[]",
					ExportWebserviceSettingsDto = JsonConvert.SerializeObject(new WebserviceServerSettingsDto { Url = startrack.Url + "api.auspost.test/shipments" }) };
				rule.Save();
				var schedule = new RateSchedule();
				schedule.LoadByPrimaryKey(card.IdSchedule);
				// Linking the export rule to the schedule makes the calculator ask the stub for an
				// API price.
				schedule.RateScheduleApiPriceIdExportRule = rule.IdExportRule;
				schedule.Save();
				var request = Request(card);
				request.HasDangerousGoods = true;
				// A second item row of quantity 1. The request sent must list dangerous goods for
				// both rows in order, with outer packaging quantities "2" and "1".
				request.List.Add(new RateServiceRequestRowDto { Qty = 1, Weight = 4, Description = card.Item });

				RateCalculator.GetCustomerAgentPrice(request);

				var sent = JObject.Parse(startrack.Requests.Single(r => r.PathAndQuery.EndsWith("/prices/shipments")).Body);
				Assert.Equal(new[] { "2", "1" }, sent["shipments"][0]["dangerous_goods"].Select(g => (string)g["outer_packaging_quantity"]));
			}
		}

		/// <summary>
		/// Two active taxes of 10% and 5% add up to 15%. A 115 top-up is split as 115 / 1.15 = 100
		/// base plus 15 tax.
		/// </summary>
		[Fact]
		public void ProcessCreditCardTopup_TakesEveryTaxOutOfTheTopUp()
		{
			long c = JobData.NewClient("Rules16 Topup", true).IdClient;
			var customer = new Client { ClientName = "Topup " + Unique(), CustomerIsPrePaid = true };
			customer.Save();
			foreach (var rate in new[] { 0.10m, 0.05m })
				new RateTax { IdClient = c, RateTaxTitle = "Tax " + rate, RateTaxValue = rate, RateTaxStartDate = DateTime.Today.AddDays(-1), RateTaxEndDate = DateTime.Today.AddYears(1), RateTaxLogicFilter = "",
					RateTaxStatus = RateTaxStatus.Active.ToInt(), RateTaxCreatedDate = DateTime.UtcNow, RateTaxCreatedByIdUser = me }.Save();
			// Braintree settings for the tenant and an active primary card for the prepaid
			// customer are what the top-up needs to charge.
			ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, JsonConvert.SerializeObject(new ClientMerchantConfigDto { MerchantApiType = MerchantApi.Braintree, MerchantId = "m", MerchantPublicKey = "p", MerchantPrivateKey = "k" }));
			var card = new ClientCard { IdClient = c, CustomerIdClient = customer.IdClient, ClientCardStatus = (int)ClientCardStatus.ActivePrimary, ClientCardMerchantApiLimited = (int)MerchantApi.Braintree, ClientCardMerchantApiToken = "tok",
				ClientCardMerchantApiOverrideCustomer = "", ClientExpireDate = DateTime.Today.AddYears(2), ClientCardCreatedDate = DateTime.UtcNow };
			card.Save();

			var result = CustomerCreditBalanceHelper.ProcessCreditCardTopup(c, customer.IdClient, card.IdClientCard, 115m, me);

			var invoice = new Invoice();
			Assert.True(invoice.LoadByPrimaryKey(result.IdInvoice), result.ResultStr);
			Assert.Equal(new[] { 100m, 15m, 115m }, new[] { invoice.InvoiceBaseTotal, invoice.InvoiceTaxTotal, invoice.InvoiceGrandTotal });
		}

		#endregion

		#region Prices

		/// <summary>
		/// Both agents are linked to the tenant and mapped to the delivery. Agent A's map is dated
		/// 10 minutes ago and agent B's 9 minutes ago. A single live price must go to B, with a
		/// comment asking for the agents to be reviewed.
		/// </summary>
		[Fact]
		public void UpdateConsignmentServiceAllAgents_TwoLiveAgentsOnTheDelivery_FlagThePriceForReview()
		{
			long c = JobData.NewClient("Rules16 Agents", true).IdClient;
			long idCon = J3Data.Book(c, "AG" + Unique());
			long[] agents = { JobData.NewClient("Rules16 Agent A", true).IdClient, JobData.NewClient("Rules16 Agent B", true).IdClient };
			for (int i = 0; i < agents.Length; i++)
			{
				new AgentHelper().CreateAgentLink(c, agents[i], AgentClientMapStatus.Active, me, 0);
				new ConsignmentAgentMap { IdClientParent = c, ParentIdConsignment = idCon, AgentIdClient = agents[i], ConsignmentAgentMapPickupReq = false,
					ConsignmentAgentMapStatus = ConsignmentAgentMapStatus.ReplicateCheck.ToInt(), ConsignmentAgentMapCreated = DateTime.UtcNow.AddMinutes(i - 10) }.Save();
			}

			PriceHelper.UpdateConsignmentServiceAllAgents(idCon, c, me);

			var price = JobData.Load<PriceCollection>(q => q.Query.Where(q.Query.PriceForeignID == idCon, q.Query.PriceDataTable == PriceDataTable.Consignment.ToInt(), q.Query.PriceStatus != PriceStatus.Deleted.ToInt())).Single();
			Assert.Equal(agents[1], price.CustomerAgentIdClient);
			Assert.Contains("Review of agents required", price.PriceReviewRequiredSystemComment);
		}

		/// <summary>
		/// The customer's tag "-gold-" matches the exclusion "gold" on Tail lift, so only Hand
		/// unload is offered. The second charge has no exclusion tags.
		/// </summary>
		[Fact]
		public void GetExtraChargesBasedOnRateExists_LeavesOutATypeTheCustomersTagExcludes()
		{
			long c = JobData.NewClient("Rules16 Charges", true).IdClient;
			ClientSettingsHelper.SetBool(c, "EnablePriceModuleModule", false);
			var customer = new Client { ClientName = "Gold " + Unique(), ClientAdhocDataFilterTag = "-gold-" };
			customer.Save();
			foreach (var (name, excludeTags) in new[] { ("Tail lift", "gold"), ("Hand unload", "") })
				new ExtraChargeType { IdClient = c, ExtraChargeName = name, ExtraChargeTypeEnabled = true, ExtraChargeUnitsRequired = false, ExtraChargeDriverNotesRequired = false, ExtraChargeExcludeServiceLevels = "", ExtraChargeExcludeCustomerDataFilterTags = excludeTags }.Save();

			var offered = ExtraChargeTypeHelper.GetExtraChargesBasedOnRateExists(c, customer.IdClient, "");

			Assert.Equal(new[] { "Hand unload" }, offered.Values);
		}

		#endregion

		#region Invoices

		/// <summary>A booked consignment of client c for customer cust, priced by the pricing job; returns its customer price.</summary>
		private Price PricedConsignment(long c, long cust)
		{
			long idCon = J3Data.Book(c, "IV" + Unique());
			var con = JobData.LoadConsignment(idCon);
			con.ConsignCustomerIdClient = cust;
			con.Save();
			PriceHelper.UpdateConsignmentServiceCustomer(idCon, me);
			// Single expects exactly one ConsignmentServiceCustomer price from the pricing job.
			return JobData.Load<PriceCollection>(q => q.Query.Where(q.Query.PriceForeignID == idCon, q.Query.PriceType == PriceType.ConsignmentServiceCustomer.ToInt())).Single();
		}

		/// <summary>
		/// Fails the test if no invoice has the id, for example when AddPriceToInvoice returned 0.
		/// </summary>
		private static Invoice LoadInvoice(long idInvoice)
		{
			var invoice = new Invoice();
			Assert.True(invoice.LoadByPrimaryKey(idInvoice));
			return invoice;
		}

		/// <summary>
		/// Three import rows for one target invoice. A price on an invoice pending export stays as
		/// it is. A price on a closed invoice is moved, and a comment naming that invoice is left
		/// on the target. A number used by two consignments matches the newer one.
		/// </summary>
		[Fact]
		public void ValidateCheckManualInvoiceAdd_KeepsPendingExportPricesNamesTheInvoiceMovedFromAndMatchesTheNewestConsignment()
		{
			long c = JobData.NewClient("Rules16 Import", true).IdClient, cust = JobData.NewClient("Rules16 Import Cust", true).IdClient;
			// Each invoice's status is changed right after its price is added, before the next
			// price is added.
			Price pending = PricedConsignment(c, cust), moved = PricedConsignment(c, cust);
			Invoice pendingExport = LoadInvoice(InvoiceHelper.AddPriceToInvoice(pending.IdPrice, 0, me, DateTime.Today));
			pendingExport.InvoiceStatus = InvoiceStatus.ApprovedPendingExport.ToInt();
			pendingExport.Save();
			Invoice closed = LoadInvoice(InvoiceHelper.AddPriceToInvoice(moved.IdPrice, 0, me, DateTime.Today));
			closed.InvoiceStatus = InvoiceStatus.Closed.ToInt();
			closed.Save();
			Invoice target = LoadInvoice(InvoiceHelper.AddPriceToInvoice(PricedConsignment(c, cust).IdPrice, 0, me, DateTime.Today));
			string repeated = "RP" + Unique();
			// Two consignments share one number, one dated five days ago and one today. Element 1
			// is today's and is the one the third row must match.
			var sameNumber = new[] { -5, 0 }.Select(days =>
			{
				var con = JobData.LoadConsignment(J3Data.Book(c, "RX" + Unique()));
				con.ConsignmentNumber = repeated;
				con.ConsignmentDate = DateTime.Today.AddDays(days);
				con.ConsignCustomerIdClient = cust;
				con.Save();
				return con.IdConsignment;
			}).ToArray();
			var dto = new InvoiceManualAddInputDto { IdClient = c, IdInvoice = target.IdInvoice, IdUser = me };
			foreach (long idCon in new[] { pending.PriceForeignID.Value, moved.PriceForeignID.Value, sameNumber[1] })
				dto.DataRows.Add(new Dictionary<InvoiceImportMappingFields, string> { [InvoiceImportMappingFields.ConsignmentNumber] = JobData.LoadConsignment(idCon).ConsignmentNumber, [InvoiceImportMappingFields.BasePrice] = "10" });

			var rows = InvoiceHelper.ValidateCheckManualInvoiceAdd(dto).DataRows;

			Assert.Equal(InvoiceManualAddResult.AlreadyInvoiced, rows[0].Result);
			Assert.Equal(InvoiceManualAddResult.RemovedFromInvoice, rows[1].Result);
			// Exactly one comment on the target invoice names the closed invoice the price was
			// removed from.
			Assert.Equal(1, JobData.CountRows<InvoiceCommentCollection>(q => q.Query.Where(q.Query.IdInvoice == target.IdInvoice, q.Query.InvoiceComment.Like("%removed from invoice " + closed.InvoiceNumber + " and added%"))));
			Assert.Equal(sameNumber[1], rows[2].IdConsignment);
		}

		[Fact]
		public void RemovePriceFromInvoice_TheLastInvoicedPriceClearsTheConsignmentsInvoiceNumber()
		{
			long c = JobData.NewClient("Rules16 Remove", true).IdClient, cust = JobData.NewClient("Rules16 Remove Cust", true).IdClient;
			Price price = PricedConsignment(c, cust);
			InvoiceHelper.AddPriceToInvoice(price.IdPrice, 0, me, DateTime.Today);
			// The consignment's auto-price invoice number is set once the price is invoiced.
			// Removing that price, its only invoiced one, must clear it back to empty.
			Assert.NotEqual("", JobData.LoadConsignment(price.PriceForeignID.Value).ConsignmentCustomerAutoPriceInvoice);

			Assert.True(InvoiceHelper.RemovePriceFromInvoice(price.IdPrice, me));

			Assert.Equal("", JobData.LoadConsignment(price.PriceForeignID.Value).ConsignmentCustomerAutoPriceInvoice);
		}

		/// <summary>
		/// Price of 20 base, 2 levy and 2.2 tax (10%), 24.2 in all. The levy row takes only the
		/// levy's tax: 2 + 0.2 = 2.2. The grand-total row keeps the rest: 24.2 − 2.2 = 22, with tax
		/// 2.2 − 0.2 = 2.
		/// </summary>
		[Fact]
		public void BreakUpInvoiceForExport_AFilteredLevyRowTakesOnlyTheLevysTax()
		{
			long c = JobData.NewClient("Rules16 Export", true).IdClient, cust = JobData.NewClient("Rules16 Export Cust", true).IdClient;
			var price = new Price { IdClient = c, CustomerAgentIdClient = cust, CustomerAgentLimit = CustomerAgentLimit.Customer.ToInt(), PriceType = PriceType.ConsignmentManualCustomer.ToInt(), PriceDataTable = PriceDataTable.Consignment.ToInt(),
				PriceForeignID = J3Data.Book(c, "EX" + Unique()), PriceStatus = PriceStatus.PendingInvoice.ToInt(), PriceBaseTotal = 20m, PriceLevyTotal = 2m, PriceTaxTotal = 2.2m, PriceAdditionalServiceTotal = 0m, PriceGrandTotal = 24.2m, PriceCreatedDate = DateTime.UtcNow };
			price.Save();
			Invoice invoice = LoadInvoice(InvoiceHelper.AddPriceToInvoice(price.IdPrice, 0, me, DateTime.Today));
			var rule = new ExportRule { IdClient = c, ExportRuleName = "Accounts" };
			rule.Save();
			foreach (var (filter, code, type) in new[] { ("", "INC", InvoiceExportExtraFieldsPriceType.GrandTotal), ("consignmentcharges = yes", "LEV", InvoiceExportExtraFieldsPriceType.Levies) })
				new InvoiceExportExtraFields { IdClient = c, IdExportRule = rule.IdExportRule, InvoiceExportExtraFieldsName = code, InvoiceExportExtraFieldsLogicFilter = filter, InvoiceExportExtraFieldsStatus = InvoiceExportExtraFieldsStatus.Active.ToInt(),
					InvoiceExportExtraFieldsDto = JsonConvert.SerializeObject(new InvoiceExportExtraFieldsDto { AccountPackageAccountCodeId = code, FieldPriceType = type }) }.Save();

			var rows = InvoiceHelper.BreakUpInvoiceForExport(invoice, rule.IdExportRule).Rows.ToDictionary(r => r.AccountCodeId);

			Assert.Equal(new[] { 2.2m, 0.2m }, new[] { rows["LEV"].GrandTotal, rows["LEV"].TaxTotal });
			Assert.Equal(new[] { 22m, 2m }, new[] { rows["INC"].GrandTotal, rows["INC"].TaxTotal });
		}

		[Fact]
		public void GetInvoiceDisplayInfo_ShowsTheInvoicesDueDate()
		{
			var invoice = new Invoice { IdClient = JobData.NewClient("Rules16 Due", true).IdClient, InvoiceNumber = "D" + Unique(), InvoiceDate = new DateTime(2024, 3, 1), InvoiceDueDate = new DateTime(2024, 3, 31), InvoiceBaseTotal = 10m, InvoiceGrandTotal = 10m, InvoiceStatus = InvoiceStatus.Open.ToInt() };
			invoice.Save();

			// Program.Run calls the helper by its "Class.Method" name with string arguments and
			// returns an object, which is cast to the display DTO.
			var shown = (InvoiceDisplayInfoDto)BackEnd.Program.Run("InvoiceHelper.GetInvoiceDisplayInfo", invoice.IdInvoice.ToString());

			Assert.Equal(new DateTime(2024, 3, 31), shown.InvoiceDueDate);
		}

		/// <summary>
		/// The group rule matches on sender reference, and both consignments carry "PO7". The first
		/// price opens an invoice grouped as "PO7". Asking twice for the second price must return
		/// that invoice each time.
		/// </summary>
		[Fact]
		public void GetCurrentActiveInvoice_AskedAgainForAPrice_FindsTheInvoiceOfItsGroup()
		{
			long c = JobData.NewClient("Rules16 Group", true).IdClient, cust = JobData.NewClient("Rules16 Group Cust", true).IdClient;
			new InvoiceGroupRule { IdClient = c, CustomerAgentLimit = CustomerAgentLimit.Customer.ToInt(), InvoiceGroupRuleTitle = "By reference", InvoiceGroupRuleLogicFilter = "SenderReference = SenderReferenceGroup",
				InvoiceGroupRuleStatus = InvoiceGroupRuleStatus.Active.ToInt(), InvoiceGroupRulePriority = 1, InvoiceProcessType = (int)InvoiceProcessType.OnCreation, InvoiceGroupRuleDateCreatedType = 1, InvoiceGroupRuleDateCloseType = 1, InvoiceGroupRuleInvoiceDueDateType = 1 }.Save();
			var prices = Enumerable.Range(0, 2).Select(i =>
			{
				var con = JobData.LoadConsignment(J3Data.Book(c, "GR" + Unique()));
				con.SenderReference = "PO7";
				con.Save();
				var price = new Price { IdClient = c, CustomerAgentIdClient = cust, CustomerAgentLimit = CustomerAgentLimit.Customer.ToInt(), PriceType = PriceType.ConsignmentManualCustomer.ToInt(), PriceDataTable = PriceDataTable.Consignment.ToInt(),
					PriceForeignID = con.IdConsignment, PriceStatus = PriceStatus.PendingInvoice.ToInt(), PriceBaseTotal = 10m, PriceLevyTotal = 0m, PriceTaxTotal = 0m, PriceAdditionalServiceTotal = 0m, PriceGrandTotal = 10m, PriceCreatedDate = DateTime.UtcNow };
				price.Save();
				return price;
			}).ToArray();
			long idInvoice = InvoiceHelper.AddPriceToInvoice(prices[0].IdPrice, 0, me, DateTime.Today);
			Assert.Equal("PO7", LoadInvoice(idInvoice).InvoiceGroupStr);

			long first = InvoiceHelper.GetCurrentActiveInvoice(prices[1], DateTime.Today, InvoiceType.CustomerInvoiceServiceType);
			long again = InvoiceHelper.GetCurrentActiveInvoice(prices[1], DateTime.Today, InvoiceType.CustomerInvoiceServiceType);

			Assert.Equal(new[] { idInvoice, idInvoice }, new[] { first, again });
		}

		#endregion

		#region Transfer to accounting from the start

		/// <summary>
		/// Two invoice lines with tax-inclusive totals, 110 (10 tax) and 55 (5 tax). They sum to
		/// the 165 grand total and 15 tax of the invoice built below.
		/// </summary>
		private const string Lines = "[{\"Description\":\"Linehaul\",\"GrandTotal\":110,\"TaxTotal\":10},{\"Description\":\"Fuel levy\",\"GrandTotal\":55,\"TaxTotal\":5}]";

		/// <summary>Runs the transfer as the program's start does, with the package and invoice rows given as JSON.</summary>
		private static InvoiceInsertResultDto TransferFromTheStart(AccountPackage package, string number, string customer)
		{
			var invoice = new Invoice { IdClient = package.IdClient, InvoiceNumber = number, InvoiceDate = new DateTime(2024, 3, 1), InvoiceDueDate = new DateTime(2024, 3, 15), InvoiceBaseTotal = 150m, InvoiceTaxTotal = 15m,
				InvoiceGrandTotal = 165m, InvoiceCreatedDate = DateTime.UtcNow };
			invoice.Save();
			// Only the listed package columns are serialised, each named after its property, and
			// passed to the transfer as a JSON row.
			string packageRow = JsonConvert.SerializeObject(new { package.IdAccountPackage, package.IdClient, package.AccountPackageType, package.AccountPackageLocation, package.AccountPackageCompanyId, package.AccountPackageUserName,
				package.AccountPackagePassword, package.AccountPackageToken, package.AccountPackageRefreshToken, package.AccountPackageIncomeAccountId, package.AccountPackageTaxId });
			string invoiceRow = JsonConvert.SerializeObject(new { invoice.IdInvoice, invoice.IdClient, invoice.InvoiceNumber, invoice.InvoiceDate, invoice.InvoiceDueDate, invoice.InvoiceBaseTotal, invoice.InvoiceTaxTotal, invoice.InvoiceGrandTotal });
			return (InvoiceInsertResultDto)BackEnd.Program.Run("AccountingProxy.TransferIncomeInvoice", packageRow, invoiceRow, customer, Lines);
		}

		/// <summary>
		/// Only the MYOB package gets a user name, "Administrator". Every other credential is
		/// empty.
		/// </summary>
		private static AccountPackage NewPackage(AccountPackageType type, string location, string companyId, string income, string tax)
		{
			var package = new AccountPackage { IdClient = JobData.NewClient("Rules16 " + type, true).IdClient, AccountPackageType = (int)type, AccountPackageStatus = (int)AccountPackageStatus.Active, AccountPackageLocation = location, AccountPackageCompanyId = companyId,
				AccountPackageUserName = type == AccountPackageType.Myob ? "Administrator" : "", AccountPackagePassword = "", AccountPackageToken = "", AccountPackageRefreshToken = "", AccountPackageIncomeAccountId = income, AccountPackageTaxId = tax,
				AccountPackageCreatedDate = DateTime.UtcNow, AccountPackageCreatedIdUser = Consts.SystemIdUser };
			package.Save();
			return package;
		}

		[Fact]
		public void TransferIncomeInvoice_FromTheStart_PostsBothLinesToXero()
		{
			AccountPackage package = NewPackage(AccountPackageType.Xero, "", "", "200", "OUTPUT");
			// Puts a token under the package's id in the in-memory token store before the transfer
			// runs.
			new DortaNix.Common.Accounting.Xeroo.Dto.MemoryAccessTokenStore().Add(new Xero.Api.Infrastructure.OAuth.Token { UserId = package.IdAccountPackage.ToString() });

			// Xero gets the lines without tax: 110 − 10 = 100 and 55 − 5 = 50, for a total of 165.
			InvoiceInsertResultDto result = TransferFromTheStart(package, "X16-" + Unique().Substring(0, 4), "c0ffee00-0000-0000-0000-000000000016");

			Assert.True(result.Success, result.ErrorMsg);
			var sent = DortaNix.Common.Accounting.Xeroo.XeroApiHelper.CoreApi(package.IdAccountPackage).Invoices.Find().Single();
			Assert.Equal(result.AccountPackageInvoiceId, sent.Id.ToString());
			Assert.Equal(new decimal?[] { 100m, 50m }, sent.LineItems.Select(l => l.LineAmount));
			Assert.Equal(165m, sent.Total);
		}

		[Fact]
		public void TransferIncomeInvoice_FromTheStart_PostsBothLinesToMyob()
		{
			// Guid strings come out in lower case, which the stub's lower-cased path check depends
			// on for the company file.
			string companyFile = Guid.NewGuid().ToString(), customer = Guid.NewGuid().ToString(), income = Guid.NewGuid().ToString(), gst = Guid.NewGuid().ToString();
			var sales = new List<JObject>();
			using (var myob = new LocalHttp(r => MyobAccountRight(r, companyFile, sales)))
			{
				AccountPackage package = NewPackage(AccountPackageType.Myob, myob.Url, companyFile, income, gst);

				InvoiceInsertResultDto result = TransferFromTheStart(package, "M" + Unique().Substring(0, 6), customer);

				Assert.True(result.Success, result.ErrorMsg);
				JObject sale = sales.Single();
				Assert.Equal((string)sale["UID"], result.AccountPackageInvoiceId);
				// MYOB gets the lines tax-inclusive, 110 and 55, each posted against the package's
				// income account.
				Assert.Equal(new[] { 110m, 55m }, sale["Lines"].Select(l => (decimal)l["Total"]));
				Assert.All(sale["Lines"], l => Assert.Equal(income, (string)l["Account"]["UID"]));
			}
		}

		/// <summary>
		/// Answers as MYOB AccountRight's API does for the calls the transfer makes, at {location}/accountright/{company file}/:
		/// GET Sale/Invoice/Miscellaneous/?$filter=... lists the sales that match ({"Items":[...],"Count":n}); POST Sale/Invoice/Miscellaneous
		/// keeps a tax-inclusive sale that names a customer and an account and tax code on every line, totals it from its lines and answers 201.
		/// </summary>
		private static Tuple<int, string> MyobAccountRight(TakenRequest r, string companyFile, List<JObject> sales)
		{
			// The path is unescaped first, so the $filter text can be matched by the regex below.
			string path = Uri.UnescapeDataString(r.PathAndQuery), sale = "/accountright/" + companyFile + "/sale/invoice/miscellaneous";
			// Any path outside the sale endpoint returns 404. The sale endpoint without the
			// company-file token header returns 401.
			if (!path.ToLower().StartsWith(sale) || string.IsNullOrEmpty(r.Headers["x-myobapi-cftoken"]))
				return Tuple.Create(path.ToLower().StartsWith(sale) ? 401 : 404, "");
			// Serialises handler calls over the shared sales list.
			lock (sales)
			{
				if (r.Method == "POST")
				{
					var posted = JObject.Parse(r.Body);
					var lines = (JArray)posted["Lines"];
					// A post missing the customer, with no lines, or with a line missing an
					// account or tax code is rejected with 400 and a validation error body.
					if (posted["Customer"]?["UID"] == null || lines == null || lines.Count == 0 || lines.Any(l => l["Account"]?["UID"] == null || l["TaxCode"]?["UID"] == null))
						return Tuple.Create(400, "{\"Errors\":[{\"Name\":\"ValidationError\",\"Message\":\"Customer, Account and TaxCode are required\"}]}");
					// The stub gives the sale a new UID and totals it from its lines before
					// storing it. The test compares that UID with the id the transfer returns.
					posted["UID"] = Guid.NewGuid().ToString();
					posted["TotalAmount"] = lines.Sum(l => (decimal)l["Total"]);
					sales.Add(posted);
					return Tuple.Create(201, "");
				}
				// Collects each "Field eq 'value'" clause, with or without a guid prefix, into a
				// field→value map. A repeated field would make ToDictionary throw.
				var filter = System.Text.RegularExpressions.Regex.Matches(path, @"(Number|UID|Customer/UID) eq (?:guid)?'([^']*)'").Cast<System.Text.RegularExpressions.Match>().ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
				// "Customer/UID" becomes the JSON path "Customer.UID". A sale is listed only if
				// every filter value matches, ignoring case. With no filters, all sales are
				// listed.
				var items = sales.Where(s => filter.All(f => string.Equals((string)s.SelectToken(f.Key.Replace('/', '.')), f.Value, StringComparison.OrdinalIgnoreCase))).ToList();
				return Tuple.Create(200, new JObject { ["Items"] = new JArray(items), ["NextPageLink"] = null, ["Count"] = items.Count }.ToString());
			}
		}

		#endregion

		#region Tenant's account

		[Fact]
		public void SendAccountInvoiceComms_ChargesInTheInvoicesOwnCurrency()
		{
			Client client = new ClientHelper().AddClient(0, "Rules16 Overdue " + Unique(), "due" + Unique() + "@x.test", 0, false);
			// Subject and text-body templates are stored under the comms type name followed by
			// "Subject" and "TextBody".
			foreach (var part in new[] { ("Subject", "Overdue @Model.InvoiceNumber"), ("TextBody", "Balance @Model.ChargeCurrency @Model.InvoiceBalance") })
				new MergeDocuments { MergeDocumentEnabled = true, MergeDocumentType = DortanixAccountCommsType.SuspendWithin48hrs + part.Item1, MergeDocumentText = part.Item2 }.Save();
			var invoices = new[] { CurrencyType.NZD, CurrencyType.AUD }.Select(currency =>
			{
				var invoice = new DortanixInvoice { IdClient = client.IdClient, DortanixInvoiceNumber = "DN" + Unique(), DortanixInvoiceDate = DateTime.Today.AddDays(-30), DortanixDueDate = DateTime.Today.AddDays(-10),
					DortanixInvoiceStatus = (int)DortanixInvoiceStatus.Sent, DortanixInvoiceGrandTotal = 20m, DortanixPaidTotal = 0m, DortanixInvoiceComment = "Usage", DortanixInvoiceCurrency = (int)currency };
				invoice.Save();
				return invoice;
			}).ToArray();

			// Two unpaid invoices of 20 each, one in NZD and one in AUD. The mail for the NZD
			// invoice must show NZD and a balance of 20 + 20 = 40.00.
			DortanixAccountCommsHelper.SendAccountInvoiceComms(invoices[0].IdDortanixInvoice, DortanixAccountCommsType.SuspendWithin48hrs);

			// Matches the subject by prefix, and Single requires exactly one mail sent for that
			// invoice number.
			var mail = JobData.Load<EmailSentCollection>(q => q.Query.Where(q.Query.EmailSentSubject.Like("Overdue " + invoices[0].DortanixInvoiceNumber + "%"))).Single();
			Assert.Equal("Balance NZD 40.00", mail.EmailSentBody);
		}

		#endregion
	}
}
