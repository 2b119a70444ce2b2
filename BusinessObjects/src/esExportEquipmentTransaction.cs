/*
 * Wraps one row of the ExportEquipmentTransaction table, and a collection of such rows, on top of
 * the EntitySpaces base classes. Both types get their SQL connection name from SessionData using a
 * database group number. That number is 0 until ForceDataBaseGroup changes it. Query-based loads
 * go through a typed Load(query), which wires the query to the object via InitQuery, runs it, and
 * logs the timing through ExportEquipmentTransaction.LogDatabasePerformance. The entity's typed
 * column properties clamp dates to the SQL Server range and cut the cancelled-reason text to its
 * metadata length, and an esStrings view parses and formats those columns as strings. The
 * collection adds paging, counting, and filtered loads by the completed flag and the success date.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ExportEquipmentTransaction' table
	/// </summary>

	[Serializable]
	public abstract class esExportEquipmentTransaction : esEntity
	{
		/// <summary>
		/// Field initializers run before the constructor body, so forceDatabaseGroup is still 0
		/// here and the connection name is resolved for the default group; call ForceDataBaseGroup
		/// afterwards to switch.
		/// </summary>
		public esExportEquipmentTransaction()
		{

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportEquipmentTransaction", "Constructor");
		}

			/// <summary>
			/// Stores the group and resolves the connection name again with it.
			/// LoadByPrimaryKeyDynamic passes the stored group on to its query, so calling this
			/// before a dynamic load makes that load use the group.
			/// </summary>
			public void ForceDataBaseGroup(int databaseGroupEnumVal)
			{
				this.forceDatabaseGroup = databaseGroupEnumVal;
				this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportEquipmentTransaction", "ForceDataBaseGroup");
			}

		/// <summary>
		/// Database group number handed to SessionData when the connection name is resolved; it
		/// stays 0 unless ForceDataBaseGroup sets it, for example from the collection after a load.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Reads the raw column value from the base entity and returns whatever
		/// GlobalMetadata.GetColumnCheck gives back for that value and the column name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}        

		#region Load By Primary Key Methods

		/// <summary>
		/// Chooses the load path from the connection's configured SqlAccessType: DynamicSQL builds
		/// a query, and any other access type calls the stored procedure. It returns what the
		/// chosen load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idExportEquipmentTransaction)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idExportEquipmentTransaction);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idExportEquipmentTransaction);
		}

		/// <summary>
		/// Same dispatch as the one-argument overload, except the caller picks the access type
		/// instead of the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idExportEquipmentTransaction)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idExportEquipmentTransaction);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idExportEquipmentTransaction);
		}

		/// <summary>
		/// Builds a query carrying this entity's database group and ReadWriteDb, then copies the
		/// query's connection name onto the entity so both name the same connection before Load
		/// runs. The filter is on the primary key alone, so at most one row can match.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idExportEquipmentTransaction)
		{
			ExportEquipmentTransactionQuery query = new ExportEquipmentTransactionQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdExportEquipmentTransaction.Equal(idExportEquipmentTransaction));
			return this.Load(query);
		}

		/// <summary>
		/// Passes the key as a parameter named IdExportEquipmentTransaction to the procedure named
		/// by es.spLoadByPrimaryKey. This path uses the entity's current connection and does not
		/// touch forceDatabaseGroup or the connection name.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idExportEquipmentTransaction)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdExportEquipmentTransaction", idExportEquipmentTransaction);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

        #endregion

		#region Properties

		/// <summary>
		/// Applies each key as a property name through SetProperty, in dictionary order. An unknown
		/// key throws and leaves the keys before it already applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)		   
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Resolves the name against the metadata first, then against extra columns via
		/// ContainsColumn, and throws when neither knows it.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings take this branch and go through the esStrings wrappers, which
				// parse the text. For example, "42" for IdExportRule becomes 42L. Null or empty
				// text sets the nullable columns and the reason to null and leaves the
				// non-nullable columns unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdExportEquipmentTransaction": this.str.IdExportEquipmentTransaction = (string)value; break;
						case "IdEquipmentTransaction": this.str.IdEquipmentTransaction = (string)value; break;
						case "IdExportRule": this.str.IdExportRule = (string)value; break;
						case "ExportEquipmentTransactionCompleted": this.str.ExportEquipmentTransactionCompleted = (string)value; break;
						case "ExportEquipmentTransactionCreatedDate": this.str.ExportEquipmentTransactionCreatedDate = (string)value; break;
						case "ExportEquipmentTransactionSuccessDate": this.str.ExportEquipmentTransactionSuccessDate = (string)value; break;
						case "ExportEquipmentTransactionCancelledReason": this.str.ExportEquipmentTransactionCancelledReason = (string)value; break;
					}
				}
				else
				{
					// Only non-null values reach this switch. A value whose type differs from the
					// column type is not assigned, yet OnPropertyChanged still fires. When the
					// typed setter does change the value, it raises the same event itself, so
					// listeners can see it twice.
					switch (name)
					{
						case "IdExportEquipmentTransaction":
							if (value == null || value is System.Int64)
								this.IdExportEquipmentTransaction = (System.Int64)value;
							this.OnPropertyChanged("IdExportEquipmentTransaction");
							break;
						case "IdEquipmentTransaction":
							if (value == null || value is System.Int64)
								this.IdEquipmentTransaction = (System.Int64?)value;
							this.OnPropertyChanged("IdEquipmentTransaction");
							break;
						case "IdExportRule":
							if (value == null || value is System.Int64)
								this.IdExportRule = (System.Int64?)value;
							this.OnPropertyChanged("IdExportRule");
							break;
						case "ExportEquipmentTransactionCompleted":
							if (value == null || value is System.Boolean)
								this.ExportEquipmentTransactionCompleted = (System.Boolean)value;
							this.OnPropertyChanged("ExportEquipmentTransactionCompleted");
							break;
						case "ExportEquipmentTransactionCreatedDate":
							if (value == null || value is System.DateTime)
								this.ExportEquipmentTransactionCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("ExportEquipmentTransactionCreatedDate");
							break;
						case "ExportEquipmentTransactionSuccessDate":
							if (value == null || value is System.DateTime)
								this.ExportEquipmentTransactionSuccessDate = (System.DateTime?)value;
							this.OnPropertyChanged("ExportEquipmentTransactionSuccessDate");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
				this.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}

		/// <summary>
		/// Maps to ExportEquipmentTransaction.IdExportEquipmentTransaction
		/// </summary>
		virtual public System.Int64 IdExportEquipmentTransaction
		{
			get
			{
				// The nullable result is unwrapped with .Value, so reading the key while it has no
				// value throws InvalidOperationException.
				return base.GetSystemInt64("IdExportEquipmentTransaction").Value;
			}
			
			set
			{
				// Notification depends on SetSystemInt64's return value, so an assignment it
				// reports as no change raises no event; every typed setter below follows the same
				// pattern.
				if(base.SetSystemInt64("IdExportEquipmentTransaction", value))
					this.OnPropertyChanged("IdExportEquipmentTransaction");
			}
		}
		
		/// <summary>
		/// Maps to ExportEquipmentTransaction.IdEquipmentTransaction
		/// </summary>
		virtual public System.Int64? IdEquipmentTransaction
		{
			get
			{
				// Returns the nullable value as stored, so a database null reads as null instead
				// of throwing as the key getter does.
				return base.GetSystemInt64("IdEquipmentTransaction");
			}
			
			set
			{
				if(base.SetSystemInt64("IdEquipmentTransaction", value))
					this.OnPropertyChanged("IdEquipmentTransaction");
			}
		}
		
		/// <summary>
		/// Maps to ExportEquipmentTransaction.IdExportRule
		/// </summary>
		virtual public System.Int64? IdExportRule
		{
			get
			{
				return base.GetSystemInt64("IdExportRule");
			}
			
			set
			{
				if(base.SetSystemInt64("IdExportRule", value))
					this.OnPropertyChanged("IdExportRule");
			}
		}
		
		/// <summary>
		/// Maps to ExportEquipmentTransaction.ExportEquipmentTransactionCompleted
		/// </summary>
		virtual public System.Boolean ExportEquipmentTransactionCompleted
		{
			get
			{
				// Like the key, this non-nullable column throws InvalidOperationException through
				// .Value when no value is present.
				return base.GetSystemBoolean("ExportEquipmentTransactionCompleted").Value;
			}
			
			set
			{
				if(base.SetSystemBoolean("ExportEquipmentTransactionCompleted", value))
					this.OnPropertyChanged("ExportEquipmentTransactionCompleted");
			}
		}
		
		/// <summary>
		/// Maps to ExportEquipmentTransaction.ExportEquipmentTransactionCreatedDate
		/// </summary>
		virtual public System.DateTime ExportEquipmentTransactionCreatedDate
		{
			get
		{
				// SqlDateTime.MinValue, the earliest value SQL Server's datetime type holds, is
				// read back as DateTime.MinValue, which undoes the clamp in the setter.
				System.DateTime data = base.GetSystemDateTime("ExportEquipmentTransactionCreatedDate").Value;
				return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
					// Values earlier than SqlDateTime.MinValue cannot be stored in a SQL datetime,
					// so they are raised to that minimum. Together with the getter this makes
					// DateTime.MinValue round-trip, but any other date before the minimum also
					// reads back as DateTime.MinValue.
					if(value < SqlDateTime.MinValue.Value) value = (System.DateTime)SqlDateTime.MinValue;
				if(base.SetSystemDateTime("ExportEquipmentTransactionCreatedDate", value))
					this.OnPropertyChanged("ExportEquipmentTransactionCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to ExportEquipmentTransaction.ExportEquipmentTransactionSuccessDate
		/// </summary>
		virtual public System.DateTime? ExportEquipmentTransactionSuccessDate
		{
			get
		{
				System.DateTime? data = base.GetSystemDateTime("ExportEquipmentTransactionSuccessDate");
				// Null passes through unchanged; only a stored SqlDateTime.MinValue is mapped to
				// DateTime.MinValue, matching the non-nullable created date.
				return (data != null && data.Value == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
					// Null is stored as null; only non-null values are clamped up to
					// SqlDateTime.MinValue.
					if( value != null)
					{
						if(value < SqlDateTime.MinValue.Value) value = (System.DateTime)SqlDateTime.MinValue;
					}
				if(base.SetSystemDateTime("ExportEquipmentTransactionSuccessDate", value))
					this.OnPropertyChanged("ExportEquipmentTransactionSuccessDate");
			}
		}
		
		/// <summary>
		/// Maps to ExportEquipmentTransaction.ExportEquipmentTransactionCancelledReason
		/// </summary>
		virtual public System.String ExportEquipmentTransactionCancelledReason
		{
			get
			{
				// A database null reads as an empty string, so use
				// ExportEquipmentTransactionCancelledReasonIsNull or the OrDefaultValue method to
				// tell null from empty.
				if (base.GetSystemString("ExportEquipmentTransactionCancelledReason") == null)
					return System.String.Empty;
				return base.GetSystemString("ExportEquipmentTransactionCancelledReason");
			}		

			set
			{
				// The maximum length comes from the column metadata, and longer text is cut
				// instead of rejected. A maxLength of 0 or less, or a column missing from the
				// metadata, skips the cut. For example, with maxLength 10 a 12-character reason
				// keeps its first 10 characters.
				var column = ExportEquipmentTransactionMetadata.Meta().Columns.FindByPropertyName("ExportEquipmentTransactionCancelledReason");
                    
				if (column != null)
				{
					var maxLength = (int)column.CharacterMaxLength;

					if (value != null && value.Length > maxLength && maxLength > 0)
					{
	            		value = value.Substring(0, maxLength);
					}
				}

				if(base.SetSystemString("ExportEquipmentTransactionCancelledReason", value))
					this.OnPropertyChanged("ExportEquipmentTransactionCancelledReason");
			}
		}

		/// <summary>
		/// Checks the raw stored value instead of the property, because the property turns null
		/// into an empty string. A null column yields defaultValue, and any stored string, empty
		/// included, is returned as is.
		/// </summary>
		public virtual string ExportEquipmentTransactionCancelledReasonOrDefaultValue(string defaultValue)
		{
			
			return this.GetSystemString("ExportEquipmentTransactionCancelledReason") == null ? defaultValue : this.ExportEquipmentTransactionCancelledReason;
		}
		
		virtual public bool ExportEquipmentTransactionCancelledReasonIsNull
		{
			get
			{
				return base.GetSystemString("ExportEquipmentTransactionCancelledReason") == null;
			}
		}

		
		/// <summary>
		/// Created on first access and then cached. The backing field is not serialized, so a
		/// deserialized entity builds a fresh wrapper on demand.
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

		[NonSerialized]
		private esStrings esstrings;		

		/// <summary>
		/// Column metadata that SetProperty and GetColumnLength use to resolve property names.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return ExportEquipmentTransactionMetadata.Meta();}
		}

		#region Query Logic
		
		/// <summary>
		/// Routes the query's loaded results to this entity through OnQueryLoaded. It lends the
		/// query this entity's connection only when the query has none, so a connection already set
		/// on the query is kept.
		/// </summary>
		protected void InitQuery(ExportEquipmentTransactionQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}

		}

		#region Properties
			
		/// <summary>
		/// Built lazily: the entity's connection name is copied onto the new query before InitQuery
		/// wires it up.
		/// </summary>
		public ExportEquipmentTransactionQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ExportEquipmentTransactionQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		#endregion
				
		private ExportEquipmentTransactionQuery query;
		
		/// <summary>
		/// Replaces the cached query with the given one, so Query returns it afterwards. It then
		/// loads the query and logs the elapsed UTC time with a row count of 1 and the SQL from
		/// es.LastQuery, and returns the result of Query.Load unchanged.
		/// </summary>
		public bool Load(ExportEquipmentTransactionQuery query)
		{
		    DateTime startTime = System.DateTime.UtcNow;
            this.query = query;
			this.InitQuery(this.query);
		    bool success = this.Query.Load();

		    System.DateTime stopTime = System.DateTime.UtcNow;
		    ExportEquipmentTransaction.LogDatabasePerformance(startTime, stopTime, QueryTypes.Load, 1, Query.es.LastQuery);
		    return success;
		}

		
		
		#endregion

		#region String Properties

		[Serializable]
		public sealed class esStrings
		{		
		
			/// <summary>
			/// String view over the entity's typed columns, used by SetProperty for null and string
			/// input. Getters format with Convert.ToString, which uses the current culture for
			/// dates. Setters parse with Convert, so malformed text throws FormatException and
			/// out-of-range numbers throw OverflowException.
			/// </summary>
			public esStrings(esExportEquipmentTransaction entity)
			{
				this.entity = entity;
			}

			public System.String IdExportEquipmentTransaction
			{
				get
				{
					// An unset key throws in the entity getter before this conversion is reached.
					System.Int64? data = entity.IdExportEquipmentTransaction;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Null or empty text is ignored for the non-nullable key and leaves its value
					// unchanged, whereas the nullable columns below clear to null.
					if (value != null && value.Length > 0)
						entity.IdExportEquipmentTransaction = System.Convert.ToInt64(value);
				}
			}

			public System.String IdEquipmentTransaction
			{
				get
				{
					System.Int64? data = entity.IdEquipmentTransaction;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text clears this nullable column; otherwise text such as "15" becomes
					// 15L.
					if (value == null || value.Length == 0)
						entity.IdEquipmentTransaction = null;
					else
						entity.IdEquipmentTransaction = System.Convert.ToInt64(value);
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
					if (value == null || value.Length == 0)
						entity.IdExportRule = null;
					else
						entity.IdExportRule = System.Convert.ToInt64(value);
				}
			}

			public System.String ExportEquipmentTransactionCompleted
			{
				get
				{
					System.Boolean? data = entity.ExportEquipmentTransactionCompleted;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case, and other
					// text throws FormatException. Empty text leaves the flag as it was.
					if (value != null && value.Length > 0)
						entity.ExportEquipmentTransactionCompleted = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExportEquipmentTransactionCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ExportEquipmentTransactionCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Parsed with the current culture, then clamped by the entity setter if it is
					// earlier than SqlDateTime.MinValue.
					if (value != null && value.Length > 0)
						entity.ExportEquipmentTransactionCreatedDate = System.Convert.ToDateTime(value);
				}
			}

			public System.String ExportEquipmentTransactionSuccessDate
			{
				get
				{
					System.DateTime? data = entity.ExportEquipmentTransactionSuccessDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text clears the success date to null; other text is parsed and clamped
					// as for the created date.
					if (value == null || value.Length == 0)
						entity.ExportEquipmentTransactionSuccessDate = null;
					else
						entity.ExportEquipmentTransactionSuccessDate = System.Convert.ToDateTime(value);
				}
			}

			public System.String ExportEquipmentTransactionCancelledReason
			{
				get
				{
					System.String data = entity.ExportEquipmentTransactionCancelledReason;
					return data == null ? System.String.Empty : data;
				}
				set
				{
					// Null and empty both store null, so an empty reason cannot be stored through
					// this wrapper. Non-empty text goes through the entity setter and its length
					// cut.
					if (string.IsNullOrEmpty(value))
						entity.ExportEquipmentTransactionCancelledReason = null;
					else
						entity.ExportEquipmentTransactionCancelledReason = value;
				}
			}


			private esExportEquipmentTransaction entity;
		}
		#endregion
		
		#region Small Properties
		
		/// <summary>
		/// Looks the name up as a property name in the metadata and returns its CharacterMaxLength.
		/// An unknown name returns 0, which the cancelled-reason setter would treat as no limit.
		/// </summary>
		public System.Int32 GetColumnLength(string columnName)
		{
			var column = this.Meta.Columns.FindByPropertyName(columnName);
                    
			if (column != null)
			{
	       		return (int)column.CharacterMaxLength;
			}
			
			return 0;
		}

		#endregion
	}

	/// <summary>
	/// Encapsulates the 'ExportEquipmentTransaction' table
	/// </summary>

	[Serializable]
	public abstract class esExportEquipmentTransactionCollection : esEntityCollection<ExportEquipmentTransaction>
	{
		/// <summary>
		/// As with the entity, forceDatabaseGroup is still 0 when this runs, so the default group's
		/// connection name is resolved.
		/// </summary>
		public esExportEquipmentTransactionCollection()
		{
			
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportEquipmentTransaction", "Constructor");
		}
           
		/// <summary>
		/// Changes only the collection's connection and stored group. GetRecordCount and the
		/// filtered counts read the stored group, while Load overwrites it with the group of the
		/// query it loads.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ExportEquipmentTransaction", "ForceDataBaseGroup");
		}
		internal int forceDatabaseGroup = 0;

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return ExportEquipmentTransactionMetadata.Meta(); }
		}

		/// <summary>
		/// Fixed name returned to the base collection class.
		/// </summary>
		protected override string GetCollectionName() 
		{
			return "ExportEquipmentTransactionCollection";
		}			
		
		#region Query Logic
		/// <summary>
		/// Hooks the query's loaded rows to this collection through OnQueryLoaded, and supplies the
		/// collection's connection only if the query has none.
		/// </summary>
		protected void InitQuery(ExportEquipmentTransactionQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}

		/// <summary>
		/// Lazily creates and wires a query; unlike the entity's Query, it does not copy the
		/// connection name before InitQuery.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public ExportEquipmentTransactionQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ExportEquipmentTransactionQuery();
					this.InitQuery(this.query);
				}
					
				return this.query;
			}
		}
		#endregion

        #region  Convenience Methods
        /// <summary>
        /// Builds a fresh query for one page, and the order is applied only when items are given.
        /// Load then copies whatever group this new query holds into the collection.
        /// </summary>
        public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
		    var query = new ExportEquipmentTransactionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			return this.Load(query);
		}
		
		/// <summary>
		/// Ordering is skipped when columnName is exactly string.Empty; otherwise direction applies
		/// to that one column.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, System.String columnName, esOrderByDirection direction)
		{
		    var query = new ExportEquipmentTransactionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
				
			return this.Load(query);
		}

        /// <summary>
        /// Counts all rows by running a CountAll query as a scalar and casting the result to int.
        /// The stored group is passed on even when it is 0, whereas the filtered counts pass it
        /// only when it is positive.
        /// </summary>
        public virtual int GetRecordCount()
        {
            DateTime startTime = System.DateTime.UtcNow;
            var query = new ExportEquipmentTransactionQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            
			query.es.CountAll = true;
            var recordCount = (int)query.ExecuteScalar();

	        System.DateTime stopTime = System.DateTime.UtcNow;
	        ExportEquipmentTransaction.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, recordCount, Query.es.LastQuery);
			return recordCount;
        }
		
		#region Convenience Methods For WhereParameter Dictionary
		
		/// <summary>
		/// Loads one page of rows whose completed flag equals the argument, ordered by the given
		/// items if there are any.
		/// </summary>
		public virtual bool LoadPageByExportEquipmentTransactionCompleted(System.Boolean exportEquipmentTransactionCompleted, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
		    var query = new ExportEquipmentTransactionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			query.Where(query.ExportEquipmentTransactionCompleted.Equal(exportEquipmentTransactionCompleted));
			
			return this.Load(query);
		}
        
        /// <summary>
        /// Counts rows with the given completed flag; the stored group is applied only when it is
        /// above 0.
        /// </summary>
        public virtual int GetRecordCountByExportEquipmentTransactionCompleted(System.Boolean exportEquipmentTransactionCompleted)
        {
            DateTime startTime = System.DateTime.UtcNow;
            var query = new ExportEquipmentTransactionQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            
            query.es.CountAll = true;
            
		    query.Where(query.ExportEquipmentTransactionCompleted.Equal(exportEquipmentTransactionCompleted));
		    
            var recordCount = (int)query.ExecuteScalar();

	        System.DateTime stopTime = System.DateTime.UtcNow;
	        ExportEquipmentTransaction.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, recordCount, Query.es.LastQuery);
			return recordCount;
        }
		
		public virtual bool LoadPageByExportEquipmentTransactionCompleted(System.Boolean exportEquipmentTransactionCompleted, int pageSize, int pageNumber, System.String columnName, esOrderByDirection direction)
		{
		    var query = new ExportEquipmentTransactionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
				
			query.Where(query.ExportEquipmentTransactionCompleted.Equal(exportEquipmentTransactionCompleted));
				
			return this.Load(query);
		}
		
		/// <summary>
		/// Dispatches on the connection's access type, but both paths end in the same dynamic
		/// query.
		/// </summary>
		public virtual bool LoadByExportEquipmentTransactionCompleted(System.Boolean exportEquipmentTransactionCompleted)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByExportEquipmentTransactionCompletedDynamic(exportEquipmentTransactionCompleted);
			else
				return this.LoadByExportEquipmentTransactionCompletedStoredProcedure(exportEquipmentTransactionCompleted);		
		}
		
		private bool LoadByExportEquipmentTransactionCompletedDynamic(System.Boolean exportEquipmentTransactionCompleted)
		{
		    var query = new ExportEquipmentTransactionQuery();
            // The overloaded == on the query column builds an equality filter, as Equal does in
            // the paging methods.
            query.Where(query.ExportEquipmentTransactionCompleted == exportEquipmentTransactionCompleted);
		    return this.Load(query);
		}

		private bool LoadByExportEquipmentTransactionCompletedStoredProcedure(System.Boolean exportEquipmentTransactionCompleted)
		{
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByExportEquipmentTransactionCompletedDynamic(exportEquipmentTransactionCompleted);
		}	
		
		/// <summary>
		/// Filters on both columns at once and compares the success date for exact equality. Under
		/// SQL equality, a row whose success date is null never matches.
		/// </summary>
		public virtual bool LoadPageByExportEquipmentTransactionCompletedExportEquipmentTransactionSuccessDate(System.Boolean exportEquipmentTransactionCompleted, System.DateTime exportEquipmentTransactionSuccessDate, int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
		    var query = new ExportEquipmentTransactionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(orderByItem.Length > 0)
				query.OrderBy(orderByItem);
			
			query.Where(query.ExportEquipmentTransactionCompleted.Equal(exportEquipmentTransactionCompleted), query.ExportEquipmentTransactionSuccessDate.Equal(exportEquipmentTransactionSuccessDate));
			
			return this.Load(query);
		}
        
        /// <summary>
        /// Counts rows matching both the flag and the exact success date; the stored group is
        /// applied only when it is above 0.
        /// </summary>
        public virtual int GetRecordCountByExportEquipmentTransactionCompletedExportEquipmentTransactionSuccessDate(System.Boolean exportEquipmentTransactionCompleted, System.DateTime exportEquipmentTransactionSuccessDate)
        {
            DateTime startTime = System.DateTime.UtcNow;
            var query = new ExportEquipmentTransactionQuery();
            if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
            
            query.es.CountAll = true;
            
		    query.Where(query.ExportEquipmentTransactionCompleted.Equal(exportEquipmentTransactionCompleted), query.ExportEquipmentTransactionSuccessDate.Equal(exportEquipmentTransactionSuccessDate));
		    
            var recordCount = (int)query.ExecuteScalar();

	        System.DateTime stopTime = System.DateTime.UtcNow;
	        ExportEquipmentTransaction.LogDatabasePerformance(startTime, stopTime, QueryTypes.RecordCount, recordCount, Query.es.LastQuery);
			return recordCount;
        }
		
		public virtual bool LoadPageByExportEquipmentTransactionCompletedExportEquipmentTransactionSuccessDate(System.Boolean exportEquipmentTransactionCompleted, System.DateTime exportEquipmentTransactionSuccessDate, int pageSize, int pageNumber, System.String columnName, esOrderByDirection direction)
		{
		    var query = new ExportEquipmentTransactionQuery();
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			if(columnName != string.Empty)
				query.OrderBy(columnName, direction);
				
			query.Where(query.ExportEquipmentTransactionCompleted.Equal(exportEquipmentTransactionCompleted), query.ExportEquipmentTransactionSuccessDate.Equal(exportEquipmentTransactionSuccessDate));
				
			return this.Load(query);
		}
		
		/// <summary>
		/// Dispatches on the connection's access type, and both paths run the same two-column
		/// dynamic query.
		/// </summary>
		public virtual bool LoadByExportEquipmentTransactionCompletedExportEquipmentTransactionSuccessDate(System.Boolean exportEquipmentTransactionCompleted, System.DateTime exportEquipmentTransactionSuccessDate)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByExportEquipmentTransactionCompletedExportEquipmentTransactionSuccessDateDynamic(exportEquipmentTransactionCompleted, exportEquipmentTransactionSuccessDate);
			else
				return this.LoadByExportEquipmentTransactionCompletedExportEquipmentTransactionSuccessDateStoredProcedure(exportEquipmentTransactionCompleted, exportEquipmentTransactionSuccessDate);		
		}
		
		private bool LoadByExportEquipmentTransactionCompletedExportEquipmentTransactionSuccessDateDynamic(System.Boolean exportEquipmentTransactionCompleted, System.DateTime exportEquipmentTransactionSuccessDate)
		{
		    var query = new ExportEquipmentTransactionQuery();
            // Both conditions passed to Where must hold, so a row matches only with that flag and
            // that exact success date.
            query.Where(query.ExportEquipmentTransactionCompleted == exportEquipmentTransactionCompleted, query.ExportEquipmentTransactionSuccessDate == exportEquipmentTransactionSuccessDate);
		    return this.Load(query);
		}

		private bool LoadByExportEquipmentTransactionCompletedExportEquipmentTransactionSuccessDateStoredProcedure(System.Boolean exportEquipmentTransactionCompleted, System.DateTime exportEquipmentTransactionSuccessDate)
		{
            // No procedure loads by these columns, so the dynamic query is used.
            return this.LoadByExportEquipmentTransactionCompletedExportEquipmentTransactionSuccessDateDynamic(exportEquipmentTransactionCompleted, exportEquipmentTransactionSuccessDate);
		}	
		#endregion

		#endregion

		/// <summary>
		/// Called by the base collection to wire a query; the cast throws InvalidCastException for
		/// any other query type.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ExportEquipmentTransactionQuery)query);
		}

		/// <summary>
		/// Returns the cached query and creates and wires it on first use, so the base class never
		/// receives null from here.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if(this.query == null)
			{
				this.query = new ExportEquipmentTransactionQuery();
				this.InitQuery(this.query);
			}
			
			return this.query;
		}
		
		private ExportEquipmentTransactionQuery query;
		
		/// <summary>
		/// Adopts the query and its database group, wires and runs it, then logs the elapsed UTC
		/// time with the loaded row count. When the group is positive, each loaded entity gets
		/// ForceDataBaseGroup, so later work on a single row uses the same database. For example, a
		/// query forced to group 2 leaves every loaded entity on group 2, while group 0 leaves each
		/// entity on the group its constructor resolved.
		/// </summary>
		public bool Load(ExportEquipmentTransactionQuery query)
		{
		    DateTime startTime = System.DateTime.UtcNow;
            this.query = query;
			this.forceDatabaseGroup = query.forceDatabaseGroup;
			this.InitQuery(this.query);
		    bool success = this.Query.Load();

    		System.DateTime stopTime = System.DateTime.UtcNow;
            ExportEquipmentTransaction.LogDatabasePerformance(startTime, stopTime, QueryTypes.Load, this.Count, Query.es.LastQuery);
			if(this.forceDatabaseGroup > 0)
				foreach(ExportEquipmentTransaction entity in this)
					entity.ForceDataBaseGroup(this.forceDatabaseGroup);
			return success;
	}
	}
}
