/*
 * Describes the ConsignmentStatusAkaList table to EntitySpaces and supplies the query type used to
 * select from it. The abstract query picks a named connection from SessionData when it is built.
 * It can switch that connection to a read-write, forced read-only or database-group connection
 * before running. Query items and the column metadata share the ColumnNames constants, so a
 * renamed column must change in both. A static field initializer in the metadata class builds the
 * one shared metadata instance and its default provider map, and both the query and the collection
 * read metadata through Meta().
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentStatusAkaListQuery : esDynamicQuery
	{
		/// <summary>
		/// Database group handed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets it,
		/// and the collection's Load copies it from the query it loads.
		/// </summary>
		internal int forceDatabaseGroup;

		public esConsignmentStatusAkaListQuery()
		{
			// This runs before any caller can call ForceDataBaseGroup, so the read-only connection
			// name is always requested here for group 0.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "ConsignmentStatusAkaList", "Constructor");
		}

        public void ReadWriteDb()
        {
            // Each connection switch overwrites the name set by the previous one, so the last call
            // decides the connection kind. A group stored earlier by ForceDataBaseGroup stays in
            // effect for later switches.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentStatusAkaList", "ReadWriteDb");
        }

        public void ReadOnlyForceDb()
        {
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "ConsignmentStatusAkaList", "ReadOnlyForceDb");
        }

        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // The group is stored before the name request so that this call and any later
            // ReadWriteDb or ReadOnlyForceDb call use it. This call also moves the query onto the
            // read-write connection kind.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentStatusAkaList", "ForceDataBaseGroup");
        }

        public void ForceSQL1CAREWHENUSED()
        {
            // Passes group 0 directly instead of the stored field, so a forced group is ignored
            // for this connection. The field itself is left unchanged for later switches.
            this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "ConsignmentStatusAkaList", "ForceSQL1CAREWHENUSED");
        }

		override protected IMetadata Meta
		{
			get{return ConsignmentStatusAkaListMetadata.Meta();}
		}

		public int GetRecordCount()
		{
            DateTime tsProfileBegin = System.DateTime.UtcNow;
			// CountAll makes ExecuteScalar return a row count instead of rows. It is cleared
			// straight after so later loads on this same query object fetch rows again.
			this.es.CountAll = true;
			// This is an unboxing cast, so it succeeds only if the provider returns a boxed Int32.
			int result = (int)this.ExecuteScalar();
			this.es.CountAll = false;			
            DateTime tsProfileEnd = System.DateTime.UtcNow;
            // The timing covers only the count query. It is logged with the count and the query's
            // LastQuery value.
            ConsignmentStatusAkaList.LogDatabasePerformance(tsProfileBegin, tsProfileEnd, QueryTypes.RecordCount, result, this.es.LastQuery);

            return result;
		}		
		
		#region Parameters
		/// <summary>
		/// Each column property builds a fresh esQueryItem bound to this query, with the column
		/// name and a type that matches the column metadata below. Where and OrderBy calls use
		/// these items.
		/// </summary>
		public esQueryItem IdConsignmentStatusAkaList
		{
			get
			{
				return new esQueryItem(this, ConsignmentStatusAkaListMetadata.ColumnNames.IdConsignmentStatusAkaList, esSystemType.Int64);
			}			
		}
				
		public esQueryItem ConsignmentStatus
		{
			get
			{
				return new esQueryItem(this, ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatus, esSystemType.String);
			}			
		}
				
		public esQueryItem ConsignmentStatusAka
		{
			get
			{
				return new esQueryItem(this, ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusAka, esSystemType.String);
			}			
		}
				
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, ConsignmentStatusAkaListMetadata.ColumnNames.IdClient, esSystemType.Int64);
			}			
		}
				
		public esQueryItem ConsignmentStatusOnConPage
		{
			get
			{
				return new esQueryItem(this, ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusOnConPage, esSystemType.String);
			}			
		}
				
		public esQueryItem ConsignmentStatusHide3rdParties
		{
			get
			{
				return new esQueryItem(this, ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusHide3rdParties, esSystemType.Boolean);
			}			
		}
				
		public esQueryItem ConsignmentStatusAllowBulkActStaff
		{
			get
			{
				return new esQueryItem(this, ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusAllowBulkActStaff, esSystemType.Boolean);
			}			
		}
				
		public esQueryItem ConsignmentStatusAllowBulkActCustomer
		{
			get
			{
				return new esQueryItem(this, ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusAllowBulkActCustomer, esSystemType.Boolean);
			}			
		}
				
		public esQueryItem ConsignmentStatusAllowBulkActAgent
		{
			get
			{
				return new esQueryItem(this, ConsignmentStatusAkaListMetadata.ColumnNames.ConsignmentStatusAllowBulkActAgent, esSystemType.Boolean);
			}			
		}
		
		#endregion

	}


	[Serializable]
	public class ConsignmentStatusAkaListMetadata : esMetadata, IMetadata
	{

		#region Protected Static Fields
		/// <summary>
		/// The one shared instance that Meta() returns. RegisterDelegateesDefault sets it during
		/// static initialization.
		/// </summary>
		private static ConsignmentStatusAkaListMetadata meta;
		/// <summary>
		/// Maps a provider map name to the delegate that builds its metadata. Only "esDefault" is
		/// ever added.
		/// </summary>
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		/// <summary>
		/// Starts empty and is exposed through MergeFieldList. Each metadata instance has its own
		/// list.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
		#endregion

		#region Constructor
		public ConsignmentStatusAkaListMetadata()
		{
			// Column ordinals 0 to 8 follow table order, and c is reused, so each column must be
			// added before the next is created. Only the key is auto-increment, and IdClient and
			// every column from ordinal 4 on accept nulls.
			this.m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;


			c = new esColumnMetadata(ColumnNames.IdConsignmentStatusAkaList, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdConsignmentStatusAkaList";
			c.IsInPrimaryKey = true;	
			c.IsAutoIncrement = true;	
			c.NumericPrecision = 19;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ConsignmentStatus, 1, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentStatus";
			c.CharacterMaxLength = 50; 
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ConsignmentStatusAka, 2, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentStatusAka";
			c.CharacterMaxLength = 800; 
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.IdClient, 3, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = "IdClient";	
			c.NumericPrecision = 19;
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ConsignmentStatusOnConPage, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = "ConsignmentStatusOnConPage";
			c.CharacterMaxLength = 20; 
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ConsignmentStatusHide3rdParties, 5, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentStatusHide3rdParties";
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ConsignmentStatusAllowBulkActStaff, 6, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentStatusAllowBulkActStaff";
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ConsignmentStatusAllowBulkActCustomer, 7, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentStatusAllowBulkActCustomer";
			c.IsNullable = true;
			this.m_columns.Add(c);

			c = new esColumnMetadata(ColumnNames.ConsignmentStatusAllowBulkActAgent, 8, typeof(System.Boolean), esSystemType.Boolean);
			c.PropertyName = "ConsignmentStatusAllowBulkActAgent";
			c.IsNullable = true;
			this.m_columns.Add(c);
		
		}
		#endregion

        /// <summary>
        /// Returns the instance built by the static initializer. It is set before any caller gets
        /// here, because the _esDefault initializer runs during type initialization.
        /// </summary>
        static public ConsignmentStatusAkaListMetadata Meta()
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
            get { return base.m_columns; }
        }

        public List<string> MergeFieldList
        {
            get { return this.mergeFieldList; }
        }

        public esProviderSpecificMetadata GetProviderMetadata(string mapName)
        {
            // Indexes mapDelegates directly by name and then invokes the delegate with that same
            // name. "esDefault" is the only key registered.
            MapToMeta mapMethod = mapDelegates[mapName];
			
			if (mapMethod != null)
			{
				return mapMethod(mapName);
			}
			else
			{
				return null;
			}
        }

		#region MAP esDefault

		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock (typeof(ConsignmentStatusAkaListMetadata))
			{
				// Creates the dictionary and the shared instance only when they are absent. It
				// then registers the esDefault builder and calls it once, so the provider map is
				// cached before first use.
				if(ConsignmentStatusAkaListMetadata.mapDelegates == null)
				{
					ConsignmentStatusAkaListMetadata.mapDelegates = new Dictionary<string, MapToMeta>();
				}
				
				if (ConsignmentStatusAkaListMetadata.meta == null)
				{
					ConsignmentStatusAkaListMetadata.meta = new ConsignmentStatusAkaListMetadata();
				}

				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
				// Calling the delegate here builds and caches the esDefault provider metadata
				// eagerly. The returned object is discarded.
				mapMethod("esDefault");
			}
			return 0;
		}		
		
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			// On the first call with "esDefault" the key is absent, so the map is built and
			// stored. Every later call skips this block and returns the cached object.
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
				
				
				// Pairs each column's database type with its CLR type: bigint with Int64, varchar
				// with String, and bit with Boolean. These match the column metadata in the
				// constructor.
				meta.AddTypeMap("IdConsignmentStatusAkaList", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentStatus", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentStatusAka", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdClient", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("ConsignmentStatusOnConPage", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("ConsignmentStatusHide3rdParties", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentStatusAllowBulkActStaff", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentStatusAllowBulkActCustomer", new esTypeMap("bit", "System.Boolean"));
				meta.AddTypeMap("ConsignmentStatusAllowBulkActAgent", new esTypeMap("bit", "System.Boolean"));			
				
			
				// Reads and writes both target the same table. The names that follow give the
				// stored procedures the provider uses for insert, update, delete, load-all and
				// load-by-key.
				meta.Source = "ConsignmentStatusAkaList";
				meta.Destination = "ConsignmentStatusAkaList";
                
                meta.spInsert = "proc_ConsignmentStatusAkaListInsert";					
				meta.spUpdate = "proc_ConsignmentStatusAkaListUpdate";		
				meta.spDelete = "proc_ConsignmentStatusAkaListDelete";
				meta.spLoadAll = "proc_ConsignmentStatusAkaListLoadAll";
				meta.spLoadByPrimaryKey = "proc_ConsignmentStatusAkaListLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}

			return this.m_providerMetadataMaps["esDefault"];
		}

		/// <summary>
		/// A static field initializer, so RegisterDelegateesDefault runs during type initialization
		/// and fills meta and mapDelegates. The field exists to trigger that call, and this class
		/// never reads its value 0.
		/// </summary>
		static private int _esDefault = RegisterDelegateesDefault();

		#endregion
		

		#region ColumnNames
		/// <summary>
		/// Database column names, used both by the query items and by the column metadata.
		/// </summary>
		public class ColumnNames
		{ 
			 public const string IdConsignmentStatusAkaList = "IdConsignmentStatusAkaList";
			 public const string ConsignmentStatus = "ConsignmentStatus";
			 public const string ConsignmentStatusAka = "ConsignmentStatusAka";
			 public const string IdClient = "IdClient";
			 public const string ConsignmentStatusOnConPage = "ConsignmentStatusOnConPage";
			 public const string ConsignmentStatusHide3rdParties = "ConsignmentStatusHide3rdParties";
			 public const string ConsignmentStatusAllowBulkActStaff = "ConsignmentStatusAllowBulkActStaff";
			 public const string ConsignmentStatusAllowBulkActCustomer = "ConsignmentStatusAllowBulkActCustomer";
			 public const string ConsignmentStatusAllowBulkActAgent = "ConsignmentStatusAllowBulkActAgent";
		}
		#endregion	
	
		#region PropertyNames
		/// <summary>
		/// Entity property names. Here each one equals its column name.
		/// </summary>
		public class PropertyNames
		{ 
			 public const string IdConsignmentStatusAkaList = "IdConsignmentStatusAkaList";
			 public const string ConsignmentStatus = "ConsignmentStatus";
			 public const string ConsignmentStatusAka = "ConsignmentStatusAka";
			 public const string IdClient = "IdClient";
			 public const string ConsignmentStatusOnConPage = "ConsignmentStatusOnConPage";
			 public const string ConsignmentStatusHide3rdParties = "ConsignmentStatusHide3rdParties";
			 public const string ConsignmentStatusAllowBulkActStaff = "ConsignmentStatusAllowBulkActStaff";
			 public const string ConsignmentStatusAllowBulkActCustomer = "ConsignmentStatusAllowBulkActCustomer";
			 public const string ConsignmentStatusAllowBulkActAgent = "ConsignmentStatusAllowBulkActAgent";
		}
		#endregion
	}
}
