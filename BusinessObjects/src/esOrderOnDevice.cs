#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Xml.Serialization;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;



#endregion

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'OrderOnDevice' table
	/// </summary>

	[Serializable]
	abstract public class esOrderOnDevice : esEntity
	{		
		
		#if (!ENTITYSPACES_PERSONALEDITION)
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#endif

		private OrderOnDeviceQuery query;

		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="esOrderOnDevice"/> class.
		/// </summary>
		public esOrderOnDevice()
		{			
			#if (!ENTITYSPACES_PERSONALEDITION)
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderOnDevice", "Constructor");
			#endif
		}
	
		#if (!ENTITYSPACES_PERSONALEDITION)
		/// <summary>
		/// Forces the entity to use the database group specified by the <see cref="DataAccess.DataBaseGroupTypes"/> enum value.
		/// Call this method before using any methods on the <see cref="esOrderOnDevice"/> instance.
		/// </summary>
		/// <example>Usage: <code>myInstance.ForceDataBaseGroup((int)DataBaseGroupTypes.ProductionDataBase);</code></example>
		/// <exception cref="Exception">A <see cref="Exception"/>is thrown if <paramref name="databaseGroupEnumVal"/> is not present in DataBaseGroupTypes</exception>
		/// <param name="databaseGroupEnumVal">The enum used to specify the database group to use</param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderOnDevice", "ForceDataBaseGroup");
		}
		#endif

		/// <summary>
		/// Gets the value of a column by name, checked against the global metadata.
		/// </summary>
		/// <param name="columnName">The name of the column to retrieve.</param>
		/// <returns></returns>		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		
		/// <summary>
		/// Loads an instance of <see cref="OrderOnDevice"/> by primary key.
		/// </summary>
		/// <returns>Returns <c>true</c> if success otherwise, <c>false</c>.</returns>
		/// <param name="idOrderOnDevice">Primary key.</param>
		public virtual bool LoadByPrimaryKey(System.Int64 idOrderOnDevice)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
			{
				return LoadByPrimaryKeyDynamic(idOrderOnDevice); 
			}
			else 
 			{
				return LoadByPrimaryKeyStoredProcedure(idOrderOnDevice); 
			}
		}

		/// <summary>
		/// Loads an instance of <see cref="OrderOnDevice"/> by primary key.
		/// </summary>
		/// <returns>Returns <c>true</c> if success otherwise, <c>false</c>.</returns>
		/// <param name="sqlAccessType">Int. esSqlAccessType Enum. By passing in the value, you can override the access for this call only</param>
		/// <param name="idOrderOnDevice">Primary key.</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idOrderOnDevice)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL) 
			{
				return LoadByPrimaryKeyDynamic(idOrderOnDevice); 
			}
			else 
			{
				return LoadByPrimaryKeyStoredProcedure(idOrderOnDevice); 
			}
		}
		
		/// <summary>
		/// Loads an instance of <see cref="OrderOnDevice"/> by primary key using the Dynamic Query API.
		/// </summary>
		/// <param name="idOrderOnDevice">Primary key.</param>
		/// <returns>Returns <c>true</c> if success otherwise, <c>false</c>.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idOrderOnDevice)
		{
			OrderOnDeviceQuery query = new OrderOnDeviceQuery();
			
			#if (!ENTITYSPACES_PERSONALEDITION)
			query.ForceDataBaseGroup(forceDatabaseGroup);
			#endif
			
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdOrderOnDevice.Equal(idOrderOnDevice));
			
			return this.Load(query);
		}

		/// <summary>
		/// Loads an instance of <see cref="OrderOnDevice"/> by primary key using a esStoredProcedure.
		/// </summary>
		/// <param name="idOrderOnDevice">Primary key.</param>
		/// <returns>Returns <c>true</c> if success otherwise, <c>false</c>.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idOrderOnDevice)
		{
			esParameters parms = new esParameters();
			parms.Add("IdOrderOnDevice",idOrderOnDevice);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

     
		/// <summary>
		/// Sets the instance properties of <see cref="esOrderOnDevice"/> by a <see cref="System.Collections.IDictionary"/>.
		/// </summary>
		/// <param name="values">The Initial Data.</param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets the instance property of <see cref="esOrderOnDevice"/> by a <see cref="System.Collections.IDictionary"/>.
		/// </summary>
		/// <param name="name">Property name.</param>
		/// <param name="value">The property value.</param>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch(name)
					{
						case "IdOrderOnDevice": this.str.IdOrderOnDevice = (string)value; break;								
						case "IdOrder": this.str.IdOrder = (string)value; break;								
						case "IdClient": this.str.IdClient = (string)value; break;								
						case "IdUser": this.str.IdUser = (string)value; break;								
						case "DateCreated": this.str.DateCreated = (string)value; break;								
						case "Status": this.str.Status = (string)value; break;								
						case "SortIndex": this.str.SortIndex = (string)value; break;								
						case "AssignedByIdUser": this.str.AssignedByIdUser = (string)value; break;	
						case "FirstSyncTime": this.str.FirstSyncTime = (string)value; break;	
						case "DateCreatedIdTimeZone": this.str.DateCreatedIdTimeZone = (string)value; break;		   		
						case "OrderOnDeviceDriverCompleted": this.str.OrderOnDeviceDriverCompleted = (string)value; break;	
					}
				}
				else
				{
					switch(name)
					{
						case "IdOrderOnDevice":
						
							if (value == null || value is System.Int64)
								this.IdOrderOnDevice = (System.Int64)value;
							
							OnPropertyChanged("IdOrderOnDevice");
							break;
						
						case "IdOrder":
						
							if (value == null || value is System.Int64)
								this.IdOrder = (System.Nullable<System.Int64>)value;
							
							OnPropertyChanged("IdOrder");
							break;
						
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Nullable<System.Int64>)value;
							
							OnPropertyChanged("IdClient");
							break;
						
						case "IdUser":
						
							if (value == null || value is System.Int64)
								this.IdUser = (System.Nullable<System.Int64>)value;
							
							OnPropertyChanged("IdUser");
							break;
						
						case "DateCreated":
						
							if (value == null || value is System.DateTime)
								this.DateCreated = (System.DateTime)value;
							
							OnPropertyChanged("DateCreated");
							break;
						
						case "Status":
						
							if (value == null || value is System.Int32)
								this.Status = (System.Int32)value;
							
							OnPropertyChanged("Status");
							break;
						
						case "SortIndex":
						
							if (value == null || value is System.Int32)
								this.SortIndex = (System.Nullable<System.Int32>)value;
							
							OnPropertyChanged("SortIndex");
							break;
						
						case "AssignedByIdUser":
						
							if (value == null || value is System.Int64)
								this.AssignedByIdUser = (System.Nullable<System.Int64>)value;
							
							OnPropertyChanged("AssignedByIdUser");
							break;

						case "FirstSyncTime":
						
							if (value == null || value is System.DateTime)
								this.FirstSyncTime = (System.Nullable<System.DateTime>)value;
							
							OnPropertyChanged("FirstSyncTime");
							break;

						case "DateCreatedIdTimeZone":
						
							if (value == null || value is System.Int64)
								this.DateCreatedIdTimeZone = (System.Nullable<System.Int64>)value;
							
							OnPropertyChanged("DateCreatedIdTimeZone");
							break;

						case "OrderOnDeviceDriverCompleted":
						
							if (value == null || value is System.Boolean)
								this.OrderOnDeviceDriverCompleted = (System.Nullable<System.Boolean>)value;
							
							OnPropertyChanged("OrderOnDeviceDriverCompleted");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		

		/// <summary>
		/// Maps to OrderOnDevice.IdOrderOnDevice
		/// </summary>
		public virtual System.Int64 IdOrderOnDevice
		{
			get
			{
				return base.GetSystemInt64("IdOrderOnDevice").Value;
			}
			
			set
			{
				if( base.SetSystemInt64("IdOrderOnDevice", value))
					OnPropertyChanged("IdOrderOnDevice");
			}
		}		
		
		/// <summary>
		/// Maps to OrderOnDevice.IdOrder
		/// </summary>
		public virtual System.Nullable<System.Int64> IdOrder
		{
			get
			{
				return base.GetSystemInt64("IdOrder");
			}
			
			set
			{
				if( base.SetSystemInt64("IdOrder", value))
					OnPropertyChanged("IdOrder");
			}
		}		
		
		/// <summary>
		/// Maps to OrderOnDevice.IdClient
		/// </summary>
		public virtual System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if( base.SetSystemInt64("IdClient", value))
					OnPropertyChanged("IdClient");
			}
		}		
		
		/// <summary>
		/// Maps to OrderOnDevice.IdUser
		/// </summary>
		public virtual System.Nullable<System.Int64> IdUser
		{
			get
			{
				return base.GetSystemInt64("IdUser");
			}
			
			set
			{
				if( base.SetSystemInt64("IdUser", value))
					OnPropertyChanged("IdUser");
			}
		}		
		
		/// <summary>
		/// Maps to OrderOnDevice.DateCreated
		/// </summary>
		public virtual System.DateTime DateCreated
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("DateCreated");
				return (data == SqlDateTime.MinValue.Value) ? DateTime.MinValue : data.Value;
			}
			
			set
			{
				System.DateTime valueToCheck = value;
				if (valueToCheck < SqlDateTime.MinValue.Value)
					 valueToCheck = SqlDateTime.MinValue.Value;
				
				if (base.SetSystemDateTime("DateCreated", valueToCheck))
					OnPropertyChanged("DateCreated");
			}
		}		
		
		/// <summary>
		/// Maps to OrderOnDevice.Status
		/// </summary>
		public virtual System.Int32 Status
		{
			get
			{
				return base.GetSystemInt32("Status").Value;
			}
			
			set
			{
				if( base.SetSystemInt32("Status", value))
					OnPropertyChanged("Status");
			}
		}		
		
		/// <summary>
		/// Maps to OrderOnDevice.SortIndex
		/// </summary>
		public virtual System.Nullable<System.Int32> SortIndex
		{
			get
			{
				return base.GetSystemInt32("SortIndex");
			}
			
			set
			{
				if( base.SetSystemInt32("SortIndex", value))
					OnPropertyChanged("SortIndex");
			}
		}		
		
		/// <summary>
		/// Maps to OrderOnDevice.AssignedByIdUser
		/// </summary>
		public virtual System.Nullable<System.Int64> AssignedByIdUser
		{
			get
			{
				return base.GetSystemInt64("AssignedByIdUser");
			}
			
			set
			{
				if( base.SetSystemInt64("AssignedByIdUser", value))
					OnPropertyChanged("AssignedByIdUser");
			}
		}

		/// <summary>
		/// Maps to OrderOnDevice.FirstSyncTime
		/// </summary>
		virtual public System.Nullable<System.DateTime> FirstSyncTime
		{
			get
			{
				System.Nullable<System.DateTime> data = base.GetSystemDateTime("FirstSyncTime");
				if (data.HasValue)
				{
					if (data == SqlDateTime.MinValue.Value) 
						data = DateTime.MinValue;
				}
				
				return data;
			}
			
			set
			{
				if (value.HasValue)
				{
					System.DateTime valueToCheck = value.Value;
					if (valueToCheck < SqlDateTime.MinValue.Value)
						 value = SqlDateTime.MinValue.Value;
				}

				if (base.SetSystemDateTime("FirstSyncTime", value))
					OnPropertyChanged("FirstSyncTime");
			}
		}
		
		/// <summary>
		/// Maps to OrderOnDevice.DateCreatedIdTimeZone
		/// </summary>
		virtual public System.Nullable<System.Int64> DateCreatedIdTimeZone
		{
			get
			{
				return base.GetSystemInt64("DateCreatedIdTimeZone");
			}
			
			set
			{
				if( base.SetSystemInt64("DateCreatedIdTimeZone", value))
					OnPropertyChanged("DateCreatedIdTimeZone");
			}
		}


		/// <summary>
		/// Maps to OrderOnDevice.OrderOnDeviceDriverCompleted
		/// </summary>
		public virtual System.Nullable<System.Boolean> OrderOnDeviceDriverCompleted
		{
			get
			{
				return base.GetSystemBoolean("OrderOnDeviceDriverCompleted");
			}
			
			set
			{
				if( base.SetSystemBoolean("OrderOnDeviceDriverCompleted", value))
					OnPropertyChanged("OrderOnDeviceDriverCompleted");
			}
		}


		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}

		[Serializable] 
		sealed public class esStrings
		{
			public esStrings(esOrderOnDevice entity)
			{
				this.entity = entity;
			}

			public System.String IdOrderOnDevice
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdOrderOnDevice;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{ 
					if (!string.IsNullOrEmpty(value))
						entity.IdOrderOnDevice = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdOrder
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdOrder;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{ 
					if(string.IsNullOrEmpty(value))
						entity.IdOrder = null;
					else
						entity.IdOrder = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdClient;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{ 
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdUser;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{ 
					if(string.IsNullOrEmpty(value))
						entity.IdUser = null;
					else
						entity.IdUser = System.Convert.ToInt64(value);
				}
			}
				
			public System.String DateCreated
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.DateCreated;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{ 
					if (!string.IsNullOrEmpty(value))
						entity.DateCreated = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String Status
			{
				get
				{
					System.Nullable<System.Int32> data = entity.Status;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{ 
					if (!string.IsNullOrEmpty(value))
						entity.Status = System.Convert.ToInt32(value);
				}
			}
				
			public System.String SortIndex
			{
				get
				{
					System.Nullable<System.Int32> data = entity.SortIndex;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{ 
					if(string.IsNullOrEmpty(value))
						entity.SortIndex = null;
					else
						entity.SortIndex = System.Convert.ToInt32(value);
				}
			}
				
			public System.String AssignedByIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.AssignedByIdUser;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{ 
					if(string.IsNullOrEmpty(value))
						entity.AssignedByIdUser = null;
					else
						entity.AssignedByIdUser = System.Convert.ToInt64(value);
				}
			}
				
			public System.String FirstSyncTime
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.FirstSyncTime;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{ 
					if(string.IsNullOrEmpty(value))
						entity.FirstSyncTime = null;
					else
						entity.FirstSyncTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String DateCreatedIdTimeZone
			{
				get
				{
					System.Nullable<System.Int64> data = entity.DateCreatedIdTimeZone;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{ 
					if(string.IsNullOrEmpty(value))
						entity.DateCreatedIdTimeZone = null;
					else
						entity.DateCreatedIdTimeZone = System.Convert.ToInt64(value);
				}
			}

			public System.String OrderOnDeviceDriverCompleted
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.OrderOnDeviceDriverCompleted;
					return (data == null) ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{ 
					if(string.IsNullOrEmpty(value))
						entity.OrderOnDeviceDriverCompleted = null;
					else
						entity.OrderOnDeviceDriverCompleted = System.Convert.ToBoolean(value);
				}
			}

			private esOrderOnDevice entity;
		}

		/// <summary>	
		/// Provides access to the metadata for the entity
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return OrderOnDeviceMetadata.Meta();
			}
		}
		
		public OrderOnDeviceQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new OrderOnDeviceQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}

				return query;
			}
		}

		/// <summary>
		/// Given some parameters, loads an instance of <see cref="OrderOnDevice"/> (will close the DataReader if open).
		/// </summary>
		/// <param name="query">Dynamic Query.</param>
		/// <returns>Returns <c>true</c> if loaded otherwise <c>false</c>.</returns>
		public bool Load(OrderOnDeviceQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
			bool success = Query.Load();
			DateTime queryEnd = DateTime.UtcNow;

			#if (!ENTITYSPACES_PERSONALEDITION)
			OrderOnDevice.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			#endif 
			
			return success;
		}

		protected void InitQuery(OrderOnDeviceQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;

			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
			
		}

		#region MetadataStuff
	  
		/// <summary>	
		/// Metadata get an entity's column length by columnName
		/// </summary>
	  	public int GetColumnLength(string columnName)
	  	{
	  		esColumnMetadata columnMetadata = Meta.Columns.FindByPropertyName(columnName);
	  			
	  		return (columnMetadata != null) ? (int)columnMetadata.CharacterMaxLength : 0;
	  	}

		#endregion

	}

	#region CollectionClass

	[Serializable]
	abstract public class esOrderOnDeviceCollection : esEntityCollection<OrderOnDevice>
	{		
		#if (!ENTITYSPACES_PERSONALEDITION)
		/// <summary>
		/// Used internally by the collection's hierarchical properties.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		#endif

		private OrderOnDeviceQuery query;

		/// <summary>
		/// Initializes a new instance of the <see cref="esOrderOnDeviceCollection"/> class.
		/// </summary>			
		public esOrderOnDeviceCollection()
		{
			#if (!ENTITYSPACES_PERSONALEDITION)
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderOnDevice", "Constructor");
			#endif
		}

		#if (!ENTITYSPACES_PERSONALEDITION)
		/// <summary>
		/// Forces the entity to use the database group specified by the <see cref="DataAccess.DataBaseGroupTypes"/> enum value.
		/// Call this method before using any methods on the <see cref="esOrderOnDeviceCollection"/> instance.
		/// </summary>
		/// <example>Usage: <code>myInstance.ForceDataBaseGroup((int)DataBaseGroupTypes.ProductionDataBase);</code></example>
		/// <exception cref="Exception">A <see cref="Exception"/>is thrown if the enum constant is not present in esDataBaseGroups</exception>
		/// <param name="databaseGroupEnumVal">The enum used to specify the database group to use</param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "OrderOnDevice", "ForceDataBaseGroup");
		}
		#endif
		
		/// <summary>	
		/// Provides access to the metadata for the entity
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return OrderOnDeviceMetadata.Meta();
			}
		}			

		/// <summary>	
		/// Provides access to the name of the collection.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "OrderOnDeviceCollection";
		}

        /// <summary>	
        /// Given some parameters, load a "page" of the collection (rows and total row count indicated).
		/// </summary>
		/// <param name="pageSize">The size of the "page" to load.</param>
		/// <param name="pageNumber">The page number to retrieve, based a pageSize.</param>
		/// <param name="orderByItem">Zero or more <see cref="esOrderByItem"/>'s, use <c>esOrderByItem.Ascending()</c> or <c>esOrderByItem.Descending()</c> methods to specify an individual sort. </param>
		/// <returns>True if load succeeded, false if failed.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			OrderOnDeviceQuery query = new OrderOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}

			return this.Load(query);
		}

        /// <summary>	
        /// Given some parameters, load a "page" of the collection (rows and total row count indicated).
		/// </summary>
		/// <param name="pageSize">The size of the "page" to load.</param>
		/// <param name="pageNumber">The page number to retrieve, based a pageSize.</param>
		/// <param name="columnName">Name of column in collection to sort by</param>
		/// <param name="direction">Sorting direction; Ascending, Descending or Default</param> 			
		/// <returns>True if load succeeded, false if failed.</returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderOnDeviceQuery query = new OrderOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			return this.Load(query);
		}	
	
		/// <summary>
		/// Gets the total number of records in OrderOnDevice.
		/// </summary>
		/// <returns>An <see cref="System.Int32"/> value indicating the total number of records.</returns>
		/// <exception cref="Exception">A <see cref="Exception"/>is thrown if the enum constant is not present in esDataBaseGroups</exception>
		public virtual int GetRecordCount()
		{
			DateTime queryStart = DateTime.UtcNow;
			
			OrderOnDeviceQuery query = new OrderOnDeviceQuery();
			
			#if (!ENTITYSPACES_PERSONALEDITION)				
			query.ForceDataBaseGroup(forceDatabaseGroup);
			#endif
			
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();

			DateTime queryEnd = DateTime.UtcNow;

			#if (!ENTITYSPACES_PERSONALEDITION)				
			OrderOnDevice.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			#endif
			
			return count;
		}
		
		/// <summary>
        /// Given some parameters, load a "page" of the collection (rows and total row count indicated).
		/// </summary>
		/// <param name="idUser">Member variable</param>
		/// <param name="status">Member variable</param>
		/// <param name="pageSize">The size of the "page" to load.</param>
		/// <param name="pageNumber">The page number to retrieve, based a pageSize.</param>
		/// <param name="orderByItem">Zero or more <see cref="esOrderByItem"/>'s, use <c>esOrderByItem.Ascending()</c> or <c>esOrderByItem.Descending()</c> methods to specify an individual sort. </param>
		/// <returns>True if load succeeded, false if failed.</returns>
		public virtual bool LoadPageByIdUserStatus(System.Int64 idUser, System.Int32 status, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			OrderOnDeviceQuery query = new OrderOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
			{
				query.OrderBy(orderByItem);
			}
			
			query.Where(query.IdUser.Equal(idUser), query.Status.Equal(status));
			
			return this.Load(query);
		}
		
		/// <summary>
        /// Given some parameters, count rows in the collection.
		/// </summary>
		/// <param name="idUser">Member variable</param>
		/// <param name="status">Member variable</param>
		/// <returns>An <see cref="System.Int32"/> value indicating the total number of records.</returns>
		public virtual int GetRecordCountByIdUserStatus(System.Int64 idUser, System.Int32 status)
		{
			DateTime queryStart = DateTime.UtcNow;
			
			OrderOnDeviceQuery query = new OrderOnDeviceQuery();
			query.es.CountAll = true;
			query.Where(query.IdUser.Equal(idUser), query.Status.Equal(status));
			
			int count = (int)query.ExecuteScalar();

			DateTime queryEnd = DateTime.UtcNow;
			
			#if (!ENTITYSPACES_PERSONALEDITION)
			OrderOnDevice.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			#endif
			
			return count;
		}			

		/// <summary>
        /// Given some parameters, load a "page" of the collection (rows and total row count indicated).
		/// </summary>
		/// <param name="idUser">Member variable</param>
		/// <param name="status">Member variable</param>
		/// <param name="pageSize">The size of the "page" to load.</param>
		/// <param name="pageNumber">The page number to retrieve, based a pageSize.</param>
		/// <param name="columnName">Name of column in collection to sort by</param>
		/// <param name="direction">Sorting direction; Ascending, Descending or Default</param> 			
		/// <returns>True if load succeeded, false if failed.</returns>
		public virtual bool LoadPageByIdUserStatus(System.Int64 idUser, System.Int32 status, int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			OrderOnDeviceQuery query = new OrderOnDeviceQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if (columnName != string.Empty)
			{
				query.OrderBy(columnName, direction);
			}

			query.Where(query.IdUser.Equal(idUser), query.Status.Equal(status));
			
			return this.Load(query);
		}		

		#if (!ENTITYSPACES_PERSONALEDITION)
		/// <summary>
        /// Given some parameters, load the collection.
		/// </summary>
		/// <param name="idUser">Member variable</param>
		/// <param name="status">Member variable</param>
		/// <returns>True if load succeeded, false if failed.</returns>
		public virtual bool LoadByIdUserStatus(System.Int64 idUser,System.Int32 status)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL) 
			{
				return LoadByIdUserStatusDynamic(idUser, status); 
			}
			else 
			{
				return LoadByIdUserStatusStoredProcedure(idUser, status); 
			}
		}

		/// <summary>
        /// Given some parameters, load the collection.
		/// </summary>
		/// <param name="idUser">Member variable</param>
		/// <param name="status">Member variable</param>
		/// <returns>True if load succeeded, false if failed.</returns>
		private bool LoadByIdUserStatusDynamic(System.Int64 idUser, System.Int32 status)
		{
		   OrderOnDeviceQuery query = new OrderOnDeviceQuery();
           query.Where(query.IdUser == idUser, query.Status == status);
		   return this.Load(query);
		}
		
		/// <summary>
        /// Given some parameters, load the collection.
		/// </summary>
		/// <param name="idUser">Member variable</param>
		/// <param name="status">Member variable</param>
		/// <returns>True if load succeeded, false if failed.</returns>
		private bool LoadByIdUserStatusStoredProcedure(System.Int64 idUser,System.Int32 status)
		{
            // No procedure loads by these columns, so the dynamic query is used.
            return LoadByIdUserStatusDynamic(idUser, status);
		}


        #endif
        /// <summary>	
        /// Provides access to the query that defines the collection
		/// </summary>
		[BrowsableAttribute( false )]
		public OrderOnDeviceQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new OrderOnDeviceQuery();
					InitQuery(query);
				}

				return query;
			}
		}

        /// <summary>	
        /// Given some parameters, loads a collection (will close the DataReader if open).
		/// </summary>
		/// <param name="query">Dynamic Query.</param>
		/// <returns>True if load succeeded, false if failed.</returns>
		public bool Load(OrderOnDeviceQuery query)
		{
			DateTime queryStart = DateTime.UtcNow;

			this.query = query;
			
			// A query with no forced group first takes the group set earlier on the collection;
			// the collection then takes the query's group.
			if (forceDatabaseGroup > 0 && this.query.forceDatabaseGroup == 0)
				this.query.ForceDataBaseGroup(forceDatabaseGroup);
			forceDatabaseGroup = this.query.forceDatabaseGroup;

			InitQuery(this.query);
			
			bool success = this.Query.Load();

			DateTime queryEnd = DateTime.UtcNow;

			#if (!ENTITYSPACES_PERSONALEDITION)
			OrderOnDevice.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, base.Count, this.Query.es.LastQuery);
			#endif
			
			#if (!ENTITYSPACES_PERSONALEDITION)
			if(forceDatabaseGroup > 0)
			{
			   foreach(OrderOnDevice obj in this)
			   {
				   obj.ForceDataBaseGroup(forceDatabaseGroup);
			   }
			}
			#endif
			
			return success;
		}

		protected override esDynamicQuery GetDynamicQuery()
		{
			if(query == null)
			{
				query = new OrderOnDeviceQuery();
				InitQuery(query);
			}
			return query;
		}			

		protected void InitQuery(OrderOnDeviceQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			 
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntityCollection)this).Connection;
			}
		}			

		/// <summary>	
		/// Hooks the given query up to this collection.
		/// </summary>
		/// <param name="query">The esDynamicQuery to hook up.</param>
		protected override void HookupQuery(esDynamicQuery query)
		{
			InitQuery((OrderOnDeviceQuery)query);
		}
	}
	#endregion

}
