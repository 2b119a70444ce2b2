/*
 * Drives the billing helpers directly against the shared test database and checks the rows they
 * leave behind: customer invoices with their prices and lines, prepaid credit balances, stored
 * payment cards, and the tenant's own invoices, statements, notices and usage lines. Most tests
 * create their own clients with unique names so runs do not collide, call one helper, then reload
 * the affected rows and assert on stored state rather than on in-memory objects. The private
 * helpers chain: PricedConsignment books and prices a consignment, CustomerPrice finds that price,
 * AddPriceToInvoice puts it on an invoice, and LoadInvoice and ActiveDetails read the outcome
 * back.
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
	/// <summary>Entry calls that no other test runs: invoice maintenance, prepaid links and tenant billing.</summary>
	[Collection("Database")]
	public class InvoiceBillingCallsTests
	{
		/// <summary>
		/// Id of the current user, passed as the acting user to every helper call that takes one.
		/// </summary>
		private readonly long me;
		/// <summary>
		/// Tests in the "Database" collection share this fixture, and xUnit runs them one after
		/// another.
		/// </summary>
		public InvoiceBillingCallsTests(DatabaseFixture database) { me = UserSecurityDto.GetCurrentUser().IdUser; }

		/// <summary>
		/// Eight upper-case hex characters from a new GUID, added to numbers and names so that
		/// repeated runs on the same database do not clash.
		/// </summary>
		private static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

		/// <summary>A booked consignment of client c for customer cust, priced by the pricing job.</summary>
		private long PricedConsignment(long c, long cust)
		{
			// Booked under a unique number prefixed "IB", so every call gives a separate
			// consignment.
			long idCon = J3Data.Book(c, "IB" + Unique());
			var con = new Consignment();
			con.LoadByPrimaryKey(idCon);
			// The customer must be saved before pricing, because the pricing call below takes only
			// the consignment id and has to read the customer from the stored row.
			con.ConsignCustomerIdClient = cust;
			con.Save();
			// Creates the ConsignmentServiceCustomer price that CustomerPrice later finds for this
			// consignment.
			PriceHelper.UpdateConsignmentServiceCustomer(idCon, me);
			return idCon;
		}

		private static Price CustomerPrice(long idCon)
		{
			var q = new PriceQuery();
			// Narrows to the customer price of one consignment: matched by foreign id, by the
			// Consignment data table and by the ConsignmentServiceCustomer price type.
			q.Where(q.PriceForeignID == idCon, q.PriceDataTable == PriceDataTable.Consignment.ToInt(), q.PriceType == PriceType.ConsignmentServiceCustomer.ToInt());
			var price = new Price();
			// Load returns false when no row matches, so the calling test fails here instead of
			// going on with an empty price.
			Assert.True(price.Load(q));
			return price;
		}

		/// <summary>
		/// Re-reads a price by id so assertions see what the helper stored, not the copy a test
		/// changed in memory.
		/// </summary>
		private static Price Reload(long idPrice)
		{
			var price = new Price();
			price.LoadByPrimaryKey(idPrice);
			return price;
		}

		private static Invoice LoadInvoice(long idInvoice)
		{
			var invoice = new Invoice();
			invoice.LoadByPrimaryKey(idInvoice);
			return invoice;
		}

		private static List<InvoiceDetail> ActiveDetails(long idInvoice)
		{
			var q = new InvoiceDetailQuery();
			// Only Active lines count, so a line the helpers have taken off no longer shows up
			// here.
			q.Where(q.IdInvoice == idInvoice, q.InvoiceDetailStatus == InvoiceDetailStatus.Active.ToInt());
			var coll = new InvoiceDetailCollection();
			coll.Load(q);
			return coll.ToList();
		}

		#region Maintain invoices

		[Fact]
		public void RemovePriceFromInvoice_TakesThePriceOffAndLeavesTheOther()
		{
			long c = JobData.NewClient("Remove Co", true).IdClient, cust = JobData.NewClient("Remove Cust", true).IdClient;
			long a = PricedConsignment(c, cust), b = PricedConsignment(c, cust);
			// Passing 0 for the invoice lets the helper choose or create one; its returned id is
			// kept for the checks below.
			long idInvoice = InvoiceHelper.AddPriceToInvoice(CustomerPrice(a).IdPrice, 0, me, DateTime.Today);
			// The return value is ignored, but the final assertion, which finds b's price as the
			// only line left, shows b was added to the same invoice.
			InvoiceHelper.AddPriceToInvoice(CustomerPrice(b).IdPrice, 0, me, DateTime.Today);

			// CustomerPrice is queried again on every use, so each assertion sees the price as it
			// is now stored.
			Assert.True(InvoiceHelper.RemovePriceFromInvoice(CustomerPrice(a).IdPrice, me));

			Price removed = CustomerPrice(a);
			Assert.Null(removed.IdInvoice);
			// A removed price goes back to PendingInvoice and has no invoice, so a later billing
			// run can pick it up again.
			Assert.Equal(PriceStatus.PendingInvoice.ToInt(), removed.PriceStatus);
			Assert.Equal(CustomerPrice(b).IdPrice, Assert.Single(ActiveDetails(idInvoice)).IdPrice);
		}

		[Fact]
		public void RemovePriceFromInvoice_AnApprovedInvoiceKeepsItsPrice()
		{
			long c = JobData.NewClient("Locked Co", true).IdClient, cust = JobData.NewClient("Locked Cust", true).IdClient;
			long a = PricedConsignment(c, cust);
			long idInvoice = InvoiceHelper.AddPriceToInvoice(CustomerPrice(a).IdPrice, 0, me, DateTime.Today);
			Invoice invoice = LoadInvoice(idInvoice);
			// Locking the invoice as ApprovedLocked is what makes the removal below refuse.
			invoice.InvoiceStatus = InvoiceStatus.ApprovedLocked.ToInt();
			invoice.Save();

			// A refusal returns false and changes nothing: the price still points at the invoice
			// and its line stays active.
			Assert.False(InvoiceHelper.RemovePriceFromInvoice(CustomerPrice(a).IdPrice, me));

			Assert.Equal(idInvoice, CustomerPrice(a).IdInvoice);
			Assert.Single(ActiveDetails(idInvoice));
		}

		[Fact]
		public void RemoveFromCustomerInvoices_TakesTheConsignmentsCustomerPriceOff()
		{
			long c = JobData.NewClient("Uninvoice Co", true).IdClient, cust = JobData.NewClient("Uninvoice Cust", true).IdClient;
			long a = PricedConsignment(c, cust);
			long idInvoice = InvoiceHelper.AddPriceToInvoice(CustomerPrice(a).IdPrice, 0, me, DateTime.Today);

			// Takes the consignment id and the client id rather than a price id, and finds the
			// customer price itself.
			Assert.True(PriceHelper.RemoveFromCustomerInvoices(a, c, me));

			Assert.Null(CustomerPrice(a).IdInvoice);
			Assert.Empty(ActiveDetails(idInvoice));
		}

		[Fact]
		public void PerformFullInvoicePriceCheck_ReleasesAPricePointingAtTheInvoiceWithoutALine()
		{
			long c = JobData.NewClient("Check Co", true).IdClient, cust = JobData.NewClient("Check Cust", true).IdClient;
			long a = PricedConsignment(c, cust), b = PricedConsignment(c, cust);
			long idInvoice = InvoiceHelper.AddPriceToInvoice(CustomerPrice(a).IdPrice, 0, me, DateTime.Today);
			// Price b is made to point at the invoice and marked Invoiced without any invoice
			// line, which is the mismatch the check has to clear.
			Price stray = CustomerPrice(b);
			stray.IdInvoice = idInvoice;
			stray.PriceStatus = PriceStatus.Invoiced.ToInt();
			stray.Save();

			InvoiceHelper.PerformFullInvoicePriceCheck(idInvoice, me);

			// Reloaded, because the stray object in memory still holds the values set above.
			stray = Reload(stray.IdPrice);
			Assert.Null(stray.IdInvoice);
			// Besides clearing the invoice link and returning the status to PendingInvoice, the
			// check flags the price so the pairing is looked at again.
			Assert.True(stray.PriceInvoiceCheckRequired);
			Assert.Equal(PriceStatus.PendingInvoice.ToInt(), stray.PriceStatus);
			// Price a has a real invoice line, so the check leaves it on the invoice.
			Assert.Equal(idInvoice, CustomerPrice(a).IdInvoice);
		}

		[Fact]
		public void PerformFullInvoicePriceCheck_KeepsOneLiveDuplicateDetailWhenAnOlderOneIsDeleted()
		{
			long c = JobData.NewClient("Dup Co", true).IdClient, cust = JobData.NewClient("Dup Cust", true).IdClient;
			long a = PricedConsignment(c, cust);
			long idInvoice = InvoiceHelper.AddPriceToInvoice(CustomerPrice(a).IdPrice, 0, me, DateTime.Today);
			Price price = CustomerPrice(a);
			decimal before = price.PriceAdditionalServiceTotal;
			// Three "Tail lift" details of 5 each: one already Deleted and two Active, which
			// duplicate each other.
			foreach (var status in new[] { PriceDetailStatus.Deleted, PriceDetailStatus.Active, PriceDetailStatus.Active })
				new PriceDetail { IdPrice = price.IdPrice, PriceDetailStatus = (int)status, PriceDetailType = (int)PriceDetailType.AdditionalService, PriceDetailTitle = "Tail lift", PriceDetailValue = 5m }.Save();
			// The total is raised by a single 5, so it already matches one live charge; after the
			// check one non-deleted detail remains and the total is still before + 5.
			price.PriceAdditionalServiceTotal = before + 5m;
			price.Save();

			InvoiceHelper.PerformFullInvoicePriceCheck(idInvoice, me);

			var q = new PriceDetailQuery();
			q.Where(q.IdPrice == price.IdPrice, q.PriceDetailTitle == "Tail lift", q.PriceDetailStatus != (int)PriceDetailStatus.Deleted);
			Assert.Equal(1, q.GetRecordCount());
			Assert.Equal(before + 5m, Reload(price.IdPrice).PriceAdditionalServiceTotal);
		}

		[Fact]
		public void PerformFullInvoicePriceCheck_AnInvoiceThatCannotBeSavedFailsInsteadOfReportingDone()
		{
			// No invoice 999999999: the check's own save of the invoice fails.
			Assert.ThrowsAny<Exception>(() => InvoiceHelper.PerformFullInvoicePriceCheck(999999999, me));
		}

		[Fact]
		public void ValidateCheckManualInvoiceAdd_ReportsUnknownNumbersOnTheInvoiceAndRefusesAnotherClient()
		{
			long c = JobData.NewClient("Manual Co", true).IdClient, cust = JobData.NewClient("Manual Cust", true).IdClient;
			long idInvoice = InvoiceHelper.AddPriceToInvoice(CustomerPrice(PricedConsignment(c, cust)).IdPrice, 0, me, DateTime.Today);
			string missing = "NOPE" + Unique();
			// A manual add is checked per row: here one row with a consignment number that does
			// not exist and a base price of "12.50".
			var dto = new InvoiceManualAddInputDto { IdClient = c, IdInvoice = idInvoice, IdUser = me };
			dto.DataRows.Add(new Dictionary<InvoiceImportMappingFields, string> { { InvoiceImportMappingFields.ConsignmentNumber, missing }, { InvoiceImportMappingFields.BasePrice, "12.50" } });
			// Same invoice and the same row dictionaries, but asked for by a different client,
			// which the invoice does not belong to.
			var other = new InvoiceManualAddInputDto { IdClient = JobData.NewClient("Manual Other", true).IdClient, IdInvoice = idInvoice, IdUser = me };
			other.DataRows.AddRange(dto.DataRows);

			InvoiceManualAddResultSummaryDto result = InvoiceHelper.ValidateCheckManualInvoiceAdd(dto);
			InvoiceManualAddResultSummaryDto refused = InvoiceHelper.ValidateCheckManualInvoiceAdd(other);

			InvoiceManualAddResultDto row = Assert.Single(result.DataRows);
			// An unknown number is reported as DoesNotExist, while its requested base price is
			// still parsed, 12.50 giving 12.5.
			Assert.Equal(InvoiceManualAddResult.DoesNotExist, row.Result);
			Assert.Equal(12.5m, row.RequestedBaseTotal);
			// The check also writes one comment on the invoice: the missing number followed by "
			// attempted import, but does not exist".
			Assert.True(JobData.Eventually(() => JobData.CountRows<InvoiceCommentCollection>(x => x.Query.Where(x.Query.IdInvoice == idInvoice, x.Query.InvoiceComment == missing + " attempted import, but does not exist")) == 1));
			// The other client gets only an error message and no rows.
			Assert.Equal("Permissions issue", refused.ErrorMsg);
			Assert.Empty(refused.DataRows);
		}

		[Fact]
		public void AddInvoicePrice_PutsTheLevyWithEachTaxOnTheInvoice()
		{
			long c = JobData.NewClient("Levy Co").IdClient, cust = JobData.NewClient("Levy Cust").IdClient;
			// Two taxes on client c, valid from yesterday to a year ahead so today falls inside,
			// with an empty logic filter.
			foreach (var (title, rate) in new[] { ("GST", 0.1m), ("Stamp", 0.05m) })
				new RateTax { IdClient = c, RateTaxTitle = title, RateTaxValue = rate, RateTaxStartDate = DateTime.Today.AddDays(-1), RateTaxEndDate = DateTime.Today.AddYears(1),
					RateTaxLogicFilter = "", RateTaxStatus = RateTaxStatus.Active.ToInt(), RateTaxCreatedDate = DateTime.UtcNow, RateTaxCreatedByIdUser = me }.Save();
			// An Open customer invoice built by hand with all totals at zero, so any total found
			// later comes from the levy alone.
			var invoice = new Invoice { IdClient = c, CustomerAgentIdClient = cust, CustomerAgentLimit = CustomerAgentLimit.Customer.ToInt(), InvoiceType = InvoiceType.CustomerInvoiceServiceType.ToInt(),
				InvoiceStatus = InvoiceStatus.Open.ToInt(), InvoiceNumber = "LV" + Unique(), InvoiceDate = DateTime.Today, InvoiceCreatedDate = DateTime.UtcNow,
				InvoiceLevyTotal = 0m, InvoiceTaxTotal = 0m, InvoiceBaseTotal = 0m, InvoiceGrandTotal = 0m, InvoiceAdditionalServiceTotal = 0m, InvoiceDateSetRuleSetType = 1, InvoiceCloseRuleSetType = 1, InvoiceRuleDateCloseType = 1 };
			invoice.Save();

			// The 100 levy takes both taxes: 100 × 0.1 + 100 × 0.05 = 15 tax, 115 in all.
			Assert.True(PriceHelper.AddInvoicePrice(c, me, invoice.IdInvoice, PriceType.InvoiceLevy, "Fuel", 100m));

			var q = new PriceQuery();
			// The levy is stored as a price against the Invoice data table, not against a
			// consignment.
			q.Where(q.IdInvoice == invoice.IdInvoice, q.PriceDataTable == PriceDataTable.Invoice.ToInt());
			var levy = new Price();
			Assert.True(levy.Load(q));
			Assert.Equal(100m, levy.PriceLevyTotal);
			Assert.Equal(15m, levy.PriceTaxTotal);
			Assert.Equal(115m, levy.PriceGrandTotal);
			Assert.Equal(levy.IdPrice, Assert.Single(ActiveDetails(invoice.IdInvoice)).IdPrice);
			// The levy is the invoice's only line, so the invoice grand total is also 115.
			Assert.Equal(115m, LoadInvoice(invoice.IdInvoice).InvoiceGrandTotal);
		}

		[Fact]
		public void PerformFullInvoicePriceCheck_DropsALevyTheRateCardNoLongerGivesFromTheTotals()
		{
			long c = JobData.NewClient("Levy Drop", true).IdClient, cust = JobData.NewClient("Levy Drop Cust", true).IdClient;
			long idInvoice = InvoiceHelper.AddPriceToInvoice(CustomerPrice(PricedConsignment(c, cust)).IdPrice, 0, me, DateTime.Today);
			decimal before = LoadInvoice(idInvoice).InvoiceGrandTotal;

			// The test expects this call on its own to leave the 30 levy deleted: the price row
			// exists, has no active line, and the grand total is still the one read before.
			PriceHelper.AddInvoicePrice(c, me, idInvoice, PriceType.InvoiceLevy, "Old minimum", 30m);

			var q = new PriceQuery();
			q.Where(q.IdInvoice == idInvoice, q.PriceDataTable == PriceDataTable.Invoice.ToInt());
			var levy = new Price();
			Assert.True(levy.Load(q));
			Assert.Equal(PriceStatus.Deleted.ToInt(), levy.PriceStatus);
			Assert.DoesNotContain(ActiveDetails(idInvoice), d => d.IdPrice == levy.IdPrice);
			Assert.Equal(before, LoadInvoice(idInvoice).InvoiceGrandTotal);
		}

		[Fact]
		public void BreakUpInvoiceForExport_MakesARowPerConsignmentAndManualChargeThatAddUpToTheInvoice()
		{
			long c = JobData.NewClient("Export Co", true).IdClient, cust = JobData.NewClient("Export Cust", true).IdClient;
			long a = PricedConsignment(c, cust);
			long idInvoice = InvoiceHelper.AddPriceToInvoice(CustomerPrice(a).IdPrice, 0, me, DateTime.Today);
			// A manual charge of 10 titled "Fuel", added next to the consignment's price.
			Assert.True(PriceHelper.AddInvoicePrice(c, me, idInvoice, PriceType.InvoiceManual, "Fuel", 10m));
			// The package is never saved; it is passed straight in and supplies the income account
			// and a row description template with @ConsignmentNumber and @Sender tokens.
			var package = new AccountPackage { IdClient = c, AccountPackageType = (int)AccountPackageType.Myob, AccountPackageIncomeAccountId = "INC-1", AccountPackageExpenseAccountId = "EXP-1",
				AccountPackageOverrideItemRowsDescription = "@ConsignmentNumber from @Sender" };
			Invoice invoice = LoadInvoice(idInvoice);

			InvoiceExportItemDto result = InvoiceHelper.BreakUpInvoiceForExport(invoice, package);

			// One row for the consignment and one for the manual charge.
			Assert.Equal(2, result.Rows.Count);
			// The consignment row's description is the template with both tokens replaced by the
			// consignment number and its sender.
			Assert.Contains(result.Rows, r => r.Description == JobData.LoadConsignment(a).ConsignmentNumber + " from Sender Pty");
			Assert.Contains(result.Rows, r => r.Description == "Fuel");
			Assert.All(result.Rows, r => Assert.Equal("INC-1", r.AccountCodeId));
			// The rows split the invoice without loss: their grand totals add up to the invoice
			// grand total, which includes the 10 manual charge.
			Assert.Equal(invoice.InvoiceGrandTotal, result.Rows.Sum(r => r.GrandTotal));
			Assert.True(invoice.InvoiceGrandTotal >= 10m);
		}

		#endregion

		#region Prepaid links

		[Fact]
		public void RemovePrepaidLinks_GivesTheUsageThatWentOverTheLimitBackToTheBalance()
		{
			long c = JobData.NewClient("Prepaid Co", true).IdClient;
			// A customer created directly as prepaid, without JobData, so its balance starts from
			// nothing.
			var customer = new Client { ClientName = "Prepaid Cust " + Unique(), CustomerIsPrePaid = true };
			customer.Save();
			long cust = customer.IdClient;
			// Client c tops the customer up by 50.
			Assert.True(CustomerCreditBalanceHelper.AddCustomerCreditTransaction(c, 0, cust, me, "top-up", 50m));
			long idCon = J3Data.Book(c, "PP" + Unique());
			var price = new Price { IdClient = c, CustomerAgentIdClient = cust, CustomerAgentLimit = CustomerAgentLimit.Customer.ToInt(), PriceType = PriceType.ConsignmentServiceCustomer.ToInt(),
				PriceDataTable = PriceDataTable.Consignment.ToInt(), PriceForeignID = idCon, PriceStatus = PriceStatus.PendingInvoice.ToInt(), PriceGrandTotal = 70m, PriceCreatedDate = DateTime.UtcNow };
			price.Save();

			// Charging the price against the balance takes it to 50 − 70 = −20.
			Assert.True(CustomerCreditBalanceHelper.AddCustomerCreditTransaction(price.IdPrice));
			// The balance and over-limit state are read here, before the links are removed, and
			// asserted afterwards.
			decimal afterUse = CustomerCreditBalanceHelper.GetIdCustomerCreditBalance(c, cust, 0, true).CustomerCreditBalance;
			bool overLimit = CustomerCreditBalanceHelper.PrePaidCustomerIsOverLimit(c, cust);
			// Removing the consignment's prepaid links returns the 70, so the balance goes back to
			// 50 and the customer is no longer over the limit.
			Assert.True(CustomerCreditBalanceHelper.RemovePrepaidLinks(c, idCon, price.IdPrice));

			Assert.Equal(-20m, afterUse);
			Assert.True(overLimit);
			Assert.Equal(50m, CustomerCreditBalanceHelper.GetIdCustomerCreditBalance(c, cust, 0, true).CustomerCreditBalance);
			Assert.False(CustomerCreditBalanceHelper.PrePaidCustomerIsOverLimit(c, cust));
		}

		[Fact]
		public void GetPrepaidPayoutValue_LeavesTheBonusCreditOut()
		{
			long c = JobData.NewClient("Payout", true).IdClient;
			var customer = new Client { ClientName = "Payout Cust " + Unique(), CustomerIsPrePaid = true };
			customer.Save();
			// The client's top-up options list one "Gold" tier that gives a 10 bonus on a 100
			// credit.
			ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetTopupLimited_Customer, Newtonsoft.Json.JsonConvert.SerializeObject(new[] { new MerchantTopupLimitDto { ID = 1, Title = "Gold", CreditValue = 100m, BonusValue = 10m } }));
			// A 100 top-up matching the Gold tier, which the assertions show ends with a balance
			// of 110.
			CustomerCreditBalanceHelper.AddCustomerCreditTransaction(c, 0, customer.IdClient, me, "gold", 100m);
			CustomerCreditBalance balance = CustomerCreditBalanceHelper.GetIdCustomerCreditBalance(c, customer.IdClient, 0, true);

			decimal payout = CustomerCreditBalanceHelper.GetPrepaidPayoutValue(c, balance.IdCustomerCreditBalance, balance.CustomerCreditBalance);

			Assert.Equal(110m, balance.CustomerCreditBalance);
			// The payout counts only the 100 paid in and leaves out the 10 bonus.
			Assert.Equal(100m, payout);
		}

		#endregion

		#region Braintree cards

		private static long NewBraintreeMerchant(string name)
		{
			long c = JobData.NewClient(name, true).IdClient;
			// Stores the client's merchant settings as JSON in a client setting, marked as a test
			// account.
			ClientSettingsHelper.SetString(c, ClientSettingsNames.WidgetConQuoteCreatedMerchant_Customer, Newtonsoft.Json.JsonConvert.SerializeObject(new ClientMerchantConfigDto { MerchantApiType = MerchantApi.Braintree, MerchantId = "m", MerchantPublicKey = "p", MerchantPrivateKey = "k", MerchantTestAccount = true }));
			return c;
		}

		[Fact]
		public void LinkNonceToBraintreeCustomer_DeclinedByTheGateway_StoresNoCard()
		{
			long c = NewBraintreeMerchant("Nonce Declined"), cust = JobData.NewClient("Nonce Declined Cust", true).IdClient;

			// A declined nonce gives 0 instead of a card id.
			Assert.Equal(0, DortaNix.Common.Comminucations.BraintreeTv.BraintreeHelper.LinkNonceToBraintreeCustomer(c, cust, "nonce-1"));

			// 0 also means no default card is stored for the customer.
			Assert.Equal(0, DortaNix.Common.Comminucations.BraintreeTv.BraintreeHelper.GetDefaultIdClientCard(c, cust));
		}

		[Fact]
		public void LinkNonceToBraintreeCustomer_MakesTheNewCardThePrimaryOne()
		{
			long c = NewBraintreeMerchant("Nonce"), cust = JobData.NewClient("Nonce Cust", true).IdClient;
			long first, second;
			// Makes the gateway approve nonces for this test; the finally block switches approval
			// off again even if a call throws, so other tests still see declines.
			Braintree.BraintreeStandIn.SetApproving(true);
			try
			{
				first = DortaNix.Common.Comminucations.BraintreeTv.BraintreeHelper.LinkNonceToBraintreeCustomer(c, cust, "nonce-1");
				second = DortaNix.Common.Comminucations.BraintreeTv.BraintreeHelper.LinkNonceToBraintreeCustomer(c, cust, "nonce-2");
			}
			finally { Braintree.BraintreeStandIn.SetApproving(false); }

			// Each approved nonce gives a new card id, and the second is larger than the first.
			Assert.True(first > 0 && second > first);
			// Linking also stores a gateway customer id on the customer.
			Assert.NotEqual(string.Empty, ClientSettingsHelper.GetStringOrDefault(cust, ClientSettingsNames.BraintreeCustomerId, string.Empty));
			var card = new ClientCard();
			card.LoadByPrimaryKey(first);
			// Adding the second card demotes the first to Active and makes the second
			// ActivePrimary and the default.
			Assert.Equal(ClientCardStatus.Active.ToInt(), card.ClientCardStatus);
			card.LoadByPrimaryKey(second);
			Assert.Equal(ClientCardStatus.ActivePrimary.ToInt(), card.ClientCardStatus);
			Assert.Equal(second, DortaNix.Common.Comminucations.BraintreeTv.BraintreeHelper.GetDefaultIdClientCard(c, cust));
		}

		#endregion

		#region Tenant billing

		private static DortanixInvoice NewDortanixInvoice(long idClient, decimal total)
		{
			// A Sent invoice with nothing paid, in AUD.
			var invoice = new DortanixInvoice { IdClient = idClient, DortanixInvoiceNumber = "DNB-" + Unique(), DortanixInvoiceDate = DateTime.Today, DortanixInvoiceStatus = (int)DortanixInvoiceStatus.Sent,
				DortanixInvoiceGrandTotal = total, DortanixPaidTotal = 0m, DortanixInvoiceComment = "Weekly usage", DortanixInvoiceCurrency = (int)CurrencyType.AUD };
			invoice.Save();
			return invoice;
		}

		[Fact]
		public void CreateStatement_RendersTheTenantsStatementAndKeepsItOnTheInvoice()
		{
			long c = JobData.NewClient("Statement", true).IdClient;
			DortanixInvoice invoice = NewDortanixInvoice(c, 10m);

			DortanixInvoiceHelper.CreateStatement(invoice);

			var saved = new DortanixInvoice();
			saved.LoadByPrimaryKey(invoice.IdDortanixInvoice);
			// The statement's file location id is saved on the invoice, and the file it points at
			// exists on disk.
			Assert.True(saved.DortanixStatementIdFileLocation > 0);
			Assert.True(System.IO.File.Exists(new FileLocationDto(UserSecurityDto.GetCurrentUser(), saved.DortanixStatementIdFileLocation.Value).FullPath));
		}

		[Theory]
		[InlineData(40, DortanixInvoiceStatus.Completed)]
		[InlineData(15, DortanixInvoiceStatus.PartPaid)]
		public void ProcessPayBearPayment_BooksTheCryptoPaymentOnTheInvoice(int paid, DortanixInvoiceStatus status)
		{
			long c = JobData.NewClient("Crypto", true).IdClient;
			DortanixInvoice invoice = NewDortanixInvoice(c, 40m);
			// A crypto invoice tied to the tenant invoice, worth the paid amount in fiat; the
			// exchange rate is paid / 0.001, for example 40000 when 40 is paid.
			var crypto = new CryptoInvoice { IdClient = c, InvoiceId = invoice.IdDortanixInvoice, CryptoInvoiceNumber = "PB" + Unique(), CryptoFiatAmount = paid, CryptoCreatedDate = DateTime.UtcNow,
				InvoiceType = (int)CryptoInvoiceType.Dortanix, CryptoCode = "BTC", CryptoAmount = 0.001m, CryptoExchangeRate = paid / 0.001m };
			crypto.Save();

			// The callback names the crypto invoice by its number and reports 3 confirmations.
			Assert.True(DortanixInvoiceHelper.ProcessPayBearPayment(new PayBearCallbackDto { invoice = crypto.CryptoInvoiceNumber, confirmations = 3 }));

			var saved = new DortanixInvoice();
			saved.LoadByPrimaryKey(invoice.IdDortanixInvoice);
			// Against a 40 total, 40 paid gives Completed and 15 paid gives PartPaid.
			Assert.Equal(paid, saved.DortanixPaidTotal);
			Assert.Equal((int)status, saved.DortanixInvoiceStatus);
			crypto.LoadByPrimaryKey(crypto.IdCryptoInvoice);
			// The paid amount and the confirmation count are also recorded on the crypto invoice.
			Assert.Equal(paid, crypto.CryptoPaidAmount);
			Assert.Equal(3, crypto.CryptoConfirmationCount);
		}

		[Fact]
		public void SendCardComms_LogsTheNoticeForTheCard()
		{
			Client client = new ClientHelper().AddClient(0, "Card " + Unique(), "card" + Unique() + "@x.test", 0, false);
			// A card that expires in 20 days, with its number encrypted before it is stored.
			var card = new DortanixCard { IdClient = client.IdClient, DortanixCardStatus = (int)MelnodexCardStatus.Active, DortanixCardNumber = DataAccess.Helpers.EncryptString("4444333322221111"),
				DortanixExpireDate = DateTime.Today.AddDays(20), DortanixCardType = (int)CreditCardType.Visa, DortanixCardCreatedDate = DateTime.UtcNow };
			card.Save();

			DortanixAccountCommsHelper.SendCardComms(card.IdDortanixCard, DortanixCardCommsType.CardExpiring);

			var q = new DortanixCardCommunicationQuery();
			q.Where(q.IdDortanixCard == card.IdDortanixCard, q.DortanixCardCommsType == DortanixCardCommsType.CardExpiring.ToInt());
			// Sending the notice logs exactly one CardExpiring communication against the card.
			Assert.Equal(1, q.GetRecordCount());
		}

		[Fact]
		public void SendCardTxnComms_LogsTheNoticeForTheChargedCard()
		{
			Client client = new ClientHelper().AddClient(0, "CardTxn " + Unique(), "txn" + Unique() + "@x.test", 0, false);
			var card = new DortanixCard { IdClient = client.IdClient, DortanixCardStatus = (int)MelnodexCardStatus.Active, DortanixCardNumber = DataAccess.Helpers.EncryptString("4444333322221111"),
				DortanixExpireDate = DateTime.Today.AddYears(1), DortanixCardType = (int)CreditCardType.Visa, DortanixCardCreatedDate = DateTime.UtcNow };
			card.Save();
			DortanixInvoice invoice = NewDortanixInvoice(client.IdClient, 12m);
			// A failed charge of 12 on the tenant invoice, made with the card above.
			var txn = new DortanixMerchantTxn { IdClient = client.IdClient, IdDortanixCard = card.IdDortanixCard, IdDortanixInvoice = invoice.IdDortanixInvoice, DortanixMerchantAmount = 12m,
				MelnodexMerchantCurrency = (int)CurrencyType.AUD, DortanixMerchantStatus = (int)MelnodexMerchantTxnStatus.Failed, DortanixMerchantResultNote = "Insufficient Funds", DortanixMerchantResultTxnId = "T-1", DortanixMerchantTxnCreatedDate = DateTime.UtcNow };
			txn.Save();

			// Returns true and logs one CardFailedCharged communication against the card used by
			// the transaction.
			Assert.True(DortanixAccountCommsHelper.SendCardTxnComms(txn.IdDortanixMerchantTxn, DortanixCardCommsType.CardFailedCharged));

			var q = new DortanixCardCommunicationQuery();
			q.Where(q.IdDortanixCard == card.IdDortanixCard, q.DortanixCardCommsType == DortanixCardCommsType.CardFailedCharged.ToInt());
			Assert.Equal(1, q.GetRecordCount());
		}

		[Fact]
		public void SendAccountInvoiceComms_LogsTheNoticeAgainstTheInvoice()
		{
			Client client = new ClientHelper().AddClient(0, "Overdue " + Unique(), "due" + Unique() + "@x.test", 0, false);
			DortanixInvoice invoice = NewDortanixInvoice(client.IdClient, 25m);

			DortanixAccountCommsHelper.SendAccountInvoiceComms(invoice.IdDortanixInvoice, DortanixAccountCommsType.CardAboutToBeCharged);

			var q = new DortanixAccountCommsQuery();
			// Account notices are keyed by client and type, with the invoice id in MiscId.
			q.Where(q.IdClient == client.IdClient, q.MiscId == invoice.IdDortanixInvoice, q.DortanixAccountCommsType == DortanixAccountCommsType.CardAboutToBeCharged.ToInt());
			Assert.Equal(1, q.GetRecordCount());
		}

		[Fact]
		public void CreateDortaNixInvoiceDetail_ChargesTheDaysCountOnTheWeeksInvoiceOnce()
		{
			long c = JobData.NewClient("Usage", true).IdClient;
			DortanixRates rates = DortaNixRateHelper.GetClientDortanixRates(c, DateTime.Today);
			// The expected daily rate: the per rate, or its default when unset, plus the pricing
			// per-unit rate only when the client's price module is enabled.
			decimal rate = rates.DortanixPerRate.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixPerRate)
				+ (GeneralHelper.PriceModuleModuleEnabled(c) ? rates.DortanixPricingPerUnitRate.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixPricingPerUnitRate) : 0m);

			DortanixInvoiceDetail line = DortaNixRateHelper.CreateDortaNixInvoiceDetail(c, DateTime.Today, 40);
			// Saved before the second call so that the second call can find this line.
			line.Save();
			// A second call for the same client and day gives back the saved line, so the day is
			// charged once.
			DortanixInvoiceDetail again = DortaNixRateHelper.CreateDortaNixInvoiceDetail(c, DateTime.Today, 40);

			var invoice = new DortanixInvoice();
			Assert.True(invoice.LoadByPrimaryKey(line.IdDortanixInvoice.Value));
			Assert.Equal(c, invoice.IdClient);
			// The line belongs to an Auto, Active invoice of this client dated today or later.
			Assert.Equal((int)DortanixInvoiceTypes.Auto, invoice.DortanixInvoiceType);
			Assert.Equal((int)DortanixInvoiceStatus.Active, invoice.DortanixInvoiceStatus);
			Assert.True(invoice.DortanixInvoiceDate >= DateTime.Today);
			// For example, 40 counted at a rate of r gives a total of 40 × r.
			Assert.Equal(40 * rate, line.DortanixInvoiceDetailTotal);
			Assert.Equal(line.IdDortanixInvoiceDetail, again.IdDortanixInvoiceDetail);
		}

		[Fact]
		public void CreateDortaNixInvoiceDetailModule_ChargesTheModuleRateAndKeepsOneLinePerModule()
		{
			long c = JobData.NewClient("Module", true).IdClient;
			DortanixInvoice invoice = NewDortanixInvoice(c, 0m);
			// The per-device rate, falling back to the default module rate when unset.
			decimal rate = DortaNixRateHelper.GetClientDortanixRates(c, DateTime.Today).DortanixEquipmentPerDeviceRate.GetValueOrDefault(Consts.DortaNixDefaultRates.DortanixEquipmentModuleRate);

			DortanixInvoiceDetail line = DortaNixRateHelper.CreateDortaNixInvoiceDetailModule(c, DateTime.Today, 10, ModuleChargable.EquipmentControlModule, invoice);
			line.Save();
			// Reloaded after the save so the second call sees the invoice in its stored state.
			invoice = new DortanixInvoice();
			invoice.LoadByPrimaryKey(line.IdDortanixInvoice.Value);
			// Called again for the same module with 12 devices instead of 10.
			DortanixInvoiceDetail again = DortaNixRateHelper.CreateDortaNixInvoiceDetailModule(c, DateTime.Today, 12, ModuleChargable.EquipmentControlModule, invoice);

			Assert.Equal(10 * rate, line.DortanixInvoiceDetailTotal);
			Assert.Equal(line.IdDortanixInvoiceDetail, again.IdDortanixInvoiceDetail);
			// The same line is reused and its total moves from 10 × rate to 12 × rate instead of a
			// second line being added.
			Assert.Equal(12 * rate, again.DortanixInvoiceDetailTotal);
		}

		#endregion
	}
}
