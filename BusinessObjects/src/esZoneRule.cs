/*
 * Abstract entity base for a ZoneRule row in EntitySpaces: it exposes typed column properties, a
 * string view of them, and loading by primary key through either a dynamic query or a stored
 * procedure. The constructor and ForceDataBaseGroup resolve the connection name through
 * SessionData using forceDatabaseGroup. LoadByPrimaryKeyDynamic builds a ZoneRuleQuery with that
 * same group and copies the query's connection name back onto the entity before calling Load. Load
 * caches the query, wires it up through InitQuery, runs it and logs the elapsed UTC time through
 * ZoneRule.LogDatabasePerformance. Setters on the IdZone and IdSuburb foreign keys clear the
 * cached related object, so it no longer matches a stale key.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esZoneRule : esEntity
	{
		public esZoneRule()
		{

			// Instance field initializers run before the constructor body, so forceDatabaseGroup
			// is still 0 here and the name is resolved for the default group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ZoneRule", "Constructor");
		}
	
		/// <summary>
		/// Database group passed to SessionData and to every query that LoadByPrimaryKeyDynamic
		/// builds. It stays 0 until ForceDataBaseGroup is called.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// You can use this function to force the entity to lookup its Connection string in 
		/// some specific Initial Catalog.  For example, you might define an enum in your
		/// application that looks like this:
		/// 
		/// public enum DatabaseGroupEnumGoHere
        /// Northwind = 1,
        /// Pubs = 2,
        /// </summary>
        /// <param name="databaseGroupEnumVal">The enum in DatabaseGroupEnumGoHere (e.g. DatabaseGroupEnumGoHere.Northwind)</param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // The connection name is resolved again because the constructor resolved it with group
            // 0. A query already cached by the Query property keeps the name it copied when it was
            // created.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ZoneRule", "ForceDataBaseGroup");
        }


		public object GetColumn(string columnName)
		{
			// Passes the base column value and its name to GlobalMetadata.GetColumnCheck and
			// returns whatever that method yields.
			return GlobalMetadata.GetColumnCheck((object)base.GetColumn(columnName), columnName);
		}
	
		#region UpToSuburbsByIdSuburb - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[CLSCompliant(false)]
		internal protected Suburbs _UpToSuburbsByIdSuburb;
		#endregion

				
		#region UpToZoneByIdZone - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[CLSCompliant(false)]
		internal protected Zone _UpToZoneByIdZone;
		#endregion

		


		
		/// <summary>
		/// The path depends on the connection's SqlAccessType, and any value other than DynamicSQL
		/// goes to the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idZoneRule)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByPrimaryKeyDynamic(idZoneRule);
            }
            else
            {
                return LoadByPrimaryKeyStoredProcedure(idZoneRule);
            }
		}
        
        /// <summary>
        /// If you specified a different SqlAccessType (e.g. StoredProcedure) for your Conneciton Configuration and you
        /// want this method to use DynamicSQL when hitting the database use this version of 
        /// this method.
        /// </summary>
        /// <param name="sqlAccessType"></param>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idZoneRule)
        {
            // The caller's sqlAccessType decides the path here, and the connection's own setting
            // is ignored.
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
            {
                return LoadByPrimaryKeyDynamic(idZoneRule);
            }
            else
            {
                return LoadByPrimaryKeyStoredProcedure(idZoneRule);
            }
        }
		
		#region LoadByPrimaryKeyDynamic - DataAccess Method 1
		
        private bool LoadByPrimaryKeyDynamic(System.Int64 idZoneRule)
        {
	 		ZoneRuleQuery query = new ZoneRuleQuery();
            // The forced group is applied before the query resolves its connection, so the lookup
            // uses the same group as the entity.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
			// The entity takes the connection name the query resolved, so the entity and its query
			// agree on the database.
			this.es.Connection.Name = query.es2.Connection.Name;
	 		                                  
	

	 		query.Where(query.IdZoneRule.Equal(idZoneRule));
            
	 		// Load caches this query as the entity's query and returns the query's load result.
	 		return Load(query);
        }
		
		#endregion

		#region LoadByPrimaryKeyStoredProcedure - DataAccess Method 2

        private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idZoneRule)
        {		
		    esParameters parms = new esParameters();
			 parms.Add("IdZoneRule", idZoneRule);


	 		// Calls the stored procedure named by es.spLoadByPrimaryKey with a single parameter,
	 		// IdZoneRule.
	 		return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion		

		
		
		#region SetProperties - Sets the entity to a collection instead of a array of values
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// The foreach casts each key to string, so a non-string key throws
			// InvalidCastException. Properties are set in key order, so values set before a
			// failing name stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		#endregion

		#region SetProperty - Used to set properties of the entity to a specific value
		
		/// <summary>
		/// Sets the value of the property with the given name.
		/// </summary>
		/// <param name="name">Name of the property to set.</param>
		/// <param name="value">Value to set.</param>
		/// <exception cref="Exception{Exception}">Throws an exception if property is not found.</exception>
		public override void SetProperty(string name, object value)
		{
			// When metadata has no column with this property name, col is null and the name falls
			// through to ContainsColumn.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Null and string values go through str, which parses the text. For example, "42"
				// for IdZone becomes 42L. Null or "" clears the nullable columns, while for
				// IdZoneRule it leaves the value unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdZoneRule": this.str.IdZoneRule = (string)value; break;							
						case "IdZone": this.str.IdZone = (string)value; break;							
						case "ZonePostcodeRange": this.str.ZonePostcodeRange = (string)value; break;							
						case "IdSuburb": this.str.IdSuburb = (string)value; break;							
						case "ZoneRuleCreatedDate": this.str.ZoneRuleCreatedDate = (string)value; break;							
						case "ZoneRuleCreatedIdUser": this.str.ZoneRuleCreatedIdUser = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "ZoneRuleStatus": this.str.ZoneRuleStatus = (string)value; break;
                        default: break;
					}
				}
				else
				{
					// Typed values are assigned only when the boxed type matches exactly. A boxed
					// int 5 for IdZone fails the Int64 test and nothing is set, yet
					// OnPropertyChanged is still raised here. This event comes on top of any event
					// the property setter raises. ZonePostcodeRange has no case here, so a
					// non-string value for it changes nothing.
					switch (name)
					{
						case "IdZoneRule":
							if (value == null || value is System.Int64)
								this.IdZoneRule = (System.Int64)value;
							OnPropertyChanged("IdZoneRule");
							break;
						case "IdZone":
							if (value == null || value is System.Int64)
								this.IdZone = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdZone");
							break;
						case "IdSuburb":
							if (value == null || value is System.Int64)
								this.IdSuburb = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdSuburb");
							break;
						case "ZoneRuleCreatedDate":
							if (value == null || value is System.DateTime)
								this.ZoneRuleCreatedDate = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("ZoneRuleCreatedDate");
							break;
						case "ZoneRuleCreatedIdUser":
							if (value == null || value is System.Int64)
								this.ZoneRuleCreatedIdUser = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("ZoneRuleCreatedIdUser");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdClient");
							break;
						case "ZoneRuleStatus":
							if (value == null || value is System.Int32)
								this.ZoneRuleStatus = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("ZoneRuleStatus");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name that has no metadata property but is a column on the entity is written
				// directly as a raw column.
				this.SetColumn(name, value);
			}
			else
			{
				// Reached only when the name matches neither a metadata property nor a column.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}				
		}
		#endregion

		#region 2 - Properties
		
		#region IdZoneRule
		
		/// <summary>
		/// Maps to ZoneRule.IdZoneRule
		/// </summary>
		virtual public System.Int64 IdZoneRule
		{
			get
			{
				// Nullable.Value throws InvalidOperationException when the column holds no value.
				return base.GetSystemInt64(ZoneRuleMetadata.ColumnNames.IdZoneRule).Value; 
			}
		
			set
			{
				// PropertyChanged fires only when the base setter returns true, so a false return
				// raises no event.
				if(base.SetSystemInt64(ZoneRuleMetadata.ColumnNames.IdZoneRule, value))
				{
					OnPropertyChanged("IdZoneRule");
				}
			}
		}
		
				
		#endregion
		
		#region IdZone
		
		/// <summary>
		/// Maps to ZoneRule.IdZone
		/// </summary>
		virtual public System.Nullable<System.Int64> IdZone
		{
			get
			{
				return base.GetSystemInt64(ZoneRuleMetadata.ColumnNames.IdZone);
			}
		
			set
			{
				if(base.SetSystemInt64(ZoneRuleMetadata.ColumnNames.IdZone, value))
				{
					// The cached Zone belonged to the old key, so it is dropped and listeners are
					// told that both the relation and the key changed.
					this._UpToZoneByIdZone = null;
					this.OnPropertyChanged("UpToZoneByIdZone");
					OnPropertyChanged("IdZone");
				}
			}
		}
		
				/// <summary>
		/// Maps to ZoneRule.ZonePostcodeRange
		/// </summary>
		virtual public System.String ZonePostcodeRange
		{
			get
			{
				// Null is reported as String.Empty, so callers must use ZonePostcodeRangeIsNull to
				// tell a null column from an empty one.
				if(base.GetSystemString(ZoneRuleMetadata.ColumnNames.ZonePostcodeRange) == null)
					return System.String.Empty;
				else
					return base.GetSystemString(ZoneRuleMetadata.ColumnNames.ZonePostcodeRange);
			}
		
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta 
								= this.Meta.Columns.FindByPropertyName(ZoneRuleMetadata.PropertyNames.ZonePostcodeRange);
				if (colmeta != null)
				{
					// Text longer than the column is cut to fit. For example, with a maximum
					// length of 10, a 14-character value keeps its first 10 characters. A length
					// of 0 or less skips truncation.
					int colLen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > colLen && colLen > 0)
					{
						value = value.Substring(0, colLen);
					}
				}
		
				if(base.SetSystemString(ZoneRuleMetadata.ColumnNames.ZonePostcodeRange, value))
				{
					OnPropertyChanged("ZonePostcodeRange");
				}
			}
		}
		
		/// <summary>
		/// When ZonePostcodeRange is null or empty it returns the string matching [defaultValue]
		/// </summary>
		public virtual System.String ZonePostcodeRangeOrDefaultValue(System.String defaultValue)
		{
			var currentVal = (System.String)base.GetSystemString(ZoneRuleMetadata.ColumnNames.ZonePostcodeRange);
			// Any non-null stored string is returned, including an empty one. Only null yields
			// defaultValue.
			return currentVal != null ? currentVal : defaultValue; 
		}
				/// <summary>
		/// Returns true if the ZonePostcodeRange column value is null 
		/// </summary>
		public virtual bool ZonePostcodeRangeIsNull
		{
			get
			{
				return base.GetSystemString(ZoneRuleMetadata.ColumnNames.ZonePostcodeRange) == null;
			}
		}
		
				
		/// <summary>
		/// Maps to ZoneRule.IdSuburb
		/// </summary>
		virtual public System.Nullable<System.Int64> IdSuburb
		{
			get
			{
				return base.GetSystemInt64(ZoneRuleMetadata.ColumnNames.IdSuburb);
			}
		
			set
			{
				if(base.SetSystemInt64(ZoneRuleMetadata.ColumnNames.IdSuburb, value))
				{
					this._UpToSuburbsByIdSuburb = null;
					this.OnPropertyChanged("UpToSuburbsByIdSuburb");
					OnPropertyChanged("IdSuburb");
				}
			}
		}
		
				/// <summary>
		/// Maps to ZoneRule.ZoneRuleCreatedDate
		/// </summary>
		virtual public System.Nullable<System.DateTime> ZoneRuleCreatedDate
		{
			get
			{

				System.Nullable<System.DateTime> val = base.GetSystemDateTime(ZoneRuleMetadata.ColumnNames.ZoneRuleCreatedDate);
				// A stored SqlDateTime.MinValue is read back as DateTime.MinValue, which reverses
				// the clamp applied in the setter.
				if (val != null && val == System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
				{
					val = System.DateTime.MinValue;
				}
				return val;
			}
		
			set
			{

				if (value != null)
				{
					// Values earlier than SqlDateTime.MinValue, such as DateTime.MinValue, are
					// raised to it so they fit the SQL datetime range. Round trip: setting
					// DateTime.MinValue stores SqlDateTime.MinValue, and the getter then returns
					// DateTime.MinValue.
					if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
					{
						value = (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
					}
				}

				if(base.SetSystemDateTime(ZoneRuleMetadata.ColumnNames.ZoneRuleCreatedDate, value))
				{
					OnPropertyChanged("ZoneRuleCreatedDate");
				}
			}
		}
		
				
		/// <summary>
		/// Maps to ZoneRule.ZoneRuleCreatedIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> ZoneRuleCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(ZoneRuleMetadata.ColumnNames.ZoneRuleCreatedIdUser);
			}
		
			set
			{
				if(base.SetSystemInt64(ZoneRuleMetadata.ColumnNames.ZoneRuleCreatedIdUser, value))
				{
					OnPropertyChanged("ZoneRuleCreatedIdUser");
				}
			}
		}
		
				
		/// <summary>
		/// Maps to ZoneRule.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(ZoneRuleMetadata.ColumnNames.IdClient);
			}
		
			set
			{
				if(base.SetSystemInt64(ZoneRuleMetadata.ColumnNames.IdClient, value))
				{
					OnPropertyChanged("IdClient");
				}
			}
		}
		
				
		/// <summary>
		/// Maps to ZoneRule.ZoneRuleStatus
		/// </summary>
		virtual public System.Nullable<System.Int32> ZoneRuleStatus
		{
			get
			{
				return base.GetSystemInt32(ZoneRuleMetadata.ColumnNames.ZoneRuleStatus);
			}
		
			set
			{
				if(base.SetSystemInt32(ZoneRuleMetadata.ColumnNames.ZoneRuleStatus, value))
				{
					OnPropertyChanged("ZoneRuleStatus");
				}
			}
		}
		
		#endregion
		
		#region String Properties
		
		
		#region esStrings Struct
		/// <summary>
		/// String view over the typed properties. Getters format the values, and setters parse text
		/// with Convert, which throws FormatException on text such as "abc" for a numeric column.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esZoneRule entity)
			{
				this.entity = entity;
			}
			
			public System.String IdZoneRule
			{
				get
				{
					// Reads the non-nullable property, so this getter throws when the column holds
					// no value.
					System.Int64? data = entity.IdZoneRule;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text is ignored because IdZoneRule cannot hold null. The other
					// setters below store null in that case.
					if (value != null && value.Length > 0) 
					{
							this.entity.IdZoneRule = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdZone
			{
				get
				{
					System.Int64? data = entity.IdZone;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.IdZone = null;
					else
					{
							this.entity.IdZone = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String ZonePostcodeRange
			{
				get
				{
					// The entity getter already maps null to String.Empty, so this getter never
					// sees null.
					System.String data = entity.ZonePostcodeRange;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.ZonePostcodeRange = null;
					else
					{
							this.entity.ZonePostcodeRange = Convert.ToString(value);
					}
				}
			}
			
			public System.String IdSuburb
			{
				get
				{
					System.Int64? data = entity.IdSuburb;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.IdSuburb = null;
					else
					{
							this.entity.IdSuburb = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String ZoneRuleCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ZoneRuleCreatedDate;
					// Formatting here and parsing with Convert.ToDateTime in the setter both use
					// the current culture, so the text round-trips only under the same culture.
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.ZoneRuleCreatedDate = null;
					else
					{
							this.entity.ZoneRuleCreatedDate = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String ZoneRuleCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ZoneRuleCreatedIdUser;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.ZoneRuleCreatedIdUser = null;
					else
					{
							this.entity.ZoneRuleCreatedIdUser = Convert.ToInt64(value);
					}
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
					if (value == null || value.Length == 0) 
						this.entity.IdClient = null;
					else
					{
							this.entity.IdClient = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String ZoneRuleStatus
			{
				get
				{
					System.Int32? data = entity.ZoneRuleStatus;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						this.entity.ZoneRuleStatus = null;
					else
					{
							// For example, "3" stores 3. "3.5" throws FormatException, and a value
							// beyond the Int32 range throws OverflowException.
							this.entity.ZoneRuleStatus = Convert.ToInt32(value);
					}
				}
			}
			
		
			private esZoneRule entity;
		}
		#endregion
		
		#endregion
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily, once per entity. The backing field is NonSerialized, so after
				// deserialization it is null and gets recreated here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}		

		[NonSerialized]
		private esStrings esstrings;
		#endregion

		#region 6 - Query Logic
		protected override IMetadata Meta
		{
			get
			{
                // Metadata used by SetProperty, by the ZonePostcodeRange setter and by
                // GetColumnLength to find columns by property name.
                return ZoneRuleMetadata.Meta();
			}
		}

		#region ZoneRuleQuery
        public ZoneRuleQuery Query
        {
            get
            {
                // On first access the query is created with the entity's current connection name
                // and wired up through InitQuery. Later accesses return the cached instance.
                if (null == query)
                {
                    query = new ZoneRuleQuery();
                    query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(query);
                }

                return query;
            }
        }

        public bool Load(ZoneRuleQuery query)
        {
			System.DateTime executeQueryStart = System.DateTime.UtcNow;
			// Replaces the cached query, so Query on the next line returns this instance instead
			// of building a new one.
			this.query = query;
            this.InitQuery(this.query);
		    bool result = this.Query.Load();
			System.DateTime executeQueryEnd = System.DateTime.UtcNow;
            // Logs the UTC start and end times, a fixed count of 1 and the last query text. If
            // Load throws, nothing is logged.
            BusinessObjects.ZoneRule.LogDatabasePerformance(
				executeQueryStart, 
				executeQueryEnd, 
				DataAccess.QueryTypes.Load, 
				1, 
				((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return result;
        }

        protected void InitQuery(ZoneRuleQuery query)
        {
            // Routes the query's load callback to the entity's base OnQueryLoaded handler.
            query.OnLoadDelegate = base.OnQueryLoaded;

			// A connection is assigned only when the query lacks one, so a query that resolved its
			// own connection, as in LoadByPrimaryKeyDynamic, keeps it.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
        }
		#endregion

		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata colmeta 
							= this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
			{
				// Returns the metadata CharacterMaxLength for a known property name. For a name
				// not found in metadata it returns 0.
				return (int)colmeta.CharacterMaxLength;
			}
			return 0;
		}
		#endregion
						
		/// <summary>
		/// Cached query shared by the Query property, Load and LoadByPrimaryKeyDynamic.
		/// </summary>
		private ZoneRuleQuery query = null;
	}
}
