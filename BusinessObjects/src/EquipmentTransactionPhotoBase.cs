using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentTransactionPhotoQuery : esDynamicQuery
	{	
		internal int forceDatabaseGroup; 
		
		/// <summary>
		/// 
		/// </summary>
		public esEquipmentTransactionPhotoQuery()
		{	
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "EquipmentTransactionPhoto", "Constructor");
		}				
		
		/// <summary>
		/// 
		/// </summary>
		public void ReadWriteDb()
		{	
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionPhoto", "ReadWriteDb");
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void ReadOnlyForceDb()
		{	
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "EquipmentTransactionPhoto", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// 
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{	
			forceDatabaseGroup = databaseGroupEnumVal;
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionPhoto", "ForceDataBaseGroup");
		}
		
	    /// <summary>
		/// Forces the connection to the forced read-only SQL1 connection of the primary
		/// data partition (database group 0).
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{	
			es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "EquipmentTransactionPhoto", "ForceSQL1CAREWHENUSED");
		}

		/// <summary>
		/// 
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return EquipmentTransactionPhotoMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public int GetRecordCount()
		{			
			DateTime startTime = DateTime.UtcNow;
			
			this.es.CountAll = true;
			int count = (int)this.ExecuteScalar();
			this.es.CountAll = false;
			
			DateTime stopTime = DateTime.UtcNow;
			EquipmentTransactionPhoto.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.es.LastQuery);
		
			return count;
		}
		
		/// <summary>
		/// 
		/// </summary>
	 	/// <param name="IdEquipmentTransactionPhoto"></param>
		/// <returns>EquipmentTransactionPhotoQuery</returns>
		public esQueryItem IdEquipmentTransactionPhoto
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionPhotoMetadata.ColumnNames.IdEquipmentTransactionPhoto, esSystemType.Int64);
			}
		} 
		  
		/// <summary>
		/// 
		/// </summary>
	 	/// <param name="IdEquipmentTransaction"></param>
		/// <returns>EquipmentTransactionPhotoQuery</returns>
		public esQueryItem IdEquipmentTransaction
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionPhotoMetadata.ColumnNames.IdEquipmentTransaction, esSystemType.Int64);
			}
		} 
		  
		/// <summary>
		/// 
		/// </summary>
	 	/// <param name="IdFileLocation"></param>
		/// <returns>EquipmentTransactionPhotoQuery</returns>
		public esQueryItem IdFileLocation
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionPhotoMetadata.ColumnNames.IdFileLocation, esSystemType.Int64);
			}
		} 
		  
		/// <summary>
		/// 
		/// </summary>
	 	/// <param name="EquipmentTransactionPhotoCreatedDate"></param>
		/// <returns>EquipmentTransactionPhotoQuery</returns>
		public esQueryItem EquipmentTransactionPhotoCreatedDate
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoCreatedDate, esSystemType.DateTime);
			}
		} 
		  
		/// <summary>
		/// 
		/// </summary>
	 	/// <param name="EquipmentTransactionPhotoCreatedBy"></param>
		/// <returns>EquipmentTransactionPhotoQuery</returns>
		public esQueryItem EquipmentTransactionPhotoCreatedBy
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoCreatedBy, esSystemType.String);
			}
		} 
		  
		/// <summary>
		/// 
		/// </summary>
	 	/// <param name="IdUser"></param>
		/// <returns>EquipmentTransactionPhotoQuery</returns>
		public esQueryItem IdUser
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionPhotoMetadata.ColumnNames.IdUser, esSystemType.Int64);
			}
		} 
		  
		/// <summary>
		/// 
		/// </summary>
	 	/// <param name="EquipmentTransactionPhotoStatus"></param>
		/// <returns>EquipmentTransactionPhotoQuery</returns>
		public esQueryItem EquipmentTransactionPhotoStatus
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoStatus, esSystemType.Int32);
			}
		} 
		  
		/// <summary>
		/// 
		/// </summary>
	 	/// <param name="EquipmentTransactionPhotoLat"></param>
		/// <returns>EquipmentTransactionPhotoQuery</returns>
		public esQueryItem EquipmentTransactionPhotoLat
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoLat, esSystemType.String);
			}
		} 
		  
		/// <summary>
		/// 
		/// </summary>
	 	/// <param name="EquipmentTransactionPhotoLong"></param>
		/// <returns>EquipmentTransactionPhotoQuery</returns>
		public esQueryItem EquipmentTransactionPhotoLong
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoLong, esSystemType.String);
			}
		} 
		  
		/// <summary>
		/// 
		/// </summary>
	 	/// <param name="EquipmentTransactionPhotoLatLongReadTime"></param>
		/// <returns>EquipmentTransactionPhotoQuery</returns>
		public esQueryItem EquipmentTransactionPhotoLatLongReadTime
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoLatLongReadTime, esSystemType.DateTime);
			}
		} 
		  
		/// <summary>
		/// 
		/// </summary>
	 	/// <param name="IdDevice"></param>
		/// <returns>EquipmentTransactionPhotoQuery</returns>
		public esQueryItem IdDevice
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionPhotoMetadata.ColumnNames.IdDevice, esSystemType.Int64);
			}
		} 
		  
		/// <summary>
		/// 
		/// </summary>
	 	/// <param name="EquipmentTransactionPhotoCreatedDateIdTimeZone"></param>
		/// <returns>EquipmentTransactionPhotoQuery</returns>
		public esQueryItem EquipmentTransactionPhotoCreatedDateIdTimeZone
		{
			get
			{
				return new esQueryItem(this, EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoCreatedDateIdTimeZone, esSystemType.Int64);
			}
		} 
		
	}
	

	[Serializable]
	abstract public class esEquipmentTransactionPhotoCollection : esEntityCollection<EquipmentTransactionPhoto>
	{
		internal int forceDatabaseGroup;
			
		/// <summary>
		/// 
		/// </summary>
		public esEquipmentTransactionPhotoCollection()
		{		
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionPhoto", "Constructor");
		}	

		/// <summary>
		/// 
		/// </summary>		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{	
			forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "EquipmentTransactionPhoto", "ForceDataBaseGroup");
		}

		#region Housekeeping methods
		/// <summary>
		/// 
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return EquipmentTransactionPhotoMetadata.Meta();
			}
		}	

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		override protected string GetCollectionName()
		{
			return "EquipmentTransactionPhotoCollection";
		}	
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EquipmentTransactionPhotoQuery q = new EquipmentTransactionPhotoQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				q.OrderBy(orderByItem);
			}
				
			return Load(q);			
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EquipmentTransactionPhotoQuery q = new EquipmentTransactionPhotoQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				q.OrderBy(columnName, direction);
			}
				
			return Load(q);			
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCount()
		{			
			DateTime startTime = DateTime.UtcNow;			
						
			EquipmentTransactionPhotoQuery q = new EquipmentTransactionPhotoQuery();
			q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.CountAll = true;
			
			int count = (int)q.ExecuteScalar();	
			
			DateTime stopTime = DateTime.UtcNow;
			EquipmentTransactionPhoto.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="idEquipmentTransaction"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="orderByItem"></param>
		/// <returns></returns>
		public virtual bool LoadPageByIdEquipmentTransaction(long idEquipmentTransaction, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			EquipmentTransactionPhotoQuery q = new EquipmentTransactionPhotoQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if(orderByItem.Length > 0)
			{
				q.OrderBy(orderByItem);
			}

			q.Where(q.IdEquipmentTransaction.Equal(idEquipmentTransaction));
			
			return Load(q);			
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public virtual int GetRecordCountByIdEquipmentTransaction(long idEquipmentTransaction)
		{			
			DateTime startTime = DateTime.UtcNow;			
						
			EquipmentTransactionPhotoQuery q = new EquipmentTransactionPhotoQuery();
			if (this.forceDatabaseGroup > 0) q.ForceDataBaseGroup(this.forceDatabaseGroup);
			q.es.CountAll = true;
			q.Where(q.IdEquipmentTransaction.Equal(idEquipmentTransaction));			
			
			int count = (int)q.ExecuteScalar();
	
			DateTime stopTime = DateTime.UtcNow;
			EquipmentTransactionPhoto.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="idEquipmentTransaction"></param>
		/// <param name="pageSize"></param>
		/// <param name="pageNumber"></param>
		/// <param name="columnName"></param>
		/// <param name="direction"></param>
		/// <returns></returns>
		public virtual bool LoadPageByIdEquipmentTransaction(long idEquipmentTransaction, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			EquipmentTransactionPhotoQuery q = new EquipmentTransactionPhotoQuery();
			q.es.PageSize = pageSize;
			q.es.PageNumber = pageNumber;
			if (columnName != String.Empty)
			{
				q.OrderBy(columnName, direction);
			}

			q.Where(q.IdEquipmentTransaction.Equal(idEquipmentTransaction));
			
			return Load(q);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="idEquipmentTransaction"></param>
		/// <returns></returns>
		public virtual bool LoadByIdEquipmentTransaction(long idEquipmentTransaction)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByIdEquipmentTransactionDynamic(idEquipmentTransaction);
			else
				return LoadByIdEquipmentTransactionStoredProcedure(idEquipmentTransaction);
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="idEquipmentTransaction"></param>
		/// <returns></returns>
		private bool LoadByIdEquipmentTransactionDynamic(long idEquipmentTransaction)
		{
			EquipmentTransactionPhotoQuery q = new EquipmentTransactionPhotoQuery();

			q.Where(q.IdEquipmentTransaction == idEquipmentTransaction);
			
			return Load(q);
		}
	
		/// <summary>
		/// 
		/// </summary>
		/// <param name="idEquipmentTransaction"></param>
		/// <returns></returns>
		private bool LoadByIdEquipmentTransactionStoredProcedure(long idEquipmentTransaction)
		{
			esParameters parms = new esParameters();
			parms.Add("IdEquipmentTransaction", idEquipmentTransaction);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// 	
		/// </summary>
		[BrowsableAttribute( false )]
		public EquipmentTransactionPhotoQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new EquipmentTransactionPhotoQuery();
					InitQuery(this.query);
				}
			
				return this.query;
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public bool Load(EquipmentTransactionPhotoQuery query)
		{			
			DateTime startTime = DateTime.UtcNow;
			
			this.query = query;
			
			if (this.forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
			{
				this.query.ForceDataBaseGroup(this.forceDatabaseGroup);
			}
			
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			
			InitQuery(this.query);
			
			bool loadWasSuccessful = this.Query.Load();		
			
			DateTime stopTime = DateTime.UtcNow;
			EquipmentTransactionPhoto.LogDatabasePerformance(startTime, stopTime, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			if (this.forceDatabaseGroup > 0)
			{
				foreach(EquipmentTransactionPhoto entity in this)
				{
					entity.ForceDataBaseGroup(forceDatabaseGroup);
				}
			}
			
			return loadWasSuccessful;
		}
	
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new EquipmentTransactionPhotoQuery();
				InitQuery(this.query);
			}
			
			return this.query;
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		protected void InitQuery(EquipmentTransactionPhotoQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}
		
		#endregion
		
		private EquipmentTransactionPhotoQuery query;

		/// <summary>
		/// Called by QueryReuseable() on the first (non-Cloned) call. Override is provided to allow auto query reuse.
		/// </summary>
		/// <param name="sourceQuery">The SourceQuery property of sourceQuery will be Dynamically Cloned to provide a new, pristine query object.</param>
		override protected void HookupQuery(esDynamicQuery sourceQuery)
		{
			this.InitQuery((EquipmentTransactionPhotoQuery)sourceQuery);
		}

	}
	
	/// <summary>
	/// Metadata for the 'EquipmentTransactionPhoto' table.
	/// </summary>
	[Serializable]
	public class  EquipmentTransactionPhotoMetadata : esMetadata, IMetadata
	{
		#region Protected Metadata Maps
		private static EquipmentTransactionPhotoMetadata meta;
		protected static Dictionary<string, esMetadata.MapToMeta> mapDelegates;
		static private int _esDefault = RegisterDelegateesDefault();
		
		#endregion
		
		/// <summary>
		/// Builds the column metadata of the table.
		/// </summary>
		public EquipmentTransactionPhotoMetadata()
		{
			m_columns = new esColumnMetadataCollection();
			esColumnMetadata c;

			c = new esColumnMetadata(EquipmentTransactionPhotoMetadata.ColumnNames.IdEquipmentTransactionPhoto, 0, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = EquipmentTransactionPhotoMetadata.PropertyNames.IdEquipmentTransactionPhoto;
			c.IsInPrimaryKey = true;
			c.IsAutoIncrement = true;
			c.NumericPrecision = 19;
			m_columns.Add(c);

			c = new esColumnMetadata(EquipmentTransactionPhotoMetadata.ColumnNames.IdEquipmentTransaction, 1, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = EquipmentTransactionPhotoMetadata.PropertyNames.IdEquipmentTransaction;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(EquipmentTransactionPhotoMetadata.ColumnNames.IdFileLocation, 2, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = EquipmentTransactionPhotoMetadata.PropertyNames.IdFileLocation;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoCreatedDate, 3, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = EquipmentTransactionPhotoMetadata.PropertyNames.EquipmentTransactionPhotoCreatedDate;
			m_columns.Add(c);

			c = new esColumnMetadata(EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoCreatedBy, 4, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentTransactionPhotoMetadata.PropertyNames.EquipmentTransactionPhotoCreatedBy;
			c.CharacterMaxLength = 100;
			m_columns.Add(c);

			c = new esColumnMetadata(EquipmentTransactionPhotoMetadata.ColumnNames.IdUser, 5, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = EquipmentTransactionPhotoMetadata.PropertyNames.IdUser;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoStatus, 6, typeof(System.Int32), esSystemType.Int32);
			c.PropertyName = EquipmentTransactionPhotoMetadata.PropertyNames.EquipmentTransactionPhotoStatus;
			c.NumericPrecision = 10;
			m_columns.Add(c);

			c = new esColumnMetadata(EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoLat, 7, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentTransactionPhotoMetadata.PropertyNames.EquipmentTransactionPhotoLat;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoLong, 8, typeof(System.String), esSystemType.String);
			c.PropertyName = EquipmentTransactionPhotoMetadata.PropertyNames.EquipmentTransactionPhotoLong;
			c.CharacterMaxLength = 50;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoLatLongReadTime, 9, typeof(System.DateTime), esSystemType.DateTime);
			c.PropertyName = EquipmentTransactionPhotoMetadata.PropertyNames.EquipmentTransactionPhotoLatLongReadTime;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(EquipmentTransactionPhotoMetadata.ColumnNames.IdDevice, 10, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = EquipmentTransactionPhotoMetadata.PropertyNames.IdDevice;
			c.NumericPrecision = 19;
			c.IsNullable = true;
			m_columns.Add(c);

			c = new esColumnMetadata(EquipmentTransactionPhotoMetadata.ColumnNames.EquipmentTransactionPhotoCreatedDateIdTimeZone, 11, typeof(System.Int64), esSystemType.Int64);
			c.PropertyName = EquipmentTransactionPhotoMetadata.PropertyNames.EquipmentTransactionPhotoCreatedDateIdTimeZone;
			c.NumericPrecision = 19;
			m_columns.Add(c);
		}
		
		/// <summary>
		/// Returns it self. Wink.
		/// </summary>
		/// <returns></returns>
		public static EquipmentTransactionPhotoMetadata Meta()
		{
			return meta;
		}
		
		/// <summary>
		/// Used internally by EntitySpaces. The name of the DataID.
		/// </summary>
		public Guid DataID
		{
		   get { return m_dataID; }
		}
		
		bool _multiProviderMode = false;
		
		/// <summary>
		/// Used internally by EntitySpaces. Returns true if this object handles
		/// multiple database/providers. 
		/// </summary>
		public bool MultiProviderMode
		{
		   get { return _multiProviderMode; }
		}
		
		/// <summary>
		/// Contains the types and other meta data on each column in your database.
		/// </summary>
		public esColumnMetadataCollection Columns
		{
			get	{ return m_columns; } 
		}
		
		
		#region ColumnNames
		/// <summary>
		/// Contains a static list of the column names in the EquipmentTransactionPhoto table.
		/// You can use this list in your code if you need the name of a column.
		/// For example, if have a column called "CompanyName" you can use the name stored
		/// in ColumnNames.CompanyName in your code and if you ever change the name of the
		/// column in the database all of you code will not break.
		/// </summary>
		public class ColumnNames
		{	
            /// <summary>
			/// Database table column IdEquipmentTransactionPhoto of type bigint with no default setting.
		/// 
			/// </summary>
			public const string IdEquipmentTransactionPhoto = "IdEquipmentTransactionPhoto";
            /// <summary>
			/// Database table column IdEquipmentTransaction of type bigint with no default setting.
		/// 
			/// </summary>
			public const string IdEquipmentTransaction = "IdEquipmentTransaction";
            /// <summary>
			/// Database table column IdFileLocation of type bigint with no default setting.
		/// 
			/// </summary>
			public const string IdFileLocation = "IdFileLocation";
            /// <summary>
			/// Database table column EquipmentTransactionPhotoCreatedDate of type datetime with no default setting.
		/// 
			/// </summary>
			public const string EquipmentTransactionPhotoCreatedDate = "EquipmentTransactionPhotoCreatedDate";
            /// <summary>
			/// Database table column EquipmentTransactionPhotoCreatedBy of type varchar with no default setting.
		/// 
			/// </summary>
			public const string EquipmentTransactionPhotoCreatedBy = "EquipmentTransactionPhotoCreatedBy";
            /// <summary>
			/// Database table column IdUser of type bigint with no default setting.
		/// 
			/// </summary>
			public const string IdUser = "IdUser";
            /// <summary>
			/// Database table column EquipmentTransactionPhotoStatus of type int with no default setting.
		/// 
			/// </summary>
			public const string EquipmentTransactionPhotoStatus = "EquipmentTransactionPhotoStatus";
            /// <summary>
			/// Database table column EquipmentTransactionPhotoLat of type varchar with no default setting.
		/// 
			/// </summary>
			public const string EquipmentTransactionPhotoLat = "EquipmentTransactionPhotoLat";
            /// <summary>
			/// Database table column EquipmentTransactionPhotoLong of type varchar with no default setting.
		/// 
			/// </summary>
			public const string EquipmentTransactionPhotoLong = "EquipmentTransactionPhotoLong";
            /// <summary>
			/// Database table column EquipmentTransactionPhotoLatLongReadTime of type datetime with no default setting.
		/// 
			/// </summary>
			public const string EquipmentTransactionPhotoLatLongReadTime = "EquipmentTransactionPhotoLatLongReadTime";
            /// <summary>
			/// Database table column IdDevice of type bigint with no default setting.
		/// 
			/// </summary>
			public const string IdDevice = "IdDevice";
            /// <summary>
			/// Database table column EquipmentTransactionPhotoCreatedDateIdTimeZone of type bigint with no default setting.
		/// 
			/// </summary>
			public const string EquipmentTransactionPhotoCreatedDateIdTimeZone = "EquipmentTransactionPhotoCreatedDateIdTimeZone";
		}
		#endregion	
		
		#region PropertyNames
		/// <summary>
		/// Contains a static list of the proeprty names in the EquipmentTransactionPhoto entity.
		/// You can use this list in your code if you need the name of a property.
		/// For example, if have a column called "CompanyName" you can use the name stored
		/// in ColumnNames.CompanyName in your code and code will still compile and if
		/// you ever change the name of the field in the database all of you code will
		/// not break.
		/// </summary>	
		public class PropertyNames
		{
            /// <summary>Member variable name for IdEquipmentTransactionPhoto</summary>
			public const string IdEquipmentTransactionPhoto = "IdEquipmentTransactionPhoto";
            /// <summary>Member variable name for IdEquipmentTransaction</summary>
			public const string IdEquipmentTransaction = "IdEquipmentTransaction";
            /// <summary>Member variable name for IdFileLocation</summary>
			public const string IdFileLocation = "IdFileLocation";
            /// <summary>Member variable name for EquipmentTransactionPhotoCreatedDate</summary>
			public const string EquipmentTransactionPhotoCreatedDate = "EquipmentTransactionPhotoCreatedDate";
            /// <summary>Member variable name for EquipmentTransactionPhotoCreatedBy</summary>
			public const string EquipmentTransactionPhotoCreatedBy = "EquipmentTransactionPhotoCreatedBy";
            /// <summary>Member variable name for IdUser</summary>
			public const string IdUser = "IdUser";
            /// <summary>Member variable name for EquipmentTransactionPhotoStatus</summary>
			public const string EquipmentTransactionPhotoStatus = "EquipmentTransactionPhotoStatus";
            /// <summary>Member variable name for EquipmentTransactionPhotoLat</summary>
			public const string EquipmentTransactionPhotoLat = "EquipmentTransactionPhotoLat";
            /// <summary>Member variable name for EquipmentTransactionPhotoLong</summary>
			public const string EquipmentTransactionPhotoLong = "EquipmentTransactionPhotoLong";
            /// <summary>Member variable name for EquipmentTransactionPhotoLatLongReadTime</summary>
			public const string EquipmentTransactionPhotoLatLongReadTime = "EquipmentTransactionPhotoLatLongReadTime";
            /// <summary>Member variable name for IdDevice</summary>
			public const string IdDevice = "IdDevice";
            /// <summary>Member variable name for EquipmentTransactionPhotoCreatedDateIdTimeZone</summary>
			public const string EquipmentTransactionPhotoCreatedDateIdTimeZone = "EquipmentTransactionPhotoCreatedDateIdTimeZone";
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// List of field names to merge.
		/// </summary>
		public List<string> mergeFieldList = new List<string>();
	
		/// <summary>
		/// List of field names to merge.
		/// </summary>
		public new List<string> MergeFieldList
		{
			get	{ return mergeFieldList; } 
		}	
		#endregion
				
		/// <summary>
		/// Returns the ProviderMetadata for the corresponding mapping table name.
		/// This is used internally by EntitySpace objects.
		/// Do not edit.
		/// </summary>
		/// <param name="mapName"></param>
		/// <returns></returns>
		public esProviderSpecificMetadata GetProviderMetadata(string mapName)
		{
			MapToMeta m = mapDelegates[mapName];
			
			if(m != null)
				return m(mapName);
			else
				return null;
		}
		
		static private int RegisterDelegateesDefault()
		{
			// This is only executed once per the life of the application
			lock(typeof(EquipmentTransactionPhotoMetadata))
			{
				if(EquipmentTransactionPhotoMetadata.mapDelegates == null)
				{
					EquipmentTransactionPhotoMetadata.mapDelegates = new Dictionary<string, esMetadata.MapToMeta>();
				}
				
				if(meta == null)
				{
					meta = new EquipmentTransactionPhotoMetadata();
				}
				
				MapToMeta mapMethod = new MapToMeta(meta.esDefault);
				mapDelegates.Add("esDefault", mapMethod);
                mapMethod("esDefault");
			}
			return 0;
		}
			
		/// <summary>
		/// Used internally for retrieving TableInfo DyanmicMetadata.
		/// Do not edit.
		/// </summary>	
		private esProviderSpecificMetadata esDefault(string mapName)
		{
			if(!m_providerMetadataMaps.ContainsKey(mapName))
			{
				esProviderSpecificMetadata meta = new esProviderSpecificMetadata();
							
				meta.AddTypeMap("IdEquipmentTransactionPhoto", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdEquipmentTransaction", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("IdFileLocation", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("EquipmentTransactionPhotoCreatedDate", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("EquipmentTransactionPhotoCreatedBy", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("IdUser", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("EquipmentTransactionPhotoStatus", new esTypeMap("int", "System.Int32"));
				meta.AddTypeMap("EquipmentTransactionPhotoLat", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("EquipmentTransactionPhotoLong", new esTypeMap("varchar", "System.String"));
				meta.AddTypeMap("EquipmentTransactionPhotoLatLongReadTime", new esTypeMap("datetime", "System.DateTime"));
				meta.AddTypeMap("IdDevice", new esTypeMap("bigint", "System.Int64"));
				meta.AddTypeMap("EquipmentTransactionPhotoCreatedDateIdTimeZone", new esTypeMap("bigint", "System.Int64"));			
				

				
				meta.Source = "EquipmentTransactionPhoto";
				meta.Destination = "EquipmentTransactionPhoto";
				
				meta.spInsert = "proc_EquipmentTransactionPhotoInsert";				
				meta.spUpdate = "proc_EquipmentTransactionPhotoUpdate";		
				meta.spDelete = "proc_EquipmentTransactionPhotoDelete";
				meta.spLoadAll = "proc_EquipmentTransactionPhotoLoadAll";
				meta.spLoadByPrimaryKey = "proc_EquipmentTransactionPhotoLoadByPrimaryKey";
				
				this.m_providerMetadataMaps["esDefault"] = meta;
			}
			
			return this.m_providerMetadataMaps["esDefault"];
		}

	}
}
