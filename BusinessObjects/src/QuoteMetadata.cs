/*
 * Describes the Quote table to the EntitySpaces runtime. One shared instance lists 72 columns with
 * their ordinals, CLR types, key, nullability and size limits, and a provider map ties each column
 * to a database type, the table name and five stored procedures. Building starts in the static
 * initializer: it creates the shared instance, registers that instance's esDefault method under
 * the key "esDefault", and calls it once so the map is cached before any lookup. Later,
 * GetProviderMetadata finds that delegate by name and returns the cached map. Meta hands out the
 * shared instance, and the nested ColumnNames and PropertyNames classes give the same names as
 * constants.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;	

namespace BusinessObjects
{
	/// <summary>
	/// Implements IMetadata on top of esMetadata. The column list and the provider-map cache it
	/// fills are base fields (m_columns, m_providerMetadataMaps), so the base class holds their
	/// storage while this class decides what goes in them.
	/// </summary>
	[Serializable]
	public class QuoteMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// The shared instance returned by Meta. It is assigned only inside
		/// RegisterDelegateesDefault, under the type lock. Instances made directly with the public
		/// constructor are separate objects and are not stored here.
		/// </summary>
		static private QuoteMetadata meta;

		/// <summary>
		/// Maps a map name to the method that builds that map's provider metadata. It is static, so
		/// every instance looks up the same delegates. The entry added in this class is bound to
		/// the shared instance, so GetProviderMetadata called on any instance returns the shared
		/// instance's cached map.
		/// </summary>
		protected static Dictionary<string, MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty, since the constructor adds nothing to it. MergeFieldList returns this same
		/// list object, so entries added through either the field or the property are seen through
		/// both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		/// <summary>
		/// Fills the column collection in ordinal order, 0 through 71, so each column's position in
		/// the collection matches the ordinal passed to its esColumnMetadata. Every column's
		/// PropertyName is set to the same text as its column name, which is why ColumnNames and
		/// PropertyNames hold identical values. Construction does no database work and does not
		/// touch the static fields.
		/// </summary>
		public QuoteMetadata()
		{
			// A fresh collection per instance. The shared instance built during registration gets
			// its own, and any other instance gets another.
			m_columns = new esColumnMetadataCollection();
			// One variable is reused for every column. Each block assigns it a new
			// esColumnMetadata and adds that object before the next block starts, so the
			// collection holds distinct objects.
			esColumnMetadata c;
			
			
			
			// The only key column. IsInPrimaryKey marks it as the row identity, and
			// IsAutoIncrement tells the framework that the database supplies the value on insert.
			// It is one of six columns that never set IsNullable, along with QuoteDate,
			// QuoteCreatedDate, QuoteNumber, QuoteStatus and CustomerAgentLimit; those six take
			// whatever esColumnMetadata uses by default.
			c = new esColumnMetadata("IdQuote", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdQuote";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
				
			// Int64 columns carry NumericPrecision 19, the digit count of the largest 64-bit value
			// (9,223,372,036,854,775,807 has 19 digits), and the provider map types each of them
			// as bigint.
			c = new esColumnMetadata("IdClient", 1, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// QuoteDate and QuoteCreatedDate are the only DateTime columns that leave IsNullable
			// unset. Every later DateTime column is marked nullable.
			c = new esColumnMetadata("QuoteDate", 2, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "QuoteDate";
			c.CharacterMaxLength = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("QuoteCreatedDate", 3, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "QuoteCreatedDate";
			m_columns.Add(c);
				
			c = new esColumnMetadata("QuoteCreatedIdUser", 4, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "QuoteCreatedIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// String columns set CharacterMaxLength to the longest text the column accepts, here
			// 100. The limits used in this class are 10, 50, 100, 200 and 500, and every string
			// column maps to varchar in esDefault.
			c = new esColumnMetadata("SenderName", 5, typeof(System.String), esSystemType.String);	
			c.PropertyName = "SenderName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SenderAddress", 6, typeof(System.String), esSystemType.String);	
			c.PropertyName = "SenderAddress";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SenderAddress2", 7, typeof(System.String), esSystemType.String);	
			c.PropertyName = "SenderAddress2";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The sender, receiver and customer-agent groups follow one pattern: names, address
			// lines and contact details are nullable strings, while the Id-named values are
			// nullable Int64 with precision 19.
			c = new esColumnMetadata("SenderIdSuburb", 8, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "SenderIdSuburb";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ReceiverName", 9, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ReceiverName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ReceiverAddress", 10, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ReceiverAddress";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ReceiverAddress2", 11, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ReceiverAddress2";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ReceiverIdSuburb", 12, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "ReceiverIdSuburb";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SenderReference", 13, typeof(System.String), esSystemType.String);	
			c.PropertyName = "SenderReference";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ReceiverReference", 14, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ReceiverReference";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SpecialInstructions", 15, typeof(System.String), esSystemType.String);	
			c.PropertyName = "SpecialInstructions";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// QuoteNumber is the only string column that leaves IsNullable unset.
			c = new esColumnMetadata("QuoteNumber", 16, typeof(System.String), esSystemType.String);	
			c.PropertyName = "QuoteNumber";
			c.CharacterMaxLength = 100;
			m_columns.Add(c);
				
			// Int32 columns use NumericPrecision 10, the digit count of 2,147,483,647, and map to
			// int in esDefault. QuoteStatus and CustomerAgentLimit leave IsNullable unset, while
			// TotalQty and TotalWeight are nullable.
			c = new esColumnMetadata("QuoteStatus", 17, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "QuoteStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SenderIdAddressPoint", 18, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "SenderIdAddressPoint";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ReceiverIdAddressPoint", 19, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "ReceiverIdAddressPoint";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SenderContact", 20, typeof(System.String), esSystemType.String);	
			c.PropertyName = "SenderContact";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SenderPhone", 21, typeof(System.String), esSystemType.String);	
			c.PropertyName = "SenderPhone";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ReceiverContact", 22, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ReceiverContact";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ReceiverPhone", 23, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ReceiverPhone";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// CustomerAgentIdClient is a nullable Int64, while CustomerAgentLimit just below it is
			// an Int32 with no IsNullable setting.
			c = new esColumnMetadata("CustomerAgentIdClient", 24, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "CustomerAgentIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerAgentLimit", 25, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "CustomerAgentLimit";
			c.NumericPrecision = 10;
			m_columns.Add(c);
				
			c = new esColumnMetadata("SenderEmail", 26, typeof(System.String), esSystemType.String);	
			c.PropertyName = "SenderEmail";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ReceiverEmail", 27, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ReceiverEmail";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("LengthUnitOfMeasure", 28, typeof(System.String), esSystemType.String);	
			c.PropertyName = "LengthUnitOfMeasure";
			c.CharacterMaxLength = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DangerousGoodNote", 29, typeof(System.String), esSystemType.String);	
			c.PropertyName = "DangerousGoodNote";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("IdDangerousGoods", 30, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "IdDangerousGoods";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Declared as a string of up to 200 characters, unlike IdDangerousGoods just above,
			// which is a nullable Int64.
			c = new esColumnMetadata("IdDangerousGoodsMulti", 31, typeof(System.String), esSystemType.String);	
			c.PropertyName = "IdDangerousGoodsMulti";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("TotalQty", 32, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "TotalQty";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("TotalWeight", 33, typeof(System.Int32), esSystemType.Int32);	
			c.PropertyName = "TotalWeight";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Decimal columns use NumericPrecision 19 and map to money in esDefault. In SQL Server
			// that type holds 19 digits with 4 after the point. This applies to TotalCubic,
			// DistanceForRating and TimeForRating as well as the price totals, so none of them can
			// keep more than four decimal places in the database.
			c = new esColumnMetadata("TotalCubic", 34, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = "TotalCubic";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("ServiceType", 35, typeof(System.String), esSystemType.String);	
			c.PropertyName = "ServiceType";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// DateTime columns carry no length. These map to datetime in esDefault and are
			// nullable.
			c = new esColumnMetadata("PickupCloseTime", 36, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "PickupCloseTime";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeliveryCloseTime", 37, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "DeliveryCloseTime";
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Five price totals sit together at ordinals 38 to 42. Nothing in this class computes
			// or checks one from the others; each is declared on its own.
			c = new esColumnMetadata("PriceBaseTotal", 38, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = "PriceBaseTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("PriceAdditionalServiceTotal", 39, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = "PriceAdditionalServiceTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("PriceLevyTotal", 40, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = "PriceLevyTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("PriceTaxTotal", 41, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = "PriceTaxTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("PriceGrandTotal", 42, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = "PriceGrandTotal";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DistanceForRating", 43, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = "DistanceForRating";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("TimeForRating", 44, typeof(System.Decimal), esSystemType.Decimal);	
			c.PropertyName = "TimeForRating";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// HeadportFromIdZone and HeadportToIdZone are nullable Int64 values with precision 19,
			// like the other Id-named columns.
			c = new esColumnMetadata("HeadportFromIdZone", 45, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "HeadportFromIdZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("HeadportToIdZone", 46, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "HeadportToIdZone";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerAgentIdentifierName", 47, typeof(System.String), esSystemType.String);	
			c.PropertyName = "CustomerAgentIdentifierName";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerAgentAddress", 48, typeof(System.String), esSystemType.String);	
			c.PropertyName = "CustomerAgentAddress";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerAgentIdSuburb", 49, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "CustomerAgentIdSuburb";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerAgentAddress2", 50, typeof(System.String), esSystemType.String);	
			c.PropertyName = "CustomerAgentAddress2";
			c.CharacterMaxLength = 200;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerAgentPhone", 51, typeof(System.String), esSystemType.String);	
			c.PropertyName = "CustomerAgentPhone";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerAgentEmail", 52, typeof(System.String), esSystemType.String);	
			c.PropertyName = "CustomerAgentEmail";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DescDisplaySummary", 53, typeof(System.String), esSystemType.String);	
			c.PropertyName = "DescDisplaySummary";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("PickupDriverPopupAlert", 54, typeof(System.String), esSystemType.String);	
			c.PropertyName = "PickupDriverPopupAlert";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("DeliveryDriverPopupAlert", 55, typeof(System.String), esSystemType.String);	
			c.PropertyName = "DeliveryDriverPopupAlert";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("PickupSpecialInstructions", 56, typeof(System.String), esSystemType.String);	
			c.PropertyName = "PickupSpecialInstructions";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// The two Boolean columns map to bit in esDefault and are nullable, so a loaded value
			// can be true, false or absent.
			c = new esColumnMetadata("IsPointToPoint", 57, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "IsPointToPoint";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("PickupRequired", 58, typeof(System.Boolean), esSystemType.Boolean);	
			c.PropertyName = "PickupRequired";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("WeightUnitOfMeasure", 59, typeof(System.String), esSystemType.String);	
			c.PropertyName = "WeightUnitOfMeasure";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("BookingNotesPickup", 60, typeof(System.String), esSystemType.String);	
			c.PropertyName = "BookingNotesPickup";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("BookingNotesDelivery", 61, typeof(System.String), esSystemType.String);	
			c.PropertyName = "BookingNotesDelivery";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("OtherReferences", 62, typeof(System.String), esSystemType.String);	
			c.PropertyName = "OtherReferences";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerAgentContactName", 63, typeof(System.String), esSystemType.String);	
			c.PropertyName = "CustomerAgentContactName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("CustomerAgentIdAddressPoint", 64, typeof(System.Int64), esSystemType.Int64);	
			c.PropertyName = "CustomerAgentIdAddressPoint";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("PriceTaxTitle", 65, typeof(System.String), esSystemType.String);	
			c.PropertyName = "PriceTaxTitle";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("QuoteNoteToCustomer", 66, typeof(System.String), esSystemType.String);	
			c.PropertyName = "QuoteNoteToCustomer";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("QuoteNoteInternal", 67, typeof(System.String), esSystemType.String);	
			c.PropertyName = "QuoteNoteInternal";
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Nullable DateTime columns that map to datetime, like PickupCloseTime and
			// DeliveryCloseTime.
			c = new esColumnMetadata("QuotePickupReadyDateTime", 68, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "QuotePickupReadyDateTime";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("QuoteDeliveryBookingDateTime", 69, typeof(System.DateTime), esSystemType.DateTime);	
			c.PropertyName = "QuoteDeliveryBookingDateTime";
			c.IsNullable = true;
			m_columns.Add(c);
				
			c = new esColumnMetadata("QuoteRemoteUniqueId", 70, typeof(System.String), esSystemType.String);	
			c.PropertyName = "QuoteRemoteUniqueId";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
			// Last column, at ordinal 71. A new column would take ordinal 72 and would also need
			// an entry in esDefault and constants in ColumnNames and PropertyNames, because the
			// shown code keeps those four lists in the same order with the same names.
			c = new esColumnMetadata("QuoteCrc", 71, typeof(System.String), esSystemType.String);	
			c.PropertyName = "QuoteCrc";
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);
				
		}
		
		/// <summary>
		/// Returns the shared instance created during static initialization. Reading the static
		/// field meta makes the runtime run the static field initializers first, so callers get the
		/// instance registration built rather than null.
		/// </summary>
		static public QuoteMetadata Meta()
		{
			return meta;
		}
		
				
		
		/// <summary>
		/// Identifier held by the esMetadata base. This class only exposes it and never assigns it.
		/// </summary>
		public Guid DataID 
		{ 
			get { return base.m_dataID; }
		}
		
		/// <summary>
		/// Always false. This class registers a single provider map, esDefault.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}
		
		/// <summary>
		/// Exposes the base m_columns collection that the constructor filled. It is the same object
		/// rather than a copy, so changes made through it change this instance's metadata.
		/// </summary>
		public esColumnMetadataCollection Columns 
		{
			get	{ return base.m_columns; }
		}
		
		/// <summary>
		/// Returns the public mergeFieldList field itself, so the property and the field are two
		/// routes to one list.
		/// </summary>
		public  List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}
		
		/// <summary>
		/// Finds the builder delegate registered for mapName and returns what it produces. With
		/// "esDefault", the call reaches the shared instance's esDefault, whose map was already
		/// built during registration, so the cached object comes back without being rebuilt.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for a name that was never
			// registered and ArgumentNullException for a null name, so those cases end here. The
			// null test below only applies to a key whose stored delegate is null.
			MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
			{
				// The entry added in this class is keyed "esDefault", so through it the builder
				// receives that same name.
				return mapMethod(mapName); 
			}
			else
			{
				return null;
			}
		}
		
		#region MAP esDefault
		
		/// <summary>
		/// Maps to Quote
		/// </summary>
		static private int RegisterDelegateesDefault()
		{
			// Runs from the _esDefault field initializer. The lock on the type object serializes
			// the checks and assignments below. Inside it, the dictionary is created if absent,
			// then the shared instance is created if absent, and only then is the delegate bound,
			// because binding meta.esDefault needs a non-null meta.
			lock (typeof(QuoteMetadata))
			{
				if(QuoteMetadata.mapDelegates == null)
				{
					// Created here because mapDelegates has no initializer of its own.
					QuoteMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if(QuoteMetadata.meta == null)
				{
					// Calls the public constructor, so the shared instance gets its 72 columns
					// here, before any provider map is built.
					QuoteMetadata.meta = new QuoteMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws ArgumentException if "esDefault" is already present, so a
				// second registration on the same dictionary would fail rather than overwrite.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoked at once, with its result discarded. The call builds the esDefault map
				// and stores it in the shared instance's m_providerMetadataMaps, so the first
				// GetProviderMetadata finds it already cached.
				mapMethod("esDefault");
			}
			// The value only gives the static field initializer something to assign; nothing in
			// this class reads it.
			return 0;
		}	
		
		/// <summary>
		/// Builds the provider map on the first call and caches it in the base
		/// m_providerMetadataMaps; later calls skip the build and return that same object. Traced:
		/// registration calls it with "esDefault", ContainsKey is false, and the map is built and
		/// stored. A later GetProviderMetadata("esDefault") then finds the key and returns the
		/// stored map.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta shadows the static field of the same name, so the lines below
				// fill the new provider map and not the shared QuoteMetadata.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();

                // One type map per column, keyed by the names the constructor used and in the same
                // order. Each pairs the database type name with the CLR type name; for example,
                // IdQuote is bigint in the database and System.Int64 in code.
                meta.AddTypeMap("IdQuote", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				// QuoteDate maps to the database type date and QuoteCreatedDate to datetime,
				// though both are System.DateTime in code.
				meta.AddTypeMap("QuoteDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("QuoteCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("QuoteCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SenderName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SenderAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SenderAddress2", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SenderIdSuburb", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReceiverName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReceiverAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReceiverAddress2", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReceiverIdSuburb", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SenderReference", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReceiverReference", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SpecialInstructions", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("QuoteNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("QuoteStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("SenderIdAddressPoint", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ReceiverIdAddressPoint", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("SenderContact", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("SenderPhone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReceiverContact", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReceiverPhone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CustomerAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerAgentLimit", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("SenderEmail", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ReceiverEmail", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("LengthUnitOfMeasure", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DangerousGoodNote", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdDangerousGoods", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdDangerousGoodsMulti", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("TotalQty", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("TotalWeight", new esTypeMap("int", "System.Int32"));
				// TotalCubic, like the price totals and the two rating values below, is money in
				// the database, while the column list declares it as Decimal with precision 19.
				meta.AddTypeMap("TotalCubic", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("ServiceType", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PickupCloseTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DeliveryCloseTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("PriceBaseTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceAdditionalServiceTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceLevyTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceTaxTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("PriceGrandTotal", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("DistanceForRating", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("TimeForRating", new esTypeMap("money", "System.Decimal"));
				meta.AddTypeMap("HeadportFromIdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("HeadportToIdZone", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerAgentIdentifierName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CustomerAgentAddress", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CustomerAgentIdSuburb", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("CustomerAgentAddress2", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CustomerAgentPhone", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CustomerAgentEmail", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DescDisplaySummary", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PickupDriverPopupAlert", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("DeliveryDriverPopupAlert", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("PickupSpecialInstructions", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IsPointToPoint", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("PickupRequired", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("WeightUnitOfMeasure", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("BookingNotesPickup", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("BookingNotesDelivery", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("OtherReferences", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CustomerAgentContactName", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("CustomerAgentIdAddressPoint", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("PriceTaxTitle", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("QuoteNoteToCustomer", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("QuoteNoteInternal", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("QuotePickupReadyDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("QuoteDeliveryBookingDateTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("QuoteRemoteUniqueId", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("QuoteCrc", new esTypeMap("varchar", "System.String"));			
				
				

				// Source and Destination are both set to Quote, so this map names a single table.
				meta.Source = "Quote";
				meta.Destination = "Quote";
				
				// Stored procedure names for insert, update, delete, load-all and load-by-key. The
				// procedures themselves are in the database, so renaming one there means changing
				// the matching string here.
				meta.spInsert = "proc_QuoteInsert";				
				meta.spUpdate = "proc_QuoteUpdate";		
				meta.spDelete = "proc_QuoteDelete";
				meta.spLoadAll = "proc_QuoteLoadAll";
				meta.spLoadByPrimaryKey = "proc_QuoteLoadByPrimaryKey";
				 
				// Stored under the literal "esDefault". The registration in this class also passes
				// "esDefault" as mapName, so the ContainsKey test above and this key match.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			// Returns the cached entry: the object built above on the first call, and the same
			// object on every later call.
			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// Static field initializer that triggers registration. It is the only static field with an
		/// initializer and the class has no static constructor, so registration happens when the
		/// runtime initializes the type's static fields, before Meta reads meta.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();
		#endregion
        /// <summary>
        /// Column names as constants, one per column and spelled exactly as in the constructor and
        /// the type map, so code can name columns without repeating string literals.
        /// </summary>
        public class ColumnNames
        {
            public const string IdQuote = "IdQuote";
            public const string IdClient = "IdClient";
            public const string QuoteDate = "QuoteDate";
            public const string QuoteCreatedDate = "QuoteCreatedDate";
            public const string QuoteCreatedIdUser = "QuoteCreatedIdUser";
            public const string SenderName = "SenderName";
            public const string SenderAddress = "SenderAddress";
            public const string SenderAddress2 = "SenderAddress2";
            public const string SenderIdSuburb = "SenderIdSuburb";
            public const string ReceiverName = "ReceiverName";
            public const string ReceiverAddress = "ReceiverAddress";
            public const string ReceiverAddress2 = "ReceiverAddress2";
            public const string ReceiverIdSuburb = "ReceiverIdSuburb";
            public const string SenderReference = "SenderReference";
            public const string ReceiverReference = "ReceiverReference";
            public const string SpecialInstructions = "SpecialInstructions";
            public const string QuoteNumber = "QuoteNumber";
            public const string QuoteStatus = "QuoteStatus";
            public const string SenderIdAddressPoint = "SenderIdAddressPoint";
            public const string ReceiverIdAddressPoint = "ReceiverIdAddressPoint";
            public const string SenderContact = "SenderContact";
            public const string SenderPhone = "SenderPhone";
            public const string ReceiverContact = "ReceiverContact";
            public const string ReceiverPhone = "ReceiverPhone";
            public const string CustomerAgentIdClient = "CustomerAgentIdClient";
            public const string CustomerAgentLimit = "CustomerAgentLimit";
            public const string SenderEmail = "SenderEmail";
            public const string ReceiverEmail = "ReceiverEmail";
            public const string LengthUnitOfMeasure = "LengthUnitOfMeasure";
            public const string DangerousGoodNote = "DangerousGoodNote";
            public const string IdDangerousGoods = "IdDangerousGoods";
            public const string IdDangerousGoodsMulti = "IdDangerousGoodsMulti";
            public const string TotalQty = "TotalQty";
            public const string TotalWeight = "TotalWeight";
            public const string TotalCubic = "TotalCubic";
            public const string ServiceType = "ServiceType";
            public const string PickupCloseTime = "PickupCloseTime";
            public const string DeliveryCloseTime = "DeliveryCloseTime";
            public const string PriceBaseTotal = "PriceBaseTotal";
            public const string PriceAdditionalServiceTotal = "PriceAdditionalServiceTotal";
            public const string PriceLevyTotal = "PriceLevyTotal";
            public const string PriceTaxTotal = "PriceTaxTotal";
            public const string PriceGrandTotal = "PriceGrandTotal";
            public const string DistanceForRating = "DistanceForRating";
            public const string TimeForRating = "TimeForRating";
            public const string HeadportFromIdZone = "HeadportFromIdZone";
            public const string HeadportToIdZone = "HeadportToIdZone";
            public const string CustomerAgentIdentifierName = "CustomerAgentIdentifierName";
            public const string CustomerAgentAddress = "CustomerAgentAddress";
            public const string CustomerAgentIdSuburb = "CustomerAgentIdSuburb";
            public const string CustomerAgentAddress2 = "CustomerAgentAddress2";
            public const string CustomerAgentPhone = "CustomerAgentPhone";
            public const string CustomerAgentEmail = "CustomerAgentEmail";
            public const string DescDisplaySummary = "DescDisplaySummary";
            public const string PickupDriverPopupAlert = "PickupDriverPopupAlert";
            public const string DeliveryDriverPopupAlert = "DeliveryDriverPopupAlert";
            public const string PickupSpecialInstructions = "PickupSpecialInstructions";
            public const string IsPointToPoint = "IsPointToPoint";
            public const string PickupRequired = "PickupRequired";
            public const string WeightUnitOfMeasure = "WeightUnitOfMeasure";
            public const string BookingNotesPickup = "BookingNotesPickup";
            public const string BookingNotesDelivery = "BookingNotesDelivery";
            public const string OtherReferences = "OtherReferences";
            public const string CustomerAgentContactName = "CustomerAgentContactName";
            public const string CustomerAgentIdAddressPoint = "CustomerAgentIdAddressPoint";
            public const string PriceTaxTitle = "PriceTaxTitle";
            public const string QuoteNoteToCustomer = "QuoteNoteToCustomer";
            public const string QuoteNoteInternal = "QuoteNoteInternal";
            public const string QuotePickupReadyDateTime = "QuotePickupReadyDateTime";
            public const string QuoteDeliveryBookingDateTime = "QuoteDeliveryBookingDateTime";
            public const string QuoteRemoteUniqueId = "QuoteRemoteUniqueId";
            public const string QuoteCrc = "QuoteCrc";
        }

        /// <summary>
        /// Property names as constants. In this class each one equals the same entry in
        /// ColumnNames, because every PropertyName set in the constructor matches its column name.
        /// </summary>
        public class PropertyNames
        {
            public const string IdQuote = "IdQuote";
            public const string IdClient = "IdClient";
            public const string QuoteDate = "QuoteDate";
            public const string QuoteCreatedDate = "QuoteCreatedDate";
            public const string QuoteCreatedIdUser = "QuoteCreatedIdUser";
            public const string SenderName = "SenderName";
            public const string SenderAddress = "SenderAddress";
            public const string SenderAddress2 = "SenderAddress2";
            public const string SenderIdSuburb = "SenderIdSuburb";
            public const string ReceiverName = "ReceiverName";
            public const string ReceiverAddress = "ReceiverAddress";
            public const string ReceiverAddress2 = "ReceiverAddress2";
            public const string ReceiverIdSuburb = "ReceiverIdSuburb";
            public const string SenderReference = "SenderReference";
            public const string ReceiverReference = "ReceiverReference";
            public const string SpecialInstructions = "SpecialInstructions";
            public const string QuoteNumber = "QuoteNumber";
            public const string QuoteStatus = "QuoteStatus";
            public const string SenderIdAddressPoint = "SenderIdAddressPoint";
            public const string ReceiverIdAddressPoint = "ReceiverIdAddressPoint";
            public const string SenderContact = "SenderContact";
            public const string SenderPhone = "SenderPhone";
            public const string ReceiverContact = "ReceiverContact";
            public const string ReceiverPhone = "ReceiverPhone";
            public const string CustomerAgentIdClient = "CustomerAgentIdClient";
            public const string CustomerAgentLimit = "CustomerAgentLimit";
            public const string SenderEmail = "SenderEmail";
            public const string ReceiverEmail = "ReceiverEmail";
            public const string LengthUnitOfMeasure = "LengthUnitOfMeasure";
            public const string DangerousGoodNote = "DangerousGoodNote";
            public const string IdDangerousGoods = "IdDangerousGoods";
            public const string IdDangerousGoodsMulti = "IdDangerousGoodsMulti";
            public const string TotalQty = "TotalQty";
            public const string TotalWeight = "TotalWeight";
            public const string TotalCubic = "TotalCubic";
            public const string ServiceType = "ServiceType";
            public const string PickupCloseTime = "PickupCloseTime";
            public const string DeliveryCloseTime = "DeliveryCloseTime";
            public const string PriceBaseTotal = "PriceBaseTotal";
            public const string PriceAdditionalServiceTotal = "PriceAdditionalServiceTotal";
            public const string PriceLevyTotal = "PriceLevyTotal";
            public const string PriceTaxTotal = "PriceTaxTotal";
            public const string PriceGrandTotal = "PriceGrandTotal";
            public const string DistanceForRating = "DistanceForRating";
            public const string TimeForRating = "TimeForRating";
            public const string HeadportFromIdZone = "HeadportFromIdZone";
            public const string HeadportToIdZone = "HeadportToIdZone";
            public const string CustomerAgentIdentifierName = "CustomerAgentIdentifierName";
            public const string CustomerAgentAddress = "CustomerAgentAddress";
            public const string CustomerAgentIdSuburb = "CustomerAgentIdSuburb";
            public const string CustomerAgentAddress2 = "CustomerAgentAddress2";
            public const string CustomerAgentPhone = "CustomerAgentPhone";
            public const string CustomerAgentEmail = "CustomerAgentEmail";
            public const string DescDisplaySummary = "DescDisplaySummary";
            public const string PickupDriverPopupAlert = "PickupDriverPopupAlert";
            public const string DeliveryDriverPopupAlert = "DeliveryDriverPopupAlert";
            public const string PickupSpecialInstructions = "PickupSpecialInstructions";
            public const string IsPointToPoint = "IsPointToPoint";
            public const string PickupRequired = "PickupRequired";
            public const string WeightUnitOfMeasure = "WeightUnitOfMeasure";
            public const string BookingNotesPickup = "BookingNotesPickup";
            public const string BookingNotesDelivery = "BookingNotesDelivery";
            public const string OtherReferences = "OtherReferences";
            public const string CustomerAgentContactName = "CustomerAgentContactName";
            public const string CustomerAgentIdAddressPoint = "CustomerAgentIdAddressPoint";
            public const string PriceTaxTitle = "PriceTaxTitle";
            public const string QuoteNoteToCustomer = "QuoteNoteToCustomer";
            public const string QuoteNoteInternal = "QuoteNoteInternal";
            public const string QuotePickupReadyDateTime = "QuotePickupReadyDateTime";
            public const string QuoteDeliveryBookingDateTime = "QuoteDeliveryBookingDateTime";
            public const string QuoteRemoteUniqueId = "QuoteRemoteUniqueId";
            public const string QuoteCrc = "QuoteCrc";
        }
	}
}
