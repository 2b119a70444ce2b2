/*
 * Entity base for one ExportOrderStatusUpdate row. It loads by primary key through dynamic SQL or
 * a stored procedure, and exposes typed properties plus a string view (str) that parses text into
 * them. SetProperty routes strings and null through the string view, other values through typed
 * properties, and unknown names to raw columns. Date properties translate between
 * DateTime.MinValue and SQL datetime's minimum, and the reason text is cut to the metadata length.
 * The query is created lazily or supplied to Load, and both paths go through InitQuery.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlTypes;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ExportOrderStatusUpdate' table
	/// </summary>
	[Serializable]
	abstract public class esExportOrderStatusUpdate : esEntity
	{
		/// <summary>
		/// Query used by Load and the Query property; replaced whenever Load is given a query.
		/// </summary>
		private ExportOrderStatusUpdateQuery query;

		/// <summary>
		/// Not serialized, so after deserialization the field is null and str builds a new adapter
		/// on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

        /// <summary>
        /// 0 until ForceDataBaseGroup sets it; LoadByPrimaryKeyDynamic passes it to the query it
        /// creates.
        /// </summary>
        internal int forceDatabaseGroup;
        #region Forced Database Group Enabled Methods
        public esExportOrderStatusUpdate()
        {
            // Starts on the read/write SQL1 connection with group 0, because the field is still 0
            // here.
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportOrderStatusUpdate", "Constructor");
        }

        /// <summary>
        /// Must be called after the class is instantiated and before any other method is called.  Assigns the query connection to read/write.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportOrderStatusUpdate", "ForceDataBaseGroup");
        }
        #endregion
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
					
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the connection's configured access type; the next overload
		/// takes that choice as an argument instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idExportOrderStatusUpdate)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportOrderStatusUpdate);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportOrderStatusUpdate);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idExportOrderStatusUpdate)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportOrderStatusUpdate);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportOrderStatusUpdate);
		}

		/// <summary>
		/// Builds a fresh query with this entity's group and the read/write connection, and copies
		/// that connection name to the entity so both point at the same database. Load then makes
		/// this query the entity's own.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idExportOrderStatusUpdate)
		{
            ExportOrderStatusUpdateQuery query = new ExportOrderStatusUpdateQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdExportOrderStatusUpdate == idExportOrderStatusUpdate);
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idExportOrderStatusUpdate)
		{
			// The parameter name must match the procedure's parameter; the procedure name comes
			// from es.spLoadByPrimaryKey in the provider metadata.
			esParameters parms = new esParameters();
			parms.Add("IdExportOrderStatusUpdate",idExportOrderStatusUpdate);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);		
		}
		
		#endregion
				
		public override void SetProperties(IDictionary values)
		{
			// foreach casts each key to string, so a non-string key throws InvalidCastException;
			// values are applied one at a time in enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names known to the metadata go to the switches below. Other names are accepted only
			// if ContainsColumn finds them; otherwise an Exception naming the property is thrown.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Strings and null pass through the string view to be parsed. For a listed name,
				// SetProperty("IdExportRule", "42") ends with IdExportRule = 42, and
				// SetProperty("IdExportRule", null) clears it. Null for IdExportOrderStatusUpdate
				// leaves the value unchanged, because that string setter ignores null and empty
				// text.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdExportOrderStatusUpdate":
							this.str.IdExportOrderStatusUpdate = (string)value;
							break;
						case "IdExportRule":
							this.str.IdExportRule = (string)value;
							break;
						case "IdOrderStatusChange":
							this.str.IdOrderStatusChange = (string)value;
							break;
						case "ExportOrderStatusUpdateComplete":
							this.str.ExportOrderStatusUpdateComplete = (string)value;
							break;
						case "ExportOrderStatusUpdateCreatedDate":
							this.str.ExportOrderStatusUpdateCreatedDate = (string)value;
							break;
						case "ExportOrderStatusUpdateSuccessDate":
							this.str.ExportOrderStatusUpdateSuccessDate = (string)value;
							break;
						case "ExportOrderStatusUpdateCancelledReason":
							this.str.ExportOrderStatusUpdateCancelledReason = (string)value;
							break;
					}
				}
				else
				{
					// Non-string values are cast to the property type after an is-check; a name
					// without a case here, such as ExportOrderStatusUpdateCancelledReason given a
					// non-string value, changes no property.
					switch (name)
					{
						case "IdExportOrderStatusUpdate":
							if (value == null || value is System.Int64)
								this.IdExportOrderStatusUpdate = (System.Int64)value;
								OnPropertyChanged("IdExportOrderStatusUpdate");
							break;
						case "IdExportRule":
							if (value == null || value is System.Int64)
								this.IdExportRule = (System.Int64?)value;
								OnPropertyChanged("IdExportRule");
							break;
						case "IdOrderStatusChange":
							if (value == null || value is System.Int64)
								this.IdOrderStatusChange = (System.Int64?)value;
								OnPropertyChanged("IdOrderStatusChange");
							break;
						case "ExportOrderStatusUpdateComplete":
							if (value == null || value is System.Boolean)
								this.ExportOrderStatusUpdateComplete = (System.Boolean)value;
								OnPropertyChanged("ExportOrderStatusUpdateComplete");
							break;
						case "ExportOrderStatusUpdateCreatedDate":
							if (value == null || value is System.DateTime)
								this.ExportOrderStatusUpdateCreatedDate = (System.DateTime)value;
								OnPropertyChanged("ExportOrderStatusUpdateCreatedDate");
							break;
						case "ExportOrderStatusUpdateSuccessDate":
							if (value == null || value is System.DateTime)
								this.ExportOrderStatusUpdateSuccessDate = (System.DateTime?)value;
								OnPropertyChanged("ExportOrderStatusUpdateSuccessDate");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Raw column write for columns present on the entity but not in the metadata.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		///<summary>
		/// Maps to ExportOrderStatusUpdate.IdExportOrderStatusUpdate
		///</summary>
		virtual public System.Int64 IdExportOrderStatusUpdate
		{
			get
			{
				// Reading Value on the nullable result throws InvalidOperationException when the
				// column holds no value.
				return base.GetSystemInt64(ExportOrderStatusUpdateMetadata.ColumnNames.IdExportOrderStatusUpdate).Value;
			}
			
			set
			{
				// The change event is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(ExportOrderStatusUpdateMetadata.ColumnNames.IdExportOrderStatusUpdate, value))
					OnPropertyChanged(ExportOrderStatusUpdateMetadata.PropertyNames.IdExportOrderStatusUpdate);
			}
		}
		
		///<summary>
		/// Maps to ExportOrderStatusUpdate.IdExportRule
		///</summary>
		virtual public System.Int64? IdExportRule
		{
			get
			{
				// Nullable column, so a missing value comes back as null instead of being
				// unwrapped.
				return base.GetSystemInt64(ExportOrderStatusUpdateMetadata.ColumnNames.IdExportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportOrderStatusUpdateMetadata.ColumnNames.IdExportRule, value))
					OnPropertyChanged(ExportOrderStatusUpdateMetadata.PropertyNames.IdExportRule);
			}
		}
		
		///<summary>
		/// Maps to ExportOrderStatusUpdate.IdOrderStatusChange
		///</summary>
		virtual public System.Int64? IdOrderStatusChange
		{
			get
			{
				return base.GetSystemInt64(ExportOrderStatusUpdateMetadata.ColumnNames.IdOrderStatusChange);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportOrderStatusUpdateMetadata.ColumnNames.IdOrderStatusChange, value))
					OnPropertyChanged(ExportOrderStatusUpdateMetadata.PropertyNames.IdOrderStatusChange);
			}
		}
		
		///<summary>
		/// Maps to ExportOrderStatusUpdate.ExportOrderStatusUpdateComplete
		///</summary>
		virtual public System.Boolean ExportOrderStatusUpdateComplete
		{
			get
			{
				return base.GetSystemBoolean(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateComplete).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateComplete, value))
					OnPropertyChanged(ExportOrderStatusUpdateMetadata.PropertyNames.ExportOrderStatusUpdateComplete);
			}
		}
		
		///<summary>
		/// Maps to ExportOrderStatusUpdate.ExportOrderStatusUpdateCreatedDate
		///</summary>
		virtual public System.DateTime ExportOrderStatusUpdateCreatedDate
		{
			get
			{
                System.DateTime data = base.GetSystemDateTime(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCreatedDate).Value;
                // SQL datetime's minimum is reported as DateTime.MinValue, mirroring the setter's
                // clamp: setting DateTime.MinValue stores SqlDateTime.MinValue.Value, which then
                // reads back as DateTime.MinValue.
                return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;

			}
			
			set
			{
                // Dates earlier than SQL datetime's range are raised to its minimum, so no
                // out-of-range value reaches the column.
                if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCreatedDate, value))
					OnPropertyChanged(ExportOrderStatusUpdateMetadata.PropertyNames.ExportOrderStatusUpdateCreatedDate);
			}
		}
		
		///<summary>
		/// Maps to ExportOrderStatusUpdate.ExportOrderStatusUpdateSuccessDate
		///</summary>
		virtual public System.DateTime? ExportOrderStatusUpdateSuccessDate
		{
			get
			{
                System.DateTime? data = base.GetSystemDateTime(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateSuccessDate);
                // A null stays null because the lifted comparison is false; only a stored minimum
                // becomes DateTime.MinValue.
                return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;

			}
			
			set
			{
                // Null is stored unchanged; only non-null early dates are clamped.
                if (value != null && value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateSuccessDate, value))
					OnPropertyChanged(ExportOrderStatusUpdateMetadata.PropertyNames.ExportOrderStatusUpdateSuccessDate);
			}
		}
		
		/// <summary>
		/// Maps to ExportOrderStatusUpdate.ExportOrderStatusUpdateCancelledReason
		/// </summary>
		virtual public System.String ExportOrderStatusUpdateCancelledReasonOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only when the stored value is null; a stored empty string comes
			// back as empty.
			if(base.GetSystemString(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCancelledReason) == null)
				return defaultValue;
			else
				return ExportOrderStatusUpdateCancelledReason;
		}
		
		///<summary>
		/// Maps to ExportOrderStatusUpdate.ExportOrderStatusUpdateCancelledReason
		///</summary>
		virtual public System.Boolean ExportOrderStatusUpdateCancelledReasonIsNull
		{
			get
			{
				// Reads the raw stored value, since the property getter turns null into
				// String.Empty and cannot tell the two apart.
				return base.GetSystemString(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCancelledReason) == null;
			}
		}

		///<summary>
		/// Maps to ExportOrderStatusUpdate.ExportOrderStatusUpdateCancelledReason
		///</summary>
		virtual public System.String ExportOrderStatusUpdateCancelledReason
		{
			get
			{
				// Null is reported as String.Empty; ExportOrderStatusUpdateCancelledReasonIsNull
				// detects a missing value.
				if(base.GetSystemString(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCancelledReason)==null)
					return String.Empty;
				else
					return base.GetSystemString(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCancelledReason);
			}
			
			set
			{
				// Use the Column Metadata Maximum Length to Truncate
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ExportOrderStatusUpdateMetadata.PropertyNames.ExportOrderStatusUpdateCancelledReason);
				// Truncation happens only when the column is found with a limit above 0. With a
				// limit of 10, a 15-character reason keeps its first 10 characters. Null is stored
				// unchanged.
				if (value != null && col != null)
				{
					System.Int32 maxLengthAllowed = (System.Int32)col.CharacterMaxLength;
					if (value.Length > maxLengthAllowed && maxLengthAllowed > 0)
						value = value.Substring(0, maxLengthAllowed);
				}
				
				if(base.SetSystemString(ExportOrderStatusUpdateMetadata.ColumnNames.ExportOrderStatusUpdateCancelledReason, value))
					OnPropertyChanged(ExportOrderStatusUpdateMetadata.PropertyNames.ExportOrderStatusUpdateCancelledReason);
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first access and reused afterwards.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// String view over the entity: getters format the typed values, and setters parse with
		/// Convert, so text that won't parse throws from the Convert call, for example a
		/// FormatException.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esExportOrderStatusUpdate entity)
			{
				this.entity = entity;
			}
			
			public System.String IdExportOrderStatusUpdate
			{
				get
				{
					System.Int64? data = entity.IdExportOrderStatusUpdate;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// For a non-nullable target, null or empty text is ignored and the current
					// value stays.
					if(value!=null && value.Length > 0)
						entity.IdExportOrderStatusUpdate = Convert.ToInt64(value);
				}
			}
					
			public System.String IdExportRule
			{
				get
				{
					System.Int64? data = entity.IdExportRule;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// For a nullable target, null or empty text stores null.
					if (string.IsNullOrEmpty(value))
						entity.IdExportRule = null;
					else
						entity.IdExportRule = Convert.ToInt64(value);
				}
			}
					
			public System.String IdOrderStatusChange
			{
				get
				{
					System.Int64? data = entity.IdOrderStatusChange;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.IdOrderStatusChange = null;
					else
						entity.IdOrderStatusChange = Convert.ToInt64(value);
				}
			}
					
			public System.String ExportOrderStatusUpdateComplete
			{
				get
				{
					System.Boolean? data = entity.ExportOrderStatusUpdateComplete;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case; other text
					// throws FormatException.
					if(value!=null && value.Length > 0)
						entity.ExportOrderStatusUpdateComplete = Convert.ToBoolean(value);
				}
			}
					
			public System.String ExportOrderStatusUpdateCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ExportOrderStatusUpdateCreatedDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, and the entity setter
					// then clamps early dates.
					if(value!=null && value.Length > 0)
						entity.ExportOrderStatusUpdateCreatedDate = Convert.ToDateTime(value);
				}
			}
					
			public System.String ExportOrderStatusUpdateSuccessDate
			{
				get
				{
					System.DateTime? data = entity.ExportOrderStatusUpdateSuccessDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExportOrderStatusUpdateSuccessDate = null;
					else
						entity.ExportOrderStatusUpdateSuccessDate = Convert.ToDateTime(value);
				}
			}
					
			public System.String ExportOrderStatusUpdateCancelledReason
			{
				get
				{
					System.String data = entity.ExportOrderStatusUpdateCancelledReason;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is stored as null, yet both this getter and the entity getter
					// read it back as an empty string.
					if (string.IsNullOrEmpty(value))
						entity.ExportOrderStatusUpdateCancelledReason = null;
					else
						entity.ExportOrderStatusUpdateCancelledReason = Convert.ToString(value);
				}
			}
			
			private esExportOrderStatusUpdate entity;
		}

		protected override IMetadata Meta
		{
			get	{ return ExportOrderStatusUpdateMetadata.Meta(); }
		}
		
		///<summary>
		/// Query Interface
		///</summary>
		public ExportOrderStatusUpdateQuery Query
		{
			get
			{
				// Built on first use with the entity's current connection name; a later change to
				// the entity's connection name does not reach an existing query.
				if(query == null)
				{
					query = new ExportOrderStatusUpdateQuery();
					(this.query as ExportOrderStatusUpdateQuery).es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query as ExportOrderStatusUpdateQuery);
				}
				
				return query;
			}
		}
		
		/// <summary>
		/// Makes the given query this entity's query, so later Query reads return it; a null
		/// argument fails in InitQuery with a NullReferenceException.
		/// </summary>
		public bool Load(ExportOrderStatusUpdateQuery query)
		{
			DateTime start = DateTime.UtcNow;
            this.query = query;
			this.InitQuery(this.query as ExportOrderStatusUpdateQuery);			
			bool retVal = ((ExportOrderStatusUpdateQuery)Query).Load();

			DateTime stop = DateTime.UtcNow;
			// Logs a record count of 1 whatever Load returned, timing only the load call.
			ExportOrderStatusUpdate.LogDatabasePerformance(start, stop, QueryTypes.Load, 1, ((ExportOrderStatusUpdateQuery)Query).es.LastQuery);

			return retVal;
		}

		/// <summary>
		/// Hooks OnQueryLoaded onto the given query, but the connection check reads the field
		/// this.query. Callers must therefore store the query in the field first, as Query and Load
		/// both do. The entity's connection is assigned only to a query that has none.
		/// </summary>
		protected void InitQuery(ExportOrderStatusUpdateQuery query)
		{
            query.OnLoadDelegate = OnQueryLoaded;

            if (!this.query.es2.HasConnection)
            {
                this.query.es2.Connection = ((IEntity)this).Connection;
            }
		}

		/// <summary>
		/// Get the number of characters in the database for a given column
		/// </summary>
		/// <param name="columnName">Name of column to get number of characters for</param>
		/// <returns></returns>
		public int GetColumnLength(string columnName)
		{
			// Looks the name up as a property name and returns 0 when no column matches.
			EntitySpaces.Interfaces.IMetadata meta = this.Meta;
			EntitySpaces.Interfaces.esColumnMetadata colInfo = meta.Columns.FindByPropertyName(columnName);
			if (colInfo == null)
				return 0;
			else
				return (int)colInfo.CharacterMaxLength;
		}
	}
}
