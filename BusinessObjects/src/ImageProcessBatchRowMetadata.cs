/*
 * Describes the ImageProcessBatchRow table to EntitySpaces: the constructor builds the column
 * list, and the esDefault map adds database types, the table name and stored procedure names.
 * Loading the type runs the _esDefault initializer, which creates the single shared instance,
 * registers the esDefault delegate under a lock and calls it once so the provider metadata is
 * built early and cached. Meta() returns that shared instance. GetProviderMetadata looks a map
 * name up in the static delegate table, and each delegate is bound to the shared instance, so
 * every caller receives the same cached metadata whichever instance it asks.
 */
using System;
using System.Collections.Generic;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Marked serializable so a metadata instance can be serialized with whatever holds it; the
	/// static delegate table and shared instance belong to the type and are not part of any
	/// instance's data.
	/// </summary>
	[Serializable]
	public class ImageProcessBatchRowMetadata : esMetadata, IMetadata
	{
		#region Variable Declaration

		/// <summary>
		/// Shared instance returned by Meta(), created during type initialization by
		/// RegisterDelegateesDefault before any static member can be reached.
		/// </summary>
		private static ImageProcessBatchRowMetadata meta;
		/// <summary>
		/// Map name to delegate table shared by all instances; only the "esDefault" key is added in
		/// this code.
		/// </summary>
		protected  static Dictionary<string, esMetadata.MapToMeta> mapDelegates;

		/// <summary>
		/// Starts empty and nothing here adds to it; the public field and MergeFieldList expose the
		/// same list, so changes through either are seen by both.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		
		#endregion Variable Declaration
		
		#region Constructor
		
		public ImageProcessBatchRowMetadata()
		{
			// Each column is added in ordinal order 0 to 23, so a column's position in m_columns
			// equals the ordinal passed to its constructor; a new column needs the next ordinal
			// and an Add in the same order.
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			
			// Column: IdImageProcessBatchRow
			c = new esColumnMetadata("IdImageProcessBatchRow", 0, typeof(System.Int64), esSystemType.Int64);
			// Every column here uses its column name as its property name, which is why
			// ColumnNames and PropertyNames hold identical strings.
			c.PropertyName = "IdImageProcessBatchRow";
			// The only key column, and the only one marked auto-increment, so the database
			// supplies its value on insert.
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			// 19 is the digit count of Int64.MaxValue, 9,223,372,036,854,775,807, and the same
			// precision is given to every Int64 column below.
			c.NumericPrecision = 19;
			m_columns.Add(c);
			
			// Column: IdImageProcessBatch
			c = new esColumnMetadata("IdImageProcessBatch", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdImageProcessBatch";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessBatchRowCreatedDate
			c = new esColumnMetadata("ImageProcessBatchRowCreatedDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			// This column, the key and both status columns are the only four not marked nullable
			// here.
			c.PropertyName = "ImageProcessBatchRowCreatedDate";
			m_columns.Add(c);
			
			// Column: ImageProcessBatchRowCompleteIdUser
			c = new esColumnMetadata("ImageProcessBatchRowCompleteIdUser", 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ImageProcessBatchRowCompleteIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessBatchRowStatus
			c = new esColumnMetadata("ImageProcessBatchRowStatus", 4, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ImageProcessBatchRowStatus";
			// 10 is the digit count of Int32.MaxValue, 2,147,483,647, used for each Int32 column.
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			// Column: IdFileLocation
			c = new esColumnMetadata("IdFileLocation", 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdFileLocation";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessBatchSystemProcessStatus
			c = new esColumnMetadata("ImageProcessBatchSystemProcessStatus", 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ImageProcessBatchSystemProcessStatus";
			c.NumericPrecision = 10;
			m_columns.Add(c);
			
			// Column: ImageProcessSuggestedNumber
			c = new esColumnMetadata("ImageProcessSuggestedNumber", 7, typeof(System.String), esSystemType.String);
			c.PropertyName = "ImageProcessSuggestedNumber";
			// 100 is the declared maximum character length for this string column and matches the
			// other short text columns.
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessUserConfirmedNumber
			c = new esColumnMetadata("ImageProcessUserConfirmedNumber", 8, typeof(System.String), esSystemType.String);
			c.PropertyName = "ImageProcessUserConfirmedNumber";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessSuggestedIdConsignment
			c = new esColumnMetadata("ImageProcessSuggestedIdConsignment", 9, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ImageProcessSuggestedIdConsignment";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessUserConfirmedIdConsignment
			c = new esColumnMetadata("ImageProcessUserConfirmedIdConsignment", 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ImageProcessUserConfirmedIdConsignment";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessLockTime
			c = new esColumnMetadata("ImageProcessLockTime", 11, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ImageProcessLockTime";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessPodReceiverName
			c = new esColumnMetadata("ImageProcessPodReceiverName", 12, typeof(System.String), esSystemType.String);
			c.PropertyName = "ImageProcessPodReceiverName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessPodReceivedTime
			c = new esColumnMetadata("ImageProcessPodReceivedTime", 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "ImageProcessPodReceivedTime";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessPodIsPickupRelated
			c = new esColumnMetadata("ImageProcessPodIsPickupRelated", 14, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ImageProcessPodIsPickupRelated";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessBarcodeListFound
			c = new esColumnMetadata("ImageProcessBarcodeListFound", 15, typeof(System.String), esSystemType.String);
			c.PropertyName = "ImageProcessBarcodeListFound";
			// The longest text column at 500 characters, wider than the 100 used by the name and
			// number columns.
			c.CharacterMaxLength = 500;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessedByUserType
			c = new esColumnMetadata("ImageProcessedByUserType", 16, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "ImageProcessedByUserType";
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessBatchRowAgentIdClient
			c = new esColumnMetadata("ImageProcessBatchRowAgentIdClient", 17, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ImageProcessBatchRowAgentIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessBatchRowCustomerIdClient
			c = new esColumnMetadata("ImageProcessBatchRowCustomerIdClient", 18, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ImageProcessBatchRowCustomerIdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: IdClient
			c = new esColumnMetadata("IdClient", 19, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessFileName
			c = new esColumnMetadata("ImageProcessFileName", 20, typeof(System.String), esSystemType.String);
			c.PropertyName = "ImageProcessFileName";
			c.CharacterMaxLength = 100;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessLockedByIdUser
			c = new esColumnMetadata("ImageProcessLockedByIdUser", 21, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "ImageProcessLockedByIdUser";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessPodImage
			c = new esColumnMetadata("ImageProcessPodImage", 22, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ImageProcessPodImage";
			c.IsNullable = true;
			m_columns.Add(c);
			
			// Column: ImageProcessBatchRowComment
			c = new esColumnMetadata("ImageProcessBatchRowComment", 23, typeof(System.String), esSystemType.String);
			c.PropertyName = "ImageProcessBatchRowComment";
			// Comment text is limited to 250 characters, between the 100 of the short text columns
			// and the 500 of the barcode list.
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			m_columns.Add(c);
			
		}
		#endregion Constructor

		#region MetadataList Methods
		
		/// <summary>
		/// Returns the instance built during type initialization rather than creating a new one.
		/// </summary>
		static public ImageProcessBatchRowMetadata Meta()
		{
			return meta;
		}
		
		#endregion MetadataList Methods
		#region Properties			

		public Guid DataID
		{
			// Exposes the identifier held by the esMetadata base unchanged.
			get { return base.m_dataID; }
		}
		
		public bool MultiProviderMode
		{
			// Fixed at false, which fits only one provider map, "esDefault", being registered.
			get { return false; }
		}
		
		public esColumnMetadataCollection Columns
		{
		    // Returns the collection filled by the constructor, so its contents and order are
		    // those 24 columns.
		    get { return base.m_columns; }
		}
		
		public List<string> MergeFieldList 
		{ 
		    // Returns the same list object as the public mergeFieldList field.
		    get { return mergeFieldList; }
		}
		
		#endregion Properties
		
		#region ColumnNames
		
		/// <summary>
		/// Database column names as constants, for building queries without typing string literals.
		/// </summary>
		public class ColumnNames
		{
			public const string IdImageProcessBatchRow = "IdImageProcessBatchRow";
			public const string IdImageProcessBatch = "IdImageProcessBatch";
			public const string ImageProcessBatchRowCreatedDate = "ImageProcessBatchRowCreatedDate";
			public const string ImageProcessBatchRowCompleteIdUser = "ImageProcessBatchRowCompleteIdUser";
			public const string ImageProcessBatchRowStatus = "ImageProcessBatchRowStatus";
			public const string IdFileLocation = "IdFileLocation";
			public const string ImageProcessBatchSystemProcessStatus = "ImageProcessBatchSystemProcessStatus";
			public const string ImageProcessSuggestedNumber = "ImageProcessSuggestedNumber";
			public const string ImageProcessUserConfirmedNumber = "ImageProcessUserConfirmedNumber";
			public const string ImageProcessSuggestedIdConsignment = "ImageProcessSuggestedIdConsignment";
			public const string ImageProcessUserConfirmedIdConsignment = "ImageProcessUserConfirmedIdConsignment";
			public const string ImageProcessLockTime = "ImageProcessLockTime";
			public const string ImageProcessPodReceiverName = "ImageProcessPodReceiverName";
			public const string ImageProcessPodReceivedTime = "ImageProcessPodReceivedTime";
			public const string ImageProcessPodIsPickupRelated = "ImageProcessPodIsPickupRelated";
			public const string ImageProcessBarcodeListFound = "ImageProcessBarcodeListFound";
			public const string ImageProcessedByUserType = "ImageProcessedByUserType";
			public const string ImageProcessBatchRowAgentIdClient = "ImageProcessBatchRowAgentIdClient";
			public const string ImageProcessBatchRowCustomerIdClient = "ImageProcessBatchRowCustomerIdClient";
			public const string IdClient = "IdClient";
			public const string ImageProcessFileName = "ImageProcessFileName";
			public const string ImageProcessLockedByIdUser = "ImageProcessLockedByIdUser";
			public const string ImageProcessPodImage = "ImageProcessPodImage";
			public const string ImageProcessBatchRowComment = "ImageProcessBatchRowComment";
		}
		#endregion ColumnNames
		
		#region PropertyNames
		
		/// <summary>
		/// Property name constants; identical to ColumnNames because each PropertyName in the
		/// constructor was set to the column name.
		/// </summary>
		public class PropertyNames
		{
			public const string IdImageProcessBatchRow = "IdImageProcessBatchRow";
			public const string IdImageProcessBatch = "IdImageProcessBatch";
			public const string ImageProcessBatchRowCreatedDate = "ImageProcessBatchRowCreatedDate";
			public const string ImageProcessBatchRowCompleteIdUser = "ImageProcessBatchRowCompleteIdUser";
			public const string ImageProcessBatchRowStatus = "ImageProcessBatchRowStatus";
			public const string IdFileLocation = "IdFileLocation";
			public const string ImageProcessBatchSystemProcessStatus = "ImageProcessBatchSystemProcessStatus";
			public const string ImageProcessSuggestedNumber = "ImageProcessSuggestedNumber";
			public const string ImageProcessUserConfirmedNumber = "ImageProcessUserConfirmedNumber";
			public const string ImageProcessSuggestedIdConsignment = "ImageProcessSuggestedIdConsignment";
			public const string ImageProcessUserConfirmedIdConsignment = "ImageProcessUserConfirmedIdConsignment";
			public const string ImageProcessLockTime = "ImageProcessLockTime";
			public const string ImageProcessPodReceiverName = "ImageProcessPodReceiverName";
			public const string ImageProcessPodReceivedTime = "ImageProcessPodReceivedTime";
			public const string ImageProcessPodIsPickupRelated = "ImageProcessPodIsPickupRelated";
			public const string ImageProcessBarcodeListFound = "ImageProcessBarcodeListFound";
			public const string ImageProcessedByUserType = "ImageProcessedByUserType";
			public const string ImageProcessBatchRowAgentIdClient = "ImageProcessBatchRowAgentIdClient";
			public const string ImageProcessBatchRowCustomerIdClient = "ImageProcessBatchRowCustomerIdClient";
			public const string IdClient = "IdClient";
			public const string ImageProcessFileName = "ImageProcessFileName";
			public const string ImageProcessLockedByIdUser = "ImageProcessLockedByIdUser";
			public const string ImageProcessPodImage = "ImageProcessPodImage";
			public const string ImageProcessBatchRowComment = "ImageProcessBatchRowComment";
		}
		#endregion PropertyNames
		
		#region GetProviderMetadata

		/// <summary>
		/// Returns the provider metadata for a map name by calling its registered delegate, which
		/// builds or reuses the cached esDefault metadata.
		/// </summary>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The Dictionary indexer throws KeyNotFoundException for an unregistered name such as
			// anything other than "esDefault", so the null branch below only runs if a null
			// delegate was stored under a valid key.
			esMetadata.MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}
		
		#endregion
		
		#region MAP esDefault

		/// <summary>
		/// Maps to ImageProcessBatchRow
		/// </summary>
		private static int RegisterDelegateesDefault()
		{
			// Serializes creation of the shared table and instance so concurrent callers cannot
			// each create their own copy.
			lock (typeof(ImageProcessBatchRowMetadata))
			{
				// Created lazily because the static field has no initializer of its own and is
				// still null when this first runs.
				if (ImageProcessBatchRowMetadata.mapDelegates == null)
				{
					ImageProcessBatchRowMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				// The instance constructor builds all column metadata, so this is where that work
				// happens once for the type.
				if (ImageProcessBatchRowMetadata.meta == null)
				{
					ImageProcessBatchRowMetadata.meta = new ImageProcessBatchRowMetadata();
				}
				
				// The delegate is bound to the shared instance, so the provider metadata it caches
				// lives in that instance's m_providerMetadataMaps and is returned to callers using
				// any instance.
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws ArgumentException if "esDefault" is already present, so this method
				// must run only once per type, which the static initializer below ensures.
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate now builds and caches the esDefault metadata during type
				// initialization instead of on the first lookup.
				mapMethod("esDefault");
			}
			// The returned value is only used to give the static field something to hold; zero
			// carries no meaning.
			return 0;
		}

		/// <summary>
		/// Builds the provider metadata on the first call and returns the cached copy afterwards;
		/// from the shown code it is only reached with the name "esDefault", so the key checked and
		/// the key stored match.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local named meta hides the static shared instance field of the same name
				// for the rest of the block, so later uses of meta here refer to the new provider
				// metadata.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				
				
				// IdImageProcessBatchRow
				meta.AddTypeMap("IdImageProcessBatchRow", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// IdImageProcessBatch
				meta.AddTypeMap("IdImageProcessBatch", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// ImageProcessBatchRowCreatedDate
				meta.AddTypeMap("ImageProcessBatchRowCreatedDate", new esTypeMap("datetime", "System.DateTime"));			
				
				// ImageProcessBatchRowCompleteIdUser
				meta.AddTypeMap("ImageProcessBatchRowCompleteIdUser", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// ImageProcessBatchRowStatus
				meta.AddTypeMap("ImageProcessBatchRowStatus", new esTypeMap("int", "System.Int32"));			
				
				
				// IdFileLocation
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// ImageProcessBatchSystemProcessStatus
				meta.AddTypeMap("ImageProcessBatchSystemProcessStatus", new esTypeMap("int", "System.Int32"));			
				
				
				// ImageProcessSuggestedNumber
				meta.AddTypeMap("ImageProcessSuggestedNumber", new esTypeMap("varchar", "System.String"));			
				
				// ImageProcessUserConfirmedNumber
				meta.AddTypeMap("ImageProcessUserConfirmedNumber", new esTypeMap("varchar", "System.String"));			
				
				// ImageProcessSuggestedIdConsignment
				meta.AddTypeMap("ImageProcessSuggestedIdConsignment", new esTypeMap("bigint", "System.Int64"));			
				
				
				// ImageProcessUserConfirmedIdConsignment
				meta.AddTypeMap("ImageProcessUserConfirmedIdConsignment", new esTypeMap("bigint", "System.Int64"));			
				
				
				// ImageProcessLockTime
				meta.AddTypeMap("ImageProcessLockTime", new esTypeMap("datetime", "System.DateTime"));			
				
				// ImageProcessPodReceiverName
				meta.AddTypeMap("ImageProcessPodReceiverName", new esTypeMap("varchar", "System.String"));			
				
				// ImageProcessPodReceivedTime
				meta.AddTypeMap("ImageProcessPodReceivedTime", new esTypeMap("datetime", "System.DateTime"));			
				
				
				// ImageProcessPodIsPickupRelated
				meta.AddTypeMap("ImageProcessPodIsPickupRelated", new esTypeMap("bit", "System.Boolean"));			
				
				
				// ImageProcessBarcodeListFound
				meta.AddTypeMap("ImageProcessBarcodeListFound", new esTypeMap("varchar", "System.String"));			
				
				
				
				// ImageProcessedByUserType
				meta.AddTypeMap("ImageProcessedByUserType", new esTypeMap("int", "System.Int32"));			
				
				
				
				
				
				// ImageProcessBatchRowAgentIdClient
				meta.AddTypeMap("ImageProcessBatchRowAgentIdClient", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				
				
				// ImageProcessBatchRowCustomerIdClient
				meta.AddTypeMap("ImageProcessBatchRowCustomerIdClient", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				
				// IdClient
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				// ImageProcessFileName
				meta.AddTypeMap("ImageProcessFileName", new esTypeMap("varchar", "System.String"));			
				
				
				
				
				
				
				
				// ImageProcessLockedByIdUser
				meta.AddTypeMap("ImageProcessLockedByIdUser", new esTypeMap("bigint", "System.Int64"));			
				
				
				
				
				// ImageProcessPodImage
				meta.AddTypeMap("ImageProcessPodImage", new esTypeMap("bit", "System.Boolean"));			
				
				
				// ImageProcessBatchRowComment
				meta.AddTypeMap("ImageProcessBatchRowComment", new esTypeMap("varchar", "System.String"));			
				
				
				
				
				// Reads and writes target the same table, so loads and saves do not use different
				// objects.
				meta.Source = "ImageProcessBatchRow";
				meta.Destination = "ImageProcessBatchRow";
				
				// Inserts, updates, deletes and the two load operations each go through these
				// stored procedures by name, so they must exist under exactly these names in the
				// database.
				meta.spInsert = "proc_ImageProcessBatchRowInsert";				
				meta.spUpdate = "proc_ImageProcessBatchRowUpdate";		
				meta.spDelete = "proc_ImageProcessBatchRowDelete";
				meta.spLoadAll = "proc_ImageProcessBatchRowLoadAll";
				meta.spLoadByPrimaryKey = "proc_ImageProcessBatchRowLoadByPrimaryKey";
				

				// Stored under "esDefault", which the return below reads, so the next call skips
				// the build.
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			// Returns the cached entry for "esDefault" in every case, whether it was just built or
			// already present.
			return this.m_providerMetadataMaps["esDefault"];
		}
		 
		#endregion
		
		/// <summary>
		/// Static field initializers run in textual order during type initialization, and this one
		/// is last, so registration runs before any static member such as Meta() can be used.
		/// </summary>
		static private int _esDefault = ImageProcessBatchRowMetadata.RegisterDelegateesDefault();
	}
}
