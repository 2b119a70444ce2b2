using System;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RateServicePrice' table
	/// </summary>
	[Serializable]
	public abstract class esRateServicePrice : EntitySpaces.Core.esEntity
	{
		public esRateServicePrice()
		{
			// forceDatabaseGroup is still its default of 0 while the constructor runs, so a new
			// entity always starts on the group-0 connection. Call ForceDataBaseGroup afterwards
			// to move it to another group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServicePrice", "Constructor");
		}
		
		///<summary>
		/// '.ForceDataBaseGroup(DataAccess.DatabaseGroupEnum val)' - Must be called it before query's Load's
		/// <para>Example... query.ForceDataBaseGroup(DataAccess.DatabaseGroupEnum.db1).Load();</para>
		///</summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is resolved again here. Changing the field alone would leave the
			// entity on the connection chosen in the constructor.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateServicePrice", "ForceDataBaseGroup");
		}
		/// <summary>
		/// This holds the group passed to GetSqlConnName. The constructor, ForceDataBaseGroup and
		/// LoadByPrimaryKeyDynamic all read it, so it must be set before any load that should use
		/// it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		///<summary>
		/// Access the current record's field values
		/// based on the columnName passed in
		///</summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads a single row of entity data from the database using the Primary Key defined on the table
		/// </summary>
		/// <remarks>
		/// If a row does not exist in the database, then Lists will not have any types, IsNew will be true, RowCount
		/// will be 0. You can use this method to initialize new objects.  If the load succeeds RowCount will be 1 and the
		/// types in the Lists will be instantiated  and the current record will be )
		/// </remarks>
		/// <returns>Returns true if the load succeeded or false>/returns>
		virtual public bool LoadByPrimaryKey(long idRateServicePrice)
		{
			if (base.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServicePrice);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServicePrice);
		}

		/// <summary>
		/// Loads a single row of entity data from the database using the Primary Key defined on the table
		/// </summary>
		/// <remarks>
		/// If a row does not exist in the database, then Lists will not have any types, IsNew will be true, RowCount
		/// will be 0. You can use this method to initialize new objects.  If the load succeeds RowCount will be 1 and the
		/// types in the Lists will be instantiated  and the current record will be )
		/// </remarks>
		/// <param name="sqlAccessType">An enum, either DynamicSQL or StoredProcedure</param>
		/// <returns>Returns true if the load succeeded or false>/returns>
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idRateServicePrice)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServicePrice);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServicePrice);
		}
				
		private bool LoadByPrimaryKeyDynamic(long idRateServicePrice)
		{
			BusinessObjects.RateServicePriceQuery query = new BusinessObjects.RateServicePriceQuery();
			// The new query gets the same database group as this entity. Without this it would
			// resolve its connection from group 0 by itself.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			
			// This runs after the group is forced and before the name is copied, so the copied
			// name reflects both settings.
			query.ReadWriteDb();
			// The entity takes the query's connection name, so later work on this entity stays on
			// the same connection as the load.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdRateServicePrice == idRateServicePrice);
			
			// This goes through Load(query), which also replaces the cached Query, wires the load
			// delegate and logs timing.
			return Load(query);
		}
		
		/// <summary>
		/// This path neither builds a query nor reapplies forceDatabaseGroup. It uses whatever
		/// connection the entity already holds.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idRateServicePrice)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name has to match the stored procedure's parameter, not the C#
			// argument name.
			parms.Add("IdRateServicePrice",idRateServicePrice);
	
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, 
							this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary> 
		/// Sets the object's properties from an IDictionary
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key is cast to string, so a non-string key throws InvalidCastException. An
			// unknown name throws from SetProperty, which stops the loop; properties already set
			// in this loop stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary> 
		/// Sets an individual objects property
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Names are checked against the mapped columns first. Only names missing from the
			// metadata fall through to the raw column check below.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
								
				// DataTable.Rows[column].Item is null in this case
				if (value == null || value is string)
				{
					// A string or null value is routed through the esStrings wrappers, which parse
					// the text. For the non-nullable columns IdRateServicePrice,
					// RateServicePriceCreatedDate and RateServicePriceStatus, null or "" leaves
					// the value unchanged. For the nullable columns it sets null.
					switch (name)
					{
						case "IdRateServicePrice": this.str.IdRateServicePrice = (string)value; break;						
						case "IdClient": this.str.IdClient = (string)value; break;						
						case "RateServicePriceCreatedDate": this.str.RateServicePriceCreatedDate = (string)value; break;						
						case "RateServicePriceCreatedIdUser": this.str.RateServicePriceCreatedIdUser = (string)value; break;						
						case "RateServicePriceLogicFilter": this.str.RateServicePriceLogicFilter = (string)value; break;						
						case "RateServicePriceTitle": this.str.RateServicePriceTitle = (string)value; break;						
						case "RateServicePriceStatus": this.str.RateServicePriceStatus = (string)value; break;						
						case "RateCubicConversion": this.str.RateCubicConversion = (string)value; break;						
						case "IdRate": this.str.IdRate = (string)value; break;						
						case "IdRateServiceType": this.str.IdRateServiceType = (string)value; break;						
						case "IdRateServiceRoute": this.str.IdRateServiceRoute = (string)value; break;						
						case "RateServicePriceType": this.str.RateServicePriceType = (string)value; break;						
						case "RateServicePriceProgressive": this.str.RateServicePriceProgressive = (string)value; break;						
						case "RateServicePriceOverrideOrginIdAddressPoint": this.str.RateServicePriceOverrideOrginIdAddressPoint = (string)value; break;						
						case "RateServicePriceProRata": this.str.RateServicePriceProRata = (string)value; break;						
						case "RateServicePriceIgnoreQty": this.str.RateServicePriceIgnoreQty = (string)value; break;						
						case "RateServicePriceMinMaxPerItem": this.str.RateServicePriceMinMaxPerItem = (string)value; break;						
						case "RateServicePriceProRataHeight": this.str.RateServicePriceProRataHeight = (string)value; break;						
						case "RateServicePriceProRataXY": this.str.RateServicePriceProRataXY = (string)value; break;						
						case "RateServicePriceOverrideDestIdAddressPoint": this.str.RateServicePriceOverrideDestIdAddressPoint = (string)value; break;						
						case "RateServicePriceMinWeightQtyPerItem": this.str.RateServicePriceMinWeightQtyPerItem = (string)value; break;						
						case "RateServicePriceManualDistTimeOnly": this.str.RateServicePriceManualDistTimeOnly = (string)value; break;						
					}
				}
				else
				{
					// Only typed values reach this switch, because null is taken by the branch
					// above. A value of any other CLR type, such as an int for an Int64 column,
					// leaves the column as it was. The change notification is still raised for
					// that column.
					switch (name)
					{
						case "IdRateServicePrice":
						
							// Only an exact System.Int64 is accepted here. A boxed int is not
							// unboxed to long.
							if (value == null || value is System.Int64)
								this.IdRateServicePrice = (long)value;
							OnPropertyChanged("IdRateServicePrice");
							break;
						
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Nullable<long>)value;
							OnPropertyChanged("IdClient");
							break;
						
						case "RateServicePriceCreatedDate":
						
							// The assignment goes through the property setter, so dates below the
							// SQL minimum are clamped there.
							if (value == null || value is System.DateTime)
								this.RateServicePriceCreatedDate = (System.DateTime)value;
							OnPropertyChanged("RateServicePriceCreatedDate");
							break;
						
						case "RateServicePriceCreatedIdUser":
						
							if (value == null || value is System.Int64)
								this.RateServicePriceCreatedIdUser = (System.Nullable<long>)value;
							OnPropertyChanged("RateServicePriceCreatedIdUser");
							break;
						
						case "RateServicePriceStatus":
						
							if (value == null || value is System.Int32)
								this.RateServicePriceStatus = (int)value;
							OnPropertyChanged("RateServicePriceStatus");
							break;
						
						case "RateCubicConversion":
						
							if (value == null || value is System.Decimal)
								this.RateCubicConversion = (System.Nullable<decimal>)value;
							OnPropertyChanged("RateCubicConversion");
							break;
						
						case "IdRate":
						
							if (value == null || value is System.Int64)
								this.IdRate = (System.Nullable<long>)value;
							OnPropertyChanged("IdRate");
							break;
						
						case "IdRateServiceType":
						
							if (value == null || value is System.Int64)
								this.IdRateServiceType = (System.Nullable<long>)value;
							OnPropertyChanged("IdRateServiceType");
							break;
						
						case "IdRateServiceRoute":
						
							if (value == null || value is System.Int64)
								this.IdRateServiceRoute = (System.Nullable<long>)value;
							OnPropertyChanged("IdRateServiceRoute");
							break;
						
						case "RateServicePriceType":
						
							if (value == null || value is System.Int32)
								this.RateServicePriceType = (System.Nullable<int>)value;
							OnPropertyChanged("RateServicePriceType");
							break;
						
						case "RateServicePriceProgressive":
						
							if (value == null || value is System.Boolean)
								this.RateServicePriceProgressive = (System.Nullable<bool>)value;
							OnPropertyChanged("RateServicePriceProgressive");
							break;
						
						case "RateServicePriceOverrideOrginIdAddressPoint":
						
							if (value == null || value is System.Int64)
								this.RateServicePriceOverrideOrginIdAddressPoint = (System.Nullable<long>)value;
							OnPropertyChanged("RateServicePriceOverrideOrginIdAddressPoint");
							break;
						
						case "RateServicePriceProRata":
						
							if (value == null || value is System.Decimal)
								this.RateServicePriceProRata = (System.Nullable<decimal>)value;
							OnPropertyChanged("RateServicePriceProRata");
							break;
						
						case "RateServicePriceMinMaxPerItem":
						
							if (value == null || value is System.Boolean)
								this.RateServicePriceMinMaxPerItem = (System.Nullable<bool>)value;
							OnPropertyChanged("RateServicePriceMinMaxPerItem");
							break;
						
						case "RateServicePriceProRataHeight":
						
							if (value == null || value is System.Decimal)
								this.RateServicePriceProRataHeight = (System.Nullable<decimal>)value;
							OnPropertyChanged("RateServicePriceProRataHeight");
							break;
						
						case "RateServicePriceProRataXY":
						
							if (value == null || value is System.Decimal)
								this.RateServicePriceProRataXY = (System.Nullable<decimal>)value;
							OnPropertyChanged("RateServicePriceProRataXY");
							break;
						
						case "RateServicePriceOverrideDestIdAddressPoint":
						
							if (value == null || value is System.Int64)
								this.RateServicePriceOverrideDestIdAddressPoint = (System.Nullable<long>)value;
							OnPropertyChanged("RateServicePriceOverrideDestIdAddressPoint");
							break;
						
						case "RateServicePriceMinWeightQtyPerItem":
						
							if (value == null || value is System.Decimal)
								this.RateServicePriceMinWeightQtyPerItem = (System.Nullable<decimal>)value;
							OnPropertyChanged("RateServicePriceMinWeightQtyPerItem");
							break;
						
						case "RateServicePriceManualDistTimeOnly":
						
							if (value == null || value is System.Boolean)
								this.RateServicePriceManualDistTimeOnly = (System.Nullable<bool>)value;
							OnPropertyChanged("RateServicePriceManualDistTimeOnly");
							break;
						
						// The string columns RateServicePriceLogicFilter, RateServicePriceTitle
						// and RateServicePriceIgnoreQty have no case here. A non-string value for
						// them is dropped without an error.
						default:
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
				// Any other name fails loudly instead of being ignored.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to RateServicePrice.IdRateServicePrice
		/// </summary>
		virtual public long IdRateServicePrice
		{
			get
			{
				// .Value throws InvalidOperationException when the column is null, for example on
				// a new entity before the key is assigned.
				return base.GetSystemInt64(RateServicePriceMetadata.ColumnNames.IdRateServicePrice).Value;
			}
			
			set
			{
				// The Set* helpers return true only when the stored value actually changed.
				// Setting the same value again raises no notification.
				if(base.SetSystemInt64(RateServicePriceMetadata.ColumnNames.IdRateServicePrice, value))
					this.OnPropertyChanged("IdRateServicePrice");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.IdClient
		/// </summary>
		virtual public System.Nullable<long> IdClient
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServicePriceMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceCreatedDate
		/// </summary>
		virtual public System.DateTime RateServicePriceCreatedDate
		{
			get
			{
				// .Value throws if the date column is null. The cast itself does not change
				// anything.
				DateTime dateTimeValue = ((System.DateTime)base.GetSystemDateTime(RateServicePriceMetadata.ColumnNames.RateServicePriceCreatedDate).Value);
            	// SqlDateTime.MinValue is 1 January 1753. A stored value equal to it reads back as
            	// DateTime.MinValue, so DateTime.MinValue survives a round trip even though SQL
            	// cannot store it.
            	return (dateTimeValue == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : dateTimeValue);
			}
			
			set
			{
				// Reset Time on SQL Minimum dates as the SqlDateTime object will throw an error far below the Minimum value
				DateTime dateTimeValue = (DateTime)value;
				// Dates earlier than 1 January 1753 are raised to that date before storing. For
				// example, 1 January 1700 is saved as 1753-01-01 and then reads back as
				// DateTime.MinValue, not as 1700.
				if (dateTimeValue < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					dateTimeValue = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(RateServicePriceMetadata.ColumnNames.RateServicePriceCreatedDate, dateTimeValue))
					this.OnPropertyChanged("RateServicePriceCreatedDate");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceCreatedIdUser
		/// </summary>
		virtual public System.Nullable<long> RateServicePriceCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceMetadata.ColumnNames.RateServicePriceCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServicePriceMetadata.ColumnNames.RateServicePriceCreatedIdUser, value))
					this.OnPropertyChanged("RateServicePriceCreatedIdUser");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceLogicFilter
		/// </summary>
		virtual public string RateServicePriceLogicFilter
		{
			get
			{
				// A database null reads as "". Use RateServicePriceLogicFilterIsNull or the
				// OrDefaultValue method to tell null apart from an empty string.
				if (base.GetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceLogicFilter) == null)
					return System.String.Empty;

				return base.GetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceLogicFilter);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("RateServicePriceLogicFilter");
				if (col != null)
				{
					// The length comes from the column metadata at each set, not from a constant.
					int maxLength = (int)col.CharacterMaxLength;
					// Text longer than the column is cut instead of rejected. With a maximum of
					// 50, a 60-character value keeps its first 50 characters. A maximum of 0 or
					// less means no cut is made.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceLogicFilter, value))
					this.OnPropertyChanged("RateServicePriceLogicFilter");
			}
		}		
		
		/// <summary>
		/// Returns defaultValue only when the column is null. An empty string that was actually
		/// stored is returned as "".
		/// </summary>
		virtual public string RateServicePriceLogicFilterOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceLogicFilter) == null)
				return defaultValue;

			return this.RateServicePriceLogicFilter;
		}
			
		virtual public bool RateServicePriceLogicFilterIsNull
		{
			get
			{
				return base.GetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceLogicFilter) == null;
			}
		}	
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceTitle
		/// </summary>
		virtual public string RateServicePriceTitle
		{
			get
			{
				if (base.GetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceTitle) == null)
					return System.String.Empty;

				return base.GetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceTitle);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("RateServicePriceTitle");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceTitle, value))
					this.OnPropertyChanged("RateServicePriceTitle");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceStatus
		/// </summary>
		virtual public int RateServicePriceStatus
		{
			get
			{
				// .Value throws InvalidOperationException while the status column is null.
				return base.GetSystemInt32(RateServicePriceMetadata.ColumnNames.RateServicePriceStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(RateServicePriceMetadata.ColumnNames.RateServicePriceStatus, value))
					this.OnPropertyChanged("RateServicePriceStatus");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateCubicConversion
		/// </summary>
		virtual public System.Nullable<decimal> RateCubicConversion
		{
			get
			{
				return base.GetSystemDecimal(RateServicePriceMetadata.ColumnNames.RateCubicConversion);
			}
			
			set
			{
				if(base.SetSystemDecimal(RateServicePriceMetadata.ColumnNames.RateCubicConversion, value))
					this.OnPropertyChanged("RateCubicConversion");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.IdRate
		/// </summary>
		virtual public System.Nullable<long> IdRate
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceMetadata.ColumnNames.IdRate);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServicePriceMetadata.ColumnNames.IdRate, value))
					this.OnPropertyChanged("IdRate");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.IdRateServiceType
		/// </summary>
		virtual public System.Nullable<long> IdRateServiceType
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceMetadata.ColumnNames.IdRateServiceType);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServicePriceMetadata.ColumnNames.IdRateServiceType, value))
					this.OnPropertyChanged("IdRateServiceType");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.IdRateServiceRoute
		/// </summary>
		virtual public System.Nullable<long> IdRateServiceRoute
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceMetadata.ColumnNames.IdRateServiceRoute);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServicePriceMetadata.ColumnNames.IdRateServiceRoute, value))
				{
					// The cached related route belongs to the old key. Clearing it makes the next
					// access follow the new IdRateServiceRoute, and listeners are told that both
					// the key and the related object changed.
					this._UpToRateServiceRouteByIdRateServiceRoute = null;
					this.OnPropertyChanged("UpToRateServiceRouteByIdRateServiceRoute");
					this.OnPropertyChanged("IdRateServiceRoute");
				}
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceType
		/// </summary>
		virtual public System.Nullable<int> RateServicePriceType
		{
			get
			{
				return base.GetSystemInt32(RateServicePriceMetadata.ColumnNames.RateServicePriceType);
			}
			
			set
			{
				if(base.SetSystemInt32(RateServicePriceMetadata.ColumnNames.RateServicePriceType, value))
					this.OnPropertyChanged("RateServicePriceType");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceProgressive
		/// </summary>
		virtual public System.Nullable<bool> RateServicePriceProgressive
		{
			get
			{
				return base.GetSystemBoolean(RateServicePriceMetadata.ColumnNames.RateServicePriceProgressive);
			}
			
			set
			{
				if(base.SetSystemBoolean(RateServicePriceMetadata.ColumnNames.RateServicePriceProgressive, value))
					this.OnPropertyChanged("RateServicePriceProgressive");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceOverrideOrginIdAddressPoint
		/// </summary>
		virtual public System.Nullable<long> RateServicePriceOverrideOrginIdAddressPoint
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceMetadata.ColumnNames.RateServicePriceOverrideOrginIdAddressPoint);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServicePriceMetadata.ColumnNames.RateServicePriceOverrideOrginIdAddressPoint, value))
					this.OnPropertyChanged("RateServicePriceOverrideOrginIdAddressPoint");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceProRata
		/// </summary>
		virtual public System.Nullable<decimal> RateServicePriceProRata
		{
			get
			{
				return base.GetSystemDecimal(RateServicePriceMetadata.ColumnNames.RateServicePriceProRata);
			}
			
			set
			{
				if(base.SetSystemDecimal(RateServicePriceMetadata.ColumnNames.RateServicePriceProRata, value))
					this.OnPropertyChanged("RateServicePriceProRata");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceIgnoreQty
		/// </summary>
		virtual public string RateServicePriceIgnoreQty
		{
			get
			{
				// As with the other string columns, null is read as "".
				// RateServicePriceIgnoreQtyIsNull distinguishes the two cases.
				if (base.GetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceIgnoreQty) == null)
					return System.String.Empty;

				return base.GetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceIgnoreQty);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("RateServicePriceIgnoreQty");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// The same truncation rule applies: values over a positive CharacterMaxLength
					// are cut to that length.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if(base.SetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceIgnoreQty, value))
					this.OnPropertyChanged("RateServicePriceIgnoreQty");
			}
		}		
		
		virtual public string RateServicePriceIgnoreQtyOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceIgnoreQty) == null)
				return defaultValue;

			return this.RateServicePriceIgnoreQty;
		}
			
		virtual public bool RateServicePriceIgnoreQtyIsNull
		{
			get
			{
				return base.GetSystemString(RateServicePriceMetadata.ColumnNames.RateServicePriceIgnoreQty) == null;
			}
		}	
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceMinMaxPerItem
		/// </summary>
		virtual public System.Nullable<bool> RateServicePriceMinMaxPerItem
		{
			get
			{
				return base.GetSystemBoolean(RateServicePriceMetadata.ColumnNames.RateServicePriceMinMaxPerItem);
			}
			
			set
			{
				if(base.SetSystemBoolean(RateServicePriceMetadata.ColumnNames.RateServicePriceMinMaxPerItem, value))
					this.OnPropertyChanged("RateServicePriceMinMaxPerItem");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceProRataHeight
		/// </summary>
		virtual public System.Nullable<decimal> RateServicePriceProRataHeight
		{
			get
			{
				return base.GetSystemDecimal(RateServicePriceMetadata.ColumnNames.RateServicePriceProRataHeight);
			}
			
			set
			{
				if(base.SetSystemDecimal(RateServicePriceMetadata.ColumnNames.RateServicePriceProRataHeight, value))
					this.OnPropertyChanged("RateServicePriceProRataHeight");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceProRataXY
		/// </summary>
		virtual public System.Nullable<decimal> RateServicePriceProRataXY
		{
			get
			{
				return base.GetSystemDecimal(RateServicePriceMetadata.ColumnNames.RateServicePriceProRataXY);
			}
			
			set
			{
				if(base.SetSystemDecimal(RateServicePriceMetadata.ColumnNames.RateServicePriceProRataXY, value))
					this.OnPropertyChanged("RateServicePriceProRataXY");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceOverrideDestIdAddressPoint
		/// </summary>
		virtual public System.Nullable<long> RateServicePriceOverrideDestIdAddressPoint
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceMetadata.ColumnNames.RateServicePriceOverrideDestIdAddressPoint);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServicePriceMetadata.ColumnNames.RateServicePriceOverrideDestIdAddressPoint, value))
					this.OnPropertyChanged("RateServicePriceOverrideDestIdAddressPoint");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceMinWeightQtyPerItem
		/// </summary>
		virtual public System.Nullable<decimal> RateServicePriceMinWeightQtyPerItem
		{
			get
			{
				return base.GetSystemDecimal(RateServicePriceMetadata.ColumnNames.RateServicePriceMinWeightQtyPerItem);
			}
			
			set
			{
				if(base.SetSystemDecimal(RateServicePriceMetadata.ColumnNames.RateServicePriceMinWeightQtyPerItem, value))
					this.OnPropertyChanged("RateServicePriceMinWeightQtyPerItem");
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePrice.RateServicePriceManualDistTimeOnly
		/// </summary>
		virtual public System.Nullable<bool> RateServicePriceManualDistTimeOnly
		{
			get
			{
				return base.GetSystemBoolean(RateServicePriceMetadata.ColumnNames.RateServicePriceManualDistTimeOnly);
			}
			
			set
			{
				if(base.SetSystemBoolean(RateServicePriceMetadata.ColumnNames.RateServicePriceManualDistTimeOnly, value))
					this.OnPropertyChanged("RateServicePriceManualDistTimeOnly");
			}
		}		
		
		/// <summary>
		/// The related route cached here is cleared whenever IdRateServicePrice's route key changes
		/// through its setter.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal RateServiceRoute _UpToRateServiceRouteByIdRateServiceRoute;

		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// The wrapper is created lazily. Because the backing field is not serialized, it
				// is also recreated on first use after deserialization.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		#region String Properties
		
		///////////////////////////////////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Used internally for retrieving AbstractEntity properties using the
		/// Entity.Column string property for databinding and other purposes.
		/// A pseudo-property. Callers use this string property just as they
		/// would any normal type property. Simply wraps GetSystemString() and GetSimpleString().
		/// Generated by MyGeneration using the Interfaces_CS Template.
		/// <see cref="EntitySpaces.Core.esEntity.GetSystemString"/>
		/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// The wrapper holds no values of its own. Every get and set goes straight to the
			/// owning entity's typed properties.
			/// </summary>
			public esStrings(esRateServicePrice entity)
			{
				this.entity = entity;
			}
	
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String IdRateServicePrice
			{
				get 
				{
					System.Int64? data = entity.IdRateServicePrice;
					// Empty is returned for null, so "" from these getters cannot be told apart
					// from a null column.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// null or "" is ignored for this non-nullable key, so the previous value
					// stays. Text that is not an integer throws FormatException, and one outside
					// the Int64 range throws OverflowException.
					if(value != null && value.Length > 0)
						entity.IdRateServicePrice = System.Convert.ToInt64(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String IdClient
			{
				get 
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// An empty string means null for nullable columns. This is the opposite of the
					// key column above, which ignores empty input.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceCreatedDate
			{
				get 
				{
					System.DateTime? data = entity.RateServicePriceCreatedDate;
					// Convert.ToString formats with the current culture, so the text differs
					// between machines with different regional settings.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Parsing also uses the current culture. Text such as "03/04/2020" can become
					// March or April depending on the thread culture, and the setter then clamps
					// dates before 1753.
					if(value != null && value.Length > 0)
						entity.RateServicePriceCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceCreatedIdUser
			{
				get 
				{
					System.Int64? data = entity.RateServicePriceCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceCreatedIdUser = null;
					else
						entity.RateServicePriceCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceLogicFilter
			{
				get 
				{
					System.String data = entity.RateServicePriceLogicFilter;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// Empty text is stored as null, not as "", so the entity getter later returns
					// "" again while IsNull reports true.
					if(value == null || value.Length == 0)
						entity.RateServicePriceLogicFilter = null;
					else
						entity.RateServicePriceLogicFilter = System.Convert.ToString(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceTitle
			{
				get 
				{
					System.String data = entity.RateServicePriceTitle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceTitle = null;
					else
						entity.RateServicePriceTitle = System.Convert.ToString(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceStatus
			{
				get 
				{
					System.Int32? data = entity.RateServicePriceStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					// This column is non-nullable, so null or "" leaves the status unchanged
					// instead of clearing it.
					if(value != null && value.Length > 0)
						entity.RateServicePriceStatus = System.Convert.ToInt32(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateCubicConversion
			{
				get 
				{
					System.Decimal? data = entity.RateCubicConversion;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateCubicConversion = null;
					else
						entity.RateCubicConversion = System.Convert.ToDecimal(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String IdRate
			{
				get 
				{
					System.Int64? data = entity.IdRate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.IdRate = null;
					else
						entity.IdRate = System.Convert.ToInt64(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String IdRateServiceType
			{
				get 
				{
					System.Int64? data = entity.IdRateServiceType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.IdRateServiceType = null;
					else
						entity.IdRateServiceType = System.Convert.ToInt64(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String IdRateServiceRoute
			{
				get 
				{
					System.Int64? data = entity.IdRateServiceRoute;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.IdRateServiceRoute = null;
					else
						entity.IdRateServiceRoute = System.Convert.ToInt64(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceType
			{
				get 
				{
					System.Int32? data = entity.RateServicePriceType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceType = null;
					else
						entity.RateServicePriceType = System.Convert.ToInt32(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceProgressive
			{
				get 
				{
					System.Boolean? data = entity.RateServicePriceProgressive;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceProgressive = null;
					else
						entity.RateServicePriceProgressive = System.Convert.ToBoolean(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceOverrideOrginIdAddressPoint
			{
				get 
				{
					System.Int64? data = entity.RateServicePriceOverrideOrginIdAddressPoint;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceOverrideOrginIdAddressPoint = null;
					else
						entity.RateServicePriceOverrideOrginIdAddressPoint = System.Convert.ToInt64(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceProRata
			{
				get 
				{
					System.Decimal? data = entity.RateServicePriceProRata;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceProRata = null;
					else
						entity.RateServicePriceProRata = System.Convert.ToDecimal(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceIgnoreQty
			{
				get 
				{
					System.String data = entity.RateServicePriceIgnoreQty;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceIgnoreQty = null;
					else
						entity.RateServicePriceIgnoreQty = System.Convert.ToString(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceMinMaxPerItem
			{
				get 
				{
					System.Boolean? data = entity.RateServicePriceMinMaxPerItem;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceMinMaxPerItem = null;
					else
						entity.RateServicePriceMinMaxPerItem = System.Convert.ToBoolean(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceProRataHeight
			{
				get 
				{
					System.Decimal? data = entity.RateServicePriceProRataHeight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceProRataHeight = null;
					else
						entity.RateServicePriceProRataHeight = System.Convert.ToDecimal(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceProRataXY
			{
				get 
				{
					System.Decimal? data = entity.RateServicePriceProRataXY;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceProRataXY = null;
					else
						entity.RateServicePriceProRataXY = System.Convert.ToDecimal(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceOverrideDestIdAddressPoint
			{
				get 
				{
					System.Int64? data = entity.RateServicePriceOverrideDestIdAddressPoint;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceOverrideDestIdAddressPoint = null;
					else
						entity.RateServicePriceOverrideDestIdAddressPoint = System.Convert.ToInt64(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceMinWeightQtyPerItem
			{
				get 
				{
					System.Decimal? data = entity.RateServicePriceMinWeightQtyPerItem;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceMinWeightQtyPerItem = null;
					else
						entity.RateServicePriceMinWeightQtyPerItem = System.Convert.ToDecimal(value);
				}
			}
			
			///////////////////////////////////////////////////////////////////////////////////////////////////
			/// <summary>
			/// Wraps GetSimpleString(). Retrieves a .NET type as a string. Basically a ToString() method.
			/// <see cref="EntitySpaces.Core.esEntity.GetSimpleString"/>
			/// </summary>
			public System.String RateServicePriceManualDistTimeOnly
			{
				get 
				{
					System.Boolean? data = entity.RateServicePriceManualDistTimeOnly;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0)
						entity.RateServicePriceManualDistTimeOnly = null;
					else
						entity.RateServicePriceManualDistTimeOnly = System.Convert.ToBoolean(value);
				}
			}
			
			/// <summary>
			/// This is the back reference used by every property above. The wrapper cannot exist
			/// without an owning entity.
			/// </summary>
			private esRateServicePrice entity;
		}
		#endregion
		
		#region IEntity Members
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
			   	// Metadata comes from a shared provider on each access, not from a per-instance
			   	// copy.
			   	return RateServicePriceMetadata.Meta();
			}
		}
		
		/// <summary>
		/// The cached string wrapper is not serialized. str rebuilds it when it is first used after
		/// deserialization.
		/// </summary>
		[System.NonSerialized]
		private esRateServicePrice.esStrings esstrings;
		#endregion
		
		/// <summary>
		/// This field is filled either lazily by Query or by the query passed to Load.
		/// </summary>
		private RateServicePriceQuery query;

		public RateServicePriceQuery Query
		{
			get
			{
				// The query is created on first use only. It takes this entity's current
				// connection name at that moment, so a later ForceDataBaseGroup call does not
				// update an existing query.
				if(this.query == null)
				{
					this.query = new BusinessObjects.RateServicePriceQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// InitQuery keeps the connection name set just above. It only supplies a
					// connection when the query has none.
					this.InitQuery(query);								
				}
				return this.query;
			}
		}

		public bool Load(BusinessObjects.RateServicePriceQuery query)
		{
			DateTime started = System.DateTime.UtcNow;

			// The passed query replaces any earlier one. From now on, Query returns it, and later
			// loads through Query reuse its conditions.
			this.query = query;
			this.InitQuery(this.query);
			// This reads through the property, which now returns the query assigned above, so no
			// new query is created here.
			bool success = this.Query.Load();

			DateTime completed = System.DateTime.UtcNow;
			// The row count is logged as 1 whether or not a row was found. The timing covers only
			// the Load call.
			BusinessObjects.RateServicePrice.LogDatabasePerformance(started, completed, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return success;
		}
		
		protected void InitQuery(RateServicePriceQuery query)
		{
			// The delegate is how rows read by the query get copied into this entity. A query
			// without it loads without filling the entity.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection the query already has, for example from ForceDataBaseGroup, is kept.
			// Only a query without one inherits this entity's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
			}
		}

		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
				
			// An unknown property name gives 0, the same result that the string setters treat as
			// having no length limit.
			if (col != null)
				return (int)col.CharacterMaxLength;
		
			return 0;
		}
	}
}
