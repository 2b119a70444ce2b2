// Stand-in for the Xero API SDK model, status, type, token and exception classes (Xero.Api.Core.Model,
// Xero.Api.Infrastructure). Only the members the project calls are here; XeroCoreApi.cs holds the
// in-process accounting service that keeps what is sent to it.
using System;
using System.Collections.Generic;
using System.IO;
using Xero.Api.Core.Model.Status;
using Xero.Api.Core.Model.Types;

namespace Xero.Api.Core.Model.Status
{
	/// <summary>
	/// Only four statuses are defined here; the Xero SDK's InvoiceStatus also has Deleted and
	/// Voided.
	/// </summary>
	public enum InvoiceStatus
	{
		Draft,
		Submitted,
		Authorised,
		Paid
	}
}

namespace Xero.Api.Core.Model.Types
{
	public enum InvoiceType
	{
		AccPay,
		AccRec
	}

	/// <summary>
	/// Only AccRecCredit is defined here; the Xero SDK also has AccPayCredit.
	/// </summary>
	public enum CreditNoteType
	{
		AccRecCredit
	}

	/// <summary>
	/// Only Exclusive is defined here; the Xero SDK also has Inclusive and NoTax.
	/// </summary>
	public enum LineAmountType
	{
		Exclusive
	}

	public enum AttachmentEndpointType
	{
		Invoices,
		CreditNotes
	}
}

namespace Xero.Api.Core.Model
{
	public class Contact
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
	}

	public class LineItem
	{
		public string Description { get; set; }
		public decimal? LineAmount { get; set; }
		public string AccountCode { get; set; }
		public decimal? TaxAmount { get; set; }
	}

	public class Account
	{
		public string Code { get; set; }
		public string Name { get; set; }
	}

	public class Invoice
	{
		public Guid Id { get; set; }
		public InvoiceType Type { get; set; }
		public string Number { get; set; }
		public DateTime? Date { get; set; }
		public DateTime? DueDate { get; set; }
		public Contact Contact { get; set; }
		public decimal? SubTotal { get; set; }
		public decimal? TotalTax { get; set; }
		public decimal? Total { get; set; }
		public InvoiceStatus Status { get; set; }
		public LineAmountType LineAmountTypes { get; set; }
		public List<LineItem> LineItems { get; set; }
		public string Url { get; set; }
	}

	public class CreditNote
	{
		public Guid Id { get; set; }
		public CreditNoteType Type { get; set; }
		public string Number { get; set; }
		public DateTime? Date { get; set; }
		public DateTime? DueDate { get; set; }
		public Contact Contact { get; set; }
		public decimal? SubTotal { get; set; }
		public decimal? TotalTax { get; set; }
		public decimal? Total { get; set; }
		public InvoiceStatus Status { get; set; }
		public LineAmountType LineAmountTypes { get; set; }
		public List<LineItem> LineItems { get; set; }
	}

	/// <summary>A file to attach; its name and content are read when the attachment is made.</summary>
	public class Attachment
	{
		public Attachment(FileInfo file)
		{
			if (file == null) throw new ArgumentNullException(nameof(file));
			FileName = file.Name;
			Content = File.ReadAllBytes(file.FullName);
		}

		internal string FileName { get; }
		internal byte[] Content { get; }
	}
}

namespace Xero.Api.Infrastructure.Interfaces
{
	public interface IToken
	{
		string UserId { get; set; }
	}

	public interface ITokenStore
	{
		IToken Find(string user);
		void Add(IToken token);
		void Delete(IToken token);
	}
}

namespace Xero.Api.Infrastructure.OAuth
{
	public class Token : Xero.Api.Infrastructure.Interfaces.IToken
	{
		public string UserId { get; set; }
	}
}

namespace Xero.Api.Infrastructure.Exceptions
{
	public class ValidationError
	{
		public string Message { get; set; }
	}

	/// <summary>The service refused what was sent; ValidationErrors names each reason.</summary>
	public class ValidationException : Exception
	{
		internal ValidationException(int errorNumber, params string[] messages)
			: base(messages.Length > 0 ? string.Join(" ", messages) : "A validation exception occurred")
		{
			ErrorNumber = errorNumber;
			ValidationErrors = new List<ValidationError>();
			foreach (var m in messages)
			{
				ValidationErrors.Add(new ValidationError { Message = m });
			}
		}

		public int ErrorNumber { get; }
		public List<ValidationError> ValidationErrors { get; }
	}
}
