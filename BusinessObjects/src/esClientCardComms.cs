using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base entity for one ClientCardComms row. It writes through the SQL1 connection and times
	/// each load for logging.
	/// </summary>
	[Serializable]
	abstract public class esClientCardComms : esEntity
	{
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		internal int forceDatabaseGroup = 0; 
	
		/// <summary>
		/// forceDatabaseGroup is still 0 at this point, so a new entity starts on the default group
		/// until ForceDataBaseGroup is called.
		/// </summary>
		public esClientCardComms()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCardComms", "Constructor");
	
		}
		
		/// <summary>
		/// This method is designed to be used in Hierarchical situations. This
		/// will tell the esEntity which connection/database to use when loading/saving
		/// from the database.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			// The group is stored before the connection name is rebuilt, because queries this
			// entity creates later copy it.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientCardComms", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// The access type of the entity's current connection decides between dynamic SQL and the
		/// stored procedure.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Int64 idClientCardComms)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientCardComms);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientCardComms);
		}

		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idClientCardComms)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientCardComms);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientCardComms);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idClientCardComms)
		{
			ClientCardCommsQuery query = new ClientCardCommsQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Load by key reads from the read-write store instead of the read-only default query
			// connection, so a row just written is found.
			query.ReadWriteDb();
			// The entity takes the query's connection name so that a later save goes to the same
			// database the row was read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdClientCardComms == idClientCardComms);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idClientCardComms)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClientCardComms",idClientCardComms);
			// The primary-key procedure is run with one parameter named IdClientCardComms.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region 1:1 Related Foreign Key Collections
		#endregion
		
		#region Overridden EntitySpaces Methods
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
	
		/// <summary>
		/// This method is used to set the properties on the Entity by name. String values
		/// are routed through the string accessors, other values are set with their own type.
		/// </summary>
		/// <param name="name">Name of the Property</param>
		/// <param name="value">The value to set it to</param>
		public override void SetProperty(string name, object value)
		{
			// Names are matched against property names. A name that is not a property but is a
			// loaded column is set raw, and any other name throws.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null) 
			{
				// Null and string values go through the str accessors, which parse the text; a
				// null or empty string leaves non-nullable columns unchanged.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdClientCardComms": this.str.IdClientCardComms = (string)value; break;						
						case "IdClientCard": this.str.IdClientCard = (string)value; break;						
						case "ClientCardCommsDate": this.str.ClientCardCommsDate = (string)value; break;						
						case "ClientCardCommsType": this.str.ClientCardCommsType = (string)value; break;						
						default: break;
					}
				}
				else
				{							
					switch (name)
					{
						case "IdClientCardComms":
				
								// Values of any other type are skipped silently, for example an
								// Int32 given for the Int64 key, yet OnPropertyChanged is still
								// raised.
								if (value == null || value.GetType().ToString() == "System.Int64")
									this.IdClientCardComms = (System.Int64)value;
								OnPropertyChanged("IdClientCardComms");
								break;
						case "IdClientCard":
				
								if (value == null || value.GetType().ToString() == "System.Int64")
									this.IdClientCard = (System.Int64?)value;
								OnPropertyChanged("IdClientCard");
								break;
						case "ClientCardCommsDate":
				
								if (value == null || value.GetType().ToString() == "System.DateTime")
									this.ClientCardCommsDate = (System.DateTime)value;
								OnPropertyChanged("ClientCardCommsDate");
								break;
						case "ClientCardCommsType":
				
								if (value == null || value.GetType().ToString() == "System.Int32")
									this.ClientCardCommsType = (System.Int32)value;
								OnPropertyChanged("ClientCardCommsType");
								break;
						default:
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
		#endregion
		

		/// <summary>
		/// Maps to ClientCardComms.IdClientCardComms
		/// </summary>
		virtual public System.Int64 IdClientCardComms
		{
			get
			{
				// .Value throws InvalidOperationException when the column is null, for example
				// before a load.
				return base.GetSystemInt64(ClientCardCommsMetadata.ColumnNames.IdClientCardComms).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ClientCardCommsMetadata.ColumnNames.IdClientCardComms, value))
					OnPropertyChanged(ClientCardCommsMetadata.PropertyNames.IdClientCardComms);
			}
		}
		
		/// <summary>
		/// Maps to ClientCardComms.IdClientCard
		/// </summary>
		virtual public System.Int64? IdClientCard
		{
			get
			{
				return base.GetSystemInt64(ClientCardCommsMetadata.ColumnNames.IdClientCard);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientCardCommsMetadata.ColumnNames.IdClientCard, value))
					OnPropertyChanged(ClientCardCommsMetadata.PropertyNames.IdClientCard);
			}
		}
		
		/// <summary>
		/// Maps to ClientCardComms.ClientCardCommsDate
		/// </summary>
		virtual public System.DateTime ClientCardCommsDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ClientCardCommsMetadata.ColumnNames.ClientCardCommsDate);
				// Reading SqlDateTime.MinValue back gives DateTime.MinValue, so callers see the
				// value they originally stored.
				if(data.HasValue && data.Value == SqlDateTime.MinValue.Value)
					return DateTime.MinValue;
				else
					return data.Value;					
			}
			
			set
			{
				// Dates earlier than SQL datetime's lower bound (1753-01-01) are clamped to it,
				// because SQL datetime cannot hold them.
				if(value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
					
				if(base.SetSystemDateTime(ClientCardCommsMetadata.ColumnNames.ClientCardCommsDate, value))
					OnPropertyChanged(ClientCardCommsMetadata.PropertyNames.ClientCardCommsDate);
			}
		}
		
		/// <summary>
		/// Maps to ClientCardComms.ClientCardCommsType
		/// </summary>
		virtual public System.Int32 ClientCardCommsType
		{
			get
			{
				return base.GetSystemInt32(ClientCardCommsMetadata.ColumnNames.ClientCardCommsType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ClientCardCommsMetadata.ColumnNames.ClientCardCommsType, value))
					OnPropertyChanged(ClientCardCommsMetadata.PropertyNames.ClientCardCommsType);
			}
		}
		
		/// <summary>
		/// The string accessor object is created lazily and is not serialized, so it is rebuilt
		/// after deserialization.
		/// </summary>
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

		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Used internally for retrieving AutoIncrementing keys
		/// immediately after the Save() call
		/// </summary>
		protected override IMetadata Meta 
		{ 
			get 
			{ 
				return ClientCardCommsMetadata.Meta(); 
			} 
		}
		/// <summary>
		/// The query is cached per entity, and Load replaces it with the query passed in.
		/// </summary>
		private ClientCardCommsQuery query;
		
		public ClientCardCommsQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ClientCardCommsQuery();
					// A new query takes the entity's connection name, so it overrides the
					// read-only name that the query constructor chose.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(ClientCardCommsQuery query)
		{			
			// Timing covers only the load; the row count logged is always 1, whatever the load
			// returned.
			DateTime start = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			BusinessObjects.ClientCardComms.LogDatabasePerformance(start, end, QueryTypes.Load, 1, Query.es.LastQuery);
			return retVal;
		}

		protected void InitQuery(ClientCardCommsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// This tests the cached field this.query, not the parameter. Load sets the field
			// first, so there the two are the same object.
			if(!this.query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection; // Connect the underlying query to the business entity
		}
		
		public int GetColumnLength(string columnName)
		{
		    int cml = 0;
		    esColumnMetadata metaCol = this.Meta.Columns.FindByPropertyName(columnName);
	
		    if (null != metaCol) 
		    {
			    // The cast truncates CharacterMaxLength; an unknown column name gives 0.
			    cml = (int)metaCol.CharacterMaxLength;
		    }
	
		    return cml;
		}
		
		///<summary>
		///Allows you to get and set all the properties of this entity as strings. Very useful for setting undefined entity
		///properties from an ASP.NET TextBox.Text entry. Used internally by Dynamic Query API.
		///</summary>
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Used internally.
			/// </summary>
			public esStrings(esClientCardComms entity)
			{
				this.entity = entity;
			}
			
			/// <summary>
			/// Intended to be used internally by Dynamic Query.
			/// Allows for strings to be used to set properties instead of strict types.
			/// Properly handles Empty strings and nulls.
			/// </summary>		
			public System.String IdClientCardComms
			{
				get
				{
					System.Int64? data = entity.IdClientCardComms;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// A null or empty string is ignored, because the key cannot be set to null.
					if(value != null && value.Length > 0)
						entity.IdClientCardComms = Convert.ToInt64(value);
				}
			}
			/// <summary>
			/// Intended to be used internally by Dynamic Query.
			/// Allows for strings to be used to set properties instead of strict types.
			/// Properly handles Empty strings and nulls.
			/// </summary>		
			public System.String IdClientCard
			{
				get
				{
					System.Int64? data = entity.IdClientCard;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
                    // An empty or null string clears the nullable IdClientCard column.
                    if (string.IsNullOrEmpty(value))
						entity.IdClientCard = null;
                    else
						entity.IdClientCard = Convert.ToInt64(value);
				}
			}
			/// <summary>
			/// Intended to be used internally by Dynamic Query.
			/// Allows for strings to be used to set properties instead of strict types.
			/// Properly handles Empty strings and nulls.
			/// </summary>		
			public System.String ClientCardCommsDate
			{
				get
				{
					System.DateTime? data = entity.ClientCardCommsDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.ClientCardCommsDate = Convert.ToDateTime(value);
				}
			}
			/// <summary>
			/// Intended to be used internally by Dynamic Query.
			/// Allows for strings to be used to set properties instead of strict types.
			/// Properly handles Empty strings and nulls.
			/// </summary>		
			public System.String ClientCardCommsType
			{
				get
				{
					System.Int32? data = entity.ClientCardCommsType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.ClientCardCommsType = Convert.ToInt32(value);
				}
			}
			
			private esClientCardComms entity;
		}
	}
}
