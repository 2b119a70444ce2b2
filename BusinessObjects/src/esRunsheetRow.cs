/*
 * Abstract EntitySpaces entity for one runsheet row, which sits between a runsheet and a
 * consignment. It picks a named SQL connection through SessionData, both when it is constructed
 * and when ForceDataBaseGroup is called. LoadByPrimaryKey loads the row either with a dynamic
 * RunsheetRowQuery or with the stored procedure named in the metadata. Typed properties read and
 * write columns through base getters and setters, raise change notifications, and clear cached
 * parent objects when a foreign key changes. The nested esStrings class exposes the same values as
 * text, and SetProperty routes name/value pairs to either form. Load times each query and logs it
 * through RunsheetRow.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esRunsheetRow : esEntity
	{	
		/// <summary>
		/// Database group passed to GetSqlConnName and to dynamic queries. The field initializer
		/// runs before the constructor body, so the constructor always uses 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esRunsheetRow()
		{
       this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetRow", "Constructor");
		}

		/// <summary>
		/// Changes the entity's connection name at once. A query already held in the query field
		/// keeps the connection name it was given, so call this before the first load or before
		/// Query is used.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RunsheetRow", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes the base column value and the column name through GlobalMetadata.GetColumnCheck.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Chooses the load path from the connection's access type and returns whatever that path's
		/// Load call returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idRunsheetRow)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRunsheetRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idRunsheetRow);
		}

		/// <summary>
		/// Lets the caller choose the access type for this call only, whatever the connection is
		/// set to.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idRunsheetRow)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRunsheetRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idRunsheetRow);
		}

		/// <summary>
		/// The query gets the same database group and is switched to the read/write database. Its
		/// resulting connection name is copied back onto the entity, so the entity and the query
		/// use the same connection. Load then keeps this query as the entity's current query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idRunsheetRow)
		{
			RunsheetRowQuery query = new RunsheetRowQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdRunsheetRow == idRunsheetRow);
			return this.Load(query);
		}
		/// <summary>
		/// The parameter name must match the stored procedure's parameter; the procedure name comes
		/// from the metadata's spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRunsheetRow)
		{
			 esParameters parms = new esParameters();
			parms.Add("IdRunsheetRow", idRunsheetRow);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Applies entries in the dictionary's key order. An unknown name throws partway through,
		/// and entries applied before it stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{				
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Three routes: a known property name goes to the typed or string setters; a name that is
		/// not a property but is a column goes to SetColumn; anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the str wrapper, which parses them. For example,
				// ("IdRunsheet", "42") sets IdRunsheet to 42, and ("IdRunsheet", null) clears it.
				// A null or empty value for a non-nullable property is ignored.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdRunsheetRow":
							this.str.IdRunsheetRow = (string)value;
							break;
						case "IdRunsheet":
							this.str.IdRunsheet = (string)value;
							break;
						
						case "IdConsignment":
							this.str.IdConsignment = (string)value;
							break;
						
						case "RunsheetRowCreatedDate":
							this.str.RunsheetRowCreatedDate = (string)value;
							break;
						
						case "RunsheetRowEnabled":
							this.str.RunsheetRowEnabled = (string)value;
							break;
						
						case "RunsheetRowSort":
							this.str.RunsheetRowSort = (string)value;
							break;
						
						case "RunsheetRowGeneralNote":
							this.str.RunsheetRowGeneralNote = (string)value;
							break;
					}
				}
				else
				{
					// A value of the wrong type, such as an Int32 for IdRunsheet, is not assigned,
					// yet OnPropertyChanged is still raised. RunsheetRowGeneralNote has no case
					// here, so a non-string value for it is ignored.
					switch (name)
					{
						case "IdRunsheetRow":
							if (value == null || value is System.Int64)
								this.IdRunsheetRow = (System.Int64)value;
							OnPropertyChanged("IdRunsheetRow");
							break;
						case "IdRunsheet":
							if (value == null || value is System.Int64)
								this.IdRunsheet = (System.Int64?)value;
							OnPropertyChanged("IdRunsheet");
							break;
						case "IdConsignment":
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							OnPropertyChanged("IdConsignment");
							break;
						case "RunsheetRowCreatedDate":
							if (value == null || value is System.DateTime)
								this.RunsheetRowCreatedDate = (System.DateTime)value;
							OnPropertyChanged("RunsheetRowCreatedDate");
							break;
						case "RunsheetRowEnabled":
							if (value == null || value is System.Boolean)
								this.RunsheetRowEnabled = (System.Boolean)value;
							OnPropertyChanged("RunsheetRowEnabled");
							break;
						case "RunsheetRowSort":
							if (value == null || value is System.Int32)
								this.RunsheetRowSort = (System.Int32)value;
							OnPropertyChanged("RunsheetRowSort");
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
		
		
		
		/// <summary>
		/// Reading .Value throws InvalidOperationException while the column is null, for example on
		/// an entity that has not been loaded.
		/// </summary>
		public virtual System.Int64 IdRunsheetRow
		{
			get
			{
				return base.GetSystemInt64(RunsheetRowMetadata.ColumnNames.IdRunsheetRow).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(RunsheetRowMetadata.ColumnNames.IdRunsheetRow, value))
					this.OnPropertyChanged("IdRunsheetRow");
			}
		}		
		
		

		
		/// <summary>
		/// A changed key clears the cached Runsheet, so the navigation property no longer returns
		/// the object for the old key; both notifications are raised.
		/// </summary>
		public virtual System.Int64? IdRunsheet
		{
			get
			{
				return base.GetSystemInt64(RunsheetRowMetadata.ColumnNames.IdRunsheet);
			}
			
			set
			{
				if(base.SetSystemInt64(RunsheetRowMetadata.ColumnNames.IdRunsheet, value))
				{
					this._UpToRunsheetByIdRunsheet = null;
					this.OnPropertyChanged("UpToRunsheetByIdRunsheet");
					this.OnPropertyChanged("IdRunsheet");
				}
			}
		}		
		
		

		
		/// <summary>
		/// Same pattern as IdRunsheet: a changed key drops the cached Consignment.
		/// </summary>
		public virtual System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64(RunsheetRowMetadata.ColumnNames.IdConsignment);
			}
			
			set
			{
				if(base.SetSystemInt64(RunsheetRowMetadata.ColumnNames.IdConsignment, value))
				{
					this._UpToConsignmentByIdConsignment = null;
					this.OnPropertyChanged("UpToConsignmentByIdConsignment");
					this.OnPropertyChanged("IdConsignment");
				}
			}
		}		
		
		

		
		/// <summary>
		/// SqlDateTime.MinValue (1753-01-01) is the lowest value SQL Server datetime stores. The
		/// setter raises anything earlier up to it, and the getter turns it back into
		/// DateTime.MinValue. So a DateTime.MinValue that is set reads back unchanged, but any
		/// other date before 1753 also reads back as DateTime.MinValue.
		/// </summary>
		public virtual System.DateTime RunsheetRowCreatedDate
		{
			get
			{
				System.DateTime data;

				// check to see if the value matches min data, if so return datetime.min
				data = base.GetSystemDateTime(RunsheetRowMetadata.ColumnNames.RunsheetRowCreatedDate).Value;
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return DateTime.MinValue;
				return data;
			}
			
			set
			{
				System.DateTime validator = value;
				if (validator < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(RunsheetRowMetadata.ColumnNames.RunsheetRowCreatedDate, value))
					this.OnPropertyChanged("RunsheetRowCreatedDate");
			}
		}		
		
		

		
		public virtual System.Boolean RunsheetRowEnabled
		{
			get
			{
				return base.GetSystemBoolean(RunsheetRowMetadata.ColumnNames.RunsheetRowEnabled).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(RunsheetRowMetadata.ColumnNames.RunsheetRowEnabled, value))
					this.OnPropertyChanged("RunsheetRowEnabled");
			}
		}		
		
		

		
		public virtual System.Int32 RunsheetRowSort
		{
			get
			{
				return base.GetSystemInt32(RunsheetRowMetadata.ColumnNames.RunsheetRowSort).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(RunsheetRowMetadata.ColumnNames.RunsheetRowSort, value))
					this.OnPropertyChanged("RunsheetRowSort");
			}
		}
		
		

		/// <summary>
		/// Returns the default only when the column is null; a stored empty string is returned as
		/// empty.
		/// </summary>
		public virtual System.String RunsheetRowGeneralNoteOrDefaultValue(System.String defaultValue)
		{
			if(GetSystemString(RunsheetRowMetadata.ColumnNames.RunsheetRowGeneralNote) == null)
				return defaultValue;
			else
				return RunsheetRowGeneralNote;
		}
		public virtual System.Boolean RunsheetRowGeneralNoteIsNull
		{
			get { return (GetSystemString(RunsheetRowMetadata.ColumnNames.RunsheetRowGeneralNote) == null); }
		}
		/// <summary>
		/// A null column reads as String.Empty, so use RunsheetRowGeneralNoteIsNull to tell null
		/// from empty.
		/// </summary>
		public virtual System.String RunsheetRowGeneralNote
		{
			get
			{
				if(GetSystemString(RunsheetRowMetadata.ColumnNames.RunsheetRowGeneralNote) == null)
					return String.Empty;
				else
					return base.GetSystemString(RunsheetRowMetadata.ColumnNames.RunsheetRowGeneralNote);
			}
			
			// Truncates to the metadata's CharacterMaxLength before storing. For example, with a
			// maximum of 10, a 12-character note keeps its first 10 characters; with no column
			// found or a maximum of 0, nothing is cut.
			set {
                    esColumnMetadata col = RunsheetRowMetadata.Meta().Columns.FindByPropertyName(RunsheetRowMetadata.PropertyNames.RunsheetRowGeneralNote);
                    int maxLen = col != null ? (int)col.CharacterMaxLength : 0;
                    if (value != null && maxLen > 0 && value.Length > maxLen)
                        value = value.Substring(0, maxLen);
				if(base.SetSystemString(RunsheetRowMetadata.ColumnNames.RunsheetRowGeneralNote, value))
					this.OnPropertyChanged("RunsheetRowGeneralNote");
			}
		}		


	

		#region String Properties

		/// <summary>
		/// Created on first access; because the field is NonSerialized, it is rebuilt lazily after
		/// deserialization.
		/// </summary>
		[BrowsableAttribute( false )]
        public esRunsheetRow.esStrings str
        {
            get
            {
                if (esstrings == null)
                {
                    esstrings = new esRunsheetRow.esStrings(this);
                }

                return esstrings;
            }
        }

        [NonSerialized]
        private esRunsheetRow.esStrings esstrings;

        [Serializable]
        public sealed class esStrings
        {
            /// <summary>
            /// Holds the owning entity; every property reads and writes through it, so no values
            /// are stored here.
            /// </summary>
            public esStrings(esRunsheetRow entity)
            {
                this.entity = entity;
            }

            public System.String IdRunsheetRow
            {
                get
                {
                    System.Int64? data = entity.IdRunsheetRow;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                // For non-nullable targets, null or empty input is ignored. Unparseable text makes
                // Convert throw FormatException.
                set
                {
                    if (value != null && value.Length > 0)
                        entity.IdRunsheetRow = Convert.ToInt64(value);
                }
            }

            public System.String IdRunsheet
            {
                get
                {
                    System.Int64? data = entity.IdRunsheet;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                // For nullable targets, null or empty input clears the column.
                set
                {
                    if (value == null || value.Length == 0)
                        entity.IdRunsheet = null;
                    else
                        entity.IdRunsheet = Convert.ToInt64(value);
                }
            }

            public System.String IdConsignment
            {
                get
                {
                    System.Int64? data = entity.IdConsignment;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    if (value == null || value.Length == 0)
                        entity.IdConsignment = null;
                    else
                        entity.IdConsignment = Convert.ToInt64(value);
                }
            }

            public System.String RunsheetRowCreatedDate
            {
                get
                {
                    // Convert.ToString and Convert.ToDateTime use the current culture, so
                    // round-tripping text depends on it.
                    System.DateTime? data = entity.RunsheetRowCreatedDate;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    if (value != null && value.Length > 0)
                        entity.RunsheetRowCreatedDate = Convert.ToDateTime(value);
                }
            }

            public System.String RunsheetRowEnabled
            {
                get
                {
                    System.Boolean? data = entity.RunsheetRowEnabled;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    if (value != null && value.Length > 0)
                        entity.RunsheetRowEnabled = Convert.ToBoolean(value);
                }
            }

            public System.String RunsheetRowSort
            {
                get
                {
                    System.Int32? data = entity.RunsheetRowSort;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    if (value != null && value.Length > 0)
                        entity.RunsheetRowSort = Convert.ToInt32(value);
                }
            }

            public System.String RunsheetRowGeneralNote
            {
                get
                {
                    System.String data = entity.RunsheetRowGeneralNote;
                    return data == null ? String.Empty : Convert.ToString(data);
                }

                set
                {
                    // Non-empty text goes through the entity setter, so the same length truncation
                    // applies.
                    if (value == null || value.Length == 0)
                        entity.RunsheetRowGeneralNote = null;
                    else
                        entity.RunsheetRowGeneralNote = Convert.ToString(value);
                }
            }

			

			private esRunsheetRow entity;
		}
		#endregion

		#region Query Logic
			/// <summary>
			/// The load delegate routes fetched data into this entity. The entity's connection is
			/// used only if the query has none of its own.
			/// </summary>
			protected void InitQuery(RunsheetRowQuery query)
			{
				query.OnLoadDelegate = this.OnQueryLoaded;

				if (!query.es2.HasConnection)
				{
					query.es2.Connection = (esConnection)((IEntity)this).Connection;
				}
			}
			
			/// <summary>
			/// Keeps the query so Query returns it afterwards. The elapsed UTC time is logged as
			/// one Load together with the query's last SQL.
			/// </summary>
			public bool Load(RunsheetRowQuery query)
			{
				DateTime start = DateTime.UtcNow;
				
				this.query = query;
				this.InitQuery(this.query);
				bool retVal = Query.Load();
				
				DateTime end = DateTime.UtcNow;
				RunsheetRow.LogDatabasePerformance(start, end, QueryTypes.Load, 1, Query.es.LastQuery);
				
				return retVal;
			}

			private RunsheetRowQuery query;
		#endregion

				
				/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Consignment _UpToConsignmentByIdConsignment;
		/// <summary>
		/// Cached parent objects for the navigation properties; the key setters reset them to null.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Runsheet _UpToRunsheetByIdRunsheet;

		///////////////////////////////////////////////////////////////////////////////
		/// Helper Methods
		///////////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Determines the number of characters a string column can hold.
		/// </summary>
		/// <param name="columnName">The PropertyName from RunsheetRowMetadata of the column to query.</param>
		/// <returns>Returns the number of maximum character length for the column. Will return zero if the passed in column name is not found or if it is not a string column.</returns>
		public int GetColumnLength(string columnName)
		{
			// The cast narrows the metadata length to int; a column that is not found gives 0.
			esColumnMetadata metadata = this.Meta.Columns.FindByPropertyName(columnName);

			if (metadata != null)
			{
				return (int)metadata.CharacterMaxLength;
			}

			return 0;
		}
		
		#region Protected Members
		protected override IMetadata Meta
		{
			get
			{
				return RunsheetRowMetadata.Meta();
			}
		}
		#endregion
		
		#region Private Members

        /// <summary>
        /// Created on first access with the entity's connection name; otherwise it returns the
        /// query last passed to Load.
        /// </summary>
        public RunsheetRowQuery Query
		{
			get
			{
								
				if (this.query == null)
				{
					this.query = new RunsheetRowQuery();
					this.query.es2.Connection.Name = base.es.Connection.Name;
					this.InitQuery(query);
				}			
				
				return this.query;
			}
		}		
		#endregion

				

	}
}
