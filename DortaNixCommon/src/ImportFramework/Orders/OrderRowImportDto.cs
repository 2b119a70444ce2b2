/*
 * One item row of an imported order, linked back to its order through Parent. The adapter's
 * SetProperty fills its tagged properties, and IsValidRow lets callers skip the empty slots that
 * the CSV import adds to Rows.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Common;

namespace DortaNix.Common.ImportFramework.Orders
{
	public class OrderRowImportDto
	{
		public OrderRowImportDto()
			: this(null)
		{
		}

		/// <summary>
		/// ItemRowReference is not set here and stays null until assigned; IsValidRow treats null
		/// and empty alike.
		/// </summary>
		public OrderRowImportDto(OrderImportDto parent)
		{
			Parent = parent;
			Qty = 0M;
			IdStockServiceItem = 0;
			StockServiceCode = string.Empty;
			ItemRowComments = string.Empty;
		}

		/// <summary>
		/// Points back to the order whose Rows may hold this row; leaving it out of JSON keeps
		/// serialization from following that loop.
		/// </summary>
		[JsonIgnore]
		public OrderImportDto Parent { get; set; }
		
        [OrderImportProperty(OrderLevel.ItemRowQty)]
		[ApiRequestDtoHelper("The number of items orginally ordered. Decimal", true)]
		[MergePropertyName("QuantityOrdered")]
		public decimal Qty { get; set; }

		[XmlIgnore]
		[JsonIgnore]
		public long IdStockServiceItem { get; set; }

		[OrderImportProperty(OrderLevel.StockServiceCode)]
		[ApiRequestDtoHelper("The number of items orginally ordered. Max length: 50", true)]
		public string StockServiceCode { get; set; }

		[OrderImportProperty(OrderLevel.ItemRowComments)]
		[ApiRequestDtoHelper("General comments to go along with data row. Max length: 1024", true)]
		public string ItemRowComments { get; set; }

		[OrderImportProperty(OrderLevel.ItemRowReference)]
		[ApiRequestDtoHelper("Reference to go along with data row. Max length: 50", true)]
		public string ItemRowReference { get; set; }

		/// <summary>
		/// A row with no quantity, code, comments or reference is an empty item slot and is not valid.
		/// </summary>
		[JsonIgnore]
		public bool IsValidRow { get { return Qty != 0 || !string.IsNullOrEmpty(StockServiceCode) || !string.IsNullOrEmpty(ItemRowComments) || !string.IsNullOrEmpty(ItemRowReference); } }
	}
}
