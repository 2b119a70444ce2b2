/*
 * Base entity for one ExportAttempts row. Typed properties read and write columns through the
 * EntitySpaces base getters and setters, esStrings exposes the same columns as text, and
 * SetProperty sends name/value pairs to one or the other. The connection name comes from
 * DataAccess.SessionData and uses forceDatabaseGroup, once at construction and again whenever
 * ForceDataBaseGroup is called. Loading by key uses either a dynamic query, which goes through
 * Load(ExportAttemptsQuery) and logs its timing, or the stored procedure named in the metadata,
 * which logs nothing. The query field caches whichever query was passed to Load or was created
 * lazily by Query.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Xml.XPath;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportAttempts : esEntity
	{
		/// <summary>
		/// Database group used to pick the connection name. It is 0 until ForceDataBaseGroup
		/// changes it, and it is read again by every dynamic key load.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Cached query; Load sets it, or Query creates it on first access.
		/// </summary>
		private ExportAttemptsQuery query;

		public esExportAttempts()
		{
			DataAccess.SessionData sd = DataAccess.SessionData.Instance;
			// Field initializers run before this body, so the group passed here is always 0; the
			// last two arguments label the table and the calling member.
			es.Connection.Name = sd.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ExportAttempts", "Constructor");
		}

		/// <summary>
		/// Call this before the first access to Query: Query copies the connection name only once,
		/// so a query cached earlier keeps the old name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			DataAccess.SessionData sd = DataAccess.SessionData.Instance;
			es.Connection.Name = sd.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ExportAttempts", "ForceDataBaseGroup");
		}

		
		public object GetColumn(string columnName)
		{
			// The base column value and the column name are both passed to
			// GlobalMetadata.GetColumnCheck, and its result is returned as is.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		
		#region LoadByPrimaryKey	
		public virtual bool LoadByPrimaryKey(Int64 idExportAttempts)
		{		
			// The connection's access type decides the path; the overload below lets the caller
			// choose it instead.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportAttempts);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportAttempts);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idExportAttempts)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportAttempts);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportAttempts);
		}
		
		private bool LoadByPrimaryKeyDynamic(Int64 idExportAttempts)
		{
			// A new query is built here rather than reusing the cached one, so the current
			// forceDatabaseGroup is applied on every call.
			ExportAttemptsQuery query = new ExportAttemptsQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes over the connection name the query settled on, so both refer to the
			// same connection after the load.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdExportAttempts.Equal(idExportAttempts));
			
			// Going through Load means this path also replaces the cached query and records
			// performance timing.
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idExportAttempts)
		{
			esParameters parms = new esParameters();
			// The parameter name has to match the stored procedure's parameter. This path bypasses
			// Load(ExportAttemptsQuery), so nothing is logged and the cached query is left alone.
			parms.Add("IdExportAttempts", idExportAttempts);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		
		#region SetProperties

		/// <summary>
		/// Sets a bunch of column names from a name-value pair list.
		/// </summary>
		/// <param name="values">NameValueCollection.</param>
		public override void SetProperties(IDictionary values)
		{
			// foreach casts each key to string, so a key of any other type throws
			// InvalidCastException. Properties set before a failing key keep their new values.
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets a single column by name.
		/// </summary>
		/// <param name="name">The name of the property.</param>
		/// <param name="value">The value of the property.</param>
		public override void SetProperty(string name, object value)
		{
			// There are three cases: a property named in the metadata, another column present on
			// the entity (set raw through SetColumn), or an unknown name, which throws.
			if (null != Meta.Columns.FindByPropertyName(name))
			{
				// Null or text values go through esStrings, which parses them; for example
				// SetProperty("ExportAttemptCount", "3") ends up as ExportAttemptCount = 3. A null
				// is ignored for the non-nullable columns and clears ExportLastAttemptNotes and
				// IdExportRule.
				if (value == null || value is System.String)
				{
					switch(name)
					{
						case "IdExportAttempts":
							this.str.IdExportAttempts = (string)value;
							break;
						case "IdExportId":
							this.str.IdExportId = (string)value;
							break;
						case "ExportDataType":
							this.str.ExportDataType = (string)value;
							break;
						case "ExportAttemptCreated":
							this.str.ExportAttemptCreated = (string)value;
							break;
						case "ExportLastAttempt":
							this.str.ExportLastAttempt = (string)value;
							break;
						case "ExportAttemptProgressState":
							this.str.ExportAttemptProgressState = (string)value;
							break;
						case "ExportAttemptCount":
							this.str.ExportAttemptCount = (string)value;
							break;
						case "ExportNextAttempt":
							this.str.ExportNextAttempt = (string)value;
							break;
						case "ExportLastAttemptNotes":
							this.str.ExportLastAttemptNotes = (string)value;
							break;
						case "IdExportRule":
							this.str.IdExportRule = (string)value;
							break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches exactly. For
					// example, an Int64 passed for ExportAttemptCount is dropped, yet
					// OnPropertyChanged still fires. ExportLastAttemptNotes has no case here, so a
					// non-string value for it does nothing.
					switch(name)
					{
						case "IdExportAttempts":			
							if(value == null || value is System.Int64)
								this.IdExportAttempts = (System.Int64)value;
							OnPropertyChanged("IdExportAttempts");
							break;
						case "IdExportId":			
							if(value == null || value is System.Int64)
								this.IdExportId = (System.Int64)value;
							OnPropertyChanged("IdExportId");
							break;
						case "ExportDataType":			
							if(value == null || value is System.Int32)
								this.ExportDataType = (System.Int32)value;
							OnPropertyChanged("ExportDataType");
							break;
						case "ExportAttemptCreated":			
							if(value == null || value is System.DateTime)
								this.ExportAttemptCreated = (System.DateTime)value;
							OnPropertyChanged("ExportAttemptCreated");
							break;
						case "ExportLastAttempt":			
							if(value == null || value is System.DateTime)
								this.ExportLastAttempt = (System.DateTime)value;
							OnPropertyChanged("ExportLastAttempt");
							break;
						case "ExportAttemptProgressState":			
							if(value == null || value is System.Int32)
								this.ExportAttemptProgressState = (System.Int32)value;
							OnPropertyChanged("ExportAttemptProgressState");
							break;
						case "ExportAttemptCount":			
							if(value == null || value is System.Int32)
								this.ExportAttemptCount = (System.Int32)value;
							OnPropertyChanged("ExportAttemptCount");
							break;
						case "ExportNextAttempt":			
							if(value == null || value is System.DateTime)
								this.ExportNextAttempt = (System.DateTime)value;
							OnPropertyChanged("ExportNextAttempt");
							break;
						case "IdExportRule":			
							if(value == null || value is System.Int64)
								this.IdExportRule = (System.Int64?)value;
							OnPropertyChanged("IdExportRule");
							break;
					}
				}
			}
			else if(this.ContainsColumn(name))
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
		/// Gets or sets the IdExportAttempts column.
		/// 
		/// 
		/// </summary>
		/// <remarks>
		/// Data type in the database is Int64.
		/// </remarks>
		virtual public Int64 IdExportAttempts
		{
			get
			{
				// Reading .Value on the nullable result throws InvalidOperationException while the
				// column is null, for example on a new row where it was never set.
				return base.GetSystemInt64(ExportAttemptsMetadata.ColumnNames.IdExportAttempts).Value;
			}
			set
			{
				// Change notification is raised only when the base setter returns true.
				if(base.SetSystemInt64(ExportAttemptsMetadata.ColumnNames.IdExportAttempts, value))
					OnPropertyChanged(ExportAttemptsMetadata.PropertyNames.IdExportAttempts);
			}
		}
		
		/// <summary>
		/// There is no summary for this property.
		/// 
		/// 
		/// </summary>
		/// <remarks>
		/// Data type in the database is Int64.
		/// </remarks>
		virtual public Int64 IdExportId
		{
			get
			{
				return base.GetSystemInt64(ExportAttemptsMetadata.ColumnNames.IdExportId).Value;
			}
			set
			{
				if(base.SetSystemInt64(ExportAttemptsMetadata.ColumnNames.IdExportId, value))
					OnPropertyChanged(ExportAttemptsMetadata.PropertyNames.IdExportId);
			}
		}
		
		/// <summary>
		/// There is no summary for this property.
		/// 
		/// 
		/// </summary>
		/// <remarks>
		/// Data type in the database is Int32.
		/// </remarks>
		virtual public Int32 ExportDataType
		{
			get
			{
				return base.GetSystemInt32(ExportAttemptsMetadata.ColumnNames.ExportDataType).Value;
			}
			set
			{
				if(base.SetSystemInt32(ExportAttemptsMetadata.ColumnNames.ExportDataType, value))
					OnPropertyChanged(ExportAttemptsMetadata.PropertyNames.ExportDataType);
			}
		}
		
		/// <summary>
		/// There is no summary for this property.
		/// 
		/// 
		/// </summary>
		/// <remarks>
		/// Data type in the database is DateTime.
		/// </remarks>
		virtual public DateTime ExportAttemptCreated
		{
			get
			{
				System.DateTime dateTime = base.GetSystemDateTime(ExportAttemptsMetadata.ColumnNames.ExportAttemptCreated).Value;
				// The getter and setter form a pair. Anything earlier than SqlDateTime.MinValue is
				// raised to that minimum on write and turned back into DateTime.MinValue on read.
				// So storing DateTime.MinValue reads back as DateTime.MinValue, even though the
				// column holds the SQL minimum.
				if (dateTime == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					dateTime = DateTime.MinValue;
				return dateTime;
			}

			set
			{
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ExportAttemptsMetadata.ColumnNames.ExportAttemptCreated, value))
					OnPropertyChanged(ExportAttemptsMetadata.PropertyNames.ExportAttemptCreated);
			}
		}
		
		/// <summary>
		/// There is no summary for this property.
		/// 
		/// 
		/// </summary>
		/// <remarks>
		/// Data type in the database is DateTime.
		/// </remarks>
		virtual public DateTime ExportLastAttempt
		{
			get
			{
				System.DateTime dateTime = base.GetSystemDateTime(ExportAttemptsMetadata.ColumnNames.ExportLastAttempt).Value;
				if (dateTime == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					dateTime = DateTime.MinValue;
				return dateTime;
			}

			set
			{
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ExportAttemptsMetadata.ColumnNames.ExportLastAttempt, value))
					OnPropertyChanged(ExportAttemptsMetadata.PropertyNames.ExportLastAttempt);
			}
		}
		
		/// <summary>
		/// There is no summary for this property.
		/// 
		/// 
		/// </summary>
		/// <remarks>
		/// Data type in the database is Int32.
		/// </remarks>
		virtual public Int32 ExportAttemptProgressState
		{
			get
			{
				return base.GetSystemInt32(ExportAttemptsMetadata.ColumnNames.ExportAttemptProgressState).Value;
			}
			set
			{
				if(base.SetSystemInt32(ExportAttemptsMetadata.ColumnNames.ExportAttemptProgressState, value))
					OnPropertyChanged(ExportAttemptsMetadata.PropertyNames.ExportAttemptProgressState);
			}
		}
		
		/// <summary>
		/// There is no summary for this property.
		/// 
		/// 
		/// </summary>
		/// <remarks>
		/// Data type in the database is Int32.
		/// </remarks>
		virtual public Int32 ExportAttemptCount
		{
			get
			{
				return base.GetSystemInt32(ExportAttemptsMetadata.ColumnNames.ExportAttemptCount).Value;
			}
			set
			{
				if(base.SetSystemInt32(ExportAttemptsMetadata.ColumnNames.ExportAttemptCount, value))
					OnPropertyChanged(ExportAttemptsMetadata.PropertyNames.ExportAttemptCount);
			}
		}
		
		/// <summary>
		/// There is no summary for this property.
		/// 
		/// 
		/// </summary>
		/// <remarks>
		/// Data type in the database is DateTime.
		/// </remarks>
		virtual public DateTime ExportNextAttempt
		{
			get
			{
				System.DateTime dateTime = base.GetSystemDateTime(ExportAttemptsMetadata.ColumnNames.ExportNextAttempt).Value;
				if (dateTime == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					dateTime = DateTime.MinValue;
				return dateTime;
			}

			set
			{
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ExportAttemptsMetadata.ColumnNames.ExportNextAttempt, value))
					OnPropertyChanged(ExportAttemptsMetadata.PropertyNames.ExportNextAttempt);
			}
		}
		
		/// <summary>
		/// There is no summary for this property.
		/// 
		/// 
		/// </summary>
		/// <remarks>
		/// Data type in the database is String.
		/// </remarks>
		virtual public System.String ExportLastAttemptNotes
		{
			get
			{
				// A null column reads as String.Empty, so use ExportLastAttemptNotesIsNull to tell
				// null apart from an empty string.
				if(base.GetSystemString(ExportAttemptsMetadata.ColumnNames.ExportLastAttemptNotes) == null)
					return System.String.Empty;
				return base.GetSystemString(ExportAttemptsMetadata.ColumnNames.ExportLastAttemptNotes);
			}

			set
			{
				// The value is cut to the column's CharacterMaxLength when that length is
				// positive. With a maximum of 10, a 15-character note keeps its first 10
				// characters. If no metadata is found, or the length is 0 or less, no cut is made.
				esColumnMetadata info = Meta.Columns.FindByPropertyName(ExportAttemptsMetadata.PropertyNames.ExportLastAttemptNotes);
				if(info != null)
				{
					int maxLength = (int)info.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(ExportAttemptsMetadata.ColumnNames.ExportLastAttemptNotes, value))
					OnPropertyChanged(ExportAttemptsMetadata.PropertyNames.ExportLastAttemptNotes);
			}
		}
		
		/// <summary>
		/// Gets or sets the value if the corresponding column in the data source is
		/// DbNull or if a new empty dataentity has not had it's value set.
		/// </summary>
		/// <param name="defaultValue">What to return if the value is null.</param>
		/// <returns>If null, returns the defaultValue parameter.</returns>
		public virtual System.String ExportLastAttemptNotesOrDefaultValue(string defaultValue)
		{
			// Checks the raw column rather than the property, because the property never returns
			// null.
			if(base.GetSystemString(ExportAttemptsMetadata.ColumnNames.ExportLastAttemptNotes) == null)
				return defaultValue;
			else
				return ExportLastAttemptNotes;		
		}
		
		/// <summary>
		/// Returns whether the value the corresponding column in the data source is DbNull or if a new empty dataentity has not had it's value set.
		/// </summary>
		public virtual bool ExportLastAttemptNotesIsNull
		{
			get{ return base.GetSystemString(ExportAttemptsMetadata.ColumnNames.ExportLastAttemptNotes) == null; }
		}

		
		/// <summary>
		/// There is no summary for this property.
		/// 
		/// 
		/// </summary>
		/// <remarks>
		/// Data type in the database is Int64.
		/// </remarks>
		/// <value>This property can be null.</value>
		virtual public System.Int64? IdExportRule
		{
			get
			{
				// Unlike the other numeric properties, this one returns the nullable value as is,
				// so a null column reads as null instead of throwing.
				return base.GetSystemInt64(ExportAttemptsMetadata.ColumnNames.IdExportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportAttemptsMetadata.ColumnNames.IdExportRule, value))
					OnPropertyChanged(ExportAttemptsMetadata.PropertyNames.IdExportRule);
			}
		}
		
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Created on first use and then reused. Because esstrings is NonSerialized, a
			// deserialized entity builds a new one here.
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
			/// <summary>
			/// Holds the entity it wraps; every getter and setter reads or writes that entity's
			/// typed properties.
			/// </summary>
			public esStrings(esExportAttempts entity)
			{
				this.entity = entity;
			}
			
			
			public System.String IdExportAttempts
			{
				get
				{
					// The value is widened to a nullable type but comes from a non-nullable
					// property, so this branch never yields empty. Convert.ToString formats with
					// the current culture, which also affects the date columns below.
					System.Int64? data = entity.IdExportAttempts;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored, so a non-nullable column cannot be cleared
					// this way. Text that cannot be parsed makes Convert.ToInt64 throw
					// FormatException.
					if(value == null || value.Length == 0)
						return;
					entity.IdExportAttempts = Convert.ToInt64(value);
				}
			}
				
			public System.String IdExportId
			{
				get
				{
					System.Int64? data = entity.IdExportId;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						return;
					entity.IdExportId = Convert.ToInt64(value);
				}
			}
				
			public System.String ExportDataType
			{
				get
				{
					System.Int32? data = entity.ExportDataType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						return;
					entity.ExportDataType = Convert.ToInt32(value);
				}
			}
				
			public System.String ExportAttemptCreated
			{
				get
				{
					System.DateTime? data = entity.ExportAttemptCreated;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						return;
					// Convert.ToDateTime parses with the current culture, and the result then
					// passes through the property's clamping setter.
					entity.ExportAttemptCreated = Convert.ToDateTime(value);
				}
			}
				
			public System.String ExportLastAttempt
			{
				get
				{
					System.DateTime? data = entity.ExportLastAttempt;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						return;
					entity.ExportLastAttempt = Convert.ToDateTime(value);
				}
			}
				
			public System.String ExportAttemptProgressState
			{
				get
				{
					System.Int32? data = entity.ExportAttemptProgressState;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						return;
					entity.ExportAttemptProgressState = Convert.ToInt32(value);
				}
			}
				
			public System.String ExportAttemptCount
			{
				get
				{
					System.Int32? data = entity.ExportAttemptCount;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						return;
					entity.ExportAttemptCount = Convert.ToInt32(value);
				}
			}
				
			public System.String ExportNextAttempt
			{
				get
				{
					System.DateTime? data = entity.ExportNextAttempt;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						return;
					entity.ExportNextAttempt = Convert.ToDateTime(value);
				}
			}
				
			public System.String ExportLastAttemptNotes
			{
				get
				{
					// The entity getter already turns null into String.Empty, so this getter
					// returns empty for both null and empty notes.
					System.String data = entity.ExportLastAttemptNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null rather than as an empty string. A non-empty
					// value still goes through the entity setter's length cut.
					if(value == null || value.Length == 0)
						entity.ExportLastAttemptNotes = null;
					else
						entity.ExportLastAttemptNotes = Convert.ToString(value);
				}
			}
				
			public System.String IdExportRule
			{
				get
				{
					System.Int64? data = entity.IdExportRule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the nullable rule reference to null; other text must parse
					// as Int64.
					if(value == null || value.Length == 0)
						entity.IdExportRule = null;
					else
					{
						entity.IdExportRule = Convert.ToInt64(value);
					}
				}
			}
			
			private esExportAttempts entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		/// <summary>
		/// Gets the Intrinsic Class Metadata associated with this Business Object.
		/// </summary>
		/// <returns>Metadata for the Struct, Intrinsic, used by the EntitySpaces runtime.</returns>
		protected override IMetadata Meta
		{
			get
			{
				// Every instance shares the single ExportAttemptsMetadata instance that Meta()
				// returns.
				return ExportAttemptsMetadata.Meta();
			}
		}	
		
		#region Query Logic
		protected void InitQuery(ExportAttemptsQuery query)
		{
			// The query's load callback is hooked to this entity. The entity's connection is given
			// to the query only when the query has none of its own, so a connection chosen earlier
			// is kept.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}		
		
		public bool Load(ExportAttemptsQuery query)
		{
			// The elapsed time covers only the load itself. If Load throws, no performance entry
			// is written.
			DateTime start = DateTime.UtcNow;
			
			this.query = query;
			this.InitQuery(this.query);

			bool results = false;
			results = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			// Records the UTC start and end, the load query type, a count of 1 and the query's
			// last SQL text.
			ExportAttempts.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return results;
		}

		/// <summary>
		/// Provides access to the query that returned this entity.  Useful for obtaining meta data to dynamically
		/// acccess columns returned in the SELECT clause through the Row[IColumn] indexer.
		/// </summary> 
		public ExportAttemptsQuery Query
		{
			get
			{
				
				// Lazy creation copies the entity's current connection name once; later calls to
				// ForceDataBaseGroup do not update this cached query.
				if(this.query == null)
				{
					this.query = new ExportAttemptsQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}
		#endregion

		public Int32 GetColumnLength(string columnName)
		{
			// The lookup is by property name; a name that is not found returns 0.
			esColumnMetadata info = Meta.Columns.FindByPropertyName(columnName);
			if(info != null)
				return (Int32)info.CharacterMaxLength;
			else
				return 0;
		}
	}
}
