/*
 * Abstract EntitySpaces entity for a key-value-pair row. Eight typed properties read and write
 * columns through the base class, and a nested esStrings view converts each property to and from
 * text. The connection name comes from SessionData when the object is built, and again whenever
 * ForceDataBaseGroup changes the database group; that group also goes into the query used by the
 * dynamic primary-key load. Loading runs through either a dynamic query or a stored procedure,
 * chosen by access type, and query loads are timed and logged. SetProperty routes incoming values
 * by name and runtime type to the typed property, the text view or a raw column.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esKeyValuePair : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName and to queries. It is 0 until ForceDataBaseGroup
		/// sets it, so the constructor resolves its connection with 0.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Query used by Load and by the Query property; each Load call replaces it.
		/// </summary>
		private KeyValuePairQuery query;

		public esKeyValuePair()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "KeyValuePair", "Constructor");
		}

		/// <summary>
		/// Call this before loading. It changes the connection name at once, and the group is
		/// copied into the query built by the dynamic primary-key load.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "KeyValuePair", "ForceDataBaseGroup");
		}


		/// <summary>
		/// Hides the base GetColumn and passes the base value, with the column name, through
		/// GlobalMetadata.GetColumnCheck.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		/// <summary>
		/// Picks the load path from the connection's configured access type; the overload below
		/// lets the caller pick it instead.
		/// </summary>
		virtual public bool LoadByPrimaryKey(long idKeyValuePair)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idKeyValuePair);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idKeyValuePair);
		}
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idKeyValuePair)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idKeyValuePair);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idKeyValuePair);
		}
		
		/// <summary>
		/// Builds a fresh query for the forced group in read-write mode, then copies that query's
		/// connection name onto the entity before filtering on the key. Load then keeps this query
		/// as the entity's own and reports whether the load succeeded.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idKeyValuePair)
		{		
			KeyValuePairQuery query = new KeyValuePairQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdKeyValuePair == idKeyValuePair);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Passes the key as the IdKeyValuePair parameter to the procedure named in
		/// spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idKeyValuePair)
		{
			esParameters parms = new esParameters();
			parms.Add("IdKeyValuePair", idKeyValuePair);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties
		/// <summary>
		/// Each key is cast to string, so a key that is not a string throws InvalidCastException.
		/// Values are applied in the dictionary's enumeration order.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// There are three outcomes. A metadata property is set, a name that is not a property but
		/// is still a column is written raw through SetColumn, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{			
				// Null and text go through the esStrings view, which parses text into the typed
				// property; for example, "42" for IdClient becomes 42L. Null leaves the numeric
				// and date properties unchanged but clears KeyStr, ValueStr and
				// KeyValueCreatedIdUser.
				if (value == null || value is string) 
				{
					switch (name)
					{
						case "IdKeyValuePair": this.str.IdKeyValuePair = (string)value; break;							
						case "KeyValuePairType": this.str.KeyValuePairType = (string)value; break;							
						case "KeyStr": this.str.KeyStr = (string)value; break;							
						case "ValueStr": this.str.ValueStr = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "KeyValueStatus": this.str.KeyValueStatus = (string)value; break;							
						case "KeyValueCreatedIdUser": this.str.KeyValueCreatedIdUser = (string)value; break;							
						case "KeyValueCreatedDateTime": this.str.KeyValueCreatedDateTime = (string)value; break;							
					}
				} 
				else
					switch(name)
					{
						// Here the value is neither null nor a string. A value of the wrong
						// runtime type, such as an Int32 given for this Int64 column, is not
						// assigned, but OnPropertyChanged is still raised. Non-string values for
						// KeyStr and ValueStr fall to default and are ignored.
						case "IdKeyValuePair":

							if (value == null || value is System.Int64)
								this.IdKeyValuePair = (System.Int64)value;
							OnPropertyChanged("IdKeyValuePair");							
							break;
						case "KeyValuePairType":

							if (value == null || value is System.Int32)
								this.KeyValuePairType = (System.Int32)value;
							OnPropertyChanged("KeyValuePairType");							
							break;
						case "IdClient":

							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64)value;
							OnPropertyChanged("IdClient");							
							break;
						case "KeyValueStatus":

							if (value == null || value is System.Int32)
								this.KeyValueStatus = (System.Int32)value;
							OnPropertyChanged("KeyValueStatus");							
							break;
						case "KeyValueCreatedIdUser":

							if (value == null || value is System.Int64)
								this.KeyValueCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("KeyValueCreatedIdUser");							
							break;
						case "KeyValueCreatedDateTime":

							if (value == null || value is System.DateTime)
								this.KeyValueCreatedDateTime = (System.DateTime)value;
							OnPropertyChanged("KeyValueCreatedDateTime");							
							break;
						default:
							break;
					}
			}
			else if (this.ContainsColumn(name))
			{
				// Values for these names are written without type conversion or change
				// notification.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		virtual public Int64 IdKeyValuePair
		{
			get
			{
				// Nullable.Value throws InvalidOperationException when the column is null, so read
				// this only after a load or an assignment. The same holds for the other
				// non-nullable numeric and date getters here.
				return this.GetSystemInt64("IdKeyValuePair").Value;
			}
			set
			{
				if(this.SetSystemInt64("IdKeyValuePair", value))
  					this.OnPropertyChanged("IdKeyValuePair");												
			}
		}
		
		virtual public Int32 KeyValuePairType
		{
			get
			{
				return this.GetSystemInt32("KeyValuePairType").Value;
			}
			set
			{
				if(this.SetSystemInt32("KeyValuePairType", value))
  					this.OnPropertyChanged("KeyValuePairType");												
			}
		}
		
		virtual public String KeyStr
		{
			get
			{
				// A null column reads as an empty string, so callers cannot tell null from empty.
				if(this.GetSystemString("KeyStr") == null)
					return string.Empty;
			
				return this.GetSystemString("KeyStr");
			}
			set
			{
				// Truncates to the metadata's CharacterMaxLength when that is positive: with a
				// limit of 50, a 60-character value keeps its first 50 characters. A limit of 0,
				// or no metadata entry, leaves the value whole.
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("KeyStr");
    			
  				if(colmetadata != null)
  				{
					int max = (int)colmetadata.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			
				if(this.SetSystemString("KeyStr", value))
					this.OnPropertyChanged("KeyStr");										
			}
		}
		
		virtual public String ValueStr
		{
			get
			{
				if(this.GetSystemString("ValueStr") == null)
					return string.Empty;
			
				return this.GetSystemString("ValueStr");
			}
			set
			{
				// Same truncation rule as KeyStr.
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ValueStr");
    			
  				if(colmetadata != null)
  				{
					int max = (int)colmetadata.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			
				if(this.SetSystemString("ValueStr", value))
					this.OnPropertyChanged("ValueStr");										
			}
		}
		
		virtual public Int64 IdClient
		{
			get
			{
				return this.GetSystemInt64("IdClient").Value;
			}
			set
			{
				if(this.SetSystemInt64("IdClient", value))
  					this.OnPropertyChanged("IdClient");												
			}
		}
		
		virtual public Int32 KeyValueStatus
		{
			get
			{
				return this.GetSystemInt32("KeyValueStatus").Value;
			}
			set
			{
				if(this.SetSystemInt32("KeyValueStatus", value))
  					this.OnPropertyChanged("KeyValueStatus");												
			}
		}
		
		/// <summary>
		/// The only nullable property; its getter returns null instead of throwing.
		/// </summary>
		virtual public Int64? KeyValueCreatedIdUser
		{
			get
			{
				return this.GetSystemInt64("KeyValueCreatedIdUser");
			}
			set
			{
				if(this.SetSystemInt64("KeyValueCreatedIdUser", value))
  					this.OnPropertyChanged("KeyValueCreatedIdUser");												
			}
		}
		
		/// <summary>
		/// The getter maps SqlDateTime.MinValue back to DateTime.MinValue, and the setter raises
		/// any earlier date up to SqlDateTime.MinValue. So DateTime.MinValue survives a round trip,
		/// and every other out-of-range date also comes back as DateTime.MinValue.
		/// </summary>
		virtual public DateTime KeyValueCreatedDateTime
		{
			get
			{
				System.DateTime datetime = this.GetSystemDateTime("KeyValueCreatedDateTime").Value;
				if (datetime == System.Data.SqlTypes.SqlDateTime.MinValue.Value) datetime = System.DateTime.MinValue;
				return datetime;
			}
			set
			{
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(this.SetSystemDateTime("KeyValueCreatedDateTime", value))
					this.OnPropertyChanged("KeyValueCreatedDateTime");										
			}
		}
		
		/// <summary>
		/// Created on first use. The backing field is NonSerialized, so after deserialization a new
		/// view is built on demand.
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
	
		/// <summary>
		/// Text view over the entity: getters format the typed value, and setters parse text,
		/// throwing FormatException or OverflowException on bad input. Empty text is ignored by the
		/// numeric and date setters but means null for KeyStr, ValueStr and KeyValueCreatedIdUser.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esKeyValuePair entity)
			{
				this.entity = entity;
			}
			public System.String IdKeyValuePair
			{
				get
				{
					System.Int64? data = entity.IdKeyValuePair;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.IdKeyValuePair = System.Int64.Parse(value);
				}
			}
			
			public System.String KeyValuePairType
			{
				get
				{
					System.Int32? data = entity.KeyValuePairType;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.KeyValuePairType = System.Int32.Parse(value);
				}
			}
			
			public System.String KeyStr
			{
				get
				{
					System.String data = entity.KeyStr;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.KeyStr = null;
					else
						entity.KeyStr = System.Convert.ToString(value);
				}
			}
			
			public System.String ValueStr
			{
				get
				{
					System.String data = entity.ValueStr;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ValueStr = null;
					else
						entity.ValueStr = System.Convert.ToString(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.IdClient = System.Int64.Parse(value);
				}
			}
			
			public System.String KeyValueStatus
			{
				get
				{
					System.Int32? data = entity.KeyValueStatus;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.KeyValueStatus = System.Int32.Parse(value);
				}
			}
			
			public System.String KeyValueCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.KeyValueCreatedIdUser;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.KeyValueCreatedIdUser = null;
					else
						entity.KeyValueCreatedIdUser = System.Int64.Parse(value);
				}
			}
			
			public System.String KeyValueCreatedDateTime
			{
				get
				{
					// DateTime.ToString and DateTime.Parse use the current culture, so text
					// written under one culture may not parse under another.
					System.DateTime? data = entity.KeyValueCreatedDateTime;
					return data == null ? string.Empty : data.ToString();
				}
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.KeyValueCreatedDateTime = System.DateTime.Parse(value);
				}
			}
			
		
			private esKeyValuePair entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Every metadata lookup in this class, including column lengths and truncation limits,
		/// goes through the shared KeyValuePairMetadata instance.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return KeyValuePairMetadata.Meta(); }
		}
		
		/// <summary>
		/// Created on first access with the entity's current connection name. A later
		/// ForceDataBaseGroup call does not update a query that already exists.
		/// </summary>
		public KeyValuePairQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new KeyValuePairQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Loads this Entity using the specified KeyValuePairQuery
		/// </summary>
		public bool Load(KeyValuePairQuery query)
		{
			// Timing covers only the query load. The measurement, the constant 1 and the SQL text
			// from LastQuery go to KeyValuePair.LogDatabasePerformance.
			DateTime before = DateTime.UtcNow;

			// The given query becomes the entity's own, so the Query property returns it
			// afterwards.
			this.query = query;
			this.InitQuery(this.query);
			bool returnValue = this.Query.Load();

			DateTime after = DateTime.UtcNow;

			KeyValuePair.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery); 
			
			return returnValue;
		}
		
		#region Query Logic
		/// <summary>
		/// Routes loaded data to this entity through OnQueryLoaded. The entity's connection is lent
		/// only to a query that has none, so a query's own connection takes precedence.
		/// </summary>
		protected void InitQuery(KeyValuePairQuery query)
		{
			query.OnLoadDelegate = new EntitySpaces.Interfaces.esDynamicQuery.QueryLoadedDelegate(this.OnQueryLoaded);
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
			}
		}
		#endregion			
		
		#region CallerQueryLogic
		/// <summary>
		/// Returns the metadata length for a property name, or 0 when the name is unknown.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(columnName);
			
			if(colmetadata != null)
				return (int)colmetadata.CharacterMaxLength;
			
			return 0;
		}
		
		#endregion
	}
}
