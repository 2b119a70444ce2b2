// Stand-in for the Xero API SDK's core API (Xero.Api.Core.XeroCoreApi and its endpoints): the Xero
// accounting service is replaced by an in-process one that keeps the invoices, credit notes and
// attachments sent to it, one ledger per service address and user, and answers lookups from them.
// Calls need an access token for the user in the token store, as the real service needs one.
// Only the members the project calls are here.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xero.Api.Core.Model;
using Xero.Api.Core.Model.Status;
using Xero.Api.Core.Model.Types;
using Xero.Api.Infrastructure.Exceptions;
using Xero.Api.Infrastructure.Interfaces;

namespace Xero.Api.Core
{
	public class XeroCoreApi
	{
		internal class Ledger
		{
			public readonly List<Invoice> Invoices = new List<Invoice>();
			public readonly List<CreditNote> CreditNotes = new List<CreditNote>();
			public readonly List<Contact> Contacts = new List<Contact>();
			public readonly List<Account> Accounts = new List<Account>();
			public readonly Dictionary<Guid, List<Attachment>> Attachments = new Dictionary<Guid, List<Attachment>>();
		}

		private static readonly ConcurrentDictionary<string, Ledger> ledgers = new ConcurrentDictionary<string, Ledger>(StringComparer.OrdinalIgnoreCase);

		private readonly string baseUri;
		private readonly ITokenStore tokenStore;
		private readonly string userId;

		public XeroCoreApi(string baseUri, ITokenStore tokenStore, string userId)
		{
			this.baseUri = (baseUri ?? string.Empty).TrimEnd('/');
			this.tokenStore = tokenStore;
			this.userId = userId;
		}

		public InvoicesEndpoint Invoices => new InvoicesEndpoint(this, new List<Func<Invoice, bool>>());
		public CreditNotesEndpoint CreditNotes => new CreditNotesEndpoint(this, new List<Func<CreditNote, bool>>());
		public AccountsEndpoint Accounts => new AccountsEndpoint(this);
		public ContactsEndpoint Contacts => new ContactsEndpoint(this, 0, false);
		public AttachmentsEndpoint Attachments => new AttachmentsEndpoint(this);

		/// <summary>The ledger of this user, after checking that the user holds an access token.</summary>
		internal Ledger Open()
		{
			if (tokenStore == null || string.IsNullOrEmpty(userId) || tokenStore.Find(userId) == null)
			{
				throw new UnauthorizedAccessException("No access token for user " + userId);
			}
			return ledgers.GetOrAdd(baseUri + "|" + userId, _ => new Ledger());
		}

		internal static Invoice Copy(Invoice i)
		{
			return new Invoice
			{
				Id = i.Id, Type = i.Type, Number = i.Number, Date = i.Date, DueDate = i.DueDate, Contact = Copy(i.Contact),
				SubTotal = i.SubTotal, TotalTax = i.TotalTax, Total = i.Total, Status = i.Status, LineAmountTypes = i.LineAmountTypes,
				LineItems = Copy(i.LineItems), Url = i.Url
			};
		}

		internal static CreditNote Copy(CreditNote c)
		{
			return new CreditNote
			{
				Id = c.Id, Type = c.Type, Number = c.Number, Date = c.Date, DueDate = c.DueDate, Contact = Copy(c.Contact),
				SubTotal = c.SubTotal, TotalTax = c.TotalTax, Total = c.Total, Status = c.Status, LineAmountTypes = c.LineAmountTypes,
				LineItems = Copy(c.LineItems)
			};
		}

		internal static Contact Copy(Contact c)
		{
			return c == null ? null : new Contact { Id = c.Id, Name = c.Name };
		}

		private static List<LineItem> Copy(List<LineItem> lines)
		{
			return lines?.Select(l => new LineItem { Description = l.Description, LineAmount = l.LineAmount, AccountCode = l.AccountCode, TaxAmount = l.TaxAmount }).ToList();
		}

		/// <summary>
		/// Checks a document before it is kept: it needs a contact, and with tax-exclusive lines its
		/// total must agree with the sum of the line amounts plus the line taxes.
		/// </summary>
		internal static void Validate(Contact contact, List<LineItem> lines, decimal? total)
		{
			var errors = new List<string>();
			if (contact == null || contact.Id == Guid.Empty) errors.Add("A Contact must be specified for this type of transaction");
			if (lines == null || lines.Count == 0) errors.Add("At least one line item is required");
			else
			{
				decimal lineSum = lines.Sum(l => l.LineAmount ?? 0m);
				decimal taxSum = lines.Sum(l => l.TaxAmount ?? 0m);
				if (total.HasValue && total.Value != lineSum + taxSum) errors.Add("The Total does not match the sum of the lines and tax");
			}
			if (errors.Count > 0) throw new ValidationException(10, errors.ToArray());
		}

		/// <summary>
		/// Reads a filter of the form Field = "value" [and Field = "value" ...] into one test per
		/// clause, using the field readers given; an unknown field or clause is refused.
		/// </summary>
		internal static Func<T, bool> ParseWhere<T>(string filter, Dictionary<string, Func<T, string>> fields)
		{
			var tests = new List<Func<T, bool>>();
			foreach (var clause in Regex.Split(filter ?? string.Empty, @"\s+and\s+", RegexOptions.IgnoreCase))
			{
				var m = Regex.Match(clause, "^\\s*(\\w+)\\s*==?\\s*\"([^\"]*)\"\\s*$");
				Func<T, string> read;
				if (!m.Success || !fields.TryGetValue(m.Groups[1].Value, out read))
				{
					throw new ValidationException(10, "The filter is not understood: " + clause);
				}
				string value = m.Groups[2].Value;
				tests.Add(item => string.Equals(read(item), value, StringComparison.OrdinalIgnoreCase));
			}
			return item => tests.All(t => t(item));
		}
	}

	public class InvoicesEndpoint
	{
		private static readonly Dictionary<string, Func<Invoice, string>> fields = new Dictionary<string, Func<Invoice, string>>(StringComparer.OrdinalIgnoreCase)
		{
			{ "InvoiceID", i => i.Id.ToString() },
			{ "InvoiceNumber", i => i.Number },
			{ "Type", i => i.Type.ToString().ToUpperInvariant() },
			{ "Status", i => i.Status.ToString().ToUpperInvariant() }
		};

		private readonly XeroCoreApi api;
		private readonly List<Func<Invoice, bool>> filters;

		internal InvoicesEndpoint(XeroCoreApi api, List<Func<Invoice, bool>> filters)
		{
			this.api = api;
			this.filters = filters;
		}

		private InvoicesEndpoint And(Func<Invoice, bool> filter)
		{
			return new InvoicesEndpoint(api, new List<Func<Invoice, bool>>(filters) { filter });
		}

		public InvoicesEndpoint Statuses(List<InvoiceStatus> statuses)
		{
			return And(i => statuses.Contains(i.Status));
		}

		public InvoicesEndpoint Ids(List<Guid> ids)
		{
			return And(i => ids.Contains(i.Id));
		}

		public InvoicesEndpoint InvoiceNumbers(List<string> numbers)
		{
			return And(i => numbers.Contains(i.Number));
		}

		public InvoicesEndpoint Where(string filter)
		{
			return And(XeroCoreApi.ParseWhere(filter, fields));
		}

		public IEnumerable<Invoice> Find()
		{
			var ledger = api.Open();
			lock (ledger)
			{
				return ledger.Invoices.Where(i => filters.All(f => f(i))).Select(XeroCoreApi.Copy).ToList();
			}
		}

		/// <summary>Keeps the invoice under a new id and returns the kept copy.</summary>
		public Invoice Create(Invoice invoice)
		{
			if (invoice == null) throw new ArgumentNullException(nameof(invoice));
			var ledger = api.Open();
			XeroCoreApi.Validate(invoice.Contact, invoice.LineItems, invoice.Total);
			var kept = XeroCoreApi.Copy(invoice);
			kept.Id = Guid.NewGuid();
			lock (ledger)
			{
				ledger.Invoices.Add(kept);
			}
			return XeroCoreApi.Copy(kept);
		}
	}

	public class CreditNotesEndpoint
	{
		private static readonly Dictionary<string, Func<CreditNote, string>> fields = new Dictionary<string, Func<CreditNote, string>>(StringComparer.OrdinalIgnoreCase)
		{
			{ "CreditNoteID", c => c.Id.ToString() },
			{ "CreditNoteNumber", c => c.Number },
			{ "Type", c => c.Type.ToString().ToUpperInvariant() },
			{ "Status", c => c.Status.ToString().ToUpperInvariant() }
		};

		private readonly XeroCoreApi api;
		private readonly List<Func<CreditNote, bool>> filters;

		internal CreditNotesEndpoint(XeroCoreApi api, List<Func<CreditNote, bool>> filters)
		{
			this.api = api;
			this.filters = filters;
		}

		public CreditNotesEndpoint Where(string filter)
		{
			return new CreditNotesEndpoint(api, new List<Func<CreditNote, bool>>(filters) { XeroCoreApi.ParseWhere(filter, fields) });
		}

		public IEnumerable<CreditNote> Find()
		{
			var ledger = api.Open();
			lock (ledger)
			{
				return ledger.CreditNotes.Where(c => filters.All(f => f(c))).Select(XeroCoreApi.Copy).ToList();
			}
		}

		/// <summary>Keeps the credit note under a new id and returns the kept copy.</summary>
		public CreditNote Create(CreditNote creditNote)
		{
			if (creditNote == null) throw new ArgumentNullException(nameof(creditNote));
			var ledger = api.Open();
			XeroCoreApi.Validate(creditNote.Contact, creditNote.LineItems, creditNote.Total);
			var kept = XeroCoreApi.Copy(creditNote);
			kept.Id = Guid.NewGuid();
			lock (ledger)
			{
				ledger.CreditNotes.Add(kept);
			}
			return XeroCoreApi.Copy(kept);
		}
	}

	public class AccountsEndpoint
	{
		private readonly XeroCoreApi api;

		internal AccountsEndpoint(XeroCoreApi api)
		{
			this.api = api;
		}

		public IEnumerable<Account> Find()
		{
			var ledger = api.Open();
			lock (ledger)
			{
				return ledger.Accounts.Select(a => new Account { Code = a.Code, Name = a.Name }).ToList();
			}
		}
	}

	public class ContactsEndpoint
	{
		private const int PageSize = 100;
		private readonly XeroCoreApi api;
		private readonly int page;
		private readonly bool includeArchived;

		internal ContactsEndpoint(XeroCoreApi api, int page, bool includeArchived)
		{
			this.api = api;
			this.page = page;
			this.includeArchived = includeArchived;
		}

		/// <summary>Pages hold 100 contacts, counted from 1; without a page every contact is returned.</summary>
		public ContactsEndpoint Page(int page)
		{
			return new ContactsEndpoint(api, page, includeArchived);
		}

		public ContactsEndpoint IncludeArchived(bool include)
		{
			return new ContactsEndpoint(api, page, include);
		}

		public IEnumerable<Contact> Find()
		{
			var ledger = api.Open();
			lock (ledger)
			{
				IEnumerable<Contact> all = ledger.Contacts;
				if (page > 0) all = all.Skip((page - 1) * PageSize).Take(PageSize);
				return all.Select(XeroCoreApi.Copy).ToList();
			}
		}
	}

	public class AttachmentsEndpoint
	{
		private readonly XeroCoreApi api;

		internal AttachmentsEndpoint(XeroCoreApi api)
		{
			this.api = api;
		}

		/// <summary>
		/// Keeps the file against the invoice or credit note with the given id, replacing one of the
		/// same name. The document must have been sent before.
		/// </summary>
		public Attachment AddOrReplace(Attachment attachment, AttachmentEndpointType type, Guid parentId, bool includeOnline)
		{
			if (attachment == null) throw new ArgumentNullException(nameof(attachment));
			var ledger = api.Open();
			lock (ledger)
			{
				bool exists = type == AttachmentEndpointType.Invoices
					? ledger.Invoices.Any(i => i.Id == parentId)
					: ledger.CreditNotes.Any(c => c.Id == parentId);
				if (!exists) throw new ValidationException(10, "No " + type + " document with id " + parentId);

				List<Attachment> list;
				if (!ledger.Attachments.TryGetValue(parentId, out list))
				{
					list = new List<Attachment>();
					ledger.Attachments[parentId] = list;
				}
				list.RemoveAll(a => a.FileName == attachment.FileName);
				list.Add(attachment);
			}
			return attachment;
		}
	}
}
