/*
 * Flat record shape for one CSV line: an order plus ten fixed item slots and a manifest, which the
 * CSV adapter later folds into the order's Rows and groups by manifest. Every slot is created in
 * the constructor, and every slot setter points the assigned row back at this record, so each
 * row's Parent is this order.
 */
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Common;

namespace DortaNix.Common.ImportFramework.Orders
{
	public class OrderImportCsvExtendedDto : OrderImportDto
	{
		/// <summary>
		/// Creating all ten slots and the manifest up front means none is null when values are
		/// written into them or when the adapter collects them.
		/// </summary>
		public OrderImportCsvExtendedDto()
			: base()
		{
			ItemRow1 = new OrderRowImportDto(this);
			ItemRow2 = new OrderRowImportDto(this);
			ItemRow3 = new OrderRowImportDto(this);
			ItemRow4 = new OrderRowImportDto(this);
			ItemRow5 = new OrderRowImportDto(this);
			ItemRow6 = new OrderRowImportDto(this);
			ItemRow7 = new OrderRowImportDto(this);
			ItemRow8 = new OrderRowImportDto(this);
			ItemRow9 = new OrderRowImportDto(this);
			ItemRow10 = new OrderRowImportDto(this);

			ManifestInfo = new ManifestImportDto();
		}

		private ManifestImportDto manifestInfo { get; set; }
		public ManifestImportDto ManifestInfo
		{
			get { return manifestInfo; }
			set	
            {
				manifestInfo = value;
			}
		}

		/// <summary>
		/// The private backing properties are not returned by a plain GetProperties call, so the
		/// adapter's ItemRow scan sees only the ten public slots.
		/// </summary>
		private OrderRowImportDto itemRow1 { get; set; }
		/// <summary>
		/// Assigning a row re-parents it to this record, so a row taken from another record no
		/// longer points back there.
		/// </summary>
		public OrderRowImportDto ItemRow1
		{
			get { return itemRow1; }
			set
			{
				value.Parent = this;
				itemRow1 = value;
			}
		}

		private OrderRowImportDto itemRow2 { get; set; }
		public OrderRowImportDto ItemRow2
		{
			get { return itemRow2; }
			set
			{
				value.Parent = this;
				itemRow2 = value;
			}
		}

		private OrderRowImportDto itemRow3 { get; set; }
		public OrderRowImportDto ItemRow3
		{
			get { return itemRow3; }
			set
			{
				value.Parent = this;
				itemRow3 = value;
			}
		}

		private OrderRowImportDto itemRow4 { get; set; }
		public OrderRowImportDto ItemRow4
		{
			get { return itemRow4; }
			set
			{
				value.Parent = this;
				itemRow4 = value;
			}
		}

		private OrderRowImportDto itemRow5 { get; set; }
		public OrderRowImportDto ItemRow5
		{
			get { return itemRow5; }
			set
			{
				value.Parent = this;
				itemRow5 = value;
			}
		}

		private OrderRowImportDto itemRow6 { get; set; }
		public OrderRowImportDto ItemRow6
		{
			get { return itemRow6; }
			set
			{
				value.Parent = this;
				itemRow6 = value;
			}
		}

		private OrderRowImportDto itemRow7 { get; set; }
		public OrderRowImportDto ItemRow7
		{
			get { return itemRow7; }
			set
			{
				value.Parent = this;
				itemRow7 = value;
			}
		}

		private OrderRowImportDto itemRow8 { get; set; }
		public OrderRowImportDto ItemRow8
		{
			get { return itemRow8; }
			set
			{
				value.Parent = this;
				itemRow8 = value;
			}
		}

		private OrderRowImportDto itemRow9 { get; set; }
		public OrderRowImportDto ItemRow9
		{
			get { return itemRow9; }
			set
			{
				value.Parent = this;
				itemRow9 = value;
			}
		}

		private OrderRowImportDto itemRow10 { get; set; }
		public OrderRowImportDto ItemRow10
		{
			get { return itemRow10; }
			set
			{
				value.Parent = this;
				itemRow10 = value;
			}
		}
	}
}
