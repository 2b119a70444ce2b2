/*
 * Abstract EntitySpaces entity for the DataChange table. It resolves its connection name through
 * SessionData and loads a row by IdDataChange using either dynamic SQL or a stored procedure. Each
 * column is exposed as a typed property and also as text through the nested esStrings view. Typed
 * setters clamp dates and truncate strings against the column metadata before passing the value to
 * the base class, which decides whether OnPropertyChanged fires. SetProperty routes assignments
 * made by name either to the string view or to the typed setters. Loads go through
 * Load(DataChangeQuery), which binds the query to this entity, runs it and logs the elapsed time.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDataChange : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when the connection name is resolved; it is still 0
		/// when the constructor runs, so another group takes effect only after ForceDataBaseGroup.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// The query bound to this entity, either set by Load or created lazily by the Query
		/// property.
		/// </summary>
		private DataChangeQuery query;

		/// <summary>
		/// Not serialized, so after deserialization the str property builds a new string view on
		/// demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		public esDataChange()
		{
			// The connection name is resolved once here with the default group 0.
			this.es.Connection.Name     = SessionData.Instance.GetSqlConnName( SessionData.SQL3, this.forceDatabaseGroup, "DataChange", "Constructor");
		}

		public void ForceDataBaseGroup( int databaseGroupEnumVal )
		{
			// The group is stored before the name is resolved again, because the dynamic key load
			// passes this field on to its own query.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name     = SessionData.Instance.GetSqlConnName( SessionData.SQL3, this.forceDatabaseGroup, "DataChange", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		///  Avoid invoking this function with non-unique values, Use 'Load' methods instead.
		/// </remarks>
		/// <remarks>
		/// DB Table DataChange: IdDataChange : bigint : key 
		/// i.e. sp: proc_DataChangeLoadByPrimaryKey (@IdDataChange bigint)
		/// </remarks>
		/// <param name="idDataChange"></param>
		/// <returns>Returns true upon success, false otherwise.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idDataChange)
		{
			// The loader follows the entity's current connection setting: dynamic SQL builds a
			// query, and any other access type calls the stored procedure named by
			// es.spLoadByPrimaryKey.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDataChange);
			else
				return LoadByPrimaryKeyStoredProcedure(idDataChange);

		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		///  Avoid invoking this function with non-unique values, Use 'Load' methods instead.
		/// </remarks>
		/// <remarks>
		/// DB Table DataChange: IdDataChange : bigint : key 
		/// i.e. sp: proc_DataChangeLoadByPrimaryKey (@IdDataChange bigint)
		/// </remarks>
		/// <param name="sqlAccessType">Type of Sql access.</param>
		/// <param name="idDataChange"></param>
		/// <returns>Returns true upon success, false otherwise.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idDataChange)
		{
			// Makes the same choice as the overload above, but the caller picks the access type
			// instead of the connection.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDataChange);
			else
				return LoadByPrimaryKeyStoredProcedure(idDataChange);
		}
		
		#region LoadByPrimaryKey Data Loaders
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idDataChange)
		{
			// A fresh query is built rather than reusing the Query property, so conditions left on
			// an earlier query do not carry over into the key lookup.
			DataChangeQuery query = new DataChangeQuery();
            // The query gets this entity's database group and the read-write setting before its
            // connection name is copied onto the entity, so the entity and the query use the same
            // connection name.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			
            query.Where(query.IdDataChange == idDataChange);
			
			// Load keeps this query as the entity's Query afterwards.
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idDataChange)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter, and the procedure
			// name is taken from es.spLoadByPrimaryKey rather than being written here.
			parms.Add("IdDataChange", idDataChange);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion		
		
		#region SetProperties
				
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time through SetProperty, so an unknown name throws part
			// way through and leaves the earlier values already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Names known to the column metadata are handled here; other names fall back to a
			// plain base column, and any name found in neither place throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the str view, which parses the text into the
				// typed property; "42" for IdDataChange becomes 42, while null for a non-nullable
				// column such as IdDataChange is ignored by that setter.
				if (value == null || value is System.String)
				{
					switch (name)
					{
					case "IdDataChange": this.str.IdDataChange = (string)value; break; 
					case "DataChangeHistoryPK": this.str.DataChangeHistoryPK = (string)value; break; 
					case "DataChangeHistoryOldValue": this.str.DataChangeHistoryOldValue = (string)value; break; 
					case "DataChangeHistoryNewValue": this.str.DataChangeHistoryNewValue = (string)value; break; 
					case "DataChangeHistoryCreatedDateTime": this.str.DataChangeHistoryCreatedDateTime = (string)value; break; 
					case "DataChangeHistoryCreatedByIdUser": this.str.DataChangeHistoryCreatedByIdUser = (string)value; break; 
					case "DataChangeHistoryExtraDataInfo": this.str.DataChangeHistoryExtraDataInfo = (string)value; break; 
					case "DataChangeHistoryCreatedUsersTimeZoneId": this.str.DataChangeHistoryCreatedUsersTimeZoneId = (string)value; break; 
					case "DataChangeHistoryCreatedIdClient": this.str.DataChangeHistoryCreatedIdClient = (string)value; break; 
					case "IdDataChangeFields": this.str.IdDataChangeFields = (string)value; break; 
					case "IdTimeZone": this.str.IdTimeZone = (string)value; break; 
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches exactly, so an
					// Int32 passed for an Int64 column is not stored, though OnPropertyChanged is
					// still raised. The four string-only columns have no case here, so a
					// non-string value for them is dropped without notice.
					switch (name)
					{
					case "IdDataChange":
						
						if (value == null || value is System.Int64)
							this.IdDataChange = (System.Int64)value;
						OnPropertyChanged("IdDataChange");
						break;
					case "DataChangeHistoryPK":
						
						if (value == null || value is System.Int64)
							this.DataChangeHistoryPK = (System.Int64)value;
						OnPropertyChanged("DataChangeHistoryPK");
						break;
					case "DataChangeHistoryCreatedDateTime":
						
						if (value == null || value is System.DateTime)
							this.DataChangeHistoryCreatedDateTime = (System.DateTime)value;
						OnPropertyChanged("DataChangeHistoryCreatedDateTime");
						break;
					case "DataChangeHistoryCreatedByIdUser":
						
						if (value == null || value is System.Int64)
							this.DataChangeHistoryCreatedByIdUser = (System.Int64?)value;
						OnPropertyChanged("DataChangeHistoryCreatedByIdUser");
						break;
					case "DataChangeHistoryCreatedIdClient":
						
						if (value == null || value is System.Int64)
							this.DataChangeHistoryCreatedIdClient = (System.Int64?)value;
						OnPropertyChanged("DataChangeHistoryCreatedIdClient");
						break;
					case "IdDataChangeFields":
						
						if (value == null || value is System.Int64)
							this.IdDataChangeFields = (System.Int64?)value;
						OnPropertyChanged("IdDataChangeFields");
						break;
					case "IdTimeZone":
						
						if (value == null || value is System.Int64)
							this.IdTimeZone = (System.Int64?)value;
						OnPropertyChanged("IdTimeZone");
						break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Covers columns that are present in the entity's data but absent from the column
				// metadata.
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to DataChange.IdDataChange
		/// </summary>
		virtual public System.Int64 IdDataChange
		{
			get
			{
				// Nullable.Value throws InvalidOperationException if the column holds no value.
				return base.GetSystemInt64("IdDataChange").Value;
			}
			
			set
			{
                // OnPropertyChanged is raised only when SetSystemInt64 returns true.
                if ( base.SetSystemInt64("IdDataChange", value) )
                    OnPropertyChanged("IdDataChange");
			}
		}
		
		/// <summary>
		/// Maps to DataChange.DataChangeHistoryPK
		/// </summary>
		virtual public System.Int64 DataChangeHistoryPK
		{
			get
			{
				return base.GetSystemInt64("DataChangeHistoryPK").Value;
			}
			
			set
			{
                if ( base.SetSystemInt64("DataChangeHistoryPK", value) )
                    OnPropertyChanged("DataChangeHistoryPK");
			}
		}
		
		/// <summary>
		/// Maps to DataChange.DataChangeHistoryOldValue
		/// </summary>
		virtual public System.String DataChangeHistoryOldValue
		{
			get
			{
				// A null column reads as an empty string, so this getter cannot tell null apart
				// from empty.
				return base.GetSystemString("DataChangeHistoryOldValue") ?? string.Empty;
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DataChangeHistoryOldValue");
                if (colmeta != null)
                {
                    // Truncation applies only when the metadata gives a positive length: with a
                    // limit of 50, a 60-character value keeps its first 50 characters. A limit of
                    // 0 or below, or a column missing from the metadata, leaves the value whole.
                    int maxLengthAllowed = colmeta.CharacterMaxLength;
                    if (value != null && value.Length > maxLengthAllowed && maxLengthAllowed > 0)
                    {
                        value = value.Substring(0, maxLengthAllowed);
                    }
                }
                
                if ( base.SetSystemString("DataChangeHistoryOldValue", value) )
                    OnPropertyChanged("DataChangeHistoryOldValue");
			}
		}
		
		/// <summary>
		/// Maps to DataChange.DataChangeHistoryNewValue
		/// </summary>
		virtual public System.String DataChangeHistoryNewValue
		{
			get
			{
				return base.GetSystemString("DataChangeHistoryNewValue") ?? string.Empty;
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DataChangeHistoryNewValue");
                if (colmeta != null)
                {
                    int maxLengthAllowed = colmeta.CharacterMaxLength;
                    if (value != null && value.Length > maxLengthAllowed && maxLengthAllowed > 0)
                    {
                        value = value.Substring(0, maxLengthAllowed);
                    }
                }
                
                if ( base.SetSystemString("DataChangeHistoryNewValue", value) )
                    OnPropertyChanged("DataChangeHistoryNewValue");
			}
		}
		
		/// <summary>
		/// Maps to DataChange.DataChangeHistoryCreatedDateTime
		/// </summary>
		virtual public System.DateTime DataChangeHistoryCreatedDateTime
		{
			get
			{
			    System.DateTime data = base.GetSystemDateTime("DataChangeHistoryCreatedDateTime").Value;
			    // Because the setter clamps to SqlDateTime.MinValue, that stored value is mapped
			    // back to DateTime.MinValue here, so a value set to DateTime.MinValue reads back
			    // unchanged.
			    return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			    
			}
			
			set
			{
			    // Dates earlier than SqlDateTime.MinValue are raised to that value, since the SQL
			    // Server datetime type cannot hold them.
			    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
			    {
			         value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
			    }
				
                if ( base.SetSystemDateTime("DataChangeHistoryCreatedDateTime", value) )
                    OnPropertyChanged("DataChangeHistoryCreatedDateTime");
			}
		}
		
		/// <summary>
		/// Maps to DataChange.DataChangeHistoryCreatedByIdUser
		/// </summary>
		virtual public System.Int64? DataChangeHistoryCreatedByIdUser
		{
			get
			{
				return base.GetSystemInt64("DataChangeHistoryCreatedByIdUser");
			}
			
			set
			{
                if ( base.SetSystemInt64("DataChangeHistoryCreatedByIdUser", value) )
                    OnPropertyChanged("DataChangeHistoryCreatedByIdUser");
			}
		}
		
		/// <summary>
		/// Maps to DataChange.DataChangeHistoryExtraDataInfo
		/// </summary>
		virtual public System.String DataChangeHistoryExtraDataInfoOrDefaultValue(System.String defaultValue)
		{
		   // The raw column is checked for null, so an empty string stored in the column is
		   // returned as is rather than being replaced by defaultValue.
		   return (null == base.GetSystemString("DataChangeHistoryExtraDataInfo"))? defaultValue : this.DataChangeHistoryExtraDataInfo;
		}
		
        /// <summary>
        /// Maps to DataChange.DataChangeHistoryExtraDataInfo
        /// </summary>
		virtual public bool DataChangeHistoryExtraDataInfoIsNull
		{
		    get 
		    {
		         // True only for a null column value; an empty string counts as a value.
		         return null == base.GetSystemString("DataChangeHistoryExtraDataInfo");
		    }
		}
		
		/// <summary>
		/// Maps to DataChange.DataChangeHistoryExtraDataInfo
		/// </summary>
		virtual public System.String DataChangeHistoryExtraDataInfo
		{
			get
			{
				return base.GetSystemString("DataChangeHistoryExtraDataInfo") ?? string.Empty;
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DataChangeHistoryExtraDataInfo");
                if (colmeta != null)
                {
                    int maxLengthAllowed = colmeta.CharacterMaxLength;
                    if (value != null && value.Length > maxLengthAllowed && maxLengthAllowed > 0)
                    {
                        value = value.Substring(0, maxLengthAllowed);
                    }
                }
                
                if ( base.SetSystemString("DataChangeHistoryExtraDataInfo", value) )
                    OnPropertyChanged("DataChangeHistoryExtraDataInfo");
			}
		}
		
		/// <summary>
		/// Maps to DataChange.DataChangeHistoryCreatedUsersTimeZoneId
		/// </summary>
		virtual public System.String DataChangeHistoryCreatedUsersTimeZoneIdOrDefaultValue(System.String defaultValue)
		{
		   return (null == base.GetSystemString("DataChangeHistoryCreatedUsersTimeZoneId"))? defaultValue : this.DataChangeHistoryCreatedUsersTimeZoneId;
		}
		
        /// <summary>
        /// Maps to DataChange.DataChangeHistoryCreatedUsersTimeZoneId
        /// </summary>
		virtual public bool DataChangeHistoryCreatedUsersTimeZoneIdIsNull
		{
		    get 
		    {
		         return null == base.GetSystemString("DataChangeHistoryCreatedUsersTimeZoneId");
		    }
		}
		
		/// <summary>
		/// Maps to DataChange.DataChangeHistoryCreatedUsersTimeZoneId
		/// </summary>
		virtual public System.String DataChangeHistoryCreatedUsersTimeZoneId
		{
			get
			{
				return base.GetSystemString("DataChangeHistoryCreatedUsersTimeZoneId") ?? string.Empty;
			}
			
			set
			{
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DataChangeHistoryCreatedUsersTimeZoneId");
                if (colmeta != null)
                {
                    int maxLengthAllowed = colmeta.CharacterMaxLength;
                    if (value != null && value.Length > maxLengthAllowed && maxLengthAllowed > 0)
                    {
                        value = value.Substring(0, maxLengthAllowed);
                    }
                }
                
                if ( base.SetSystemString("DataChangeHistoryCreatedUsersTimeZoneId", value) )
                    OnPropertyChanged("DataChangeHistoryCreatedUsersTimeZoneId");
			}
		}
		
		/// <summary>
		/// Maps to DataChange.DataChangeHistoryCreatedIdClient
		/// </summary>
		virtual public System.Int64? DataChangeHistoryCreatedIdClient
		{
			get
			{
				return base.GetSystemInt64("DataChangeHistoryCreatedIdClient");
			}
			
			set
			{
                if ( base.SetSystemInt64("DataChangeHistoryCreatedIdClient", value) )
                    OnPropertyChanged("DataChangeHistoryCreatedIdClient");
			}
		}
		
		/// <summary>
		/// Maps to DataChange.IdDataChangeFields
		/// </summary>
		virtual public System.Int64? IdDataChangeFields
		{
			get
			{
				return base.GetSystemInt64("IdDataChangeFields");
			}
			
			set
			{
                if ( base.SetSystemInt64("IdDataChangeFields", value) )
                    OnPropertyChanged("IdDataChangeFields");
			}
		}
		
		/// <summary>
		/// Maps to DataChange.IdTimeZone
		/// </summary>
		virtual public System.Int64? IdTimeZone
		{
			get
			{
				return base.GetSystemInt64("IdTimeZone");
			}
			
			set
			{
                if ( base.SetSystemInt64("IdTimeZone", value) )
                    OnPropertyChanged("IdTimeZone");
			}
		}
		
		#endregion
		
		#region String Properties
		
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created on first use and kept, giving one view per entity.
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
			public esStrings(esDataChange entity)
			{
				// Holds the owning entity; every property reads and writes through that entity's
				// typed members.
				this.entity = entity;
			}
			
			public System.String IdDataChange
			{
				get
				{
					// IdDataChange is not nullable, so data is never null here, and a null column
					// throws from the entity getter before reaching this check.
					System.Int64? data = entity.IdDataChange;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty input is ignored because the column cannot hold null; Convert.ToInt64
					// throws FormatException for non-numeric text and OverflowException for values
					// outside the Int64 range.
					if ( !string.IsNullOrEmpty( value ) )
					{					
						entity.IdDataChange = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String DataChangeHistoryPK
			{
				get
				{
					System.Int64? data = entity.DataChangeHistoryPK;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if ( !string.IsNullOrEmpty( value ) )
					{					
						entity.DataChangeHistoryPK = Convert.ToInt64(value);
					}
				}
			}
		
			public System.String DataChangeHistoryOldValue
			{
				get
				{
					System.String data = entity.DataChangeHistoryOldValue;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty input is stored as null, so this view cannot write an empty string to
					// the column.
					if (string.IsNullOrEmpty(value))
						entity.DataChangeHistoryOldValue = null;
					else
						entity.DataChangeHistoryOldValue = Convert.ToString(value);
				}
			}
			
			public System.String DataChangeHistoryNewValue
			{
				get
				{
					System.String data = entity.DataChangeHistoryNewValue;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.DataChangeHistoryNewValue = null;
					else
						entity.DataChangeHistoryNewValue = Convert.ToString(value);
				}
			}
			
			public System.String DataChangeHistoryCreatedDateTime
			{
				get
				{
					System.DateTime? data = entity.DataChangeHistoryCreatedDateTime;
					// ToString formats with the current culture, and the setter parses with
					// Convert.ToDateTime in the current culture, so the text round-trips only
					// under the same culture.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if ( !string.IsNullOrEmpty( value ) )
					{					
						entity.DataChangeHistoryCreatedDateTime = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String DataChangeHistoryCreatedByIdUser
			{
				get
				{
					System.Int64? data = entity.DataChangeHistoryCreatedByIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// For nullable columns, empty input clears the value to null instead of being
					// ignored.
					if (string.IsNullOrEmpty(value))
						entity.DataChangeHistoryCreatedByIdUser = null;
					else
						entity.DataChangeHistoryCreatedByIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String DataChangeHistoryExtraDataInfo
			{
				get
				{
					System.String data = entity.DataChangeHistoryExtraDataInfo;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.DataChangeHistoryExtraDataInfo = null;
					else
						entity.DataChangeHistoryExtraDataInfo = Convert.ToString(value);
				}
			}
			
			public System.String DataChangeHistoryCreatedUsersTimeZoneId
			{
				get
				{
					System.String data = entity.DataChangeHistoryCreatedUsersTimeZoneId;
					return data == null ? System.String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.DataChangeHistoryCreatedUsersTimeZoneId = null;
					else
						entity.DataChangeHistoryCreatedUsersTimeZoneId = Convert.ToString(value);
				}
			}
			
			public System.String DataChangeHistoryCreatedIdClient
			{
				get
				{
					System.Int64? data = entity.DataChangeHistoryCreatedIdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.DataChangeHistoryCreatedIdClient = null;
					else
						entity.DataChangeHistoryCreatedIdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String IdDataChangeFields
			{
				get
				{
					System.Int64? data = entity.IdDataChangeFields;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.IdDataChangeFields = null;
					else
						entity.IdDataChangeFields = Convert.ToInt64(value);
				}
			}
			
			public System.String IdTimeZone
			{
				get
				{
					System.Int64? data = entity.IdTimeZone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.IdTimeZone = null;
					else
						entity.IdTimeZone = Convert.ToInt64(value);
				}
			}
			
			private esDataChange entity;
		}
		#endregion
		
		#region IMetadata Members

		protected override IMetadata Meta
		{ 
			// Column lookups in the string setters, SetProperty and GetColumnLength all go through
			// this metadata object.
			get { return DataChangeMetadata.Meta(); }
		}

		#endregion
		
		#region Query Logic
		
        /// <summary>
        /// Created on first use with this entity's connection name; later reads return the same
        /// query, including one assigned by Load.
        /// </summary>
        public DataChangeQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new DataChangeQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				
                return this.query;
			}
		}
		
		public bool Load(DataChangeQuery query)
		{
			// The elapsed time is measured in UTC around the load and passed to
			// DataChange.LogDatabasePerformance, together with a count of 1 and the query's
			// LastQuery.
			System.DateTime before = System.DateTime.UtcNow;
			
			// The passed query replaces any earlier one, so the Query property returns it
			// afterwards.
			this.query = query;
			this.InitQuery(this.query);
			bool _Loaded = this.Query.Load();
			
			System.DateTime after = System.DateTime.UtcNow;
			DataChange.LogDatabasePerformance(before, after, QueryTypes.Load, 1, (this.Query as esDynamicQuerySerializable).es.LastQuery);
			
			return _Loaded ;
		}
		
		protected void InitQuery(DataChangeQuery query)
		{
			// Loaded rows reach this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection is assigned only when the query has none, so a connection already set
			// on the query is kept.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		#endregion
		
		/// <summary>
		///  Returns the column's max length defined in the MetaData columns collection.
		///  Returns zero if the column is not defined in the MetaData columns collection.
		/// </summary>
		/// <param name="columnName">The column name to be checked.</param>
		/// <returns>The column's max length.</returns>
        public int GetColumnLength(string columnName)
        {
            // Zero is returned both for an unknown column and for a column whose metadata gives no
            // length.
            esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
            if (colmeta != null)
                return colmeta.CharacterMaxLength;
            else
                return 0; 
        }		
	}
}
