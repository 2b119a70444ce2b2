/*
 * Base entity for one row of the InvoiceExportExtraFields table, built on the EntitySpaces
 * esEntity class. Typed properties read and write columns through the base GetSystem and SetSystem
 * helpers, and raise OnPropertyChanged only when the base setter returns true. The connection name
 * is looked up through SessionData from a database group. That lookup uses group 0 in the
 * constructor and runs again each time ForceDataBaseGroup is called, and LoadByPrimaryKeyDynamic
 * passes the same group on to its query. Loads go through Load(query), which stores the query,
 * wires it to this entity with InitQuery and times the call for LogDatabasePerformance. The nested
 * esStrings class, reached through str, converts each column to and from text, and SetProperty
 * uses it for null or string input.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so it is only used through a subclass; the connection lookups here pass the table
	/// name and the calling member's name to GetSqlConnName.
	/// </summary>
	[Serializable]
	abstract public class esInvoiceExportExtraFields : esEntity
	{
		/// <summary>
		/// Database group used for connection lookup; it stays 0 until ForceDataBaseGroup sets
		/// another value, and LoadByPrimaryKeyDynamic copies it into the query it builds.
		/// </summary>
		internal Int32 forceDatabaseGroup = 0;
		
		public esInvoiceExportExtraFields()
		{
			// Field initializers run before this body, so this lookup always uses group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "InvoiceExportExtraFields", "Constructor");
		}
		public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
		{
			// The group is stored first, because the lookup on the next line and any later
			// LoadByPrimaryKeyDynamic call both read it.
			this.forceDatabaseGroup = databaseGroupEnumVal; 
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "InvoiceExportExtraFields", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Gets a specific field out of the database, recognizes any changes.
		/// </summary>
		public object GetColumn(string columnName)
		{
			// Passes the base column value and its name to GlobalMetadata.GetColumnCheck and
			// returns whatever that gives back.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName); 
		}
		
		
		/// <summary>
		/// 	Loads an entity's worth of data based on the currently set
		/// 	non-derived primary keys within the entity.
		/// </summary>
		/// <returns>True if successful, false if failed to load</returns>
		public virtual bool LoadByPrimaryKey(Int64 idInvoiceExportExtraFields)
		{
			// The choice follows the access type of this entity's current connection; anything
			// other than DynamicSQL goes to the stored procedure.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idInvoiceExportExtraFields);
			else
				return LoadByPrimaryKeyStoredProcedure(idInvoiceExportExtraFields);
		}

		/// <summary>
		/// 	Loads an entity's worth of data based on the currently set
		/// 	non-derived primary keys within the entity.
		/// </summary>
		/// <returns>True if successful, false if failed to load</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idInvoiceExportExtraFields)
		{
			// Same split as the overload above, but the caller picks the path whatever the
			// connection is set to.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idInvoiceExportExtraFields);
			else
				return LoadByPrimaryKeyStoredProcedure(idInvoiceExportExtraFields);
		}
		
		/// <summary>
		/// 	Loads an entity's worth of data based on the currently set non-derived 
		/// 	primary keys within the entity using esDynamicQuery.
		/// </summary>
		/// <param name="idInvoiceExportExtraFields">IdInvoiceExportExtraFields</param>
		/// <returns>True if successful, false if failed to load</returns>
		private bool LoadByPrimaryKeyDynamic(Int64 idInvoiceExportExtraFields)
		{
			InvoiceExportExtraFieldsQuery query = new InvoiceExportExtraFieldsQuery();
			// The query gets the entity's group so that both resolve their connection from the
			// same group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's connection name back onto the entity after ReadWriteDb, so the
			// entity and its query name the same connection.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdInvoiceExportExtraFields == idInvoiceExportExtraFields);
			// Load stores this query as the entity's Query, times it, and returns what the query's
			// Load returns.
			return this.Load(query);
		}

		/// <summary>
		/// 	Loads an entity's worth of data based on the currently set
		/// 	non-derived primary keys within the entity using a stored procedure.
		/// </summary>
		/// <param name="idInvoiceExportExtraFields">IdInvoiceExportExtraFields</param>
		/// <returns>True if successful, false if failed to load</returns>
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idInvoiceExportExtraFields)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the one expected by the stored procedure named in
			// es.spLoadByPrimaryKey.
			parms.Add("IdInvoiceExportExtraFields",idInvoiceExportExtraFields);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// The foreach casts each key to string, so a non-string key throws
			// InvalidCastException; properties are set in the dictionary's own enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Looks up by property name; a null result falls through to the ContainsColumn check
			// below.
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(name);

			if (column != null)
			{
				// Null and string values go through the esStrings converters. For example, "42"
				// for IdClient becomes 42, and null or empty text makes IdClient null, while null
				// or empty text leaves a non-nullable column such as
				// InvoiceExportExtraFieldsStatus unchanged.
				if (value == null || value is string)
				{
					// Use the strongly typed property
					switch (name)
					{ 
						case "IdInvoiceExportExtraFields" : this.str.IdInvoiceExportExtraFields = (string)value; break; 
						case "IdExportRule" : this.str.IdExportRule = (string)value; break; 
						case "IdClient" : this.str.IdClient = (string)value; break; 
						case "InvoiceExportExtraFieldsCreatedDate" : this.str.InvoiceExportExtraFieldsCreatedDate = (string)value; break; 
						case "InvoiceExportExtraFieldsCreatedByIdUser" : this.str.InvoiceExportExtraFieldsCreatedByIdUser = (string)value; break; 
						case "InvoiceExportExtraFieldsName" : this.str.InvoiceExportExtraFieldsName = (string)value; break; 
						case "InvoiceExportExtraFieldsLogicFilter" : this.str.InvoiceExportExtraFieldsLogicFilter = (string)value; break; 
						case "InvoiceExportExtraFieldsStatus" : this.str.InvoiceExportExtraFieldsStatus = (string)value; break; 
						case "InvoiceExportExtraFieldsDto" : this.str.InvoiceExportExtraFieldsDto = (string)value; break; 
					}
				}
				else
				{
					// For a typed value of another type, the assignment is skipped but the case
					// still raises OnPropertyChanged; Name, LogicFilter and Dto have no case here,
					// so a non-string value for them changes nothing.
					switch (name)
					{ 
						case "IdInvoiceExportExtraFields": 
							
							if (value == null || value is Int64)
								this.IdInvoiceExportExtraFields = (Int64)value;
							OnPropertyChanged("IdInvoiceExportExtraFields");
							break; 
						case "IdExportRule": 
							
							if (value == null || value is Int64)
								this.IdExportRule = (Int64?)value;
							OnPropertyChanged("IdExportRule");
							break; 
						case "IdClient": 
							
							if (value == null || value is Int64)
								this.IdClient = (Int64?)value;
							OnPropertyChanged("IdClient");
							break; 
						case "InvoiceExportExtraFieldsCreatedDate": 
							
							if (value == null || value is DateTime)
								this.InvoiceExportExtraFieldsCreatedDate = (DateTime)value;
							OnPropertyChanged("InvoiceExportExtraFieldsCreatedDate");
							break; 
						case "InvoiceExportExtraFieldsCreatedByIdUser": 
							
							if (value == null || value is Int64)
								this.InvoiceExportExtraFieldsCreatedByIdUser = (Int64?)value;
							OnPropertyChanged("InvoiceExportExtraFieldsCreatedByIdUser");
							break; 

						case "InvoiceExportExtraFieldsStatus": 
							
							if (value == null || value is Int32)
								this.InvoiceExportExtraFieldsStatus = (Int32)value;
							OnPropertyChanged("InvoiceExportExtraFieldsStatus");
							break; 
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name that the metadata doesn't map to a property, but that the row holds as a
				// column, is stored as given with no type conversion.
				this.SetColumn(name, value);
			}
			else
			{
				// Any other name is rejected with a plain Exception that includes the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

	
		/// <summary>
		/// 	Maps to InvoiceExportExtraFields.IdInvoiceExportExtraFields
		/// </summary>
		virtual public Int64 IdInvoiceExportExtraFields
		{
			get
			{
				// .Value is taken on the nullable result, so reading while the column holds null
				// throws InvalidOperationException.
				return base.GetSystemInt64(InvoiceExportExtraFieldsMetadata.ColumnNames.IdInvoiceExportExtraFields).Value;
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemInt64 returns true, and each setter
				// below follows the same pattern.
				if(base.SetSystemInt64(InvoiceExportExtraFieldsMetadata.ColumnNames.IdInvoiceExportExtraFields, value))
					this.OnPropertyChanged("IdInvoiceExportExtraFields");
			}
		}
		
		/// <summary>
		/// 	Maps to InvoiceExportExtraFields.IdExportRule
		/// </summary>
		virtual public Int64? IdExportRule
		{
			get
			{
				// This column is nullable, so a null column reads as null here instead of
				// throwing.
				return base.GetSystemInt64(InvoiceExportExtraFieldsMetadata.ColumnNames.IdExportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceExportExtraFieldsMetadata.ColumnNames.IdExportRule, value))
					this.OnPropertyChanged("IdExportRule");
			}
		}
		
		/// <summary>
		/// 	Maps to InvoiceExportExtraFields.IdClient
		/// </summary>
		virtual public Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(InvoiceExportExtraFieldsMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceExportExtraFieldsMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// 	Maps to InvoiceExportExtraFields.InvoiceExportExtraFieldsCreatedDate
		/// </summary>
		virtual public DateTime InvoiceExportExtraFieldsCreatedDate
		{
			get
			{
				// A stored SqlDateTime.MinValue reads back as DateTime.MinValue, so a value
				// clamped by the setter returns as DateTime.MinValue; a null column throws on
				// .Value.
				DateTime data = base.GetSystemDateTime(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsCreatedDate).Value;
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? DateTime.MinValue : data ; 
			}
			
			set
			{
				// Values earlier than SqlDateTime.MinValue, where the SqlDateTime range starts,
				// are raised to it; for example, DateTime.MinValue is stored as
				// SqlDateTime.MinValue and the getter turns it back.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsCreatedDate, value))
					this.OnPropertyChanged("InvoiceExportExtraFieldsCreatedDate");
			}
		}
		
		/// <summary>
		/// 	Maps to InvoiceExportExtraFields.InvoiceExportExtraFieldsCreatedByIdUser
		/// </summary>
		virtual public Int64? InvoiceExportExtraFieldsCreatedByIdUser
		{
			get
			{
				return base.GetSystemInt64(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsCreatedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsCreatedByIdUser, value))
					this.OnPropertyChanged("InvoiceExportExtraFieldsCreatedByIdUser");
			}
		}
		
		/// <summary>
		/// 	Maps to InvoiceExportExtraFields.InvoiceExportExtraFieldsName
		/// </summary>
		virtual public System.String InvoiceExportExtraFieldsName
		{
			get
			{
				// A null column reads as String.Empty, so this property can't tell null from
				// empty.
				if(base.GetSystemString(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsName) == null)
					return String.Empty;
				return base.GetSystemString(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsName);
			}
			
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsName);
				if(column != null)
				{
					// Cuts the value to the column's CharacterMaxLength when that length is
					// positive: with a maximum of 50, a 60-character value keeps its first 50
					// characters. A maximum of 0 or less, or a column the lookup can't find,
					// leaves the value whole.
					Int32 maxLength = (Int32)column.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsName, value))
					this.OnPropertyChanged("InvoiceExportExtraFieldsName");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceExportExtraFields.InvoiceExportExtraFieldsLogicFilter.
		/// If the value is not set then it returns the defaultvalue, otherwise it returns the actual value.
		/// </summary>
		/// <param name="defaultValue">The value that is returned when no data has been set to this field.</param>
		virtual public System.String InvoiceExportExtraFieldsLogicFilterOrDefaultValue(string defaultValue)
		{
			// Reads the raw column rather than the property, because the property turns null into
			// String.Empty and would never return defaultValue.
			if(base.GetSystemString(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsLogicFilter) == null)
				return defaultValue;
			else
				return InvoiceExportExtraFieldsLogicFilter;
		}	
		
		/// <summary>
		/// 	Indicates when the property InvoiceExportExtraFieldsLogicFilter is null.
		/// </summary>			
		virtual public bool InvoiceExportExtraFieldsLogicFilterIsNull
		{
			get
			{
				// Checks the raw column, so an empty string stored in the column counts as not
				// null.
				return base.GetSystemString(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsLogicFilter) == null;
			}
		}		
					
		/// <summary>
		/// 	Maps to InvoiceExportExtraFields.InvoiceExportExtraFieldsLogicFilter
		/// </summary>
		virtual public System.String InvoiceExportExtraFieldsLogicFilter
		{
			get
			{
				if(base.GetSystemString(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsLogicFilter) == null)
					return String.Empty;
				return base.GetSystemString(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsLogicFilter);
			}
			
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsLogicFilter);
				if(column != null)
				{
					Int32 maxLength = (Int32)column.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsLogicFilter, value))
					this.OnPropertyChanged("InvoiceExportExtraFieldsLogicFilter");
			}
		}
		
		/// <summary>
		/// 	Maps to InvoiceExportExtraFields.InvoiceExportExtraFieldsStatus
		/// </summary>
		virtual public Int32 InvoiceExportExtraFieldsStatus
		{
			get
			{
				// .Value throws InvalidOperationException if the status column holds null.
				return base.GetSystemInt32(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsStatus, value))
					this.OnPropertyChanged("InvoiceExportExtraFieldsStatus");
			}
		}
		
		/// <summary>
		/// 	Maps to InvoiceExportExtraFields.InvoiceExportExtraFieldsDto
		/// </summary>
		virtual public System.String InvoiceExportExtraFieldsDto
		{
			get
			{
				if(base.GetSystemString(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsDto) == null)
					return String.Empty;
				return base.GetSystemString(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsDto);
			}
			
			set
			{
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsDto);
				if(column != null)
				{
					Int32 maxLength = (Int32)column.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(InvoiceExportExtraFieldsMetadata.ColumnNames.InvoiceExportExtraFieldsDto, value))
					this.OnPropertyChanged("InvoiceExportExtraFieldsDto");
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and kept; the backing field is NonSerialized, so after
				// deserialization it is null and is rebuilt here on the next access.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}		

		[NonSerialized]
		private esStrings esstrings;

		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Each property below reads and writes through this entity's typed properties, so
			/// their truncation, date clamping and change events still apply.
			/// </summary>
			public esStrings(esInvoiceExportExtraFields entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdInvoiceExportExtraFields
			{
				get
				{
					System.Int64? data = entity.IdInvoiceExportExtraFields;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the key unchanged because the column is not nullable;
					// non-numeric text makes Convert.ToInt64 throw FormatException.
					if(!String.IsNullOrEmpty(value))
						entity.IdInvoiceExportExtraFields = Convert.ToInt64(value);
				}
			}
				
			public System.String IdExportRule
			{
				get
				{
					System.Int64? data = entity.IdExportRule;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears this nullable column to null.
					if(String.IsNullOrEmpty(value))
						entity.IdExportRule = null;
					else
						entity.IdExportRule = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String InvoiceExportExtraFieldsCreatedDate
			{
				get
				{
					System.DateTime? data = entity.InvoiceExportExtraFieldsCreatedDate;
					// The date is formatted with the current culture and the setter parses with
					// Convert.ToDateTime under that culture too, so text written under one culture
					// may not parse under another.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.InvoiceExportExtraFieldsCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String InvoiceExportExtraFieldsCreatedByIdUser
			{
				get
				{
					System.Int64? data = entity.InvoiceExportExtraFieldsCreatedByIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.InvoiceExportExtraFieldsCreatedByIdUser = null;
					else
						entity.InvoiceExportExtraFieldsCreatedByIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String InvoiceExportExtraFieldsName
			{
				get
				{
					System.String data = entity.InvoiceExportExtraFieldsName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, but the entity getter returns null as
					// String.Empty, so the round trip reads as empty.
					if(String.IsNullOrEmpty(value))
						entity.InvoiceExportExtraFieldsName = null;
					else
						entity.InvoiceExportExtraFieldsName = Convert.ToString(value);
				}
			}
				
			public System.String InvoiceExportExtraFieldsLogicFilter
			{
				get
				{
					System.String data = entity.InvoiceExportExtraFieldsLogicFilter;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.InvoiceExportExtraFieldsLogicFilter = null;
					else
						entity.InvoiceExportExtraFieldsLogicFilter = Convert.ToString(value);
				}
			}
				
			public System.String InvoiceExportExtraFieldsStatus
			{
				get
				{
					System.Int32? data = entity.InvoiceExportExtraFieldsStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the status unchanged; non-numeric text makes
					// Convert.ToInt32 throw FormatException.
					if(!String.IsNullOrEmpty(value))
						entity.InvoiceExportExtraFieldsStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String InvoiceExportExtraFieldsDto
			{
				get
				{
					System.String data = entity.InvoiceExportExtraFieldsDto;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.InvoiceExportExtraFieldsDto = null;
					else
						entity.InvoiceExportExtraFieldsDto = Convert.ToString(value);
				}
			}
			

			private esInvoiceExportExtraFields entity;
		}
		
		///////////////////////////////////////////////////////////////////////////////////////////////////////
		// 	IMetaData and IEntity Interface Implementations
		///////////////////////////////////////////////////////////////////////////////////////////////////////

		#region IMetaData and IEntity Interface Implementations
		
		protected override IMetadata Meta
		{
			// The column lookups in the setters, SetProperty and GetColumnLength all go through
			// this metadata.
			get { return InvoiceExportExtraFieldsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Holds the query last passed to Load, or the one the Query getter builds on first access.
		/// </summary>
		private InvoiceExportExtraFieldsQuery query;
		
		public InvoiceExportExtraFieldsQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new InvoiceExportExtraFieldsQuery();
					// The new query takes the entity's connection name before InitQuery hooks it
					// to this entity.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		public bool Load(InvoiceExportExtraFieldsQuery query)
		{
			// Timing starts before the query is stored and wired, so the logged span covers that
			// setup as well as the database call.
			DateTime before = DateTime.UtcNow;
			// Once this query is stored, the Query getter returns it instead of building a new
			// one.
			this.query = query;
			
			this.InitQuery(this.query);
			// Runs through Query, which now returns the query just stored and wired to this
			// entity.
			bool retValue = this.Query.Load();
            DateTime after = DateTime.UtcNow;
            // Logs a row count of 1 together with the last query text the query reports.
            InvoiceExportExtraFields.LogDatabasePerformance(before, after, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retValue;
		}

		

		protected void InitQuery(InvoiceExportExtraFieldsQuery query)
		{
			// OnQueryLoaded is the callback the query uses to hand loaded data back to this
			// entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// The entity's connection is attached only when the query has none, so a query that
			// already carries a connection keeps it.
			if(!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}

		#endregion
		

		public Int32 GetColumnLength(string columnName)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 when the name matches no property; otherwise returns the column's
			// CharacterMaxLength cast to Int32, the same value the string setters use to truncate.
			return column == null ? 0 : (Int32)column.CharacterMaxLength;
		}	
	}
}
