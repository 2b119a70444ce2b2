/*
 * Maps one row of the StockServiceItem table onto an EntitySpaces entity, exposing each column as
 * a typed property that is stored through the esEntity base getters and setters. The connection
 * name comes from SessionData using forceDatabaseGroup, once at construction and again in
 * ForceDataBaseGroup. LoadByPrimaryKey then reads one row, either through a dynamic query built on
 * that group or through the entity's primary-key stored procedure. SetProperty routes name/value
 * pairs to the typed properties and sends null and text values through the nested esStrings
 * wrapper, which parses text into each column's type. String setters cut values to the length in
 * the column metadata, and each typed property setter raises OnPropertyChanged only when the base
 * setter returns true. Load and the Query accessor share one cached query object, which InitQuery
 * wires to the entity, and Load logs how long each query took.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;
        
namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'StockServiceItem' table
	/// </summary>

	[Serializable]
	abstract public class esStockServiceItem : esEntity
	{
		/// <summary>
		/// Database group number passed to SessionData.GetSqlConnName and to the queries built by
		/// LoadByPrimaryKeyDynamic. It keeps the int default of 0 until ForceDataBaseGroup assigns
		/// it; it is internal, so other types in the assembly can read it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		/// <summary>
		/// The name is resolved in the constructor body while forceDatabaseGroup still holds 0, so
		/// a new entity starts on the connection SessionData returns for group 0 until
		/// ForceDataBaseGroup picks another. The last two arguments give GetSqlConnName a table
		/// name and a caller label.
		/// </summary>
		public esStockServiceItem()
		{			
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "StockServiceItem", "Constructor");
		}
		
		/// <summary>
		/// Stores the group first and then resolves the connection name again, so this entity and
		/// any query later built by LoadByPrimaryKeyDynamic both use the new group. It does not
		/// reload a row the entity already holds.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "StockServiceItem", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Reads the column through the base esEntity and passes the raw value, with the column
		/// name, to GlobalMetadata.GetColumnCheck. Whatever GetColumnCheck returns is what the
		/// caller gets.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Picks the loading path from the access type set on the entity's own connection.
		/// DynamicSQL builds a query; any other value runs the primary-key stored procedure. The
		/// bool from Load is returned unchanged.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idStockServiceItem)
        {
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
            	return LoadByPrimaryKeyDynamic(idStockServiceItem);
			else 
				return LoadByPrimaryKeyStoredProcedure(idStockServiceItem);
        }

		/// <summary>
		/// Same dispatch as the overload above, except the caller names the access type, so the
		/// connection's own setting is ignored for this one call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idStockServiceItem)
        {
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
            	return LoadByPrimaryKeyDynamic(idStockServiceItem);
			else 
				return LoadByPrimaryKeyStoredProcedure(idStockServiceItem);
        }

        /// <summary>
        /// Loads by key through Load(StockServiceItemQuery), so this path is timed and logged,
        /// unlike the stored-procedure path.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(long idStockServiceItem)
        {
            StockServiceItemQuery query = new StockServiceItemQuery();
			// The group has to be applied before ReadWriteDb and before the name is copied back,
			// so that the query settles its connection for this entity's group rather than for
			// group 0.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
            // The name is copied back only after both calls, so the entity and the query agree on
            // the connection before the row is read.
            es.Connection.Name = query.es2.Connection.Name;
            // The == here builds a comparison expression for the query, not a bool. With an id of
            // 42, the query selects the row whose key column equals 42.
            query.Where(query.IdStockServiceItem == idStockServiceItem);
            return Load(query);
        }
       
        private bool LoadByPrimaryKeyStoredProcedure(long idStockServiceItem)
        {
            esParameters parms = new esParameters();
            parms.Add("IdStockServiceItem",idStockServiceItem);
            // Runs the procedure named by es.spLoadByPrimaryKey on the entity's current
            // connection, with one parameter whose name must match the procedure's key parameter.
            // forceDatabaseGroup is not applied again on this path, so the entity uses whatever
            // name it already holds.
            return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
       }
		
		/// <summary>
		/// Calls SetProperty for each key, in the dictionary's enumeration order. Each key must be
		/// a string, because foreach casts every key to string. An unknown name throws partway
		/// through, and the properties set before it stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Routes a value by name in three tiers. A name found in the table metadata sets the typed
		/// property; a name present only as a column on the entity goes to SetColumn; anything else
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null) // Property is already mapped and is thus scalar
			{
				// Null and text values go through the esStrings wrapper, which parses text into
				// the column's type. For example, SetProperty("StockCaseLength", "12.5") reaches
				// str.StockCaseLength, which stores 12.5m. A null clears a nullable column and
				// leaves a non-nullable one such as IdStockServiceItem unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// Each case forwards to the esStrings property of the same name. Text
						// columns land here directly, and numeric and date columns are parsed by
						// their wrapper setters.
						case "IdStockServiceItem": this.str.IdStockServiceItem = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "StockServiceItemCreatedDate": this.str.StockServiceItemCreatedDate = (string)value; break;
						case "StockServiceItemCreatedIdUser": this.str.StockServiceItemCreatedIdUser = (string)value; break;
						case "StockItemWeightUom": this.str.StockItemWeightUom = (string)value; break;
						case "StockItemLengthUom": this.str.StockItemLengthUom = (string)value; break;
						case "StockServiceName": this.str.StockServiceName = (string)value; break;
						case "StockServiceDescription": this.str.StockServiceDescription = (string)value; break;
						case "StockServiceItemStatus": this.str.StockServiceItemStatus = (string)value; break;
						case "StockServiceCode": this.str.StockServiceCode = (string)value; break;
						case "CustomerIdClient": this.str.CustomerIdClient = (string)value; break;
						case "StockItemBrand": this.str.StockItemBrand = (string)value; break;
						case "StockItemYearOfManufacture": this.str.StockItemYearOfManufacture = (string)value; break;
						case "StockCaseLength": this.str.StockCaseLength = (string)value; break;
						case "StockCaseWidth": this.str.StockCaseWidth = (string)value; break;
						case "StockCaseHeight": this.str.StockCaseHeight = (string)value; break;
						case "StockCaseWeight": this.str.StockCaseWeight = (string)value; break;
						case "StockUnitsPerCase": this.str.StockUnitsPerCase = (string)value; break;
						case "StockUnitsTitle": this.str.StockUnitsTitle = (string)value; break;
						case "StockServiceType": this.str.StockServiceType = (string)value; break;
						case "StockCasePerBin": this.str.StockCasePerBin = (string)value; break;
						case "StockIdDangerousGoods": this.str.StockIdDangerousGoods = (string)value; break;
						case "StockItemSearchField": this.str.StockItemSearchField = (string)value; break;
						case "StockServiceItemCrc": this.str.StockServiceItemCrc = (string)value; break;
						case "StockServiceAlternateCode": this.str.StockServiceAlternateCode = (string)value; break;
						case "StockBinWidth": this.str.StockBinWidth = (string)value; break;
						case "StockBinHeight": this.str.StockBinHeight = (string)value; break;
						case "StockBinLength": this.str.StockBinLength = (string)value; break;
						case "StockBinWeight": this.str.StockBinWeight = (string)value; break;
						case "StockBinFreightDescription": this.str.StockBinFreightDescription = (string)value; break;
						case "StockCaseFreightDescription": this.str.StockCaseFreightDescription = (string)value; break;
						case "StockUnitFreightDescription": this.str.StockUnitFreightDescription = (string)value; break;
						case "StockPickBinSequence": this.str.StockPickBinSequence = (string)value; break;
						case "StockUnitBarcode": this.str.StockUnitBarcode = (string)value; break;
						case "StockCaseTitle": this.str.StockCaseTitle = (string)value; break;
						case "StockBinTitle": this.str.StockBinTitle = (string)value; break;
					}
				}
				else
				{
					// Typed values must be boxed as exactly the column's type.
					// SetProperty("IdClient", 5L) assigns 5, but a boxed Int32 5 fails the Int64
					// test and leaves IdClient as it was, although OnPropertyChanged still runs.
					// Text columns have no case here, so a non-string value for them takes no
					// action.
					switch (name)
					{
						case "IdStockServiceItem": 	
							
								if (value == null || value is System.Int64)
									IdStockServiceItem = (System.Int64)value;
								OnPropertyChanged("IdStockServiceItem");						
								break;
						case "IdClient": 	
							
								if (value == null || value is System.Int64)
									IdClient = (System.Nullable<System.Int64>)value;
								OnPropertyChanged("IdClient");						
								break;
						case "StockServiceItemCreatedDate": 	
							
								// A DateTime passes through the property setter, which raises any
								// value earlier than SqlDateTime.MinValue up to that minimum.
								if (value == null || value is System.DateTime)
									StockServiceItemCreatedDate = (System.DateTime)value;
								OnPropertyChanged("StockServiceItemCreatedDate");						
								break;
						case "StockServiceItemCreatedIdUser": 	
							
								if (value == null || value is System.Int64)
									StockServiceItemCreatedIdUser = (System.Nullable<System.Int64>)value;
								OnPropertyChanged("StockServiceItemCreatedIdUser");						
								break;
						case "StockServiceItemStatus": 	
							
								// StockServiceItemStatus is a non-nullable Int32, so only a boxed
								// int assigns it.
								if (value == null || value is System.Int32)
									StockServiceItemStatus = (System.Int32)value;
								OnPropertyChanged("StockServiceItemStatus");						
								break;
						case "CustomerIdClient": 	
							
								if (value == null || value is System.Int64)
									CustomerIdClient = (System.Nullable<System.Int64>)value;
								OnPropertyChanged("CustomerIdClient");						
								break;
						case "StockItemYearOfManufacture": 	
							
								if (value == null || value is System.Int32)
									StockItemYearOfManufacture = (System.Nullable<System.Int32>)value;
								OnPropertyChanged("StockItemYearOfManufacture");						
								break;
						case "StockCaseLength": 	
							
								// Decimal columns accept only a boxed decimal; a boxed double such
								// as 12.5 fails the test and leaves the column unchanged.
								if (value == null || value is System.Decimal)
									StockCaseLength = (System.Nullable<System.Decimal>)value;
								OnPropertyChanged("StockCaseLength");						
								break;
						case "StockCaseWidth": 	
							
								if (value == null || value is System.Decimal)
									StockCaseWidth = (System.Nullable<System.Decimal>)value;
								OnPropertyChanged("StockCaseWidth");						
								break;
						case "StockCaseHeight": 	
							
								if (value == null || value is System.Decimal)
									StockCaseHeight = (System.Nullable<System.Decimal>)value;
								OnPropertyChanged("StockCaseHeight");						
								break;
						case "StockCaseWeight": 	
							
								if (value == null || value is System.Decimal)
									StockCaseWeight = (System.Nullable<System.Decimal>)value;
								OnPropertyChanged("StockCaseWeight");						
								break;
						case "StockUnitsPerCase": 	
							
								if (value == null || value is System.Int32)
									StockUnitsPerCase = (System.Nullable<System.Int32>)value;
								OnPropertyChanged("StockUnitsPerCase");						
								break;
						case "StockServiceType": 	
							
								if (value == null || value is System.Int32)
									StockServiceType = (System.Nullable<System.Int32>)value;
								OnPropertyChanged("StockServiceType");						
								break;
						case "StockCasePerBin": 	
							
								if (value == null || value is System.Int32)
									StockCasePerBin = (System.Nullable<System.Int32>)value;
								OnPropertyChanged("StockCasePerBin");						
								break;
						case "StockIdDangerousGoods": 	
							
								if (value == null || value is System.Int64)
									StockIdDangerousGoods = (System.Nullable<System.Int64>)value;
								OnPropertyChanged("StockIdDangerousGoods");						
								break;
						case "StockBinWidth": 	
							
								if (value == null || value is System.Decimal)
									StockBinWidth = (System.Nullable<System.Decimal>)value;
								OnPropertyChanged("StockBinWidth");						
								break;
						case "StockBinHeight": 	
							
								if (value == null || value is System.Decimal)
									StockBinHeight = (System.Nullable<System.Decimal>)value;
								OnPropertyChanged("StockBinHeight");						
								break;
						case "StockBinLength": 	
							
								if (value == null || value is System.Decimal)
									StockBinLength = (System.Nullable<System.Decimal>)value;
								OnPropertyChanged("StockBinLength");						
								break;
						case "StockBinWeight": 	
							
								if (value == null || value is System.Decimal)
									StockBinWeight = (System.Nullable<System.Decimal>)value;
								OnPropertyChanged("StockBinWeight");						
								break;
						case "StockPickBinSequence": 	
							
								if (value == null || value is System.Int32)
									StockPickBinSequence = (System.Nullable<System.Int32>)value;
								OnPropertyChanged("StockPickBinSequence");						
								break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name that is not in the table metadata but is a column on the entity is handed
				// to SetColumn as is, with no type conversion here.
				this.SetColumn(name, value);
			}
			else
			{
				// Neither the metadata nor the entity's columns know the name, so the call fails
				// with a plain Exception that carries the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#region Public Properties

		/// <summary>
		/// Primary key column. The getter takes .Value of the base result, so if the base returns
		/// null, reading throws InvalidOperationException.
		/// </summary>
		public virtual System.Int64 IdStockServiceItem
		{
			get
			{
				return base.GetSystemInt64(StockServiceItemMetadata.ColumnNames.IdStockServiceItem).Value;
			}
			
			set
			{
				// The base setter's bool result gates the notification, so listeners hear only
				// about assignments the base reports as changes.
				if (base.SetSystemInt64(StockServiceItemMetadata.ColumnNames.IdStockServiceItem, value))
				{
					OnPropertyChanged("IdStockServiceItem");
				}
			}
		}		
		
		/// <summary>
		/// Nullable Int64 column. Null passes through the getter and the setter unchanged, so no
		/// .Value exception can occur here.
		/// </summary>
		public virtual System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(StockServiceItemMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if (base.SetSystemInt64(StockServiceItemMetadata.ColumnNames.IdClient, value))
				{
					OnPropertyChanged("IdClient");
				}
			}
		}		
		
		/// <summary>
		/// Bridges the .NET and SQL date ranges. The setter raises any value earlier than
		/// SqlDateTime.MinValue to that minimum, and the getter turns that minimum back into
		/// DateTime.MinValue. So DateTime.MinValue round-trips unchanged, while any other date
		/// before the SQL minimum also reads back as DateTime.MinValue.
		/// </summary>
		public virtual System.DateTime StockServiceItemCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(StockServiceItemMetadata.ColumnNames.StockServiceItemCreatedDate).Value;
				// As with the key column, .Value throws if the base returns null for this
				// non-nullable date.
				return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				System.DateTime orig = value;
			
				// Clamping acts on the local copy, so the stored value and the later notification
				// both refer to the adjusted date.
				if (orig < SqlDateTime.MinValue.Value)
				{
					orig = SqlDateTime.MinValue.Value;
				}
				
				if (base.SetSystemDateTime(StockServiceItemMetadata.ColumnNames.StockServiceItemCreatedDate, orig))
				{
					OnPropertyChanged("StockServiceItemCreatedDate");
				}
			}
		}		
		
		/// <summary>
		/// Nullable Int64 column, with the same pass-through of null as IdClient.
		/// </summary>
		public virtual System.Nullable<System.Int64> StockServiceItemCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(StockServiceItemMetadata.ColumnNames.StockServiceItemCreatedIdUser);
			}
			
			set
			{
				if (base.SetSystemInt64(StockServiceItemMetadata.ColumnNames.StockServiceItemCreatedIdUser, value))
				{
					OnPropertyChanged("StockServiceItemCreatedIdUser");
				}
			}
		}		
		
		/// <summary>
		/// Returns defaultValue only when the stored value is null; a stored empty string is
		/// returned as it is. For example, with null stored, StockItemWeightUomOrDefaultValue("kg")
		/// gives "kg", while the StockItemWeightUom property gives "".
		/// </summary>
		public virtual System.String StockItemWeightUomOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockItemWeightUom) == null)
			{
				return defaultValue;
			}
			return StockItemWeightUom;
		}
		
		/// <summary>
		/// Tests the raw base value. This is the only way to tell null from empty, because the
		/// typed getter returns String.Empty for both.
		/// </summary>
		public virtual bool StockItemWeightUomIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockItemWeightUom) == null;
			}
		}
		
		/// <summary>
		/// Text column whose getter never returns null: a stored null comes back as String.Empty.
		/// </summary>
		public virtual System.String StockItemWeightUom
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockItemWeightUom);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// GetColumnLength reads CharacterMaxLength from the metadata and returns 0 when
				// the column is not found, and any length of 0 or less skips truncation. With a
				// maximum of 10, "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ".
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockItemWeightUom);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					// Truncation is silent: the cut characters are dropped and no error is raised.
					value = value.Substring(0, maxLength);
				}
				
				// A null value skips the length check and is stored as null.
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockItemWeightUom, value))
				{
					OnPropertyChanged("StockItemWeightUom");
				}
			}
		}		
		
		/// <summary>
		/// Same null-only fallback as StockItemWeightUomOrDefaultValue, applied to the length unit
		/// column.
		/// </summary>
		public virtual System.String StockItemLengthUomOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockItemLengthUom) == null)
			{
				return defaultValue;
			}
			return StockItemLengthUom;
		}
		
		/// <summary>
		/// True only for a stored null; an empty string counts as not null.
		/// </summary>
		public virtual bool StockItemLengthUomIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockItemLengthUom) == null;
			}
		}
		
		/// <summary>
		/// Follows the same truncate-then-store rule as StockItemWeightUom, using this column's own
		/// metadata length.
		/// </summary>
		public virtual System.String StockItemLengthUom
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockItemLengthUom);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockItemLengthUom);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockItemLengthUom, value))
				{
					OnPropertyChanged("StockItemLengthUom");
				}
			}
		}		
		
		/// <summary>
		/// This column has no IsNull or OrDefaultValue companion, so through this property a stored
		/// null is indistinguishable from an empty string.
		/// </summary>
		public virtual System.String StockServiceName
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceName);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Uses the same truncation rule as the other text columns; the limit comes from
				// StockServiceName's metadata entry.
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockServiceName);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceName, value))
				{
					OnPropertyChanged("StockServiceName");
				}
			}
		}		
		
		/// <summary>
		/// Returns defaultValue for a null description and otherwise the stored text, including an
		/// empty string.
		/// </summary>
		public virtual System.String StockServiceDescriptionOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceDescription) == null)
			{
				return defaultValue;
			}
			return StockServiceDescription;
		}
		
		/// <summary>
		/// Reads the base value directly, bypassing the Empty mapping of the getter.
		/// </summary>
		public virtual bool StockServiceDescriptionIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceDescription) == null;
			}
		}
		
		/// <summary>
		/// Description text; an overlong value is cut to the metadata length before it is stored.
		/// </summary>
		public virtual System.String StockServiceDescription
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceDescription);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockServiceDescription);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceDescription, value))
				{
					OnPropertyChanged("StockServiceDescription");
				}
			}
		}		
		
		/// <summary>
		/// Non-nullable Int32. The getter takes .Value, so it throws if the base returns null.
		/// </summary>
		public virtual System.Int32 StockServiceItemStatus
		{
			get
			{
				return base.GetSystemInt32(StockServiceItemMetadata.ColumnNames.StockServiceItemStatus).Value;
			}
			
			set
			{
				if (base.SetSystemInt32(StockServiceItemMetadata.ColumnNames.StockServiceItemStatus, value))
				{
					OnPropertyChanged("StockServiceItemStatus");
				}
			}
		}		
		
		/// <summary>
		/// Fallback applies only when the code column holds null.
		/// </summary>
		public virtual System.String StockServiceCodeOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceCode) == null)
			{
				return defaultValue;
			}
			return StockServiceCode;
		}
		
		/// <summary>
		/// Distinguishes a null code from an empty one, which the getter cannot.
		/// </summary>
		public virtual bool StockServiceCodeIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceCode) == null;
			}
		}
		
		/// <summary>
		/// Code text, truncated to the column length on write and read as String.Empty when null.
		/// </summary>
		public virtual System.String StockServiceCode
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceCode);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockServiceCode);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceCode, value))
				{
					OnPropertyChanged("StockServiceCode");
				}
			}
		}		
		
		/// <summary>
		/// Nullable Int64 column holding a second client id, separate from IdClient; the two are
		/// set independently.
		/// </summary>
		public virtual System.Nullable<System.Int64> CustomerIdClient
		{
			get
			{
				return base.GetSystemInt64(StockServiceItemMetadata.ColumnNames.CustomerIdClient);
			}
			
			set
			{
				if (base.SetSystemInt64(StockServiceItemMetadata.ColumnNames.CustomerIdClient, value))
				{
					OnPropertyChanged("CustomerIdClient");
				}
			}
		}		
		
		/// <summary>
		/// Gives defaultValue when the brand is null and otherwise the stored text.
		/// </summary>
		public virtual System.String StockItemBrandOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockItemBrand) == null)
			{
				return defaultValue;
			}
			return StockItemBrand;
		}
		
		/// <summary>
		/// Null test on the raw base value for the brand column.
		/// </summary>
		public virtual bool StockItemBrandIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockItemBrand) == null;
			}
		}
		
		/// <summary>
		/// Brand text with the usual truncation and null-to-Empty rules.
		/// </summary>
		public virtual System.String StockItemBrand
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockItemBrand);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockItemBrand);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockItemBrand, value))
				{
					OnPropertyChanged("StockItemBrand");
				}
			}
		}		
		
		/// <summary>
		/// Nullable Int32 column. No range check is applied to the year here, so any int is stored.
		/// </summary>
		public virtual System.Nullable<System.Int32> StockItemYearOfManufacture
		{
			get
			{
				return base.GetSystemInt32(StockServiceItemMetadata.ColumnNames.StockItemYearOfManufacture);
			}
			
			set
			{
				if (base.SetSystemInt32(StockServiceItemMetadata.ColumnNames.StockItemYearOfManufacture, value))
				{
					OnPropertyChanged("StockItemYearOfManufacture");
				}
			}
		}		
		
		/// <summary>
		/// Nullable decimal dimension, stored as given with no unit conversion or sign check.
		/// </summary>
		public virtual System.Nullable<System.Decimal> StockCaseLength
		{
			get
			{
				return base.GetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockCaseLength);
			}
			
			set
			{
				if (base.SetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockCaseLength, value))
				{
					OnPropertyChanged("StockCaseLength");
				}
			}
		}		
		
		/// <summary>
		/// Nullable decimal; null clears the column.
		/// </summary>
		public virtual System.Nullable<System.Decimal> StockCaseWidth
		{
			get
			{
				return base.GetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockCaseWidth);
			}
			
			set
			{
				if (base.SetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockCaseWidth, value))
				{
					OnPropertyChanged("StockCaseWidth");
				}
			}
		}		
		
		/// <summary>
		/// Nullable decimal; it follows the same pattern as StockCaseLength.
		/// </summary>
		public virtual System.Nullable<System.Decimal> StockCaseHeight
		{
			get
			{
				return base.GetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockCaseHeight);
			}
			
			set
			{
				if (base.SetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockCaseHeight, value))
				{
					OnPropertyChanged("StockCaseHeight");
				}
			}
		}		
		
		/// <summary>
		/// Nullable decimal weight, stored without conversion.
		/// </summary>
		public virtual System.Nullable<System.Decimal> StockCaseWeight
		{
			get
			{
				return base.GetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockCaseWeight);
			}
			
			set
			{
				if (base.SetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockCaseWeight, value))
				{
					OnPropertyChanged("StockCaseWeight");
				}
			}
		}		
		
		/// <summary>
		/// Nullable Int32 count; zero and negative values are stored as given.
		/// </summary>
		public virtual System.Nullable<System.Int32> StockUnitsPerCase
		{
			get
			{
				return base.GetSystemInt32(StockServiceItemMetadata.ColumnNames.StockUnitsPerCase);
			}
			
			set
			{
				if (base.SetSystemInt32(StockServiceItemMetadata.ColumnNames.StockUnitsPerCase, value))
				{
					OnPropertyChanged("StockUnitsPerCase");
				}
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the units title.
		/// </summary>
		public virtual System.String StockUnitsTitleOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockUnitsTitle) == null)
			{
				return defaultValue;
			}
			return StockUnitsTitle;
		}
		
		/// <summary>
		/// True only when the units title is stored as null.
		/// </summary>
		public virtual bool StockUnitsTitleIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockUnitsTitle) == null;
			}
		}
		
		/// <summary>
		/// Units title text, truncated to its metadata length on write.
		/// </summary>
		public virtual System.String StockUnitsTitle
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockUnitsTitle);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockUnitsTitle);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockUnitsTitle, value))
				{
					OnPropertyChanged("StockUnitsTitle");
				}
			}
		}		
		
		/// <summary>
		/// Nullable Int32 type code; it is stored without any validation here.
		/// </summary>
		public virtual System.Nullable<System.Int32> StockServiceType
		{
			get
			{
				return base.GetSystemInt32(StockServiceItemMetadata.ColumnNames.StockServiceType);
			}
			
			set
			{
				if (base.SetSystemInt32(StockServiceItemMetadata.ColumnNames.StockServiceType, value))
				{
					OnPropertyChanged("StockServiceType");
				}
			}
		}		
		
		/// <summary>
		/// Nullable Int32 count of cases per bin.
		/// </summary>
		public virtual System.Nullable<System.Int32> StockCasePerBin
		{
			get
			{
				return base.GetSystemInt32(StockServiceItemMetadata.ColumnNames.StockCasePerBin);
			}
			
			set
			{
				if (base.SetSystemInt32(StockServiceItemMetadata.ColumnNames.StockCasePerBin, value))
				{
					OnPropertyChanged("StockCasePerBin");
				}
			}
		}		
		
		/// <summary>
		/// Nullable Int64 id column; no lookup of the referenced row is done here.
		/// </summary>
		public virtual System.Nullable<System.Int64> StockIdDangerousGoods
		{
			get
			{
				return base.GetSystemInt64(StockServiceItemMetadata.ColumnNames.StockIdDangerousGoods);
			}
			
			set
			{
				if (base.SetSystemInt64(StockServiceItemMetadata.ColumnNames.StockIdDangerousGoods, value))
				{
					OnPropertyChanged("StockIdDangerousGoods");
				}
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the search field.
		/// </summary>
		public virtual System.String StockItemSearchFieldOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockItemSearchField) == null)
			{
				return defaultValue;
			}
			return StockItemSearchField;
		}
		
		/// <summary>
		/// Tells a null search field from an empty one.
		/// </summary>
		public virtual bool StockItemSearchFieldIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockItemSearchField) == null;
			}
		}
		
		/// <summary>
		/// Search field text, read as String.Empty when null and truncated on write.
		/// </summary>
		public virtual System.String StockItemSearchField
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockItemSearchField);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockItemSearchField);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockItemSearchField, value))
				{
					OnPropertyChanged("StockItemSearchField");
				}
			}
		}		
		
		/// <summary>
		/// Gives defaultValue when the stored text is null.
		/// </summary>
		public virtual System.String StockServiceItemCrcOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceItemCrc) == null)
			{
				return defaultValue;
			}
			return StockServiceItemCrc;
		}
		
		/// <summary>
		/// Null test on the raw base value.
		/// </summary>
		public virtual bool StockServiceItemCrcIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceItemCrc) == null;
			}
		}
		
		/// <summary>
		/// Held as plain text and truncated like any other string column; nothing here computes or
		/// checks its contents.
		/// </summary>
		public virtual System.String StockServiceItemCrc
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceItemCrc);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockServiceItemCrc);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceItemCrc, value))
				{
					OnPropertyChanged("StockServiceItemCrc");
				}
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the alternate code.
		/// </summary>
		public virtual System.String StockServiceAlternateCodeOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceAlternateCode) == null)
			{
				return defaultValue;
			}
			return StockServiceAlternateCode;
		}
		
		/// <summary>
		/// True only for a stored null alternate code.
		/// </summary>
		public virtual bool StockServiceAlternateCodeIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceAlternateCode) == null;
			}
		}
		
		/// <summary>
		/// Alternate code text with the usual truncation and Empty mapping.
		/// </summary>
		public virtual System.String StockServiceAlternateCode
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceAlternateCode);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockServiceAlternateCode);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockServiceAlternateCode, value))
				{
					OnPropertyChanged("StockServiceAlternateCode");
				}
			}
		}		
		
		/// <summary>
		/// Nullable decimal bin dimension, stored as given.
		/// </summary>
		public virtual System.Nullable<System.Decimal> StockBinWidth
		{
			get
			{
				return base.GetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockBinWidth);
			}
			
			set
			{
				if (base.SetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockBinWidth, value))
				{
					OnPropertyChanged("StockBinWidth");
				}
			}
		}		
		
		/// <summary>
		/// Nullable decimal; same pattern as StockBinWidth.
		/// </summary>
		public virtual System.Nullable<System.Decimal> StockBinHeight
		{
			get
			{
				return base.GetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockBinHeight);
			}
			
			set
			{
				if (base.SetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockBinHeight, value))
				{
					OnPropertyChanged("StockBinHeight");
				}
			}
		}		
		
		/// <summary>
		/// Nullable decimal; null clears it.
		/// </summary>
		public virtual System.Nullable<System.Decimal> StockBinLength
		{
			get
			{
				return base.GetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockBinLength);
			}
			
			set
			{
				if (base.SetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockBinLength, value))
				{
					OnPropertyChanged("StockBinLength");
				}
			}
		}		
		
		/// <summary>
		/// Nullable decimal bin weight, stored as given.
		/// </summary>
		public virtual System.Nullable<System.Decimal> StockBinWeight
		{
			get
			{
				return base.GetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockBinWeight);
			}
			
			set
			{
				if (base.SetSystemDecimal(StockServiceItemMetadata.ColumnNames.StockBinWeight, value))
				{
					OnPropertyChanged("StockBinWeight");
				}
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the bin freight text.
		/// </summary>
		public virtual System.String StockBinFreightDescriptionOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockBinFreightDescription) == null)
			{
				return defaultValue;
			}
			return StockBinFreightDescription;
		}
		
		/// <summary>
		/// Tells a null bin freight description from an empty one.
		/// </summary>
		public virtual bool StockBinFreightDescriptionIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockBinFreightDescription) == null;
			}
		}
		
		/// <summary>
		/// Bin freight description; an overlong value is cut silently.
		/// </summary>
		public virtual System.String StockBinFreightDescription
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockBinFreightDescription);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockBinFreightDescription);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockBinFreightDescription, value))
				{
					OnPropertyChanged("StockBinFreightDescription");
				}
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the case freight text.
		/// </summary>
		public virtual System.String StockCaseFreightDescriptionOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockCaseFreightDescription) == null)
			{
				return defaultValue;
			}
			return StockCaseFreightDescription;
		}
		
		/// <summary>
		/// Null test on the raw case freight value.
		/// </summary>
		public virtual bool StockCaseFreightDescriptionIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockCaseFreightDescription) == null;
			}
		}
		
		/// <summary>
		/// Case freight description, using the same truncation rule as the other text columns.
		/// </summary>
		public virtual System.String StockCaseFreightDescription
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockCaseFreightDescription);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockCaseFreightDescription);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockCaseFreightDescription, value))
				{
					OnPropertyChanged("StockCaseFreightDescription");
				}
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the unit freight text.
		/// </summary>
		public virtual System.String StockUnitFreightDescriptionOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockUnitFreightDescription) == null)
			{
				return defaultValue;
			}
			return StockUnitFreightDescription;
		}
		
		/// <summary>
		/// True only when the unit freight text is null.
		/// </summary>
		public virtual bool StockUnitFreightDescriptionIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockUnitFreightDescription) == null;
			}
		}
		
		/// <summary>
		/// Unit freight description with the usual null-to-Empty read.
		/// </summary>
		public virtual System.String StockUnitFreightDescription
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockUnitFreightDescription);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockUnitFreightDescription);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockUnitFreightDescription, value))
				{
					OnPropertyChanged("StockUnitFreightDescription");
				}
			}
		}		
		
		/// <summary>
		/// Nullable Int32 sequence value; no ordering or uniqueness is enforced here.
		/// </summary>
		public virtual System.Nullable<System.Int32> StockPickBinSequence
		{
			get
			{
				return base.GetSystemInt32(StockServiceItemMetadata.ColumnNames.StockPickBinSequence);
			}
			
			set
			{
				if (base.SetSystemInt32(StockServiceItemMetadata.ColumnNames.StockPickBinSequence, value))
				{
					OnPropertyChanged("StockPickBinSequence");
				}
			}
		}		
		
		/// <summary>
		/// Gives defaultValue when the barcode is null.
		/// </summary>
		public virtual System.String StockUnitBarcodeOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockUnitBarcode) == null)
			{
				return defaultValue;
			}
			return StockUnitBarcode;
		}
		
		/// <summary>
		/// Tells a null barcode from an empty one.
		/// </summary>
		public virtual bool StockUnitBarcodeIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockUnitBarcode) == null;
			}
		}
		
		/// <summary>
		/// Barcode text; a value longer than the column is truncated rather than rejected.
		/// </summary>
		public virtual System.String StockUnitBarcode
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockUnitBarcode);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockUnitBarcode);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockUnitBarcode, value))
				{
					OnPropertyChanged("StockUnitBarcode");
				}
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the case title.
		/// </summary>
		public virtual System.String StockCaseTitleOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockCaseTitle) == null)
			{
				return defaultValue;
			}
			return StockCaseTitle;
		}
		
		/// <summary>
		/// Null test on the raw case title.
		/// </summary>
		public virtual bool StockCaseTitleIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockCaseTitle) == null;
			}
		}
		
		/// <summary>
		/// Case title text with the usual truncation.
		/// </summary>
		public virtual System.String StockCaseTitle
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockCaseTitle);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockCaseTitle);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockCaseTitle, value))
				{
					OnPropertyChanged("StockCaseTitle");
				}
			}
		}		
		
		/// <summary>
		/// Null-only fallback for the bin title.
		/// </summary>
		public virtual System.String StockBinTitleOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockBinTitle) == null)
			{
				return defaultValue;
			}
			return StockBinTitle;
		}
		
		/// <summary>
		/// True only when the bin title is null.
		/// </summary>
		public virtual bool StockBinTitleIsNull
		{
			get
			{
				return base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockBinTitle) == null;
			}
		}
		
		/// <summary>
		/// Bin title text, the last column in this set and handled like the other strings.
		/// </summary>
		public virtual System.String StockBinTitle
		{
			get
			{
				System.String data = base.GetSystemString(StockServiceItemMetadata.ColumnNames.StockBinTitle);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				int maxLength = GetColumnLength(StockServiceItemMetadata.ColumnNames.StockBinTitle);
				if (value != null && value.Length > maxLength && maxLength > 0)
				{
					value = value.Substring(0, maxLength);
				}
				
				if (base.SetSystemString(StockServiceItemMetadata.ColumnNames.StockBinTitle, value))
				{
					OnPropertyChanged("StockBinTitle");
				}
			}
		}		
		#endregion

		#region String Properties

        /// <summary>
        /// Hidden from designers and property grids by BrowsableAttribute(false). The wrapper is
        /// created on first use and then reused; because its backing field is NonSerialized, a
        /// deserialized entity builds a fresh one on the next access.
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
        /// Text view of the entity. Each getter formats a column with Convert.ToString, and each
        /// setter parses text into the column's type and assigns the typed property, so truncation
        /// and change notification still apply.
        /// </summary>
        [Serializable]
		sealed public class esStrings
        {        
            /// <summary>
            /// Keeps only the entity it reads and writes; it holds no values of its own.
            /// </summary>
            public esStrings(esStockServiceItem entity)
			{
				this.entity = entity;
			}
			    
			/// <summary>
			/// Non-nullable columns ignore null or empty text and keep their current value.
			/// Otherwise Int64.Parse throws FormatException for text such as "12a" and
			/// OverflowException for a number beyond Int64.MaxValue.
			/// </summary>
			public System.String IdStockServiceItem
			{					
				get
				{
					System.Int64? data = entity.IdStockServiceItem;
					// Formatting uses Convert.ToString with the current culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
    				if(value != null && value.Length > 0) 
						entity.IdStockServiceItem = System.Int64.Parse(value);
				}
			}
			
			public System.String IdClient
			{					
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				// Nullable columns turn null or empty text into null, so assigning "" clears
				// IdClient instead of leaving it as it was.
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdClient = null;
                    else 
						entity.IdClient = System.Int64.Parse(value);
				}
			}
			
			/// <summary>
			/// A DateTime.MinValue read from the entity is formatted as that date, not as an empty
			/// string.
			/// </summary>
			public System.String StockServiceItemCreatedDate
			{					
				get
				{
					System.DateTime? data = entity.StockServiceItemCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				// DateTime.Parse follows the current culture, so the same text can give a
				// different date under another culture. The typed setter then raises dates earlier
				// than the SQL minimum.
				set
				{
    				if(value != null && value.Length > 0) 
						entity.StockServiceItemCreatedDate = System.DateTime.Parse(value);
				}
			}
			
			public System.String StockServiceItemCreatedIdUser
			{					
				get
				{
					System.Int64? data = entity.StockServiceItemCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty text clears this nullable user id; other text must parse as Int64.
					if(value == null || value.Length == 0) 
						entity.StockServiceItemCreatedIdUser = null;
                    else 
						entity.StockServiceItemCreatedIdUser = System.Int64.Parse(value);
				}
			}
			
			public System.String StockItemWeightUom
			{					
				get
				{
					System.String data = entity.StockItemWeightUom;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				// Text columns store empty input as null. So str.StockItemWeightUom = "" makes
				// StockItemWeightUomIsNull true, while the typed getter still returns "".
				set
				{
					if(value == null || value.Length == 0) 
						entity.StockItemWeightUom = null;
                    else 
						entity.StockItemWeightUom = System.Convert.ToString(value);
				}
			}
			
			public System.String StockItemLengthUom
			{					
				get
				{
					System.String data = entity.StockItemLengthUom;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				// Same empty-to-null rule as the weight unit; non-empty text passes on unchanged
				// and may be truncated by the typed setter.
				set
				{
					if(value == null || value.Length == 0) 
						entity.StockItemLengthUom = null;
                    else 
						entity.StockItemLengthUom = System.Convert.ToString(value);
				}
			}
			
			public System.String StockServiceName
			{					
				get
				{
					System.String data = entity.StockServiceName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				// Empty text becomes null here, which the StockServiceName getter then reports as
				// "".
				set
				{
					if(value == null || value.Length == 0) 
						entity.StockServiceName = null;
                    else 
						entity.StockServiceName = System.Convert.ToString(value);
				}
			}
			
			public System.String StockServiceDescription
			{					
				get
				{
					System.String data = entity.StockServiceDescription;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				// Empty input stores null; other text is passed to the typed setter for
				// truncation.
				set
				{
					if(value == null || value.Length == 0) 
						entity.StockServiceDescription = null;
                    else 
						entity.StockServiceDescription = System.Convert.ToString(value);
				}
			}
			
			public System.String StockServiceItemStatus
			{					
				get
				{
					System.Int32? data = entity.StockServiceItemStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				// Non-nullable Int32: empty text leaves the status unchanged, and other text must
				// parse as an int.
				set
				{
    				if(value != null && value.Length > 0) 
						entity.StockServiceItemStatus = System.Int32.Parse(value);
				}
			}
			
			public System.String StockServiceCode
			{					
				get
				{
					System.String data = entity.StockServiceCode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty input clears the code to null.
					if(value == null || value.Length == 0) 
						entity.StockServiceCode = null;
                    else 
						entity.StockServiceCode = System.Convert.ToString(value);
				}
			}
			
			public System.String CustomerIdClient
			{					
				get
				{
					System.Int64? data = entity.CustomerIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty text clears this nullable id; other text goes through Int64.Parse.
					if(value == null || value.Length == 0) 
						entity.CustomerIdClient = null;
                    else 
						entity.CustomerIdClient = System.Int64.Parse(value);
				}
			}
			
			public System.String StockItemBrand
			{					
				get
				{
					System.String data = entity.StockItemBrand;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty input stores a null brand.
					if(value == null || value.Length == 0) 
						entity.StockItemBrand = null;
                    else 
						entity.StockItemBrand = System.Convert.ToString(value);
				}
			}
			
			public System.String StockItemYearOfManufacture
			{					
				get
				{
					System.Int32? data = entity.StockItemYearOfManufacture;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Parses the year with Int32.Parse; empty text clears it.
					if(value == null || value.Length == 0) 
						entity.StockItemYearOfManufacture = null;
                    else 
						entity.StockItemYearOfManufacture = System.Int32.Parse(value);
				}
			}
			
			public System.String StockCaseLength
			{					
				get
				{
					System.Decimal? data = entity.StockCaseLength;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				// Decimal.Parse uses the current culture's separators. "12.5" gives 12.5 under a
				// culture that uses a dot, but under one that uses a comma it can fail or be read
				// as another number.
				set
				{
					if(value == null || value.Length == 0) 
						entity.StockCaseLength = null;
                    else 
						entity.StockCaseLength = System.Decimal.Parse(value);
				}
			}
			
			public System.String StockCaseWidth
			{					
				get
				{
					System.Decimal? data = entity.StockCaseWidth;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Culture-dependent decimal parse, as for StockCaseLength; empty text clears
					// the column.
					if(value == null || value.Length == 0) 
						entity.StockCaseWidth = null;
                    else 
						entity.StockCaseWidth = System.Decimal.Parse(value);
				}
			}
			
			public System.String StockCaseHeight
			{					
				get
				{
					System.Decimal? data = entity.StockCaseHeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Culture-dependent decimal parse; empty text clears the column.
					if(value == null || value.Length == 0) 
						entity.StockCaseHeight = null;
                    else 
						entity.StockCaseHeight = System.Decimal.Parse(value);
				}
			}
			
			public System.String StockCaseWeight
			{					
				get
				{
					System.Decimal? data = entity.StockCaseWeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Culture-dependent decimal parse; empty text clears the column.
					if(value == null || value.Length == 0) 
						entity.StockCaseWeight = null;
                    else 
						entity.StockCaseWeight = System.Decimal.Parse(value);
				}
			}
			
			public System.String StockUnitsPerCase
			{					
				get
				{
					System.Int32? data = entity.StockUnitsPerCase;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Int32.Parse on non-empty text; empty text clears the count.
					if(value == null || value.Length == 0) 
						entity.StockUnitsPerCase = null;
                    else 
						entity.StockUnitsPerCase = System.Int32.Parse(value);
				}
			}
			
			public System.String StockUnitsTitle
			{					
				get
				{
					System.String data = entity.StockUnitsTitle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty input stores a null units title.
					if(value == null || value.Length == 0) 
						entity.StockUnitsTitle = null;
                    else 
						entity.StockUnitsTitle = System.Convert.ToString(value);
				}
			}
			
			public System.String StockServiceType
			{					
				get
				{
					System.Int32? data = entity.StockServiceType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Int32.Parse on non-empty text; empty text clears the type.
					if(value == null || value.Length == 0) 
						entity.StockServiceType = null;
                    else 
						entity.StockServiceType = System.Int32.Parse(value);
				}
			}
			
			public System.String StockCasePerBin
			{					
				get
				{
					System.Int32? data = entity.StockCasePerBin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Int32.Parse on non-empty text; empty text clears the value.
					if(value == null || value.Length == 0) 
						entity.StockCasePerBin = null;
                    else 
						entity.StockCasePerBin = System.Int32.Parse(value);
				}
			}
			
			public System.String StockIdDangerousGoods
			{					
				get
				{
					System.Int64? data = entity.StockIdDangerousGoods;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Int64.Parse on non-empty text; empty text clears the id.
					if(value == null || value.Length == 0) 
						entity.StockIdDangerousGoods = null;
                    else 
						entity.StockIdDangerousGoods = System.Int64.Parse(value);
				}
			}
			
			public System.String StockItemSearchField
			{					
				get
				{
					System.String data = entity.StockItemSearchField;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty input stores a null search field.
					if(value == null || value.Length == 0) 
						entity.StockItemSearchField = null;
                    else 
						entity.StockItemSearchField = System.Convert.ToString(value);
				}
			}
			
			public System.String StockServiceItemCrc
			{					
				get
				{
					System.String data = entity.StockServiceItemCrc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty input stores null; any other text is kept as given, up to the column
					// length.
					if(value == null || value.Length == 0) 
						entity.StockServiceItemCrc = null;
                    else 
						entity.StockServiceItemCrc = System.Convert.ToString(value);
				}
			}
			
			public System.String StockServiceAlternateCode
			{					
				get
				{
					System.String data = entity.StockServiceAlternateCode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty input stores a null alternate code.
					if(value == null || value.Length == 0) 
						entity.StockServiceAlternateCode = null;
                    else 
						entity.StockServiceAlternateCode = System.Convert.ToString(value);
				}
			}
			
			public System.String StockBinWidth
			{					
				get
				{
					System.Decimal? data = entity.StockBinWidth;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Culture-dependent decimal parse for the bin width.
					if(value == null || value.Length == 0) 
						entity.StockBinWidth = null;
                    else 
						entity.StockBinWidth = System.Decimal.Parse(value);
				}
			}
			
			public System.String StockBinHeight
			{					
				get
				{
					System.Decimal? data = entity.StockBinHeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Culture-dependent decimal parse for the bin height.
					if(value == null || value.Length == 0) 
						entity.StockBinHeight = null;
                    else 
						entity.StockBinHeight = System.Decimal.Parse(value);
				}
			}
			
			public System.String StockBinLength
			{					
				get
				{
					System.Decimal? data = entity.StockBinLength;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Culture-dependent decimal parse for the bin length.
					if(value == null || value.Length == 0) 
						entity.StockBinLength = null;
                    else 
						entity.StockBinLength = System.Decimal.Parse(value);
				}
			}
			
			public System.String StockBinWeight
			{					
				get
				{
					System.Decimal? data = entity.StockBinWeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Culture-dependent decimal parse for the bin weight.
					if(value == null || value.Length == 0) 
						entity.StockBinWeight = null;
                    else 
						entity.StockBinWeight = System.Decimal.Parse(value);
				}
			}
			
			public System.String StockBinFreightDescription
			{					
				get
				{
					System.String data = entity.StockBinFreightDescription;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty input stores a null bin freight description.
					if(value == null || value.Length == 0) 
						entity.StockBinFreightDescription = null;
                    else 
						entity.StockBinFreightDescription = System.Convert.ToString(value);
				}
			}
			
			public System.String StockCaseFreightDescription
			{					
				get
				{
					System.String data = entity.StockCaseFreightDescription;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty input stores a null case freight description.
					if(value == null || value.Length == 0) 
						entity.StockCaseFreightDescription = null;
                    else 
						entity.StockCaseFreightDescription = System.Convert.ToString(value);
				}
			}
			
			public System.String StockUnitFreightDescription
			{					
				get
				{
					System.String data = entity.StockUnitFreightDescription;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty input stores a null unit freight description.
					if(value == null || value.Length == 0) 
						entity.StockUnitFreightDescription = null;
                    else 
						entity.StockUnitFreightDescription = System.Convert.ToString(value);
				}
			}
			
			public System.String StockPickBinSequence
			{					
				get
				{
					System.Int32? data = entity.StockPickBinSequence;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Int32.Parse on non-empty text; empty text clears the sequence.
					if(value == null || value.Length == 0) 
						entity.StockPickBinSequence = null;
                    else 
						entity.StockPickBinSequence = System.Int32.Parse(value);
				}
			}
			
			public System.String StockUnitBarcode
			{					
				get
				{
					System.String data = entity.StockUnitBarcode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty input stores a null barcode.
					if(value == null || value.Length == 0) 
						entity.StockUnitBarcode = null;
                    else 
						entity.StockUnitBarcode = System.Convert.ToString(value);
				}
			}
			
			public System.String StockCaseTitle
			{					
				get
				{
					System.String data = entity.StockCaseTitle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty input stores a null case title.
					if(value == null || value.Length == 0) 
						entity.StockCaseTitle = null;
                    else 
						entity.StockCaseTitle = System.Convert.ToString(value);
				}
			}
			
			public System.String StockBinTitle
			{					
				get
				{
					System.String data = entity.StockBinTitle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty input stores a null bin title.
					if(value == null || value.Length == 0) 
						entity.StockBinTitle = null;
                    else 
						entity.StockBinTitle = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Set once by the constructor; every wrapper property reads and writes through it.
			/// </summary>
			private esStockServiceItem entity;
		}
		#endregion
        
        #region Query Logic

        /// <summary>
        /// Wires a query to this entity. Loaded results come back through base.OnQueryLoaded, and
        /// the entity lends its connection only when the query has none, so a query that already
        /// holds a connection keeps it.
        /// </summary>
        protected void InitQuery(StockServiceItemQuery query)
		{
            query.OnLoadDelegate = base.OnQueryLoaded;

			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion

        #region Esprit Logic
        
        #region Query Hookup
        /// <summary>
        /// Metadata that SetProperty and GetColumnLength use to look up columns by property name.
        /// </summary>
        protected override IMetadata Meta
        {
			get { return StockServiceItemMetadata.Meta(); }
		}
        #endregion
        
        #region Load Overrides

		/// <summary>
		/// Stores the query in the shared field before InitQuery, so the Query accessor afterwards
		/// returns this same query instead of building a new one. Returns Query.Load's result
		/// unchanged.
		/// </summary>
		public bool Load(StockServiceItemQuery query)
		{
			DateTime start = DateTime.UtcNow;
            
            this.query = query;
			this.InitQuery(this.query);

            // this.Query returns the field that was just set, so no new query is built and no
            // connection name is copied here.
            bool success = this.Query.Load();
	
			DateTime end = DateTime.UtcNow;
			
			// Logs the start and end times, a count of 1 and the last query text. This runs only
			// when Load returns normally; if Load throws, nothing is logged.
			StockServiceItem.LogDatabasePerformance(start, end, QueryTypes.Load, 1, this.Query.es.LastQuery);
            
            return success;
        }

		
		#endregion
                        
		/// <summary>
		/// Looks the column up by property name in Meta and returns its CharacterMaxLength, or 0
		/// when it is not found; the string setters treat 0 as no limit.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			var meta = this.Meta.Columns.FindByPropertyName(columnName);
			return (meta != null)? (int)meta.CharacterMaxLength : 0;
		}

		
        #region Private Fields

        
        /// <summary>
        /// NonSerialized, so the wrapper is not written out with the entity; str rebuilds it on
        /// demand.
        /// </summary>
        [NonSerialized]
		private esStrings esstrings;
        #endregion
        #endregion
        
        #region Query Accessor
		
		/// <summary>
		/// Builds a query for this entity when none exists yet. The entity's connection name is
		/// copied in first, so the query targets the same database, and then InitQuery hooks up
		/// loading. Once Load has run, this returns the query Load was given.
		/// </summary>
		public StockServiceItemQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new StockServiceItemQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		#endregion
		
		/// <summary>
		/// Shared by Load and the Query accessor; it holds the most recent query until another Load
		/// replaces it.
		/// </summary>
		private StockServiceItemQuery query;		

	}
}
