/*
 * Base entity for one ApiTransaction row. Its typed properties read and write column values
 * through the EntitySpaces base, with dates clamped to the SQL datetime range and strings
 * truncated to the metadata length. Each entity picks a named connection from session data and can
 * be moved to a forced database group. Primary-key loads use either a dynamic query on the
 * read-write route or the stored procedure from the metadata. The nested esStrings class converts
 * every column to and from text, SetProperty routes loosely typed values into these properties,
 * and Load attaches a query, runs it and logs its timing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esApiTransaction : esEntity
	{
		public esApiTransaction()
		{
			// Field initializers run before this body, so forceDatabaseGroup is still 0 here and
			// the default group is used on the SQL2 route.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ApiTransaction", "Constructor");
		}	
		
		internal int forceDatabaseGroup = 0;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is kept because LoadByPrimaryKeyDynamic passes it on to each new query. A
			// query already created through the Query property keeps the connection name it copied
			// when it was created.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ApiTransaction", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// 	Gets the value of a column, passed through the global metadata check.
		/// </summary>
		/// <param name="columnName">
		/// 	The column name as named in the database.
		/// 	Do not use the propertyName. Use the actual column name.
		/// </param>
		public object GetColumn(string columnName)
		{
			// Returns whatever GlobalMetadata.GetColumnCheck yields for the raw base value and
			// this column name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#region LoadBy... Methods

		public virtual bool LoadByPrimaryKey(System.Int64 idApiTransaction)
		{
			// Follows the access type of the entity's connection; any type other than DynamicSQL
			// falls back to the stored procedure.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idApiTransaction);
			else
				return LoadByPrimaryKeyStoredProcedure(idApiTransaction);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idApiTransaction)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idApiTransaction);
			else
				return LoadByPrimaryKeyStoredProcedure(idApiTransaction);
		}

		/// <summary>
		/// Loads a single row from the database based on the Primary Key.
		/// </summary>
		/// <param name="idApiTransaction"></param>
		/// <returns>True if the load succeeds, False otherwise.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idApiTransaction)
		{
			ApiTransactionQuery query = new ApiTransactionQuery();
			// ForceDataBaseGroup must come before ReadWriteDb, because ReadWriteDb reads the
			// stored group. Even with group 0, the query ends on the SQL2 route rather than its
			// default read-only route.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copying the name makes the entity use the same connection as the query that loaded
			// it.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdApiTransaction == idApiTransaction);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idApiTransaction)
		{
			esParameters parms = new esParameters();
			parms.Add("IdApiTransaction", idApiTransaction);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region LINQ to DynamicQuery Helper
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			this.SetProperty(propertyName, values[propertyName]);
		}
		
		public override void SetProperty(string name, object value)
		{  
			// Names are matched against metadata property names. Null or string values go through
			// esStrings, which parses them. Other values are assigned only when their runtime type
			// name matches the column type exactly.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{					
						case "IdApiTransaction": this.str.IdApiTransaction = (string)value; break;							
						case "ApiTransDate": this.str.ApiTransDate = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "ApiTransRequestIP": this.str.ApiTransRequestIP = (string)value; break;							
						case "ApiTransSuccess": this.str.ApiTransSuccess = (string)value; break;							
						case "ApiTransNotes": this.str.ApiTransNotes = (string)value; break;							
						case "ApiTransRequest": this.str.ApiTransRequest = (string)value; break;		
						default: break;
					}
				}
				else
				{					
					switch (name)
					{
						case "IdApiTransaction":
						
							// The check compares full type names, so a boxed Int32 such as 5 does
							// not match "System.Int64" and the property is left unchanged.
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdApiTransaction = (System.Int64)value;
						
                        	OnPropertyChanged("IdApiTransaction");
							break;							
						case "ApiTransDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ApiTransDate = (System.DateTime)value;
						
                        	OnPropertyChanged("ApiTransDate");
							break;							
						case "IdClient":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdClient = (System.Int64?)value;
						
                        	OnPropertyChanged("IdClient");
							break;							
						case "ApiTransSuccess":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.ApiTransSuccess = (System.Boolean)value;
						
                        	OnPropertyChanged("ApiTransSuccess");
							break;		
						// The three string columns have no case here, so a non-string value for
						// them is not assigned.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name missing from the metadata but present as a column in the loaded data is
				// written through SetColumn, without the typed conversion above.
				base.SetColumn(name, value);
			}
			else
			{
				// Any other name raises an error, so dictionaries passed to SetProperties must
				// contain only known names.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		
		/// <summary>
		/// Maps to ApiTransaction.IdApiTransaction
		/// </summary>
		virtual public System.Int64 IdApiTransaction
		{
			get
			{
				// Value throws InvalidOperationException when the column holds no value, so this
				// getter needs a loaded or assigned row.
				return base.GetSystemInt64("IdApiTransaction").Value;
			}
			
			set
			{
				// Change notification fires only when the base setter returns true.
				if(base.SetSystemInt64("IdApiTransaction", value))
					OnPropertyChanged("IdApiTransaction");
			}
		}		
		
		/// <summary>
		/// Maps to ApiTransaction.ApiTransDate
		/// </summary>
		virtual public System.DateTime ApiTransDate
		{
			get
			{
				System.DateTime? _tmpVal = base.GetSystemDateTime("ApiTransDate");
				// A stored SqlDateTime.MinValue is reported as DateTime.MinValue, undoing the
				// setter's clamp. Setting DateTime.MinValue therefore stores SqlDateTime.MinValue
				// and reads back as DateTime.MinValue.
				return (_tmpVal.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : _tmpVal.Value);
			}
			
			set
			{
				System.DateTime _tmpVal = value;
				System.Data.SqlTypes.SqlDateTime _sqlDateTimeMin = System.Data.SqlTypes.SqlDateTime.MinValue;
				
				// SQL datetime cannot hold earlier values, so anything below SqlDateTime.MinValue,
				// such as DateTime.MinValue, is raised to it before storing.
				if (value < _sqlDateTimeMin.Value)
				{
					_sqlDateTimeMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					value = _sqlDateTimeMin.Value;
				}
			
				if(base.SetSystemDateTime("ApiTransDate", value))
					OnPropertyChanged("ApiTransDate");
			}
		}		
		
		/// <summary>
		/// Maps to ApiTransaction.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Returns null when the column is empty, matching the nullable IdClient column.
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					OnPropertyChanged("IdClient");
			}
		}		

        /// <summary>
		/// Maps to ApiTransaction.ApiTransRequestIP
		/// </summary>
		virtual public System.String ApiTransRequestIP
		{
			get
			{
				// A null column is read as an empty string, so this getter never returns null.
				return base.GetSystemString("ApiTransRequestIP") ?? string.Empty;
			}
			
			set
			{
				// Truncates to the metadata's CharacterMaxLength of 50. A length of 0 or less
				// disables the cut, and null is passed on unchanged.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ApiTransRequestIP");
				if (null != col)
				{
					int maxLang = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLang && maxLang > 0)
							value = value.Substring(0, maxLang);
				}
			
				if(base.SetSystemString("ApiTransRequestIP", value))
					OnPropertyChanged("ApiTransRequestIP");
			}
		}		
		
		/// <summary>
		/// Maps to ApiTransaction.ApiTransSuccess
		/// </summary>
		virtual public System.Boolean ApiTransSuccess
		{
			get
			{
				// As with IdApiTransaction, Value requires the column to hold a value.
				return base.GetSystemBoolean("ApiTransSuccess").Value;
			}
			
			set
			{
				if(base.SetSystemBoolean("ApiTransSuccess", value))
					OnPropertyChanged("ApiTransSuccess");
			}
		}		

        /// <summary>
		/// Maps to ApiTransaction.ApiTransNotes
		/// </summary>
		virtual public System.String ApiTransNotes
		{
			get
			{
				return base.GetSystemString("ApiTransNotes") ?? string.Empty;
			}
			
			set
			{
				// Same truncation, using the 1000-character limit from the metadata.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ApiTransNotes");
				if (null != col)
				{
					int maxLang = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLang && maxLang > 0)
							value = value.Substring(0, maxLang);
				}
			
				if(base.SetSystemString("ApiTransNotes", value))
					OnPropertyChanged("ApiTransNotes");
			}
		}		

        /// <summary>
		/// Maps to ApiTransaction.ApiTransRequest
		/// </summary>
		virtual public System.String ApiTransRequest
		{
			get
			{
				return base.GetSystemString("ApiTransRequest") ?? string.Empty;
			}
			
			set
			{
				// Same truncation, using the 100-character limit from the metadata.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ApiTransRequest");
				if (null != col)
				{
					int maxLang = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLang && maxLang > 0)
							value = value.Substring(0, maxLang);
				}
			
				if(base.SetSystemString("ApiTransRequest", value))
					OnPropertyChanged("ApiTransRequest");
			}
		}		

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The field is NonSerialized, so after deserialization a new
				// wrapper is built here.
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
			/// Every get and set goes straight to the entity's typed properties, so truncation and
			/// date clamping still apply to text input.
			/// </summary>
			public esStrings(esApiTransaction entity)
			{
				this.entity = entity;
			}
			
			public System.String IdApiTransaction
			{
				get
				{
					System.Int64? data = entity.IdApiTransaction;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty or null string leaves the non-nullable value unchanged instead of
					// clearing it. Text that is not a number throws from Convert.ToInt64.
					if(!string.IsNullOrEmpty(value))
						entity.IdApiTransaction = Convert.ToInt64(value);
				}
			}

			public System.String ApiTransDate
			{
				get
				{
					System.DateTime? data = entity.ApiTransDate;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture's date format.
					if(!string.IsNullOrEmpty(value))
						entity.ApiTransDate = Convert.ToDateTime(value);
				}
			}

			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
                    // For this nullable column an empty string clears the value, so "" sets
                    // IdClient to null and "42" sets it to 42.
                    if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
                    else
						entity.IdClient = Convert.ToInt64(value);
				}
			}

            public System.String ApiTransRequestIP
			{
				get
				{
					System.String data = entity.ApiTransRequestIP;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
                    // Empty text becomes null; the entity setter then cuts anything longer than 50
                    // characters.
                    if(string.IsNullOrEmpty(value))
						entity.ApiTransRequestIP = null;
                    else
						entity.ApiTransRequestIP = Convert.ToString(value);
				}
			}

			public System.String ApiTransSuccess
			{
				get
				{
					System.Boolean? data = entity.ApiTransSuccess;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "true" or "false" in any letter case and throws on
					// other text; an empty string keeps the current value.
					if(!string.IsNullOrEmpty(value))
						entity.ApiTransSuccess = Convert.ToBoolean(value);
				}
			}

            public System.String ApiTransNotes
			{
				get
				{
					System.String data = entity.ApiTransNotes;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
                    if(string.IsNullOrEmpty(value))
						entity.ApiTransNotes = null;
                    else
						entity.ApiTransNotes = Convert.ToString(value);
				}
			}

            public System.String ApiTransRequest
			{
				get
				{
					System.String data = entity.ApiTransRequest;
					return data == null ? string.Empty : Convert.ToString(data);
				}
				
				set
				{
                    if(string.IsNullOrEmpty(value))
						entity.ApiTransRequest = null;
                    else
						entity.ApiTransRequest = Convert.ToString(value);
				}
			}


			private esApiTransaction entity;
		}
		
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Every entity shares the single static metadata instance.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return ApiTransactionMetadata.Meta(); }
		}

		#region Query Logic
		public ApiTransactionQuery Query {
			get {
				// Built once and given the entity's current connection name; later changes to the
				// entity's connection do not reach it.
				if(query == null) {
					query = new ApiTransactionQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Times the load with UTC clock readings and logs it as one row together with the query's
		/// last SQL text.
		/// </summary>
		public bool Load(ApiTransactionQuery query) {
			DateTime dtStart = DateTime.UtcNow;
			// Storing the query first makes the Query property return it, so the Load two lines
			// down runs this query rather than a fresh one.
			this.query = query;
			this.InitQuery(this.query);
			bool ret = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			ApiTransaction.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return ret;
		}

		protected void InitQuery(ApiTransactionQuery query) {
		
			// OnLoadDelegate lets the query hand loaded data back to this entity through
			// OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection object is copied from the entity only when the query has none.
			if (!query.es2.HasConnection) {
				query.es2.Connection = this.es.Connection;
			}
		}
		#endregion
		
		private ApiTransactionQuery query;
		
		public int GetColumnLength(string columnName)
		{
			var column = Meta.Columns.FindByPropertyName(columnName);
			// Looks up by property name and returns 0 for an unknown name; for example,
			// "ApiTransNotes" gives 1000.
			return column == null ? 0 : (int)column.CharacterMaxLength;
		}

	}
}
