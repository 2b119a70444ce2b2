/*
 * Abstract base for one WidgetQuoteWizardItems row on the EntitySpaces esEntity. Typed properties
 * read and write column values through the base get and set helpers and raise change
 * notifications. Loading by primary key runs either a dynamic query or a stored procedure,
 * depending on the connection's access type, and both paths end in the framework Load. The
 * connection name comes from SessionData and is recomputed whenever ForceDataBaseGroup changes the
 * database group; the dynamic load and the Query property carry that name onto the query they use.
 * SetProperty sends null and string input through the esStrings view, which parses it, and sends
 * typed input straight to the properties. Loads are timed and logged through
 * WidgetQuoteWizardItems.LogDatabasePerformance.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWidgetQuoteWizardItems : esEntity
	{
        public esWidgetQuoteWizardItems()
        {
            // Instance field initializers run before this constructor body, so this name is always
            // resolved for group 0; ForceDataBaseGroup replaces it later.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WidgetQuoteWizardItems", "Constructor");
        }

        /// <summary>
        /// Database group passed to SessionData and to queries; it stays 0 until ForceDataBaseGroup
        /// is called.
        /// </summary>
        internal int forceDatabaseGroup = 0;

        /// <summary>
        /// Call this before loading, because LoadByPrimaryKeyDynamic reads the group from this
        /// field when it builds its query.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WidgetQuoteWizardItems", "ForceDataBaseGroup");
        }

        public object GetColumn(string columnName)
        {
            // The raw base value goes through GlobalMetadata.GetColumnCheck together with the
            // column name before it is returned.
            return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
        }

		/// <summary>
		/// Loads a single record using the primary key
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Int64 idWidgetQuoteWizardItems)
		{			
			// The access type is read from the entity's own connection; any value other than
			// DynamicSQL takes the stored-procedure path.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWidgetQuoteWizardItems);
			else
				return LoadByPrimaryKeyStoredProcedure(idWidgetQuoteWizardItems);
		}

		/// <summary>
		/// Loads a single record using the primary key
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idWidgetQuoteWizardItems)
		{	
			// Same choice as the overload above, but the caller picks the access type instead of
			// the connection.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWidgetQuoteWizardItems);
			else
				return LoadByPrimaryKeyStoredProcedure(idWidgetQuoteWizardItems);
		}

		#region LoadByPrimaryKeyDynamic
		#region LoadByPrimaryKeyDynamic - Full Parameters
		
		/// <summary>
		/// Loads a single record using the primary key
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idWidgetQuoteWizardItems)
		{		
			// The query gets this entity's group and ReadWriteDb before its connection name is
			// copied back onto the entity. This way the entity and its query use the same
			// connection name during the load.
			WidgetQuoteWizardItemsQuery query = new WidgetQuoteWizardItemsQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
		    this.es.Connection.Name = query.es2.Connection.Name;

		    query.Where(query.IdWidgetQuoteWizardItems == idWidgetQuoteWizardItems);
			
			return this.Load(query);
		}
	
		#endregion
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		#region LoadByPrimaryKeyStoredProcedure - Full Parameters
		
		/// <summary>
		/// Loads a single record using the primary key
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWidgetQuoteWizardItems)
		{		
		    // The parameter name must match the procedure's parameter; the procedure name comes
		    // from the metadata's spLoadByPrimaryKey.
		    esParameters parms = new esParameters();
			parms.Add("IdWidgetQuoteWizardItems", idWidgetQuoteWizardItems);

            return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms); 
		}
		#endregion
		#endregion

		#region ISerializable Members
		

		
		public override void SetProperties(IDictionary values)
		{
			// Every key must be a string, or the foreach cast throws InvalidCastException; values
			// are applied in the dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A name found among the metadata properties takes one of the two switches below. A
			// name that is only a column of the loaded data goes to SetColumn, and any other name
			// throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the esStrings view. For example,
				// ("WidgetQuoteWizardItemQty", "5") reaches str.WidgetQuoteWizardItemQty, which
				// calls Convert.ToInt32 and stores 5, while "abc" would throw FormatException. A
				// null or empty value is ignored for non-nullable properties but clears
				// IdWidgetQuoteWizard and the description.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdWidgetQuoteWizardItems":

							str.IdWidgetQuoteWizardItems = (string)value; break;
							
						case "IdWidgetQuoteWizard":

							str.IdWidgetQuoteWizard = (string)value; break;
							
						case "WidgetQuoteWizardItemQty":

							str.WidgetQuoteWizardItemQty = (string)value; break;
							
						case "WidgetQuoteWizardItemDescription":

							str.WidgetQuoteWizardItemDescription = (string)value; break;
							
						case "WidgetQuoteWizardItemWeight":

							str.WidgetQuoteWizardItemWeight = (string)value; break;
							
						case "WidgetQuoteWizardItemLength":

							str.WidgetQuoteWizardItemLength = (string)value; break;
							
						case "WidgetQuoteWizardItemWidth":

							str.WidgetQuoteWizardItemWidth = (string)value; break;
							
						case "WidgetQuoteWizardItemHeight":

							str.WidgetQuoteWizardItemHeight = (string)value; break;
							
						case "WidgetQuoteWizardItemStatus":

							str.WidgetQuoteWizardItemStatus = (string)value; break;
							

					}
				}
				else
				{
					// Typed path; null never arrives here, because the branch above takes it. The
					// description has no case here, so a non-string value for it falls to default
					// and nothing is set.
					switch (name)
					{
						
						case "IdWidgetQuoteWizardItems":
							
								// A value of another type skips the assignment, but the
								// notification below still fires.
								if (value == null || value is System.Int64)
									this.IdWidgetQuoteWizardItems = (System.Int64)value;
								
								// Raised on every pass through this case; when the value changed,
								// the setter has already raised it once.
								OnPropertyChanged("IdWidgetQuoteWizardItems");
								break;
							
						case "IdWidgetQuoteWizard":
							
								if (value == null || value is System.Int64)
									this.IdWidgetQuoteWizard = (System.Int64?)value;
								
								OnPropertyChanged("IdWidgetQuoteWizard");
								break;
							
						case "WidgetQuoteWizardItemQty":
							
								if (value == null || value is System.Int32)
									this.WidgetQuoteWizardItemQty = (System.Int32)value;
								
								OnPropertyChanged("WidgetQuoteWizardItemQty");
								break;
							
						case "WidgetQuoteWizardItemWeight":
							
								if (value == null || value is System.Int32)
									this.WidgetQuoteWizardItemWeight = (System.Int32)value;
								
								OnPropertyChanged("WidgetQuoteWizardItemWeight");
								break;
							
						case "WidgetQuoteWizardItemLength":
							
								if (value == null || value is System.Decimal)
									this.WidgetQuoteWizardItemLength = (System.Decimal)value;
								
								OnPropertyChanged("WidgetQuoteWizardItemLength");
								break;
							
						case "WidgetQuoteWizardItemWidth":
							
								if (value == null || value is System.Decimal)
									this.WidgetQuoteWizardItemWidth = (System.Decimal)value;
								
								OnPropertyChanged("WidgetQuoteWizardItemWidth");
								break;
							
						case "WidgetQuoteWizardItemHeight":
							
								if (value == null || value is System.Decimal)
									this.WidgetQuoteWizardItemHeight = (System.Decimal)value;
								
								OnPropertyChanged("WidgetQuoteWizardItemHeight");
								break;
							
						case "WidgetQuoteWizardItemStatus":
							
								if (value == null || value is System.Int32)
									this.WidgetQuoteWizardItemStatus = (System.Int32)value;
								
								OnPropertyChanged("WidgetQuoteWizardItemStatus");
								break;
							
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers names that exist as columns on the entity without being metadata
				// properties.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion

		#region WidgetQuoteWizardItemsMetadata.PropertyNames Enum

		virtual public System.Int64 IdWidgetQuoteWizardItems
		{
			get
			{
				// .Value throws InvalidOperationException when the base helper returns null for
				// this column.
				return base.GetSystemInt64(WidgetQuoteWizardItemsMetadata.ColumnNames.IdWidgetQuoteWizardItems).Value; 
			}
			
			set	
			{ 
				// The base setter reports whether the stored value changed, and the notification
				// fires only then.
				if(base.SetSystemInt64(WidgetQuoteWizardItemsMetadata.ColumnNames.IdWidgetQuoteWizardItems, value))
					OnPropertyChanged("IdWidgetQuoteWizardItems");
			}
		}
		virtual public System.Int64? IdWidgetQuoteWizard
		{
			get
			{
				return base.GetSystemInt64(WidgetQuoteWizardItemsMetadata.ColumnNames.IdWidgetQuoteWizard);
			}
			
			set
			{
				if(base.SetSystemInt64(WidgetQuoteWizardItemsMetadata.ColumnNames.IdWidgetQuoteWizard, value))
				{
					// A changed foreign key makes the cached related WidgetQuoteWizard stale, so
					// it is dropped and both the relation and the key raise change notifications.
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard = null;
					this.OnPropertyChanged("UpToWidgetQuoteWizardByIdWidgetQuoteWizard");
					this.OnPropertyChanged("IdWidgetQuoteWizard");
				}
			}
		}
		virtual public System.Int32 WidgetQuoteWizardItemQty
		{
			get
			{
				return base.GetSystemInt32(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemQty).Value; 
			}
			
			set	
			{ 
				if(base.SetSystemInt32(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemQty, value))
					OnPropertyChanged("WidgetQuoteWizardItemQty");
			}
		}
		virtual public System.String WidgetQuoteWizardItemDescription
		{
			get
			{
				// A null column is returned as String.Empty, so callers never see null here.
				if(base.GetSystemString(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemDescription) == null)
					return String.Empty;
				return base.GetSystemString(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemDescription); 
			}
			
			set	
			{ 
				// Truncate the value for the WidgetQuoteWizardItemDescription column to the length in the metadata
				WidgetQuoteWizardItemsMetadata meta = (WidgetQuoteWizardItemsMetadata)this.Meta;
				// The limit comes from the metadata's CharacterMaxLength, and a limit of 0 or less
				// means no truncation. For example, with a limit of 100 a 120-character value
				// keeps only its first 100 characters.
				esColumnMetadata colMetadata = meta.Columns.FindByPropertyName(WidgetQuoteWizardItemsMetadata.PropertyNames.WidgetQuoteWizardItemDescription);
				if(colMetadata != null)
				{
					int max = (int)colMetadata.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}

				if(base.SetSystemString(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemDescription, value))
					OnPropertyChanged("WidgetQuoteWizardItemDescription");
			}
		}
		virtual public System.Int32 WidgetQuoteWizardItemWeight
		{
			get
			{
				return base.GetSystemInt32(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemWeight).Value; 
			}
			
			set	
			{ 
				if(base.SetSystemInt32(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemWeight, value))
					OnPropertyChanged("WidgetQuoteWizardItemWeight");
			}
		}
		virtual public System.Decimal WidgetQuoteWizardItemLength
		{
			get
			{
				// Throws InvalidOperationException through .Value when the column is null, like
				// the other non-nullable getters.
				return base.GetSystemDecimal(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemLength).Value; 
			}
			
			set	
			{ 
				if(base.SetSystemDecimal(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemLength, value))
					OnPropertyChanged("WidgetQuoteWizardItemLength");
			}
		}
		virtual public System.Decimal WidgetQuoteWizardItemWidth
		{
			get
			{
				return base.GetSystemDecimal(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemWidth).Value; 
			}
			
			set	
			{ 
				if(base.SetSystemDecimal(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemWidth, value))
					OnPropertyChanged("WidgetQuoteWizardItemWidth");
			}
		}
		virtual public System.Decimal WidgetQuoteWizardItemHeight
		{
			get
			{
				return base.GetSystemDecimal(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemHeight).Value; 
			}
			
			set	
			{ 
				if(base.SetSystemDecimal(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemHeight, value))
					OnPropertyChanged("WidgetQuoteWizardItemHeight");
			}
		}
		virtual public System.Int32 WidgetQuoteWizardItemStatus
		{
			get
			{
				return base.GetSystemInt32(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemStatus).Value; 
			}
			
			set	
			{ 
				if(base.SetSystemInt32(WidgetQuoteWizardItemsMetadata.ColumnNames.WidgetQuoteWizardItemStatus, value))
					OnPropertyChanged("WidgetQuoteWizardItemStatus");
			}
		}		
		#endregion

		#region String Properties

        /// <summary>
        /// Created on first use; esstrings is NonSerialized, so after deserialization the view is
        /// rebuilt here.
        /// </summary>
        [BrowsableAttribute(false)]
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
		
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esWidgetQuoteWizardItems entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdWidgetQuoteWizardItems
			{
				get
				{
					// Reads through the entity getter, which already throws if the column is null.
					System.Int64? data = entity.IdWidgetQuoteWizardItems;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input leaves the key unchanged.
					if(value != null && value.Length > 0)
						entity.IdWidgetQuoteWizardItems = Convert.ToInt64(value);
				}
			}
	
			public System.String IdWidgetQuoteWizard
			{
				get
				{
					System.Int64? data = entity.IdWidgetQuoteWizard;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the foreign key to null, which also drops the cached
					// related WidgetQuoteWizard in the entity setter.
					if(value == null || value.Length == 0) 
						this.entity.IdWidgetQuoteWizard = null;
					else 
					{
						this.entity.IdWidgetQuoteWizard = Convert.ToInt64(value);
					}
				}
			}
	
			public System.String WidgetQuoteWizardItemQty
			{
				get
				{
					System.Int32? data = entity.WidgetQuoteWizardItemQty;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.WidgetQuoteWizardItemQty = Convert.ToInt32(value);
				}
			}
	
			public System.String WidgetQuoteWizardItemDescription
			{
				get
				{
					System.String data = entity.WidgetQuoteWizardItemDescription;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty input is stored as null, and the entity getter then returns
					// String.Empty again.
					if(value == null || value.Length == 0) 
						this.entity.WidgetQuoteWizardItemDescription = null;
					else 
					{
						this.entity.WidgetQuoteWizardItemDescription = Convert.ToString(value);
					}
				}
			}
	
			public System.String WidgetQuoteWizardItemWeight
			{
				get
				{
					System.Int32? data = entity.WidgetQuoteWizardItemWeight;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.WidgetQuoteWizardItemWeight = Convert.ToInt32(value);
				}
			}
	
			public System.String WidgetQuoteWizardItemLength
			{
				get
				{
					System.Decimal? data = entity.WidgetQuoteWizardItemLength;
					// Convert.ToString and Convert.ToDecimal use the current thread culture, so
					// the decimal separator in these strings depends on it.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.WidgetQuoteWizardItemLength = Convert.ToDecimal(value);
				}
			}
	
			public System.String WidgetQuoteWizardItemWidth
			{
				get
				{
					System.Decimal? data = entity.WidgetQuoteWizardItemWidth;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.WidgetQuoteWizardItemWidth = Convert.ToDecimal(value);
				}
			}
	
			public System.String WidgetQuoteWizardItemHeight
			{
				get
				{
					System.Decimal? data = entity.WidgetQuoteWizardItemHeight;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.WidgetQuoteWizardItemHeight = Convert.ToDecimal(value);
				}
			}
	
			public System.String WidgetQuoteWizardItemStatus
			{
				get
				{
					System.Int32? data = entity.WidgetQuoteWizardItemStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.WidgetQuoteWizardItemStatus = Convert.ToInt32(value);
				}
			}


			/// <summary>
			/// Owning entity; every property of this view reads and writes through it.
			/// </summary>
			private esWidgetQuoteWizardItems entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(WidgetQuoteWizardItemsQuery query)
		{
			// OnLoadDelegate routes loaded rows into this entity. The entity's connection is given
			// only to a query that has none, so a query that already has a connection keeps it.
			query.OnLoadDelegate = OnQueryLoaded;
            if (!query.es2.HasConnection)
            {
                query.es2.Connection = ((IEntity)this).Connection;
            }
		}

		public WidgetQuoteWizardItemsQuery Query
		{
			get
			{
				// Built on first use, with the entity's connection name copied onto it before
				// InitQuery.
				if (esquery == null)
				{
					esquery = new WidgetQuoteWizardItemsQuery();
                    esquery.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(esquery);
				}
				
				return esquery;
			}
		}
		
	    /// <summary>
	    /// Loads this entity with the given query
	    /// </summary>
	    public bool Load(WidgetQuoteWizardItemsQuery query)
		{
            DateTime queryStart = DateTime.UtcNow;

            // Stored so the Query property returns this query afterwards and logging can read its
            // LastQuery.
            this.esquery = query;
            InitQuery(esquery);
			bool retVal = Query.Load();

            DateTime queryStop = DateTime.UtcNow;
            // The row count is logged as 1 whatever Load returned.
            WidgetQuoteWizardItems.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Load, 1, this.Query.es.LastQuery);

            return retVal;
		}
        #endregion

        #region esGetMetadataProps

        public int GetColumnLength(string columnName)
        {
            // The argument is matched against property names; the result is 0 when nothing
            // matches.
            esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
            
            if (colmeta != null)
                return (int)colmeta.CharacterMaxLength;
            
            return 0;
        }

        #endregion
		
		#region Private Methods, Variables

		protected override IMetadata Meta
		{
			// Returns the shared metadata instance for the table, not a per-entity copy.
			get { return WidgetQuoteWizardItemsMetadata.Meta(); }
		}
		
		/// <summary>
		/// Backing field for Query; each Load(query) replaces it.
		/// </summary>
		private WidgetQuoteWizardItemsQuery esquery;
		[NonSerialized] private esStrings esstrings;
		
		#endregion			

        #region Updated Properties
               
		/// <summary>
		/// Cached related WidgetQuoteWizard for IdWidgetQuoteWizard; that property's setter clears
		/// it when the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal WidgetQuoteWizard _UpToWidgetQuoteWizardByIdWidgetQuoteWizard;
		#endregion

    }
}
