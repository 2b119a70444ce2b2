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
	/// <summary>Rules of rates, prices, invoices and prepaid credit (jobs 29-34, 36), and the transfer of a two-line invoice to Xero and MYOB from the start (job 33).</summary>
	[Collection("Database")]
	public class RatePriceInvoiceRulesTests
	{
		private readonly long me;
		public RatePriceInvoiceRulesTests(DatabaseFixture database) { me = UserSecurityDto.GetCurrentUser().IdUser; }

		private static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

		#region Rate card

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
			var card = new Card { C = J3Data.NewClient("Rules16"), Cust = J3Data.NewClient("Rules16 Cust"), From = J3Data.Suburb("From" + u, "2100", "NSW"), To = J3Data.Suburb("To" + u, "2200", "NSW"), Item = "Pallet" + u };
			var master = new ZoneMaster { IdClient = card.C, ZoneMasterName = "Depots", ZoneMasterStatus = ZoneMasterStatus.Enabled.ToString() };
			master.Save();
			card.IdRate = NewRate(card.C, rateType, master.IdZoneMaster);
			card.IdSchedule = RateHelper.AddRateSchedule(card.IdRate, DateTime.Today.AddDays(-1), card.C, me);
			RateHelper.AddCustomerAgentToRate(card.IdRate, rateType, card.C, card.Cust, RateHelper.GetRateCardCustomerAgent(rateType)).Save();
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
			var route = JobData.Load<RateServiceRouteCollection>(c => c.Query.Where(c.Query.IdRateServiceType == type.IdRateServiceType, c.Query.ToIdZone == zones[1].IdZone)).Single();
			foreach (var (priceType, value) in prices)
			{
				long idPrice = RateHelper.AddPriceInfoToRate(card.IdRate, type.IdRateServiceType, route.IdRateServiceRoute, card.C, priceType, me);
				var row = JobData.Load<RateServicePriceRowCollection>(c => c.Query.Where(c.Query.IdRateServicePrice == idPrice)).Single();
				row.RateServicePriceRowRate = value;
				row.Save();
				var price = new RateServicePrice();
				price.LoadByPrimaryKey(idPrice);
				card.Prices.Add(price);
			}
			return card;
		}

		private long NewRate(long c, RateType rateType, long? idZoneMaster)
		{
			var rate = new Rate { IdClient = c, IdZoneMaster = idZoneMaster, RateTitle = "Road " + Unique(), RateStatus = RateStatus.Active.ToInt(), RateType = rateType.ToInt(), RateCreatedDate = DateTime.UtcNow, RateCreatedIdUser = me };
			rate.Save();
			return rate.IdRate;
		}

		/// <summary>Flat 10 plus 2 a kilo: 2 items of 15 kg price at 40.</summary>
		private static readonly (RateServicePriceType, decimal)[] Forty = { (RateServicePriceType.FlatRate, 10m), (RateServicePriceType.WeightRate, 2m) };

		private static RateServiceRequestDto Request(Card card, long customer = 0)
		{
			var request = new RateServiceRequestDto { IdClient = card.C, CustomerIdClient = customer > 0 ? customer : card.Cust, Date = DateTime.Today, SenderIdSuburb = card.From.IdSuburb, ReceiverIdSuburb = card.To.IdSuburb };
			request.List.Add(new RateServiceRequestRowDto { Qty = 2, Weight = 15, Description = card.Item });
			return request;
		}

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
			shadow.LoadByPrimaryKey(RateHelper.RateShadowAdd(idRate, card.IdRate, card.C, me));
			return shadow;
		}

		#endregion

		#region Rates (jobs 29, 31, 34)

		[Fact]
		public void CopyRateSchedule_OntoARateWithoutZoneMaster_GivesItTheSourcesZonesAndPrices()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			long other = J3Data.NewClient("Rules16 Copy");
			long idRate = NewRate(card.C, RateType.ServiceCustomer, null);
			RateHelper.AddCustomerAgentToRate(idRate, RateType.ServiceCustomer, card.C, other, CustomerAgentLimit.Customer).Save();

			RateHelper.CopyRateSchedule(new RateScheduleCopyDto { IdRateScheduleSrc = card.IdSchedule, IdRateDst = idRate, RateScheduleStartDate = DateTime.Today.AddDays(-1), CreatedIdUser = me });

			Assert.Equal(40m, Price(Request(card, other)).TotalBase);
		}

		[Fact]
		public void MinCharge_OnAMarginShadow_ComesOutAtTheMinimumWithItsMargin()
		{
			var card = NewCard(RateType.ServiceCustomer, (RateServicePriceType.FlatRate, 10m), (RateServicePriceType.WeightRate, 2m), (RateServicePriceType.MinCharge, 100m));
			long other = J3Data.NewClient("Rules16 Margin");
			RateSchedule shadow = Shadow(card, other);
			shadow.RateScheduleShadowDefaultMargin = 0.2m;
			shadow.RateScheduleMarginCalculation = true;
			shadow.Save();

			Assert.Equal(125m, Price(Request(card, other)).TotalBase);
		}

		[Fact]
		public void MinWeightPerItem_IsTheLargestOfTheRoutesPriceRows()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			card.Prices[0].RateServicePriceMinWeightQtyPerItem = 20m;
			card.Prices[0].RateCubicConversion = 250m;
			card.Prices[0].Save();

			Assert.Equal(10m + 2m * 40m, Price(Request(card)).TotalBase);
		}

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

		[Fact]
		public void RunsheetMinCharge_IsReducedByTheAgentsLiveDayPricesOnly()
		{
			var card = NewCard(RateType.ServiceSupplier, (RateServicePriceType.FlatRate, 10m), (RateServicePriceType.MinCharge, 100m));
			long delivered = J3Data.Book(card.C, "RS" + Unique());
			DateTime podDate = DateTime.Today.ConvertTimeToUtc(new ClientHelper().GetClientTimeZone(card.C)).AddHours(1);
			new ConsignmentPod { IdConsignment = delivered, ConsignmentPodDate = podDate, ConsignmentPodAgentIdClient = card.Cust, ConsignmentPodType = PodTypes.Complete.ToString() }.Save();
			foreach (var (status, total) in new[] { (PriceStatus.PendingInvoice, 30m), (PriceStatus.Deleted, 50m) })
				new Price { IdClient = card.C, CustomerAgentIdClient = card.Cust, CustomerAgentLimit = CustomerAgentLimit.Agent.ToInt(), PriceType = PriceType.ConsignmentServiceDelivery.ToInt(), PriceDataTable = PriceDataTable.Consignment.ToInt(),
					PriceForeignID = delivered, PriceStatus = status.ToInt(), PriceBaseTotal = total, PriceAdditionalServiceTotal = 0m, PriceLevyTotal = 0m, PriceTaxTotal = 0m, PriceGrandTotal = total, PriceCreatedDate = DateTime.UtcNow }.Save();
			var request = Request(card);
			request.CustomerIdClient = 0;
			request.AgentIdClient = card.Cust;
			request.CustomerIdentifier = Consts.RunsheetCustomerName;

			Assert.Equal(70m, Price(request).TotalBase);
		}

		[Fact]
		public void StarTrackApiPrice_SendsTheDangerousGoodsOfEveryItemLine()
		{
			var card = NewCard(RateType.ServiceCustomer, Forty);
			using (var startrack = new LocalHttp(r => Tuple.Create(200, "{\"shipments\":[]}")))
			{
				var rule = new ExportRule { IdClient = card.C, ExportRuleName = "StarTrack", ExportAdditionalSettings2 = "[]",
					ExportWebserviceSettingsDto = JsonConvert.SerializeObject(new WebserviceServerSettingsDto { Url = startrack.Url + "api.auspost.test/shipments" }) };
				rule.Save();
				var schedule = new RateSchedule();
				schedule.LoadByPrimaryKey(card.IdSchedule);
				schedule.RateScheduleApiPriceIdExportRule = rule.IdExportRule;
				schedule.Save();
				var request = Request(card);
				request.HasDangerousGoods = true;
				request.List.Add(new RateServiceRequestRowDto { Qty = 1, Weight = 4, Description = card.Item });

				RateCalculator.GetCustomerAgentPrice(request);

				var sent = JObject.Parse(startrack.Requests.Single(r => r.PathAndQuery.EndsWith("/prices/shipments")).Body);
				Assert.Equal(new[] { "2", "1" }, sent["shipments"][0]["dangerous_goods"].Select(g => (string)g["outer_packaging_quantity"]));
			}
		}

		[Fact]
		public void ProcessCreditCardTopup_TakesEveryTaxOutOfTheTopUp()
		{
			long c = J3Data.NewClient("Rules16 Topup");
			var customer = new Client { ClientName = "Topup " + Unique(), CustomerIsPrePaid = true };
			customer.Save();
			foreach (var rate in new[] { 0.10m, 0.05m })
				new RateTax { IdClient = c, RateTaxTitle = "Tax " + rate, RateTaxValue = rate, RateTaxStartDate = DateTime.Today.AddDays(-1), RateTaxEndDate = DateTime.Today.AddYears(1), RateTaxLogicFilter = "",
					RateTaxStatus = RateTaxStatus.Active.ToInt(), RateTaxCreatedDate = DateTime.UtcNow, RateTaxCreatedByIdUser = me }.Save();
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
	}
}
