// Stand-in for the Braintree .NET SDK (Braintree namespace): the payment gateway is replaced by an
// in-process one that declines every sale and refuses to store payment methods or create
// customers, so nothing is paid. Only a test's own call to BraintreeStandIn.SetApproving(true)
// makes it approve. Only the members the project calls are here.
using System;

namespace Braintree
{
	/// <summary>Switch for tests: while approving is off (the default) the gateway declines everything.</summary>
	public static class BraintreeStandIn
	{
		internal static volatile bool Approving;

		public static void SetApproving(bool approving)
		{
			Approving = approving;
		}

		internal static string NewId()
		{
			return Guid.NewGuid().ToString("N").Substring(0, 12);
		}
	}

	public class Environment
	{
		public static readonly Environment PRODUCTION = new Environment();
		public static readonly Environment SANDBOX = new Environment();

		private Environment()
		{
		}
	}

	public enum ProcessorResponseType
	{
		APPROVED,
		HARD_DECLINED
	}

	public enum PaymentInstrumentType
	{
		CREDIT_CARD,
		PAYPAL_ACCOUNT
	}

	public enum CreditCardCardType
	{
		MASTER_CARD,
		VISA,
		AMEX
	}

	public class Result<T> where T : class
	{
		private readonly bool success;

		internal Result(bool success, T target, string message)
		{
			this.success = success;
			Target = target;
			Message = message;
		}

		public bool IsSuccess()
		{
			return success;
		}

		public T Target { get; }
		public string Message { get; }
	}

	public class TransactionOptionsRequest
	{
		public bool? SubmitForSettlement { get; set; }
	}

	public class TransactionRequest
	{
		public decimal Amount { get; set; }
		public TransactionOptionsRequest Options { get; set; }
		public string CustomerId { get; set; }
		public string PaymentMethodToken { get; set; }
	}

	public class CreditCard
	{
		public string MaskedNumber { get; internal set; }
		public string ExpirationYear { get; internal set; }
		public string ExpirationMonth { get; internal set; }
		public CreditCardCardType CardType { get; internal set; }
	}

	public class Transaction
	{
		public ProcessorResponseType ProcessorResponseType { get; internal set; }
		public string ProcessorResponseText { get; internal set; }
		public string NetworkTransactionId { get; internal set; }
		public string SettlementBatchId { get; internal set; }
		public PaymentInstrumentType PaymentInstrumentType { get; internal set; }
		public CreditCard CreditCard { get; internal set; }
	}

	public class PaymentMethodRequest
	{
		public string CustomerId { get; set; }
		public string PaymentMethodNonce { get; set; }
	}

	public class PaymentMethod
	{
		public string Token { get; internal set; }
	}

	public class CustomerRequest
	{
		public string FirstName { get; set; }
		public string PaymentMethodNonce { get; set; }
	}

	public class Customer
	{
		public string Id { get; internal set; }
		public PaymentMethod[] PaymentMethods { get; internal set; }
	}

	public class ClientTokenRequest
	{
		public string CustomerId { get; set; }
	}

	public class TransactionGateway
	{
		internal TransactionGateway()
		{
		}

		/// <summary>Declined unless a test has switched approving on; an amount of zero or less is refused as invalid.</summary>
		public Result<Transaction> Sale(TransactionRequest request)
		{
			if (request == null || request.Amount <= 0)
			{
				return new Result<Transaction>(false, null, "Amount must be greater than zero.");
			}

			var transaction = new Transaction
			{
				NetworkTransactionId = BraintreeStandIn.NewId(),
				PaymentInstrumentType = PaymentInstrumentType.CREDIT_CARD
			};

			// Unlike Braintree, which approves or declines by card and processor, this stub
			// declines every sale of a positive amount while approving is off.
			if (!BraintreeStandIn.Approving)
			{
				transaction.ProcessorResponseType = ProcessorResponseType.HARD_DECLINED;
				transaction.ProcessorResponseText = "Declined";
				return new Result<Transaction>(false, transaction, "Declined");
			}

			transaction.ProcessorResponseType = ProcessorResponseType.APPROVED;
			transaction.ProcessorResponseText = "Approved";
			if (request.Options != null && request.Options.SubmitForSettlement == true)
			{
				transaction.SettlementBatchId = DateTime.UtcNow.ToString("yyyy-MM-dd") + "_standin";
			}
			return new Result<Transaction>(true, transaction, null);
		}
	}

	public class PaymentMethodGateway
	{
		internal PaymentMethodGateway()
		{
		}

		/// <summary>Refused unless approving is on.</summary>
		public Result<PaymentMethod> Create(PaymentMethodRequest request)
		{
			// While approving is off, this stub refuses to store any payment method, even with a
			// valid nonce and customer, unlike Braintree.
			if (!BraintreeStandIn.Approving || request == null || string.IsNullOrEmpty(request.PaymentMethodNonce) || string.IsNullOrEmpty(request.CustomerId))
			{
				return new Result<PaymentMethod>(false, null, "Payment method could not be stored.");
			}

			return new Result<PaymentMethod>(true, new PaymentMethod { Token = BraintreeStandIn.NewId() }, null);
		}
	}

	public class CustomerGateway
	{
		internal CustomerGateway()
		{
		}

		/// <summary>Refused unless approving is on; a nonce gives the new customer its first payment method.</summary>
		public Result<Customer> Create(CustomerRequest request)
		{
			if (!BraintreeStandIn.Approving || request == null)
			{
				return new Result<Customer>(false, null, "Customer could not be created.");
			}

			var customer = new Customer { Id = BraintreeStandIn.NewId(), PaymentMethods = new PaymentMethod[0] };
			if (!string.IsNullOrEmpty(request.PaymentMethodNonce))
			{
				customer.PaymentMethods = new[] { new PaymentMethod { Token = BraintreeStandIn.NewId() } };
			}
			return new Result<Customer>(true, customer, null);
		}
	}

	public class ClientTokenGateway
	{
		internal ClientTokenGateway()
		{
		}

		/// <summary>An empty token unless approving is on.</summary>
		public string Generate(ClientTokenRequest request)
		{
			// The request is ignored. This stub returns an empty string while approving is off,
			// and otherwise a short random id, unlike Braintree's server-issued token.
			return BraintreeStandIn.Approving ? BraintreeStandIn.NewId() : string.Empty;
		}
	}

	public class BraintreeGateway
	{
		public BraintreeGateway()
		{
			Transaction = new TransactionGateway();
			PaymentMethod = new PaymentMethodGateway();
			Customer = new CustomerGateway();
			ClientToken = new ClientTokenGateway();
		}

		/// <summary>
		/// This stub never reads Environment or the merchant credentials, so wrong keys still work
		/// here, unlike Braintree, which authenticates with them.
		/// </summary>
		public Environment Environment { get; set; }
		public string MerchantId { get; set; }
		public string PublicKey { get; set; }
		public string PrivateKey { get; set; }

		public TransactionGateway Transaction { get; }
		public PaymentMethodGateway PaymentMethod { get; }
		public CustomerGateway Customer { get; }
		public ClientTokenGateway ClientToken { get; }
	}
}
