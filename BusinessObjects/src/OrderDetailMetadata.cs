/*
 * Describes a 33-column OrderDetail record for the EntitySpaces framework. The constructor fills
 * the inherited column collection with each column's name, ordinal, CLR type, key flags,
 * nullability and size. A provider map adds database type names, the table name and stored
 * procedure names. The type's static initialization runs RegisterDelegateesDefault once: it
 * creates the shared instance and the delegate dictionary, registers that instance's esDefault
 * method under "esDefault", and calls it so the map is cached before first use. Callers reach the
 * instance through Meta(), read Columns for the column list and pass a map name to
 * GetProviderMetadata for the cached provider map.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// The runtime can serialize instances of this class; the singleton and the delegate dictionary
	/// are static fields, so they are not part of the serialized state.
	/// </summary>
	[Serializable]
	public class OrderDetailMetadata : esMetadata, IMetadata
	{
		
	#region MergeFieldList

		/// <summary>
		/// Starts empty and nothing in this class adds to it; the MergeFieldList property returns
		/// this same list object, so anything a caller adds through either one is visible through
		/// both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
	#endregion
		
	#region esDynamicMetadata
        #region esColumnNames

        /// <summary>
        /// Column names passed as the first argument of each esColumnMetadata in the constructor;
        /// each constant's value equals its own identifier, so changing a value changes the name
        /// the column is known by.
        /// </summary>
        public class ColumnNames
        {
		    public const string IdOrderDetail = "IdOrderDetail";
            public const string IdOrder = "IdOrder";
            public const string IdStockServiceItem = "IdStockServiceItem";
            public const string QuantityOrdered = "QuantityOrdered";
            public const string Weight = "Weight";
            public const string Length = "Length";
            public const string Width = "Width";
            public const string Height = "Height";
            public const string Reference = "Reference";
            public const string OrderDetailDescription = "OrderDetailDescription";
            public const string OrderDetailComments = "OrderDetailComments";
            public const string OrderDetailLocation = "OrderDetailLocation";
            public const string OrderDetailCompleteComments = "OrderDetailCompleteComments";
            public const string OrderDetailStatus = "OrderDetailStatus";
            public const string OrderDetailCreatedDate = "OrderDetailCreatedDate";
            public const string OrderDetailCreatedBy = "OrderDetailCreatedBy";
            public const string OrderDetailCompletedPackedBy = "OrderDetailCompletedPackedBy";
            public const string OrderDetailCompletedPackedDateTime = "OrderDetailCompletedPackedDateTime";
            public const string QuantityCompletedPacked = "QuantityCompletedPacked";
            public const string ParentIdOrderDetail = "ParentIdOrderDetail";
            public const string OrderDetailBaseTotal = "OrderDetailBaseTotal";
            public const string OrderDetailLevyTotal = "OrderDetailLevyTotal";
            public const string OrderDetailAdditionalTotal = "OrderDetailAdditionalTotal";
            public const string OrderDetailTaxTotal = "OrderDetailTaxTotal";
            public const string OrderDetailGrandTotal = "OrderDetailGrandTotal";
            public const string IdWarehouse = "IdWarehouse";
            public const string OrderDetailCrc = "OrderDetailCrc";
            public const string OrderDetailQtyType = "OrderDetailQtyType";
            public const string OrderDetailFreightDescription = "OrderDetailFreightDescription";
            public const string OrderDetailIdDangerousGoods = "OrderDetailIdDangerousGoods";
            public const string OrderDetailUnitPrice = "OrderDetailUnitPrice";
            public const string OrderDetailDiscountRatePerc = "OrderDetailDiscountRatePerc";
            public const string OrderDetailDiscountAmountUnitPrice = "OrderDetailDiscountAmountUnitPrice";
        }
        #endregion
	
        #region esPropertyNames

        /// <summary>
        /// Property names assigned to PropertyName in the constructor; every string matches the
        /// ColumnNames member of the same name, so here column names and property names pair one to
        /// one.
        /// </summary>
        public class PropertyNames
        {
		    public const string IdOrderDetail = "IdOrderDetail";
            public const string IdOrder = "IdOrder";
            public const string IdStockServiceItem = "IdStockServiceItem";
            public const string QuantityOrdered = "QuantityOrdered";
            public const string Weight = "Weight";
            public const string Length = "Length";
            public const string Width = "Width";
            public const string Height = "Height";
            public const string Reference = "Reference";
            public const string OrderDetailDescription = "OrderDetailDescription";
            public const string OrderDetailComments = "OrderDetailComments";
            public const string OrderDetailLocation = "OrderDetailLocation";
            public const string OrderDetailCompleteComments = "OrderDetailCompleteComments";
            public const string OrderDetailStatus = "OrderDetailStatus";
            public const string OrderDetailCreatedDate = "OrderDetailCreatedDate";
            public const string OrderDetailCreatedBy = "OrderDetailCreatedBy";
            public const string OrderDetailCompletedPackedBy = "OrderDetailCompletedPackedBy";
            public const string OrderDetailCompletedPackedDateTime = "OrderDetailCompletedPackedDateTime";
            public const string QuantityCompletedPacked = "QuantityCompletedPacked";
            public const string ParentIdOrderDetail = "ParentIdOrderDetail";
            public const string OrderDetailBaseTotal = "OrderDetailBaseTotal";
            public const string OrderDetailLevyTotal = "OrderDetailLevyTotal";
            public const string OrderDetailAdditionalTotal = "OrderDetailAdditionalTotal";
            public const string OrderDetailTaxTotal = "OrderDetailTaxTotal";
            public const string OrderDetailGrandTotal = "OrderDetailGrandTotal";
            public const string IdWarehouse = "IdWarehouse";
            public const string OrderDetailCrc = "OrderDetailCrc";
            public const string OrderDetailQtyType = "OrderDetailQtyType";
            public const string OrderDetailFreightDescription = "OrderDetailFreightDescription";
            public const string OrderDetailIdDangerousGoods = "OrderDetailIdDangerousGoods";
            public const string OrderDetailUnitPrice = "OrderDetailUnitPrice";
            public const string OrderDetailDiscountRatePerc = "OrderDetailDiscountRatePerc";
            public const string OrderDetailDiscountAmountUnitPrice = "OrderDetailDiscountAmountUnitPrice";
        }
        #endregion

		/// <summary>
		/// Builds the column descriptions in the order of their ordinals, 0 for IdOrderDetail
		/// through 32 for OrderDetailDiscountAmountUnitPrice, and adds each to the inherited
		/// m_columns. The ordinal argument equals the position of its Add call, so a new column
		/// must keep the two in step. Int64 columns get NumericPrecision 19 and Int32 columns get
		/// 10, the digit counts of their largest values (9223372036854775807 has 19 digits,
		/// 2147483647 has 10). Decimal columns also get 19.
		/// </summary>
		public OrderDetailMetadata()
		{
		
			m_columns = new esColumnMetadataCollection();
			// One variable is reused for every column, but each block assigns a fresh instance
			// first, so no setting carries over from the previous column.
			esColumnMetadata c;
			
			// The primary key is auto-incremented and, unlike every other Int64 column here, is
			// not marked nullable.
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.IdOrderDetail, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = OrderDetailMetadata.PropertyNames.IdOrderDetail;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.IdOrder, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = OrderDetailMetadata.PropertyNames.IdOrder;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.IdStockServiceItem, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = OrderDetailMetadata.PropertyNames.IdStockServiceItem;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Decimal, and typed as money in esDefault, so quantities can be fractional.
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.QuantityOrdered, 3, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.QuantityOrdered;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Weight is Int32 while Length, Width and Height below are Decimal, so a fractional
			// weight does not fit this column's type.
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.Weight, 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = OrderDetailMetadata.PropertyNames.Weight;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.Length, 5, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.Length;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.Width, 6, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.Width;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.Height, 7, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.Height;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// String columns carry CharacterMaxLength instead of a precision: 50 here and for
			// OrderDetailCrc, 1024 for the description and both comment columns, 100 for location
			// and 200 for freight description. Each is paired with varchar in esDefault.
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.Reference, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = OrderDetailMetadata.PropertyNames.Reference;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailDescription, 9, typeof(System.String), esSystemType.String);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailDescription;
			c.CharacterMaxLength = 1024;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailComments, 10, typeof(System.String), esSystemType.String);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailComments;
			c.CharacterMaxLength = 1024;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailLocation, 11, typeof(System.String), esSystemType.String);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailLocation;
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailCompleteComments, 12, typeof(System.String), esSystemType.String);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailCompleteComments;
			c.CharacterMaxLength = 1024;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Apart from the key, OrderDetailStatus and OrderDetailCreatedDate below are the only
			// columns whose IsNullable is not set to true.
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailStatus, 13, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			// DateTime columns get neither a precision nor a length; only the type and the
			// property name are set.
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailCreatedDate, 14, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailCreatedDate;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailCreatedBy, 15, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailCreatedBy;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedBy, 16, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailCompletedPackedBy;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedDateTime, 17, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailCompletedPackedDateTime;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.QuantityCompletedPacked, 18, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.QuantityCompletedPacked;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Same type and precision as the IdOrderDetail key, but nullable.
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.ParentIdOrderDetail, 19, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = OrderDetailMetadata.PropertyNames.ParentIdOrderDetail;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// The five total columns from here through OrderDetailGrandTotal are all nullable
			// Decimal with precision 19, typed as money in esDefault.
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailBaseTotal, 20, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailBaseTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailLevyTotal, 21, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailLevyTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailAdditionalTotal, 22, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailAdditionalTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailTaxTotal, 23, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailTaxTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailGrandTotal, 24, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailGrandTotal;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.IdWarehouse, 25, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = OrderDetailMetadata.PropertyNames.IdWarehouse;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Held as a string of up to 50 characters, not as a number.
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailCrc, 26, typeof(System.String), esSystemType.String);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailCrc;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailQtyType, 27, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailQtyType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailFreightDescription, 28, typeof(System.String), esSystemType.String);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailFreightDescription;
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailIdDangerousGoods, 29, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailIdDangerousGoods;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailUnitPrice, 30, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailUnitPrice;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Uses the same nullable Decimal, precision 19 shape as the money amount columns, and
			// is also mapped to money.
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailDiscountRatePerc, 31, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailDiscountRatePerc;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			c = new esColumnMetadata(OrderDetailMetadata.ColumnNames.OrderDetailDiscountAmountUnitPrice, 32, typeof(System.Decimal), esSystemType.Decimal);
			c.PropertyName = OrderDetailMetadata.PropertyNames.OrderDetailDiscountAmountUnitPrice;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
		}
		
	#endregion

		/// <summary>
		/// Returns the shared instance created during static initialization. Reading the static
		/// field makes the type initialize first, so once that succeeds the result is not null.
		/// </summary>
		static public OrderDetailMetadata Meta()
		{
			return meta;
		}	
		
		/// <summary>
		/// Passes through the inherited m_dataID; nothing in this class sets it.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Fixed at false for every instance.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the inherited collection that the constructor filled, the same object on every
		/// call.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

        public List<string> MergeFieldList
        {
            get { return mergeFieldList; }
        }

        /// <summary>
        /// Looks up the delegate stored for mapName and calls it with that name. Only "esDefault"
        /// is registered, so that name yields the cached default map. For any other name the
        /// Dictionary indexer throws KeyNotFoundException before the null check runs; the check
        /// only covers a key whose stored delegate is null.
        /// </summary>
        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta mapMethod = mapDelegates[mapName];

            if (mapMethod != null)
                return mapMethod(mapName);
            else
                return null;
		}

		#region MAP esDefault

		/// <summary>
		/// Runs from the initializer of _esDefault. Neither meta nor mapDelegates has an
		/// initializer of its own, so both are still null here and are created inside the lock. The
		/// delegate is bound to the shared instance, stored under "esDefault" and then called at
		/// once, so the provider map is built and cached during type initialization. A second Add
		/// of the same key would make Dictionary.Add throw ArgumentException. The int return value
		/// only gives the static field something to hold.
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(OrderDetailMetadata))
			{
                // Each null check keeps a dictionary or instance that already exists rather than
                // replacing it.
                if (OrderDetailMetadata.mapDelegates == null)
                {
                    OrderDetailMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }

                if (OrderDetailMetadata.meta == null)
                {
                    OrderDetailMetadata.meta = new OrderDetailMetadata();
                }

				// Bound to the static instance meta, so every call through this delegate fills and
				// reads that instance's m_providerMetadataMaps.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// The returned map is discarded; only the caching side effect is needed here.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map on the first call and returns the cached object on later calls.
		/// The check uses mapName, but the store and the return use the fixed key "esDefault".
		/// These agree because this method is registered only under that name.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static field meta, so the statements below set
				// up the new provider object, not the singleton.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
			
				
				// Each entry pairs a property name with a database type name and a CLR type. Every
				// Decimal column maps to money, Int64 to bigint, Int32 to int, String to varchar
				// and DateTime to datetime, so these agree with the types set in the constructor.
				meta.AddTypeMap("IdOrderDetail", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdOrder", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdStockServiceItem", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("QuantityOrdered", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("Weight", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("Length", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("Width", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("Height", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("Reference", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderDetailDescription", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderDetailComments", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderDetailLocation", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderDetailCompleteComments", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderDetailStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OrderDetailCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderDetailCreatedBy", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderDetailCompletedPackedBy", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderDetailCompletedPackedDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("QuantityCompletedPacked", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ParentIdOrderDetail", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderDetailBaseTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderDetailLevyTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderDetailAdditionalTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderDetailTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderDetailGrandTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("IdWarehouse", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderDetailCrc", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderDetailQtyType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OrderDetailFreightDescription", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderDetailIdDangerousGoods", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderDetailUnitPrice", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderDetailDiscountRatePerc", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderDetailDiscountAmountUnitPrice", new esTypeMap("money", "System.Decimal"));			
				
				
				
				// Source and Destination name the same OrderDetail table, so both read and write
				// metadata point at it.
				meta.Source = "OrderDetail";
				meta.Destination = "OrderDetail";
				
				meta.spInsert = "proc_OrderDetailInsert";				
				meta.spUpdate = "proc_OrderDetailUpdate";		
				meta.spDelete = "proc_OrderDetailDelete";
				meta.spLoadAll = "proc_OrderDetailLoadAll";
				meta.spLoadByPrimaryKey = "proc_OrderDetailLoadByPrimaryKey";
								
				// Stored under the fixed "esDefault" key whatever mapName was, so the return below
				// and later cache checks find this object.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		#endregion

		/// <summary>
		/// Shared instance with no initializer, because RegisterDelegateesDefault creates it.
		/// </summary>
		static private OrderDetailMetadata meta;
		/// <summary>
		/// Maps a name to its delegate. It is protected, so derived classes can reach it, and it is
		/// created in RegisterDelegateesDefault.
		/// </summary>
		static protected Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Static field initializers run in text order, so this call runs during type
		/// initialization after the two fields above are declared. An initializer added to either
		/// field below this line would run later and replace what the registration built.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
	}
}
