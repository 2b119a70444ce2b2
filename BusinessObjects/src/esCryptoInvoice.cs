/*
 * Defines an abstract EntitySpaces entity for one row of the CryptoInvoice table, with typed
 * properties over its columns and a nested esStrings wrapper that reads and writes the same
 * columns as text. A connection name is picked from DataAccess.SessionData using a database group,
 * and ForceDataBaseGroup can change that group later. Rows are loaded by primary key either
 * through a CryptoInvoiceQuery or through a stored procedure. Each load through
 * Load(CryptoInvoiceQuery) is timed and logged. SetProperty routes string values through esStrings
 * for parsing and routes typed values to the typed setters, falling back to raw column access for
 * names that are not mapped properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCryptoInvoice : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName; stays 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esCryptoInvoice()
		{
			// Field initializers run before this body, so the group passed here is always 0; a
			// different group needs a later ForceDataBaseGroup call.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CryptoInvoice", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and recomputes the entity's connection name at once. A
		/// CryptoInvoiceQuery already created by the Query property copied the old name when it was
		/// built and is not updated here, so call this before reading Query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "CryptoInvoice", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// Fetches the raw value from the base entity and returns whatever
			// GlobalMetadata.GetColumnCheck gives back for that value and column name.
			return GlobalMetadata.GetColumnCheck((object)base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the connection's configured access type: DynamicSQL builds a
		/// query, and any other type runs the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idCryptoInvoice)
		{
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCryptoInvoice);
			else
				return LoadByPrimaryKeyStoredProcedure(idCryptoInvoice);
		}
		
		/// <summary>
		/// Same dispatch as the overload above, but the caller chooses the path instead of the
		/// connection setting deciding it.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idCryptoInvoice)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCryptoInvoice);
			else
				return LoadByPrimaryKeyStoredProcedure(idCryptoInvoice);
		}
		
		/// <summary>
		/// Builds a fresh query, sets its group to the entity's current group and calls ReadWriteDb
		/// before the connection name is read. The entity then takes that name, so both use the
		/// same connection name for this load.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idCryptoInvoice)
		{
			CryptoInvoiceQuery query = new CryptoInvoiceQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdCryptoInvoice == idCryptoInvoice);
			// Resolves to Load(CryptoInvoiceQuery) below, which keeps this query as the entity's
			// Query and logs timing.
			return this.Load(query);
		}
		
		/// <summary>
		/// Runs the procedure named by es.spLoadByPrimaryKey with a single parameter named
		/// IdCryptoInvoice. Unlike the dynamic path, it does not recompute the connection name or
		/// apply forceDatabaseGroup.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idCryptoInvoice)
		{	
			esParameters parms = new esParameters();
			parms.Add("IdCryptoInvoice",idCryptoInvoice);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		/// <summary>
		/// Applies each key through SetProperty in enumeration order. Keys must be strings or the
		/// foreach cast throws. An unknown name throws from SetProperty and stops the loop, while
		/// values already applied stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{   
   			foreach (string propertyName in values.Keys)
   			{
				this.SetProperty(propertyName, values[propertyName]);
			}     
		}
		
        public override void SetProperty(string name, object value)
        {
            // Names found as mapped properties go through the switches below. Other names fall to
            // raw column access, or throw if the entity has no such column.
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
            // Null and string values are parsed by the esStrings setters. For example,
            // SetProperty("IdClient", "42") stores 42. SetProperty("IdClient", null) stores null,
            // while null for a non-nullable column such as InvoiceId is ignored.
            if (value == null || value is System.String)
            {
            switch (name)
            {
				case "IdCryptoInvoice": this.str.IdCryptoInvoice = (string)value; break;							
				case "IdClient": this.str.IdClient = (string)value; break;							
				case "InvoiceId": this.str.InvoiceId = (string)value; break;							
				case "InvoiceType": this.str.InvoiceType = (string)value; break;							
				case "CryptoCode": this.str.CryptoCode = (string)value; break;							
				case "CryptoCreatedDate": this.str.CryptoCreatedDate = (string)value; break;							
				case "CryptoInvoiceNumber": this.str.CryptoInvoiceNumber = (string)value; break;							
				case "CryptoFiatAmount": this.str.CryptoFiatAmount = (string)value; break;							
				case "CryptoAmount": this.str.CryptoAmount = (string)value; break;							
				case "CryptoExchangeRate": this.str.CryptoExchangeRate = (string)value; break;							
				case "CryptoPaidAmount": this.str.CryptoPaidAmount = (string)value; break;							
				case "CryptoConfirmationCount": this.str.CryptoConfirmationCount = (string)value; break;							
				case "CryptoLastCallback": this.str.CryptoLastCallback = (string)value; break;						
				default: break; 
            }
            }
            else
            {
            // Typed path. A value is assigned only when its boxed type matches exactly. A boxed
            // Int32 such as the literal 5 is not an Int64, so SetProperty("IdClient", 5) assigns
            // nothing. OnPropertyChanged is raised in every case, whether or not the value was
            // assigned. CryptoCode, CryptoInvoiceNumber and CryptoLastCallback have no case here,
            // so non-string values for them are dropped without error.
            switch (name)
            {
				case "IdCryptoInvoice":
					if (value is System.Int64)
						this.IdCryptoInvoice = (System.Int64)value;
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.IdCryptoInvoice);
					break;
				case "IdClient":
					if (value is System.Int64)
						this.IdClient = (System.Int64?)value;
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.IdClient);
					break;
				case "InvoiceId":
					if (value is System.Int64)
						this.InvoiceId = (System.Int64)value;
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.InvoiceId);
					break;
				case "InvoiceType":
					if (value is System.Int64)
						this.InvoiceType = (System.Int64)value;
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.InvoiceType);
					break;
				case "CryptoCreatedDate":
					if (value is System.DateTime)
						this.CryptoCreatedDate = (System.DateTime)value;
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoCreatedDate);
					break;
				case "CryptoFiatAmount":
					if (value is System.Decimal)
						this.CryptoFiatAmount = (System.Decimal)value;
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoFiatAmount);
					break;
				case "CryptoAmount":
					if (value is System.Decimal)
						this.CryptoAmount = (System.Decimal)value;
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoAmount);
					break;
				case "CryptoExchangeRate":
					if (value is System.Decimal)
						this.CryptoExchangeRate = (System.Decimal)value;
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoExchangeRate);
					break;
				case "CryptoPaidAmount":
					if (value is System.Decimal)
						this.CryptoPaidAmount = (System.Decimal?)value;
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoPaidAmount);
					break;
				case "CryptoConfirmationCount":
					if (value is System.Int32)
						this.CryptoConfirmationCount = (System.Int32?)value;
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoConfirmationCount);
					break;
				default: break;
            }
            }
            }
            else if (this.ContainsColumn(name))
            	this.SetColumn(name, value);
            else throw new Exception("SetProperty Error: '" + name + "' not found");
        }
        
		/// <summary>
		/// Maps to CryptoInvoice.IdCryptoInvoice
		/// </summary>
		virtual public System.Int64 IdCryptoInvoice
		{
			get
			{
				// Nullable.Value throws InvalidOperationException if the base getter returns null
				// for this column. The non-nullable getters below that call .Value share this
				// behaviour.
				return base.GetSystemInt64(CryptoInvoiceMetadata.ColumnNames.IdCryptoInvoice).Value;
			}
			set
			{
				// The change event fires only when the base setter reports true. All other typed
				// setters follow the same pattern.
				if(base.SetSystemInt64(CryptoInvoiceMetadata.ColumnNames.IdCryptoInvoice, value))
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.IdCryptoInvoice);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(CryptoInvoiceMetadata.ColumnNames.IdClient);
			}
			set
			{
				if(base.SetSystemInt64(CryptoInvoiceMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.IdClient);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.InvoiceId
		/// </summary>
		virtual public System.Int64 InvoiceId
		{
			get
			{
				return base.GetSystemInt64(CryptoInvoiceMetadata.ColumnNames.InvoiceId).Value;
			}
			set
			{
				if(base.SetSystemInt64(CryptoInvoiceMetadata.ColumnNames.InvoiceId, value))
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.InvoiceId);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.InvoiceType
		/// </summary>
		virtual public System.Int64 InvoiceType
		{
			get
			{
				return base.GetSystemInt64(CryptoInvoiceMetadata.ColumnNames.InvoiceType).Value;
			}
			set
			{
				if(base.SetSystemInt64(CryptoInvoiceMetadata.ColumnNames.InvoiceType, value))
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.InvoiceType);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoCode
		/// </summary>
		virtual public System.String CryptoCode
		{
			get
			{
				// A null column reads as string.Empty. Callers cannot tell null from an empty
				// string through this getter.
				if(base.GetSystemString(CryptoInvoiceMetadata.ColumnNames.CryptoCode) == null)
					return string.Empty;
				return base.GetSystemString(CryptoInvoiceMetadata.ColumnNames.CryptoCode);
			}
			set
			{
				// Cuts the value to the column's CharacterMaxLength when that length is positive.
				// For example, with a length of 10, a 12-character value keeps its first 10
				// characters. A length of 0 or less leaves the value uncut.
				esColumnMetadata col = Meta.Columns.FindByPropertyName(CryptoInvoiceMetadata.PropertyNames.CryptoCode);
				if(col != null)
				{
					int l = (int)col.CharacterMaxLength;
					if(value != null && value.Length > l && l > 0)
						value = value.Substring(0, l);
				}
				if(base.SetSystemString(CryptoInvoiceMetadata.ColumnNames.CryptoCode, value))
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoCode);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoCreatedDate
		/// </summary>
		virtual public System.DateTime CryptoCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(CryptoInvoiceMetadata.ColumnNames.CryptoCreatedDate).Value;
				// The stored SqlDateTime minimum is mapped back to DateTime.MinValue. Writing
				// DateTime.MinValue therefore stores the SQL minimum but reads back as
				// DateTime.MinValue.
				return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			set
			{
				// Values earlier than the earliest SqlDateTime are raised to that minimum before
				// storing.
				if(value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(CryptoInvoiceMetadata.ColumnNames.CryptoCreatedDate, value))
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoCreatedDate);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoInvoiceNumber
		/// </summary>
		virtual public System.String CryptoInvoiceNumber
		{
			get
			{
				if(base.GetSystemString(CryptoInvoiceMetadata.ColumnNames.CryptoInvoiceNumber) == null)
					return string.Empty;
				return base.GetSystemString(CryptoInvoiceMetadata.ColumnNames.CryptoInvoiceNumber);
			}
			set
			{
				// Same truncation to CharacterMaxLength as CryptoCode.
				esColumnMetadata col = Meta.Columns.FindByPropertyName(CryptoInvoiceMetadata.PropertyNames.CryptoInvoiceNumber);
				if(col != null)
				{
					int l = (int)col.CharacterMaxLength;
					if(value != null && value.Length > l && l > 0)
						value = value.Substring(0, l);
				}
				if(base.SetSystemString(CryptoInvoiceMetadata.ColumnNames.CryptoInvoiceNumber, value))
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoInvoiceNumber);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoFiatAmount
		/// </summary>
		virtual public System.Decimal CryptoFiatAmount
		{
			get
			{
				return base.GetSystemDecimal(CryptoInvoiceMetadata.ColumnNames.CryptoFiatAmount).Value;
			}
			set
			{
				if(base.SetSystemDecimal(CryptoInvoiceMetadata.ColumnNames.CryptoFiatAmount, value))
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoFiatAmount);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoAmount
		/// </summary>
		virtual public System.Decimal CryptoAmount
		{
			get
			{
				return base.GetSystemDecimal(CryptoInvoiceMetadata.ColumnNames.CryptoAmount).Value;
			}
			set
			{
				if(base.SetSystemDecimal(CryptoInvoiceMetadata.ColumnNames.CryptoAmount, value))
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoAmount);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoExchangeRate
		/// </summary>
		virtual public System.Decimal CryptoExchangeRate
		{
			get
			{
				return base.GetSystemDecimal(CryptoInvoiceMetadata.ColumnNames.CryptoExchangeRate).Value;
			}
			set
			{
				if(base.SetSystemDecimal(CryptoInvoiceMetadata.ColumnNames.CryptoExchangeRate, value))
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoExchangeRate);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoPaidAmount
		/// </summary>
		virtual public System.Decimal? CryptoPaidAmount
		{
			get
			{
				return base.GetSystemDecimal(CryptoInvoiceMetadata.ColumnNames.CryptoPaidAmount);
			}
			set
			{
				if(base.SetSystemDecimal(CryptoInvoiceMetadata.ColumnNames.CryptoPaidAmount, value))
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoPaidAmount);
			}
		}
		
		/// <summary>
		/// Maps to CryptoInvoice.CryptoConfirmationCount
		/// </summary>
		virtual public System.Int32? CryptoConfirmationCount
		{
			get
			{
				return base.GetSystemInt32(CryptoInvoiceMetadata.ColumnNames.CryptoConfirmationCount);
			}
			set
			{
				if(base.SetSystemInt32(CryptoInvoiceMetadata.ColumnNames.CryptoConfirmationCount, value))
					OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoConfirmationCount);
			}
		}

        /// <summary>
        /// Maps to CryptoInvoice.CryptoLastCallback
        /// </summary>
        virtual public string CryptoLastCallbackOrDefaultValue(string defaultValue)
        {
            if (base.GetSystemString(CryptoInvoiceMetadata.ColumnNames.CryptoLastCallback) == null)
                return defaultValue;
            return CryptoLastCallback;
        }
		
        virtual public System.Boolean CryptoLastCallbackIsNull
        {
            get
            {
                // Tests the raw base value, because the CryptoLastCallback getter turns null into
                // string.Empty.
                return (base.GetSystemString(CryptoInvoiceMetadata.ColumnNames.CryptoLastCallback) == null);
            }
        }
		
        virtual public System.String CryptoLastCallback
        {
            get
            {
                if(base.GetSystemString(CryptoInvoiceMetadata.ColumnNames.CryptoLastCallback) == null)
					return string.Empty;
				return base.GetSystemString(CryptoInvoiceMetadata.ColumnNames.CryptoLastCallback);
            }
            set
            {
            // Same truncation to CharacterMaxLength as the other string columns.
            esColumnMetadata col = Meta.Columns.FindByPropertyName(CryptoInvoiceMetadata.PropertyNames.CryptoLastCallback);
            if(col != null)
            {
    		    int l = (int)col.CharacterMaxLength;
    		    if(value != null && value.Length > l && l > 0)
    		        value = value.Substring(0, l);
            }
            	if(base.SetSystemString(CryptoInvoiceMetadata.ColumnNames.CryptoLastCallback, value))
            		OnPropertyChanged(CryptoInvoiceMetadata.PropertyNames.CryptoLastCallback);
            }
        }
		
		/// <summary>
		/// Creates the string wrapper on first use and reuses it afterwards. esstrings is not
		/// serialized, so after deserialization it is rebuilt on the next access.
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
		
		#region esStrings
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esCryptoInvoice entity)
			{
				this.entity = entity;
			}
			
			public System.String IdCryptoInvoice
			{
				get 
				{ 
					// The entity property is non-nullable, so data is never null and this never
					// yields an empty string. The other getters that wrap a non-nullable property
					// behave the same.
					System.Int64? data = entity.IdCryptoInvoice;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					// Null or empty text is ignored because the column cannot hold null, so the
					// previous value stays. For example, setting "" leaves IdCryptoInvoice
					// unchanged.
					if (value != null && value.Length > 0)
						entity.IdCryptoInvoice = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get 
				{ 
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					// Nullable column, so null or empty text stores null instead of being ignored.
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String InvoiceId
			{
				get 
				{ 
					System.Int64? data = entity.InvoiceId;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					if (value != null && value.Length > 0)
						entity.InvoiceId = System.Convert.ToInt64(value);
				}
			}
			
			public System.String InvoiceType
			{
				get 
				{ 
					System.Int64? data = entity.InvoiceType;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					if (value != null && value.Length > 0)
						entity.InvoiceType = System.Convert.ToInt64(value);
				}
			}
			
			public System.String CryptoCode
			{
				get 
				{ 
					// The entity getter already returns string.Empty for null, so this null check
					// never matches.
					System.String data = entity.CryptoCode;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					if (value == null || value.Length == 0)
						entity.CryptoCode = null;
					else
						entity.CryptoCode = System.Convert.ToString(value);
				}
			}
			
			public System.String CryptoCreatedDate
			{
				get 
				{ 
					System.DateTime? data = entity.CryptoCreatedDate;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					// Convert.ToDateTime parses with the current culture. The parsed date then
					// passes through the entity setter, which raises it to the SQL minimum if it
					// is earlier.
					if (value != null && value.Length > 0)
						entity.CryptoCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String CryptoInvoiceNumber
			{
				get 
				{ 
					System.String data = entity.CryptoInvoiceNumber;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					if (value == null || value.Length == 0)
						entity.CryptoInvoiceNumber = null;
					else
						entity.CryptoInvoiceNumber = System.Convert.ToString(value);
				}
			}
			
			public System.String CryptoFiatAmount
			{
				get 
				{ 
					System.Decimal? data = entity.CryptoFiatAmount;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					// Convert.ToDecimal uses the current culture, so the decimal separator
					// expected depends on the thread's culture. For example, "1.5" can fail or
					// parse differently under a culture that uses a comma.
					if (value != null && value.Length > 0)
						entity.CryptoFiatAmount = Convert.ToDecimal(value);
				}
			}
			
			public System.String CryptoAmount
			{
				get 
				{ 
					System.Decimal? data = entity.CryptoAmount;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					if (value != null && value.Length > 0)
						entity.CryptoAmount = Convert.ToDecimal(value);
				}
			}
			
			public System.String CryptoExchangeRate
			{
				get 
				{ 
					System.Decimal? data = entity.CryptoExchangeRate;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					if (value != null && value.Length > 0)
						entity.CryptoExchangeRate = Convert.ToDecimal(value);
				}
			}
			
			public System.String CryptoPaidAmount
			{
				get 
				{ 
					System.Decimal? data = entity.CryptoPaidAmount;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					if (value == null || value.Length == 0)
						entity.CryptoPaidAmount = null;
					else
						entity.CryptoPaidAmount = Convert.ToDecimal(value);
				}
			}
			
			public System.String CryptoConfirmationCount
			{
				get 
				{ 
					System.Int32? data = entity.CryptoConfirmationCount;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					// Null or empty text stores null. Other text must parse as Int32 or Convert
					// throws.
					if (value == null || value.Length == 0)
						entity.CryptoConfirmationCount = null;
					else
						entity.CryptoConfirmationCount = Convert.ToInt32(value);
				}
			}
			
			public System.String CryptoLastCallback
			{
				get 
				{ 
					System.String data = entity.CryptoLastCallback;
					return data == null ? string.Empty : data.ToString();
				}
				set 
				{ 	
					// Null or empty text stores null. Other text goes through the entity setter,
					// which truncates it to the column length.
					if (value == null || value.Length == 0)
						entity.CryptoLastCallback = null;
					else
						entity.CryptoLastCallback = System.Convert.ToString(value);
				}
			}			
			/// <summary>
			/// The entity this wrapper reads and writes. It is set once in the constructor.
			/// </summary>
			private esCryptoInvoice entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;
		
		/// <summary>
		/// Metadata used by SetProperty and the string setters for property lookups and
		/// CharacterMaxLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return CryptoInvoiceMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Backing field for Query. Load(CryptoInvoiceQuery) replaces it with the query it was
		/// given.
		/// </summary>
		private CryptoInvoiceQuery query;
		public CryptoInvoiceQuery Query
		{
			get
			{
				// Created lazily with the entity's connection name at that moment and wired
				// through InitQuery. Later changes to the entity's name do not reach an existing
				// query.
				if(query == null)
				{
					query = new CryptoInvoiceQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}

		public bool Load(CryptoInvoiceQuery query)
		{
			DateTime startLogTime = System.DateTime.UtcNow;
			// Stores the caller's query so Query returns it, and so the Load and LastQuery calls
			// below act on that same object.
			this.query = query;
			InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime stopLogTime = System.DateTime.UtcNow;
			// Logs the elapsed UTC interval as a single Load together with the last SQL text the
			// query ran. This logging runs after the load, whatever its boolean result.
			BusinessObjects.CryptoInvoice.LogDatabasePerformance(startLogTime, stopLogTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return val;
		}
		
		protected void InitQuery(CryptoInvoiceQuery query)
		{
			// Points the query's load callback at this entity's OnQueryLoaded. The entity's own
			// connection is given only when the query has none, so a query that already has a
			// connection keeps it.
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name. It returns 0 for an unknown name and otherwise returns
			// the column's CharacterMaxLength, the same value the string setters use for
			// truncation.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			return col == null ? 0 : (int)col.CharacterMaxLength;
		}
	}
}
