using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.Accounting;
using DortaNix.Common.Accounting.Dto;
using DortaNix.Common.Comminucations;
using DortaNix.Common.Comminucations.Myob;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Newtonsoft.Json;
using Xunit;

namespace Backend.Tests.Jobs
{
	/// <summary>Jobs 33-36: accounting transfer (MYOB at a local listener), prepaid credit, card payments and billing the tenant.</summary>
	[Collection("Database")]
	public class AccountingPaymentJobsTests
	{
		public AccountingPaymentJobsTests(DatabaseFixture database)
		{
		}

		private static long NewClient(string name, ClientSystemStatus status = ClientSystemStatus.Trial, bool prepaid = false)
		{
			var client = new Client { ClientName = name + " " + Guid.NewGuid().ToString("N").Substring(0, 6), ClientSystemStatus = (int)status, CustomerIsPrePaid = prepaid };
			client.Save();
			return client.IdClient;
		}

		private static string GatewayXml(string root, bool approved)
		{
			return "<" + root + "><MessageInfo><messageID>m1</messageID></MessageInfo><Payment><TxnList count=\"1\"><Txn ID=\"1\">" +
				"<txnID>T-900</txnID><approved>" + (approved ? "Yes" : "No") + "</approved><responseText>" + (approved ? "Approved" : "Insufficient Funds") + "</responseText>" +
				"</Txn></TxnList></Payment></" + root + ">";
		}

		#region 33 Accounting transfer (MYOB)

		private const string CompanyId = "c0ffee00-0000-0000-0000-000000000033";
		private const string CustomerUid = "11111111-2222-3333-4444-555555555555";
		private const string AccountUid = "aaaaaaaa-0000-0000-0000-000000000001";
		private const string TaxUid = "bbbbbbbb-0000-0000-0000-000000000001";

		private static AccountPackage NewMyob(long idClient, string url)
		{
			var package = new AccountPackage { IdClient = idClient, AccountPackageType = (int)AccountPackageType.Myob, AccountPackageLocation = url + "AccountRight", AccountPackageCompanyId = CompanyId,
				AccountPackageUserName = "Administrator", AccountPackagePassword = "", AccountPackageToken = "", AccountPackageRefreshToken = "", AccountPackageIncomeAccountId = AccountUid, AccountPackageTaxId = TaxUid };
			package.Save();
			return package;
		}

		private static Invoice NewInvoice(long idClient, string number, decimal total)
		{
			var invoice = new Invoice { IdClient = idClient, InvoiceNumber = number, InvoiceDate = new DateTime(2024, 3, 1), InvoiceDueDate = new DateTime(2024, 3, 15), InvoiceGrandTotal = total, InvoiceTaxTotal = total / 11m, InvoiceBaseTotal = total - total / 11m, InvoiceCreatedDate = DateTime.UtcNow };
			invoice.Save();
			return invoice;
		}

		[Fact]
		public void Job33_GetAllAccountCodes_ReadsTheCompanyFileAccounts()
		{
			const string accounts = "{\"Items\":[{\"UID\":\"" + AccountUid + "\",\"DisplayID\":\"4-1000\",\"Name\":\"Freight income\"}]}";
			using (var myob = new LocalHttp(r => Tuple.Create(200, accounts)))
			{
				AccountPackage package = NewMyob(NewClient("Myob"), myob.Url);

				List<AccountCodeDto> codes = AccountingProxy.GetAllAccountCodes(package);

				Assert.Equal(AccountUid, codes.Single().AccountId);
				Assert.Equal("4-1000 - Freight income", codes.Single().AccountCodeTitle);
				TakenRequest request = myob.Requests.Single();
				Assert.StartsWith("/accountright/accountright/" + CompanyId + "/GeneralLedger/Account/", request.PathAndQuery);
				Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("Administrator:")), request.Headers["x-myobapi-cftoken"]);
			}
		}

		[Fact]
		public void Job33_CompanyFileRefusesTheUser_ReportsMissingPermissions()
		{
			using (var myob = new LocalHttp(r => Tuple.Create(403, "")))
			{
				AccountPackage package = NewMyob(NewClient("MyobForbidden"), myob.Url);

				Assert.True(AccountingProxy.GetAllAccountCodes(package).Single().FailedPermissions);
			}
		}

		[Fact]
		public void Job33_TransferIncomeInvoice_PostsTheSaleAndReturnsItsId()
		{
			const string saleUid = "99999999-0000-0000-0000-000000000033";
			bool posted = false;
			using (var myob = new LocalHttp(r =>
			{
				if (r.Method == "POST") { posted = true; return Tuple.Create(201, ""); }
				return Tuple.Create(200, posted ? "{\"Items\":[{\"UID\":\"" + saleUid + "\",\"Number\":\"INV33\",\"TotalAmount\":110.02,\"Customer\":{\"UID\":\"" + CustomerUid + "\"}}]}" : "{\"Items\":[]}");
			}))
			{
				long c = NewClient("MyobSale");
				AccountPackage package = NewMyob(c, myob.Url);

				InvoiceInsertResultDto result = AccountingProxy.TransferIncomeInvoice(package, NewInvoice(c, "INV33", 110m), CustomerUid, new List<InvoiceLineItemDto>());

				Assert.True(result.Success, result.ErrorMsg);
				Assert.False(result.AlreadyExisted);
				Assert.Equal(saleUid, result.AccountPackageInvoiceId);
				TakenRequest post = myob.Requests.Single(r => r.Method == "POST");
				Assert.Equal("/accountright/accountright/" + CompanyId + "/Sale/Invoice/Miscellaneous", post.PathAndQuery);
				var sale = JsonConvert.DeserializeObject<MyobSaleMiscDto>(post.Body);
				Assert.Equal("INV33", sale.Number);
				Assert.Equal(110m, sale.TotalAmount);
				Assert.Equal(new Guid(CustomerUid), sale.Customer.UID);
				Assert.Equal(110m, sale.Lines.Single().Total);
				Assert.Equal(new Guid(AccountUid), sale.Lines.Single().Account.UID);
			}
		}

		[Fact]
		public void Job33_InvoiceAlreadyInTheCompanyFile_IsNotPostedAgain()
		{
			using (var myob = new LocalHttp(r => Tuple.Create(200, "{\"Items\":[{\"UID\":\"" + CustomerUid + "\",\"Number\":\"INV33B\",\"TotalAmount\":50,\"Customer\":{\"UID\":\"" + CustomerUid + "\"}}]}")))
			{
				long c = NewClient("MyobTwice");

				InvoiceInsertResultDto result = AccountingProxy.TransferIncomeInvoice(NewMyob(c, myob.Url), NewInvoice(c, "INV33B", 50m), CustomerUid, new List<InvoiceLineItemDto>());

				Assert.True(result.AlreadyExisted);
				Assert.DoesNotContain(myob.Requests, r => r.Method == "POST");
			}
		}

		#endregion

		#region 34 Prepaid credit

		[Fact]
		public void Job34_TopUp_RaisesTheBalanceThatPricesAreCheckedAgainst()
		{
			long c = NewClient("Prepaid"), customer = NewClient("PrepaidCustomer", prepaid: true);

			Assert.True(CustomerCreditBalanceHelper.AddCustomerCreditTransaction(c, 0, customer, Consts.SystemIdUser, "test", 50m));

			CustomerCreditBalance balance = CustomerCreditBalanceHelper.GetIdCustomerCreditBalance(c, customer, 0, true);
			Assert.Equal(50m, balance.CustomerCreditBalance);
			Assert.True(CustomerCreditBalanceHelper.PrePaidCustomerAllowPrice(c, customer, 0, 20m));
			Assert.False(CustomerCreditBalanceHelper.PrePaidCustomerAllowPrice(c, customer, 0, 60m));
			Assert.False(CustomerCreditBalanceHelper.PrePaidCustomerIsOverLimit(c, customer));
		}

		[Fact]
		public void Job34_NotAPrepaidCustomer_IsNeverAllowedAPrepaidPrice()
		{
			long c = NewClient("PrepaidNo"), customer = NewClient("AccountCustomer");
			CustomerCreditBalanceHelper.AddCustomerCreditTransaction(c, 0, customer, Consts.SystemIdUser, "test", 50m);

			Assert.False(CustomerCreditBalanceHelper.PrePaidCustomerAllowPrice(c, customer, 0, 1m));
		}

		[Fact]
		public void Job34_TopUpOfAConfiguredValue_EarnsItsBonus()
		{
			long c = NewClient("PrepaidBonus"), customer = NewClient("BonusCustomer", prepaid: true);
			ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetTopupLimited_Customer, JsonConvert.SerializeObject(new[] { new MerchantTopupLimitDto { ID = 1, Title = "Gold", CreditValue = 100m, BonusValue = 10m } }));

			CustomerCreditBalanceHelper.AddCustomerCreditTransaction(c, 0, customer, Consts.SystemIdUser, "gold", 100m);
			CustomerCreditBalanceHelper.AddCustomerCreditTransaction(c, 0, customer, Consts.SystemIdUser, "other", 30m);

			Assert.Equal(140m, CustomerCreditBalanceHelper.GetIdCustomerCreditBalance(c, customer, 0, true).CustomerCreditBalance);
		}

		[Fact]
		public void Job34_CardTopUpDeclinedByTheGateway_AddsNoCredit()
		{
			long c = NewClient("TopupDeclined"), customer = NewClient("TopupCustomer", prepaid: true);
			ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, JsonConvert.SerializeObject(new ClientMerchantConfigDto { MerchantApiType = MerchantApi.Braintree, MerchantId = "m", MerchantPublicKey = "p", MerchantPrivateKey = "k" }));
			var card = new ClientCard { IdClient = c, CustomerIdClient = customer, ClientCardStatus = (int)ClientCardStatus.ActivePrimary, ClientCardMerchantApiLimited = (int)MerchantApi.Braintree, ClientCardMerchantApiToken = "tok", ClientCardMerchantApiOverrideCustomer = "", ClientExpireDate = DateTime.Today.AddYears(2), ClientCardCreatedDate = DateTime.UtcNow };
			card.Save();

			ProcessCreditCardTopupResultDto result = CustomerCreditBalanceHelper.ProcessCreditCardTopup(c, customer, card.IdClientCard, 25m, Consts.SystemIdUser);

			Assert.False(result.Successful);
			Assert.True(result.IdInvoice > 0, result.ResultStr);
			Assert.StartsWith("Credit card payment failed", result.ResultStr);
			var invoice = new Invoice();
			invoice.LoadByPrimaryKey(result.IdInvoice);
			Assert.Equal((int)InvoiceType.CustomerPrepaidTopup, invoice.InvoiceType);
			Assert.NotEqual((int)InvoicePaymentStatus.PaidPendingExportCheck, invoice.InvoicePaymentStatus.GetValueOrDefault());
			var txns = new ClientCardTxnQuery();
			txns.Where(txns.IdInvoice == result.IdInvoice, txns.ClientCardTxnStatus == (int)ClientCardTxnStatus.Failed);
			Assert.Equal(1, txns.GetRecordCount());
			Assert.Equal(0m, CustomerCreditBalanceHelper.GetIdCustomerCreditBalance(c, customer, 0, true).CustomerCreditBalance);
		}

		#endregion

		#region 35 Card payment

		private static long NewMerchantClient(MerchantApi type, string account = "ABC0001", string password = "pw")
		{
			long c = NewClient("Merchant" + type);
			ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, JsonConvert.SerializeObject(new ClientMerchantConfigDto { MerchantApiType = type, MerchantAccountNumber = account, MerchantAccountPwd = password, MerchantTestAccount = true }));
			return c;
		}

		private static MerchantTransactionDto NewPayment()
		{
			return new MerchantTransactionDto { ValueInCents = 1050m, Currency = CurrencyType.AUD, CardNumber = "4444333322221111", Ccv = "123", ExireDate = new DateTime(2027, 3, 1), OrderNumber = "ORD35", TransactionUniqueID = "U35", TransactionType = MerchantTransactionType.Payment };
		}

		[Theory]
		[InlineData(MerchantApi.NAB, "NABTransactMessage")]
		[InlineData(MerchantApi.SecurePay, "SecurePayMessage")]
		public void Job35_SendPaymentRequest_PostsXmlToTheGatewayAndReadsTheApproval(MerchantApi type, string root)
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, GatewayXml(root, true))))
			{
				Consts.NABSettings.MerchantTestUrl = Consts.SecurePaySettings.MerchantTestUrl = gateway.Url + "xmlapi/payment";
				long c = NewMerchantClient(type);

				MerchantTransactionResultDto result = CreditCardProxy.SendPaymentRequest(c, NewPayment());

				Assert.True(CreditCardProxy.IsClientMerchantLinked(c));
				Assert.True(result.Result);
				Assert.Equal("T-900", result.ServerTxnID);
				Assert.Equal("m1", result.DortanixTxnID);
				string body = gateway.Requests.Single().Body;
				Assert.Contains("<" + root, body);
				Assert.Contains("<amount>1050</amount>", body);
				Assert.Contains("<cardNumber>4444333322221111</cardNumber>", body);
				Assert.Contains("<expiryDate>03/27</expiryDate>", body);
				Assert.Contains("<merchantID>ABC0001</merchantID>", body);
			}
		}

		[Fact]
		public void Job35_DeclinedByTheGateway_ReturnsItsText()
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, GatewayXml("NABTransactMessage", false))))
			{
				Consts.NABSettings.MerchantTestUrl = gateway.Url + "xmlapi/payment";

				MerchantTransactionResultDto result = CreditCardProxy.SendPaymentRequest(NewMerchantClient(MerchantApi.NAB), NewPayment());

				Assert.False(result.Result);
				Assert.Equal("Insufficient Funds", result.ErrorNote);
			}
		}

		[Fact]
		public void Job35_Westpac_PostsJsonInDollarsWithTheApiKey()
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(201, "{\"receiptNumber\":\"R35\",\"status\":\"Approved\",\"responseCode\":\"08\"}")))
			{
				Consts.WestpacSettings.MerchantTestUrl = gateway.Url + "rest/v1";
				long c = NewMerchantClient(MerchantApi.Westpac, "APIKEY", "SUPPLIER");

				MerchantTransactionResultDto result = CreditCardProxy.SendPaymentRequest(c, NewPayment());

				Assert.True(result.Result);
				Assert.Equal("R35", result.ServerTxnID);
				TakenRequest request = gateway.Requests.Single();
				Assert.Equal("/rest/v1/transactions", request.PathAndQuery);
				Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("APIKEY")), request.Headers["Authorization"]);
				var sent = JsonConvert.DeserializeObject<Dictionary<string, object>>(request.Body);
				Assert.Equal(10.5m, Convert.ToDecimal(sent["principalAmount"]));
				Assert.Equal("SUPPLIER", sent["supplierBusinessCode"]);
			}
		}

		[Fact]
		public void Job35_Braintree_DeclinesUnlessTheGatewayApproves()
		{
			long c = NewClient("Braintree");
			ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, JsonConvert.SerializeObject(new ClientMerchantConfigDto { MerchantApiType = MerchantApi.Braintree, MerchantId = "m", MerchantPublicKey = "p", MerchantPrivateKey = "k" }));
			var card = new ClientCard { IdClient = c, ClientCardStatus = (int)ClientCardStatus.ActivePrimary, ClientCardMerchantApiLimited = (int)MerchantApi.Braintree, ClientCardMerchantApiToken = "tok", ClientCardMerchantApiOverrideCustomer = "", ClientExpireDate = DateTime.Today.AddYears(2), ClientCardCreatedDate = DateTime.UtcNow };
			card.Save();
			MerchantTransactionDto payment = NewPayment();
			payment.IdClientCard = card.IdClientCard;

			MerchantTransactionResultDto declined = CreditCardProxy.SendPaymentRequest(c, payment);
			Braintree.BraintreeStandIn.SetApproving(true);
			MerchantTransactionResultDto approved;
			try { approved = CreditCardProxy.SendPaymentRequest(c, payment); }
			finally { Braintree.BraintreeStandIn.SetApproving(false); }

			Assert.True(CreditCardProxy.IsClientMerchantLinked(c));
			Assert.False(declined.Result);
			Assert.StartsWith("HARD_DECLINED", declined.ErrorNote);
			Assert.True(approved.Result);
			Assert.False(string.IsNullOrEmpty(approved.SettlementBatchId));
		}

		[Fact]
		public void Job35_NoGatewayOrTheSystemClient_TakesNoPayment()
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, GatewayXml("NABTransactMessage", true))))
			{
				Consts.NABSettings.MerchantTestUrl = gateway.Url;
				long unlinked = NewClient("NoMerchant");

				Assert.False(CreditCardProxy.IsClientMerchantLinked(unlinked));
				Assert.Null(CreditCardProxy.SendPaymentRequest(unlinked, NewPayment()));
				Assert.False(CreditCardProxy.IsClientMerchantLinked(NewMerchantClient(MerchantApi.NAB, "", "")));
				Assert.Null(CreditCardProxy.SendPaymentRequest(Consts.SystemIdClient, NewPayment()));
				Assert.Empty(gateway.Requests);
			}
		}

		#endregion

		#region 36 Billing the tenant

		private static DortanixRates Rates(long idClient)
		{
			var query = new DortanixRatesQuery();
			query.Where(query.IdClient == idClient);
			query.OrderBy(query.DortanixRateStartDate.Descending);
			var list = new DortanixRatesCollection();
			list.Load(query);
			return list.First();
		}

		[Fact]
		public void Job36_GetClientDortanixRates_MakesTheDefaultRateCardOnce()
		{
			long c = NewClient("Rates");

			DortanixRates first = DortaNixRateHelper.GetClientDortanixRates(c, DateTime.UtcNow.Date);
			DortanixRates second = DortaNixRateHelper.GetClientDortanixRates(c, DateTime.UtcNow.Date);

			Assert.Equal(first.IdDortanixRates, second.IdDortanixRates);
			Assert.Equal((int)DortanixRatesStatus.Active, first.DortanixRatesStatus);
			Assert.Equal(0m, first.DortanixWeeklyMin);
			Assert.True(first.DortanixSmsRate > 0);
			Assert.True(first.DortanixRateStartDate <= DateTime.Today);
		}

		[Fact]
		public void Job36_ApplySmsCredit_CreditsTheRateCardInForceToday()
		{
			long c = NewClient("SmsCredit");
			DortanixRates old = DortaNixRateHelper.GetClientDortanixRates(c, DateTime.UtcNow.Date);
			var current = new DortanixRates { IdClient = c, DortanixRateStartDate = DateTime.Today.AddDays(-7), DortanixRatesStatus = (int)DortanixRatesStatus.Active, DortanixSmsRate = 0.1m };
			current.Save();

			DortaNixRateHelper.ApplySmsCredit(c, 10m);

			Assert.Equal(10m, DortaNixRateHelper.GetClientDortanixRates(c, DateTime.UtcNow.Date).DortanixSmsBalance);
			var reloaded = new DortanixRates();
			reloaded.LoadByPrimaryKey(old.IdDortanixRates);
			Assert.Equal(0m, reloaded.DortanixSmsBalance.GetValueOrDefault());
		}

		/// <summary>A tenant signed up as the sign-up job makes one (a trial), then set to the status given.</summary>
		private static long NewTenant(string name, ClientSystemStatus status)
		{
			Client client = new ClientHelper().AddClient(0, name + " " + Guid.NewGuid().ToString("N").Substring(0, 6), name + "@x.test", 0, false);
			if (client.ClientSystemStatus != (int)status)
			{
				client.ClientSystemStatus = (int)status;
				client.Save();
			}
			return client.IdClient;
		}

		private static DortanixInvoice NewDortanixInvoice(long idClient, decimal total)
		{
			var card = new DortanixCard { IdClient = idClient, DortanixCardStatus = (int)MelnodexCardStatus.Active, DortanixCardNumber = DataAccess.Helpers.EncryptString("4444333322221111"), DortanixExpireDate = new DateTime(2027, 3, 1), DortanixCardType = (int)CreditCardType.Visa, DortanixCardCreatedDate = DateTime.UtcNow };
			card.Save();
			var invoice = new DortanixInvoice { IdClient = idClient, DortanixInvoiceNumber = "DN36-" + idClient, DortanixInvoiceDate = DateTime.Today, DortanixInvoiceStatus = (int)DortanixInvoiceStatus.Approved, DortanixInvoiceGrandTotal = total, DortanixPaidTotal = 0m, DortanixInvoiceComment = "Weekly usage", DortanixInvoiceCurrency = (int)CurrencyType.AUD };
			invoice.Save();
			return invoice;
		}

		private static Client LoadClient(long idClient)
		{
			var client = new Client();
			client.LoadByPrimaryKey(idClient);
			return client;
		}

		[Fact]
		public void Job36_PaidInvoice_CompletesItAndEnablesTheTrialClient()
		{
			using (var nab = new LocalHttp(r => Tuple.Create(200, GatewayXml("NABTransactMessage", true))))
			{
				Consts.NABSettings.MerchantUrl = nab.Url + "xmlapi/payment";
				long c = NewTenant("Tenant", ClientSystemStatus.Trial);
				DortanixInvoice invoice = NewDortanixInvoice(c, 49.95m);

				DortanixInvoicePaymentResult result = DortanixInvoiceHelper.ProcessInvoicePayment(invoice, Consts.SystemIdUser);

				Assert.True(result.Success);
				Assert.Equal((int)DortanixInvoiceStatus.Completed, invoice.DortanixInvoiceStatus);
				Assert.Equal(49.95m, invoice.DortanixPaidTotal);
				Assert.Equal((int)ClientSystemStatus.Enabled, LoadClient(c).ClientSystemStatus);
				Assert.Contains("<amount>4995</amount>", nab.Requests.Single().Body);
			}
		}

		[Theory]
		[InlineData(false, ClientSystemStatus.Trial, ClientSystemStatus.Trial)]
		[InlineData(true, ClientSystemStatus.Cancelled, ClientSystemStatus.Cancelled)]
		public void Job36_DeclinedPaymentOrCancelledClient_LeavesTheStatus(bool approved, ClientSystemStatus before, ClientSystemStatus after)
		{
			using (var nab = new LocalHttp(r => Tuple.Create(200, GatewayXml("NABTransactMessage", approved))))
			{
				Consts.NABSettings.MerchantUrl = nab.Url + "xmlapi/payment";
				long c = NewTenant("TenantGate", before);
				DortanixInvoice invoice = NewDortanixInvoice(c, 20m);

				DortanixInvoicePaymentResult result = DortanixInvoiceHelper.ProcessInvoicePayment(invoice, Consts.SystemIdUser);

				Assert.Equal(approved, result.Success);
				Assert.Equal((int)after, LoadClient(c).ClientSystemStatus);
				var txns = new DortanixMerchantTxnQuery();
				txns.Where(txns.IdDortanixInvoice == invoice.IdDortanixInvoice, txns.DortanixMerchantStatus == (int)(approved ? MelnodexMerchantTxnStatus.Success : MelnodexMerchantTxnStatus.Failed));
				Assert.Equal(1, txns.GetRecordCount());
			}
		}

		[Fact]
		public void Job36_NoCardOnFile_ChargesNothing()
		{
			long c = NewTenant("TenantNoCard", ClientSystemStatus.Trial);
			var invoice = new DortanixInvoice { IdClient = c, DortanixInvoiceNumber = "DN36N", DortanixInvoiceGrandTotal = 10m, DortanixInvoiceStatus = (int)DortanixInvoiceStatus.Approved, DortanixInvoiceComment = "" };
			invoice.Save();

			DortanixInvoicePaymentResult result = DortanixInvoiceHelper.ProcessInvoicePayment(invoice, Consts.SystemIdUser);

			Assert.False(result.Success);
			Assert.Equal("No active credit card found on file", result.Notes);
			Assert.Equal((int)ClientSystemStatus.Trial, LoadClient(c).ClientSystemStatus);
		}

		[Fact]
		public void Job36_PaidSmsInvoice_CreditsTheSmsBalance()
		{
			using (var nab = new LocalHttp(r => Tuple.Create(200, GatewayXml("NABTransactMessage", true))))
			{
				Consts.NABSettings.MerchantUrl = nab.Url + "xmlapi/payment";
				long c = NewTenant("TenantSms", ClientSystemStatus.Trial);
				decimal before = DortaNixRateHelper.GetClientDortanixRates(c, DateTime.UtcNow.Date).DortanixSmsBalance.GetValueOrDefault();
				DortanixInvoice invoice = NewDortanixInvoice(c, 33m);
				invoice.DortanixInvoiceComment = "Manual " + Consts.InvoiceCommentSmsEndsWith;
				invoice.DortanixInvoiceApplySmsCreditWhenPaid = true;
				invoice.Save();

				DortanixInvoiceHelper.ProcessInvoicePayment(invoice, Consts.SystemIdUser);
				DortanixInvoiceHelper.ProcessInvoicePayment(invoice, Consts.SystemIdUser);

				Assert.Equal(before + 33m, Rates(c).DortanixSmsBalance);
				Assert.False(invoice.DortanixInvoiceApplySmsCreditWhenPaid);
			}
		}

		#endregion
	}
}
