/*
 * Drives the accounting-transfer, card-payment, prepaid-credit and tenant-billing helpers against
 * the test database, then checks the rows, requests, mails and balances they leave. Gateways are
 * LocalHttp listeners: each answers every request with the status and body its handler returns and
 * records the request. Mail goes to a LocalSmtp sink, and Xero calls go to the in-process
 * XeroCoreApi, whose ledger the tests read back. Gateway URLs are static settings on Consts, so
 * each test points them at its own listener before calling. Each test makes its own clients
 * through JobData.
 */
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
	/// <summary>Accounting transfer (MYOB at a local listener), prepaid credit, card payments and billing the tenant.</summary>
	[Collection("Database")]
	public class AccountingPaymentJobsTests
	{
		public AccountingPaymentJobsTests(DatabaseFixture database)
		{
		}

		/// <summary>
		/// Saves a second time: the client is made first and only then flagged prepaid, which the
		/// prepaid-price checks require.
		/// </summary>
		private static long NewPrepaidCustomer(string name)
		{
			Client customer = JobData.NewClient(name, true);
			customer.CustomerIsPrePaid = true;
			customer.Save();
			return customer.IdClient;
		}

		/// <summary>
		/// Builds a gateway reply under the given root element. The test compares the message id m1
		/// and transaction id T-900 with the result fields, and approved switches both the approved
		/// flag and the response text that a decline reports.
		/// </summary>
		private static string GatewayXml(string root, bool approved)
		{
			return "<" + root + "><MessageInfo><messageID>m1</messageID></MessageInfo><Payment><TxnList count=\"1\"><Txn ID=\"1\">" +
				"<txnID>T-900</txnID><approved>" + (approved ? "Yes" : "No") + "</approved><responseText>" + (approved ? "Approved" : "Insufficient Funds") + "</responseText>" +
				"</Txn></TxnList></Payment></" + root + ">";
		}

		#region Accounting transfer (MYOB)

		/// <summary>
		/// Fixed ids let requests and replies be matched. The company file id appears in the
		/// expected paths, and the account and tax ids are stored on each package.
		/// </summary>
		private const string CompanyId = "c0ffee00-0000-0000-0000-000000000033";
		private const string CustomerUid = "11111111-2222-3333-4444-555555555555";
		private const string AccountUid = "aaaaaaaa-0000-0000-0000-000000000001";
		private const string TaxUid = "bbbbbbbb-0000-0000-0000-000000000001";

		/// <summary>
		/// The location is the listener URL plus AccountRight. The password is empty, so the
		/// company-file header is built from the user name and a colon alone.
		/// </summary>
		private static AccountPackage NewMyob(long idClient, string url)
		{
			var package = new AccountPackage { IdClient = idClient, AccountPackageType = (int)AccountPackageType.Myob, AccountPackageLocation = url + "AccountRight", AccountPackageCompanyId = CompanyId,
				AccountPackageUserName = "Administrator", AccountPackagePassword = "", AccountPackageToken = "", AccountPackageRefreshToken = "", AccountPackageIncomeAccountId = AccountUid, AccountPackageTaxId = TaxUid };
			package.Save();
			return package;
		}

		/// <summary>
		/// Totals include tax at one eleventh: 110 gives tax 10 and base 100, and -55 gives tax -5
		/// and base -50.
		/// </summary>
		private static Invoice NewInvoice(long idClient, string number, decimal total)
		{
			var invoice = new Invoice { IdClient = idClient, InvoiceNumber = number, InvoiceDate = new DateTime(2024, 3, 1), InvoiceDueDate = new DateTime(2024, 3, 15), InvoiceGrandTotal = total, InvoiceTaxTotal = total / 11m, InvoiceBaseTotal = total - total / 11m, InvoiceCreatedDate = DateTime.UtcNow };
			invoice.Save();
			return invoice;
		}

		[Fact]
		public void GetAllAccountCodes_ReadsTheCompanyFileAccounts()
		{
			// One account row. The code title is expected to join DisplayID and Name with a dash
			// between them.
			const string accounts = "{\"Items\":[{\"UID\":\"" + AccountUid + "\",\"DisplayID\":\"4-1000\",\"Name\":\"Freight income\"}]}";
			using (var myob = new LocalHttp(r => Tuple.Create(200, accounts)))
			{
				AccountPackage package = NewMyob(JobData.NewClient("Myob").IdClient, myob.Url);

				List<AccountCodeDto> codes = AccountingProxy.GetAllAccountCodes(package);

				Assert.Equal(AccountUid, codes.Single().AccountId);
				Assert.Equal("4-1000 - Freight income", codes.Single().AccountCodeTitle);
				// The listener records each request, and reading the codes has to make exactly
				// one.
				TakenRequest request = myob.Requests.Single();
				Assert.StartsWith("/accountright/accountright/" + CompanyId + "/GeneralLedger/Account/", request.PathAndQuery);
				// The company-file header is the Base64 of user name, colon and password, and the
				// password here is empty.
				Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("Administrator:")), request.Headers["x-myobapi-cftoken"]);
			}
		}

		[Fact]
		public void CompanyFileRefusesTheUser_ReportsMissingPermissions()
		{
			// Every request gets a 403 with no body. The call is expected to return a single entry
			// flagged for failed permissions, not to throw.
			using (var myob = new LocalHttp(r => Tuple.Create(403, "")))
			{
				AccountPackage package = NewMyob(JobData.NewClient("MyobForbidden").IdClient, myob.Url);

				Assert.True(AccountingProxy.GetAllAccountCodes(package).Single().FailedPermissions);
			}
		}

		[Fact]
		public void TransferIncomeInvoice_PostsTheSaleAndReturnsItsId()
		{
			const string saleUid = "99999999-0000-0000-0000-000000000033";
			bool posted = false;
			// Until a POST arrives, every lookup returns no items; after it, lookups return the
			// sale with saleUid. The returned id can therefore come only from a lookup made after
			// posting.
			using (var myob = new LocalHttp(r =>
			{
				if (r.Method == "POST") { posted = true; return Tuple.Create(201, ""); }
				return Tuple.Create(200, posted ? "{\"Items\":[{\"UID\":\"" + saleUid + "\",\"Number\":\"INV33\",\"TotalAmount\":110.02,\"Customer\":{\"UID\":\"" + CustomerUid + "\"}}]}" : "{\"Items\":[]}");
			}))
			{
				long c = JobData.NewClient("MyobSale").IdClient;
				AccountPackage package = NewMyob(c, myob.Url);

				// No line items are passed, so the sale is expected to carry one line for the
				// whole 110 on the package's income account.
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
		public void InvoiceAlreadyInTheCompanyFile_IsNotPostedAgain()
		{
			// Every lookup already lists an invoice numbered INV33B, so the transfer is expected
			// to stop after the lookup and never post.
			using (var myob = new LocalHttp(r => Tuple.Create(200, "{\"Items\":[{\"UID\":\"" + CustomerUid + "\",\"Number\":\"INV33B\",\"TotalAmount\":50,\"Customer\":{\"UID\":\"" + CustomerUid + "\"}}]}")))
			{
				long c = JobData.NewClient("MyobTwice").IdClient;

				InvoiceInsertResultDto result = AccountingProxy.TransferIncomeInvoice(NewMyob(c, myob.Url), NewInvoice(c, "INV33B", 50m), CustomerUid, new List<InvoiceLineItemDto>());

				Assert.True(result.AlreadyExisted);
				Assert.DoesNotContain(myob.Requests, r => r.Method == "POST");
			}
		}

		#endregion

		#region Accounting transfer (Xero)

		/// <summary>
		/// Contact id sent with each Xero document. XeroCoreApi.Validate refuses a document whose
		/// contact is missing or has an empty id.
		/// </summary>
		private const string XeroContact = "c0ffee00-0000-0000-0000-0000000000e0";

		/// <summary>A Xero package holding an access token for its own id, as the sign-in flow leaves it in the token store.</summary>
		private static AccountPackage NewXero(long idClient, bool withToken = true)
		{
			var package = new AccountPackage { IdClient = idClient, AccountPackageType = (int)AccountPackageType.Xero, AccountPackageLocation = "", AccountPackageCompanyId = "", AccountPackageUserName = "",
				AccountPackagePassword = "", AccountPackageToken = "", AccountPackageRefreshToken = "", AccountPackageIncomeAccountId = "200", AccountPackageExpenseAccountId = "400", AccountPackageTaxId = "OUTPUT",
				AccountPackageStatus = (int)AccountPackageStatus.Active, AccountPackageCreatedDate = DateTime.UtcNow, AccountPackageCreatedIdUser = Consts.SystemIdUser };
			package.Save();
			// The token's user id is the package id as text. Without it, XeroCoreApi.Open throws
			// with a No access token message, which the no-token test expects to see in the
			// result.
			if (withToken)
				new DortaNix.Common.Accounting.Xeroo.Dto.MemoryAccessTokenStore().Add(new Xero.Api.Infrastructure.OAuth.Token { UserId = package.IdAccountPackage.ToString() });
			return package;
		}

		private static FileLocationDto NewPdf(string name)
		{
			// The file is made for the current user and holds only a PDF header, enough bytes for
			// an upload.
			var file = new FileLocationDto(UserSecurityDto.GetCurrentUser(), name);
			System.IO.File.WriteAllBytes(file.FullPath, Encoding.ASCII.GetBytes("%PDF-1.4"));
			return file;
		}

		[Fact]
		public void Xero_TransferIncomeInvoice_PostsTaxExclusiveLinesAndFindsItAgain()
		{
			long c = JobData.NewClient("XeroSale").IdClient;
			AccountPackage package = NewXero(c);
			Invoice invoice = NewInvoice(c, "XINV33", 110m);

			// 110 including tax is sent as one tax-exclusive line of 100 with tax 10. Their sum
			// equals the total that XeroCoreApi.Validate checks.
			InvoiceInsertResultDto result = AccountingProxy.TransferIncomeInvoice(package, invoice, XeroContact, new List<InvoiceLineItemDto>());
			// The second transfer of the same invoice is expected to find the first and report
			// AlreadyExisted with the same id. The single invoice in the ledger below confirms
			// nothing was posted twice.
			InvoiceInsertResultDto again = AccountingProxy.TransferIncomeInvoice(package, invoice, XeroContact, new List<InvoiceLineItemDto>());
			// A positive amount sends the PDF against an invoice, and the ledger refuses an
			// attachment for an id it has not kept.
			UploadInvoicePdfResultDto upload = AccountingProxy.UploadInvoicePdf(package, NewPdf("XINV33.pdf"), result.AccountPackageInvoiceId, 110m);

			Assert.True(result.Success, result.ErrorMsg);
			Assert.True(again.AlreadyExisted);
			Assert.Equal(result.AccountPackageInvoiceId, again.AccountPackageInvoiceId);
			Assert.Empty(upload.ErrorMsg);
			// The ledger is read back through the same helper. Find returns copies, so these
			// assertions cannot change what is kept.
			Xero.Api.Core.Model.Invoice sent = DortaNix.Common.Accounting.Xeroo.XeroApiHelper.CoreApi(package.IdAccountPackage).Invoices.Find().Single();
			Assert.Equal(Xero.Api.Core.Model.Types.InvoiceType.AccRec, sent.Type);
			Assert.Equal(110m, sent.Total);
			Assert.Equal(100m, sent.SubTotal);
			Assert.Equal(100m, sent.LineItems.Single().LineAmount);
			Assert.Equal(10m, sent.LineItems.Single().TaxAmount);
			Assert.Equal("200", sent.LineItems.Single().AccountCode);
		}

		[Fact]
		public void Xero_TransferExpenseInvoice_PostsABillOnTheGivenLines()
		{
			long c = JobData.NewClient("XeroBill").IdClient;
			AccountPackage package = NewXero(c);
			// GrandTotal includes tax on each line: 66 less 6 gives 60, and 44 less 4 gives 40.
			// The first line has no account code and is expected to take the package's expense
			// account 400, while the second keeps its 410.
			var lines = new List<InvoiceLineItemDto> { new InvoiceLineItemDto { Description = "Linehaul", GrandTotal = 66m, TaxTotal = 6m }, new InvoiceLineItemDto { Description = "Fuel", AccountCode = "410", GrandTotal = 44m, TaxTotal = 4m } };

			InvoiceInsertResultDto result = AccountingProxy.TransferExpenseInvoice(package, NewInvoice(c, "XBILL33", 110m), XeroContact, lines);

			Assert.True(result.Success, result.ErrorMsg);
			Xero.Api.Core.Model.Invoice sent = DortaNix.Common.Accounting.Xeroo.XeroApiHelper.CoreApi(package.IdAccountPackage).Invoices.Find().Single();
			Assert.Equal(Xero.Api.Core.Model.Types.InvoiceType.AccPay, sent.Type);
			Assert.Equal(result.AccountPackageInvoiceId, sent.Id.ToString());
			Assert.Equal(new decimal?[] { 60m, 40m }, sent.LineItems.Select(l => l.LineAmount));
			Assert.Equal(new[] { "400", "410" }, sent.LineItems.Select(l => l.AccountCode));
		}

		[Fact]
		public void Xero_NegativeIncomeInvoice_GoesAsACreditNoteWithItsPdf()
		{
			long c = JobData.NewClient("XeroCredit").IdClient;
			AccountPackage package = NewXero(c);

			// A negative total goes out as a credit note with positive amounts: -55 becomes a
			// total of 55, one line of 50 and tax 5, and no invoice is made.
			InvoiceInsertResultDto result = AccountingProxy.TransferIncomeInvoice(package, NewInvoice(c, "XCN33", -55m), XeroContact, new List<InvoiceLineItemDto>());

			var api = DortaNix.Common.Accounting.Xeroo.XeroApiHelper.CoreApi(package.IdAccountPackage);
			Xero.Api.Core.Model.CreditNote note = api.CreditNotes.Find().Single();
			Assert.Empty(api.Invoices.Find());
			Assert.True(result.Success, result.ErrorMsg);
			Assert.Equal(55m, note.Total);
			Assert.Equal(50m, note.LineItems.Single().LineAmount);
			Assert.Equal(5m, note.LineItems.Single().TaxAmount);
			Assert.Equal(note.Id.ToString(), result.AccountPackageInvoiceId);
			// The sign of the amount picks the attachment type. -55 attaches to the credit note,
			// while 55 looks the same id up among invoices, does not find it, and gets the
			// ledger's No Invoices document error.
			Assert.Empty(AccountingProxy.UploadInvoicePdf(package, NewPdf("XCN33.pdf"), note.Id.ToString(), -55m).ErrorMsg);
			Assert.Contains("No Invoices document", AccountingProxy.UploadInvoicePdf(package, NewPdf("XCN33b.pdf"), note.Id.ToString(), 55m).ErrorMsg);
		}

		[Fact]
		public void Xero_WithoutAnAccessToken_NothingIsPosted()
		{
			long c = JobData.NewClient("XeroNoToken").IdClient;
			AccountPackage package = NewXero(c, withToken: false);

			// The exception from the ledger is expected to come back as the result's message, not
			// escape the call.
			InvoiceInsertResultDto result = AccountingProxy.TransferIncomeInvoice(package, NewInvoice(c, "XNT33", 110m), XeroContact, new List<InvoiceLineItemDto>());

			Assert.False(result.Success);
			Assert.Contains("No access token", result.ErrorMsg);
		}

		[Fact]
		public void Xero_PaymentHistoryIsNotOffered()
		{
			long c = JobData.NewClient("XeroHistory").IdClient;

			// Payment history for a Xero package is expected to fail with a message naming
			// NotSupportedException, not to throw.
			InvoicePaymentHistoryResultDto result = AccountingProxy.InvoicePaymentHistory(NewXero(c), NewInvoice(c, "XPH33", 110m), XeroContact);

			Assert.False(result.Success);
			Assert.Contains("NotSupportedException", result.ErrorMsg);
		}

		#endregion

		#region Prepaid credit

		[Fact]
		public void TopUp_RaisesTheBalanceThatPricesAreCheckedAgainst()
		{
			long c = JobData.NewClient("Prepaid").IdClient, customer = NewPrepaidCustomer("PrepaidCustomer");

			// A top-up of 50 with no card involved. A price is allowed only up to the balance, so
			// 20 passes and 60 fails, and the customer is not over its limit.
			Assert.True(CustomerCreditBalanceHelper.AddCustomerCreditTransaction(c, 0, customer, Consts.SystemIdUser, "test", 50m));

			CustomerCreditBalance balance = CustomerCreditBalanceHelper.GetIdCustomerCreditBalance(c, customer, 0, true);
			Assert.Equal(50m, balance.CustomerCreditBalance);
			Assert.True(CustomerCreditBalanceHelper.PrePaidCustomerAllowPrice(c, customer, 0, 20m));
			Assert.False(CustomerCreditBalanceHelper.PrePaidCustomerAllowPrice(c, customer, 0, 60m));
			Assert.False(CustomerCreditBalanceHelper.PrePaidCustomerIsOverLimit(c, customer));
		}

		[Fact]
		public void NotAPrepaidCustomer_IsNeverAllowedAPrepaidPrice()
		{
			long c = JobData.NewClient("PrepaidNo").IdClient, customer = JobData.NewClient("AccountCustomer").IdClient;
			// Credit is offered, but the customer is not flagged prepaid, so even a price of 1 is
			// refused.
			CustomerCreditBalanceHelper.AddCustomerCreditTransaction(c, 0, customer, Consts.SystemIdUser, "test", 50m);

			Assert.False(CustomerCreditBalanceHelper.PrePaidCustomerAllowPrice(c, customer, 0, 1m));
		}

		[Fact]
		public void TopUpOfAConfiguredValue_EarnsItsBonus()
		{
			long c = JobData.NewClient("PrepaidBonus").IdClient, customer = NewPrepaidCustomer("BonusCustomer");
			// One top-up level: a credit of exactly 100 earns a bonus of 10. Adding 100 and then
			// 30 gives 100 + 10 + 30 = 140, so the 30 earns nothing.
			ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetTopupLimited_Customer, JsonConvert.SerializeObject(new[] { new MerchantTopupLimitDto { ID = 1, Title = "Gold", CreditValue = 100m, BonusValue = 10m } }));

			CustomerCreditBalanceHelper.AddCustomerCreditTransaction(c, 0, customer, Consts.SystemIdUser, "gold", 100m);
			CustomerCreditBalanceHelper.AddCustomerCreditTransaction(c, 0, customer, Consts.SystemIdUser, "other", 30m);

			Assert.Equal(140m, CustomerCreditBalanceHelper.GetIdCustomerCreditBalance(c, customer, 0, true).CustomerCreditBalance);
		}

		[Fact]
		public void CardTopUpDeclinedByTheGateway_AddsNoCredit()
		{
			long c = JobData.NewClient("TopupDeclined").IdClient, customer = NewPrepaidCustomer("TopupCustomer");
			// The merchant config names Braintree, whose calls decline unless approving is
			// switched on, and this test leaves it off.
			ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, JsonConvert.SerializeObject(new ClientMerchantConfigDto { MerchantApiType = MerchantApi.Braintree, MerchantId = "m", MerchantPublicKey = "p", MerchantPrivateKey = "k" }));
			var card = new ClientCard { IdClient = c, CustomerIdClient = customer, ClientCardStatus = (int)ClientCardStatus.ActivePrimary, ClientCardMerchantApiLimited = (int)MerchantApi.Braintree, ClientCardMerchantApiToken = "tok", ClientCardMerchantApiOverrideCustomer = "", ClientExpireDate = DateTime.Today.AddYears(2), ClientCardCreatedDate = DateTime.UtcNow };
			card.Save();

			// On a decline, an invoice of the prepaid top-up type is still made and a failed card
			// transaction is recorded against it. The invoice is not marked paid, and the balance
			// stays 0.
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

		[Fact]
		public void CardTopUpApproved_PaysTheInvoiceAndCreditsTheBalance()
		{
			long c = JobData.NewClient("TopupApproved").IdClient, customer = NewPrepaidCustomer("TopupPaid");
			ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, JsonConvert.SerializeObject(new ClientMerchantConfigDto { MerchantApiType = MerchantApi.Braintree, MerchantId = "m", MerchantPublicKey = "p", MerchantPrivateKey = "k" }));
			var card = new ClientCard { IdClient = c, CustomerIdClient = customer, ClientCardStatus = (int)ClientCardStatus.ActivePrimary, ClientCardMerchantApiLimited = (int)MerchantApi.Braintree, ClientCardMerchantApiToken = "tok", ClientCardMerchantApiOverrideCustomer = "", ClientExpireDate = DateTime.Today.AddYears(2), ClientCardCreatedDate = DateTime.UtcNow };
			card.Save();

			ProcessCreditCardTopupResultDto result;
			// Approving is process-wide state, so it is turned off again in finally, even if the
			// call throws, for the tests that expect a decline.
			Braintree.BraintreeStandIn.SetApproving(true);
			try { result = CustomerCreditBalanceHelper.ProcessCreditCardTopup(c, customer, card.IdClientCard, 25m, Consts.SystemIdUser); }
			finally { Braintree.BraintreeStandIn.SetApproving(false); }

			Assert.True(result.Successful, result.ResultStr);
			var invoice = new Invoice();
			invoice.LoadByPrimaryKey(result.IdInvoice);
			Assert.Equal((int)InvoicePaymentStatus.PaidPendingExportCheck, invoice.InvoicePaymentStatus);
			Assert.Equal(invoice.InvoiceGrandTotal, invoice.InvoicePaymentAmount);
			// The grand total is at least the 25 asked for. The card transaction, the invoice
			// payment and the credited balance are all checked against that grand total, not
			// against 25.
			Assert.True(invoice.InvoiceGrandTotal >= 25m);
			var txns = new ClientCardTxnQuery();
			txns.Where(txns.IdInvoice == result.IdInvoice, txns.ClientCardTxnStatus == (int)ClientCardTxnStatus.Success, txns.ClientCardTxnAmount == invoice.InvoiceGrandTotal);
			Assert.Equal(1, txns.GetRecordCount());
			Assert.Equal(invoice.InvoiceGrandTotal, CustomerCreditBalanceHelper.GetIdCustomerCreditBalance(c, customer, 0, true).CustomerCreditBalance);
		}

		#endregion

		#region Card payment

		/// <summary>
		/// Each call makes a new client whose merchant config names the gateway, account number and
		/// password, flagged as a test account. The tests that use it point the gateway's test URL
		/// at their listener.
		/// </summary>
		private static long NewMerchantClient(MerchantApi type, string account = "ABC0001", string password = "pw")
		{
			long c = JobData.NewClient("Merchant" + type).IdClient;
			ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, JsonConvert.SerializeObject(new ClientMerchantConfigDto { MerchantApiType = type, MerchantAccountNumber = account, MerchantAccountPwd = password, MerchantTestAccount = true }));
			return c;
		}

		private static MerchantTransactionDto NewPayment()
		{
			// 1050 cents goes out as 1050 to the XML gateways and as 10.5 dollars to the JSON one.
			return new MerchantTransactionDto { ValueInCents = 1050m, Currency = CurrencyType.AUD, CardNumber = "4444333322221111", Ccv = "123", ExireDate = new DateTime(2027, 3, 1), OrderNumber = "ORD35", TransactionUniqueID = "U35", TransactionType = MerchantTransactionType.Payment };
		}

		[Theory]
		[InlineData(MerchantApi.NAB, "NABTransactMessage")]
		[InlineData(MerchantApi.SecurePay, "SecurePayMessage")]
		public void SendPaymentRequest_PostsXmlToTheGatewayAndReadsTheApproval(MerchantApi type, string root)
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, GatewayXml(root, true))))
			{
				// Both gateways' test URLs point at this listener, so either case of the theory
				// posts here.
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
				// The expiry is sent as two-digit month, slash, two-digit year.
				Assert.Contains("<expiryDate>03/27</expiryDate>", body);
				Assert.Contains("<merchantID>ABC0001</merchantID>", body);
			}
		}

		[Theory]
		[InlineData(MerchantApi.NAB, "NABTransactMessage")]
		[InlineData(MerchantApi.SecurePay, "SecurePayMessage")]
		public void ServerCultureWithOtherSeparators_SendsTheSameAmountAndExpiry(MerchantApi type, string root)
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, GatewayXml(root, true))))
			{
				Consts.NABSettings.MerchantTestUrl = Consts.SecurePaySettings.MerchantTestUrl = gateway.Url + "xmlapi/payment";
				long c = NewMerchantClient(type);
				if (c == Consts.SystemIdClient)
					c = NewMerchantClient(type); // in a fresh database the first client made is the system's
				var culture = System.Globalization.CultureInfo.CurrentCulture;
				// German culture uses a comma for decimals and dots between date parts, and the
				// amount and expiry text must not change.
				System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
				try { CreditCardProxy.SendPaymentRequest(c, NewPayment()); }
				finally { System.Globalization.CultureInfo.CurrentCulture = culture; }

				string body = gateway.Requests.Single().Body;
				Assert.Contains("<amount>1050</amount>", body);
				Assert.Contains("<expiryDate>03/27</expiryDate>", body);
			}
		}

		[Fact]
		public void DeclinedByTheGateway_ReturnsItsText()
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, GatewayXml("NABTransactMessage", false))))
			{
				Consts.NABSettings.MerchantTestUrl = gateway.Url + "xmlapi/payment";

				MerchantTransactionResultDto result = CreditCardProxy.SendPaymentRequest(NewMerchantClient(MerchantApi.NAB), NewPayment());

				// A declined reply sets Result to false and copies the gateway's response text
				// into ErrorNote.
				Assert.False(result.Result);
				Assert.Equal("Insufficient Funds", result.ErrorNote);
			}
		}

		[Fact]
		public void Westpac_PostsJsonInDollarsWithTheApiKey()
		{
			// Status 201 with an Approved body. The receipt number is expected back as the server
			// transaction id.
			using (var gateway = new LocalHttp(r => Tuple.Create(201, "{\"receiptNumber\":\"R35\",\"status\":\"Approved\",\"responseCode\":\"08\"}")))
			{
				Consts.WestpacSettings.MerchantTestUrl = gateway.Url + "rest/v1";
				long c = NewMerchantClient(MerchantApi.Westpac, "APIKEY", "SUPPLIER");

				MerchantTransactionResultDto result = CreditCardProxy.SendPaymentRequest(c, NewPayment());

				Assert.True(result.Result);
				Assert.Equal("R35", result.ServerTxnID);
				TakenRequest request = gateway.Requests.Single();
				Assert.Equal("/rest/v1/transactions", request.PathAndQuery);
				// Basic authorisation is built from the account number alone, and the password
				// setting is sent as the supplier business code.
				Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("APIKEY")), request.Headers["Authorization"]);
				var sent = JsonConvert.DeserializeObject<Dictionary<string, object>>(request.Body);
				// Cents are converted to dollars: 1050 becomes 10.5.
				Assert.Equal(10.5m, Convert.ToDecimal(sent["principalAmount"]));
				Assert.Equal("SUPPLIER", sent["supplierBusinessCode"]);
			}
		}

		[Fact]
		public void Braintree_DeclinesUnlessTheGatewayApproves()
		{
			long c = JobData.NewClient("Braintree").IdClient;
			ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, JsonConvert.SerializeObject(new ClientMerchantConfigDto { MerchantApiType = MerchantApi.Braintree, MerchantId = "m", MerchantPublicKey = "p", MerchantPrivateKey = "k" }));
			// The payment below names this saved card by id.
			var card = new ClientCard { IdClient = c, ClientCardStatus = (int)ClientCardStatus.ActivePrimary, ClientCardMerchantApiLimited = (int)MerchantApi.Braintree, ClientCardMerchantApiToken = "tok", ClientCardMerchantApiOverrideCustomer = "", ClientExpireDate = DateTime.Today.AddYears(2), ClientCardCreatedDate = DateTime.UtcNow };
			card.Save();
			MerchantTransactionDto payment = NewPayment();
			payment.IdClientCard = card.IdClientCard;

			// The first call runs with approving off and must decline with HARD_DECLINED. The
			// second runs with it on and must approve with a settlement batch id.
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
		public void NoGatewayOrTheSystemClient_TakesNoPayment()
		{
			using (var gateway = new LocalHttp(r => Tuple.Create(200, GatewayXml("NABTransactMessage", true))))
			{
				// No case below may reach the listener. A client with no merchant config, or the
				// system client, gets a null result, and empty account details leave a client
				// unlinked.
				Consts.NABSettings.MerchantTestUrl = gateway.Url;
				long unlinked = JobData.NewClient("NoMerchant").IdClient;

				Assert.False(CreditCardProxy.IsClientMerchantLinked(unlinked));
				Assert.Null(CreditCardProxy.SendPaymentRequest(unlinked, NewPayment()));
				Assert.False(CreditCardProxy.IsClientMerchantLinked(NewMerchantClient(MerchantApi.NAB, "", "")));
				Assert.Null(CreditCardProxy.SendPaymentRequest(Consts.SystemIdClient, NewPayment()));
				Assert.Empty(gateway.Requests);
			}
		}

		#endregion

		#region Billing the tenant

		/// <summary>
		/// Newest rate card by start date. First throws if the client has none.
		/// </summary>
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
		public void GetClientDortanixRates_MakesTheDefaultRateCardOnce()
		{
			long c = JobData.NewClient("Rates").IdClient;

			// Two calls for the same day must return the same card: the first makes the default
			// card and the second finds it.
			DortanixRates first = DortaNixRateHelper.GetClientDortanixRates(c, DateTime.UtcNow.Date);
			DortanixRates second = DortaNixRateHelper.GetClientDortanixRates(c, DateTime.UtcNow.Date);

			Assert.Equal(first.IdDortanixRates, second.IdDortanixRates);
			Assert.Equal((int)DortanixRatesStatus.Active, first.DortanixRatesStatus);
			Assert.Equal(0m, first.DortanixWeeklyMin);
			Assert.True(first.DortanixSmsRate > 0);
			Assert.True(first.DortanixRateStartDate <= DateTime.Today);
		}

		[Fact]
		public void ApplySmsCredit_CreditsTheRateCardInForceToday()
		{
			long c = JobData.NewClient("SmsCredit").IdClient;
			DortanixRates old = DortaNixRateHelper.GetClientDortanixRates(c, DateTime.UtcNow.Date);
			// A newer active card started a week ago. The credit of 10 is expected on it, while
			// the older default card keeps a zero SMS balance.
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
			// Saved again only when the status after sign-up differs from the one wanted.
			Client client = JobData.NewClient(name, true);
			if (client.ClientSystemStatus != (int)status)
			{
				client.ClientSystemStatus = (int)status;
				client.Save();
			}
			return client.IdClient;
		}

		private static DortanixInvoice NewDortanixInvoice(long idClient, decimal total)
		{
			// An active card with an encrypted number, plus an approved, unpaid AUD invoice whose
			// number the client id makes unique.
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
		public void PaidInvoice_CompletesItAndEnablesTheTrialClient()
		{
			using (var nab = new LocalHttp(r => Tuple.Create(200, GatewayXml("NABTransactMessage", true))))
			{
				// Tenant billing reads the live merchant URL setting, not the test URL used for
				// client payments.
				Consts.NABSettings.MerchantUrl = nab.Url + "xmlapi/payment";
				long c = NewTenant("Tenant", ClientSystemStatus.Trial);
				DortanixInvoice invoice = NewDortanixInvoice(c, 49.95m);

				DortanixInvoicePaymentResult result = DortanixInvoiceHelper.ProcessInvoicePayment(invoice, Consts.SystemIdUser);

				Assert.True(result.Success);
				Assert.Equal((int)DortanixInvoiceStatus.Completed, invoice.DortanixInvoiceStatus);
				Assert.Equal(49.95m, invoice.DortanixPaidTotal);
				Assert.Equal((int)ClientSystemStatus.Enabled, LoadClient(c).ClientSystemStatus);
				// 49.95 is charged as 4995 cents, and the paid invoice completes and moves the
				// trial tenant to enabled.
				Assert.Contains("<amount>4995</amount>", nab.Requests.Single().Body);
			}
		}

		[Theory]
		[InlineData(false, ClientSystemStatus.Trial, ClientSystemStatus.Trial)]
		[InlineData(true, ClientSystemStatus.Cancelled, ClientSystemStatus.Cancelled)]
		public void DeclinedPaymentOrCancelledClient_LeavesTheStatus(bool approved, ClientSystemStatus before, ClientSystemStatus after)
		{
			using (var nab = new LocalHttp(r => Tuple.Create(200, GatewayXml("NABTransactMessage", approved))))
			{
				Consts.NABSettings.MerchantUrl = nab.Url + "xmlapi/payment";
				long c = NewTenant("TenantGate", before);
				DortanixInvoice invoice = NewDortanixInvoice(c, 20m);

				DortanixInvoicePaymentResult result = DortanixInvoiceHelper.ProcessInvoicePayment(invoice, Consts.SystemIdUser);

				// A declined charge leaves a trial tenant in trial, and an approved charge leaves
				// a cancelled tenant cancelled. Either way, one merchant transaction with the
				// matching status is recorded.
				Assert.Equal(approved, result.Success);
				Assert.Equal((int)after, LoadClient(c).ClientSystemStatus);
				var txns = new DortanixMerchantTxnQuery();
				txns.Where(txns.IdDortanixInvoice == invoice.IdDortanixInvoice, txns.DortanixMerchantStatus == (int)(approved ? MelnodexMerchantTxnStatus.Success : MelnodexMerchantTxnStatus.Failed));
				Assert.Equal(1, txns.GetRecordCount());
			}
		}

		[Fact]
		public void NoCardOnFile_ChargesNothing()
		{
			long c = NewTenant("TenantNoCard", ClientSystemStatus.Trial);
			// No card is saved for this tenant, so the payment is refused with the no-card message
			// and the trial status stays.
			var invoice = new DortanixInvoice { IdClient = c, DortanixInvoiceNumber = "DN36N", DortanixInvoiceGrandTotal = 10m, DortanixInvoiceStatus = (int)DortanixInvoiceStatus.Approved, DortanixInvoiceComment = "" };
			invoice.Save();

			DortanixInvoicePaymentResult result = DortanixInvoiceHelper.ProcessInvoicePayment(invoice, Consts.SystemIdUser);

			Assert.False(result.Success);
			Assert.Equal("No active credit card found on file", result.Notes);
			Assert.Equal((int)ClientSystemStatus.Trial, LoadClient(c).ClientSystemStatus);
		}

		[Fact]
		public void PaidSmsInvoice_CreditsTheSmsBalance()
		{
			using (var nab = new LocalHttp(r => Tuple.Create(200, GatewayXml("NABTransactMessage", true))))
			{
				Consts.NABSettings.MerchantUrl = nab.Url + "xmlapi/payment";
				long c = NewTenant("TenantSms", ClientSystemStatus.Trial);
				decimal before = DortaNixRateHelper.GetClientDortanixRates(c, DateTime.UtcNow.Date).DortanixSmsBalance.GetValueOrDefault();
				DortanixInvoice invoice = NewDortanixInvoice(c, 33m);
				// The comment ending and the flag mark this as an SMS invoice, whose amount goes
				// to the SMS balance once it is paid.
				invoice.DortanixInvoiceComment = "Manual " + Consts.InvoiceCommentSmsEndsWith;
				invoice.DortanixInvoiceApplySmsCreditWhenPaid = true;
				invoice.Save();

				// Paid twice, yet the balance must rise by 33 only once. The flag is expected to
				// be cleared on this same object after the first payment.
				DortanixInvoiceHelper.ProcessInvoicePayment(invoice, Consts.SystemIdUser);
				DortanixInvoiceHelper.ProcessInvoicePayment(invoice, Consts.SystemIdUser);

				Assert.Equal(before + 33m, Rates(c).DortanixSmsBalance);
				Assert.False(invoice.DortanixInvoiceApplySmsCreditWhenPaid);
			}
		}

		/// <summary>The system's DortaNix-accounts mail account (the default map of client 0), pointed once per run at a sink on 127.0.0.1: the map id is cached by the code.</summary>
		private static LocalSmtp accountsMail;

		private static LocalSmtp AccountsMail()
		{
			// The first call saves an SMTP account for client 0 and a default map to it. Later
			// calls return the same sink and add no rows.
			if (accountsMail != null)
				return accountsMail;
			accountsMail = new LocalSmtp();
			var smtp = new ClientEmailSmtp { IdClient = 0, ClientEmailSmtpServer = "127.0.0.1", ClientEmailSmtpPort = accountsMail.Port, ClientEmailSmtpReqAuth = false, ClientEmailSmtpSsl = false,
				ClientEmailSmtpDefaultFromAddress = "accounts@courier.test", ClientEmailSmtpDefaultFromDisplayName = "Accounts", ClientEmailSmtpStatus = (int)ClientEmailSmtpStatus.Enabled, ClientEmailSmtpCreatedDate = DateTime.UtcNow };
			smtp.Save();
			new ClientEmailSmtpMap { IdClient = 0, IdClientEmailSmtp = smtp.IdClientEmailSmtp, ClientEmailSmtpMapStatus = (int)ClientEmailSmtpMapStatus.Enabled, ClientEmailSmtpFromEmailOverride = "", ClientEmailSmtpFromDisplayName = "",
				ClientEmailSmtpMapRequestReadReceipt = false, ClientEmailSmtpMapIsDefaultAccount = true, ClientEmailSmtpMapCreatedDate = DateTime.UtcNow }.Save();
			return accountsMail;
		}

		/// <summary>The e-mail of the accounts contact that signing up gave the tenant.</summary>
		private static string AccountsEmail(long idClient)
		{
			return ClientContactHelper.GetClientContact(idClient, idClient, ClientContactType.AccountsPayable).ClientContactEmail;
		}

		/// <summary>The mail the sink took for the address given (its text with the To header).</summary>
		private static string MailTo(LocalSmtp smtp, string address)
		{
			string found = null;
			// found is set on every check, so it holds the message the last check saw.
			JobData.Eventually(() => (found = smtp.Messages.FirstOrDefault(m => m.Contains(address))) != null);
			return found;
		}

		[Fact]
		public void CreateSmsInvoice_RendersMailsAndTriesToChargeIt()
		{
			LocalSmtp smtp = AccountsMail();
			long c = NewTenant("TenantSmsInvoice", ClientSystemStatus.Trial);
			decimal smsBefore = DortaNixRateHelper.GetClientDortanixRates(c, DateTime.UtcNow.Date).DortanixSmsBalance.GetValueOrDefault();

			// The same manual SMS invoice is asked for twice, and the second request must be
			// refused with the first invoice's number.
			CreateSmsResultDto result = DortanixInvoiceHelper.CreateSmsInvoice(c, Consts.SystemIdUser, 22m, CreateSmsInvoice.Manual, "10.0.0.9");
			CreateSmsResultDto second = DortanixInvoiceHelper.CreateSmsInvoice(c, Consts.SystemIdUser, 22m, CreateSmsInvoice.Manual, "10.0.0.9");

			Assert.True(result.SuccessInvoiceCreation);
			// Creation succeeds even though the tenant has no card. The charge fails with the
			// no-card message, the invoice is sent with a PDF file, and the SMS balance is not
			// credited.
			Assert.Equal("No active credit card found on file", result.ErrorMsg);
			var query = new DortanixInvoiceQuery();
			query.Where(query.IdClient == c);
			var invoices = new DortanixInvoiceCollection();
			invoices.Load(query);
			DortanixInvoice invoice = invoices.Single();
			Assert.True(invoice.DortanixInvoiceApplySmsCreditWhenPaid);
			Assert.Equal(22m, invoice.DortanixInvoiceGrandTotal);
			Assert.Equal((int)DortanixInvoiceStatus.Sent, invoice.DortanixInvoiceStatus);
			Assert.True(invoice.DortanixInvoiceIdFileLocation > 0);
			Assert.Equal(smsBefore, Rates(c).DortanixSmsBalance.GetValueOrDefault());
			Assert.StartsWith("You already have a SMS invoice (" + invoice.DortanixInvoiceNumber + ")", second.ErrorMsg);
			string mail = MailTo(smtp, AccountsEmail(c));
			Assert.True(mail != null, smtp.Messages.Count + " mails, to " + AccountsEmail(c));
			Assert.Contains("DortaNix invoice " + invoice.DortanixInvoiceNumber, mail);
			Assert.Contains("DortanixInvoice_" + invoice.DortanixInvoiceNumber + ".pdf", mail);
		}

		[Theory]
		[InlineData(DortanixAccountCommsType.TrialPeriodExpireWarning)]
		[InlineData(DortanixAccountCommsType.SuspendedWarning1)]
		public void SendAccountComms_MailsTheNoticeAndLogsIt(DortanixAccountCommsType type)
		{
			LocalSmtp smtp = AccountsMail();
			long c = NewTenant("Notice" + (int)type, ClientSystemStatus.Trial);

			// The notice is logged with a time and mailed to the accounts contact, and the mail is
			// expected to carry a dash followed by the tenant's name.
			DortanixAccountCommsHelper.SendAccountComms(c, type);

			Assert.NotEqual(DateTime.MinValue, DortanixAccountCommsHelper.GetLastAccountComms(c, type));
			string mail = MailTo(smtp, AccountsEmail(c));
			Assert.True(mail != null, smtp.Messages.Count + " mails, to " + AccountsEmail(c));
			Assert.Contains(" - Notice" + (int)type, mail);
		}

		[Fact]
		public void SendAccountComms_WithoutAnAccountsContact_SendsAndLogsNothing()
		{
			long c = JobData.NewClient("TenantNoContact").IdClient;

			// Made without the sign-up flag, this client has no accounts contact. Nothing is
			// logged, so the last send time stays MinValue.
			DortanixAccountCommsHelper.SendAccountComms(c, DortanixAccountCommsType.TrialPeriodExpired);

			Assert.Equal(DateTime.MinValue, DortanixAccountCommsHelper.GetLastAccountComms(c, DortanixAccountCommsType.TrialPeriodExpired));
		}

		[Fact]
		public void LaterSuspensionWarning_CountsOnlyAfterTheFirstWarning()
		{
			AccountsMail();
			long c = NewTenant("TenantWarnings", ClientSystemStatus.Suspended);

			DortanixAccountCommsHelper.SendAccountComms(c, DortanixAccountCommsType.SuspendedWarning2);
			System.Threading.Thread.Sleep(20);
			DortanixAccountCommsHelper.SendAccountComms(c, DortanixAccountCommsType.SuspendedWarning1);

			// The second warning, sent before any first warning, is not logged. The first warning,
			// sent after it, is.
			Assert.NotEqual(DateTime.MinValue, DortanixAccountCommsHelper.GetLastAccountComms(c, DortanixAccountCommsType.SuspendedWarning1));
			Assert.Equal(DateTime.MinValue, DortanixAccountCommsHelper.GetLastAccountComms(c, DortanixAccountCommsType.SuspendedWarning2));
		}

		#endregion
	}
}
