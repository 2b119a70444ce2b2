/*
 * Maps one row of the Order table onto an EntitySpaces entity whose typed properties read and
 * write columns through the base class and raise change notifications. The constructor and
 * ForceDataBaseGroup pick the connection name through SessionData. LoadByPrimaryKey then takes one
 * of two paths: it builds an OrderQuery that Load and InitQuery bind to this entity, or it calls
 * the stored-procedure loader with an IdOrder parameter. SetProperty routes untyped values by
 * property name: strings and nulls go to the nested esStrings wrapper, which parses them, and
 * other boxed values go straight to the typed properties. The forced database group, the cached
 * query and the lazily built esStrings wrapper are per-instance state shared by these paths.
 */
namespace BusinessObjects
{
	using System;
using System.Collections;

	/// <summary>
	/// Encapsulates the 'Order' table
	/// </summary>
    [Serializable]
	public abstract class esOrder : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group handed to GetSqlConnName and to every OrderQuery that
		/// LoadByPrimaryKeyDynamic builds. Field initializers run before the constructor body, so
		/// the constructor always asks for group 0. Only ForceDataBaseGroup changes the value
		/// afterwards, and it then recomputes the connection name itself.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Most recent query for this entity. The Query getter creates it on first use, and
		/// Load(OrderQuery) replaces it, so after a load it is the query whose LastQuery text was
		/// logged.
		/// </summary>
		private OrderQuery query;
		/// <summary>
		/// The text wrapper is left out of serialization. It only holds a back reference to this
		/// entity, so the str getter rebuilds it on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esOrder.esStrings esstrings;

        #region Constructor
		/// <summary>
		/// Resolves the connection name as soon as the entity is created, so a plain new entity is
		/// already bound to a named connection before any load or save. The arguments are SQL1, the
		/// group (still 0 here), the table name and the label "Constructor".
		/// </summary>
		public esOrder()
		{
		  this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Order", "Constructor");
		}
        #endregion		

        #region ForceDataBaseGroup
		/// <summary>
		/// Order matters here: the group is stored first, and the GetSqlConnName call then reads
		/// that new field value. A query already cached by the Query getter keeps the connection
		/// name copied when it was created. To have a cached query follow the new group, call this
		/// before Query is first read. LoadByPrimaryKeyDynamic is not affected, because it builds a
		/// fresh query with the current group on every call.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
		  this.forceDatabaseGroup = databaseGroupEnumVal;
		  this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Order", "ForceDataBaseGroup");
		}
		#endregion

		#region GetColumn
		/// <summary>
		/// Passes the base class's raw column value, together with the requested name, through
		/// GlobalMetadata.GetColumnCheck and returns whatever that call yields. Callers therefore
		/// never see the base result directly.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#endregion

		#region LoadByPrimaryKey

		/// <summary>
		/// Loads from a Order using a DynamicQuery for this search
		/// Concurrency Control set to "None"
		/// For more instructions see http://www.entityspaces.net/portal/AdvancedTopics/DynamicQuery.aspx
		/// </summary>
		/// <param name="idOrder"></param>
		/// <returns>a bool indicating whether the load succeeded</returns>
		public virtual bool LoadByPrimaryKey(long idOrder)
		{
			// Chooses the loader from the access type configured on the connection. DynamicSQL
			// builds a query in code; any other access type falls through to the stored-procedure
			// path.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(idOrder);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idOrder);
			}

		}

		/// <summary>
		/// Loads from a Order using a DynamicQuery for this search
		/// Concurrency Control set to "None"
		/// For more instructions see http://www.entityspaces.net/portal/AdvancedTopics/DynamicQuery.aspx
		/// </summary>
		/// <param name="sqlAccessType">Connection.SqlAccessType property</param>
		/// <param name="idOrder"></param>
		/// <returns>a bool indicating whether the load succeeded</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idOrder)
		{
			// Same dispatch, but the access type comes from the caller and overrides the
			// connection setting. For example, passing DynamicSQL forces the query path even when
			// the connection is configured for stored procedures.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return this.LoadByPrimaryKeyDynamic(idOrder);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idOrder);
			}
		}

		/// <summary>
		/// Builds a fresh query on every call rather than reusing the cached one, so each lookup
		/// starts with no filters left over from earlier queries on this entity.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idOrder)
		{
			OrderQuery query = new OrderQuery();
			// The query gets this entity's forced group before ReadWriteDb runs. Only after both
			// calls is its connection name copied onto the entity, so the entity ends up pointing
			// at whatever connection those two calls selected for the query.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
		             
            // The filter compares only the primary key column, so at most one row can match a
            // given idOrder.
            query.Where(query.IdOrder == idOrder);

			// Goes through Load(OrderQuery), which makes this query the cached one, hooks the load
			// callback, runs it and logs how long it took.
			return Load(query);
		}

        /// <summary>
        /// Sends the key as a parameter named "IdOrder" to the procedure named by
        /// es.spLoadByPrimaryKey. This path calls the base Load overload directly, so it neither
        /// caches an OrderQuery nor writes a performance log entry.
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(long idOrder)
        {
            EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
            parms.Add("IdOrder", idOrder);
            return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }
		#endregion
			
		#region SetProperties

		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. A key that
		/// names neither a property nor a column throws and stops the loop, leaving the earlier
		/// entries already applied. The foreach casts each key to string, so a non-string key
		/// throws InvalidCastException.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string column in values.Keys)
			{
				this.SetProperty(column, values[column]);
			}
		}
        
        /// <summary>
        /// Untyped setter used by SetProperties. Names are matched first against property metadata,
        /// then against raw columns; a name that matches neither throws.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
        	 // A name found in the property metadata takes the typed route below. A name that only
        	 // exists as a column goes to SetColumn. Anything else reaches the throw at the end.
        	 if (this.Meta.Columns.FindByPropertyName(name) != null)
			 {
				// Null and string values go to the matching esStrings property, which parses text
				// into the column's type. For example, "42" for IdClient stores 42L, null for
				// IdClient clears it, and "" for IdOrder leaves IdOrder unchanged because that
				// wrapper ignores empty input.
				if (value == null || value is System.String)
				{
					// Cases are spelled as property names, the same names FindByPropertyName was
					// asked about above, and each delegates to the esStrings member of the same
					// name.
					switch (name)
					{
						case "IdOrder": this.str.IdOrder = (string) value; break; 
						case "IdClient": this.str.IdClient = (string) value; break; 
						case "OrderCreatedDate": this.str.OrderCreatedDate = (string) value; break; 
						case "OrderCreatedBy": this.str.OrderCreatedBy = (string) value; break; 
						case "CustomerIdClient": this.str.CustomerIdClient = (string) value; break; 
						case "AgentIdClient": this.str.AgentIdClient = (string) value; break; 
						case "HeadportSrcIdZone": this.str.HeadportSrcIdZone = (string) value; break; 
						case "HeadportDstIdZone": this.str.HeadportDstIdZone = (string) value; break; 
						case "OrderType": this.str.OrderType = (string) value; break; 
						case "OrderNumber": this.str.OrderNumber = (string) value; break; 
						case "OrderStatus": this.str.OrderStatus = (string) value; break; 
						case "IdAddressPoint": this.str.IdAddressPoint = (string) value; break; 
						case "LocationName": this.str.LocationName = (string) value; break; 
						case "LocationAddress": this.str.LocationAddress = (string) value; break; 
						case "LocationAddress2": this.str.LocationAddress2 = (string) value; break; 
						case "LocationIdSuburb": this.str.LocationIdSuburb = (string) value; break; 
						case "SrcReference": this.str.SrcReference = (string) value; break; 
						case "DstReference": this.str.DstReference = (string) value; break; 
						case "SpecialInstructions": this.str.SpecialInstructions = (string) value; break; 
						case "CustomerName": this.str.CustomerName = (string) value; break; 
						case "LocationContactName": this.str.LocationContactName = (string) value; break; 
						case "LocationContactPhone": this.str.LocationContactPhone = (string) value; break; 
						case "LocationContactEmail": this.str.LocationContactEmail = (string) value; break; 
						case "ParentIdOrder": this.str.ParentIdOrder = (string) value; break; 
						case "OrderCustomerBaseTotal": this.str.OrderCustomerBaseTotal = (string) value; break; 
						case "OrderCustomerLevyTotal": this.str.OrderCustomerLevyTotal = (string) value; break; 
						case "OrderCustomerTaxTotal": this.str.OrderCustomerTaxTotal = (string) value; break; 
						case "OrderSupplierBaseTotal": this.str.OrderSupplierBaseTotal = (string) value; break; 
						case "OrderSupplierLevyTotal": this.str.OrderSupplierLevyTotal = (string) value; break; 
						case "OrderSupplierTaxTotal": this.str.OrderSupplierTaxTotal = (string) value; break; 
						case "OrderCustomerGrandTotal": this.str.OrderCustomerGrandTotal = (string) value; break; 
						case "OrderSupplierGrandTotal": this.str.OrderSupplierGrandTotal = (string) value; break; 
						case "OrderCustomerAdditionalServiceTotal": this.str.OrderCustomerAdditionalServiceTotal = (string) value; break; 
						case "OrderSupplierAdditionalServiceTotal": this.str.OrderSupplierAdditionalServiceTotal = (string) value; break; 
						case "OrderBookingDateTime": this.str.OrderBookingDateTime = (string) value; break; 
						case "OrderBookingReference": this.str.OrderBookingReference = (string) value; break; 
						case "OrderDriverPopupAlert": this.str.OrderDriverPopupAlert = (string) value; break; 
						case "OrderTotalQtyOrdered": this.str.OrderTotalQtyOrdered = (string) value; break; 
						case "OrderTotalWeight": this.str.OrderTotalWeight = (string) value; break; 
						case "OrderPackedOrStartedDate": this.str.OrderPackedOrStartedDate = (string) value; break; 
						case "OrderPackedOrEndedDate": this.str.OrderPackedOrEndedDate = (string) value; break; 
						case "OrderDurationStartEndDays": this.str.OrderDurationStartEndDays = (string) value; break; 
						case "OrderRemoteUniqueId": this.str.OrderRemoteUniqueId = (string) value; break; 
						case "OrderCrc": this.str.OrderCrc = (string) value; break; 
						case "OrderIdImportRule": this.str.OrderIdImportRule = (string) value; break; 
						case "IdWarehouseDefault": this.str.IdWarehouseDefault = (string) value; break; 
						case "OrderDate": this.str.OrderDate = (string) value; break; 
						case "OrderExportCheckReq": this.str.OrderExportCheckReq = (string) value; break; 
						case "OrderExportCheckReqReason": this.str.OrderExportCheckReqReason = (string) value; break; 
						case "OrderExportCheckReqDateTime": this.str.OrderExportCheckReqDateTime = (string) value; break; 
						case "OrderExportCheckTriggerFromImportRule": this.str.OrderExportCheckTriggerFromImportRule = (string) value; break; 
						case "OrderExpectedCompletedDate": this.str.OrderExpectedCompletedDate = (string) value; break; 
						case "OrderExpectedCompleteDateSetViaImport": this.str.OrderExpectedCompleteDateSetViaImport = (string) value; break; 
						case "OrderProcessType": this.str.OrderProcessType = (string) value; break; 
						case "OrderLocationCloseTime": this.str.OrderLocationCloseTime = (string) value; break; 
						case "OrderCreatedType": this.str.OrderCreatedType = (string) value; break; 
						case "OrderContainsBackOrder": this.str.OrderContainsBackOrder = (string) value; break; 
						case "OrderAllowedWarehouseSplit": this.str.OrderAllowedWarehouseSplit = (string) value; break; 
						case "OrderIsWarehousePick": this.str.OrderIsWarehousePick = (string) value; break; 
						case "OrderApiImportTag": this.str.OrderApiImportTag = (string) value; break; 
						case "OrderTotalQtyPacked": this.str.OrderTotalQtyPacked = (string) value; break; 
						case "OrderLengthUnitOfMeasure": this.str.OrderLengthUnitOfMeasure = (string) value; break; 
						case "OrderWeightUomDisplaySummary": this.str.OrderWeightUomDisplaySummary = (string) value; break; 
						case "OrderDescDisplaySummary": this.str.OrderDescDisplaySummary = (string) value; break; 
						case "OrderGeneralNote": this.str.OrderGeneralNote = (string) value; break; 
						case "OrderServiceType": this.str.OrderServiceType = (string) value; break; 
					}
				}
				else
				{
					// Non-string values are assigned only when the boxed type is exactly the
					// property's type, because "is" does not convert. A boxed Int32 7 for IdClient
					// is therefore not stored, yet OnPropertyChanged("IdClient") is still raised.
					// Text properties such as OrderNumber have no case here, so a non-string value
					// for them changes nothing.
					switch (name)
					{
						case "IdOrder":
							if (value == null || value is System.Int64)
								this.IdOrder = (System.Int64)value;
							OnPropertyChanged("IdOrder");
							break;

						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;

						case "OrderCreatedDate":
							if (value == null || value is System.DateTime)
								this.OrderCreatedDate = (System.DateTime)value;
							OnPropertyChanged("OrderCreatedDate");
							break;

						case "OrderCreatedBy":
							if (value == null || value is System.Int64)
								this.OrderCreatedBy = (System.Int64?)value;
							OnPropertyChanged("OrderCreatedBy");
							break;

						case "CustomerIdClient":
							if (value == null || value is System.Int64)
								this.CustomerIdClient = (System.Int64?)value;
							OnPropertyChanged("CustomerIdClient");
							break;

						case "AgentIdClient":
							if (value == null || value is System.Int64)
								this.AgentIdClient = (System.Int64?)value;
							OnPropertyChanged("AgentIdClient");
							break;

						case "HeadportSrcIdZone":
							if (value == null || value is System.Int64)
								this.HeadportSrcIdZone = (System.Int64?)value;
							OnPropertyChanged("HeadportSrcIdZone");
							break;

						case "HeadportDstIdZone":
							if (value == null || value is System.Int64)
								this.HeadportDstIdZone = (System.Int64?)value;
							OnPropertyChanged("HeadportDstIdZone");
							break;

						// OrderType is the only non-nullable Int32 property in this switch, which
						// is why its cast targets System.Int32 rather than System.Int32?.
						case "OrderType":
							if (value == null || value is System.Int32)
								this.OrderType = (System.Int32)value;
							OnPropertyChanged("OrderType");
							break;

						case "IdAddressPoint":
							if (value == null || value is System.Int64)
								this.IdAddressPoint = (System.Int64?)value;
							OnPropertyChanged("IdAddressPoint");
							break;

						case "LocationIdSuburb":
							if (value == null || value is System.Int64)
								this.LocationIdSuburb = (System.Int64?)value;
							OnPropertyChanged("LocationIdSuburb");
							break;

						case "ParentIdOrder":
							if (value == null || value is System.Int64)
								this.ParentIdOrder = (System.Int64?)value;
							OnPropertyChanged("ParentIdOrder");
							break;

						// The money, quantity and weight columns accept only a boxed decimal. A
						// boxed double such as 12.5 fails the "is System.Decimal" test and is not
						// assigned.
						case "OrderCustomerBaseTotal":
							if (value == null || value is System.Decimal)
								this.OrderCustomerBaseTotal = (System.Decimal?)value;
							OnPropertyChanged("OrderCustomerBaseTotal");
							break;

						case "OrderCustomerLevyTotal":
							if (value == null || value is System.Decimal)
								this.OrderCustomerLevyTotal = (System.Decimal?)value;
							OnPropertyChanged("OrderCustomerLevyTotal");
							break;

						case "OrderCustomerTaxTotal":
							if (value == null || value is System.Decimal)
								this.OrderCustomerTaxTotal = (System.Decimal?)value;
							OnPropertyChanged("OrderCustomerTaxTotal");
							break;

						case "OrderSupplierBaseTotal":
							if (value == null || value is System.Decimal)
								this.OrderSupplierBaseTotal = (System.Decimal?)value;
							OnPropertyChanged("OrderSupplierBaseTotal");
							break;

						case "OrderSupplierLevyTotal":
							if (value == null || value is System.Decimal)
								this.OrderSupplierLevyTotal = (System.Decimal?)value;
							OnPropertyChanged("OrderSupplierLevyTotal");
							break;

						case "OrderSupplierTaxTotal":
							if (value == null || value is System.Decimal)
								this.OrderSupplierTaxTotal = (System.Decimal?)value;
							OnPropertyChanged("OrderSupplierTaxTotal");
							break;

						case "OrderCustomerGrandTotal":
							if (value == null || value is System.Decimal)
								this.OrderCustomerGrandTotal = (System.Decimal?)value;
							OnPropertyChanged("OrderCustomerGrandTotal");
							break;

						case "OrderSupplierGrandTotal":
							if (value == null || value is System.Decimal)
								this.OrderSupplierGrandTotal = (System.Decimal?)value;
							OnPropertyChanged("OrderSupplierGrandTotal");
							break;

						case "OrderCustomerAdditionalServiceTotal":
							if (value == null || value is System.Decimal)
								this.OrderCustomerAdditionalServiceTotal = (System.Decimal?)value;
							OnPropertyChanged("OrderCustomerAdditionalServiceTotal");
							break;

						case "OrderSupplierAdditionalServiceTotal":
							if (value == null || value is System.Decimal)
								this.OrderSupplierAdditionalServiceTotal = (System.Decimal?)value;
							OnPropertyChanged("OrderSupplierAdditionalServiceTotal");
							break;

						case "OrderBookingDateTime":
							if (value == null || value is System.DateTime)
								this.OrderBookingDateTime = (System.DateTime?)value;
							OnPropertyChanged("OrderBookingDateTime");
							break;

						case "OrderTotalQtyOrdered":
							if (value == null || value is System.Decimal)
								this.OrderTotalQtyOrdered = (System.Decimal?)value;
							OnPropertyChanged("OrderTotalQtyOrdered");
							break;

						case "OrderTotalWeight":
							if (value == null || value is System.Decimal)
								this.OrderTotalWeight = (System.Decimal?)value;
							OnPropertyChanged("OrderTotalWeight");
							break;

						case "OrderPackedOrStartedDate":
							if (value == null || value is System.DateTime)
								this.OrderPackedOrStartedDate = (System.DateTime?)value;
							OnPropertyChanged("OrderPackedOrStartedDate");
							break;

						case "OrderPackedOrEndedDate":
							if (value == null || value is System.DateTime)
								this.OrderPackedOrEndedDate = (System.DateTime?)value;
							OnPropertyChanged("OrderPackedOrEndedDate");
							break;

						case "OrderDurationStartEndDays":
							if (value == null || value is System.Decimal)
								this.OrderDurationStartEndDays = (System.Decimal?)value;
							OnPropertyChanged("OrderDurationStartEndDays");
							break;

						case "OrderIdImportRule":
							if (value == null || value is System.Int64)
								this.OrderIdImportRule = (System.Int64?)value;
							OnPropertyChanged("OrderIdImportRule");
							break;

						case "IdWarehouseDefault":
							if (value == null || value is System.Int64)
								this.IdWarehouseDefault = (System.Int64?)value;
							OnPropertyChanged("IdWarehouseDefault");
							break;

						// OrderDate and OrderCreatedDate are the two non-nullable dates, so their
						// casts use System.DateTime, while the other date cases cast to
						// System.DateTime?.
						case "OrderDate":
							if (value == null || value is System.DateTime)
								this.OrderDate = (System.DateTime)value;
							OnPropertyChanged("OrderDate");
							break;

						// The flag columns take only a boxed bool. Text such as "true" arrives
						// through the string branch instead, where Boolean.Parse converts it.
						case "OrderExportCheckReq":
							if (value == null || value is System.Boolean)
								this.OrderExportCheckReq = (System.Boolean?)value;
							OnPropertyChanged("OrderExportCheckReq");
							break;

						case "OrderExportCheckReqReason":
							if (value == null || value is System.Int32)
								this.OrderExportCheckReqReason = (System.Int32?)value;
							OnPropertyChanged("OrderExportCheckReqReason");
							break;

						case "OrderExportCheckReqDateTime":
							if (value == null || value is System.DateTime)
								this.OrderExportCheckReqDateTime = (System.DateTime?)value;
							OnPropertyChanged("OrderExportCheckReqDateTime");
							break;

						case "OrderExpectedCompletedDate":
							if (value == null || value is System.DateTime)
								this.OrderExpectedCompletedDate = (System.DateTime?)value;
							OnPropertyChanged("OrderExpectedCompletedDate");
							break;

						case "OrderExpectedCompleteDateSetViaImport":
							if (value == null || value is System.Boolean)
								this.OrderExpectedCompleteDateSetViaImport = (System.Boolean?)value;
							OnPropertyChanged("OrderExpectedCompleteDateSetViaImport");
							break;

						case "OrderProcessType":
							if (value == null || value is System.Int32)
								this.OrderProcessType = (System.Int32?)value;
							OnPropertyChanged("OrderProcessType");
							break;

						case "OrderLocationCloseTime":
							if (value == null || value is System.DateTime)
								this.OrderLocationCloseTime = (System.DateTime?)value;
							OnPropertyChanged("OrderLocationCloseTime");
							break;

						case "OrderCreatedType":
							if (value == null || value is System.Int32)
								this.OrderCreatedType = (System.Int32?)value;
							OnPropertyChanged("OrderCreatedType");
							break;

						case "OrderContainsBackOrder":
							if (value == null || value is System.Boolean)
								this.OrderContainsBackOrder = (System.Boolean?)value;
							OnPropertyChanged("OrderContainsBackOrder");
							break;

						case "OrderAllowedWarehouseSplit":
							if (value == null || value is System.Boolean)
								this.OrderAllowedWarehouseSplit = (System.Boolean?)value;
							OnPropertyChanged("OrderAllowedWarehouseSplit");
							break;

						case "OrderIsWarehousePick":
							if (value == null || value is System.Boolean)
								this.OrderIsWarehousePick = (System.Boolean?)value;
							OnPropertyChanged("OrderIsWarehousePick");
							break;

						case "OrderTotalQtyPacked":
							if (value == null || value is System.Decimal)
								this.OrderTotalQtyPacked = (System.Decimal?)value;
							OnPropertyChanged("OrderTotalQtyPacked");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name)) 
			{
				// Column-only names are stored through SetColumn as given. This class applies no
				// parsing, truncation or change notification to them.
				this.SetColumn(name, value);
			}
			else 
			{
				// The message embeds the name, so SetProperty("Foo", 1) throws a plain Exception
				// reading "SetProperty Error: 'Foo' not found".
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
        #endregion	
		
        #region Properties	
		/// <summary>
		/// Primary key. The getter takes .Value of the nullable read, so reading it while the
		/// column is null throws InvalidOperationException. The setter raises the change event only
		/// when SetSystemInt64 returns true.
		/// </summary>
		public virtual System.Int64 IdOrder
		{
			get
			{
				return base.GetSystemInt64(OrderMetadata.ColumnNames.IdOrder).Value;
			}

			set
			{
				if(base.SetSystemInt64(OrderMetadata.ColumnNames.IdOrder, value))
					OnPropertyChanged("IdOrder");
			}
		}		
		
		/// <summary>
		/// Nullable long column: null goes straight to the base setter, and OnPropertyChanged fires
		/// only when that setter returns true.
		/// </summary>
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(OrderMetadata.ColumnNames.IdClient);
			}

			set
			{
				if(base.SetSystemInt64(OrderMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged("IdClient");
			}
		}		
		
		/// <summary>
		/// Required date column with a two-way mapping between the CLR minimum and the SQL Server
		/// datetime minimum.
		/// </summary>
		public virtual System.DateTime OrderCreatedDate
		{
			get
			{
                // This getter also reads .Value, so a null column throws
                // InvalidOperationException.
                System.DateTime value = base.GetSystemDateTime(OrderMetadata.ColumnNames.OrderCreatedDate).Value;
                // The setter stores SqlDateTime.MinValue for any earlier date, and this check
                // turns it back into DateTime.MinValue. Setting DateTime.MinValue and reading it
                // back therefore returns DateTime.MinValue again.
                if (value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = DateTime.MinValue; // Change the returned value to SQL min date to CLR Min date to avoid wrapping issues
                return value;
			}
			
			// Clamping runs before the base setter, so any date earlier than SqlDateTime.MinValue,
			// including DateTime.MinValue itself, is stored as SqlDateTime.MinValue.
			set
			{
                // Value is less than SQL min, force to SQL min to avoid wrapping issues
                if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(OrderMetadata.ColumnNames.OrderCreatedDate, value))
					OnPropertyChanged("OrderCreatedDate");
			}
		}		
		
		/// <summary>
		/// Nullable long like IdClient: the getter returns null for a database null, and the setter
		/// accepts null.
		/// </summary>
		public virtual System.Int64? OrderCreatedBy
		{
			get
			{
				return base.GetSystemInt64(OrderMetadata.ColumnNames.OrderCreatedBy);
			}

			set
			{
				if(base.SetSystemInt64(OrderMetadata.ColumnNames.OrderCreatedBy, value))
					OnPropertyChanged("OrderCreatedBy");
			}
		}		
		
		/// <summary>
		/// Same nullable long pattern as OrderCreatedBy, read and written through
		/// OrderMetadata.ColumnNames.CustomerIdClient.
		/// </summary>
		public virtual System.Int64? CustomerIdClient
		{
			get
			{
				return base.GetSystemInt64(OrderMetadata.ColumnNames.CustomerIdClient);
			}

			set
			{
				if(base.SetSystemInt64(OrderMetadata.ColumnNames.CustomerIdClient, value))
					OnPropertyChanged("CustomerIdClient");
			}
		}		
		
		/// <summary>
		/// Same nullable long pattern, stored under its own column name from OrderMetadata.
		/// </summary>
		public virtual System.Int64? AgentIdClient
		{
			get
			{
				return base.GetSystemInt64(OrderMetadata.ColumnNames.AgentIdClient);
			}

			set
			{
				if(base.SetSystemInt64(OrderMetadata.ColumnNames.AgentIdClient, value))
					OnPropertyChanged("AgentIdClient");
			}
		}		
		
		/// <summary>
		/// Same nullable long pattern. Its notification name must stay equal to the property name,
		/// because listeners match on that text.
		/// </summary>
		public virtual System.Int64? HeadportSrcIdZone
		{
			get
			{
				return base.GetSystemInt64(OrderMetadata.ColumnNames.HeadportSrcIdZone);
			}

			set
			{
				if(base.SetSystemInt64(OrderMetadata.ColumnNames.HeadportSrcIdZone, value))
					OnPropertyChanged("HeadportSrcIdZone");
			}
		}		
		
		/// <summary>
		/// Same nullable long pattern as HeadportSrcIdZone, bound to its own column.
		/// </summary>
		public virtual System.Int64? HeadportDstIdZone
		{
			get
			{
				return base.GetSystemInt64(OrderMetadata.ColumnNames.HeadportDstIdZone);
			}

			set
			{
				if(base.SetSystemInt64(OrderMetadata.ColumnNames.HeadportDstIdZone, value))
					OnPropertyChanged("HeadportDstIdZone");
			}
		}		
		
		/// <summary>
		/// Required int column: the getter takes .Value, so a null column throws
		/// InvalidOperationException instead of returning 0.
		/// </summary>
		public virtual System.Int32 OrderType
		{
			get
			{
				return base.GetSystemInt32(OrderMetadata.ColumnNames.OrderType).Value;
			}

			set
			{
				if(base.SetSystemInt32(OrderMetadata.ColumnNames.OrderType, value))
					OnPropertyChanged("OrderType");
			}
		}		
		
		/// <summary>
		/// Text column whose getter never returns null: a database null reads as "". Use the raw
		/// base read, as the IsNull helpers of other text columns do, to tell null from empty.
		/// </summary>
		public virtual System.String OrderNumber
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderNumber) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderNumber);
				// With no metadata for the name, the value is stored as given, without any length
				// cut.
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						// Truncation happens only when the length limit is positive. With a limit
						// of 10, "ORD-000012345" (13 characters) is stored as "ORD-000012". A
						// limit of zero or less leaves the text as it is.
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderNumber, value))
					OnPropertyChanged("OrderNumber");
			}
		}		
		
		/// <summary>
		/// Same text rules as OrderNumber: null reads as "", and input longer than the column's
		/// CharacterMaxLength is cut before it is stored.
		/// </summary>
		public virtual System.String OrderStatus
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderStatus) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderStatus);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderStatus, value))
					OnPropertyChanged("OrderStatus");
			}
		}		
		
		/// <summary>
		/// Nullable long column, read and written without conversion.
		/// </summary>
		public virtual System.Int64? IdAddressPoint
		{
			get
			{
				return base.GetSystemInt64(OrderMetadata.ColumnNames.IdAddressPoint);
			}

			set
			{
				if(base.SetSystemInt64(OrderMetadata.ColumnNames.IdAddressPoint, value))
					OnPropertyChanged("IdAddressPoint");
			}
		}

		/// <summary>
		/// Tests the raw column rather than LocationName, because that getter turns null into "". A
		/// null column therefore yields defaultValue, while a stored empty string yields "".
		/// </summary>
		public virtual string LocationNameOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.LocationName) == null) return defaultValue;
			return this.LocationName;
		}

		/// <summary>
		/// True only for a database null; a stored empty string gives false, even though
		/// LocationName reads "" in both cases.
		/// </summary>
		public virtual bool LocationNameIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.LocationName) == null);
			}
		}
		/// <summary>
		/// Getter maps null to "". The setter cuts text to the column length from metadata; with a
		/// limit of 5, "Warehouse" would be stored as "Wareh".
		/// </summary>
		public virtual System.String LocationName
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.LocationName) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.LocationName);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.LocationName, value))
					OnPropertyChanged("LocationName");
			}
		}		
		
		/// <summary>
		/// Returns defaultValue only when the column is null. For example,
		/// LocationAddressOrDefaultValue("n/a") returns "n/a" for null but "" for an empty stored
		/// address.
		/// </summary>
		public virtual string LocationAddressOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.LocationAddress) == null) return defaultValue;
			return this.LocationAddress;
		}

		/// <summary>
		/// Reads the base value directly, since the property getter hides nulls behind "".
		/// </summary>
		public virtual bool LocationAddressIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.LocationAddress) == null);
			}
		}
		/// <summary>
		/// Text column with the same null-to-empty read and metadata-driven truncation as
		/// LocationName.
		/// </summary>
		public virtual System.String LocationAddress
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.LocationAddress) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.LocationAddress);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.LocationAddress, value))
					OnPropertyChanged("LocationAddress");
			}
		}		
		
		/// <summary>
		/// Null-aware accessor for the second address line. It follows the same rule as the other
		/// OrDefaultValue helpers: only a real null gives the default.
		/// </summary>
		public virtual string LocationAddress2OrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.LocationAddress2) == null) return defaultValue;
			return this.LocationAddress2;
		}

		/// <summary>
		/// Distinguishes a null second address line from an empty one.
		/// </summary>
		public virtual bool LocationAddress2IsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.LocationAddress2) == null);
			}
		}
		/// <summary>
		/// Null reads as ""; assigned text longer than the column's CharacterMaxLength is cut
		/// before it is stored.
		/// </summary>
		public virtual System.String LocationAddress2
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.LocationAddress2) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.LocationAddress2);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.LocationAddress2, value))
					OnPropertyChanged("LocationAddress2");
			}
		}		
		
		/// <summary>
		/// Nullable long column with no conversion.
		/// </summary>
		public virtual System.Int64? LocationIdSuburb
		{
			get
			{
				return base.GetSystemInt64(OrderMetadata.ColumnNames.LocationIdSuburb);
			}

			set
			{
				if(base.SetSystemInt64(OrderMetadata.ColumnNames.LocationIdSuburb, value))
					OnPropertyChanged("LocationIdSuburb");
			}
		}

		/// <summary>
		/// Default applies only to a null column, not to an empty string.
		/// </summary>
		public virtual string SrcReferenceOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.SrcReference) == null) return defaultValue;
			return this.SrcReference;
		}

		/// <summary>
		/// True only for a database null.
		/// </summary>
		public virtual bool SrcReferenceIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.SrcReference) == null);
			}
		}
		/// <summary>
		/// Same text rules: null reads as "", long input is truncated to the metadata length when
		/// that length is positive.
		/// </summary>
		public virtual System.String SrcReference
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.SrcReference) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.SrcReference);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.SrcReference, value))
					OnPropertyChanged("SrcReference");
			}
		}		
		
		/// <summary>
		/// Default applies only when the column is null.
		/// </summary>
		public virtual string DstReferenceOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.DstReference) == null) return defaultValue;
			return this.DstReference;
		}

		/// <summary>
		/// Raw null test, bypassing the getter's empty-string mapping.
		/// </summary>
		public virtual bool DstReferenceIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.DstReference) == null);
			}
		}
		/// <summary>
		/// Same null-to-empty read and length cut as SrcReference.
		/// </summary>
		public virtual System.String DstReference
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.DstReference) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.DstReference);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.DstReference, value))
					OnPropertyChanged("DstReference");
			}
		}		
		
		/// <summary>
		/// Returns defaultValue only for a database null.
		/// </summary>
		public virtual string SpecialInstructionsOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.SpecialInstructions) == null) return defaultValue;
			return this.SpecialInstructions;
		}

		/// <summary>
		/// Distinguishes a missing instruction text from an empty one.
		/// </summary>
		public virtual bool SpecialInstructionsIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.SpecialInstructions) == null);
			}
		}
		/// <summary>
		/// Text column; a long instruction text is silently cut to the column's CharacterMaxLength,
		/// not rejected.
		/// </summary>
		public virtual System.String SpecialInstructions
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.SpecialInstructions) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.SpecialInstructions);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.SpecialInstructions, value))
					OnPropertyChanged("SpecialInstructions");
			}
		}		
		
		/// <summary>
		/// Default applies only for a null column.
		/// </summary>
		public virtual string CustomerNameOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.CustomerName) == null) return defaultValue;
			return this.CustomerName;
		}

		/// <summary>
		/// Raw null test on the customer name column.
		/// </summary>
		public virtual bool CustomerNameIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.CustomerName) == null);
			}
		}
		/// <summary>
		/// Null reads as ""; over-long names are cut to the metadata length.
		/// </summary>
		public virtual System.String CustomerName
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.CustomerName) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.CustomerName);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.CustomerName, value))
					OnPropertyChanged("CustomerName");
			}
		}		
		
		/// <summary>
		/// Default applies only when the contact name column is null.
		/// </summary>
		public virtual string LocationContactNameOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.LocationContactName) == null) return defaultValue;
			return this.LocationContactName;
		}

		/// <summary>
		/// Raw null test on the contact name column.
		/// </summary>
		public virtual bool LocationContactNameIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.LocationContactName) == null);
			}
		}
		/// <summary>
		/// Same text rules: empty for null, truncation to the positive metadata length.
		/// </summary>
		public virtual System.String LocationContactName
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.LocationContactName) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.LocationContactName);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.LocationContactName, value))
					OnPropertyChanged("LocationContactName");
			}
		}		
		
		/// <summary>
		/// Default applies only for a null phone column.
		/// </summary>
		public virtual string LocationContactPhoneOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.LocationContactPhone) == null) return defaultValue;
			return this.LocationContactPhone;
		}

		/// <summary>
		/// Raw null test on the contact phone column.
		/// </summary>
		public virtual bool LocationContactPhoneIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.LocationContactPhone) == null);
			}
		}
		/// <summary>
		/// Phone is kept as text, so no numeric parsing happens. Input longer than the column is
		/// cut, for example to 20 characters if that is the metadata length.
		/// </summary>
		public virtual System.String LocationContactPhone
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.LocationContactPhone) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.LocationContactPhone);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.LocationContactPhone, value))
					OnPropertyChanged("LocationContactPhone");
			}
		}		
		
		/// <summary>
		/// Default applies only for a null email column.
		/// </summary>
		public virtual string LocationContactEmailOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.LocationContactEmail) == null) return defaultValue;
			return this.LocationContactEmail;
		}

		/// <summary>
		/// Raw null test on the contact email column.
		/// </summary>
		public virtual bool LocationContactEmailIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.LocationContactEmail) == null);
			}
		}
		/// <summary>
		/// Same text rules; the value is stored as given apart from the length cut.
		/// </summary>
		public virtual System.String LocationContactEmail
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.LocationContactEmail) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.LocationContactEmail);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.LocationContactEmail, value))
					OnPropertyChanged("LocationContactEmail");
			}
		}		
		
		/// <summary>
		/// Nullable long column, read and written without conversion.
		/// </summary>
		public virtual System.Int64? ParentIdOrder
		{
			get
			{
				return base.GetSystemInt64(OrderMetadata.ColumnNames.ParentIdOrder);
			}

			set
			{
				if(base.SetSystemInt64(OrderMetadata.ColumnNames.ParentIdOrder, value))
					OnPropertyChanged("ParentIdOrder");
			}
		}		
		
		/// <summary>
		/// Nullable decimal column. Values pass through unchanged, so scale and rounding are left
		/// to the base setter and the database.
		/// </summary>
		public virtual System.Decimal? OrderCustomerBaseTotal
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderCustomerBaseTotal);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderCustomerBaseTotal, value))
					OnPropertyChanged("OrderCustomerBaseTotal");
			}
		}		
		
		/// <summary>
		/// Nullable decimal column, same pattern as OrderCustomerBaseTotal.
		/// </summary>
		public virtual System.Decimal? OrderCustomerLevyTotal
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderCustomerLevyTotal);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderCustomerLevyTotal, value))
					OnPropertyChanged("OrderCustomerLevyTotal");
			}
		}		
		
		/// <summary>
		/// Nullable decimal column with the same pattern.
		/// </summary>
		public virtual System.Decimal? OrderCustomerTaxTotal
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderCustomerTaxTotal);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderCustomerTaxTotal, value))
					OnPropertyChanged("OrderCustomerTaxTotal");
			}
		}		
		
		/// <summary>
		/// Nullable decimal column with the same pattern.
		/// </summary>
		public virtual System.Decimal? OrderSupplierBaseTotal
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderSupplierBaseTotal);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderSupplierBaseTotal, value))
					OnPropertyChanged("OrderSupplierBaseTotal");
			}
		}		
		
		/// <summary>
		/// Nullable decimal column with the same pattern.
		/// </summary>
		public virtual System.Decimal? OrderSupplierLevyTotal
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderSupplierLevyTotal);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderSupplierLevyTotal, value))
					OnPropertyChanged("OrderSupplierLevyTotal");
			}
		}		
		
		/// <summary>
		/// Nullable decimal column with the same pattern.
		/// </summary>
		public virtual System.Decimal? OrderSupplierTaxTotal
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderSupplierTaxTotal);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderSupplierTaxTotal, value))
					OnPropertyChanged("OrderSupplierTaxTotal");
			}
		}		
		
		/// <summary>
		/// Stored as given; this class does not sum the base, levy, tax or service totals into it.
		/// </summary>
		public virtual System.Decimal? OrderCustomerGrandTotal
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderCustomerGrandTotal);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderCustomerGrandTotal, value))
					OnPropertyChanged("OrderCustomerGrandTotal");
			}
		}		
		
		/// <summary>
		/// Stored as given; no total is derived from the supplier components here.
		/// </summary>
		public virtual System.Decimal? OrderSupplierGrandTotal
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderSupplierGrandTotal);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderSupplierGrandTotal, value))
					OnPropertyChanged("OrderSupplierGrandTotal");
			}
		}		
		
		/// <summary>
		/// Nullable decimal column with the same pattern.
		/// </summary>
		public virtual System.Decimal? OrderCustomerAdditionalServiceTotal
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderCustomerAdditionalServiceTotal);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderCustomerAdditionalServiceTotal, value))
					OnPropertyChanged("OrderCustomerAdditionalServiceTotal");
			}
		}		
		
		/// <summary>
		/// Nullable decimal column with the same pattern.
		/// </summary>
		public virtual System.Decimal? OrderSupplierAdditionalServiceTotal
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderSupplierAdditionalServiceTotal);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderSupplierAdditionalServiceTotal, value))
					OnPropertyChanged("OrderSupplierAdditionalServiceTotal");
			}
		}		
		
		/// <summary>
		/// Nullable date column that shares the SQL-minimum mapping of OrderCreatedDate.
		/// </summary>
		public virtual System.DateTime? OrderBookingDateTime
		{
			get
			{
                System.DateTime? value = base.GetSystemDateTime(OrderMetadata.ColumnNames.OrderBookingDateTime);
                // Lifted equality: a null read compares false and is returned as null, while a
                // stored SqlDateTime.MinValue comes back as DateTime.MinValue.
                if (value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = DateTime.MinValue; // Change the returned value to SQL min date to CLR Min date to avoid wrapping issues
                return value;
			}
			
			// A lifted comparison with null is false, so assigning null skips the clamp and clears
			// the column. Any earlier date is stored as SqlDateTime.MinValue.
			set
			{
                // Value is less than SQL min, force to SQL min to avoid wrapping issues
                if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(OrderMetadata.ColumnNames.OrderBookingDateTime, value))
					OnPropertyChanged("OrderBookingDateTime");
			}
		}

		/// <summary>
		/// Default applies only for a null column.
		/// </summary>
		public virtual string OrderBookingReferenceOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.OrderBookingReference) == null) return defaultValue;
			return this.OrderBookingReference;
		}

		/// <summary>
		/// Raw null test on the booking reference column.
		/// </summary>
		public virtual bool OrderBookingReferenceIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.OrderBookingReference) == null);
			}
		}
		/// <summary>
		/// Same null-to-empty read and length cut as the other text columns.
		/// </summary>
		public virtual System.String OrderBookingReference
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderBookingReference) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderBookingReference);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderBookingReference, value))
					OnPropertyChanged("OrderBookingReference");
			}
		}		
		
		/// <summary>
		/// Default applies only for a null alert column.
		/// </summary>
		public virtual string OrderDriverPopupAlertOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.OrderDriverPopupAlert) == null) return defaultValue;
			return this.OrderDriverPopupAlert;
		}

		/// <summary>
		/// Raw null test on the driver alert column.
		/// </summary>
		public virtual bool OrderDriverPopupAlertIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.OrderDriverPopupAlert) == null);
			}
		}
		/// <summary>
		/// Alert text follows the common rules: "" for null, cut to the metadata length on write.
		/// </summary>
		public virtual System.String OrderDriverPopupAlert
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderDriverPopupAlert) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderDriverPopupAlert);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderDriverPopupAlert, value))
					OnPropertyChanged("OrderDriverPopupAlert");
			}
		}		
		
		/// <summary>
		/// Nullable decimal, so fractional quantities such as 2.5 are kept as they are.
		/// </summary>
		public virtual System.Decimal? OrderTotalQtyOrdered
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderTotalQtyOrdered);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderTotalQtyOrdered, value))
					OnPropertyChanged("OrderTotalQtyOrdered");
			}
		}		
		
		/// <summary>
		/// Nullable decimal column with no unit conversion here.
		/// </summary>
		public virtual System.Decimal? OrderTotalWeight
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderTotalWeight);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderTotalWeight, value))
					OnPropertyChanged("OrderTotalWeight");
			}
		}		
		
		/// <summary>
		/// Nullable date with the SQL-minimum mapping. Null passes through in both directions.
		/// </summary>
		public virtual System.DateTime? OrderPackedOrStartedDate
		{
			get
			{
                System.DateTime? value = base.GetSystemDateTime(OrderMetadata.ColumnNames.OrderPackedOrStartedDate);
                if (value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = DateTime.MinValue; // Change the returned value to SQL min date to CLR Min date to avoid wrapping issues
                return value;
			}
			
			set
			{
                // Value is less than SQL min, force to SQL min to avoid wrapping issues
                if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(OrderMetadata.ColumnNames.OrderPackedOrStartedDate, value))
					OnPropertyChanged("OrderPackedOrStartedDate");
			}
		}		
		
		/// <summary>
		/// Nullable date with the same mapping and null handling as OrderPackedOrStartedDate.
		/// </summary>
		public virtual System.DateTime? OrderPackedOrEndedDate
		{
			get
			{
                System.DateTime? value = base.GetSystemDateTime(OrderMetadata.ColumnNames.OrderPackedOrEndedDate);
                if (value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = DateTime.MinValue; // Change the returned value to SQL min date to CLR Min date to avoid wrapping issues
                return value;
			}
			
			set
			{
                // Value is less than SQL min, force to SQL min to avoid wrapping issues
                if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(OrderMetadata.ColumnNames.OrderPackedOrEndedDate, value))
					OnPropertyChanged("OrderPackedOrEndedDate");
			}
		}		
		
		/// <summary>
		/// Stored as given; this class does not compute it from the started and ended dates.
		/// </summary>
		public virtual System.Decimal? OrderDurationStartEndDays
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderDurationStartEndDays);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderDurationStartEndDays, value))
					OnPropertyChanged("OrderDurationStartEndDays");
			}
		}

		/// <summary>
		/// Default applies only for a null column.
		/// </summary>
		public virtual string OrderRemoteUniqueIdOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.OrderRemoteUniqueId) == null) return defaultValue;
			return this.OrderRemoteUniqueId;
		}

		/// <summary>
		/// Raw null test on the remote id column.
		/// </summary>
		public virtual bool OrderRemoteUniqueIdIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.OrderRemoteUniqueId) == null);
			}
		}
		/// <summary>
		/// Text column; an id longer than the column is cut, which can merge two ids that differ
		/// only after the cut.
		/// </summary>
		public virtual System.String OrderRemoteUniqueId
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderRemoteUniqueId) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderRemoteUniqueId);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderRemoteUniqueId, value))
					OnPropertyChanged("OrderRemoteUniqueId");
			}
		}		
		
		/// <summary>
		/// Default applies only for a null column.
		/// </summary>
		public virtual string OrderCrcOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.OrderCrc) == null) return defaultValue;
			return this.OrderCrc;
		}

		/// <summary>
		/// Raw null test on this column.
		/// </summary>
		public virtual bool OrderCrcIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.OrderCrc) == null);
			}
		}
		/// <summary>
		/// Kept as text with the usual length cut; nothing here computes or checks its content.
		/// </summary>
		public virtual System.String OrderCrc
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderCrc) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderCrc);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderCrc, value))
					OnPropertyChanged("OrderCrc");
			}
		}		
		
		/// <summary>
		/// Nullable long column, read and written without conversion.
		/// </summary>
		public virtual System.Int64? OrderIdImportRule
		{
			get
			{
				return base.GetSystemInt64(OrderMetadata.ColumnNames.OrderIdImportRule);
			}

			set
			{
				if(base.SetSystemInt64(OrderMetadata.ColumnNames.OrderIdImportRule, value))
					OnPropertyChanged("OrderIdImportRule");
			}
		}		
		
		/// <summary>
		/// Nullable long column, read and written without conversion.
		/// </summary>
		public virtual System.Int64? IdWarehouseDefault
		{
			get
			{
				return base.GetSystemInt64(OrderMetadata.ColumnNames.IdWarehouseDefault);
			}

			set
			{
				if(base.SetSystemInt64(OrderMetadata.ColumnNames.IdWarehouseDefault, value))
					OnPropertyChanged("IdWarehouseDefault");
			}
		}		
		
		/// <summary>
		/// Required date: the getter reads .Value, so a null column throws
		/// InvalidOperationException. The SQL-minimum mapping matches OrderCreatedDate.
		/// </summary>
		public virtual System.DateTime OrderDate
		{
			get
			{
                System.DateTime value = base.GetSystemDateTime(OrderMetadata.ColumnNames.OrderDate).Value;
                if (value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = DateTime.MinValue; // Change the returned value to SQL min date to CLR Min date to avoid wrapping issues
                return value;
			}
			
			set
			{
                // Value is less than SQL min, force to SQL min to avoid wrapping issues
                if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(OrderMetadata.ColumnNames.OrderDate, value))
					OnPropertyChanged("OrderDate");
			}
		}		
		
		/// <summary>
		/// Nullable flag; null means unset and is distinct from false.
		/// </summary>
		public virtual System.Boolean? OrderExportCheckReq
		{
			get
			{
				return base.GetSystemBoolean(OrderMetadata.ColumnNames.OrderExportCheckReq);
			}

			set
			{
				if(base.SetSystemBoolean(OrderMetadata.ColumnNames.OrderExportCheckReq, value))
					OnPropertyChanged("OrderExportCheckReq");
			}
		}		
		
		/// <summary>
		/// Nullable int column, stored without conversion.
		/// </summary>
		public virtual System.Int32? OrderExportCheckReqReason
		{
			get
			{
				return base.GetSystemInt32(OrderMetadata.ColumnNames.OrderExportCheckReqReason);
			}

			set
			{
				if(base.SetSystemInt32(OrderMetadata.ColumnNames.OrderExportCheckReqReason, value))
					OnPropertyChanged("OrderExportCheckReqReason");
			}
		}		
		
		/// <summary>
		/// Nullable date with the SQL-minimum mapping; null clears it.
		/// </summary>
		public virtual System.DateTime? OrderExportCheckReqDateTime
		{
			get
			{
                System.DateTime? value = base.GetSystemDateTime(OrderMetadata.ColumnNames.OrderExportCheckReqDateTime);
                if (value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = DateTime.MinValue; // Change the returned value to SQL min date to CLR Min date to avoid wrapping issues
                return value;
			}
			
			set
			{
                // Value is less than SQL min, force to SQL min to avoid wrapping issues
                if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(OrderMetadata.ColumnNames.OrderExportCheckReqDateTime, value))
					OnPropertyChanged("OrderExportCheckReqDateTime");
			}
		}

		/// <summary>
		/// Default applies only for a null column.
		/// </summary>
		public virtual string OrderExportCheckTriggerFromImportRuleOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.OrderExportCheckTriggerFromImportRule) == null) return defaultValue;
			return this.OrderExportCheckTriggerFromImportRule;
		}

		/// <summary>
		/// Raw null test on this column.
		/// </summary>
		public virtual bool OrderExportCheckTriggerFromImportRuleIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.OrderExportCheckTriggerFromImportRule) == null);
			}
		}
		/// <summary>
		/// Text column with the usual null-to-empty read and length cut.
		/// </summary>
		public virtual System.String OrderExportCheckTriggerFromImportRule
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderExportCheckTriggerFromImportRule) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderExportCheckTriggerFromImportRule);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderExportCheckTriggerFromImportRule, value))
					OnPropertyChanged("OrderExportCheckTriggerFromImportRule");
			}
		}		
		
		/// <summary>
		/// Nullable date with the SQL-minimum mapping; null clears it.
		/// </summary>
		public virtual System.DateTime? OrderExpectedCompletedDate
		{
			get
			{
                System.DateTime? value = base.GetSystemDateTime(OrderMetadata.ColumnNames.OrderExpectedCompletedDate);
                if (value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = DateTime.MinValue; // Change the returned value to SQL min date to CLR Min date to avoid wrapping issues
                return value;
			}
			
			set
			{
                // Value is less than SQL min, force to SQL min to avoid wrapping issues
                if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(OrderMetadata.ColumnNames.OrderExpectedCompletedDate, value))
					OnPropertyChanged("OrderExpectedCompletedDate");
			}
		}		
		
		/// <summary>
		/// Nullable flag, where null is distinct from false.
		/// </summary>
		public virtual System.Boolean? OrderExpectedCompleteDateSetViaImport
		{
			get
			{
				return base.GetSystemBoolean(OrderMetadata.ColumnNames.OrderExpectedCompleteDateSetViaImport);
			}

			set
			{
				if(base.SetSystemBoolean(OrderMetadata.ColumnNames.OrderExpectedCompleteDateSetViaImport, value))
					OnPropertyChanged("OrderExpectedCompleteDateSetViaImport");
			}
		}		
		
		/// <summary>
		/// Nullable int column, stored without conversion.
		/// </summary>
		public virtual System.Int32? OrderProcessType
		{
			get
			{
				return base.GetSystemInt32(OrderMetadata.ColumnNames.OrderProcessType);
			}

			set
			{
				if(base.SetSystemInt32(OrderMetadata.ColumnNames.OrderProcessType, value))
					OnPropertyChanged("OrderProcessType");
			}
		}		
		
		/// <summary>
		/// Nullable date. Only the time part may matter to callers, but the full DateTime is stored
		/// and clamped like any other date.
		/// </summary>
		public virtual System.DateTime? OrderLocationCloseTime
		{
			get
			{
                System.DateTime? value = base.GetSystemDateTime(OrderMetadata.ColumnNames.OrderLocationCloseTime);
                if (value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = DateTime.MinValue; // Change the returned value to SQL min date to CLR Min date to avoid wrapping issues
                return value;
			}
			
			set
			{
                // Value is less than SQL min, force to SQL min to avoid wrapping issues
                if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(OrderMetadata.ColumnNames.OrderLocationCloseTime, value))
					OnPropertyChanged("OrderLocationCloseTime");
			}
		}		
		
		/// <summary>
		/// Nullable int column, stored without conversion.
		/// </summary>
		public virtual System.Int32? OrderCreatedType
		{
			get
			{
				return base.GetSystemInt32(OrderMetadata.ColumnNames.OrderCreatedType);
			}

			set
			{
				if(base.SetSystemInt32(OrderMetadata.ColumnNames.OrderCreatedType, value))
					OnPropertyChanged("OrderCreatedType");
			}
		}		
		
		/// <summary>
		/// Nullable flag, where null is distinct from false.
		/// </summary>
		public virtual System.Boolean? OrderContainsBackOrder
		{
			get
			{
				return base.GetSystemBoolean(OrderMetadata.ColumnNames.OrderContainsBackOrder);
			}

			set
			{
				if(base.SetSystemBoolean(OrderMetadata.ColumnNames.OrderContainsBackOrder, value))
					OnPropertyChanged("OrderContainsBackOrder");
			}
		}		
		
		/// <summary>
		/// Nullable flag, where null is distinct from false.
		/// </summary>
		public virtual System.Boolean? OrderAllowedWarehouseSplit
		{
			get
			{
				return base.GetSystemBoolean(OrderMetadata.ColumnNames.OrderAllowedWarehouseSplit);
			}

			set
			{
				if(base.SetSystemBoolean(OrderMetadata.ColumnNames.OrderAllowedWarehouseSplit, value))
					OnPropertyChanged("OrderAllowedWarehouseSplit");
			}
		}		
		
		/// <summary>
		/// Nullable flag, where null is distinct from false.
		/// </summary>
		public virtual System.Boolean? OrderIsWarehousePick
		{
			get
			{
				return base.GetSystemBoolean(OrderMetadata.ColumnNames.OrderIsWarehousePick);
			}

			set
			{
				if(base.SetSystemBoolean(OrderMetadata.ColumnNames.OrderIsWarehousePick, value))
					OnPropertyChanged("OrderIsWarehousePick");
			}
		}

		/// <summary>
		/// Default applies only for a null column.
		/// </summary>
		public virtual string OrderApiImportTagOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.OrderApiImportTag) == null) return defaultValue;
			return this.OrderApiImportTag;
		}

		/// <summary>
		/// Raw null test on the import tag column.
		/// </summary>
		public virtual bool OrderApiImportTagIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.OrderApiImportTag) == null);
			}
		}
		/// <summary>
		/// Text column with the usual null-to-empty read and length cut.
		/// </summary>
		public virtual System.String OrderApiImportTag
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderApiImportTag) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderApiImportTag);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderApiImportTag, value))
					OnPropertyChanged("OrderApiImportTag");
			}
		}		
		
		/// <summary>
		/// Nullable decimal column, stored without conversion.
		/// </summary>
		public virtual System.Decimal? OrderTotalQtyPacked
		{
			get
			{
				return base.GetSystemDecimal(OrderMetadata.ColumnNames.OrderTotalQtyPacked);
			}

			set
			{
				if(base.SetSystemDecimal(OrderMetadata.ColumnNames.OrderTotalQtyPacked, value))
					OnPropertyChanged("OrderTotalQtyPacked");
			}
		}

		/// <summary>
		/// Default applies only for a null column.
		/// </summary>
		public virtual string OrderLengthUnitOfMeasureOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.OrderLengthUnitOfMeasure) == null) return defaultValue;
			return this.OrderLengthUnitOfMeasure;
		}

		/// <summary>
		/// Raw null test on the length unit column.
		/// </summary>
		public virtual bool OrderLengthUnitOfMeasureIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.OrderLengthUnitOfMeasure) == null);
			}
		}
		/// <summary>
		/// Unit text is stored as given apart from truncation; no validation against known units
		/// happens here.
		/// </summary>
		public virtual System.String OrderLengthUnitOfMeasure
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderLengthUnitOfMeasure) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderLengthUnitOfMeasure);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderLengthUnitOfMeasure, value))
					OnPropertyChanged("OrderLengthUnitOfMeasure");
			}
		}		
		
		/// <summary>
		/// Default applies only for a null column.
		/// </summary>
		public virtual string OrderWeightUomDisplaySummaryOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.OrderWeightUomDisplaySummary) == null) return defaultValue;
			return this.OrderWeightUomDisplaySummary;
		}

		/// <summary>
		/// Raw null test on this column.
		/// </summary>
		public virtual bool OrderWeightUomDisplaySummaryIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.OrderWeightUomDisplaySummary) == null);
			}
		}
		/// <summary>
		/// Text column with the usual null-to-empty read and length cut.
		/// </summary>
		public virtual System.String OrderWeightUomDisplaySummary
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderWeightUomDisplaySummary) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderWeightUomDisplaySummary);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderWeightUomDisplaySummary, value))
					OnPropertyChanged("OrderWeightUomDisplaySummary");
			}
		}		
		
		/// <summary>
		/// Default applies only for a null column.
		/// </summary>
		public virtual string OrderDescDisplaySummaryOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.OrderDescDisplaySummary) == null) return defaultValue;
			return this.OrderDescDisplaySummary;
		}

		/// <summary>
		/// Raw null test on this column.
		/// </summary>
		public virtual bool OrderDescDisplaySummaryIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.OrderDescDisplaySummary) == null);
			}
		}
		/// <summary>
		/// Text column with the usual null-to-empty read and length cut.
		/// </summary>
		public virtual System.String OrderDescDisplaySummary
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderDescDisplaySummary) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderDescDisplaySummary);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderDescDisplaySummary, value))
					OnPropertyChanged("OrderDescDisplaySummary");
			}
		}		
		
		/// <summary>
		/// Default applies only for a null note column.
		/// </summary>
		public virtual string OrderGeneralNoteOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.OrderGeneralNote) == null) return defaultValue;
			return this.OrderGeneralNote;
		}

		/// <summary>
		/// Raw null test on the note column.
		/// </summary>
		public virtual bool OrderGeneralNoteIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.OrderGeneralNote) == null);
			}
		}
		/// <summary>
		/// Note text: "" for null, cut to the metadata length on write.
		/// </summary>
		public virtual System.String OrderGeneralNote
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderGeneralNote) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderGeneralNote);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderGeneralNote, value))
					OnPropertyChanged("OrderGeneralNote");
			}
		}		
		
		/// <summary>
		/// Default applies only for a null column.
		/// </summary>
		public virtual string OrderServiceTypeOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(OrderMetadata.ColumnNames.OrderServiceType) == null) return defaultValue;
			return this.OrderServiceType;
		}

		/// <summary>
		/// Raw null test on the service type column.
		/// </summary>
		public virtual bool OrderServiceTypeIsNull
		{
			get
			{
				return (base.GetSystemString(OrderMetadata.ColumnNames.OrderServiceType) == null);
			}
		}
		/// <summary>
		/// Stored as free text with the usual length cut; unlike OrderType and OrderProcessType, it
		/// is not numeric.
		/// </summary>
		public virtual System.String OrderServiceType
		{
			get
			{
				return base.GetSystemString(OrderMetadata.ColumnNames.OrderServiceType) ?? string.Empty;
			}

			set
			{
				// Lookup the column metadata
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(OrderMetadata.PropertyNames.OrderServiceType);
				if (colMetadata != null)
				{
					int max = colMetadata.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0) value = value.Substring(0, max);					
					}
				}
				if(base.SetSystemString(OrderMetadata.ColumnNames.OrderServiceType, value))
					OnPropertyChanged("OrderServiceType");
			}
		}	
		#endregion	
	
		#region String Properties

		/// <summary>
		/// Hidden from property grids. Created on first access and then reused, so every caller
		/// shares one wrapper per entity; the wrapper is rebuilt after deserialization because the
		/// field is not serialized.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esOrder.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esOrder.esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Text view over an esOrder, used by SetProperty for null and string input. Each member
		/// formats the entity's value with ToString and parses text back with the type's Parse
		/// method, both under the current culture. Empty input clears nullable columns and is
		/// ignored for the non-nullable ones.
		/// </summary>
		[System.Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds only the entity reference; every read and write goes straight to that entity,
			/// so nothing is cached here.
			/// </summary>
			public esStrings(esOrder entity)
			{
				this.entity = entity;
			}
			
	
			/// <summary>
			/// The key is not nullable, so empty or null text is ignored rather than clearing it.
			/// Other text goes through Int64.Parse: "12a" throws FormatException and
			/// "9223372036854775808" throws OverflowException.
			/// </summary>
			public System.String IdOrder
			{
				get
				{
					// The entity getter returns a plain long, so data always has a value here and
					// the key is printed as digits, for example "1057".
					System.Int64? data = entity.IdOrder;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(!System.String.IsNullOrEmpty(value))
						entity.IdOrder = System.Int64.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; "42" stores 42L, and non-numeric text throws from
			/// Int64.Parse.
			/// </summary>
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = System.Int64.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Reads format the date with the current culture's default pattern, and writes parse
			/// it back with DateTime.Parse under that same culture. Text therefore round-trips only
			/// within one culture. Empty input leaves the date unchanged, and a stored SQL minimum
			/// reads back as the text of DateTime.MinValue.
			/// </summary>
			public System.String OrderCreatedDate
			{
				get
				{
					System.DateTime? data = entity.OrderCreatedDate;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(!System.String.IsNullOrEmpty(value))
						entity.OrderCreatedDate = System.DateTime.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as a long.
			/// </summary>
			public System.String OrderCreatedBy
			{
				get
				{
					System.Int64? data = entity.OrderCreatedBy;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderCreatedBy = null;
					else
						entity.OrderCreatedBy = System.Int64.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as a long.
			/// </summary>
			public System.String CustomerIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerIdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.CustomerIdClient = null;
					else
						entity.CustomerIdClient = System.Int64.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as a long.
			/// </summary>
			public System.String AgentIdClient
			{
				get
				{
					System.Int64? data = entity.AgentIdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.AgentIdClient = null;
					else
						entity.AgentIdClient = System.Int64.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as a long.
			/// </summary>
			public System.String HeadportSrcIdZone
			{
				get
				{
					System.Int64? data = entity.HeadportSrcIdZone;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.HeadportSrcIdZone = null;
					else
						entity.HeadportSrcIdZone = System.Int64.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as a long.
			/// </summary>
			public System.String HeadportDstIdZone
			{
				get
				{
					System.Int64? data = entity.HeadportDstIdZone;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.HeadportDstIdZone = null;
					else
						entity.HeadportDstIdZone = System.Int64.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Non-nullable int: empty text is ignored, and "3" stores 3. Text beyond the Int32
			/// range, such as "3000000000", throws OverflowException.
			/// </summary>
			public System.String OrderType
			{
				get
				{
					System.Int32? data = entity.OrderType;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(!System.String.IsNullOrEmpty(value))
						entity.OrderType = System.Int32.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null. The entity getter turns null back into "", so this
			/// reads "" either way. Text longer than the column is cut by the entity setter, not
			/// here.
			/// </summary>
			public System.String OrderNumber
			{
				get
				{
					System.String data = entity.OrderNumber;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderNumber = null;
					else
						entity.OrderNumber = value;
				}
			}
			
	
			/// <summary>
			/// Same text mapping as OrderNumber: empty becomes null, and reads never return null.
			/// </summary>
			public System.String OrderStatus
			{
				get
				{
					System.String data = entity.OrderStatus;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderStatus = null;
					else
						entity.OrderStatus = value;
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as a long.
			/// </summary>
			public System.String IdAddressPoint
			{
				get
				{
					System.Int64? data = entity.IdAddressPoint;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.IdAddressPoint = null;
					else
						entity.IdAddressPoint = System.Int64.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String LocationName
			{
				get
				{
					System.String data = entity.LocationName;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.LocationName = null;
					else
						entity.LocationName = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String LocationAddress
			{
				get
				{
					System.String data = entity.LocationAddress;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.LocationAddress = null;
					else
						entity.LocationAddress = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String LocationAddress2
			{
				get
				{
					System.String data = entity.LocationAddress2;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.LocationAddress2 = null;
					else
						entity.LocationAddress2 = value;
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as a long.
			/// </summary>
			public System.String LocationIdSuburb
			{
				get
				{
					System.Int64? data = entity.LocationIdSuburb;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.LocationIdSuburb = null;
					else
						entity.LocationIdSuburb = System.Int64.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String SrcReference
			{
				get
				{
					System.String data = entity.SrcReference;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.SrcReference = null;
					else
						entity.SrcReference = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String DstReference
			{
				get
				{
					System.String data = entity.DstReference;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.DstReference = null;
					else
						entity.DstReference = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String SpecialInstructions
			{
				get
				{
					System.String data = entity.SpecialInstructions;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.SpecialInstructions = null;
					else
						entity.SpecialInstructions = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String CustomerName
			{
				get
				{
					System.String data = entity.CustomerName;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.CustomerName = null;
					else
						entity.CustomerName = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String LocationContactName
			{
				get
				{
					System.String data = entity.LocationContactName;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.LocationContactName = null;
					else
						entity.LocationContactName = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String LocationContactPhone
			{
				get
				{
					System.String data = entity.LocationContactPhone;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.LocationContactPhone = null;
					else
						entity.LocationContactPhone = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String LocationContactEmail
			{
				get
				{
					System.String data = entity.LocationContactEmail;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.LocationContactEmail = null;
					else
						entity.LocationContactEmail = value;
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as a long.
			/// </summary>
			public System.String ParentIdOrder
			{
				get
				{
					System.Int64? data = entity.ParentIdOrder;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.ParentIdOrder = null;
					else
						entity.ParentIdOrder = System.Int64.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Decimal.Parse uses the current culture and allows thousands separators, so "1,5"
			/// becomes 15 under an English culture but 1.5 under a culture with a comma decimal
			/// separator. Empty text clears the column.
			/// </summary>
			public System.String OrderCustomerBaseTotal
			{
				get
				{
					System.Decimal? data = entity.OrderCustomerBaseTotal;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderCustomerBaseTotal = null;
					else
						entity.OrderCustomerBaseTotal = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Same culture-dependent decimal parsing as OrderCustomerBaseTotal; empty text clears
			/// the column.
			/// </summary>
			public System.String OrderCustomerLevyTotal
			{
				get
				{
					System.Decimal? data = entity.OrderCustomerLevyTotal;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderCustomerLevyTotal = null;
					else
						entity.OrderCustomerLevyTotal = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Culture-dependent decimal parsing; empty text clears the column.
			/// </summary>
			public System.String OrderCustomerTaxTotal
			{
				get
				{
					System.Decimal? data = entity.OrderCustomerTaxTotal;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderCustomerTaxTotal = null;
					else
						entity.OrderCustomerTaxTotal = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Culture-dependent decimal parsing; empty text clears the column.
			/// </summary>
			public System.String OrderSupplierBaseTotal
			{
				get
				{
					System.Decimal? data = entity.OrderSupplierBaseTotal;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderSupplierBaseTotal = null;
					else
						entity.OrderSupplierBaseTotal = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Culture-dependent decimal parsing; empty text clears the column.
			/// </summary>
			public System.String OrderSupplierLevyTotal
			{
				get
				{
					System.Decimal? data = entity.OrderSupplierLevyTotal;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderSupplierLevyTotal = null;
					else
						entity.OrderSupplierLevyTotal = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Culture-dependent decimal parsing; empty text clears the column.
			/// </summary>
			public System.String OrderSupplierTaxTotal
			{
				get
				{
					System.Decimal? data = entity.OrderSupplierTaxTotal;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderSupplierTaxTotal = null;
					else
						entity.OrderSupplierTaxTotal = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Culture-dependent decimal parsing; empty text clears the column.
			/// </summary>
			public System.String OrderCustomerGrandTotal
			{
				get
				{
					System.Decimal? data = entity.OrderCustomerGrandTotal;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderCustomerGrandTotal = null;
					else
						entity.OrderCustomerGrandTotal = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Culture-dependent decimal parsing; empty text clears the column.
			/// </summary>
			public System.String OrderSupplierGrandTotal
			{
				get
				{
					System.Decimal? data = entity.OrderSupplierGrandTotal;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderSupplierGrandTotal = null;
					else
						entity.OrderSupplierGrandTotal = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Culture-dependent decimal parsing; empty text clears the column.
			/// </summary>
			public System.String OrderCustomerAdditionalServiceTotal
			{
				get
				{
					System.Decimal? data = entity.OrderCustomerAdditionalServiceTotal;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderCustomerAdditionalServiceTotal = null;
					else
						entity.OrderCustomerAdditionalServiceTotal = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Culture-dependent decimal parsing; empty text clears the column.
			/// </summary>
			public System.String OrderSupplierAdditionalServiceTotal
			{
				get
				{
					System.Decimal? data = entity.OrderSupplierAdditionalServiceTotal;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderSupplierAdditionalServiceTotal = null;
					else
						entity.OrderSupplierAdditionalServiceTotal = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text clears the date. Other text goes through DateTime.Parse under the current
			/// culture, and unparseable text throws FormatException.
			/// </summary>
			public System.String OrderBookingDateTime
			{
				get
				{
					System.DateTime? data = entity.OrderBookingDateTime;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderBookingDateTime = null;
					else
						entity.OrderBookingDateTime = System.DateTime.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String OrderBookingReference
			{
				get
				{
					System.String data = entity.OrderBookingReference;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderBookingReference = null;
					else
						entity.OrderBookingReference = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String OrderDriverPopupAlert
			{
				get
				{
					System.String data = entity.OrderDriverPopupAlert;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderDriverPopupAlert = null;
					else
						entity.OrderDriverPopupAlert = value;
				}
			}
			
	
			/// <summary>
			/// Culture-dependent decimal parsing; empty text clears the column.
			/// </summary>
			public System.String OrderTotalQtyOrdered
			{
				get
				{
					System.Decimal? data = entity.OrderTotalQtyOrdered;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderTotalQtyOrdered = null;
					else
						entity.OrderTotalQtyOrdered = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Culture-dependent decimal parsing; empty text clears the column.
			/// </summary>
			public System.String OrderTotalWeight
			{
				get
				{
					System.Decimal? data = entity.OrderTotalWeight;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderTotalWeight = null;
					else
						entity.OrderTotalWeight = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Nullable date text: empty clears it, other text uses DateTime.Parse under the
			/// current culture.
			/// </summary>
			public System.String OrderPackedOrStartedDate
			{
				get
				{
					System.DateTime? data = entity.OrderPackedOrStartedDate;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderPackedOrStartedDate = null;
					else
						entity.OrderPackedOrStartedDate = System.DateTime.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Nullable date text: empty clears it, other text uses DateTime.Parse under the
			/// current culture.
			/// </summary>
			public System.String OrderPackedOrEndedDate
			{
				get
				{
					System.DateTime? data = entity.OrderPackedOrEndedDate;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderPackedOrEndedDate = null;
					else
						entity.OrderPackedOrEndedDate = System.DateTime.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Culture-dependent decimal parsing; a value such as "2.5" may mean two and a half or
			/// twenty-five depending on the culture.
			/// </summary>
			public System.String OrderDurationStartEndDays
			{
				get
				{
					System.Decimal? data = entity.OrderDurationStartEndDays;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderDurationStartEndDays = null;
					else
						entity.OrderDurationStartEndDays = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String OrderRemoteUniqueId
			{
				get
				{
					System.String data = entity.OrderRemoteUniqueId;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderRemoteUniqueId = null;
					else
						entity.OrderRemoteUniqueId = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String OrderCrc
			{
				get
				{
					System.String data = entity.OrderCrc;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderCrc = null;
					else
						entity.OrderCrc = value;
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as a long.
			/// </summary>
			public System.String OrderIdImportRule
			{
				get
				{
					System.Int64? data = entity.OrderIdImportRule;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderIdImportRule = null;
					else
						entity.OrderIdImportRule = System.Int64.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as a long.
			/// </summary>
			public System.String IdWarehouseDefault
			{
				get
				{
					System.Int64? data = entity.IdWarehouseDefault;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.IdWarehouseDefault = null;
					else
						entity.IdWarehouseDefault = System.Int64.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Non-nullable date, like OrderCreatedDate: empty text is ignored, and other text is
			/// parsed under the current culture.
			/// </summary>
			public System.String OrderDate
			{
				get
				{
					System.DateTime? data = entity.OrderDate;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(!System.String.IsNullOrEmpty(value))
						entity.OrderDate = System.DateTime.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Reads print "True" or "False". Writes use Boolean.Parse, which accepts those words
			/// in any letter case but throws FormatException for "1" or "yes". Empty text clears
			/// the flag.
			/// </summary>
			public System.String OrderExportCheckReq
			{
				get
				{
					System.Boolean? data = entity.OrderExportCheckReq;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderExportCheckReq = null;
					else
						entity.OrderExportCheckReq = System.Boolean.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as an Int32.
			/// </summary>
			public System.String OrderExportCheckReqReason
			{
				get
				{
					System.Int32? data = entity.OrderExportCheckReqReason;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderExportCheckReqReason = null;
					else
						entity.OrderExportCheckReqReason = System.Int32.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Nullable date text: empty clears it, other text uses DateTime.Parse under the
			/// current culture.
			/// </summary>
			public System.String OrderExportCheckReqDateTime
			{
				get
				{
					System.DateTime? data = entity.OrderExportCheckReqDateTime;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderExportCheckReqDateTime = null;
					else
						entity.OrderExportCheckReqDateTime = System.DateTime.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String OrderExportCheckTriggerFromImportRule
			{
				get
				{
					System.String data = entity.OrderExportCheckTriggerFromImportRule;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderExportCheckTriggerFromImportRule = null;
					else
						entity.OrderExportCheckTriggerFromImportRule = value;
				}
			}
			
	
			/// <summary>
			/// Nullable date text: empty clears it, other text uses DateTime.Parse under the
			/// current culture.
			/// </summary>
			public System.String OrderExpectedCompletedDate
			{
				get
				{
					System.DateTime? data = entity.OrderExpectedCompletedDate;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderExpectedCompletedDate = null;
					else
						entity.OrderExpectedCompletedDate = System.DateTime.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Flag text parsed with Boolean.Parse; empty text clears it.
			/// </summary>
			public System.String OrderExpectedCompleteDateSetViaImport
			{
				get
				{
					System.Boolean? data = entity.OrderExpectedCompleteDateSetViaImport;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderExpectedCompleteDateSetViaImport = null;
					else
						entity.OrderExpectedCompleteDateSetViaImport = System.Boolean.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as an Int32.
			/// </summary>
			public System.String OrderProcessType
			{
				get
				{
					System.Int32? data = entity.OrderProcessType;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderProcessType = null;
					else
						entity.OrderProcessType = System.Int32.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Nullable date text: empty clears it, other text uses DateTime.Parse under the
			/// current culture.
			/// </summary>
			public System.String OrderLocationCloseTime
			{
				get
				{
					System.DateTime? data = entity.OrderLocationCloseTime;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderLocationCloseTime = null;
					else
						entity.OrderLocationCloseTime = System.DateTime.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text clears the column; other text is parsed as an Int32.
			/// </summary>
			public System.String OrderCreatedType
			{
				get
				{
					System.Int32? data = entity.OrderCreatedType;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderCreatedType = null;
					else
						entity.OrderCreatedType = System.Int32.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Flag text parsed with Boolean.Parse; empty text clears it.
			/// </summary>
			public System.String OrderContainsBackOrder
			{
				get
				{
					System.Boolean? data = entity.OrderContainsBackOrder;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderContainsBackOrder = null;
					else
						entity.OrderContainsBackOrder = System.Boolean.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Flag text parsed with Boolean.Parse; empty text clears it.
			/// </summary>
			public System.String OrderAllowedWarehouseSplit
			{
				get
				{
					System.Boolean? data = entity.OrderAllowedWarehouseSplit;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderAllowedWarehouseSplit = null;
					else
						entity.OrderAllowedWarehouseSplit = System.Boolean.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Flag text parsed with Boolean.Parse; empty text clears it.
			/// </summary>
			public System.String OrderIsWarehousePick
			{
				get
				{
					System.Boolean? data = entity.OrderIsWarehousePick;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderIsWarehousePick = null;
					else
						entity.OrderIsWarehousePick = System.Boolean.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String OrderApiImportTag
			{
				get
				{
					System.String data = entity.OrderApiImportTag;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderApiImportTag = null;
					else
						entity.OrderApiImportTag = value;
				}
			}
			
	
			/// <summary>
			/// Culture-dependent decimal parsing; empty text clears the column.
			/// </summary>
			public System.String OrderTotalQtyPacked
			{
				get
				{
					System.Decimal? data = entity.OrderTotalQtyPacked;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderTotalQtyPacked = null;
					else
						entity.OrderTotalQtyPacked = System.Decimal.Parse(value);
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String OrderLengthUnitOfMeasure
			{
				get
				{
					System.String data = entity.OrderLengthUnitOfMeasure;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderLengthUnitOfMeasure = null;
					else
						entity.OrderLengthUnitOfMeasure = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String OrderWeightUomDisplaySummary
			{
				get
				{
					System.String data = entity.OrderWeightUomDisplaySummary;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderWeightUomDisplaySummary = null;
					else
						entity.OrderWeightUomDisplaySummary = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String OrderDescDisplaySummary
			{
				get
				{
					System.String data = entity.OrderDescDisplaySummary;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderDescDisplaySummary = null;
					else
						entity.OrderDescDisplaySummary = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String OrderGeneralNote
			{
				get
				{
					System.String data = entity.OrderGeneralNote;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderGeneralNote = null;
					else
						entity.OrderGeneralNote = value;
				}
			}
			
	
			/// <summary>
			/// Empty text is stored as null; reads return the stored text or "".
			/// </summary>
			public System.String OrderServiceType
			{
				get
				{
					System.String data = entity.OrderServiceType;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(System.String.IsNullOrEmpty(value))
						entity.OrderServiceType = null;
					else
						entity.OrderServiceType = value;
				}
			}
			

			/// <summary>
			/// The entity every member reads from and writes to; it is set once by the constructor.
			/// </summary>
			private esOrder entity;
		}		
		#endregion		
		
		#region Query Logic
		/// <summary>
		/// Column metadata for this entity, taken from OrderMetadata.Meta(). The text setters,
		/// SetProperty and GetColumnLength all look up names in it, so a property missing from it
		/// loses truncation and the typed SetProperty route.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return OrderMetadata.Meta();
			}
		}	
				
		/// <summary>
		/// Lazily built query bound to this entity, reused on later reads until Load(OrderQuery)
		/// replaces it.
		/// </summary>
		public OrderQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new OrderQuery();
					// Copies only the connection name. InitQuery then assigns this entity's
					// connection object, unless the new query already reports one. The name is
					// taken at creation time, so a later ForceDataBaseGroup does not change it.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Runs the given query for this entity, timing the call and logging it with a row count of
		/// 1 and the executed SQL text.
		/// </summary>
		public bool Load(OrderQuery query)
		{
		    // Start and stop times both use UTC, so the measured span is unaffected by local clock
		    // changes.
		    DateTime dtStart = DateTime.UtcNow;

			// Replacing the cache first means the Query getter below returns this same query
			// instead of building a new one. The caller's query therefore stays cached afterwards.
			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load();

		    DateTime dtStop = DateTime.UtcNow;
		    // The cast to esDynamicQuerySerializable gives access to es.LastQuery, the text of the
		    // query just run. It is read after Load, so it describes this load rather than an
		    // earlier one.
		    BusinessObjects.Order.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.Load, 1, ((EntitySpaces.DynamicQuery.esDynamicQuerySerializable)this.Query).es.LastQuery);

            return success;
		}

		/// <summary>
		/// Prepares any OrderQuery before it runs against this entity. It registers OnQueryLoaded
		/// as the load callback and supplies this entity's connection only when the query has none,
		/// so a query that already carries a connection keeps it.
		/// </summary>
		protected void InitQuery(OrderQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
		}
		#endregion	
			
		/// <summary>
		/// Looks the name up as a property name, not a database column name, and returns its
		/// CharacterMaxLength. An unknown name returns 0, the same as a column whose metadata
		/// length is 0, so callers cannot tell the two apart. For example, a property limited to 50
		/// characters returns 50.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata columnMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			if (columnMetadata != null) return columnMetadata.CharacterMaxLength;
			return 0;
	   }
	}
}
