/*
 * Describes the columns of one table (names, ordinal positions, .NET types, keys, nullability,
 * sizes) so that EntitySpaces can map rows to objects. The static field initializer for _esDefault
 * builds a single shared instance and registers an "esDefault" delegate in a static dictionary.
 * GetProviderMetadata looks up that delegate by map name. The delegate builds the SQL type map,
 * table name and stored procedure names once, then returns them from the instance's cache.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	public class ImageProcessBatchMetadata : esMetadata, IMetadata
	{
		/// <summary>
		/// Shared instance returned by Meta(). It is created inside RegisterDelegateesDefault while
		/// the type initializes, so it is set before any static member is used.
		/// </summary>
		private static ImageProcessBatchMetadata meta;
		/// <summary>
		/// Map name to delegate. It is static and filled once, so each delegate stays bound to the
		/// shared instance even when GetProviderMetadata is called on another instance.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// The MergeFieldList property returns this same list object.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();

		/// <summary>
		/// Each column's ordinal (0 to 13) follows the order columns are added here. ColumnNames
		/// and PropertyNames link each database column to its object property. The .NET types must
		/// agree with the esTypeMap entries in esDefault; for example, Int64 columns map to bigint.
		/// </summary>
		public ImageProcessBatchMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;
			// Column 0 is the only primary key column and is auto-incremented.
			c = new esColumnMetadata(ColumnNames.IdImageProcessBatch, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdImageProcessBatch;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.IdClient, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.IdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ImageProcessBatchDate, 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ImageProcessBatchDate;
			// This date column is mapped to the SQL "date" type in esDefault.
			c.CharacterMaxLength = 10;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ImageProcessCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ImageProcessCreatedDate;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ImageProcessCreatedIdUser, 4, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ImageProcessCreatedIdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ImageProcessStatus, 5, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ImageProcessStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ImageProcessComment, 6, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ImageProcessComment;
			c.CharacterMaxLength = 250;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ImageProcessBatchNumber, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = PropertyNames.ImageProcessBatchNumber;
			c.CharacterMaxLength = 50;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ImageProcessTotalCount, 8, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ImageProcessTotalCount;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ImageProcessSuccessCount, 9, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ImageProcessSuccessCount;
			c.NumericPrecision = 10;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ImageProcessCustomerIdClient, 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ImageProcessCustomerIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ImageProcessAgentIdClient, 11, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = PropertyNames.ImageProcessAgentIdClient;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ImageProcessBatchDocType, 12, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = PropertyNames.ImageProcessBatchDocType;
			c.NumericPrecision = 10;
			c.IsNullable = true;
			m_columns.Add(c);
			c = new esColumnMetadata(ColumnNames.ImageProcessBatchDefaultDeliveryDate, 13, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = PropertyNames.ImageProcessBatchDefaultDeliveryDate;
			c.IsNullable = true;
			m_columns.Add(c);
		}

		/// <summary>
		/// Returns the instance built during type initialization.
		/// </summary>
		public static ImageProcessBatchMetadata Meta()
		{
			return meta;
		}

		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		/// <summary>
		/// Always false, so only the single "esDefault" map is registered.
		/// </summary>
		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get { return base.m_columns; }
		}

		public List<string> MergeFieldList
		{
			get { return mergeFieldList; }
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for an unknown mapName, so the null
		/// branch only covers a registered null delegate. With "esDefault", the call returns the
		/// cached provider metadata of the shared instance.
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
		/// Utility function for mapping to the default target using delegates
		/// </summary>
		/// <returns>0</returns>
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ImageProcessBatchMetadata))
			{
				// Both null checks make the method tolerate fields that are already set; the lock
				// on the type object serializes callers.
				if (ImageProcessBatchMetadata.mapDelegates == null)
				{
					ImageProcessBatchMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}

				if (ImageProcessBatchMetadata.meta == null)
				{
					ImageProcessBatchMetadata.meta = new ImageProcessBatchMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Dictionary.Add throws if "esDefault" is already present, so this method must run
				// only once. The static initializer on _esDefault is its only caller.
				mapDelegates.Add("esDefault", mapMethod);
				// Invoking the delegate immediately fills the provider map cache, so later lookups
				// only read it.
				mapMethod("esDefault");
			}
			return 0;
		}

		/// <summary>
		/// Builds the provider metadata only on the first call and stores it under "esDefault".
		/// Every call here passes "esDefault", so the ContainsKey check and the stored key match,
		/// and later calls return the same object.
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if (!m_providerMetadataMaps.ContainsKey(mapName))
			{
				// This local meta is the provider map being built; it hides the static singleton
				// field of the same name.
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				// Keys are written as literals that match the ColumnNames constants, so renaming a
				// column means changing both places.
				meta.AddTypeMap("IdImageProcessBatch", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImageProcessBatchDate", new esTypeMap("date", "System.DateTime"));
				meta.AddTypeMap("ImageProcessCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("ImageProcessCreatedIdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImageProcessStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ImageProcessComment", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImageProcessBatchNumber", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ImageProcessTotalCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ImageProcessSuccessCount", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ImageProcessCustomerIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImageProcessAgentIdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ImageProcessBatchDocType", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("ImageProcessBatchDefaultDeliveryDate", new esTypeMap("datetime", "System.DateTime"));


				// Source is set for reads and Destination for writes; both name the same table.
				meta.Source = "ImageProcessBatch";
				meta.Destination = "ImageProcessBatch";

				// Stored procedure names are recorded for insert, update, delete, load all and
				// load by primary key.
				meta.spInsert = "proc_ImageProcessBatchInsert";
				meta.spUpdate = "proc_ImageProcessBatchUpdate";
				meta.spDelete = "proc_ImageProcessBatchDelete";
				meta.spLoadAll = "proc_ImageProcessBatchLoadAll";
				meta.spLoadByPrimaryKey = "proc_ImageProcessBatchLoadByPrimaryKey";

				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		#endregion

		/// <summary>
		/// C# runs static field initializers in textual order, so meta and mapDelegates are still
		/// null when this call runs. The call fills them and returns 0, which is kept only to
		/// trigger the registration.
		/// </summary>
		static private int _esDefault = ImageProcessBatchMetadata.RegisterDelegateesDefault();

		/// <summary>
		/// Database column names passed to esColumnMetadata. They are currently identical to
		/// PropertyNames, but the two classes are used separately.
		/// </summary>
		public class ColumnNames
		{
			public const string IdImageProcessBatch = "IdImageProcessBatch";
			public const string IdClient = "IdClient";
			public const string ImageProcessBatchDate = "ImageProcessBatchDate";
			public const string ImageProcessCreatedDate = "ImageProcessCreatedDate";
			public const string ImageProcessCreatedIdUser = "ImageProcessCreatedIdUser";
			public const string ImageProcessStatus = "ImageProcessStatus";
			public const string ImageProcessComment = "ImageProcessComment";
			public const string ImageProcessBatchNumber = "ImageProcessBatchNumber";
			public const string ImageProcessTotalCount = "ImageProcessTotalCount";
			public const string ImageProcessSuccessCount = "ImageProcessSuccessCount";
			public const string ImageProcessCustomerIdClient = "ImageProcessCustomerIdClient";
			public const string ImageProcessAgentIdClient = "ImageProcessAgentIdClient";
			public const string ImageProcessBatchDocType = "ImageProcessBatchDocType";
			public const string ImageProcessBatchDefaultDeliveryDate = "ImageProcessBatchDefaultDeliveryDate";
		}

		/// <summary>
		/// Object property names assigned to each column's PropertyName.
		/// </summary>
		public class PropertyNames
		{
			public const string IdImageProcessBatch = "IdImageProcessBatch";
			public const string IdClient = "IdClient";
			public const string ImageProcessBatchDate = "ImageProcessBatchDate";
			public const string ImageProcessCreatedDate = "ImageProcessCreatedDate";
			public const string ImageProcessCreatedIdUser = "ImageProcessCreatedIdUser";
			public const string ImageProcessStatus = "ImageProcessStatus";
			public const string ImageProcessComment = "ImageProcessComment";
			public const string ImageProcessBatchNumber = "ImageProcessBatchNumber";
			public const string ImageProcessTotalCount = "ImageProcessTotalCount";
			public const string ImageProcessSuccessCount = "ImageProcessSuccessCount";
			public const string ImageProcessCustomerIdClient = "ImageProcessCustomerIdClient";
			public const string ImageProcessAgentIdClient = "ImageProcessAgentIdClient";
			public const string ImageProcessBatchDocType = "ImageProcessBatchDocType";
			public const string ImageProcessBatchDefaultDeliveryDate = "ImageProcessBatchDefaultDeliveryDate";
		}
	}
}
