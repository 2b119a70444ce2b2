/*
 * Abstract EntitySpaces entity for one XmlImportMappingRule row. Its typed properties read and
 * write columns through the base class getters and setters, and raise change notifications only
 * when the stored value actually changes. Loading by primary key goes either through a dynamic
 * query built on XmlImportMappingRuleQuery or through the spLoadByPrimaryKey stored procedure,
 * chosen by the access type. The connection name comes from DataAccess.SessionData and is
 * recomputed whenever a database group is forced; dynamic loads copy the query's connection name
 * back so the entity and the query agree. The esStrings wrapper and SetProperty offer string-based
 * access that converts into the typed properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esXmlImportMappingRule : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; it is 0 until ForceDataBaseGroup changes it,
		/// and LoadByPrimaryKeyDynamic hands it on to its query.
		/// </summary>
		internal int forceDatabaseGroup = 0;	
		
		/// <summary>
		/// Cached related FileLocation; the IdFileLocation setter clears it so it cannot point at
		/// the old key.
		/// </summary>
		[CLSCompliant(false)] protected internal FileLocation _UpToFileLocationByIdFileLocation;

		public esXmlImportMappingRule()
		{
			// Picks the SQL1 connection name for group 0 when the entity is created.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "XmlImportMappingRule", "Constructor");
		}
		
		/// <summary>
		/// Force a database connection. 
		/// </summary>
		/// <param name="databaseGroupEnumVal">The database group enum value you wish to force to.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is rebuilt from the new group, so call this before loading if
			// the load should use the forced group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "XmlImportMappingRule", "ForceDataBaseGroup");
		}

		#region Default Column Value Access Methods
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#endregion
		
		#region LoadBy... Methods
			

		/// <summary>
		/// Loads a single row of entity.  If the row is not found in the database when this method
		/// is called then the IsLoaded property will be set to false.
		/// </summary>
		/// <param name="idXmlImportMappingRule">The key to load from.</param>
		/// <returns>A selectAllResult value to determine stored procedure read results.</returns>
		virtual public bool LoadByPrimaryKey(long idXmlImportMappingRule)
		{
			// Dispatches on the connection's configured access type; the overload below takes the
			// access type from the caller instead.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idXmlImportMappingRule);
			else
				return LoadByPrimaryKeyStoredProcedure(idXmlImportMappingRule);
		}

		/// <summary>
		/// Loads a single row of entity.  If the row is not found in the database when this method
		/// is called then the IsLoaded property will be set to false.
		/// </summary>
		/// <param name="sqlAccessType">Enum EntitySpaces.Interfaces.sqlAccessType.DynamicSQL, EntitySpaces.Interfaces.sqlAccessType.StoredProcedure>.</param>
		/// <param name="idXmlImportMappingRule">The key to load from.</param>
		/// <returns>A selectAllResult value to determine stored procedure read results.</returns>
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idXmlImportMappingRule)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idXmlImportMappingRule);				
			else
				return LoadByPrimaryKeyStoredProcedure(idXmlImportMappingRule);
		}

		/// <summary>
		/// Loads an entity using dynamic queries.
		/// </summary>
		/// <param name="idXmlImportMappingRule">The key to load from.</param>
		/// <returns>A selectAllResult value to determine stored procedure read results.</returns>
		private bool LoadByPrimaryKeyDynamic(long idXmlImportMappingRule)
		{
			XmlImportMappingRuleQuery query = new XmlImportMappingRuleQuery();
			// ForceDataBaseGroup and then ReadWriteDb both pick the SQL1 name for this entity's
			// group, replacing the SQL1RO name that the query constructor chose.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity adopts the query's connection name, so the entity and the query it loads
			// from share one connection name.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdXmlImportMappingRule == idXmlImportMappingRule);
				
			return Load(query);
		}

		/// <summary>
		/// Loads an entity using stored procedures.
		/// </summary>
		/// <param name="idXmlImportMappingRule">The key to load from.</param>
		/// <returns>A selectAllResult value to determine stored procedure read results.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(long idXmlImportMappingRule)
		{
			esParameters parms = new esParameters();
			parms.Add("IdXmlImportMappingRule", idXmlImportMappingRule);

			// The parameter name must match the stored procedure's parameter; the procedure name
			// comes from the provider metadata map.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		

		#endregion
		
		#region SetProperties

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time; an unknown key throws from SetProperty and stops the
			// loop, leaving the earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Looks the name up as a property name. Names found only as columns fall through to
			// SetColumn, and names found nowhere throw.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				// Null and string values go through the esStrings converters, so "42" for
				// IdFileLocation becomes 42 and null or "" clears it.
				if(value == null || value is System.String)
				{
					switch (name)
					{
						case "IdXmlImportMappingRule": this.str.IdXmlImportMappingRule = (string)value; break;
						case "IdFileLocation": this.str.IdFileLocation = (string)value; break;
						case "XmlImportMappingRuleCreated": this.str.XmlImportMappingRuleCreated = (string)value; break;
						case "XmlImportMappingRuleName": this.str.XmlImportMappingRuleName = (string)value; break;
						case "XmlImportRuleType": this.str.XmlImportRuleType = (string)value; break;
					}
				}
				else
				{
					// Only non-null, non-string values reach here. A value of the wrong type skips
					// the assignment but still raises the change event, and the two string
					// properties have no case here, so such values for them are ignored.
					switch (name)
					{
						case "IdXmlImportMappingRule":
							if (value == null || value is System.Int64)
								this.IdXmlImportMappingRule = (System.Int64)value;
							OnPropertyChanged(XmlImportMappingRuleMetadata.PropertyNames.IdXmlImportMappingRule);
							break;

						case "IdFileLocation":
							if (value == null || value is System.Int64)
								this.IdFileLocation = (System.Int64?)value;
							OnPropertyChanged(XmlImportMappingRuleMetadata.PropertyNames.IdFileLocation);
							break;

						case "XmlImportMappingRuleCreated":
							if (value == null || value is System.DateTime)
								this.XmlImportMappingRuleCreated = (System.DateTime)value;
							OnPropertyChanged(XmlImportMappingRuleMetadata.PropertyNames.XmlImportMappingRuleCreated);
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

        /// <summary>
		/// 	
		/// </summary>
		public virtual System.Int64 IdXmlImportMappingRule
		{
			get
			{
				// Value throws InvalidOperationException when the column is null, for example on a
				// new entity before a key is assigned.
				return base.GetSystemInt64(XmlImportMappingRuleMetadata.ColumnNames.IdXmlImportMappingRule).Value;
			}
			
			set
			{	
				if(base.SetSystemInt64(XmlImportMappingRuleMetadata.ColumnNames.IdXmlImportMappingRule, value))
					OnPropertyChanged(XmlImportMappingRuleMetadata.PropertyNames.IdXmlImportMappingRule);
			}
		}
		
		/// <summary>
		/// Points to FileLocation.IdFileLocation.
		/// 	
		/// </summary>
		public virtual System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(XmlImportMappingRuleMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{	
				if(base.SetSystemInt64(XmlImportMappingRuleMetadata.ColumnNames.IdFileLocation, value))
				{
					// The cached FileLocation is cleared and both changes are announced only when
					// SetSystemInt64 reports a real change.
					this._UpToFileLocationByIdFileLocation = null;
					this.OnPropertyChanged("UpToFileLocationByIdFileLocation");
					OnPropertyChanged(XmlImportMappingRuleMetadata.PropertyNames.IdFileLocation);
				}
			}
		}
		
		/// <summary>
		/// 	
		/// </summary>
		public virtual System.DateTime XmlImportMappingRuleCreated
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(XmlImportMappingRuleMetadata.ColumnNames.XmlImportMappingRuleCreated).Value;
				// Maps the smallest SQL datetime back to DateTime.MinValue, which undoes the
				// setter's clamp: a value set below that limit reads back as DateTime.MinValue.
				return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}

			set
			{
				// Values below the smallest SQL datetime are raised to it so the column can hold
				// them.
				if(value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(XmlImportMappingRuleMetadata.ColumnNames.XmlImportMappingRuleCreated, value))
					OnPropertyChanged(XmlImportMappingRuleMetadata.PropertyNames.XmlImportMappingRuleCreated);
			}
		}
		
		/// <summary>
		/// 	
		/// </summary>
		public virtual System.String XmlImportMappingRuleName
		{
			get
			{
				// A null column reads as an empty string, so callers cannot tell null from empty
				// through this getter.
				if (base.GetSystemString(XmlImportMappingRuleMetadata.ColumnNames.XmlImportMappingRuleName) == null)
					return string.Empty;

				return base.GetSystemString(XmlImportMappingRuleMetadata.ColumnNames.XmlImportMappingRuleName);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(XmlImportMappingRuleMetadata.PropertyNames.XmlImportMappingRuleName);
				if (col != null)
				{
					// Truncates to the column's character limit. For example, a 60-character name
					// with a limit of 50 keeps the first 50 characters; a limit of 0 or less, or
					// missing metadata, leaves the value whole.
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString(XmlImportMappingRuleMetadata.ColumnNames.XmlImportMappingRuleName, value))
					OnPropertyChanged(XmlImportMappingRuleMetadata.PropertyNames.XmlImportMappingRuleName);
			}
		}
		
		/// <summary>
		/// Returns XmlImportRuleType, or the given default value when the column is null.
		/// </summary>
		public virtual System.String XmlImportRuleTypeOrDefaultValue(System.String defaultValue)
		{
			// Unlike the XmlImportRuleType getter, which turns null into an empty string, this
			// keeps null and empty apart: only null yields defaultValue.
			if (base.GetSystemString(XmlImportMappingRuleMetadata.ColumnNames.XmlImportRuleType) == null)
				return defaultValue;

			return this.XmlImportRuleType;
		}

		/// <summary>
		/// True when XmlImportRuleType is null.
		/// </summary>
		public virtual bool XmlImportRuleTypeIsNull
		{
			get
			{
				// The only shown way to tell a null rule type from an empty one, since the
				// property getter maps both to an empty string.
				return base.GetSystemString(XmlImportMappingRuleMetadata.ColumnNames.XmlImportRuleType) == null;
			}
		}

		/// <summary>
		/// Maps to XmlImportMappingRule.XmlImportRuleType
		/// </summary>
		virtual public System.String XmlImportRuleType
		{
			get
			{
				if (base.GetSystemString(XmlImportMappingRuleMetadata.ColumnNames.XmlImportRuleType) == null)
					return string.Empty;

				return base.GetSystemString(XmlImportMappingRuleMetadata.ColumnNames.XmlImportRuleType);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(XmlImportMappingRuleMetadata.PropertyNames.XmlImportRuleType);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

                if (base.SetSystemString(XmlImportMappingRuleMetadata.ColumnNames.XmlImportRuleType, value))
					OnPropertyChanged(XmlImportMappingRuleMetadata.PropertyNames.XmlImportRuleType);
			}
		}
		#endregion
		
		#region String Properties

		#region esStrings
        /// <summary>
        /// Using this property Entities can be used as strings.
        /// Note: This could be slow, and in a enterprise environment
        /// solely relying on this could have bad consequences.
        /// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The field is not serialized, so a deserialized entity
				// builds a new wrapper here.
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
			public esStrings(esXmlImportMappingRule entity)
			{
				this.entity = entity;
			}
			
			public System.String IdXmlImportMappingRule
			{
				get
				{
					// The entity property is non-nullable, so the null test never matches; a null
					// column throws in the entity getter instead.
					System.Int64? data = entity.IdXmlImportMappingRule;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Null or empty input is ignored, so the key is never cleared; a non-numeric
					// string throws FormatException from Convert.ToInt64.
					if(value != null && value.Length > 0)
						this.entity.IdXmlImportMappingRule = Convert.ToInt64(value);
				}
			}
			
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// Unlike the key, an empty string clears this nullable foreign key to null.
					if(value == null || value.Length == 0)
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = Convert.ToInt64(value);
				}
			}
			
			public System.String XmlImportMappingRuleCreated
			{
				get
				{
					System.DateTime? data = entity.XmlImportMappingRuleCreated;
					// Convert.ToString here and Convert.ToDateTime below use the current culture,
					// so text written under one culture may not parse under another.
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0)
						this.entity.XmlImportMappingRuleCreated = Convert.ToDateTime(value);
				}
			}
			
			public System.String XmlImportMappingRuleName
			{
				get
				{
					System.String data = entity.XmlImportMappingRuleName;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					// An empty string is stored as null, though the entity getter reads null back
					// as an empty string.
					if(value == null || value.Length == 0)
						entity.XmlImportMappingRuleName = null;
					else
						entity.XmlImportMappingRuleName = Convert.ToString(value);
				}
			}
			
			public System.String XmlImportRuleType
			{
				get
				{
					System.String data = entity.XmlImportRuleType;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.XmlImportRuleType = null;
					else
						entity.XmlImportRuleType = Convert.ToString(value);
				}
			}
			private esXmlImportMappingRule entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;
		#endregion

		#region IMetadata Members to support Intellisense

		override protected IMetadata Meta
		{
			get
			{
				// Every instance shares the single metadata object held by
				// XmlImportMappingRuleMetadata.
				return XmlImportMappingRuleMetadata.Meta();
			}
		}
		#endregion
		
        #region Query Logic
        private XmlImportMappingRuleQuery query;

    	public XmlImportMappingRuleQuery Query
		{
			get
			{
				// Built lazily on first access and takes the entity's connection name at that
				// moment; a later ForceDataBaseGroup does not change a query that already exists.
				if (this.query == null)
				{
					this.query = new XmlImportMappingRuleQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return query;
			}
		}
		
		public bool Load(XmlImportMappingRuleQuery query)
		{
			DateTime timerStart = DateTime.UtcNow;
			
			// Replacing the stored query first means this.Query below returns the passed query
			// instead of building a new one.
			this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			
			DateTime timerStop = DateTime.UtcNow;
			// Logs the elapsed time with a row count of 1 and the SQL text the query last ran.
			XmlImportMappingRule.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return retVal;
		}

		/// <summary>
		/// Used internally by the entity's DynamicQuery system.
		/// </summary>
		/// <param name="XmlImportMappingRuleQuery"></param>
		protected void InitQuery(XmlImportMappingRuleQuery query)
		{
			// The load delegate routes query results into this entity. The entity's connection is
			// attached only when the query has none, so a query's own connection is kept.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		#region GetColumnLength Method
		/// <summary>
		///	Using this method will return the length of a nvarchar or varchar column
		///	using the column's name.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			// Looks the name up as a property name. An unknown name returns 0; for a name that is
			// found, the result is the metadata's character limit.
			esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (meta != null)
				return (int) meta.CharacterMaxLength;
				
			return 0;
		}
		#endregion
	}

}
