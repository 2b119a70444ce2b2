/*
 * Base entity for one QuoteLevy row. Its typed properties read and write columns through the
 * EntitySpaces get/set helpers and raise a change notification when the base setter returns true.
 * Loading by key uses either a dynamic query or the metadata's stored procedure, chosen by access
 * type, and both paths fill this entity. The nested esStrings view, reached through str, converts
 * each column to and from strings; SetProperty sends strings and nulls through it and other values
 * through the typed properties. The constructor asks for an SQL1 connection name in group 0, and
 * ForceDataBaseGroup replaces that name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esQuoteLevy : esEntity
	{
        /// <summary>
        /// Group used for each connection name this entity requests, including the query built by
        /// LoadByPrimaryKeyDynamic; it stays 0 until ForceDataBaseGroup is called.
        /// </summary>
        internal int forceDatabaseGroup = 0;
        public esQuoteLevy()
        {
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteLevy", "Constructor");
        }
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteLevy", "ForceDataBaseGroup");
        }
		/// <summary>
		/// Passes the raw column value and its name through GlobalMetadata.GetColumnCheck and
		/// returns the result.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		/// <summary>
		/// Picks the load path from this entity's connection access type.
		/// </summary>
		public virtual bool LoadByPrimaryKey(
		    System.Int64 idQuoteLevy)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idQuoteLevy);
            else
                return LoadByPrimaryKeyStoredProcedure(idQuoteLevy);			
		}
	
		/// <summary>
		/// Same choice as above, but the caller supplies the access type instead of the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey
		(
	        EntitySpaces.Interfaces.esSqlAccessType sqlAccessType,
            long idQuoteLevy
		)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idQuoteLevy);
            else
                return LoadByPrimaryKeyStoredProcedure(idQuoteLevy);			
		}
	
		/// <summary>
		/// Builds a query in the entity's database group on the SQL1 connection and copies that
		/// connection name onto the entity, so the entity and its query share one connection name
		/// before Load attaches the query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idQuoteLevy)
		{
			QuoteLevyQuery query = new QuoteLevyQuery();
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdQuoteLevy.Equal(idQuoteLevy));
			
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idQuoteLevy)
		{
			esParameters parms = new esParameters();
			parms.Add("IdQuoteLevy",idQuoteLevy);
	
			// Calls the load-by-key procedure named in the metadata with a single IdQuoteLevy
			// parameter.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);		
		}
		#region System.Object overrides
		
		/// <summary>
		/// Applies each entry in turn through SetProperty; an unknown name throws, and entries
		/// applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// Generic SetProperty that handles type checking, use Load() 
        /// or SetProperties() for better performance.
        /// </summary>
        /// <param name="name">The name of the property to set.</param>
        /// <param name="value">The value to set</param>
        public override void SetProperty(string name, object value)
        {
            // Finds the column by property name. A name missing from the metadata but present as a
            // column in the entity's data goes to SetColumn, and any other name throws.
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

            if (col != null)
            {
                // Null and string values go through the str converters, so SetProperty("IdQuote",
                // "") sets IdQuote to null, while SetProperty("IdQuoteLevy", "") leaves the key
                // unchanged.
                if (value == null || value is System.String)
                {
                    // Use the strongly typed property
                    switch (name)
                    {
						case "IdQuoteLevy": this.str.IdQuoteLevy = (string)value; break;
						case "IdQuote": this.str.IdQuote = (string)value; break;
						case "QuoteLevyStatus": this.str.QuoteLevyStatus = (string)value; break;
						case "QuoteLevyTitle": this.str.QuoteLevyTitle = (string)value; break;
						case "QuoteLevyCreatedIdUser": this.str.QuoteLevyCreatedIdUser = (string)value; break;
						case "QuoteLevyCreatedDate": this.str.QuoteLevyCreatedDate = (string)value; break;
						case "QuoteLevyValue": this.str.QuoteLevyValue = (string)value; break;
                        default: break;
                    }
                }
                else
                {

                    // Only non-null, non-string values reach this switch. A value of the wrong CLR
                    // type skips the assignment but still raises the change event. QuoteLevyTitle
                    // has no case here, so a non-string title is ignored.
                    switch (name)
                    {
						case "IdQuoteLevy":
						
							if (value == null || value is System.Int64)
								this.IdQuoteLevy = (System.Int64)value;
							
							OnPropertyChanged("IdQuoteLevy");
							break;
						case "IdQuote":
						
							if (value == null || value is System.Int64)
								this.IdQuote = (System.Int64?)value;
							
							OnPropertyChanged("IdQuote");
							break;
						case "QuoteLevyStatus":
						
							if (value == null || value is System.Int32)
								this.QuoteLevyStatus = (System.Int32)value;
							
							OnPropertyChanged("QuoteLevyStatus");
							break;
						case "QuoteLevyCreatedIdUser":
						
							if (value == null || value is System.Int64)
								this.QuoteLevyCreatedIdUser = (System.Int64?)value;
							
							OnPropertyChanged("QuoteLevyCreatedIdUser");
							break;
						case "QuoteLevyCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.QuoteLevyCreatedDate = (System.DateTime)value;
							
							OnPropertyChanged("QuoteLevyCreatedDate");
							break;
						case "QuoteLevyValue":
						
							if (value == null || value is System.Decimal)
								this.QuoteLevyValue = (System.Decimal)value;
							
							OnPropertyChanged("QuoteLevyValue");
							break;
                        default: break;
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
		/// Cached query that the Query property reuses and that Load(QuoteLevyQuery) replaces.
		/// </summary>
		private QuoteLevyQuery query;

		/// <summary>
		/// Not serialized; the str getter recreates it on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#region UpToQuoteByIdQuote - FK_QuoteLevy_Quote

		/// <summary>
		/// Cached related Quote; the IdQuote setter clears it whenever the key value changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Quote _UpToQuoteByIdQuote;

		#endregion

        #region Int64 IdQuoteLevy

        public virtual System.Int64 IdQuoteLevy
        {
            get
            {
                // .Value throws InvalidOperationException when the column holds null.
                return base.GetSystemInt64(QuoteLevyMetadata.ColumnNames.IdQuoteLevy).Value;
            }

            set
            {
                if (base.SetSystemInt64(QuoteLevyMetadata.ColumnNames.IdQuoteLevy, value))
                    this.OnPropertyChanged("IdQuoteLevy");
            }
        }

        #endregion

        #region Nullable<Int64> IdQuote

        public virtual System.Int64? IdQuote
        {
            get
            {
                return base.GetSystemInt64(QuoteLevyMetadata.ColumnNames.IdQuote);
            }

            set
            {
			    // The cached Quote is cleared before the notifications, so listeners of
			    // UpToQuoteByIdQuote react to the new key.
			    if(base.SetSystemInt64(QuoteLevyMetadata.ColumnNames.IdQuote, value))
				{
					this._UpToQuoteByIdQuote = null;
					this.OnPropertyChanged("UpToQuoteByIdQuote");
					this.OnPropertyChanged("IdQuote");
				}
            }
        }

        #endregion

        #region Int32 QuoteLevyStatus

        public virtual System.Int32 QuoteLevyStatus
        {
            get
            {
                return base.GetSystemInt32(QuoteLevyMetadata.ColumnNames.QuoteLevyStatus).Value;
            }

            set
            {
                if (base.SetSystemInt32(QuoteLevyMetadata.ColumnNames.QuoteLevyStatus, value))
                    this.OnPropertyChanged("QuoteLevyStatus");
            }
        }

        #endregion

        #region String QuoteLevyTitle

        public virtual System.String QuoteLevyTitle
        {
            get
            {
                // A null column reads as an empty string, so this property cannot tell null from
                // empty.
                return base.GetSystemString(QuoteLevyMetadata.ColumnNames.QuoteLevyTitle) == null ? String.Empty : base.GetSystemString(QuoteLevyMetadata.ColumnNames.QuoteLevyTitle);
            }

            set
            {
				// Cuts the value to the column's CharacterMaxLength before storing it; with a
				// limit of 50, a 60-character title keeps its first 50 characters. A limit of 0 or
				// a missing column leaves the value as given.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName(QuoteLevyMetadata.PropertyNames.QuoteLevyTitle);
				if (column != null)
                {
					int columnLen = (int)column.CharacterMaxLength;
					if (value != null && value.Length > columnLen && columnLen > 0) 
					{ 
						value = value.Substring(0, columnLen); 
					}
				}
                if (base.SetSystemString(QuoteLevyMetadata.ColumnNames.QuoteLevyTitle, value))
                    this.OnPropertyChanged("QuoteLevyTitle");
            }
        }

        #endregion

        #region Nullable<Int64> QuoteLevyCreatedIdUser

        public virtual System.Int64? QuoteLevyCreatedIdUser
        {
            get
            {
                return base.GetSystemInt64(QuoteLevyMetadata.ColumnNames.QuoteLevyCreatedIdUser);
            }

            set
            {
                if (base.SetSystemInt64(QuoteLevyMetadata.ColumnNames.QuoteLevyCreatedIdUser, value))
                    this.OnPropertyChanged("QuoteLevyCreatedIdUser");
            }
        }

        #endregion

        #region DateTime QuoteLevyCreatedDate

        public virtual System.DateTime QuoteLevyCreatedDate
        {
            get
            {
                // Reads the SQL Server minimum date (1753-01-01) back as DateTime.MinValue, which
                // pairs with the setter's clamp; .Value throws if the column is null.
                return base.GetSystemDateTime(QuoteLevyMetadata.ColumnNames.QuoteLevyCreatedDate).Value == SqlDateTime.MinValue.Value ? DateTime.MinValue : base.GetSystemDateTime(QuoteLevyMetadata.ColumnNames.QuoteLevyCreatedDate).Value;
            }

            set
            {
                // Dates before the SQL Server minimum are raised to it, so assigning
                // DateTime.MinValue stores 1753-01-01 and the getter then returns
                // DateTime.MinValue again.
                if(DateTime.Compare(value, SqlDateTime.MinValue.Value) < 0) value = SqlDateTime.MinValue.Value;
                if (base.SetSystemDateTime(QuoteLevyMetadata.ColumnNames.QuoteLevyCreatedDate, value))
                    this.OnPropertyChanged("QuoteLevyCreatedDate");
            }
        }

        #endregion

        #region Decimal QuoteLevyValue

        public virtual System.Decimal QuoteLevyValue
        {
            get
            {
                // .Value throws when the column holds null.
                return base.GetSystemDecimal(QuoteLevyMetadata.ColumnNames.QuoteLevyValue).Value;
            }

            set
            {
                if (base.SetSystemDecimal(QuoteLevyMetadata.ColumnNames.QuoteLevyValue, value))
                    this.OnPropertyChanged("QuoteLevyValue");
            }
        }

        #endregion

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

		#region String Properties

		/// <summary>
		/// String view over the entity's columns. Getters return an empty string for null, and
		/// setters parse with Convert, which throws FormatException on text that does not parse.
		/// For IdQuote, QuoteLevyTitle and QuoteLevyCreatedIdUser, a null or empty string stores
		/// null; for the other columns it leaves the value unchanged.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esQuoteLevy entity)
			{
				this.entity = entity;
			}
				
			private esQuoteLevy entity;

			public System.String IdQuoteLevy
			{
				get
				{
					System.Int64? data = entity.IdQuoteLevy;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
                    if(value != null && value.Length > 0)
                    {
					    entity.IdQuoteLevy = Convert.ToInt64(value);
                    }	
				}
			}
				
			public System.String IdQuote
			{
				get
				{
					System.Int64? data = entity.IdQuote;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
			
						if(value == null || value.Length == 0)
						{
							entity.IdQuote = null;
						}	
						else 
						{
							entity.IdQuote = Convert.ToInt64(value);
						}	
				}
			}
				
			public System.String QuoteLevyStatus
			{
				get
				{
					System.Int32? data = entity.QuoteLevyStatus;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
                    if(value != null && value.Length > 0)
                    {
					    entity.QuoteLevyStatus = Convert.ToInt32(value);
                    }	
				}
			}
				
			public System.String QuoteLevyTitle
			{
				get
				{
					System.String data = entity.QuoteLevyTitle;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
				
						if (value == null || value.Length == 0)
						{
							entity.QuoteLevyTitle = null;
						}
						else 
						{
							entity.QuoteLevyTitle = Convert.ToString(value);
						}
				}
			}
				
			public System.String QuoteLevyCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.QuoteLevyCreatedIdUser;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
			
						if(value == null || value.Length == 0)
						{
							entity.QuoteLevyCreatedIdUser = null;
						}	
						else 
						{
							entity.QuoteLevyCreatedIdUser = Convert.ToInt64(value);
						}	
				}
			}
				
			public System.String QuoteLevyCreatedDate
			{
				get
				{
					System.DateTime? data = entity.QuoteLevyCreatedDate;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
                    if(value != null && value.Length > 0)
                    {
					    // Convert.ToDateTime parses with the current culture, so the accepted date
					    // format depends on the thread's settings; the decimal setter below
					    // behaves the same way.
					    entity.QuoteLevyCreatedDate = Convert.ToDateTime(value);
                    }	
				}
			}
				
			public System.String QuoteLevyValue
			{
				get
				{
					System.Decimal? data = entity.QuoteLevyValue;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
                    if(value != null && value.Length > 0)
                    {
					    entity.QuoteLevyValue = Convert.ToDecimal(value);
                    }	
				}
			}
		}
		
		#endregion
		protected override IMetadata Meta
		{
			get { return QuoteLevyMetadata.Meta(); }
		}
		
		/// <summary>
		/// Created on first use with the entity's connection name and wired up by InitQuery; later
		/// calls return the same query.
		/// </summary>
		public QuoteLevyQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new QuoteLevyQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
			
				return this.query; 
			}
		}
		
		/// <summary>
		/// Makes the given query the entity's query, so the Query property returns it instead of
		/// building a new one. The timing is logged with a fixed count of 1.
		/// </summary>
		public bool Load(QuoteLevyQuery query)
		{
			System.DateTime time1 = System.DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool result = this.Query.Load();
			System.DateTime time2 = System.DateTime.UtcNow;
            QuoteLevy.LogDatabasePerformance(time1, time2, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return result;
		}
		
		protected void InitQuery(QuoteLevyQuery query)
		{
			// OnQueryLoaded receives the loaded data so that it lands in this entity; a query
			// without its own connection takes the entity's.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Returns the character limit for a property name, or 0 when the name is not in the
		/// metadata.
		/// </summary>
		public int GetColumnLength(string columnName) 
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if (column != null) 
			{
				return (int)column.CharacterMaxLength;
			}

			return 0;
		}

	}
}
