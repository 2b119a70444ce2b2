/*
 * Base entity for one export-consignment row, built on the EntitySpaces esEntity class. The
 * connection name comes from SessionData for a database group, and ForceDataBaseGroup can change
 * that group later. Loading by primary key runs either a dynamic query or a stored procedure,
 * depending on the SQL access type. Typed properties read and write column values through the base
 * getters and setters, and raise a change notification only when the base setter returns true. The
 * nested esStrings class gives text views that parse into those properties and format from them,
 * and SetProperty routes each value by its name to either the text or the typed setter. The Query
 * object is created lazily and shares the entity's connection, and Load times each query and logs
 * how long it took.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{	
	/// <summary>
	/// This class is the base class for the ExportConsignment business object.
	/// </summary>	
	[Serializable]
	abstract public class esExportConsignment : esEntity
	{
		/// <summary>
		/// Database group passed both to GetSqlConnName and to the query built in
		/// LoadByPrimaryKeyDynamic. It has no initializer, so it is 0 until ForceDataBaseGroup sets
		/// it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		
		///<summary>
		/// Constructor.
		/// </summary>
		public esExportConsignment()
		{
			// The connection name is resolved here with forceDatabaseGroup still 0. Call
			// ForceDataBaseGroup afterwards to choose another group.
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportConsignment", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and resolves the connection name again. Call it before the first read
		/// of Query, because Query copies the connection name only when it creates the query
		/// object.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportConsignment", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Passes the raw base value and the column name to GlobalMetadata.GetColumnCheck and
		/// returns whatever that call produces.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads an instance of ExportConsignment.
		/// Returns false if the ExportConsignment can't be loaded.
		/// </summary>		
		/// <returns>Returns bool</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idExportConsignment)
		{
			// The path is chosen from this entity's connection setting: DynamicSQL builds a query,
			// and every other access type goes to the stored procedure.
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportConsignment);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportConsignment);
		}
		
		/// <summary>
		/// Loads an instance of ExportConsignment.
		/// Returns false if the ExportConsignment can't be loaded.
		/// </summary>		
		/// <param name="sqlAccessType">An enum that indicates if the query should be processed with Dynamic SQL or a Stored Procedure</param>
		/// <returns>Returns bool</returns>
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idExportConsignment)
		{
			// Same as the overload above, but the caller picks the path, whatever the connection
			// is set to.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportConsignment);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportConsignment);
		}
		
		/// <summary>
		/// Loads an instance of ExportConsignment.
		/// Returns false if the ExportConsignment can't be loaded.
		/// </summary>		
		/// <returns>Returns bool</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idExportConsignment)
		{
			// The new query gets the same database group as the entity, so both resolve a
			// connection from the same group.
			ExportConsignmentQuery query = new ExportConsignmentQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// The name is copied back after ForceDataBaseGroup and ReadWriteDb have run, so the
			// entity uses the same connection name that the query ended up with.
			es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdExportConsignment == idExportConsignment);
			// Load stores this query in the entity, so later reads of Query return it instead of
			// building a new one.
			return Load(query);
		}

		/// <summary>
		/// Loads an instance of ExportConsignment.
		/// Returns false if the ExportConsignment can't be loaded.
		/// </summary>		
		/// <returns>Returns bool</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idExportConsignment)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the one the spLoadByPrimaryKey procedure expects.
			parms.Add("IdExportConsignment",idExportConsignment);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties	
			
		/// <summary>
		/// This method handles setting all DB columns in the entity by passing
		/// in an IDictionary object (with string keys).
		/// </summary>
		/// <param name="values">An IDictionary object</param>
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in enumeration order, and each must be a string or the foreach cast
			// throws. If one key fails, the keys set before it keep their new values.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// This method sets this instance property with the given value
		/// </summary>
		/// <param name="name">Property name as string</param>
		/// <param name="value">Value to set as object</param>
		public override void SetProperty(string name, object value)
		{
			// Names that are mapped properties in the metadata are handled here. Any other name
			// falls through to the extra-column check below.
			if(Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the str setters, which parse text. For
				// example, SetProperty("IdConsignment", "42") stores 42, and "" stores null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdExportConsignment":
							this.str.IdExportConsignment = (string)value;
							break;
						case "IdExportRule":
							this.str.IdExportRule = (string)value;
							break;
						case "IdConsignment":
							this.str.IdConsignment = (string)value;
							break;
						case "ExportConsignmentComplete":
							this.str.ExportConsignmentComplete = (string)value;
							break;
						case "ExportConsignmentCreatedDate":
							this.str.ExportConsignmentCreatedDate = (string)value;
							break;
						case "ExportConsignmentSucessDate":
							this.str.ExportConsignmentSucessDate = (string)value;
							break;
						case "ExportConsignmentCancelledReason":
							this.str.ExportConsignmentCancelledReason = (string)value;
							break;
						case "ExportConsignmentReqKey":
							this.str.ExportConsignmentReqKey = (string)value;
							break;
						case "ExportConsignmentLiveTrigger":
							this.str.ExportConsignmentLiveTrigger = (string)value;
							break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches the column type
					// exactly. For example, an Int32 of 5 for IdExportRule is not assigned, yet
					// OnPropertyChanged is still raised. Non-string values for the two string
					// columns have no case here, so they are ignored.
					switch (name)
					{
						case "IdExportConsignment":
							if (value == null || value is System.Int64)
								this.IdExportConsignment = (System.Int64)value;
							OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.IdExportConsignment);
							break;
						case "IdExportRule":
							if (value == null || value is System.Int64)
								this.IdExportRule = (System.Int64?)value;
							OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.IdExportRule);
							break;
						case "IdConsignment":
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.IdConsignment);
							break;
						case "ExportConsignmentComplete":
							if (value == null || value is System.Boolean)
								this.ExportConsignmentComplete = (System.Boolean)value;
							OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.ExportConsignmentComplete);
							break;
						case "ExportConsignmentCreatedDate":
							if (value == null || value is System.DateTime)
								this.ExportConsignmentCreatedDate = (System.DateTime)value;
							OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.ExportConsignmentCreatedDate);
							break;
						case "ExportConsignmentSucessDate":
							if (value == null || value is System.DateTime)
								this.ExportConsignmentSucessDate = (System.DateTime?)value;
							OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.ExportConsignmentSucessDate);
							break;
						case "ExportConsignmentLiveTrigger":
							if (value == null || value is System.Boolean)
								this.ExportConsignmentLiveTrigger = (System.Boolean?)value;
							OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.ExportConsignmentLiveTrigger);
							break;
					}
				}
			}
			else
			{
				// A name that is not a mapped property but exists as a column on the entity is
				// written straight with SetColumn. Any other name throws.
				if(this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}
		
		/// <summary>
		/// Maps to ExportConsignment.IdExportConsignment
		/// </summary>
		virtual public System.Int64 IdExportConsignment
		{
			// .Value throws InvalidOperationException when the column holds null, for example on a
			// new row before the key is set.
			get { return base.GetSystemInt64(ExportConsignmentMetadata.ColumnNames.IdExportConsignment).Value;  }
			set { if(base.SetSystemInt64(ExportConsignmentMetadata.ColumnNames.IdExportConsignment, value)) OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.IdExportConsignment); }
		}
		
		/// <summary>
		/// Maps to ExportConsignment.IdExportRule
		/// </summary>
		virtual public System.Int64? IdExportRule
		{
			get { return base.GetSystemInt64(ExportConsignmentMetadata.ColumnNames.IdExportRule); }
			set { if(base.SetSystemInt64(ExportConsignmentMetadata.ColumnNames.IdExportRule, value)) OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.IdExportRule); }
		}
		
		/// <summary>
		/// Maps to ExportConsignment.IdConsignment
		/// </summary>
		virtual public System.Int64? IdConsignment
		{
			get { return base.GetSystemInt64(ExportConsignmentMetadata.ColumnNames.IdConsignment); }
			set { if(base.SetSystemInt64(ExportConsignmentMetadata.ColumnNames.IdConsignment, value)) OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.IdConsignment); }
		}
		
		/// <summary>
		/// Maps to ExportConsignment.ExportConsignmentComplete
		/// </summary>
		virtual public System.Boolean ExportConsignmentComplete
		{
			// As with the key, .Value throws when the stored value is null.
			get { return base.GetSystemBoolean(ExportConsignmentMetadata.ColumnNames.ExportConsignmentComplete).Value;  }
			set { if(base.SetSystemBoolean(ExportConsignmentMetadata.ColumnNames.ExportConsignmentComplete, value)) OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.ExportConsignmentComplete); }
		}
		
		/// <summary>
		/// Maps to ExportConsignment.ExportConsignmentCreatedDate
		/// </summary>
		virtual public System.DateTime ExportConsignmentCreatedDate
		{
			get
			{
				// The setter below clamps dates to SqlDateTime.MinValue, and this maps that value
				// back. Setting DateTime.MinValue stores SqlDateTime.MinValue and reads back as
				// DateTime.MinValue. Any date earlier than the SQL minimum also reads back as
				// DateTime.MinValue.
				System.DateTime data = base.GetSystemDateTime(ExportConsignmentMetadata.ColumnNames.ExportConsignmentCreatedDate).Value;
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = System.DateTime.MinValue;
				}
				return data;
			}
			set	
			{ 
				// Dates below the SQL Server datetime range are raised to its minimum, so the
				// stored value stays inside what that type can hold.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{ 
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime(ExportConsignmentMetadata.ColumnNames.ExportConsignmentCreatedDate, value)) OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.ExportConsignmentCreatedDate); 
			}
		}
		
		/// <summary>
		/// Maps to ExportConsignment.ExportConsignmentSucessDate
		/// </summary>
		virtual public System.DateTime? ExportConsignmentSucessDate
		{
			get
			{
				// Nullable form of the mapping above: null passes through unchanged on both read
				// and write.
				System.DateTime? data = base.GetSystemDateTime(ExportConsignmentMetadata.ColumnNames.ExportConsignmentSucessDate);
				if (data.HasValue && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = System.DateTime.MinValue;
				}
				return data;
			}
			set	
			{ 
				if (value.HasValue && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{ 
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime(ExportConsignmentMetadata.ColumnNames.ExportConsignmentSucessDate, value)) OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.ExportConsignmentSucessDate); 
			}
		}
		
		/// <summary>
		/// Returns ExportConsignment.ExportConsignmentCancelledReason, or the given default if it is null
		/// </summary>
		virtual public System.String ExportConsignmentCancelledReasonOrDefaultValue(System.String defaultValue)
		{
			// The default is returned only when the column is null. A stored empty string comes
			// back as empty, not as the default.
			if(base.GetSystemString(ExportConsignmentMetadata.ColumnNames.ExportConsignmentCancelledReason) == null)
				return defaultValue;
			return ExportConsignmentCancelledReason;
		}
		
		/// <summary>
		/// True if ExportConsignment.ExportConsignmentCancelledReason is null
		/// </summary>
		virtual public System.Boolean ExportConsignmentCancelledReasonIsNull
		{
			get { return base.GetSystemString(ExportConsignmentMetadata.ColumnNames.ExportConsignmentCancelledReason) == null; }
		}
		
		/// <summary>
		/// Maps to ExportConsignment.ExportConsignmentCancelledReason
		/// </summary>
		virtual public System.String ExportConsignmentCancelledReason
		{
			get
			{
				// Null is returned as string.Empty, so use ExportConsignmentCancelledReasonIsNull
				// to tell null apart from an empty value.
				if(base.GetSystemString(ExportConsignmentMetadata.ColumnNames.ExportConsignmentCancelledReason) == null)
					return string.Empty;
				return base.GetSystemString(ExportConsignmentMetadata.ColumnNames.ExportConsignmentCancelledReason);
			}
			set
			{
				if(value != null)
				{
					// Use the MaxLength from table metadata to trim string.
					esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ExportConsignmentCancelledReason");
					if (colmetadata != null)
					{
						// For example, with a maximum length of 50, a 60-character value keeps its
						// first 50 characters. A maximum of 0 or less means no trimming.
						int maxLengthValue = colmetadata.CharacterMaxLength;
						if(value.Length > maxLengthValue && maxLengthValue > 0 )
						{
							value = value.Substring(0, maxLengthValue);
						}
					}
				}
				
				// A null value skips trimming and is stored as null.
				if(base.SetSystemString(ExportConsignmentMetadata.ColumnNames.ExportConsignmentCancelledReason, value))
					OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.ExportConsignmentCancelledReason);
			}
		}		
		
		/// <summary>
		/// Returns ExportConsignment.ExportConsignmentReqKey, or the given default if it is null
		/// </summary>
		virtual public System.String ExportConsignmentReqKeyOrDefaultValue(System.String defaultValue)
		{
			// The default is returned only for null. A stored empty string is returned as empty.
			if(base.GetSystemString(ExportConsignmentMetadata.ColumnNames.ExportConsignmentReqKey) == null)
				return defaultValue;
			return ExportConsignmentReqKey;
		}
		
		/// <summary>
		/// True if ExportConsignment.ExportConsignmentReqKey is null
		/// </summary>
		virtual public System.Boolean ExportConsignmentReqKeyIsNull
		{
			get { return base.GetSystemString(ExportConsignmentMetadata.ColumnNames.ExportConsignmentReqKey) == null; }
		}
		
		/// <summary>
		/// Maps to ExportConsignment.ExportConsignmentReqKey
		/// </summary>
		virtual public System.String ExportConsignmentReqKey
		{
			get
			{
				if(base.GetSystemString(ExportConsignmentMetadata.ColumnNames.ExportConsignmentReqKey) == null)
					return string.Empty;
				return base.GetSystemString(ExportConsignmentMetadata.ColumnNames.ExportConsignmentReqKey);
			}
			set
			{
				if(value != null)
				{
					// Use the MaxLength from table metadata to trim string.
					esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("ExportConsignmentReqKey");
					if (colmetadata != null)
					{
						int maxLengthValue = colmetadata.CharacterMaxLength;
						// For example, with a maximum length of 20, a 25-character key is cut to
						// 20 characters. A maximum of 0 or less leaves it whole.
						if(value.Length > maxLengthValue && maxLengthValue > 0 )
						{
							value = value.Substring(0, maxLengthValue);
						}
					}
				}
				
				if(base.SetSystemString(ExportConsignmentMetadata.ColumnNames.ExportConsignmentReqKey, value))
					OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.ExportConsignmentReqKey);
			}
		}		
		
		/// <summary>
		/// Maps to ExportConsignment.ExportConsignmentLiveTrigger
		/// </summary>
		virtual public System.Boolean? ExportConsignmentLiveTrigger
		{
			get { return base.GetSystemBoolean(ExportConsignmentMetadata.ColumnNames.ExportConsignmentLiveTrigger); }
			set { if(base.SetSystemBoolean(ExportConsignmentMetadata.ColumnNames.ExportConsignmentLiveTrigger, value)) OnPropertyChanged(ExportConsignmentMetadata.PropertyNames.ExportConsignmentLiveTrigger); }
		}
		
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Use this stringFull to set and get values as string datatype. It wraps value types datatype with nullable feature.
		/// Stingfull properties will return string.Empty if base reference return null.
		/// If you're working with webservice you may set stringfull to null instead of direct string.
		/// This conversion will set value to null if value you're passing is string.empty.
		/// </summary>	
		[BrowsableAttribute( false )]	
		public esStrings str
		{
			get
			{
				// One esStrings wrapper is created per entity on first use. The backing field is
				// not serialized, so after deserialization the wrapper is created again on the
				// next access.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		[NonSerializedAttribute]
		private esStrings esstrings;
			
		[Serializable]
		sealed public class esStrings
		{		
			/// <summary>
			/// Keeps a reference to the entity, so every get and set here reads or writes that
			/// entity's typed properties.
			/// </summary>
			public esStrings(esExportConsignment entity)
			{
				this.entity = entity;
			}
			public System.String IdExportConsignment
			{
				get
				{
					System.Int64? data = entity.IdExportConsignment;
					if (data == null) return String.Empty;
					// Convert.ToString formats the boxed value with the current culture.
					return Convert.ToString(data);
				}
				set
				{
					// Null or empty text leaves this non-nullable key unchanged. Non-numeric text
					// such as "abc" makes Convert.ToInt64 throw FormatException.
					if(value != null && value.Length > 0)
						entity.IdExportConsignment = Convert.ToInt64(value);
				}
			}
			
			public System.String IdExportRule
			{
				get
				{
					System.Int64? data = entity.IdExportRule;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// For this nullable column, null or empty text clears the value to null
					// instead of leaving it unchanged.
					if (value == null || value.Length == 0)
						entity.IdExportRule = null;
					else
						entity.IdExportRule = Convert.ToInt64(value);
				}
			}
			
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.IdConsignment = null;
					else
						entity.IdConsignment = Convert.ToInt64(value);
				}
			}
			
			public System.String ExportConsignmentComplete
			{
				get
				{
					System.Boolean? data = entity.ExportConsignmentComplete;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Convert.ToBoolean accepts "True" or "false" in any case, but throws
					// FormatException for text such as "1". Empty text leaves the value unchanged.
					if(value != null && value.Length > 0)
						entity.ExportConsignmentComplete = Convert.ToBoolean(value);
				}
			}
			
			public System.String ExportConsignmentCreatedDate
			{
				get
				{
					// When the stored value is the SQL minimum, the entity getter returns
					// DateTime.MinValue, so the text here is that date rather than empty.
					System.DateTime? data = entity.ExportConsignmentCreatedDate;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Convert.ToDateTime parses the text with the current culture, so the same
					// text can give different dates on different machines.
					if(value != null && value.Length > 0)
						entity.ExportConsignmentCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ExportConsignmentSucessDate
			{
				get
				{
					System.DateTime? data = entity.ExportConsignmentSucessDate;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Empty text clears the success date to null. Any other text is parsed as a
					// date.
					if (value == null || value.Length == 0)
						entity.ExportConsignmentSucessDate = null;
					else
						entity.ExportConsignmentSucessDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ExportConsignmentCancelledReason
			{
				get
				{
					System.String data = entity.ExportConsignmentCancelledReason;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Empty text is stored as null, so an empty reason written here reads back as
					// empty but is null underneath.
					if (value == null || value.Length == 0)
						entity.ExportConsignmentCancelledReason = null;
					else
						entity.ExportConsignmentCancelledReason = Convert.ToString(value);
				}
			}
			
			public System.String ExportConsignmentReqKey
			{
				get
				{
					System.String data = entity.ExportConsignmentReqKey;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// As with the reason, empty text stores null, and the entity setter still
					// trims long keys.
					if (value == null || value.Length == 0)
						entity.ExportConsignmentReqKey = null;
					else
						entity.ExportConsignmentReqKey = Convert.ToString(value);
				}
			}
			
			public System.String ExportConsignmentLiveTrigger
			{
				get
				{
					System.Boolean? data = entity.ExportConsignmentLiveTrigger;
					if (data == null) return String.Empty;
					return Convert.ToString(data);
				}
				set
				{
					// Empty text clears the flag to null. Any other text is parsed with
					// Convert.ToBoolean.
					if (value == null || value.Length == 0)
						entity.ExportConsignmentLiveTrigger = null;
					else
						entity.ExportConsignmentLiveTrigger = Convert.ToBoolean(value);
				}
			}

			private esExportConsignment entity;
		}
		#endregion

		#region Query Logic
		protected void InitQuery(ExportConsignmentQuery query)
		{
			// The load callback lets the query's results fill this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// The entity's connection is given to the query only when the query has none, so a
			// connection already set on a caller's query is kept.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}

		/// <summary>
		/// Loads this entity using the given query
		/// </summary>
		public bool Load(ExportConsignmentQuery query)
		{
			// The UtcNow readings before and after Query.Load give the duration that is logged
			// below.
			DateTime before = DateTime.UtcNow;
			
			// The caller's query replaces any stored one, so later reads of Query return it.
			this.query = query;

			InitQuery(this.query);
			
			bool ret = this.Query.Load();
			
			DateTime after = DateTime.UtcNow;
			
			// Logged as a Load of one row, together with the text of the last query that ran.
			ExportConsignment.LogDatabasePerformance(before, after, QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return ret;
		}

		public ExportConsignmentQuery Query
		{
			get
			{
				// Created on first read. The entity's connection name is copied only at that
				// moment, and then InitQuery attaches the load callback.
				if (null == this.query)
				{
					this.query = new ExportConsignmentQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
					
				return this.query;
			}
		}

        private ExportConsignmentQuery query;
		#endregion
		protected override IMetadata Meta
		{
			get
			{
				// Metadata comes from ExportConsignmentMetadata.Meta(), which SetProperty, the
				// string trimming and GetColumnLength all consult.
				return ExportConsignmentMetadata.Meta();
			}
		}

		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, not column name. An unknown name returns 0, the same
			// value that turns off trimming in the string setters.
			esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmetadata != null)
			{
				return colmetadata.CharacterMaxLength;
			}
			else
			{
				return 0;
			}
		}
	}
}
