/*
 * Describes one table's columns and its default provider mapping for the EntitySpaces runtime,
 * held in one shared instance. A static field initializer calls the registration method when the
 * type is initialized. That method creates the shared instance, whose constructor fills the column
 * collection, then registers the default mapping delegate and runs it at once. Callers reach the
 * instance through Meta() and get provider mappings by name through GetProviderMetadata, which
 * looks up the registered delegate.
 */
using System;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	public class DortanixCardCommunicationMetadata : esMetadata, IMetadata
	{
		#region Constructor
		
		public DortanixCardCommunicationMetadata()
		{
	
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			// Ordinals 0 to 3 follow the order in which columns are added. NumericPrecision 19 is
			// the digit count of Int64.MaxValue (9,223,372,036,854,775,807), and the 10 used below
			// is the digit count of Int32.MaxValue (2,147,483,647).
			c = new esColumnMetadata("IdDortanixCardCommunication", 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDortanixCardCommunication";
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			this.m_columns.Add(c);

			c = new esColumnMetadata("IdDortanixCard", 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdDortanixCard";
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			// No IsNullable is set, unlike IdDortanixCard, so the date and type columns are
			// treated as non-nullable.
			c = new esColumnMetadata("DortanixCardCommnsDate", 2, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = "DortanixCardCommnsDate";
			this.m_columns.Add(c);

			c = new esColumnMetadata("DortanixCardCommsType", 3, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = "DortanixCardCommsType";
			c.NumericPrecision = 10;
			this.m_columns.Add(c);
		}
		
		#endregion
		
		/// <summary>
		/// Returns the instance created during static initialization, so it is non-null once the
		/// type has been initialized.
		/// </summary>
		static public DortanixCardCommunicationMetadata Meta()
		{
			return meta;
		}
		
		public Guid DataID
		{
			get { return base.m_dataID; }
		}

		public bool MultiProviderMode
		{
			get { return false; }
		}

		public esColumnMetadataCollection Columns
		{
			get	{ return base.m_columns; }
		}

		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			// The dictionary indexer throws KeyNotFoundException for a name that was never
			// registered, so the null branch is reached only when a key is registered with a null
			// delegate.
			MapToMeta mapMethod = mapDelegates[mapName];

			if (mapMethod != null)
				return mapMethod(mapName);
			else
				return null;
		}

		#region ColumnNames
		public class ColumnNames
		{ 
			public const string IdDortanixCardCommunication = "IdDortanixCardCommunication";
			public const string IdDortanixCard = "IdDortanixCard";
			public const string DortanixCardCommnsDate = "DortanixCardCommnsDate";
			public const string DortanixCardCommsType = "DortanixCardCommsType";
		}
		#endregion	

		#region PropertyNames
		/// <summary>
		/// Holds the same strings as ColumnNames because every column's PropertyName equals its
		/// column name.
		/// </summary>
		public class PropertyNames
		{ 
			public const string IdDortanixCardCommunication = "IdDortanixCardCommunication";
			public const string IdDortanixCard = "IdDortanixCard";
			public const string DortanixCardCommnsDate = "DortanixCardCommnsDate";
			public const string DortanixCardCommsType = "DortanixCardCommsType";
		}
		#endregion	
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(DortanixCardCommunicationMetadata))
			{
		        // meta and mapDelegates have no initializers, so they are still null when the
		        // later _esDefault initializer calls this method; these checks create them.
		        if (DortanixCardCommunicationMetadata.mapDelegates == null)
				{
					DortanixCardCommunicationMetadata.mapDelegates 
								= new Dictionary<string, MapToMeta>();
				}
				
				if (DortanixCardCommunicationMetadata.meta == null)
				{
					DortanixCardCommunicationMetadata.meta = new DortanixCardCommunicationMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				// Add throws on a duplicate key. Invoking the delegate right away builds and
				// caches the esDefault provider map before any query asks for it.
				mapDelegates.Add("esDefault", mapMethod);
				mapMethod("esDefault");
			}
			return 0;
		}		
						
		/// <summary>
		/// Maps to DortanixCardCommunication.ES_Default
		/// </summary>
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// Builds the map once per instance and stores it under "esDefault", and later calls
			// return the stored object. Each type map pairs a column with its SQL type and CLR
			// type. Source and Destination name the table that is read and written, and the sp
			// fields name the stored procedure for each operation.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
					
				meta.AddTypeMap("IdDortanixCardCommunication", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdDortanixCard", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("DortanixCardCommnsDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("DortanixCardCommsType", new esTypeMap("int", "System.Int32"));

				
					
				meta.Source = "DortanixCardCommunication";
				meta.Destination = "DortanixCardCommunication";
				
				meta.spInsert = "proc_DortanixCardCommunicationInsert";				
				meta.spUpdate = "proc_DortanixCardCommunicationUpdate";		
				meta.spDelete = "proc_DortanixCardCommunicationDelete";
				meta.spLoadAll = "proc_DortanixCardCommunicationLoadAll";
				meta.spLoadByPrimaryKey = "proc_DortanixCardCommunicationLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}
		
		static private DortanixCardCommunicationMetadata meta;
		

		protected static Dictionary<string, MapToMeta> mapDelegates;
		
		/// <summary>
		/// Static field initializers run in declaration order, so meta and mapDelegates, declared
		/// above, stay null until this initializer's call sets them.
		/// </summary>
		static int _esDefault = RegisterDelegateesDefault();

		public List<string> MergeFieldList { get { return this.mergeFieldList; } }		
		public	List<string> mergeFieldList = new System.Collections.Generic.List<string>();		
	}
}
