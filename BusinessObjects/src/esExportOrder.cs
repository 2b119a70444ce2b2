/*
 * Abstract base for one export-order row, built on the EntitySpaces esEntity and its column
 * getters and setters. The connection name comes from SessionData.GetSqlConnName for a database
 * group, which is 0 at construction and can be changed with ForceDataBaseGroup. Loading by key
 * goes either through a dynamic ExportOrderQuery or through a stored procedure, chosen by
 * SqlAccessType. The dynamic route runs through Load(query), which attaches the query, times the
 * load and logs it. Typed properties wrap the stored columns, raising a change notice only when
 * the base setter returns true, while the nested esStrings class offers a parsing string view of
 * the same columns that SetProperty reuses.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportOrder : esEntity
	{
		/// <summary>
		/// Database group used to resolve the connection name; stays 0 unless ForceDataBaseGroup is
		/// called, and is handed to the query built by LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Stores the group first because the connection name is computed from the field, not from
		/// the argument; later key loads reuse the stored group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) {
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup , "ExportOrder", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// name comes from group 0.
		/// </summary>
		public esExportOrder()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup , "ExportOrder", "Constructor");
		}

		/// <summary>
		/// Returns whatever GlobalMetadata.GetColumnCheck makes of the base column value for the
		/// given name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Any access type other than DynamicSQL, not only stored procedures, takes the
		/// stored-procedure path; the result is whether a row was loaded.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idExportOrder)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportOrder);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportOrder);
		}

		/// <summary>
		/// Same dispatch, but the caller's access type overrides the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idExportOrder)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportOrder);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportOrder);
		}

		/// <summary>
		/// Order matters: the group is forced and ReadWriteDb is applied before the query's
		/// connection name is copied to the entity, so the entity ends up on the same connection
		/// the query resolved; Load then attaches, runs and logs the query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idExportOrder)
		{
			ExportOrderQuery query = new ExportOrderQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdExportOrder.Equal(idExportOrder));
			return this.Load(query);
		}
		
		/// <summary>
		/// Passes the key as the parameter IdExportOrder to the procedure named by
		/// es.spLoadByPrimaryKey; this goes straight to base.Load, so no performance entry is
		/// logged.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idExportOrder)
		{		
			esParameters parms = new esParameters();
			parms.Add("IdExportOrder", idExportOrder);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region SetProperties

		/// <Summary>
		/// Set Properties from Properties of any object
		/// </Summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Keys are cast to string by foreach, so a non-string key throws InvalidCastException;
			// an unknown name throws in SetProperty partway through, leaving earlier keys already
			// applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <Summary>
		/// Set a Property by its name
		/// </Summary>
		public override void SetProperty(string name, object value)
		{
			// Three routes: a known property name goes through the string or typed path below, an
			// unknown name that is still a column is set raw, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null counts as text here, so it goes through the esStrings setters:
				// SetProperty("IdOrder", "42") stores 42, SetProperty("IdOrder", null) clears
				// IdOrder, but null for IdExportOrder is ignored and leaves the key unchanged.
				if (value == null || value is System.String)
				{
					switch(name)
					{
						case "IdExportOrder" : str.IdExportOrder = (System.String)value; break;
						case "IdExportRule" : str.IdExportRule = (System.String)value; break;
						case "IdOrder" : str.IdOrder = (System.String)value; break;
						case "ExportOrderComplete" : str.ExportOrderComplete = (System.String)value; break;
						case "ExportOrderCreatedDate" : str.ExportOrderCreatedDate = (System.String)value; break;
						case "ExportOrderSuccessDate" : str.ExportOrderSuccessDate = (System.String)value; break;
						case "ExportOrderCancelledReason" : str.ExportOrderCancelledReason = (System.String)value; break;
						case "ExportOrderReqkey" : str.ExportOrderReqkey = (System.String)value; break;
					}

				}
				else
				{
					// A value is assigned only when its runtime type matches the column type
					// exactly, for example Int64 for the three id columns; the change notice is
					// raised after the type check in every case.
					switch(name)
					{
						case "IdExportOrder" :
							if (value == null || value is System.Int64)
								this.IdExportOrder = (System.Int64)value;
							this.OnPropertyChanged("IdExportOrder");
							break;
						case "IdExportRule" :
							if (value == null || value is System.Int64)
								this.IdExportRule = (System.Nullable<long>)value;
							this.OnPropertyChanged("IdExportRule");
							break;
						case "IdOrder" :
							if (value == null || value is System.Int64)
								this.IdOrder = (System.Nullable<long>)value;
							this.OnPropertyChanged("IdOrder");
							break;
						case "ExportOrderComplete" :
							if (value == null || value is System.Boolean)
								this.ExportOrderComplete = (System.Boolean)value;
							this.OnPropertyChanged("ExportOrderComplete");
							break;
						case "ExportOrderCreatedDate" :
							if (value == null || value is System.DateTime)
								this.ExportOrderCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("ExportOrderCreatedDate");
							break;
						case "ExportOrderSuccessDate" :
							if (value == null || value is System.DateTime)
								this.ExportOrderSuccessDate = (System.Nullable<DateTime>)value;
							this.OnPropertyChanged("ExportOrderSuccessDate");
							break;
					}
				}
			}
			else
			{
				// Reached for names that the metadata has no property for but the loaded row still
				// has as a column.
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}

		#endregion

		#region Properties

		#region IdExportOrder

		/// <summary>
		/// Reads .Value, so a null key column makes the getter throw InvalidOperationException.
		/// </summary>
		public virtual long IdExportOrder
		{
			get
			{
				return base.GetSystemInt64(ExportOrderMetadata.ColumnNames.IdExportOrder).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ExportOrderMetadata.ColumnNames.IdExportOrder, value))
					OnPropertyChanged(ExportOrderMetadata.PropertyNames.IdExportOrder);
			}
		}
		
		#endregion
		
		#region IdExportRule

		/// <summary>
		/// Nullable, so a null column is returned as null and null can be stored.
		/// </summary>
		public virtual System.Nullable<long> IdExportRule
		{
			get
			{
				return base.GetSystemInt64(ExportOrderMetadata.ColumnNames.IdExportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportOrderMetadata.ColumnNames.IdExportRule, value))
					OnPropertyChanged(ExportOrderMetadata.PropertyNames.IdExportRule);
			}
		}
		
		#endregion
		
		#region IdOrder

		public virtual System.Nullable<long> IdOrder
		{
			get
			{
				return base.GetSystemInt64(ExportOrderMetadata.ColumnNames.IdOrder);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportOrderMetadata.ColumnNames.IdOrder, value))
					OnPropertyChanged(ExportOrderMetadata.PropertyNames.IdOrder);
			}
		}
		
		#endregion
		
		#region ExportOrderComplete

		/// <summary>
		/// Like the key, .Value throws InvalidOperationException if the column is null.
		/// </summary>
		public virtual System.Boolean ExportOrderComplete
		{
			get
			{
				return base.GetSystemBoolean(ExportOrderMetadata.ColumnNames.ExportOrderComplete).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(ExportOrderMetadata.ColumnNames.ExportOrderComplete, value))
					OnPropertyChanged(ExportOrderMetadata.PropertyNames.ExportOrderComplete);
			}
		}
		
		#endregion
		
		#region ExportOrderCreatedDate

		/// <summary>
		/// The setter clamps anything earlier than SqlDateTime.MinValue up to it, because SQL
		/// datetime cannot hold earlier values; the getter maps that stored minimum back to
		/// DateTime.MinValue, so setting DateTime.MinValue reads back as DateTime.MinValue.
		/// </summary>
		public virtual System.DateTime ExportOrderCreatedDate
		{
			get
			{
				DateTime dateTimeValue;
				dateTimeValue = base.GetSystemDateTime(ExportOrderMetadata.ColumnNames.ExportOrderCreatedDate).Value;
				if (dateTimeValue == SqlDateTime.MinValue.Value)
					dateTimeValue = DateTime.MinValue;
				return dateTimeValue;
			}
			
			set
			{
				if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ExportOrderMetadata.ColumnNames.ExportOrderCreatedDate, value))
					OnPropertyChanged(ExportOrderMetadata.PropertyNames.ExportOrderCreatedDate);
			}
		}
		
		#endregion
		
		#region ExportOrderSuccessDate

		/// <summary>
		/// Same clamping and mapping as the created date; a null value passes through unchanged
		/// because the lifted comparison with null is false.
		/// </summary>
		public virtual System.DateTime? ExportOrderSuccessDate
		{
			get
			{
				System.DateTime? dateTimeValue;
				dateTimeValue = base.GetSystemDateTime(ExportOrderMetadata.ColumnNames.ExportOrderSuccessDate);
				if (dateTimeValue.HasValue)
				{
					if(dateTimeValue == SqlDateTime.MinValue.Value)
						dateTimeValue = DateTime.MinValue;
				}
				return dateTimeValue;
			}
			
			set
			{
                if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ExportOrderMetadata.ColumnNames.ExportOrderSuccessDate, value))
					OnPropertyChanged(ExportOrderMetadata.PropertyNames.ExportOrderSuccessDate);
			}
		}
		
		#endregion
		
		#region ExportOrderCancelledReason

		/// <summary>
		/// Returns defaultValue only when the column is null, whereas the property below turns null
		/// into an empty string.
		/// </summary>
		public virtual System.String ExportOrderCancelledReasonOrDefaultValue(string defaultValue)
		{
			return base.GetSystemString(ExportOrderMetadata.ColumnNames.ExportOrderCancelledReason) ?? defaultValue;
		}

		/// <summary>
		/// Lets callers tell a null column from an empty string, which the property getter reports
		/// the same way.
		/// </summary>
		public virtual System.Boolean ExportOrderCancelledReasonIsNull
		{
			get { return base.GetSystemString(ExportOrderMetadata.ColumnNames.ExportOrderCancelledReason) == null; }
		}

		public virtual System.String ExportOrderCancelledReason
		{
			get
			{
				return base.GetSystemString(ExportOrderMetadata.ColumnNames.ExportOrderCancelledReason) ?? string.Empty;
			}
			
			// Truncates to the metadata CharacterMaxLength when the column is found and the limit
			// is positive; with a limit of 10, "abcdefghijkl" is stored as "abcdefghij", and null
			// is stored as null.
			set
			{
				esColumnMetadata colmeta;
				colmeta = this.Meta.Columns.FindByPropertyName("ExportOrderCancelledReason");
				if (colmeta != null) {
					int maxlength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxlength && maxlength > 0)
						value = value.Substring(0, maxlength);
				}

				if(base.SetSystemString(ExportOrderMetadata.ColumnNames.ExportOrderCancelledReason, value))
					OnPropertyChanged(ExportOrderMetadata.PropertyNames.ExportOrderCancelledReason);
			}
		}
		
		#endregion
		
		#region ExportOrderReqkey

		public virtual System.String ExportOrderReqkeyOrDefaultValue(string defaultValue)
		{
			return base.GetSystemString(ExportOrderMetadata.ColumnNames.ExportOrderReqkey) ?? defaultValue;
		}

		public virtual System.Boolean ExportOrderReqkeyIsNull
		{
			get { return base.GetSystemString(ExportOrderMetadata.ColumnNames.ExportOrderReqkey) == null; }
		}

		public virtual System.String ExportOrderReqkey
		{
			get
			{
				return base.GetSystemString(ExportOrderMetadata.ColumnNames.ExportOrderReqkey) ?? string.Empty;
			}
			
			// Same truncation rule as ExportOrderCancelledReason, using this column's own length
			// limit.
			set
			{
				esColumnMetadata colmeta;
				colmeta = this.Meta.Columns.FindByPropertyName("ExportOrderReqkey");
				if (colmeta != null) {
					int maxlength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxlength && maxlength > 0)
						value = value.Substring(0, maxlength);
				}

				if(base.SetSystemString(ExportOrderMetadata.ColumnNames.ExportOrderReqkey, value))
					OnPropertyChanged(ExportOrderMetadata.PropertyNames.ExportOrderReqkey);
			}
		}
		
		#endregion
		
		#region esStrings
		
		/// <summary>
		/// NonSerialized, so after deserialization it is null until str rebuilds it on first
		/// access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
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
		/// String view of the entity: getters return an empty string for null, and setters parse
		/// with Convert in the current culture, so text that cannot be parsed throws
		/// FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esExportOrder entity)
			{
				this.entity = entity;
			}
			
			public System.String IdExportOrder
			{
				get
				{
					System.Nullable<long> data = entity.IdExportOrder;
					return data == null ? string.Empty : data.Value.ToString();
				}
				
				// Null or empty text leaves the key unchanged, because the column is not nullable.
				set
				{
                    if (value != null && value.Length > 0)
						entity.IdExportOrder = Convert.ToInt64(value);
				}
			}
			
			public System.String IdExportRule
			{
				get
				{
					System.Nullable<long> data = entity.IdExportRule;
					return data == null ? string.Empty : data.Value.ToString();
				}
				
				set
				{
                    // For nullable columns, null or empty text clears the value instead of being
                    // ignored.
                    if (value == null || value.Length == 0)
						entity.IdExportRule = null;
					else
						entity.IdExportRule = Convert.ToInt64(value);
				}
			}
			
			public System.String IdOrder
			{
				get
				{
					System.Nullable<long> data = entity.IdOrder;
					return data == null ? string.Empty : data.Value.ToString();
				}
				
				set
				{
                    if (value == null || value.Length == 0)
						entity.IdOrder = null;
					else
						entity.IdOrder = Convert.ToInt64(value);
				}
			}
			
			public System.String ExportOrderComplete
			{
				get
				{
					System.Nullable<bool> data = entity.ExportOrderComplete;
					return data == null ? string.Empty : data.Value.ToString();
				}
				
				set
				{
                    // Convert.ToBoolean accepts only "True" or "False" in any casing; "1" throws
                    // FormatException.
                    if (value != null && value.Length > 0)
						entity.ExportOrderComplete = Convert.ToBoolean(value);
				}
			}
			
			public System.String ExportOrderCreatedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ExportOrderCreatedDate;
					return data == null ? string.Empty : data.Value.ToString();
				}
				
				set
				{
                    if (value != null && value.Length > 0)
						entity.ExportOrderCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ExportOrderSuccessDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ExportOrderSuccessDate;
					return data == null ? string.Empty : data.Value.ToString();
				}
				
				set
				{
                    if (value == null || value.Length == 0)
						entity.ExportOrderSuccessDate = null;
					else
						entity.ExportOrderSuccessDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ExportOrderCancelledReason
			{
				get
				{
					System.String data = entity.ExportOrderCancelledReason;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
                    // Empty text is stored as null, so the string columns never hold an empty
                    // string through this view.
                    if (value == null || value.Length == 0)
						entity.ExportOrderCancelledReason = null;
					else
						entity.ExportOrderCancelledReason = Convert.ToString(value);
				}
			}
			
			public System.String ExportOrderReqkey
			{
				get
				{
					System.String data = entity.ExportOrderReqkey;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
                    if (value == null || value.Length == 0)
						entity.ExportOrderReqkey = null;
					else
						entity.ExportOrderReqkey = Convert.ToString(value);
				}
			}
			
			private esExportOrder entity;
		}
		#endregion
	
		/// <summary>
		/// Column metadata used by SetProperty, the string length checks and GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return ExportOrderMetadata.Meta();
			}
		}
		
		private ExportOrderQuery query;
		
		/// <summary>
		/// Built lazily with the entity's current connection name copied over; Load replaces this
		/// field with the query it was given.
		/// </summary>
		public ExportOrderQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ExportOrderQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}

				return this.query;
			}
		}

        /// <summary>
        /// Storing the query in the field before loading makes the Query property return it; the
        /// log entry uses UTC times, a row count of 1 and the query's LastQuery.
        /// </summary>
        public bool Load(ExportOrderQuery query) {
            DateTime startTime = DateTime.UtcNow;
            this.query = query;
            this.InitQuery(query);
            bool loaded = this.Query.Load();
            DateTime endTime = DateTime.UtcNow;
            ExportOrder.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
            return loaded;
        }
        
		/// <summary>
		/// Routes loaded data to OnQueryLoaded and gives the entity's connection only to a query
		/// without one, so a query that already resolved its own connection keeps it.
		/// </summary>
		protected void InitQuery(ExportOrderQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection) {
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
        /// <summary>
        /// Looks the name up as a property name and returns 0 when it is not in the metadata.
        /// </summary>
        public int GetColumnLength(string columnName) {
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
            if (col != null) {
                return (int)col.CharacterMaxLength;
            }
            return 0;
        }
        #endregion
    }
}
