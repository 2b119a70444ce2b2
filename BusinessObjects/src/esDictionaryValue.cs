/*
 * Base entity for one DictionaryValue row. Its typed properties read and write column values
 * through the framework, raise change notifications and apply column rules such as the
 * 250-character limit and the SqlDateTime floor. A row is loaded by key either with a dynamic
 * query or with the load-by-key stored procedure, depending on the access type. The connection
 * name comes from SessionData and is recomputed when a database group is forced. SetProperty and
 * the nested esStrings give string-based access that parses text into the typed properties.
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
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDictionaryValue : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when choosing connection names; 0 until
		/// ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		[CLSCompliant(false)]
		internal protected Dictionary _UpToDictionaryByIdDictionary;

		/// <summary>
		/// Field initializers run first, so forceDatabaseGroup is still 0 here and the SQL1 name
		/// for the default group is chosen.
		/// </summary>
		public esDictionaryValue()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DictionaryValue", "Constructor");
		}

		/// <summary>
		/// Recomputes the entity's connection name for the given group. The Query property copies
		/// that name only when it first creates its query, so call this before touching Query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DictionaryValue", "ForceDataBaseGroup");
		}

		#region GetColumn, LoadByPrimaryKey

		public object GetColumn(string columnName)
		{
			return BusinessObjects.GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
	
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// 	Auto generated on 4/17/2020 7:11:58 PM
		/// </remarks>
		/// <param name="idDictionaryValue">Primary Key Property.</param>
		/// <returns>true if succeeded, false if failed</returns> 
		public virtual bool LoadByPrimaryKey(Int64 idDictionaryValue)
		{
			// Picks the path from the connection's access type; the overload below lets the caller
			// pick it instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDictionaryValue);
			else
				return LoadByPrimaryKeyStoredProcedure(idDictionaryValue);
		}
	
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// 	Auto generated on 4/17/2020 7:11:58 PM
		/// </remarks>
		/// <param name="sqlAccessType">esSqlAccessType to use.</param>
		/// <param name="idDictionaryValue">Primary Key Property.</param>
		/// <returns>true if succeeded, false if failed</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idDictionaryValue)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDictionaryValue);
			else
				return LoadByPrimaryKeyStoredProcedure(idDictionaryValue);
		}

		/// <summary>
		/// Builds a fresh query with the same group and calls ReadWriteDb so the lookup uses SQL1
		/// rather than the query's default SQL1RO name. It copies that name back to the entity
		/// before loading, and Load(query) replaces the entity's stored query with this one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Int64 idDictionaryValue)
		{
			BusinessObjects.DictionaryValueQuery query = new BusinessObjects.DictionaryValueQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdDictionaryValue == idDictionaryValue);
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idDictionaryValue)
		{
			esParameters parms = new esParameters();
			parms.Add("IdDictionaryValue",idDictionaryValue);
			// The parameter name must match the stored procedure's parameter; the result is the
			// framework's load success flag.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region esSetProperties
		/// <summary>
		/// Applies entries one at a time through SetProperty, so an unknown key throws after
		/// earlier entries have already been set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// There are three outcomes. A name that is one of this table's properties is assigned
		/// here, a name that is only a column the entity holds goes to SetColumn, and any other
		/// name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Strings and null go through esStrings, which parses text. For example "5" for
				// DictionaryValueStatus becomes Convert.ToInt32("5") = 5 and is set through the
				// typed property. An empty string leaves non-nullable properties unchanged but
				// sets IdDictionary or DictionaryValue to null.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdDictionaryValue": this.str.IdDictionaryValue = (string)value; break;
						case "IdDictionary": this.str.IdDictionary = (string)value; break;
						case "DictionaryValue": this.str.DictionaryValue = (string)value; break;
						case "DictionaryValueStatus": this.str.DictionaryValueStatus = (string)value; break;
						case "DictionaryValueCreatedDate": this.str.DictionaryValueCreatedDate = (string)value; break;
						case "DictionaryValueCreatedIdUser": this.str.DictionaryValueCreatedIdUser = (string)value; break;
						
					}
				}
				else
				{
					// Other values are assigned only when their runtime type matches exactly. A
					// long passed for DictionaryValueStatus, or any non-string for
					// DictionaryValue, is not assigned, though the matched cases still raise
					// PropertyChanged.
					switch (name)
					{
						case "IdDictionaryValue":
						
							if (value == null || value is System.Int64)
								this.IdDictionaryValue = (System.Int64)value;
							OnPropertyChanged("IdDictionaryValue");
							break;
						
						case "IdDictionary":
						
							if (value == null || value is System.Int64)
								this.IdDictionary = (System.Int64?)value;
							OnPropertyChanged("IdDictionary");
							break;
						
						case "DictionaryValueStatus":
						
							if (value == null || value is System.Int32)
								this.DictionaryValueStatus = (System.Int32)value;
							OnPropertyChanged("DictionaryValueStatus");
							break;
						
						case "DictionaryValueCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.DictionaryValueCreatedDate = (System.DateTime)value;
							OnPropertyChanged("DictionaryValueCreatedDate");
							break;
						
						case "DictionaryValueCreatedIdUser":
						
							if (value == null || value is System.Int64)
								this.DictionaryValueCreatedIdUser = (System.Int64)value;
							OnPropertyChanged("DictionaryValueCreatedIdUser");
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
		

		#region Properties
	
		public virtual Int64 IdDictionaryValue
		{
			get
			{
				return this.GetSystemInt64(DictionaryValueMetadata.ColumnNames.IdDictionaryValue).Value;
			}
			
			set
			{
				// Change notification goes out only when the framework setter reports that the
				// stored value actually changed; the other setters follow the same rule.
				if(this.SetSystemInt64(DictionaryValueMetadata.ColumnNames.IdDictionaryValue, value))
					this.OnPropertyChanged("IdDictionaryValue");
			}
		}		
		
		public virtual Int64? IdDictionary
		{
			get
			{
				return this.GetSystemInt64(DictionaryValueMetadata.ColumnNames.IdDictionary);
			}
			
			set
			{
				// On a real change, the cached related Dictionary is dropped so it cannot refer to
				// the old key, and notifications go out for both the relation and the key.
				if(this.SetSystemInt64(DictionaryValueMetadata.ColumnNames.IdDictionary, value))
				{
					this._UpToDictionaryByIdDictionary = null;
					this.OnPropertyChanged("UpToDictionaryByIdDictionary");
					this.OnPropertyChanged("IdDictionary");
				}
			}
		}		
		
		/// <summary>
		/// Maps to DictionaryValue.DictionaryValue
		/// </summary>
		virtual public System.String DictionaryValue
		{
			get
			{
				// A null column reads as an empty string, so this getter never returns null.
				if(this.GetSystemString(BusinessObjects.DictionaryValueMetadata.ColumnNames.DictionaryValue) == null)
					return string.Empty;
				return this.GetSystemString(BusinessObjects.DictionaryValueMetadata.ColumnNames.DictionaryValue);
			}
			
			set
			{
				// Truncates to the column limit: a 300-character value is stored as its first 250
				// characters. A limit of 0 or less disables truncation.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DictionaryValueMetadata.ColumnNames.DictionaryValue);
				if (colmeta != null)
				{
					Int32 max = (Int32)colmeta.CharacterMaxLength;
					if(value != null && value.Length > max && max > 0)
					{
						value = value.Substring(0, max);
					}
				}
				
				if(this.SetSystemString(BusinessObjects.DictionaryValueMetadata.ColumnNames.DictionaryValue, value))
					this.OnPropertyChanged(BusinessObjects.DictionaryValueMetadata.PropertyNames.DictionaryValue);
			}
		}		
		
		public virtual Int32 DictionaryValueStatus
		{
			get
			{
				return this.GetSystemInt32(DictionaryValueMetadata.ColumnNames.DictionaryValueStatus).Value;
			}
			
			set
			{
				if(this.SetSystemInt32(DictionaryValueMetadata.ColumnNames.DictionaryValueStatus, value))
					this.OnPropertyChanged("DictionaryValueStatus");
			}
		}		
		
		public virtual System.DateTime DictionaryValueCreatedDate
		{
			get
			{
				System.DateTime dateTime = this.GetSystemDateTime(DictionaryValueMetadata.ColumnNames.DictionaryValueCreatedDate).Value;
				// Turns the SqlDateTime floor back into DateTime.MinValue, undoing the clamp in
				// the setter.
				if (dateTime == SqlDateTime.MinValue.Value)
					dateTime = DateTime.MinValue;
				
				return dateTime;
			}
			
			set
			{
				// SQL Server datetime cannot hold values below SqlDateTime.MinValue, so earlier
				// values are raised to it. Setting DateTime.MinValue therefore stores that floor
				// and reads back as DateTime.MinValue.
				if (value < SqlDateTime.MinValue.Value) 
					value = SqlDateTime.MinValue.Value;
				
				if(this.SetSystemDateTime(DictionaryValueMetadata.ColumnNames.DictionaryValueCreatedDate, value))
					this.OnPropertyChanged("DictionaryValueCreatedDate");
			}
		}		
		
		public virtual Int64 DictionaryValueCreatedIdUser
		{
			get
			{
				return this.GetSystemInt64(DictionaryValueMetadata.ColumnNames.DictionaryValueCreatedIdUser).Value;
			}
			
			set
			{
				if(this.SetSystemInt64(DictionaryValueMetadata.ColumnNames.DictionaryValueCreatedIdUser, value))
					this.OnPropertyChanged("DictionaryValueCreatedIdUser");
			}
		}		
		
		/// <summary>
		/// Created on first use. Its backing field is not serialized, so after deserialization it
		/// is rebuilt here.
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
		#endregion

		protected override IMetadata Meta
		{
			get
			{
				return BusinessObjects.DictionaryValueMetadata.Meta();
			}
		}	

		#region QUERY
		private DictionaryValueQuery query;		
		
		/// <summary>
		/// Created once per entity with the entity's connection name at that moment; later
		/// ForceDataBaseGroup calls do not change it.
		/// </summary>
		public DictionaryValueQuery Query
		{
			get 
			{
				if(query == null)
				{
					query = new DictionaryValueQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}		
		
		/// <summary>
		/// Makes the given query the stored one, hooks it up and loads it. It then logs the elapsed
		/// UTC time with a row count of 1 and the last query text.
		/// </summary>
		public bool Load(DictionaryValueQuery query)
		{
			#region Performance Logging
			DateTime dt1 = DateTime.UtcNow;
			#endregion
			
			
			this.query = query;		
			this.InitQuery(this.query);
			bool success = this.Query.Load();

			#region Performance Logging
			DateTime dt2 = DateTime.UtcNow;
			BusinessObjects.DictionaryValue.LogDatabasePerformance(dt1, dt2, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			#endregion
	

			return success;
		}		
		
		
		/// <summary>
		/// Sends loaded results to OnQueryLoaded and gives the query the entity's connection only
		/// if it has none, so a name set on the query itself is kept.
		/// </summary>
		protected void InitQuery(DictionaryValueQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;	
		}
		#endregion

		/// <summary>
		/// Looks up by property name: DictionaryValue gives 250, and an unknown name gives 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
				return (int)colmeta.CharacterMaxLength;
			return 0;
		}
		
		/// <summary>
		/// String view over the entity's typed properties. Getters format with Convert.ToString,
		/// which uses the current culture for dates. Setters parse with Convert, which throws
		/// FormatException on text that does not parse. An empty or null string leaves non-nullable
		/// properties unchanged but clears IdDictionary and DictionaryValue to null.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esDictionaryValue entity)
			{
				this.entity = entity;
			}
			
			public System.String IdDictionaryValue
			{
				get
				{
					System.Int64? data = entity.IdDictionaryValue;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.IdDictionaryValue = Convert.ToInt64(value);
				}
			}

			public System.String IdDictionary
			{
				get
				{
					System.Int64? data = entity.IdDictionary;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdDictionary = null;
					else
						entity.IdDictionary = Convert.ToInt64(value);
				}
			}

			public System.String DictionaryValue
			{
				get
				{
					System.String data = entity.DictionaryValue;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(string.IsNullOrEmpty(value))
						entity.DictionaryValue = null;
					else
						entity.DictionaryValue = Convert.ToString(value);
				}
			}

			public System.String DictionaryValueStatus
			{
				get
				{
					System.Int32? data = entity.DictionaryValueStatus;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.DictionaryValueStatus = Convert.ToInt32(value);
				}
			}

			public System.String DictionaryValueCreatedDate
			{
				get
				{
					System.DateTime? data = entity.DictionaryValueCreatedDate;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.DictionaryValueCreatedDate = Convert.ToDateTime(value);
				}
			}

			public System.String DictionaryValueCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.DictionaryValueCreatedIdUser;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.DictionaryValueCreatedIdUser = Convert.ToInt64(value);
				}
			}


			private esDictionaryValue entity;
		}

		[NonSerialized]
		private esStrings esstrings = null;
	}
}
