/*
 * Describes one database table to the EntitySpaces framework. It lists every column with its .NET
 * type, key and identity flags, nullability, numeric precision or text length, and it builds a
 * provider map that pairs each column with a SQL type and names the table and the insert, update,
 * delete, load-all and load-by-key stored procedures. Everything is set up during type
 * initialization: the static field _esDefault calls RegisterDelegateesDefault, which creates the
 * shared OrderMetadata instance, registers that instance's esDefault builder under the map name
 * "esDefault", and runs it once. After that, Meta() hands out the shared instance, and
 * GetProviderMetadata looks a map name up in the delegate dictionary and runs the builder, which
 * returns the cached map. ColumnNames and PropertyNames hold the same column list as compile-time
 * string constants for callers.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Implements IMetadata over the esMetadata base and fills and exposes the base fields
	/// m_columns, m_dataID and m_providerMetadataMaps. Serializable covers instance fields only:
	/// the static singleton and the delegate dictionary belong to the process, and each process
	/// sets them up during its own type initialization.
	/// </summary>
	[Serializable]
	public class OrderMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance that Meta() returns. It has no initializer of its own;
		/// RegisterDelegateesDefault sets it while the type initializes, so a static member reached
		/// from outside already sees it set.
		/// </summary>
		private static OrderMetadata meta;
		/// <summary>
		/// Maps a provider map name to the builder delegate that produces the map. This class adds
		/// exactly one entry, "esDefault", inside the type lock. A second Add under the same key
		/// would throw ArgumentException, and registration runs only from the _esDefault
		/// initializer.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// The public property MergeFieldList returns this list itself, so callers that change it
		/// change this instance's list. Nothing in this class adds to it, so every new instance
		/// starts with an empty list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Builds the column collection in ordinal order from 0 to 65, one block per column, each
		/// ending in Add. Each column name appears in four places that this file keeps in step:
		/// here, as a type-map key in esDefault, and as a constant in ColumnNames and in
		/// PropertyNames. A new column is appended with the next ordinal and added to all four
		/// places.
		/// </summary>
		public OrderMetadata()
		{
			
			// m_columns belongs to the esMetadata base. Columns returns this same collection, so
			// it is filled once per instance here and not rebuilt later.
			m_columns = new EntitySpaces.Interfaces.esColumnMetadataCollection();
			// One variable serves every column. Each block assigns a fresh esColumnMetadata to c,
			// sets its flags and adds it. A flag set on c after its Add would change the column
			// just added, because the collection holds that same object.
			EntitySpaces.Interfaces.esColumnMetadata c;

			// The primary key. It is flagged as both key and auto-increment, so the framework
			// treats its value as assigned by the database. Precision 19 is the number of digits
			// in the largest 64-bit integer, which matches the bigint entry in esDefault. Like
			// every column that skips IsNullable, it is not marked nullable.
			c = new EntitySpaces.Interfaces.esColumnMetadata("IdOrder", 0, typeof(long), esSystemType.Int64);
			c.PropertyName = "IdOrder";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			// Int64 columns with IsNullable set, like this one, may hold null. Six columns in the
			// whole list skip that flag: IdOrder, OrderCreatedDate, OrderType, OrderNumber,
			// OrderStatus and OrderDate.
			c = new EntitySpaces.Interfaces.esColumnMetadata("IdClient", 1, typeof(long), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// One of the two DateTime columns not flagged nullable; OrderDate is the other. The
			// later date and time columns all are.
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "OrderCreatedDate";
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderCreatedBy", 3, typeof(long), esSystemType.Int64);
			c.PropertyName = "OrderCreatedBy";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("CustomerIdClient", 4, typeof(long), esSystemType.Int64);
			c.PropertyName = "CustomerIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("AgentIdClient", 5, typeof(long), esSystemType.Int64);
			c.PropertyName = "AgentIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("HeadportSrcIdZone", 6, typeof(long), esSystemType.Int64);
			c.PropertyName = "HeadportSrcIdZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("HeadportDstIdZone", 7, typeof(long), esSystemType.Int64);
			c.PropertyName = "HeadportDstIdZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Int32 columns carry precision 10, the number of digits in the largest 32-bit
			// integer, and esDefault maps them to SQL int.
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderType", 8, typeof(int), esSystemType.Int32);
			c.PropertyName = "OrderType";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			// String columns set CharacterMaxLength instead of a precision. The value records the
			// varchar width in characters, 50 here, and esDefault maps these columns to varchar.
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderNumber", 9, typeof(string), esSystemType.String);
			c.PropertyName = "OrderNumber";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderStatus", 10, typeof(string), esSystemType.String);
			c.PropertyName = "OrderStatus";
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("IdAddressPoint", 11, typeof(long), esSystemType.Int64);
			c.PropertyName = "IdAddressPoint";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("LocationName", 12, typeof(string), esSystemType.String);
			c.PropertyName = "LocationName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("LocationAddress", 13, typeof(string), esSystemType.String);
			c.PropertyName = "LocationAddress";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("LocationAddress2", 14, typeof(string), esSystemType.String);
			c.PropertyName = "LocationAddress2";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("LocationIdSuburb", 15, typeof(long), esSystemType.Int64);
			c.PropertyName = "LocationIdSuburb";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("SrcReference", 16, typeof(string), esSystemType.String);
			c.PropertyName = "SrcReference";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("DstReference", 17, typeof(string), esSystemType.String);
			c.PropertyName = "DstReference";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("SpecialInstructions", 18, typeof(string), esSystemType.String);
			c.PropertyName = "SpecialInstructions";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("CustomerName", 19, typeof(string), esSystemType.String);
			c.PropertyName = "CustomerName";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("LocationContactName", 20, typeof(string), esSystemType.String);
			c.PropertyName = "LocationContactName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("LocationContactPhone", 21, typeof(string), esSystemType.String);
			c.PropertyName = "LocationContactPhone";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("LocationContactEmail", 22, typeof(string), esSystemType.String);
			c.PropertyName = "LocationContactEmail";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("ParentIdOrder", 23, typeof(long), esSystemType.Int64);
			c.PropertyName = "ParentIdOrder";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Decimal columns use precision 19, and esDefault maps them to SQL money. The same
			// holds for every decimal column in this list, including the quantity, weight and
			// duration columns further down.
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderCustomerBaseTotal", 24, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderCustomerBaseTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderCustomerLevyTotal", 25, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderCustomerLevyTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderCustomerTaxTotal", 26, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderCustomerTaxTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderSupplierBaseTotal", 27, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderSupplierBaseTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderSupplierLevyTotal", 28, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderSupplierLevyTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderSupplierTaxTotal", 29, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderSupplierTaxTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderCustomerGrandTotal", 30, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderCustomerGrandTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderSupplierGrandTotal", 31, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderSupplierGrandTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderCustomerAdditionalServiceTotal", 32, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderCustomerAdditionalServiceTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderSupplierAdditionalServiceTotal", 33, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderSupplierAdditionalServiceTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// A nullable DateTime column mapped to SQL datetime. Every DateTime column except
			// OrderDate uses datetime.
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderBookingDateTime", 34, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "OrderBookingDateTime";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderBookingReference", 35, typeof(string), esSystemType.String);
			c.PropertyName = "OrderBookingReference";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderDriverPopupAlert", 36, typeof(string), esSystemType.String);
			c.PropertyName = "OrderDriverPopupAlert";
			c.CharacterMaxLength = 255;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderTotalQtyOrdered", 37, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderTotalQtyOrdered";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderTotalWeight", 38, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderTotalWeight";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderPackedOrStartedDate", 39, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "OrderPackedOrStartedDate";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderPackedOrEndedDate", 40, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "OrderPackedOrEndedDate";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderDurationStartEndDays", 41, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderDurationStartEndDays";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderRemoteUniqueId", 42, typeof(string), esSystemType.String);
			c.PropertyName = "OrderRemoteUniqueId";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderCrc", 43, typeof(string), esSystemType.String);
			c.PropertyName = "OrderCrc";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderIdImportRule", 44, typeof(long), esSystemType.Int64);
			c.PropertyName = "OrderIdImportRule";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("IdWarehouseDefault", 45, typeof(long), esSystemType.Int64);
			c.PropertyName = "IdWarehouseDefault";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The only DateTime column mapped to SQL date instead of datetime, so only its date
			// part is stored. It is also one of the six columns not flagged nullable.
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderDate", 46, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "OrderDate";
			c.CharacterMaxLength = 10;
			m_columns.Add(c);
				
			// Boolean columns map to SQL bit, and all of them are flagged nullable. A loaded value
			// can therefore be null as well as true or false.
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderExportCheckReq", 47, typeof(bool), esSystemType.Boolean);
			c.PropertyName = "OrderExportCheckReq";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderExportCheckReqReason", 48, typeof(int), esSystemType.Int32);
			c.PropertyName = "OrderExportCheckReqReason";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderExportCheckReqDateTime", 49, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "OrderExportCheckReqDateTime";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderExportCheckTriggerFromImportRule", 50, typeof(string), esSystemType.String);
			c.PropertyName = "OrderExportCheckTriggerFromImportRule";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderExpectedCompletedDate", 51, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "OrderExpectedCompletedDate";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderExpectedCompleteDateSetViaImport", 52, typeof(bool), esSystemType.Boolean);
			c.PropertyName = "OrderExpectedCompleteDateSetViaImport";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderProcessType", 53, typeof(int), esSystemType.Int32);
			c.PropertyName = "OrderProcessType";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderLocationCloseTime", 54, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "OrderLocationCloseTime";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderCreatedType", 55, typeof(int), esSystemType.Int32);
			c.PropertyName = "OrderCreatedType";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderContainsBackOrder", 56, typeof(bool), esSystemType.Boolean);
			c.PropertyName = "OrderContainsBackOrder";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderAllowedWarehouseSplit", 57, typeof(bool), esSystemType.Boolean);
			c.PropertyName = "OrderAllowedWarehouseSplit";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderIsWarehousePick", 58, typeof(bool), esSystemType.Boolean);
			c.PropertyName = "OrderIsWarehousePick";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderApiImportTag", 59, typeof(string), esSystemType.String);
			c.PropertyName = "OrderApiImportTag";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderTotalQtyPacked", 60, typeof(decimal), esSystemType.Decimal);
			c.PropertyName = "OrderTotalQtyPacked";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderLengthUnitOfMeasure", 61, typeof(string), esSystemType.String);
			c.PropertyName = "OrderLengthUnitOfMeasure";
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderWeightUomDisplaySummary", 62, typeof(string), esSystemType.String);
			c.PropertyName = "OrderWeightUomDisplaySummary";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderDescDisplaySummary", 63, typeof(string), esSystemType.String);
			c.PropertyName = "OrderDescDisplaySummary";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderGeneralNote", 64, typeof(string), esSystemType.String);
			c.PropertyName = "OrderGeneralNote";
			c.CharacterMaxLength = 512;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The last column, at ordinal 65. A new column would take ordinal 66 and would also
			// need entries in esDefault, ColumnNames and PropertyNames.
			c = new EntitySpaces.Interfaces.esColumnMetadata("OrderServiceType", 65, typeof(string), esSystemType.String);
			c.PropertyName = "OrderServiceType";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		/// <summary>
		/// Returns the singleton created during type initialization, not a new object, so all
		/// callers share its columns and its provider map.
		/// </summary>
		public static OrderMetadata Meta()
		{
			return meta;
		}

		/// <summary>
		/// The identifier of this metadata object as held by the esMetadata base. The value is
		/// whatever the base assigned to m_dataID.
		/// </summary>
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false: this metadata offers the single "esDefault" provider map and does not keep
		/// separate maps per provider.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the base collection that the constructor filled. Every call returns the same
		/// object.
		/// </summary>
		public EntitySpaces.Interfaces.esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		/// <summary>
		/// Returns the public mergeFieldList field itself, not a copy.
		/// </summary>
		public List<string> MergeFieldList
		{
			get { return this.mergeFieldList; }
		}

		/// <summary>
		/// Resolves a provider map by name. It looks up the builder delegate and calls it with the
		/// same name. The only name registered is "esDefault", and for that name the result is the
		/// map that esDefault built and cached on the shared instance, whichever instance this
		/// method is called on.
		/// </summary>
		public EntitySpaces.Interfaces.esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered. An unknown map name therefore fails on this line and never reaches the
			// null check below.
			MapToMeta mapDelegate = mapDelegates[mapName];

			// Returns null only when the stored delegate itself is null. Otherwise it returns the
			// builder's result, which for "esDefault" is the map that builder stored.
			if (mapDelegate != null)
				return mapDelegate(mapName);
			else
				return null;
		}

		/// <summary>
		/// Called only from the _esDefault static initializer, so it runs once per type
		/// initialization. It creates the delegate dictionary and the shared instance if they are
		/// missing, registers the instance's esDefault builder, and calls it once so the provider
		/// map exists before first use. The 0 it returns is simply the value _esDefault stores.
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(OrderMetadata))
			{
                // mapDelegates has no initializer of its own, so it is null on first entry and is
                // created here.
                if(OrderMetadata.mapDelegates == null)
                {
					OrderMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
                }
				
                // Creating the instance runs the constructor above, which builds all column
                // metadata. An exception there, raised during type initialization, reaches callers
                // as a TypeInitializationException on their first use of the class.
                if (OrderMetadata.meta == null)
                {
                    OrderMetadata.meta = new OrderMetadata();
                }
                
				// The delegate is bound to the shared instance. Any later GetProviderMetadata
				// call, on any OrderMetadata instance, therefore builds and caches the map in the
				// shared instance's m_providerMetadataMaps, not in the caller's.
				MapToMeta mapDelegate = new MapToMeta(meta.esDefault);
				// Add throws on a duplicate key; this method runs only once, from _esDefault, so
				// the key is added once.
				mapDelegates.Add("esDefault", mapDelegate);
				// Called eagerly and its result discarded. The call fills
				// m_providerMetadataMaps["esDefault"] on the shared instance, so later lookups go
				// straight to the cached map.
				mapDelegate("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider map the first time it is asked for, then caches it. The presence
		/// check uses the name passed in, while the store and the return use the fixed key
		/// "esDefault". With the only registered name, "esDefault", the two keys are the same, so
		/// the map is built once per instance.
		/// </summary>
		private EntitySpaces.Interfaces.esProviderSpecificMetadata esDefault(string mapName)
		{			
			// Example: the first call with "esDefault" finds no key, builds the map and stores it.
			// A second call finds the key, skips this block and returns the same object.
			if(!base.m_providerMetadataMaps.ContainsKey(mapName))
			{
			
				// This local variable named meta hides the static singleton field of the same
				// name. Inside this block meta is the new provider map, not the OrderMetadata
				// instance.
				EntitySpaces.Interfaces.esProviderSpecificMetadata meta = new EntitySpaces.Interfaces.esProviderSpecificMetadata();

				// Each AddTypeMap pairs a column name from the constructor with its SQL type and
				// its .NET type name. Every Int64 column gets bigint with System.Int64.
				meta.AddTypeMap("IdOrder", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderCreatedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderCreatedBy", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerIdClient", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("AgentIdClient", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("HeadportSrcIdZone", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("HeadportDstIdZone", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("OrderType", new EntitySpaces.Interfaces.esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OrderNumber", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderStatus", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdAddressPoint", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("LocationName", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("LocationAddress", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("LocationAddress2", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("LocationIdSuburb", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SrcReference", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DstReference", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SpecialInstructions", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CustomerName", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("LocationContactName", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("LocationContactPhone", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("LocationContactEmail", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ParentIdOrder", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				// The customer and supplier totals use SQL money with System.Decimal, matching
				// their decimal column entries.
				meta.AddTypeMap("OrderCustomerBaseTotal", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderCustomerLevyTotal", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderCustomerTaxTotal", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderSupplierBaseTotal", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderSupplierLevyTotal", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderSupplierTaxTotal", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderCustomerGrandTotal", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderSupplierGrandTotal", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderCustomerAdditionalServiceTotal", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderSupplierAdditionalServiceTotal", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderBookingDateTime", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderBookingReference", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderDriverPopupAlert", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				// The quantity, weight, duration and packed-quantity columns are also described as
				// money. In SQL Server, money keeps four decimal places.
				meta.AddTypeMap("OrderTotalQtyOrdered", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderTotalWeight", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderPackedOrStartedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderPackedOrEndedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderDurationStartEndDays", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderRemoteUniqueId", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderCrc", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderIdImportRule", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdWarehouseDefault", new EntitySpaces.Interfaces.esTypeMap("bigint", "System.Int64"));
				// The only date entry; every other DateTime column maps to datetime.
				meta.AddTypeMap("OrderDate", new EntitySpaces.Interfaces.esTypeMap("date", "System.DateTime"));
				// Boolean columns map to bit with System.Boolean.
				meta.AddTypeMap("OrderExportCheckReq", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("OrderExportCheckReqReason", new EntitySpaces.Interfaces.esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OrderExportCheckReqDateTime", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderExportCheckTriggerFromImportRule", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderExpectedCompletedDate", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderExpectedCompleteDateSetViaImport", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("OrderProcessType", new EntitySpaces.Interfaces.esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OrderLocationCloseTime", new EntitySpaces.Interfaces.esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("OrderCreatedType", new EntitySpaces.Interfaces.esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("OrderContainsBackOrder", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("OrderAllowedWarehouseSplit", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("OrderIsWarehousePick", new EntitySpaces.Interfaces.esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("OrderApiImportTag", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderTotalQtyPacked", new EntitySpaces.Interfaces.esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("OrderLengthUnitOfMeasure", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderWeightUomDisplaySummary", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderDescDisplaySummary", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderGeneralNote", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OrderServiceType", new EntitySpaces.Interfaces.esTypeMap("varchar", "System.String"));			
				



				// Source and Destination both name the same table, "Order".
				meta.Source = "Order";
				meta.Destination = "Order";
				
				// Stored procedure names for insert, update, delete, load-all and
				// load-by-primary-key. They are recorded in the map as plain strings.
				meta.spInsert = "proc_OrderInsert";
				meta.spUpdate = "proc_OrderUpdate";
				meta.spDelete = "proc_OrderDelete";
				meta.spLoadAll = "proc_OrderLoadAll";
				meta.spLoadByPrimaryKey = "proc_OrderLoadByPrimaryKey";
				
				// Stored under the fixed key "esDefault" on this instance, which is what lets the
				// next call skip the build.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Reads the map back by key instead of returning the local, so the first call and
			// every later call return the same cached object.
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// This initializer runs RegisterDelegateesDefault while the type initializes, so the
		/// singleton and the "esDefault" map exist before Meta or GetProviderMetadata can be
		/// reached. The stored value is the method's return value, 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		
		/// <summary>
		/// One compile-time constant per column in the constructor, in the same order, each equal
		/// to the column name. Callers that use these constants instead of string literals get a
		/// compile error if a constant is renamed or removed.
		/// </summary>
		public class ColumnNames
		{
            public const string IdOrder = "IdOrder";
            public const string IdClient = "IdClient";
            public const string OrderCreatedDate = "OrderCreatedDate";
            public const string OrderCreatedBy = "OrderCreatedBy";
            public const string CustomerIdClient = "CustomerIdClient";
            public const string AgentIdClient = "AgentIdClient";
            public const string HeadportSrcIdZone = "HeadportSrcIdZone";
            public const string HeadportDstIdZone = "HeadportDstIdZone";
            public const string OrderType = "OrderType";
            public const string OrderNumber = "OrderNumber";
            public const string OrderStatus = "OrderStatus";
            public const string IdAddressPoint = "IdAddressPoint";
            public const string LocationName = "LocationName";
            public const string LocationAddress = "LocationAddress";
            public const string LocationAddress2 = "LocationAddress2";
            public const string LocationIdSuburb = "LocationIdSuburb";
            public const string SrcReference = "SrcReference";
            public const string DstReference = "DstReference";
            public const string SpecialInstructions = "SpecialInstructions";
            public const string CustomerName = "CustomerName";
            public const string LocationContactName = "LocationContactName";
            public const string LocationContactPhone = "LocationContactPhone";
            public const string LocationContactEmail = "LocationContactEmail";
            public const string ParentIdOrder = "ParentIdOrder";
            public const string OrderCustomerBaseTotal = "OrderCustomerBaseTotal";
            public const string OrderCustomerLevyTotal = "OrderCustomerLevyTotal";
            public const string OrderCustomerTaxTotal = "OrderCustomerTaxTotal";
            public const string OrderSupplierBaseTotal = "OrderSupplierBaseTotal";
            public const string OrderSupplierLevyTotal = "OrderSupplierLevyTotal";
            public const string OrderSupplierTaxTotal = "OrderSupplierTaxTotal";
            public const string OrderCustomerGrandTotal = "OrderCustomerGrandTotal";
            public const string OrderSupplierGrandTotal = "OrderSupplierGrandTotal";
            public const string OrderCustomerAdditionalServiceTotal = "OrderCustomerAdditionalServiceTotal";
            public const string OrderSupplierAdditionalServiceTotal = "OrderSupplierAdditionalServiceTotal";
            public const string OrderBookingDateTime = "OrderBookingDateTime";
            public const string OrderBookingReference = "OrderBookingReference";
            public const string OrderDriverPopupAlert = "OrderDriverPopupAlert";
            public const string OrderTotalQtyOrdered = "OrderTotalQtyOrdered";
            public const string OrderTotalWeight = "OrderTotalWeight";
            public const string OrderPackedOrStartedDate = "OrderPackedOrStartedDate";
            public const string OrderPackedOrEndedDate = "OrderPackedOrEndedDate";
            public const string OrderDurationStartEndDays = "OrderDurationStartEndDays";
            public const string OrderRemoteUniqueId = "OrderRemoteUniqueId";
            public const string OrderCrc = "OrderCrc";
            public const string OrderIdImportRule = "OrderIdImportRule";
            public const string IdWarehouseDefault = "IdWarehouseDefault";
            public const string OrderDate = "OrderDate";
            public const string OrderExportCheckReq = "OrderExportCheckReq";
            public const string OrderExportCheckReqReason = "OrderExportCheckReqReason";
            public const string OrderExportCheckReqDateTime = "OrderExportCheckReqDateTime";
            public const string OrderExportCheckTriggerFromImportRule = "OrderExportCheckTriggerFromImportRule";
            public const string OrderExpectedCompletedDate = "OrderExpectedCompletedDate";
            public const string OrderExpectedCompleteDateSetViaImport = "OrderExpectedCompleteDateSetViaImport";
            public const string OrderProcessType = "OrderProcessType";
            public const string OrderLocationCloseTime = "OrderLocationCloseTime";
            public const string OrderCreatedType = "OrderCreatedType";
            public const string OrderContainsBackOrder = "OrderContainsBackOrder";
            public const string OrderAllowedWarehouseSplit = "OrderAllowedWarehouseSplit";
            public const string OrderIsWarehousePick = "OrderIsWarehousePick";
            public const string OrderApiImportTag = "OrderApiImportTag";
            public const string OrderTotalQtyPacked = "OrderTotalQtyPacked";
            public const string OrderLengthUnitOfMeasure = "OrderLengthUnitOfMeasure";
            public const string OrderWeightUomDisplaySummary = "OrderWeightUomDisplaySummary";
            public const string OrderDescDisplaySummary = "OrderDescDisplaySummary";
            public const string OrderGeneralNote = "OrderGeneralNote";
            public const string OrderServiceType = "OrderServiceType";
		}
		
		/// <summary>
		/// Constants for property names. Every PropertyName set in the constructor equals its
		/// column name, so each constant here has the same value as its twin in ColumnNames. If a
		/// property is ever given a name different from its column, only this class and the
		/// PropertyName assignment change.
		/// </summary>
		public class PropertyNames
		{
            public const string IdOrder = "IdOrder";
            public const string IdClient = "IdClient";
            public const string OrderCreatedDate = "OrderCreatedDate";
            public const string OrderCreatedBy = "OrderCreatedBy";
            public const string CustomerIdClient = "CustomerIdClient";
            public const string AgentIdClient = "AgentIdClient";
            public const string HeadportSrcIdZone = "HeadportSrcIdZone";
            public const string HeadportDstIdZone = "HeadportDstIdZone";
            public const string OrderType = "OrderType";
            public const string OrderNumber = "OrderNumber";
            public const string OrderStatus = "OrderStatus";
            public const string IdAddressPoint = "IdAddressPoint";
            public const string LocationName = "LocationName";
            public const string LocationAddress = "LocationAddress";
            public const string LocationAddress2 = "LocationAddress2";
            public const string LocationIdSuburb = "LocationIdSuburb";
            public const string SrcReference = "SrcReference";
            public const string DstReference = "DstReference";
            public const string SpecialInstructions = "SpecialInstructions";
            public const string CustomerName = "CustomerName";
            public const string LocationContactName = "LocationContactName";
            public const string LocationContactPhone = "LocationContactPhone";
            public const string LocationContactEmail = "LocationContactEmail";
            public const string ParentIdOrder = "ParentIdOrder";
            public const string OrderCustomerBaseTotal = "OrderCustomerBaseTotal";
            public const string OrderCustomerLevyTotal = "OrderCustomerLevyTotal";
            public const string OrderCustomerTaxTotal = "OrderCustomerTaxTotal";
            public const string OrderSupplierBaseTotal = "OrderSupplierBaseTotal";
            public const string OrderSupplierLevyTotal = "OrderSupplierLevyTotal";
            public const string OrderSupplierTaxTotal = "OrderSupplierTaxTotal";
            public const string OrderCustomerGrandTotal = "OrderCustomerGrandTotal";
            public const string OrderSupplierGrandTotal = "OrderSupplierGrandTotal";
            public const string OrderCustomerAdditionalServiceTotal = "OrderCustomerAdditionalServiceTotal";
            public const string OrderSupplierAdditionalServiceTotal = "OrderSupplierAdditionalServiceTotal";
            public const string OrderBookingDateTime = "OrderBookingDateTime";
            public const string OrderBookingReference = "OrderBookingReference";
            public const string OrderDriverPopupAlert = "OrderDriverPopupAlert";
            public const string OrderTotalQtyOrdered = "OrderTotalQtyOrdered";
            public const string OrderTotalWeight = "OrderTotalWeight";
            public const string OrderPackedOrStartedDate = "OrderPackedOrStartedDate";
            public const string OrderPackedOrEndedDate = "OrderPackedOrEndedDate";
            public const string OrderDurationStartEndDays = "OrderDurationStartEndDays";
            public const string OrderRemoteUniqueId = "OrderRemoteUniqueId";
            public const string OrderCrc = "OrderCrc";
            public const string OrderIdImportRule = "OrderIdImportRule";
            public const string IdWarehouseDefault = "IdWarehouseDefault";
            public const string OrderDate = "OrderDate";
            public const string OrderExportCheckReq = "OrderExportCheckReq";
            public const string OrderExportCheckReqReason = "OrderExportCheckReqReason";
            public const string OrderExportCheckReqDateTime = "OrderExportCheckReqDateTime";
            public const string OrderExportCheckTriggerFromImportRule = "OrderExportCheckTriggerFromImportRule";
            public const string OrderExpectedCompletedDate = "OrderExpectedCompletedDate";
            public const string OrderExpectedCompleteDateSetViaImport = "OrderExpectedCompleteDateSetViaImport";
            public const string OrderProcessType = "OrderProcessType";
            public const string OrderLocationCloseTime = "OrderLocationCloseTime";
            public const string OrderCreatedType = "OrderCreatedType";
            public const string OrderContainsBackOrder = "OrderContainsBackOrder";
            public const string OrderAllowedWarehouseSplit = "OrderAllowedWarehouseSplit";
            public const string OrderIsWarehousePick = "OrderIsWarehousePick";
            public const string OrderApiImportTag = "OrderApiImportTag";
            public const string OrderTotalQtyPacked = "OrderTotalQtyPacked";
            public const string OrderLengthUnitOfMeasure = "OrderLengthUnitOfMeasure";
            public const string OrderWeightUomDisplaySummary = "OrderWeightUomDisplaySummary";
            public const string OrderDescDisplaySummary = "OrderDescDisplaySummary";
            public const string OrderGeneralNote = "OrderGeneralNote";
            public const string OrderServiceType = "OrderServiceType";			
		}
	}
	
	
}
