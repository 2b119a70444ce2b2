/*
 * Provides the entity base for a row of the ExportExtraCharge table. Typed properties read and
 * write columns through EntitySpaces' base getters and setters, and raise change notifications
 * only when the setter reports a change. A row can be loaded by primary key either through a
 * dynamic query or through a stored procedure, chosen by the connection's access type. The nested
 * esStrings wrapper converts every column to and from text. SetProperty uses that wrapper for
 * string or null input and the typed properties otherwise. The connection name comes from
 * SessionData and is copied into any query the entity creates.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{	
	/// <summary>
	/// Encapsulates the 'ExportExtraCharge' table
	/// </summary>
	
	[Serializable]
	abstract public class esExportExtraCharge : EntitySpaces.Core.esEntity
	{		
		/// <summary>
		/// Database group carried into the queries built by LoadByPrimaryKeyDynamic; it is 0 until
		/// ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esExportExtraCharge()
		{
			// Selects the read-write connection for group 0, since the field still holds its
			// default here.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportExtraCharge", "Constructor");
		}
		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ExportExtraCharge", "ForceDataBaseGroup");
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// The base column value is passed through GlobalMetadata.GetColumnCheck together with its
		/// name before being returned.
		/// </summary>
		public object GetColumn(string columnName)
        {
            return GlobalMetadata.GetColumnCheck
            ( 
                base.GetColumn(columnName),  columnName 
            );
        }
		
		public virtual bool LoadByPrimaryKey(System.Int64 idExportExtraCharge)
		{
			// Chooses the load path from the connection's configured access type.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportExtraCharge);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportExtraCharge);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idExportExtraCharge)
		{
			// Lets the caller choose the path whatever the connection is configured for.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportExtraCharge);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportExtraCharge);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idExportExtraCharge)
		{
			ExportExtraChargeQuery query = new ExportExtraChargeQuery();
			// Applies the entity's group before ReadWriteDb, because ReadWriteDb reads that group
			// when picking the connection name.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's connection name onto the entity, so both use the same read-write
			// database.
			this.es.Connection.Name = query.es2.Connection.Name;
						query.Where(query.IdExportExtraCharge == idExportExtraCharge);
			
			// Goes through Load(ExportExtraChargeQuery), which also records timing in the
			// performance log.
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idExportExtraCharge)
		{
			esParameters parms = new esParameters();
			parms.Add("IdExportExtraCharge",idExportExtraCharge);

			// The procedure name comes from the provider metadata's spLoadByPrimaryKey entry.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time; an unknown name throws partway through and leaves
			// the earlier keys already set.
			foreach (string propertyName in values.Keys)
		    {
				this.SetProperty(propertyName, values[propertyName]);	
			}
			 
		}
		
		public override void SetProperty(string name, object value)
		{
			esColumnMetadata colMeta = this.Meta.Columns.FindByPropertyName(name);			
			if (colMeta != null) 
			{
				// Null or text goes through the str wrapper, which parses it. For example, "42"
				// for IdExportRule becomes 42, and "" sets a nullable column to null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
		                case "IdExportExtraCharge": this.str.IdExportExtraCharge = (string)value; break;
                        case "IdConsignmentExtraCharge": this.str.IdConsignmentExtraCharge = (string)value; break;                        
						case "IdExportRule": this.str.IdExportRule = (string)value; break;                        
						case "ExportExtraChargeComplete": this.str.ExportExtraChargeComplete = (string)value; break;                        
						case "ExportExtraChargeCreatedDate": this.str.ExportExtraChargeCreatedDate = (string)value; break;
                        case "ExportExtraChargeSuccessDate": this.str.ExportExtraChargeSuccessDate = (string)value; break;
                        case "ExportCancelledReason": this.str.ExportCancelledReason = (string)value; break;  
					}
				}
				else
				{
					// Other values are assigned only when their runtime type is exactly the
					// column's type, so an Int32 value of 5 for IdExportRule is not stored.
					// ExportCancelledReason has no case here, so non-string values for it fall to
					// default and are ignored.
					switch (name)
					{
		                case "IdExportExtraCharge":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdExportExtraCharge = (System.Int64)value;
							
							this.OnPropertyChanged("IdExportExtraCharge");
							break;
							
                        case "IdConsignmentExtraCharge":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdConsignmentExtraCharge = (System.Int64?)value;
							
							this.OnPropertyChanged("IdConsignmentExtraCharge");
							break;
                        
						case "IdExportRule":
						
							if (value == null || value.GetType().ToString() == "System.Int64")
								this.IdExportRule = (System.Int64?)value;
							
							this.OnPropertyChanged("IdExportRule");
							break;

                        case "ExportExtraChargeComplete":
						
							if (value == null || value.GetType().ToString() == "System.Boolean")
								this.ExportExtraChargeComplete = (System.Boolean)value;
							
							this.OnPropertyChanged("ExportExtraChargeComplete");
							break;

                        case "ExportExtraChargeCreatedDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ExportExtraChargeCreatedDate = (System.DateTime)value;
							
							this.OnPropertyChanged("ExportExtraChargeCreatedDate");
							break;
                        case "ExportExtraChargeSuccessDate":
						
							if (value == null || value.GetType().ToString() == "System.DateTime")
								this.ExportExtraChargeSuccessDate = (System.DateTime?)value;
							
							this.OnPropertyChanged("ExportExtraChargeSuccessDate");
							break;
						
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Names without property metadata but present as columns are written raw with
				// SetColumn.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}			
		}		
		
		#region ForeignKeys
		
		
			
				/// <summary>
		/// Pointer to associated ConsignmentExtraCharge by IdConsignmentExtraCharge
		/// </summary>
		[System.CLSCompliant(false)]
		internal protected ConsignmentExtraCharge _UpToConsignmentExtraChargeByIdConsignmentExtraCharge;
		
						/// <summary>
		/// Pointer to associated ExportRule by IdExportRule
		/// </summary>
		[System.CLSCompliant(false)]
		internal protected ExportRule _UpToExportRuleByIdExportRule;
		#endregion
		
		
		
		public virtual System.Int64 IdExportExtraCharge
		{
			get
			{
				// Value throws InvalidOperationException if the column holds no value.
				return base.GetSystemInt64("IdExportExtraCharge").Value;
			}
			
			set
			{
				// The change event fires only when the base setter returns true.
				if(base.SetSystemInt64("IdExportExtraCharge", value))
					this.OnPropertyChanged("IdExportExtraCharge");
			}
		}
		
		public virtual System.Int64? IdConsignmentExtraCharge
		{
			get
			{
				return base.GetSystemInt64("IdConsignmentExtraCharge");
			}
			
			set
			{
				if(base.SetSystemInt64("IdConsignmentExtraCharge", value))
				{
					// Clearing the cached ConsignmentExtraCharge keeps it from pointing at the row
					// for the old key; both the pointer and the key raise change events.
					this._UpToConsignmentExtraChargeByIdConsignmentExtraCharge = null;			
					this.OnPropertyChanged("UpToConsignmentExtraChargeByIdConsignmentExtraCharge");
					this.OnPropertyChanged("IdConsignmentExtraCharge");
				}
			}
		}
		
		public virtual System.Int64? IdExportRule
		{
			get
			{
				return base.GetSystemInt64("IdExportRule");
			}
			
			set
			{
				if(base.SetSystemInt64("IdExportRule", value))
				{
					// Same reset for the cached ExportRule when IdExportRule changes.
					this._UpToExportRuleByIdExportRule = null;			
					this.OnPropertyChanged("UpToExportRuleByIdExportRule");
					this.OnPropertyChanged("IdExportRule");
				}
			}
		}
		
		public virtual System.Boolean ExportExtraChargeComplete
		{
			get
			{
				return base.GetSystemBoolean("ExportExtraChargeComplete").Value;
			}
			
			set
			{
				if(base.SetSystemBoolean("ExportExtraChargeComplete", value))
					this.OnPropertyChanged("ExportExtraChargeComplete");
			}
		}
		
		public virtual System.DateTime ExportExtraChargeCreatedDate
		{
			get
			{
				// Maps the SQL datetime floor back to DateTime.MinValue. For example,
				// DateTime.MinValue is saved as 1753-01-01 by the setter and is read back as
				// DateTime.MinValue; a null column makes Value throw.
				System.DateTime? data = base.GetSystemDateTime("ExportExtraChargeCreatedDate");
				return (data.Value == SqlDateTime.MinValue.Value) ? DateTime.MinValue : data.Value;
			}
			
			set
			{
                // SQL datetime cannot hold dates before SqlDateTime.MinValue, so earlier values
                // are raised to that floor before storing.
                if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("ExportExtraChargeCreatedDate", value))
					this.OnPropertyChanged("ExportExtraChargeCreatedDate");
			}
		}
		
		public virtual System.DateTime? ExportExtraChargeSuccessDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("ExportExtraChargeSuccessDate");
				// Same floor mapping as the created date, but a null column is returned as null.
				return (data.HasValue && data.Value == SqlDateTime.MinValue.Value) ? DateTime.MinValue : data;
			}
			
			set
			{
                // Null is stored as null; only non-null values below the floor are clamped.
                if (value != null && value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("ExportExtraChargeSuccessDate", value))
					this.OnPropertyChanged("ExportExtraChargeSuccessDate");
			}
		}
		
		/// <summary>
		/// Returns the property value, or a default value if the property is a null reference.
		/// </summary>
		/// <param name="defaultValue">default value used if the property is a null reference</param>
		/// <returns></returns>
		public virtual System.String ExportCancelledReasonOrDefaultValue(System.String defaultValue)
		{
			// Unlike the ExportCancelledReason getter, this tells a null column apart from an
			// empty string.
			if (base.GetSystemString("ExportCancelledReason") == null)
				return defaultValue;

			return this.ExportCancelledReason;
		}

		public virtual System.Boolean ExportCancelledReasonIsNull
		{
			get
			{
				// Needed because the ExportCancelledReason getter hides null by returning
				// String.Empty.
				return base.GetSystemString("ExportCancelledReason") == null;
			}
		}
		
		public virtual System.String ExportCancelledReason
		{
			get
			{
				if (base.GetSystemString("ExportCancelledReason") == null)
					return String.Empty;
					
				return base.GetSystemString("ExportCancelledReason");
			}
			
			set
			{
				// The limit comes from the ExportExtraChargeMetadata column. For example, with a
				// limit of 100, a 120-character value keeps its first 100 characters; with no
				// metadata or a limit of 0 it is stored whole.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ExportCancelledReason");
				if (col != null && value != null && value.Length > col.CharacterMaxLength)
				{
					if (col.CharacterMaxLength > 0)
					{
						value = value.Substring(0, (int)col.CharacterMaxLength);
					}
				}
				
				if (base.SetSystemString("ExportCancelledReason", value))
					this.OnPropertyChanged("ExportCancelledReason");
			}
		}
		
		/// <summary>
		/// Created on first access. The field is NonSerialized, so after deserialization it is null
		/// and is rebuilt on the next read.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
					esstrings = new esStrings(this);
					
				return esstrings;
			}
		}
        [NonSerialized]
        private esStrings esstrings;
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esExportExtraCharge entity)
			{
				this.entity = entity;
			}
		
			public System.String IdExportExtraCharge
			{
				get
				{
					// The entity property is non-nullable, so this never yields String.Empty; a
					// null column throws in the entity getter instead.
					System.Int64? data = entity.IdExportExtraCharge;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored, because the key cannot be null; non-numeric
					// text makes Convert.ToInt64 throw FormatException.
					if(value != null && value.Length > 0) entity.IdExportExtraCharge = Convert.ToInt64(value);
				}
			}
		
			public System.String IdConsignmentExtraCharge
			{
				get
				{
					System.Int64? data = entity.IdConsignmentExtraCharge;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the nullable foreign key, which also drops the cached
					// ConsignmentExtraCharge.
					if (value == null || value.Length == 0)
                        entity.IdConsignmentExtraCharge = null;					
                    else
                        entity.IdConsignmentExtraCharge = Convert.ToInt64(value);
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
					if (value == null || value.Length == 0)
                        entity.IdExportRule = null;					
                    else
                        entity.IdExportRule = Convert.ToInt64(value);
				}
			}
		
			public System.String ExportExtraChargeComplete
			{
				get
				{
					System.Boolean? data = entity.ExportExtraChargeComplete;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any case; text such as "1"
					// throws FormatException.
					if(value != null && value.Length > 0) entity.ExportExtraChargeComplete = Convert.ToBoolean(value);
				}
			}
		
			public System.String ExportExtraChargeCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ExportExtraChargeCreatedDate;
					// Convert.ToString formats with the current culture, and the setter parses
					// with it, so text round-trips only within the same culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) entity.ExportExtraChargeCreatedDate = Convert.ToDateTime(value);
				}
			}
		
			public System.String ExportExtraChargeSuccessDate
			{
				get
				{
					System.DateTime? data = entity.ExportExtraChargeSuccessDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text sets the success date to null; other text is parsed and then
					// clamped by the entity setter.
					if (value == null || value.Length == 0)
					{
				        entity.ExportExtraChargeSuccessDate = null;					
                    }
					else
					{
					    entity.ExportExtraChargeSuccessDate = Convert.ToDateTime(value);
					}
				}
			}
		
			public System.String ExportCancelledReason
			{
				get
				{
					// The entity getter already turns null into String.Empty, so data is never
					// null here.
					System.String data = entity.ExportCancelledReason;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null; reading back through either getter then gives
					// String.Empty.
					if (value == null || value.Length == 0)
				        entity.ExportCancelledReason = null;
                    else
                        entity.ExportCancelledReason = Convert.ToString(value);					
                }
			}			
			
			private esExportExtraCharge entity;
		}
		
		#region IEsEntity Members
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// The shared metadata supplies the column lookups used by SetProperty, the
				// ExportCancelledReason setter and GetColumnLength.
				return ExportExtraChargeMetadata.Meta();
			}
		}
		
		#endregion
		
			/// <summary>
			/// Holds the query created lazily by Query or handed in through Load.
			/// </summary>
			private ExportExtraChargeQuery query;

		public ExportExtraChargeQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ExportExtraChargeQuery();
					// A new query takes the entity's connection name, then InitQuery wires it to
					// this entity.
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}				
				
				return query;
			}
		}
		
        /// <summary>
        /// Loads the object from the database through a ExportExtraChargeQuery instance.
        /// </summary>
        /// <param name="query">a valid ExportExtraChargeQuery instance</param>
        /// <returns>true if the object was successfully populated, false otherwise.</returns>
        public bool Load(ExportExtraChargeQuery query)
        {
            DateTime dtBefore = DateTime.UtcNow;

            // The passed query replaces any earlier one, so the Query property below returns this
            // same instance.
            this.query = query;
            this.InitQuery(this.query);
            bool success = this.Query.Load();

            DateTime dtAfter = DateTime.UtcNow;
            // Logged with a count of 1 whether or not a row was found.
            ExportExtraCharge.LogDatabasePerformance(dtBefore, dtAfter, QueryTypes.Load, 1, this.Query.es.LastQuery);

            return success;
        }


		protected void InitQuery(ExportExtraChargeQuery query)
		{
			// Loaded rows are handed to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query without its own connection shares the entity's, so both read the same
			// database.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		#region esGetMetadata
		
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				// Returns the metadata's character limit, or 0 when no column has that property
				// name.
				return (int)col.CharacterMaxLength;
			}
			
			return 0;
		}
		
		#endregion				
	}
}
