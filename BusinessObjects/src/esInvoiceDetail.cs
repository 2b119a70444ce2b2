/*
 * Base entity for one InvoiceDetail row, built on EntitySpaces. Typed properties read and write
 * the underlying column values and raise PropertyChanged on change, and the nested esStrings view
 * converts the same values to and from text. The connection name comes from SessionData for a
 * database group, which defaults to 0 and can be changed with ForceDataBaseGroup before loading.
 * LoadByPrimaryKey chooses either a dynamic query or the stored procedure named in the metadata;
 * the dynamic path goes through Load, which wires the query to this entity, runs it and logs its
 * duration. SetProperty dispatches by name and value type to the string view or to the typed
 * properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esInvoiceDetail : esEntity
	{
	
	/// <summary>
	/// Cached related Price row; the IdPrice setter clears it whenever the key changes, so it
	/// cannot keep pointing at the old price.
	/// </summary>
	[CLSCompliant(false)]
		protected internal Price _UpToPriceByIdPrice;
	
		/// <summary>
		/// The field initializer runs before the constructor body, so the constructor always
		/// resolves the group-0 connection name.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esInvoiceDetail()
		{			
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "InvoiceDetail", "Constructor");
        }
        
		/// <summary>
		/// Call this before loading: it re-resolves this entity's connection name, and
		/// LoadByPrimaryKeyDynamic passes the group to its query. A Query object that already
		/// exists keeps the connection name it copied earlier.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		    forceDatabaseGroup = databaseGroupEnumVal;
		    base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "InvoiceDetail", "ForceDataBaseGroup");
		}		
		
		/// <summary>
		/// Passes the base value and the column name through GlobalMetadata.GetColumnCheck.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName),columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Uses the connection's configured access type: DynamicSQL builds a query, and any other
		/// value calls the load-by-key stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idInvoiceDetail)
		{ 
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idInvoiceDetail);
			else
				return LoadByPrimaryKeyStoredProcedure(idInvoiceDetail);
		}

		
		/// <summary>
		/// Same as the overload above, except that the caller picks the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idInvoiceDetail)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idInvoiceDetail);
			else
				return LoadByPrimaryKeyStoredProcedure(idInvoiceDetail);
		}

		private bool LoadByPrimaryKeyDynamic(long idInvoiceDetail)
		{
			// Uses a fresh query instead of the cached Query, configured with this entity's group
			// and ReadWriteDb. Its resolved connection name is then copied onto the entity so both
			// use the same connection.
			InvoiceDetailQuery query = new InvoiceDetailQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdInvoiceDetail == idInvoiceDetail);

			// Load stores this query as the entity's Query and logs the timing.
			return this.Load(query);
		}
		
		/// <summary>
		/// The procedure name comes from the metadata's spLoadByPrimaryKey, and the key is passed
		/// as the parameter "IdInvoiceDetail".
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idInvoiceDetail)
		{
			esParameters parms = new esParameters();
			parms.Add("IdInvoiceDetail", idInvoiceDetail);
		
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region IDictionary<string, object> Members
		
		/// <summary>
		/// Keys are cast to string, so a non-string key throws InvalidCastException; each value
		/// goes through SetProperty in the dictionary's enumeration order.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Three paths. A name that is not a mapped property falls back to an extra column in the
		/// loaded data or throws. A null or string value goes through the esStrings converters. Any
		/// other value goes to the typed property.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) == null) 
			{
				if (base.ContainsColumn(name))
				{
					base.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
			else if (value == null || value is System.String)
			{
				// Null comes here too, so the str setters decide what it means: for
				// IdInvoiceDetail and InvoiceDetailStatus it leaves the value unchanged, and for
				// the nullable columns it stores null. For example, "42" for IdPrice is parsed to
				// 42.
				switch (name)
				{
					case "IdInvoiceDetail":
						this.str.IdInvoiceDetail = (string)value;
						break;
					case "IdInvoice":
						this.str.IdInvoice = (string)value;
						break;
					case "InvoiceDetailStatus":
						this.str.InvoiceDetailStatus = (string)value;
						break;
					case "IdPrice":
						this.str.IdPrice = (string)value;
						break;
					case "InvoiceDetailCreatedDateTime":
						this.str.InvoiceDetailCreatedDateTime = (string)value;
						break;
					case "InvoiceDetailCreatedIdUser":
						this.str.InvoiceDetailCreatedIdUser = (string)value;
						break;
					default:
						break;
				}
			}
			else
			{
				// A value of another type, such as an Int32 for IdInvoiceDetail, skips the
				// assignment but still raises OnPropertyChanged. A matching value can raise it
				// twice, once from the property setter and once here.
				switch (name)
				{
					case "IdInvoiceDetail":				
						
						if (value == null || value is System.Int64)
							this.IdInvoiceDetail = (System.Int64)value; 
						OnPropertyChanged("IdInvoiceDetail");
						break;
					case "IdInvoice":				
						
						if (value == null || value is System.Int64)
							this.IdInvoice = (System.Int64?)value; 
						OnPropertyChanged("IdInvoice");
						break;
					case "InvoiceDetailStatus":				
						
						if (value == null || value is System.Int32)
							this.InvoiceDetailStatus = (System.Int32)value; 
						OnPropertyChanged("InvoiceDetailStatus");
						break;
					case "IdPrice":				
						
						if (value == null || value is System.Int64)
							this.IdPrice = (System.Int64?)value; 
						OnPropertyChanged("IdPrice");
						break;
					case "InvoiceDetailCreatedDateTime":				
						
						if (value == null || value is System.DateTime)
							this.InvoiceDetailCreatedDateTime = (System.DateTime?)value; 
						OnPropertyChanged("InvoiceDetailCreatedDateTime");
						break;
					case "InvoiceDetailCreatedIdUser":				
						
						if (value == null || value is System.Int64)
							this.InvoiceDetailCreatedIdUser = (System.Int64?)value; 
						OnPropertyChanged("InvoiceDetailCreatedIdUser");
						break;
					default:
						break;
				}
			}
		}
		#endregion

		
		#region Properties
		
		/// <summary>
		/// Reads the nullable column value through .Value, so this getter throws
		/// InvalidOperationException while the key column is null.
		/// </summary>
		public virtual System.Int64 IdInvoiceDetail
		{
			get
			{
				return base.GetSystemInt64(InvoiceDetailMetadata.ColumnNames.IdInvoiceDetail).Value;
			}
			
			set
			{
				// PropertyChanged is raised only when the base setter returns true; the other
				// setters follow the same pattern.
				if(base.SetSystemInt64(InvoiceDetailMetadata.ColumnNames.IdInvoiceDetail, value))
					OnPropertyChanged("IdInvoiceDetail");
			}
		}
		
		public virtual System.Int64? IdInvoice
		{
			get
			{
				return base.GetSystemInt64(InvoiceDetailMetadata.ColumnNames.IdInvoice);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceDetailMetadata.ColumnNames.IdInvoice, value))
					OnPropertyChanged("IdInvoice");
			}
		}
		
		/// <summary>
		/// Non-nullable like the key, so the getter throws if the column holds null.
		/// </summary>
		public virtual System.Int32 InvoiceDetailStatus
		{
			get
			{
				return base.GetSystemInt32(InvoiceDetailMetadata.ColumnNames.InvoiceDetailStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(InvoiceDetailMetadata.ColumnNames.InvoiceDetailStatus, value))
					OnPropertyChanged("InvoiceDetailStatus");
			}
		}
		
		public virtual System.Int64? IdPrice
		{
			get
			{
				return base.GetSystemInt64(InvoiceDetailMetadata.ColumnNames.IdPrice);
			}
			
			set
			{
				// On a change, the cached Price is dropped and listeners are told that both
				// UpToPriceByIdPrice and IdPrice changed.
				if(base.SetSystemInt64(InvoiceDetailMetadata.ColumnNames.IdPrice, value))
				{
					this._UpToPriceByIdPrice = null;
					this.OnPropertyChanged("UpToPriceByIdPrice");
					OnPropertyChanged("IdPrice");
				}
			}
		}
		
		public virtual System.DateTime? InvoiceDetailCreatedDateTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(InvoiceDetailMetadata.ColumnNames.InvoiceDetailCreatedDateTime);
				
				// Reverses the setter's clamping: a stored SqlDateTime.MinValue reads back as
				// DateTime.MinValue.
				if(data != null && data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = DateTime.MinValue;
				}

				return data;
			}
			
			set
			{
                // SqlDateTime cannot represent values before SqlDateTime.MinValue, so earlier
                // values, including DateTime.MinValue, are raised to that minimum before being
                // stored. Reading the value back then yields DateTime.MinValue through the getter.
                if(value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                 	value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                     	
			    if(base.SetSystemDateTime(InvoiceDetailMetadata.ColumnNames.InvoiceDetailCreatedDateTime, value))
			    	OnPropertyChanged("InvoiceDetailCreatedDateTime");
			}
		}
		
		public virtual System.Int64? InvoiceDetailCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(InvoiceDetailMetadata.ColumnNames.InvoiceDetailCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceDetailMetadata.ColumnNames.InvoiceDetailCreatedIdUser, value))
					OnPropertyChanged("InvoiceDetailCreatedIdUser");
			}
		}
		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Created on first use; the backing field is NonSerialized, so after deserialization it is
		/// null and gets rebuilt here.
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
		
		/// <summary>
		/// Text view over the entity. Getters format with Convert.ToString under the current
		/// culture, and setters parse with Convert, throwing FormatException or OverflowException
		/// on bad input.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esInvoiceDetail entity)
			{
				this.entity = entity;
			}
			
			
			public System.String IdInvoiceDetail
			{
				get
				{
					// The entity getter throws if the key column is null, so a missing key is not
					// returned as an empty string.
					System.Int64? data = entity.IdInvoiceDetail;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty leaves the key unchanged, because this view never sets the
					// non-nullable column to null.
					if(value != null && value.Length > 0)
						entity.IdInvoiceDetail = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdInvoice
			{
				get
				{
					System.Int64? data = entity.IdInvoice;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty clears the nullable column; any other text is parsed, so "7"
					// becomes 7.
					if(value == null || value.Length == 0)
						entity.IdInvoice = null;
					else
						entity.IdInvoice = System.Convert.ToInt64(value);
				}
			}
				
			public System.String InvoiceDetailStatus
			{
				get
				{
					System.Int32? data = entity.InvoiceDetailStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.InvoiceDetailStatus = System.Convert.ToInt32(value);
				}
			}
				
			public System.String IdPrice
			{
				get
				{
					System.Int64? data = entity.IdPrice;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdPrice = null;
					else
						entity.IdPrice = System.Convert.ToInt64(value);
				}
			}
				
			public System.String InvoiceDetailCreatedDateTime
			{
				get
				{
					System.DateTime? data = entity.InvoiceDetailCreatedDateTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed under the current culture by Convert.ToDateTime, then clamped by the
					// entity setter if it falls before SqlDateTime.MinValue.
					if(value == null || value.Length == 0)
						entity.InvoiceDetailCreatedDateTime = null;
					else
						entity.InvoiceDetailCreatedDateTime = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String InvoiceDetailCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.InvoiceDetailCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.InvoiceDetailCreatedIdUser = null;
					else
						entity.InvoiceDetailCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			

			private esInvoiceDetail entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Routes loaded rows back into this entity through OnQueryLoaded, and gives the query the
		/// entity's connection only when the query has none of its own.
		/// </summary>
		protected void InitQuery(InvoiceDetailQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
		    if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
		}
		
		/// <summary>
		/// Remembers the query so Query returns it afterwards, then times the load with UtcNow and
		/// logs it as one Load call with the generated SQL. If Load throws, nothing is logged.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
		public bool Load(InvoiceDetailQuery query)
		{   
			DateTime now = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			
			bool retVal = this.Query.Load();
			
			DateTime end = DateTime.UtcNow;
				
			InvoiceDetail.LogDatabasePerformance(now, end, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return retVal;
		}	
		
		private InvoiceDetailQuery query;
		#endregion
		
		#region GetColumnLength
		/// <summary>
		/// Takes a property name, not a column name. Unknown names return 0, and for other columns
		/// the result is CharacterMaxLength cast to int.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata columnMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			if (columnMetadata != null)
			    return (int)columnMetadata.CharacterMaxLength;

			return 0;
		}
		#endregion
		
		#region IMetadata
	
		/// <summary>
		/// Shared InvoiceDetailMetadata instance that supplies the columns and stored procedure
		/// names to the base entity.
		/// </summary>
		protected override IMetadata Meta 
		{
			get { return InvoiceDetailMetadata.Meta(); }
		}

		#endregion IMetadata

		#region Private Members
		
		
		[System.NonSerialized]
		private esInvoiceDetail.esStrings esstrings;
		
		#endregion		
		
		#region Query Properties
		/// <summary>
		/// Created lazily with the entity's current connection name; once set, by this getter or by
		/// Load, the same query object is reused.
		/// </summary>
		public InvoiceDetailQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new InvoiceDetailQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;					
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		#endregion

		
	}
}
