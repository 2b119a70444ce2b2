/*
 * Maps one row of the Client table onto an EntitySpaces entity. Each typed property reads its
 * column through an esEntity base getter, writes through the matching base setter, and raises
 * OnPropertyChanged when that setter returns true. A load by primary key either builds a
 * ClientQuery that passes through Load(ClientQuery), where it is wired to this entity and timed,
 * or calls a stored procedure with a single IdClient parameter. The connection name comes from
 * SessionData for the group held in forceDatabaseGroup. ForceDataBaseGroup should therefore run
 * before Query is first read or any load runs, because the cached query copies that name only when
 * it is created. Untyped input reaches the same properties through SetProperty and the nested
 * esStrings wrapper, which converts text to and from each column's type, so truncation, date
 * clamping and notification apply on both routes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'Client' table
	/// </summary>

	[Serializable]
	public abstract class esClient : esEntity
	{
		/// <summary>
		/// Database group forced on this entity's connection.
		/// </summary>
		internal int forceDatabaseGroup;

		public esClient()
		{	
			// forceDatabaseGroup is still 0 here, because no initializer or earlier code sets it.
			// Every new entity therefore starts on the connection name that GetSqlConnName gives
			// for group 0. The later arguments pass the table name and a label for the calling
			// member; the same call in ForceDataBaseGroup differs only in that label.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "Client", "Constructor");
		}
		/// <summary>
		/// Call this method immediately after creating the entity object to set the provided database group id.
		/// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)  
        {
            // The group is stored in the field because LoadByPrimaryKeyDynamic reads it later and
            // applies it to the fresh ClientQuery it builds. Without this assignment, a dynamic
            // load would fall back to group 0 even after this call.
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // The entity's own connection name is recomputed so that the stored-procedure path,
            // which loads through this entity's connection directly, also follows the new group. A
            // ClientQuery already cached by the Query getter keeps the name it copied when it was
            // created, so only queries built after this call see the change.
            base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "Client", "ForceDataBaseGroup");
        }
        
		public object GetColumn(string columnName)
		{
			// Reads the raw value from the base entity and returns whatever
			// GlobalMetadata.GetColumnCheck makes of that value and the column name. Because the
			// method is declared without override, a call made through an esEntity reference
			// reaches the base GetColumn and skips this check.
			return GlobalMetadata.GetColumnCheck(base.GetColumn (columnName), columnName);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// The es.Connection.SqlAccessType decides: esSqlAccessType.DynamicSQL will use ad hoc SQL.
		///     esSqlAccessType.StoredProcedure will use a stored procedure to trasact with the database.
		/// </summary>
		/// <param name="idClient">PK - CLIENT</param>
		/// <returns>True if the entity is successfully loaded from the database.</returns>
		public virtual bool LoadByPrimaryKey(long idClient)
		{
			// The branch follows the access type already set on this entity's connection. Only
			// DynamicSQL selects the query path; every other value goes to the stored procedure.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClient);
			else
				return LoadByPrimaryKeyStoredProcedure(idClient);
        }

		/// <summary>
		/// Loads an entity by primary key
		/// You can also specify the sqlAccessType. esSqlAccessType.DynamicSQL will use ad hoc SQL.
		///     esSqlAccessType.StoredProcedure will use a stored procedure to trasact with the database.
		/// </summary>
		/// <param name="sqlAccessType">An enum of either DynamicSQL or StoredProcedure - usually passed-in from a higher layer.</param>
		/// <param name="idClient">PK - CLIENT</param>
		/// <returns>True if the entity is successfully loaded from the database.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idClient)
		{
			// The connection's own SqlAccessType is not consulted here; the argument alone
			// decides. As in the overload above, any value other than DynamicSQL falls to the
			// stored-procedure path.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClient);
			else
				return LoadByPrimaryKeyStoredProcedure(idClient);
        }
		
        /// <summary>
	    /// Loads an entity by primary key.
	    /// Loads using a query which executes the following SQL:
		///		[ SELECT * FROM Client WHERE IdClient = @IdClient ]
	    /// Note: This load method executes dynamic SQL built by the query object
	    /// </summary>
		/// <param name="idClient">PK - CLIENT</param>		
	    /// <returns>True if the entity is found and loaded. False if otherwise.</returns>
		private bool LoadByPrimaryKeyDynamic(long idClient)
		{		
            // A new query is built on every call, so filters left on an earlier cached query do
            // not reach this key lookup. Load(ClientQuery) then stores this query as the entity's
            // cached one, and the Query property returns it afterwards.
            var query = new ClientQuery();
            // Puts the query on the same database group as this entity, so the lookup reads from
            // the group chosen at construction or by ForceDataBaseGroup.
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();
            // The name is copied only after ForceDataBaseGroup and ReadWriteDb have run on the
            // query, so the entity adopts whatever connection name those calls left on it. Later
            // work through this entity's connection then uses the same name the row was read from.
            base.es.Connection.Name = query.es2.Connection.Name;
            // The key is the only condition. For example, idClient 42 produces a single equality
            // filter on IdClient, which matches at most one row when IdClient is the primary key.
            query.Where(query.IdClient == idClient);
            
            // Goes through Load(ClientQuery) below, which attaches the query to this entity and
            // logs the elapsed time. The stored-procedure path calls the base Load directly and
            // does not reach that logging.
            return Load(query);
		}

		/// <summary>
	    /// Loads an entity by primary key.
	    /// Loads using a query which executes the following stored procedure: 'spClient_LoadByPrimaryKey'
	    /// </summary>
		/// <param name="idClient">PK - CLIENT</param>	        
	    /// <returns>True if the entity is found and loaded. False if otherwise.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(long idClient)
		{		
            // Only the key is passed. The name "IdClient" must match the parameter name expected
            // by the stored procedure that es.spLoadByPrimaryKey names.
            esParameters parms = new esParameters();
            parms.Add("IdClient", idClient);

			// Returns the base Load result unchanged; no connection-name copying or InitQuery
			// wiring happens on this path.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

        public override void SetProperties(IDictionary values)
        {
            // The foreach casts each key to string, so a non-string key throws
            // InvalidCastException. Values are applied in the dictionary's enumeration order. An
            // unknown name makes SetProperty throw partway through, and the values set before it
            // stay applied.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

		public override void SetProperty( string name, object value )
		{
        	// Names are handled in three tiers. Names known to the class metadata go through the
        	// typed switches below. Other names that the base reports as a column are written raw
        	// with SetColumn. Anything else throws.
        	if (this.Meta.Columns.FindByPropertyName(name) != null)
        	{
				// Null and string values go to the esStrings wrapper, which parses text into the
				// column's type. For example, SetProperty("IdCountry", "17") reaches
				// str.IdCountry, Convert.ToInt64 yields 17, and the typed setter stores it;
				// SetProperty("IdCountry", null) clears the column. Because null always takes this
				// branch, the typed switch below never receives null.
				if (value == null || value is System.String)
				{
					// Each property declared in this class has a case here. For IdClient and
					// ClientDefaultCubicConverter, the wrapper ignores null or empty text and
					// keeps the current value; the other columns are set to null by it.
					switch (name)
					{
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ClientDefaultCubicConverter": this.str.ClientDefaultCubicConverter = (string)value; break;
						case "ClientName": this.str.ClientName = (string)value; break;
						case "ClientUniqueDortaNixNumber": this.str.ClientUniqueDortaNixNumber = (string)value; break;
						case "ClientUniqueGuid": this.str.ClientUniqueGuid = (string)value; break;
						case "ClientCrc": this.str.ClientCrc = (string)value; break;
						case "ClientShortName": this.str.ClientShortName = (string)value; break;
						case "ClientCreatedIdUser": this.str.ClientCreatedIdUser = (string)value; break;
						case "ClientCreatedDate": this.str.ClientCreatedDate = (string)value; break;
						case "ClientSystemStatus": this.str.ClientSystemStatus = (string)value; break;
						case "ClientUniquePrefix": this.str.ClientUniquePrefix = (string)value; break;
						case "ClientTimeZone": this.str.ClientTimeZone = (string)value; break;
						case "ClientCulture": this.str.ClientCulture = (string)value; break;
						case "ClientEmailAddress": this.str.ClientEmailAddress = (string)value; break;
						case "IdCountry": this.str.IdCountry = (string)value; break;
						case "ClientDortanixLastInvoiceDate": this.str.ClientDortanixLastInvoiceDate = (string)value; break;
						case "ClientDortanixSuspendDayCount": this.str.ClientDortanixSuspendDayCount = (string)value; break;
						case "ClientDortanixTrialDateTo": this.str.ClientDortanixTrialDateTo = (string)value; break;
						case "ClientSetupSettings": this.str.ClientSetupSettings = (string)value; break;
						case "ClientNameAka": this.str.ClientNameAka = (string)value; break;
						case "ClientCustomerCode": this.str.ClientCustomerCode = (string)value; break;
						case "ClientAutoCloseCustomerManifests": this.str.ClientAutoCloseCustomerManifests = (string)value; break;
						case "ClientAutoCloseCustomerManifestLast": this.str.ClientAutoCloseCustomerManifestLast = (string)value; break;
						case "ClientSignupType": this.str.ClientSignupType = (string)value; break;
						case "ClientTrialUserCount": this.str.ClientTrialUserCount = (string)value; break;
						case "ClientDortanixInvoiceComment": this.str.ClientDortanixInvoiceComment = (string)value; break;
						case "ClientLogoConIdFileLocation": this.str.ClientLogoConIdFileLocation = (string)value; break;
						case "ClientLogoLabelIdFileLocation": this.str.ClientLogoLabelIdFileLocation = (string)value; break;
						case "ClientLogoInvoiceIdFileLocation": this.str.ClientLogoInvoiceIdFileLocation = (string)value; break;
						case "ClientTaxNumber": this.str.ClientTaxNumber = (string)value; break;
						case "IdAccountPackage": this.str.IdAccountPackage = (string)value; break;
						case "AccountPackageAccountId": this.str.AccountPackageAccountId = (string)value; break;
						case "AccountPackageAccountTitle": this.str.AccountPackageAccountTitle = (string)value; break;
						case "ClientAllowSubdocketWhenForced": this.str.ClientAllowSubdocketWhenForced = (string)value; break;
						case "ClientAgentHeadportIdZone": this.str.ClientAgentHeadportIdZone = (string)value; break;
						case "ClientDeliveryScanSignAllowed": this.str.ClientDeliveryScanSignAllowed = (string)value; break;
						case "AccountsManagerIdUser": this.str.AccountsManagerIdUser = (string)value; break;
						case "CustomerServiceManagerIdUser": this.str.CustomerServiceManagerIdUser = (string)value; break;
						case "SalesManagerIdUser": this.str.SalesManagerIdUser = (string)value; break;
						case "ClientToggleId": this.str.ClientToggleId = (string)value; break;
						case "ClientAdhocDataFilterTag": this.str.ClientAdhocDataFilterTag = (string)value; break;
						case "ClientAutoCloseFreightReportManifest": this.str.ClientAutoCloseFreightReportManifest = (string)value; break;
						case "ClientAutoCloseFreightReportManifestLast": this.str.ClientAutoCloseFreightReportManifestLast = (string)value; break;
						case "CustomerIsPrePaid": this.str.CustomerIsPrePaid = (string)value; break;
						case "ClientPurchaseOrderNumber": this.str.ClientPurchaseOrderNumber = (string)value; break;
						case "ClientBiCrc": this.str.ClientBiCrc = (string)value; break;
						case "ClientUse3rdPartyConIfAvailable": this.str.ClientUse3rdPartyConIfAvailable = (string)value; break;
						case "ClientUse3rdPartyLabelIfAvailable": this.str.ClientUse3rdPartyLabelIfAvailable = (string)value; break;
						case "ClientDortaNixCharge3rdPartyIdClient": this.str.ClientDortaNixCharge3rdPartyIdClient = (string)value; break;
						case "ClientBelongsToDatabaseGroup": this.str.ClientBelongsToDatabaseGroup = (string)value; break;
						case "ClientExpectedMontlyTrade": this.str.ClientExpectedMontlyTrade = (string)value; break;
						case "ClientIndustryType": this.str.ClientIndustryType = (string)value; break;
						case "ClientCustomerNextUprate": this.str.ClientCustomerNextUprate = (string)value; break;
						case "CustomerAutoTopup": this.str.CustomerAutoTopup = (string)value; break;
						case "CustomerChargeCcInvoiceDue": this.str.CustomerChargeCcInvoiceDue = (string)value; break;
						case "ClientHeaderIdFileLocation": this.str.ClientHeaderIdFileLocation = (string)value; break;
						case "ClientMemo": this.str.ClientMemo = (string)value; break;
						case "ClientVip": this.str.ClientVip = (string)value; break;
						case "ClientPaymentIdentifier": this.str.ClientPaymentIdentifier = (string)value; break;
						// Reached only for a metadata property that has no wrapper case; the value
						// is dropped without an error.
						default: break;
					}
				}
				else
				{
					// Non-string values must already be the exact CLR type of the column. The is
					// checks convert nothing, so a mismatched type skips the assignment.
					switch (name)
					{	
						case "IdClient":
					
							// value is non-null on this branch, so the unboxing cast to a
							// non-nullable Int64 cannot meet a null.
							if ( value == null || value is System.Int64 )
								this.IdClient = (System.Int64)value;
						
							this.OnPropertyChanged("IdClient");
							break;
						
						case "ClientDefaultCubicConverter":
					
							// Same rule as IdClient: only a boxed int is assigned, and a non-null
							// value is guaranteed on this branch.
							if ( value == null || value is System.Int32 )
								this.ClientDefaultCubicConverter = (System.Int32)value;
						
							this.OnPropertyChanged("ClientDefaultCubicConverter");
							break;
						
						case "ClientCreatedIdUser":
					
							// On this branch the cast to Int64? always carries a value. Clearing
							// this nullable column goes through the null route above, where the
							// wrapper sets it to null.
							if ( value == null || value is System.Int64 )
								this.ClientCreatedIdUser = (System.Int64?)value;
						
							this.OnPropertyChanged("ClientCreatedIdUser");
							break;
						
						case "ClientCreatedDate":
					
							// A DateTime passes through the property setter, which raises any
							// value earlier than SqlDateTime.MinValue up to that minimum before
							// storing it.
							if ( value == null || value is System.DateTime )
								this.ClientCreatedDate = (System.DateTime?)value;
						
							this.OnPropertyChanged("ClientCreatedDate");
							break;
						
						case "ClientSystemStatus":
					
							if ( value == null || value is System.Int32 )
								this.ClientSystemStatus = (System.Int32?)value;
						
							this.OnPropertyChanged("ClientSystemStatus");
							break;
						
						case "IdCountry":
					
							if ( value == null || value is System.Int64 )
								this.IdCountry = (System.Int64?)value;
						
							this.OnPropertyChanged("IdCountry");
							break;
						
						case "ClientDortanixLastInvoiceDate":
					
							if ( value == null || value is System.DateTime )
								this.ClientDortanixLastInvoiceDate = (System.DateTime?)value;
						
							this.OnPropertyChanged("ClientDortanixLastInvoiceDate");
							break;
						
						case "ClientDortanixSuspendDayCount":
					
							if ( value == null || value is System.Int32 )
								this.ClientDortanixSuspendDayCount = (System.Int32?)value;
						
							this.OnPropertyChanged("ClientDortanixSuspendDayCount");
							break;
						
						case "ClientDortanixTrialDateTo":
					
							if ( value == null || value is System.DateTime )
								this.ClientDortanixTrialDateTo = (System.DateTime?)value;
						
							this.OnPropertyChanged("ClientDortanixTrialDateTo");
							break;
						
						// Only a boxed bool matches, so an integer 0 or 1 is not assigned. The
						// text route differs again: Convert.ToBoolean accepts only the words True
						// or False.
						case "ClientAutoCloseCustomerManifests":
					
							if ( value == null || value is System.Boolean )
								this.ClientAutoCloseCustomerManifests = (System.Boolean?)value;
						
							this.OnPropertyChanged("ClientAutoCloseCustomerManifests");
							break;
						
						case "ClientAutoCloseCustomerManifestLast":
					
							if ( value == null || value is System.DateTime )
								this.ClientAutoCloseCustomerManifestLast = (System.DateTime?)value;
						
							this.OnPropertyChanged("ClientAutoCloseCustomerManifestLast");
							break;
						
						case "ClientSignupType":
					
							if ( value == null || value is System.Int32 )
								this.ClientSignupType = (System.Int32?)value;
						
							this.OnPropertyChanged("ClientSignupType");
							break;
						
						case "ClientTrialUserCount":
					
							if ( value == null || value is System.Int32 )
								this.ClientTrialUserCount = (System.Int32?)value;
						
							this.OnPropertyChanged("ClientTrialUserCount");
							break;
						
						case "ClientLogoConIdFileLocation":
					
							// Int64 columns require a boxed long. A literal such as 5 is an int
							// and fails the check, while 5L is assigned.
							if ( value == null || value is System.Int64 )
								this.ClientLogoConIdFileLocation = (System.Int64?)value;
						
							this.OnPropertyChanged("ClientLogoConIdFileLocation");
							break;
						
						case "ClientLogoLabelIdFileLocation":
					
							if ( value == null || value is System.Int64 )
								this.ClientLogoLabelIdFileLocation = (System.Int64?)value;
						
							this.OnPropertyChanged("ClientLogoLabelIdFileLocation");
							break;
						
						case "ClientLogoInvoiceIdFileLocation":
					
							if ( value == null || value is System.Int64 )
								this.ClientLogoInvoiceIdFileLocation = (System.Int64?)value;
						
							this.OnPropertyChanged("ClientLogoInvoiceIdFileLocation");
							break;
						
						case "IdAccountPackage":
					
							if ( value == null || value is System.Int64 )
								this.IdAccountPackage = (System.Int64?)value;
						
							this.OnPropertyChanged("IdAccountPackage");
							break;
						
						case "ClientAllowSubdocketWhenForced":
					
							if ( value == null || value is System.Boolean )
								this.ClientAllowSubdocketWhenForced = (System.Boolean?)value;
						
							this.OnPropertyChanged("ClientAllowSubdocketWhenForced");
							break;
						
						case "ClientAgentHeadportIdZone":
					
							if ( value == null || value is System.Int64 )
								this.ClientAgentHeadportIdZone = (System.Int64?)value;
						
							this.OnPropertyChanged("ClientAgentHeadportIdZone");
							break;
						
						case "ClientDeliveryScanSignAllowed":
					
							if ( value == null || value is System.Boolean )
								this.ClientDeliveryScanSignAllowed = (System.Boolean?)value;
						
							this.OnPropertyChanged("ClientDeliveryScanSignAllowed");
							break;
						
						case "AccountsManagerIdUser":
					
							if ( value == null || value is System.Int64 )
								this.AccountsManagerIdUser = (System.Int64?)value;
						
							this.OnPropertyChanged("AccountsManagerIdUser");
							break;
						
						case "CustomerServiceManagerIdUser":
					
							if ( value == null || value is System.Int64 )
								this.CustomerServiceManagerIdUser = (System.Int64?)value;
						
							this.OnPropertyChanged("CustomerServiceManagerIdUser");
							break;
						
						case "SalesManagerIdUser":
					
							if ( value == null || value is System.Int64 )
								this.SalesManagerIdUser = (System.Int64?)value;
						
							this.OnPropertyChanged("SalesManagerIdUser");
							break;
						
						case "ClientToggleId":
					
							if ( value == null || value is System.Int32 )
								this.ClientToggleId = (System.Int32?)value;
						
							this.OnPropertyChanged("ClientToggleId");
							break;
						
						case "ClientAutoCloseFreightReportManifest":
					
							if ( value == null || value is System.Boolean )
								this.ClientAutoCloseFreightReportManifest = (System.Boolean?)value;
						
							this.OnPropertyChanged("ClientAutoCloseFreightReportManifest");
							break;
						
						case "ClientAutoCloseFreightReportManifestLast":
					
							if ( value == null || value is System.DateTime )
								this.ClientAutoCloseFreightReportManifestLast = (System.DateTime?)value;
						
							this.OnPropertyChanged("ClientAutoCloseFreightReportManifestLast");
							break;
						
						case "CustomerIsPrePaid":
					
							if ( value == null || value is System.Boolean )
								this.CustomerIsPrePaid = (System.Boolean?)value;
						
							this.OnPropertyChanged("CustomerIsPrePaid");
							break;
						
						case "ClientUse3rdPartyConIfAvailable":
					
							if ( value == null || value is System.Boolean )
								this.ClientUse3rdPartyConIfAvailable = (System.Boolean?)value;
						
							this.OnPropertyChanged("ClientUse3rdPartyConIfAvailable");
							break;
						
						case "ClientUse3rdPartyLabelIfAvailable":
					
							if ( value == null || value is System.Boolean )
								this.ClientUse3rdPartyLabelIfAvailable = (System.Boolean?)value;
						
							this.OnPropertyChanged("ClientUse3rdPartyLabelIfAvailable");
							break;
						
						case "ClientDortaNixCharge3rdPartyIdClient":
					
							if ( value == null || value is System.Int64 )
								this.ClientDortaNixCharge3rdPartyIdClient = (System.Int64?)value;
						
							this.OnPropertyChanged("ClientDortaNixCharge3rdPartyIdClient");
							break;
						
						case "ClientBelongsToDatabaseGroup":
					
							// This column is written like any other Int32 here. Nothing in this
							// class links it to the forceDatabaseGroup field that picks the
							// connection.
							if ( value == null || value is System.Int32 )
								this.ClientBelongsToDatabaseGroup = (System.Int32?)value;
						
							this.OnPropertyChanged("ClientBelongsToDatabaseGroup");
							break;
						
						case "ClientExpectedMontlyTrade":
					
							// Only a boxed decimal matches. A double such as 1500.0 fails the
							// check, so callers must pass 1500m or go through the string route.
							if ( value == null || value is System.Decimal )
								this.ClientExpectedMontlyTrade = (System.Decimal?)value;
						
							this.OnPropertyChanged("ClientExpectedMontlyTrade");
							break;
						
						case "ClientCustomerNextUprate":
					
							if ( value == null || value is System.DateTime )
								this.ClientCustomerNextUprate = (System.DateTime?)value;
						
							this.OnPropertyChanged("ClientCustomerNextUprate");
							break;
						
						case "CustomerAutoTopup":
					
							if ( value == null || value is System.Boolean )
								this.CustomerAutoTopup = (System.Boolean?)value;
						
							this.OnPropertyChanged("CustomerAutoTopup");
							break;
						
						case "CustomerChargeCcInvoiceDue":
					
							if ( value == null || value is System.Boolean )
								this.CustomerChargeCcInvoiceDue = (System.Boolean?)value;
						
							this.OnPropertyChanged("CustomerChargeCcInvoiceDue");
							break;
						
						case "ClientHeaderIdFileLocation":
					
							if ( value == null || value is System.Int64 )
								this.ClientHeaderIdFileLocation = (System.Int64?)value;
						
							this.OnPropertyChanged("ClientHeaderIdFileLocation");
							break;
						
						case "ClientVip":
					
							if ( value == null || value is System.Boolean )
								this.ClientVip = (System.Boolean?)value;
						
							this.OnPropertyChanged("ClientVip");
							break;
						
						// String-typed columns such as ClientName have no case in this switch, so
						// a non-string value for one of them ends here and is ignored.
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Handles names the metadata does not know but the base reports as a column. The
				// value is written untyped, without the truncation, date clamping or text parsing
				// that the typed properties apply.
				base.SetColumn(name, value);
			}
			else
			{
				// The message carries the rejected name. SetProperties does not catch this, so a
				// batch stops at that key.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}		
		}		
	
		/// <summary>
		/// Maps to Client.IdClient
		/// </summary>
		public virtual long IdClient
		{
			get
			{
				// The property is non-nullable although the base getter returns long?. .Value
				// throws InvalidOperationException when the column is null, for instance on a new
				// row before a key has been assigned.
				return base.GetSystemInt64(ClientMetadata.ColumnNames.IdClient).Value;
			}
			
			set
			{
				// OnPropertyChanged is raised only when SetSystemInt64 returns true; otherwise no
				// notification goes out.
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.IdClient);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientDefaultCubicConverter
		/// </summary>
		public virtual int ClientDefaultCubicConverter
		{
			get
			{
				// Same .Value rule as IdClient: a null column makes this getter throw instead of
				// returning 0.
				return base.GetSystemInt32(ClientMetadata.ColumnNames.ClientDefaultCubicConverter).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ClientMetadata.ColumnNames.ClientDefaultCubicConverter, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientDefaultCubicConverter);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientName
		/// </summary>
		public virtual string ClientName
		{
			get
			{
				// A stored null is reported as an empty string, so this getter cannot distinguish
				// null from empty. The base value is fetched twice, once for the test and once for
				// the result.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientName) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientName);
			}
			
			set
			{
				// The property is looked up by name to learn the column's declared width. If it is
				// not in the metadata, col is null and the value is stored uncut.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientName);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Text that is too long is cut silently rather than rejected. With a width of
					// 50, a 60-character value keeps its first 50 characters. A width of 0 or less
					// disables the cut, and null passes through to clear the column.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				// The comparison inside SetSystemString sees the already-cut string, so
				// notification depends on the value that is actually stored.
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientName, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientName);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientUniqueDortaNixNumber
		/// </summary>
		public virtual string ClientUniqueDortaNixNumber
		{
			get
			{
				// Reads the same way as ClientName: null becomes an empty string. The IsNull and
				// OrDefaultValue members below expose the difference.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientUniqueDortaNixNumber) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientUniqueDortaNixNumber);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientUniqueDortaNixNumber);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// A value exactly as long as the width is kept whole; only longer values are
					// cut.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientUniqueDortaNixNumber, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientUniqueDortaNixNumber);
			}
		}
		/// <summary>
		/// Maps to Client.ClientUniqueDortaNixNumber
		/// </summary>
		public virtual System.String ClientUniqueDortaNixNumberOrDefaultValue(System.String defaultValue) 
		{
			// The caller's default is returned only for a stored null. For example, with a default
			// of "n/a", a stored null returns "n/a", while a stored empty string returns "".
			if (GetSystemString(ClientMetadata.ColumnNames.ClientUniqueDortaNixNumber) == null) 
				return defaultValue;
			return ClientUniqueDortaNixNumber;
		}
		public virtual bool ClientUniqueDortaNixNumberIsNull 
		{
			get {
				// Tests the raw base value, not the property, because the property turns null into
				// an empty string and would hide it.
				return GetSystemString(ClientMetadata.ColumnNames.ClientUniqueDortaNixNumber) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientUniqueGuid
		/// </summary>
		public virtual string ClientUniqueGuid
		{
			get
			{
				// The column holds plain text. No format check is made on read or write, so any
				// string up to the column width is accepted.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientUniqueGuid) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientUniqueGuid);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientUniqueGuid);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Substring counts UTF-16 code units, so a cut at the width can split a
					// surrogate pair at the end of the stored text.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientUniqueGuid, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientUniqueGuid);
			}
		}
		/// <summary>
		/// Maps to Client.ClientUniqueGuid
		/// </summary>
		public virtual System.String ClientUniqueGuidOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientUniqueGuid) == null) 
				return defaultValue;
			// Once the null case has returned, the value comes back through the property, which
			// returns the stored string as is.
			return ClientUniqueGuid;
		}
		public virtual bool ClientUniqueGuidIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientUniqueGuid) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientCrc
		/// </summary>
		public virtual string ClientCrc
		{
			// Same null-to-empty rule as the other string columns; use ClientCrcIsNull to detect a
			// missing value.
			get
			{
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientCrc) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientCrc);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientCrc);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Truncation happens here, before the base setter, so text stored through
					// SetColumn in SetProperty's fallback tier is not cut.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientCrc, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientCrc);
			}
		}
		/// <summary>
		/// Maps to Client.ClientCrc
		/// </summary>
		public virtual System.String ClientCrcOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientCrc) == null) 
				return defaultValue;
			return ClientCrc;
		}
		public virtual bool ClientCrcIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientCrc) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientShortName
		/// </summary>
		public virtual string ClientShortName
		{
			// Reads null as empty, like the other string columns.
			get
			{
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientShortName) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientShortName);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientShortName);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// The width is read from metadata on every assignment instead of being cached
					// in this class.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientShortName, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientShortName);
			}
		}
		/// <summary>
		/// Maps to Client.ClientShortName
		/// </summary>
		public virtual System.String ClientShortNameOrDefaultValue(System.String defaultValue) 
		{
			// Lets a caller substitute a default without losing the difference between a stored
			// null and an empty string.
			if (GetSystemString(ClientMetadata.ColumnNames.ClientShortName) == null) 
				return defaultValue;
			return ClientShortName;
		}
		public virtual bool ClientShortNameIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientShortName) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientCreatedIdUser
		/// </summary>
		public virtual System.Nullable<long> ClientCreatedIdUser
		{
			get
			{
				// Nullable column: a null passes straight through from the base getter, unlike
				// IdClient, whose getter requires a value.
				return base.GetSystemInt64(ClientMetadata.ColumnNames.ClientCreatedIdUser);
			}
			
			set
			{
				// Assigning null clears the column; the notification still depends on
				// SetSystemInt64's result.
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.ClientCreatedIdUser, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientCreatedIdUser);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientCreatedDate
		/// </summary>
		public virtual System.Nullable<System.DateTime> ClientCreatedDate
		{
			get
			{
				// Maps the SQL Server floor back to the .NET floor. A stored value equal to
				// SqlDateTime.MinValue, the earliest value SQL Server's datetime type holds, is
				// returned as DateTime.MinValue; every other value, and null, pass through
				// unchanged.
				System.DateTime? data = base.GetSystemDateTime(ClientMetadata.ColumnNames.ClientCreatedDate);
				
				if (data != null)
				{
					DateTime dataValue = (DateTime)data;
					System.Data.SqlTypes.SqlDateTime sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					
					// The comparison is exact. A stored value even one tick later than
					// SqlDateTime.MinValue is returned as read.
					if (dataValue == (DateTime)sqlDateMin.Value)
					{
						data = DateTime.MinValue;
					}
				}
				
				return data;
			}
			
			set
			{
				if (value != null)
				{
					DateTime dataValue = (DateTime)value;
					System.Data.SqlTypes.SqlDateTime sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					
					// Values below the floor are clamped, not rejected. DateTime.MinValue, which
					// SQL Server's datetime cannot hold, is stored as SqlDateTime.MinValue, and
					// the getter above turns it back into DateTime.MinValue, so that value
					// round-trips. Later values are stored as given.
					if (dataValue < (DateTime)sqlDateMin.Value)
					{
						sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
						value = (DateTime)sqlDateMin.Value;
					}
				}
				
				// Any two inputs below the floor store the same clamped value, so the second of
				// them compares equal to what is already there.
				if(base.SetSystemDateTime(ClientMetadata.ColumnNames.ClientCreatedDate, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientCreatedDate);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientSystemStatus
		/// </summary>
		public virtual System.Nullable<int> ClientSystemStatus
		{
			get
			{
				// Nullable Int32 column; null passes through from the base getter unchanged.
				return base.GetSystemInt32(ClientMetadata.ColumnNames.ClientSystemStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(ClientMetadata.ColumnNames.ClientSystemStatus, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientSystemStatus);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientUniquePrefix
		/// </summary>
		public virtual string ClientUniquePrefix
		{
			get
			{
				// Null reads as empty; ClientUniquePrefixIsNull reports the stored null.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientUniquePrefix) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientUniquePrefix);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientUniquePrefix);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Null skips the length test and clears the column; an empty string is stored
					// as empty.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientUniquePrefix, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientUniquePrefix);
			}
		}
		/// <summary>
		/// Maps to Client.ClientUniquePrefix
		/// </summary>
		public virtual System.String ClientUniquePrefixOrDefaultValue(System.String defaultValue) 
		{
			// Returns defaultValue only for a stored null; any stored text, including "", is
			// returned as is.
			if (GetSystemString(ClientMetadata.ColumnNames.ClientUniquePrefix) == null) 
				return defaultValue;
			return ClientUniquePrefix;
		}
		public virtual bool ClientUniquePrefixIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientUniquePrefix) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientTimeZone
		/// </summary>
		public virtual string ClientTimeZone
		{
			get
			{
				// Text is stored exactly as given, apart from the length cut. No lookup or
				// validation of the value happens in this class.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientTimeZone) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientTimeZone);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientTimeZone);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Cut to the declared width, like the other string setters.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientTimeZone, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientTimeZone);
			}
		}
		/// <summary>
		/// Maps to Client.ClientTimeZone
		/// </summary>
		public virtual System.String ClientTimeZoneOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientTimeZone) == null) 
				return defaultValue;
			return ClientTimeZone;
		}
		public virtual bool ClientTimeZoneIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientTimeZone) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientCulture
		/// </summary>
		public virtual string ClientCulture
		{
			get
			{
				// Null reads as an empty string. The value is stored as plain text and is not
				// parsed here.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientCulture) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientCulture);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientCulture);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Same width rule: a value longer than a positive width keeps only its leading
					// characters.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientCulture, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientCulture);
			}
		}
		/// <summary>
		/// Maps to Client.ClientCulture
		/// </summary>
		public virtual System.String ClientCultureOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientCulture) == null) 
				return defaultValue;
			return ClientCulture;
		}
		public virtual bool ClientCultureIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientCulture) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientEmailAddress
		/// </summary>
		public virtual string ClientEmailAddress
		{
			get
			{
				// Returns "" for a stored null; the text is not checked for any format on read or
				// write.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientEmailAddress) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientEmailAddress);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientEmailAddress);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// A value longer than the width is cut without notice, so a caller that needs
					// the whole text kept must check GetColumnLength first.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientEmailAddress, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientEmailAddress);
			}
		}
		/// <summary>
		/// Maps to Client.ClientEmailAddress
		/// </summary>
		public virtual System.String ClientEmailAddressOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientEmailAddress) == null) 
				return defaultValue;
			return ClientEmailAddress;
		}
		public virtual bool ClientEmailAddressIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientEmailAddress) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.IdCountry
		/// </summary>
		public virtual System.Nullable<long> IdCountry
		{
			get
			{
				// Nullable Int64 column; null passes through from the base getter unchanged.
				return base.GetSystemInt64(ClientMetadata.ColumnNames.IdCountry);
			}
			
			set
			{
				// The stored value is whatever long the caller passes; no range or existence check
				// is made here.
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.IdCountry, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.IdCountry);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientDortanixLastInvoiceDate
		/// </summary>
		public virtual System.Nullable<System.DateTime> ClientDortanixLastInvoiceDate
		{
			get
			{
				// Applies the same floor mapping as ClientCreatedDate: a stored
				// SqlDateTime.MinValue reads as DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime(ClientMetadata.ColumnNames.ClientDortanixLastInvoiceDate);
				
				if (data != null)
				{
					DateTime dataValue = (DateTime)data;
					System.Data.SqlTypes.SqlDateTime sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					
					if (dataValue == (DateTime)sqlDateMin.Value)
					{
						data = DateTime.MinValue;
					}
				}
				
				return data;
			}
			
			set
			{
				if (value != null)
				{
					DateTime dataValue = (DateTime)value;
					System.Data.SqlTypes.SqlDateTime sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					
					// DateTime comparison ignores Kind, so a local and a UTC value with the same
					// ticks compare the same against the floor.
					if (dataValue < (DateTime)sqlDateMin.Value)
					{
						sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
						value = (DateTime)sqlDateMin.Value;
					}
				}
				
				if(base.SetSystemDateTime(ClientMetadata.ColumnNames.ClientDortanixLastInvoiceDate, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientDortanixLastInvoiceDate);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientDortanixSuspendDayCount
		/// </summary>
		public virtual System.Nullable<int> ClientDortanixSuspendDayCount
		{
			get
			{
				// Nullable Int32 column read straight from the base; no range is enforced, so
				// negative counts are stored as given.
				return base.GetSystemInt32(ClientMetadata.ColumnNames.ClientDortanixSuspendDayCount);
			}
			
			set
			{
				if(base.SetSystemInt32(ClientMetadata.ColumnNames.ClientDortanixSuspendDayCount, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientDortanixSuspendDayCount);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientDortanixTrialDateTo
		/// </summary>
		public virtual System.Nullable<System.DateTime> ClientDortanixTrialDateTo
		{
			get
			{
				// Same floor mapping as the other date getters; null stays null.
				System.DateTime? data = base.GetSystemDateTime(ClientMetadata.ColumnNames.ClientDortanixTrialDateTo);
				
				if (data != null)
				{
					DateTime dataValue = (DateTime)data;
					System.Data.SqlTypes.SqlDateTime sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					
					if (dataValue == (DateTime)sqlDateMin.Value)
					{
						data = DateTime.MinValue;
					}
				}
				
				return data;
			}
			
			set
			{
				if (value != null)
				{
					DateTime dataValue = (DateTime)value;
					System.Data.SqlTypes.SqlDateTime sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					
					// Clamps anything before SqlDateTime.MinValue up to it, matching the other
					// date setters.
					if (dataValue < (DateTime)sqlDateMin.Value)
					{
						sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
						value = (DateTime)sqlDateMin.Value;
					}
				}
				
				if(base.SetSystemDateTime(ClientMetadata.ColumnNames.ClientDortanixTrialDateTo, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientDortanixTrialDateTo);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientSetupSettings
		/// </summary>
		public virtual string ClientSetupSettings
		{
			get
			{
				// Null reads as empty, so a missing value and an empty value look the same through
				// this getter.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientSetupSettings) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientSetupSettings);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientSetupSettings);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Whatever width the metadata reports for this column applies here, and a
					// width of 0 or less stores the text uncut.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientSetupSettings, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientSetupSettings);
			}
		}
		/// <summary>
		/// Maps to Client.ClientSetupSettings
		/// </summary>
		public virtual System.String ClientSetupSettingsOrDefaultValue(System.String defaultValue) 
		{
			// Example: a stored null with a default of "{}" returns "{}"; stored text, even "", is
			// returned unchanged.
			if (GetSystemString(ClientMetadata.ColumnNames.ClientSetupSettings) == null) 
				return defaultValue;
			return ClientSetupSettings;
		}
		public virtual bool ClientSetupSettingsIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientSetupSettings) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientNameAka
		/// </summary>
		public virtual string ClientNameAka
		{
			get
			{
				// Reads null as an empty string; ClientNameAkaIsNull tells the two apart.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientNameAka) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientNameAka);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientNameAka);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Cut to the declared width before SetSystemString runs.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientNameAka, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientNameAka);
			}
		}
		/// <summary>
		/// Maps to Client.ClientNameAka
		/// </summary>
		public virtual System.String ClientNameAkaOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientNameAka) == null) 
				return defaultValue;
			return ClientNameAka;
		}
		public virtual bool ClientNameAkaIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientNameAka) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientCustomerCode
		/// </summary>
		public virtual string ClientCustomerCode
		{
			get
			{
				// Null reads as empty, like the other string columns.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientCustomerCode) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientCustomerCode);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientCustomerCode);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// The width cut applies here too, so a code longer than the column silently
					// loses its tail.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientCustomerCode, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientCustomerCode);
			}
		}
		/// <summary>
		/// Maps to Client.ClientCustomerCode
		/// </summary>
		public virtual System.String ClientCustomerCodeOrDefaultValue(System.String defaultValue) 
		{
			// Falls back to defaultValue only for a stored null.
			if (GetSystemString(ClientMetadata.ColumnNames.ClientCustomerCode) == null) 
				return defaultValue;
			return ClientCustomerCode;
		}
		public virtual bool ClientCustomerCodeIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientCustomerCode) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientAutoCloseCustomerManifests
		/// </summary>
		public virtual System.Nullable<bool> ClientAutoCloseCustomerManifests
		{
			get
			{
				// Three states: null, true and false. Code that tests the result with == true
				// treats null the same as false.
				return base.GetSystemBoolean(ClientMetadata.ColumnNames.ClientAutoCloseCustomerManifests);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMetadata.ColumnNames.ClientAutoCloseCustomerManifests, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientAutoCloseCustomerManifests);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientAutoCloseCustomerManifestLast
		/// </summary>
		public virtual System.Nullable<System.DateTime> ClientAutoCloseCustomerManifestLast
		{
			get
			{
				// Same floor mapping as the other date getters.
				System.DateTime? data = base.GetSystemDateTime(ClientMetadata.ColumnNames.ClientAutoCloseCustomerManifestLast);
				
				if (data != null)
				{
					DateTime dataValue = (DateTime)data;
					System.Data.SqlTypes.SqlDateTime sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					
					if (dataValue == (DateTime)sqlDateMin.Value)
					{
						data = DateTime.MinValue;
					}
				}
				
				return data;
			}
			
			set
			{
				if (value != null)
				{
					DateTime dataValue = (DateTime)value;
					System.Data.SqlTypes.SqlDateTime sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					
					// Clamps below-floor values up to SqlDateTime.MinValue before storing them.
					if (dataValue < (DateTime)sqlDateMin.Value)
					{
						sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
						value = (DateTime)sqlDateMin.Value;
					}
				}
				
				if(base.SetSystemDateTime(ClientMetadata.ColumnNames.ClientAutoCloseCustomerManifestLast, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientAutoCloseCustomerManifestLast);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientSignupType
		/// </summary>
		public virtual System.Nullable<int> ClientSignupType
		{
			get
			{
				// Nullable Int32 column; null passes straight through from the base getter.
				return base.GetSystemInt32(ClientMetadata.ColumnNames.ClientSignupType);
			}
			
			set
			{
				if(base.SetSystemInt32(ClientMetadata.ColumnNames.ClientSignupType, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientSignupType);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientTrialUserCount
		/// </summary>
		public virtual System.Nullable<int> ClientTrialUserCount
		{
			get
			{
				// Nullable Int32; no range check is made, so any int, including 0 or a negative
				// value, is stored.
				return base.GetSystemInt32(ClientMetadata.ColumnNames.ClientTrialUserCount);
			}
			
			set
			{
				if(base.SetSystemInt32(ClientMetadata.ColumnNames.ClientTrialUserCount, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientTrialUserCount);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientDortanixInvoiceComment
		/// </summary>
		public virtual string ClientDortanixInvoiceComment
		{
			get
			{
				// Null reads as empty; see the IsNull member below to detect it.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientDortanixInvoiceComment) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientDortanixInvoiceComment);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientDortanixInvoiceComment);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// The width cut applies to this comment text like any other string column.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientDortanixInvoiceComment, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientDortanixInvoiceComment);
			}
		}
		/// <summary>
		/// Maps to Client.ClientDortanixInvoiceComment
		/// </summary>
		public virtual System.String ClientDortanixInvoiceCommentOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientDortanixInvoiceComment) == null) 
				return defaultValue;
			return ClientDortanixInvoiceComment;
		}
		public virtual bool ClientDortanixInvoiceCommentIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientDortanixInvoiceComment) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientLogoConIdFileLocation
		/// </summary>
		public virtual System.Nullable<long> ClientLogoConIdFileLocation
		{
			get
			{
				// Nullable Int64 column; this class only stores the number and resolves nothing
				// from it.
				return base.GetSystemInt64(ClientMetadata.ColumnNames.ClientLogoConIdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.ClientLogoConIdFileLocation, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientLogoConIdFileLocation);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientLogoLabelIdFileLocation
		/// </summary>
		public virtual System.Nullable<long> ClientLogoLabelIdFileLocation
		{
			get
			{
				return base.GetSystemInt64(ClientMetadata.ColumnNames.ClientLogoLabelIdFileLocation);
			}
			
			set
			{
				// Notification follows SetSystemInt64's result, as for every Int64 setter here.
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.ClientLogoLabelIdFileLocation, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientLogoLabelIdFileLocation);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientLogoInvoiceIdFileLocation
		/// </summary>
		public virtual System.Nullable<long> ClientLogoInvoiceIdFileLocation
		{
			get
			{
				// Null passes through unchanged from the base getter.
				return base.GetSystemInt64(ClientMetadata.ColumnNames.ClientLogoInvoiceIdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.ClientLogoInvoiceIdFileLocation, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientLogoInvoiceIdFileLocation);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientTaxNumber
		/// </summary>
		public virtual string ClientTaxNumber
		{
			get
			{
				// Null reads as an empty string.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientTaxNumber) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientTaxNumber);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientTaxNumber);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Text longer than a positive width is cut to that width; shorter text and
					// null are stored as given.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientTaxNumber, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientTaxNumber);
			}
		}
		/// <summary>
		/// Maps to Client.ClientTaxNumber
		/// </summary>
		public virtual System.String ClientTaxNumberOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientTaxNumber) == null) 
				return defaultValue;
			return ClientTaxNumber;
		}
		public virtual bool ClientTaxNumberIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientTaxNumber) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.IdAccountPackage
		/// </summary>
		public virtual System.Nullable<long> IdAccountPackage
		{
			get
			{
				// Nullable Int64 column; null passes through unchanged.
				return base.GetSystemInt64(ClientMetadata.ColumnNames.IdAccountPackage);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.IdAccountPackage, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.IdAccountPackage);
			}
		}		
		
		/// <summary>
		/// Maps to Client.AccountPackageAccountId
		/// </summary>
		public virtual string AccountPackageAccountId
		{
			get
			{
				// Reads null as empty, like the other string columns.
				if (base.GetSystemString(ClientMetadata.ColumnNames.AccountPackageAccountId) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.AccountPackageAccountId);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.AccountPackageAccountId);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Same width rule as the other string setters.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.AccountPackageAccountId, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.AccountPackageAccountId);
			}
		}
		/// <summary>
		/// Maps to Client.AccountPackageAccountId
		/// </summary>
		public virtual System.String AccountPackageAccountIdOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.AccountPackageAccountId) == null) 
				return defaultValue;
			return AccountPackageAccountId;
		}
		public virtual bool AccountPackageAccountIdIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.AccountPackageAccountId) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.AccountPackageAccountTitle
		/// </summary>
		public virtual string AccountPackageAccountTitle
		{
			get
			{
				// Null reads as an empty string.
				if (base.GetSystemString(ClientMetadata.ColumnNames.AccountPackageAccountTitle) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.AccountPackageAccountTitle);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.AccountPackageAccountTitle);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Text is cut to the declared width before it is stored.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.AccountPackageAccountTitle, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.AccountPackageAccountTitle);
			}
		}
		/// <summary>
		/// Maps to Client.AccountPackageAccountTitle
		/// </summary>
		public virtual System.String AccountPackageAccountTitleOrDefaultValue(System.String defaultValue) 
		{
			// Returns the default only when the stored value is null.
			if (GetSystemString(ClientMetadata.ColumnNames.AccountPackageAccountTitle) == null) 
				return defaultValue;
			return AccountPackageAccountTitle;
		}
		public virtual bool AccountPackageAccountTitleIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.AccountPackageAccountTitle) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientAllowSubdocketWhenForced
		/// </summary>
		public virtual System.Nullable<bool> ClientAllowSubdocketWhenForced
		{
			get
			{
				// Nullable bool; null, true and false are distinct stored states.
				return base.GetSystemBoolean(ClientMetadata.ColumnNames.ClientAllowSubdocketWhenForced);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMetadata.ColumnNames.ClientAllowSubdocketWhenForced, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientAllowSubdocketWhenForced);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientAgentHeadportIdZone
		/// </summary>
		public virtual System.Nullable<long> ClientAgentHeadportIdZone
		{
			get
			{
				// Nullable Int64 column, read straight from the base getter.
				return base.GetSystemInt64(ClientMetadata.ColumnNames.ClientAgentHeadportIdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.ClientAgentHeadportIdZone, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientAgentHeadportIdZone);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientDeliveryScanSignAllowed
		/// </summary>
		public virtual System.Nullable<bool> ClientDeliveryScanSignAllowed
		{
			get
			{
				// Nullable bool; a null is returned as null, not as false.
				return base.GetSystemBoolean(ClientMetadata.ColumnNames.ClientDeliveryScanSignAllowed);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMetadata.ColumnNames.ClientDeliveryScanSignAllowed, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientDeliveryScanSignAllowed);
			}
		}		
		
		/// <summary>
		/// Maps to Client.AccountsManagerIdUser
		/// </summary>
		public virtual System.Nullable<long> AccountsManagerIdUser
		{
			get
			{
				// Nullable Int64 column; no check is made here that the number refers to anything.
				return base.GetSystemInt64(ClientMetadata.ColumnNames.AccountsManagerIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.AccountsManagerIdUser, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.AccountsManagerIdUser);
			}
		}		
		
		/// <summary>
		/// Maps to Client.CustomerServiceManagerIdUser
		/// </summary>
		public virtual System.Nullable<long> CustomerServiceManagerIdUser
		{
			get
			{
				// Same as the other nullable Int64 columns.
				return base.GetSystemInt64(ClientMetadata.ColumnNames.CustomerServiceManagerIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.CustomerServiceManagerIdUser, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.CustomerServiceManagerIdUser);
			}
		}		
		
		/// <summary>
		/// Maps to Client.SalesManagerIdUser
		/// </summary>
		public virtual System.Nullable<long> SalesManagerIdUser
		{
			get
			{
				// Nullable Int64; null passes through unchanged.
				return base.GetSystemInt64(ClientMetadata.ColumnNames.SalesManagerIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.SalesManagerIdUser, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.SalesManagerIdUser);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientToggleId
		/// </summary>
		public virtual System.Nullable<int> ClientToggleId
		{
			get
			{
				// Nullable Int32; any int value is stored without a range check.
				return base.GetSystemInt32(ClientMetadata.ColumnNames.ClientToggleId);
			}
			
			set
			{
				if(base.SetSystemInt32(ClientMetadata.ColumnNames.ClientToggleId, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientToggleId);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientAdhocDataFilterTag
		/// </summary>
		public virtual string ClientAdhocDataFilterTag
		{
			get
			{
				// Null reads as empty; ClientAdhocDataFilterTagIsNull reports the stored null.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientAdhocDataFilterTag) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientAdhocDataFilterTag);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientAdhocDataFilterTag);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// The width cut applies, so a tag longer than the column keeps only its
					// leading characters.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientAdhocDataFilterTag, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientAdhocDataFilterTag);
			}
		}
		/// <summary>
		/// Maps to Client.ClientAdhocDataFilterTag
		/// </summary>
		public virtual System.String ClientAdhocDataFilterTagOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientAdhocDataFilterTag) == null) 
				return defaultValue;
			return ClientAdhocDataFilterTag;
		}
		public virtual bool ClientAdhocDataFilterTagIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientAdhocDataFilterTag) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientAutoCloseFreightReportManifest
		/// </summary>
		public virtual System.Nullable<bool> ClientAutoCloseFreightReportManifest
		{
			get
			{
				// Nullable bool; null is a third state beside true and false.
				return base.GetSystemBoolean(ClientMetadata.ColumnNames.ClientAutoCloseFreightReportManifest);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMetadata.ColumnNames.ClientAutoCloseFreightReportManifest, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientAutoCloseFreightReportManifest);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientAutoCloseFreightReportManifestLast
		/// </summary>
		public virtual System.Nullable<System.DateTime> ClientAutoCloseFreightReportManifestLast
		{
			get
			{
				// Same floor mapping as the other date getters.
				System.DateTime? data = base.GetSystemDateTime(ClientMetadata.ColumnNames.ClientAutoCloseFreightReportManifestLast);
				
				if (data != null)
				{
					DateTime dataValue = (DateTime)data;
					System.Data.SqlTypes.SqlDateTime sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					
					if (dataValue == (DateTime)sqlDateMin.Value)
					{
						data = DateTime.MinValue;
					}
				}
				
				return data;
			}
			
			set
			{
				if (value != null)
				{
					DateTime dataValue = (DateTime)value;
					System.Data.SqlTypes.SqlDateTime sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					
					// Clamps below-floor values up to SqlDateTime.MinValue, like the other date
					// setters.
					if (dataValue < (DateTime)sqlDateMin.Value)
					{
						sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
						value = (DateTime)sqlDateMin.Value;
					}
				}
				
				if(base.SetSystemDateTime(ClientMetadata.ColumnNames.ClientAutoCloseFreightReportManifestLast, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientAutoCloseFreightReportManifestLast);
			}
		}		
		
		/// <summary>
		/// Maps to Client.CustomerIsPrePaid
		/// </summary>
		public virtual System.Nullable<bool> CustomerIsPrePaid
		{
			get
			{
				// Nullable bool; a caller testing == true treats null as false.
				return base.GetSystemBoolean(ClientMetadata.ColumnNames.CustomerIsPrePaid);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMetadata.ColumnNames.CustomerIsPrePaid, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.CustomerIsPrePaid);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientPurchaseOrderNumber
		/// </summary>
		public virtual string ClientPurchaseOrderNumber
		{
			get
			{
				// Null reads as an empty string.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientPurchaseOrderNumber) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientPurchaseOrderNumber);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientPurchaseOrderNumber);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Cut to the declared width before storing.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientPurchaseOrderNumber, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientPurchaseOrderNumber);
			}
		}
		/// <summary>
		/// Maps to Client.ClientPurchaseOrderNumber
		/// </summary>
		public virtual System.String ClientPurchaseOrderNumberOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientPurchaseOrderNumber) == null) 
				return defaultValue;
			return ClientPurchaseOrderNumber;
		}
		public virtual bool ClientPurchaseOrderNumberIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientPurchaseOrderNumber) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientBiCrc
		/// </summary>
		public virtual string ClientBiCrc
		{
			get
			{
				// Null reads as empty; use ClientBiCrcIsNull to detect a missing value.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientBiCrc) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientBiCrc);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientBiCrc);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Same width rule as the other string setters.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientBiCrc, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientBiCrc);
			}
		}
		/// <summary>
		/// Maps to Client.ClientBiCrc
		/// </summary>
		public virtual System.String ClientBiCrcOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientBiCrc) == null) 
				return defaultValue;
			return ClientBiCrc;
		}
		public virtual bool ClientBiCrcIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientBiCrc) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientUse3rdPartyConIfAvailable
		/// </summary>
		public virtual System.Nullable<bool> ClientUse3rdPartyConIfAvailable
		{
			get
			{
				// Nullable bool read straight from the base getter.
				return base.GetSystemBoolean(ClientMetadata.ColumnNames.ClientUse3rdPartyConIfAvailable);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMetadata.ColumnNames.ClientUse3rdPartyConIfAvailable, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientUse3rdPartyConIfAvailable);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientUse3rdPartyLabelIfAvailable
		/// </summary>
		public virtual System.Nullable<bool> ClientUse3rdPartyLabelIfAvailable
		{
			get
			{
				// Nullable bool; null is returned unchanged.
				return base.GetSystemBoolean(ClientMetadata.ColumnNames.ClientUse3rdPartyLabelIfAvailable);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMetadata.ColumnNames.ClientUse3rdPartyLabelIfAvailable, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientUse3rdPartyLabelIfAvailable);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientDortaNixCharge3rdPartyIdClient
		/// </summary>
		public virtual System.Nullable<long> ClientDortaNixCharge3rdPartyIdClient
		{
			get
			{
				// Nullable Int64 column; null passes through unchanged.
				return base.GetSystemInt64(ClientMetadata.ColumnNames.ClientDortaNixCharge3rdPartyIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.ClientDortaNixCharge3rdPartyIdClient, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientDortaNixCharge3rdPartyIdClient);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientBelongsToDatabaseGroup
		/// </summary>
		public virtual System.Nullable<int> ClientBelongsToDatabaseGroup
		{
			get
			{
				// Nullable Int32. The value read here is not used by this class to choose a
				// connection; that choice comes from forceDatabaseGroup.
				return base.GetSystemInt32(ClientMetadata.ColumnNames.ClientBelongsToDatabaseGroup);
			}
			
			set
			{
				if(base.SetSystemInt32(ClientMetadata.ColumnNames.ClientBelongsToDatabaseGroup, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientBelongsToDatabaseGroup);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientExpectedMontlyTrade
		/// </summary>
		public virtual System.Nullable<decimal> ClientExpectedMontlyTrade
		{
			get
			{
				// Nullable decimal read straight from the base getter; any scale limit is left to
				// the database.
				return base.GetSystemDecimal(ClientMetadata.ColumnNames.ClientExpectedMontlyTrade);
			}
			
			set
			{
				if(base.SetSystemDecimal(ClientMetadata.ColumnNames.ClientExpectedMontlyTrade, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientExpectedMontlyTrade);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientIndustryType
		/// </summary>
		public virtual string ClientIndustryType
		{
			get
			{
				// Null reads as an empty string.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientIndustryType) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientIndustryType);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientIndustryType);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Cut to the declared width before storing.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientIndustryType, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientIndustryType);
			}
		}
		/// <summary>
		/// Maps to Client.ClientIndustryType
		/// </summary>
		public virtual System.String ClientIndustryTypeOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientIndustryType) == null) 
				return defaultValue;
			return ClientIndustryType;
		}
		public virtual bool ClientIndustryTypeIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientIndustryType) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientCustomerNextUprate
		/// </summary>
		public virtual System.Nullable<System.DateTime> ClientCustomerNextUprate
		{
			get
			{
				// Same floor mapping as the other date getters.
				System.DateTime? data = base.GetSystemDateTime(ClientMetadata.ColumnNames.ClientCustomerNextUprate);
				
				if (data != null)
				{
					DateTime dataValue = (DateTime)data;
					System.Data.SqlTypes.SqlDateTime sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					
					if (dataValue == (DateTime)sqlDateMin.Value)
					{
						data = DateTime.MinValue;
					}
				}
				
				return data;
			}
			
			set
			{
				if (value != null)
				{
					DateTime dataValue = (DateTime)value;
					System.Data.SqlTypes.SqlDateTime sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
					
					// Clamps below-floor values up to SqlDateTime.MinValue before storing them.
					if (dataValue < (DateTime)sqlDateMin.Value)
					{
						sqlDateMin = System.Data.SqlTypes.SqlDateTime.MinValue;
						value = (DateTime)sqlDateMin.Value;
					}
				}
				
				if(base.SetSystemDateTime(ClientMetadata.ColumnNames.ClientCustomerNextUprate, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientCustomerNextUprate);
			}
		}		
		
		/// <summary>
		/// Maps to Client.CustomerAutoTopup
		/// </summary>
		public virtual System.Nullable<bool> CustomerAutoTopup
		{
			get
			{
				// Nullable bool; null, true and false are distinct stored states.
				return base.GetSystemBoolean(ClientMetadata.ColumnNames.CustomerAutoTopup);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMetadata.ColumnNames.CustomerAutoTopup, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.CustomerAutoTopup);
			}
		}		
		
		/// <summary>
		/// Maps to Client.CustomerChargeCcInvoiceDue
		/// </summary>
		public virtual System.Nullable<bool> CustomerChargeCcInvoiceDue
		{
			get
			{
				// Nullable bool read straight from the base getter.
				return base.GetSystemBoolean(ClientMetadata.ColumnNames.CustomerChargeCcInvoiceDue);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMetadata.ColumnNames.CustomerChargeCcInvoiceDue, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.CustomerChargeCcInvoiceDue);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientHeaderIdFileLocation
		/// </summary>
		public virtual System.Nullable<long> ClientHeaderIdFileLocation
		{
			get
			{
				// Nullable Int64 column; null passes through unchanged.
				return base.GetSystemInt64(ClientMetadata.ColumnNames.ClientHeaderIdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientMetadata.ColumnNames.ClientHeaderIdFileLocation, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientHeaderIdFileLocation);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientMemo
		/// </summary>
		public virtual string ClientMemo
		{
			get
			{
				// Null reads as an empty string.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientMemo) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientMemo);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientMemo);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// The width cut applies here as well; a width of 0 or less leaves the text
					// whole.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientMemo, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientMemo);
			}
		}
		/// <summary>
		/// Maps to Client.ClientMemo
		/// </summary>
		public virtual System.String ClientMemoOrDefaultValue(System.String defaultValue) 
		{
			if (GetSystemString(ClientMetadata.ColumnNames.ClientMemo) == null) 
				return defaultValue;
			return ClientMemo;
		}
		public virtual bool ClientMemoIsNull 
		{
			get {
				return GetSystemString(ClientMetadata.ColumnNames.ClientMemo) == null; 
			}
		}
		/// <summary>
		/// Maps to Client.ClientVip
		/// </summary>
		public virtual System.Nullable<bool> ClientVip
		{
			get
			{
				// Nullable bool; null is returned as null.
				return base.GetSystemBoolean(ClientMetadata.ColumnNames.ClientVip);
			}
			
			set
			{
				if(base.SetSystemBoolean(ClientMetadata.ColumnNames.ClientVip, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientVip);
			}
		}		
		
		/// <summary>
		/// Maps to Client.ClientPaymentIdentifier
		/// </summary>
		public virtual string ClientPaymentIdentifier
		{
			get
			{
				// Null reads as an empty string, like the other string columns.
				if (base.GetSystemString(ClientMetadata.ColumnNames.ClientPaymentIdentifier) == null)
					return System.String.Empty;
				return base.GetSystemString(ClientMetadata.ColumnNames.ClientPaymentIdentifier);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(ClientMetadata.PropertyNames.ClientPaymentIdentifier);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Cut to the declared width before storing.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ClientMetadata.ColumnNames.ClientPaymentIdentifier, value))
					OnPropertyChanged(ClientMetadata.PropertyNames.ClientPaymentIdentifier);
			}
		}
		/// <summary>
		/// Maps to Client.ClientPaymentIdentifier
		/// </summary>
		public virtual System.String ClientPaymentIdentifierOrDefaultValue(System.String defaultValue) 
		{
			// Returns defaultValue only for a stored null; stored text, including "", is returned
			// as is.
			if (GetSystemString(ClientMetadata.ColumnNames.ClientPaymentIdentifier) == null) 
				return defaultValue;
			return ClientPaymentIdentifier;
		}
		public virtual bool ClientPaymentIdentifierIsNull 
		{
			get {
				// Tests the raw base value so that a stored null is not hidden by the property's
				// empty-string conversion.
				return GetSystemString(ClientMetadata.ColumnNames.ClientPaymentIdentifier) == null; 
			}
		}

		#region String Properties

		/// <summary>
		/// This method provides access to an enumerable object that can be iterated
		/// over in order to retrieve the esString version of each property. This
		/// essentially allows you to work with all properties as esString types
		/// since none of the actual property types are passed out.
		/// </summary>
		/// <example>
		/// This sample shows how to use a C# foreach loop to iterate through each property in this object.
		/// <code>
		/// BusinessObjects.Client entity = new BusinessObjects.Client();
		/// entity.AddNew();
		/// 
		/// foreach(esProperty p in entity.Props)
		/// {
		///		if(!p.IsNull && p.Value.ToString() == "SomeCriteria")
		///		{
		///			// Do Something
		///		}
		///		
		///		Literal1.Text += "&lt;br /&gt;" + String.Format("Name   : {0}&lt;br&gt;Value  : {1}&lt;br&gt;Type   : {2}&lt;br&gt;Native Type : {3}&lt;br&gt;",
		///				p.Name, p.ToString(), p.Type.ToString(), p.NativeType.ToString());
		/// }
		/// </code>
		/// <para>You can also access a property by ordinal.</para>
		/// <code>
		/// esProperty p = (esProperty)entity.Props[0];
		/// </code>
		/// </example>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			// Created on first read and then cached. The backing field is NonSerialized, so after
			// deserialization it starts null and this getter builds a new wrapper over the same
			// entity.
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
		/// This property provides direct access to the metadata for the
		/// underlying database table associated with this business entity.
		/// </summary>
		protected override IMetadata Meta
		{
			// Every call asks ClientMetadata.Meta(). SetProperty, GetColumnLength and the string
			// setters all look columns up through it by property name.
			get { return ClientMetadata.Meta(); }
		}		
		
		/// <summary>
		/// There are two properties with the same name in this object.
		/// This string version was renamed 'esstrings'.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		
		/// <summary>
		/// Holds the query used by the last Load or created by the Query getter. Load(ClientQuery)
		/// replaces it, so Query afterwards returns the caller's query, filters included.
		/// </summary>
		private ClientQuery query;
		
		/// <summary>
		/// Query Object Accessor Property
		/// </summary>
		public ClientQuery Query
		{
			get
			{
				// Created only once. The connection name is copied at that moment, so a later
				// ForceDataBaseGroup does not reach a query that already exists.
				if(query == null)
				{
					query = new ClientQuery();
					query.es2.Connection.Name = base.es.Connection.Name;
					// Runs after the name copy. InitQuery attaches the load callback and sets a
					// connection only when the query does not already have one.
					InitQuery(query);
				}
					
				return query;
			}
		}

		/// <summary>
		/// Loads the current object with data from the Datesource via the passed-in query object.
		/// </summary>
		/// <param name="query">The query object the entity will use to construct it's where clause and load itself.</param>
		/// <returns>True if the entity is successfully loaded from the database. False if the entity is not found in the database.</returns>
		public bool Load(ClientQuery query)
		{
			// Both timestamps are taken in UTC, so the logged span is not affected by local clock
			// changes.
			DateTime dtStart = System.DateTime.UtcNow;
			// Assigning the field first makes the Query getter below return this same object, so
			// no second query is created or initialised.
			this.query = query;
			
			// InitQuery runs on every Load because the query may come from outside this entity and
			// lack the callback or a connection.
			InitQuery(this.query);
				
			// The result is the query's own Load result: true when a row was loaded, false when
			// none matched.
			bool ret = this.Query.Load();
			DateTime dtEnd = System.DateTime.UtcNow;
			// Logged with a count of 1 and the last query text whether or not a row was found, so
			// misses are timed too. The cast reaches the es member exposed on
			// esDynamicQuerySerializable.
			BusinessObjects.Client.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return ret;
		}
		
		/// <summary>
		/// Sets up the event handler delegate that the esDynamicQuery subsystem will use
		/// to periodically poll to see if the query has been loaded yet.
		/// </summary>
		/// <param name="query">An object implementing a IDynamicQuery Interface</param>
		/// <returns>Nothing</returns>
		protected void InitQuery(ClientQuery query)
		{
			// Points the query's load callback at this entity's OnQueryLoaded, the base method
			// that receives the results of the query's load.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// An existing connection is kept, so a query already set to a database group by
			// ForceDataBaseGroup is not overwritten with this entity's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}		
		#endregion
		
	    /// <summary>
		/// Returns the length of the specified column.
		/// </summary>
		/// <param name="columnName">The column name to get the length of.</param>
	    public int GetColumnLength(string columnName)
	    {
	        // The lookup uses the property name even though the parameter is called columnName. A
	        // name that matches no property returns 0, the same result a column without a width
	        // gives, so 0 does not prove the column exists.
	        esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
	        
	        if (col != null)
	        	return (int)col.CharacterMaxLength;
	        
	        return 0;
	    }

		#region String Properties	

		/// <summary>
		/// Text view over the entity. Each property converts between string and its column's type
		/// with System.Convert, which uses the current culture, and writes through the entity's
		/// typed properties so that truncation, date clamping and notification still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// The wrapper keeps a reference to the entity it was created for; all of its reads and
			/// writes go through that entity.
			/// </summary>
			public esStrings(esClient entity)
			{
				this.entity = entity;
			}
			
		
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					// Reading this throws when the column is null, because the entity getter it
					// calls requires a value.
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Null or empty text is ignored and the current key is kept. Other text goes
					// through Convert.ToInt64, which throws FormatException for text such as "abc"
					// and OverflowException beyond the Int64 range.
					if(!string.IsNullOrEmpty(value))
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ClientDefaultCubicConverter
			{
				get
				{
					System.Int32? data = entity.ClientDefaultCubicConverter;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// As for IdClient, empty text leaves the value unchanged. Convert.ToInt32
					// throws OverflowException for values outside the Int32 range.
					if(!string.IsNullOrEmpty(value))
						entity.ClientDefaultCubicConverter = System.Convert.ToInt32(value);
				}
			}
			
			public System.String ClientName
			{
				get
				{
					// entity.ClientName already turns null into "", so an unset name reads as an
					// empty string here.
					System.String data = entity.ClientName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column to null instead of storing "", so this wrapper
					// never stores an empty string.
					if (value == null || value.Length == 0) 
						entity.ClientName = null;
					else 
						entity.ClientName = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientUniqueDortaNixNumber
			{
				get
				{
					System.String data = entity.ClientUniqueDortaNixNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or "" becomes null, and other text is passed to the entity setter,
					// which may cut it to the column width.
					if (value == null || value.Length == 0) 
						entity.ClientUniqueDortaNixNumber = null;
					else 
						entity.ClientUniqueDortaNixNumber = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientUniqueGuid
			{
				get
				{
					System.String data = entity.ClientUniqueGuid;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same text handling: empty input clears the column.
					if (value == null || value.Length == 0) 
						entity.ClientUniqueGuid = null;
					else 
						entity.ClientUniqueGuid = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientCrc
			{
				get
				{
					System.String data = entity.ClientCrc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input stores null; any other text is stored through the entity's
					// truncating setter.
					if (value == null || value.Length == 0) 
						entity.ClientCrc = null;
					else 
						entity.ClientCrc = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientShortName
			{
				get
				{
					System.String data = entity.ClientShortName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same empty-to-null rule as the other text columns.
					if (value == null || value.Length == 0) 
						entity.ClientShortName = null;
					else 
						entity.ClientShortName = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ClientCreatedIdUser;
					// For example, 1234 reads as "1234", and null reads as "". Convert.ToString
					// formats with the current culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text sets null, unlike IdClient, where empty text is ignored.
					if(!string.IsNullOrEmpty(value))
						entity.ClientCreatedIdUser = System.Convert.ToInt64(value);
					else
						entity.ClientCreatedIdUser = null;
				}
			}
			
			public System.String ClientCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ClientCreatedDate;
					// Convert.ToString on a boxed DateTime uses the current culture's format, so
					// the text differs between machines. A value clamped on write reads here as
					// the text of DateTime.MinValue.
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture and throws
					// FormatException for text it cannot read. A parsed value earlier than
					// SqlDateTime.MinValue is then clamped by the entity setter.
					if(!string.IsNullOrEmpty(value))
						entity.ClientCreatedDate = System.Convert.ToDateTime(value);
					else
						entity.ClientCreatedDate = null;
				}
			}
			
			public System.String ClientSystemStatus
			{
				get
				{
					System.Int32? data = entity.ClientSystemStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Convert.ToInt32 throws FormatException for "1.5" and OverflowException for
					// values outside the Int32 range; empty text clears the column.
					if(!string.IsNullOrEmpty(value))
						entity.ClientSystemStatus = System.Convert.ToInt32(value);
					else
						entity.ClientSystemStatus = null;
				}
			}
			
			public System.String ClientUniquePrefix
			{
				get
				{
					System.String data = entity.ClientUniquePrefix;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.ClientUniquePrefix = null;
					else 
						entity.ClientUniquePrefix = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientTimeZone
			{
				get
				{
					System.String data = entity.ClientTimeZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the column; other text is stored as given, subject to the
					// width cut.
					if (value == null || value.Length == 0) 
						entity.ClientTimeZone = null;
					else 
						entity.ClientTimeZone = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientCulture
			{
				get
				{
					System.String data = entity.ClientCulture;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.ClientCulture = null;
					else 
						entity.ClientCulture = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientEmailAddress
			{
				get
				{
					System.String data = entity.ClientEmailAddress;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input stores null rather than an empty string.
					if (value == null || value.Length == 0) 
						entity.ClientEmailAddress = null;
					else 
						entity.ClientEmailAddress = System.Convert.ToString(value);
				}
			}
			
			public System.String IdCountry
			{
				get
				{
					System.Int64? data = entity.IdCountry;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text clears the column; other text must parse as an Int64.
					if(!string.IsNullOrEmpty(value))
						entity.IdCountry = System.Convert.ToInt64(value);
					else
						entity.IdCountry = null;
				}
			}
			
			public System.String ClientDortanixLastInvoiceDate
			{
				get
				{
					System.DateTime? data = entity.ClientDortanixLastInvoiceDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Parsed with the current culture, so the same text can give different dates
					// on machines with different settings.
					if(!string.IsNullOrEmpty(value))
						entity.ClientDortanixLastInvoiceDate = System.Convert.ToDateTime(value);
					else
						entity.ClientDortanixLastInvoiceDate = null;
				}
			}
			
			public System.String ClientDortanixSuspendDayCount
			{
				get
				{
					System.Int32? data = entity.ClientDortanixSuspendDayCount;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text clears the column; text such as "7" is stored as 7.
					if(!string.IsNullOrEmpty(value))
						entity.ClientDortanixSuspendDayCount = System.Convert.ToInt32(value);
					else
						entity.ClientDortanixSuspendDayCount = null;
				}
			}
			
			public System.String ClientDortanixTrialDateTo
			{
				get
				{
					System.DateTime? data = entity.ClientDortanixTrialDateTo;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Same culture-dependent parsing as the other date wrappers.
					if(!string.IsNullOrEmpty(value))
						entity.ClientDortanixTrialDateTo = System.Convert.ToDateTime(value);
					else
						entity.ClientDortanixTrialDateTo = null;
				}
			}

            public System.String ClientSetupSettings
			{
				get
				{
                    System.String data = entity.ClientSetupSettings;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the column instead of storing "".
					if (value == null || value.Length == 0) 
                        entity.ClientSetupSettings = null;
					else 
                        entity.ClientSetupSettings = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientNameAka
			{
				get
				{
					System.String data = entity.ClientNameAka;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.ClientNameAka = null;
					else 
						entity.ClientNameAka = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientCustomerCode
			{
				get
				{
					System.String data = entity.ClientCustomerCode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same empty-to-null rule as the other text wrappers.
					if (value == null || value.Length == 0) 
						entity.ClientCustomerCode = null;
					else 
						entity.ClientCustomerCode = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientAutoCloseCustomerManifests
			{
				get
				{
					System.Boolean? data = entity.ClientAutoCloseCustomerManifests;
					// Non-null values read back as "True" or "False".
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Convert.ToBoolean accepts only True or False, ignoring case and surrounding
					// white space, so "1" or "yes" throws FormatException. Empty text clears the
					// column.
					if(!string.IsNullOrEmpty(value))
						entity.ClientAutoCloseCustomerManifests = System.Convert.ToBoolean(value);
					else
						entity.ClientAutoCloseCustomerManifests = null;
				}
			}
			
			public System.String ClientAutoCloseCustomerManifestLast
			{
				get
				{
					System.DateTime? data = entity.ClientAutoCloseCustomerManifestLast;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Culture-dependent parse; empty text clears the column.
					if(!string.IsNullOrEmpty(value))
						entity.ClientAutoCloseCustomerManifestLast = System.Convert.ToDateTime(value);
					else
						entity.ClientAutoCloseCustomerManifestLast = null;
				}
			}
			
			public System.String ClientSignupType
			{
				get
				{
					System.Int32? data = entity.ClientSignupType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text clears the column; other text must parse as an Int32.
					if(!string.IsNullOrEmpty(value))
						entity.ClientSignupType = System.Convert.ToInt32(value);
					else
						entity.ClientSignupType = null;
				}
			}
			
			public System.String ClientTrialUserCount
			{
				get
				{
					System.Int32? data = entity.ClientTrialUserCount;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text clears the column; "0" stores 0, which stays distinct from null.
					if(!string.IsNullOrEmpty(value))
						entity.ClientTrialUserCount = System.Convert.ToInt32(value);
					else
						entity.ClientTrialUserCount = null;
				}
			}
			
			public System.String ClientDortanixInvoiceComment
			{
				get
				{
					System.String data = entity.ClientDortanixInvoiceComment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the column rather than storing "".
					if (value == null || value.Length == 0) 
						entity.ClientDortanixInvoiceComment = null;
					else 
						entity.ClientDortanixInvoiceComment = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientLogoConIdFileLocation
			{
				get
				{
					System.Int64? data = entity.ClientLogoConIdFileLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text clears the column; other text must parse as an Int64.
					if(!string.IsNullOrEmpty(value))
						entity.ClientLogoConIdFileLocation = System.Convert.ToInt64(value);
					else
						entity.ClientLogoConIdFileLocation = null;
				}
			}
			
			public System.String ClientLogoLabelIdFileLocation
			{
				get
				{
					System.Int64? data = entity.ClientLogoLabelIdFileLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.ClientLogoLabelIdFileLocation = System.Convert.ToInt64(value);
					else
						entity.ClientLogoLabelIdFileLocation = null;
				}
			}
			
			public System.String ClientLogoInvoiceIdFileLocation
			{
				get
				{
					System.Int64? data = entity.ClientLogoInvoiceIdFileLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.ClientLogoInvoiceIdFileLocation = System.Convert.ToInt64(value);
					else
						entity.ClientLogoInvoiceIdFileLocation = null;
				}
			}
			
			public System.String ClientTaxNumber
			{
				get
				{
					System.String data = entity.ClientTaxNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same empty-to-null rule as the other text wrappers.
					if (value == null || value.Length == 0) 
						entity.ClientTaxNumber = null;
					else 
						entity.ClientTaxNumber = System.Convert.ToString(value);
				}
			}
			
			public System.String IdAccountPackage
			{
				get
				{
					System.Int64? data = entity.IdAccountPackage;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text clears the column; non-numeric text throws FormatException.
					if(!string.IsNullOrEmpty(value))
						entity.IdAccountPackage = System.Convert.ToInt64(value);
					else
						entity.IdAccountPackage = null;
				}
			}
			
			public System.String AccountPackageAccountId
			{
				get
				{
					System.String data = entity.AccountPackageAccountId;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.AccountPackageAccountId = null;
					else 
						entity.AccountPackageAccountId = System.Convert.ToString(value);
				}
			}

            public System.String AccountPackageAccountTitle
			{
				get
				{
					System.String data = entity.AccountPackageAccountTitle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.AccountPackageAccountTitle = null;
					else 
						entity.AccountPackageAccountTitle = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientAllowSubdocketWhenForced
			{
				get
				{
					System.Boolean? data = entity.ClientAllowSubdocketWhenForced;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Only True or False, in any case, are accepted; other text throws
					// FormatException.
					if(!string.IsNullOrEmpty(value))
						entity.ClientAllowSubdocketWhenForced = System.Convert.ToBoolean(value);
					else
						entity.ClientAllowSubdocketWhenForced = null;
				}
			}
			
			public System.String ClientAgentHeadportIdZone
			{
				get
				{
					System.Int64? data = entity.ClientAgentHeadportIdZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text clears the column; other text must parse as an Int64.
					if(!string.IsNullOrEmpty(value))
						entity.ClientAgentHeadportIdZone = System.Convert.ToInt64(value);
					else
						entity.ClientAgentHeadportIdZone = null;
				}
			}
			
			public System.String ClientDeliveryScanSignAllowed
			{
				get
				{
					System.Boolean? data = entity.ClientDeliveryScanSignAllowed;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Same boolean parsing rule as the other bool wrappers.
					if(!string.IsNullOrEmpty(value))
						entity.ClientDeliveryScanSignAllowed = System.Convert.ToBoolean(value);
					else
						entity.ClientDeliveryScanSignAllowed = null;
				}
			}
			
			public System.String AccountsManagerIdUser
			{
				get
				{
					System.Int64? data = entity.AccountsManagerIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text clears the column; other text must parse as an Int64.
					if(!string.IsNullOrEmpty(value))
						entity.AccountsManagerIdUser = System.Convert.ToInt64(value);
					else
						entity.AccountsManagerIdUser = null;
				}
			}
			
			public System.String CustomerServiceManagerIdUser
			{
				get
				{
					System.Int64? data = entity.CustomerServiceManagerIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.CustomerServiceManagerIdUser = System.Convert.ToInt64(value);
					else
						entity.CustomerServiceManagerIdUser = null;
				}
			}
			
			public System.String SalesManagerIdUser
			{
				get
				{
					System.Int64? data = entity.SalesManagerIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.SalesManagerIdUser = System.Convert.ToInt64(value);
					else
						entity.SalesManagerIdUser = null;
				}
			}
			
			public System.String ClientToggleId
			{
				get
				{
					System.Int32? data = entity.ClientToggleId;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text clears the column; other text must parse as an Int32.
					if(!string.IsNullOrEmpty(value))
						entity.ClientToggleId = System.Convert.ToInt32(value);
					else
						entity.ClientToggleId = null;
				}
			}
			
			public System.String ClientAdhocDataFilterTag
			{
				get
				{
					System.String data = entity.ClientAdhocDataFilterTag;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the column rather than storing "".
					if (value == null || value.Length == 0) 
						entity.ClientAdhocDataFilterTag = null;
					else 
						entity.ClientAdhocDataFilterTag = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientAutoCloseFreightReportManifest
			{
				get
				{
					System.Boolean? data = entity.ClientAutoCloseFreightReportManifest;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Only True or False are accepted; empty text clears the column.
					if(!string.IsNullOrEmpty(value))
						entity.ClientAutoCloseFreightReportManifest = System.Convert.ToBoolean(value);
					else
						entity.ClientAutoCloseFreightReportManifest = null;
				}
			}
			
			public System.String ClientAutoCloseFreightReportManifestLast
			{
				get
				{
					System.DateTime? data = entity.ClientAutoCloseFreightReportManifestLast;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Culture-dependent parse, followed by the entity setter's floor clamp.
					if(!string.IsNullOrEmpty(value))
						entity.ClientAutoCloseFreightReportManifestLast = System.Convert.ToDateTime(value);
					else
						entity.ClientAutoCloseFreightReportManifestLast = null;
				}
			}
			
			public System.String CustomerIsPrePaid
			{
				get
				{
					System.Boolean? data = entity.CustomerIsPrePaid;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Only True or False are accepted; empty text clears the column.
					if(!string.IsNullOrEmpty(value))
						entity.CustomerIsPrePaid = System.Convert.ToBoolean(value);
					else
						entity.CustomerIsPrePaid = null;
				}
			}
			
			public System.String ClientPurchaseOrderNumber
			{
				get
				{
					System.String data = entity.ClientPurchaseOrderNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.ClientPurchaseOrderNumber = null;
					else 
						entity.ClientPurchaseOrderNumber = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientBiCrc
			{
				get
				{
					System.String data = entity.ClientBiCrc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.ClientBiCrc = null;
					else 
						entity.ClientBiCrc = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientUse3rdPartyConIfAvailable
			{
				get
				{
					System.Boolean? data = entity.ClientUse3rdPartyConIfAvailable;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Same boolean parsing rule as the other bool wrappers.
					if(!string.IsNullOrEmpty(value))
						entity.ClientUse3rdPartyConIfAvailable = System.Convert.ToBoolean(value);
					else
						entity.ClientUse3rdPartyConIfAvailable = null;
				}
			}
			
			public System.String ClientUse3rdPartyLabelIfAvailable
			{
				get
				{
					System.Boolean? data = entity.ClientUse3rdPartyLabelIfAvailable;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.ClientUse3rdPartyLabelIfAvailable = System.Convert.ToBoolean(value);
					else
						entity.ClientUse3rdPartyLabelIfAvailable = null;
				}
			}
			
			public System.String ClientDortaNixCharge3rdPartyIdClient
			{
				get
				{
					System.Int64? data = entity.ClientDortaNixCharge3rdPartyIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text clears the column; other text must parse as an Int64.
					if(!string.IsNullOrEmpty(value))
						entity.ClientDortaNixCharge3rdPartyIdClient = System.Convert.ToInt64(value);
					else
						entity.ClientDortaNixCharge3rdPartyIdClient = null;
				}
			}
			
			public System.String ClientBelongsToDatabaseGroup
			{
				get
				{
					System.Int32? data = entity.ClientBelongsToDatabaseGroup;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text clears the column; this value does not change the entity's
					// connection.
					if(!string.IsNullOrEmpty(value))
						entity.ClientBelongsToDatabaseGroup = System.Convert.ToInt32(value);
					else
						entity.ClientBelongsToDatabaseGroup = null;
				}
			}
			
			public System.String ClientExpectedMontlyTrade
			{
				get
				{
					System.Decimal? data = entity.ClientExpectedMontlyTrade;
					// The text depends on the current culture. For example, 1500.50m reads as
					// "1500.50" under a culture with a dot separator and as "1500,50" under one
					// with a comma.
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Convert.ToDecimal parses with the current culture, so "1,5" means 1.5 where
					// the comma is the decimal separator and 15 where it groups thousands. Empty
					// text clears the column.
					if(!string.IsNullOrEmpty(value))
						entity.ClientExpectedMontlyTrade = System.Convert.ToDecimal(value);
					else
						entity.ClientExpectedMontlyTrade = null;
				}
			}
			
			public System.String ClientIndustryType
			{
				get
				{
					System.String data = entity.ClientIndustryType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.ClientIndustryType = null;
					else 
						entity.ClientIndustryType = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientCustomerNextUprate
			{
				get
				{
					System.DateTime? data = entity.ClientCustomerNextUprate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Culture-dependent parse, followed by the entity setter's floor clamp.
					if(!string.IsNullOrEmpty(value))
						entity.ClientCustomerNextUprate = System.Convert.ToDateTime(value);
					else
						entity.ClientCustomerNextUprate = null;
				}
			}
			
			public System.String CustomerAutoTopup
			{
				get
				{
					System.Boolean? data = entity.CustomerAutoTopup;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Only True or False are accepted; empty text clears the column.
					if(!string.IsNullOrEmpty(value))
						entity.CustomerAutoTopup = System.Convert.ToBoolean(value);
					else
						entity.CustomerAutoTopup = null;
				}
			}
			
			public System.String CustomerChargeCcInvoiceDue
			{
				get
				{
					System.Boolean? data = entity.CustomerChargeCcInvoiceDue;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.CustomerChargeCcInvoiceDue = System.Convert.ToBoolean(value);
					else
						entity.CustomerChargeCcInvoiceDue = null;
				}
			}
			
			public System.String ClientHeaderIdFileLocation
			{
				get
				{
					System.Int64? data = entity.ClientHeaderIdFileLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Empty text clears the column; other text must parse as an Int64.
					if(!string.IsNullOrEmpty(value))
						entity.ClientHeaderIdFileLocation = System.Convert.ToInt64(value);
					else
						entity.ClientHeaderIdFileLocation = null;
				}
			}
			
			public System.String ClientMemo
			{
				get
				{
					System.String data = entity.ClientMemo;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the column rather than storing "".
					if (value == null || value.Length == 0) 
						entity.ClientMemo = null;
					else 
						entity.ClientMemo = System.Convert.ToString(value);
				}
			}
			
			public System.String ClientVip
			{
				get
				{
					System.Boolean? data = entity.ClientVip;
					return data == null ? System.String.Empty : System.Convert.ToString(data);				
				}
				
				set
				{
					// Same boolean parsing rule as the other bool wrappers.
					if(!string.IsNullOrEmpty(value))
						entity.ClientVip = System.Convert.ToBoolean(value);
					else
						entity.ClientVip = null;
				}
			}
			
			public System.String ClientPaymentIdentifier
			{
				get
				{
					System.String data = entity.ClientPaymentIdentifier;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the column; other text is stored through the entity's
					// truncating setter.
					if (value == null || value.Length == 0) 
						entity.ClientPaymentIdentifier = null;
					else 
						entity.ClientPaymentIdentifier = System.Convert.ToString(value);
				}
			}

			/// <summary>
			/// Set once by the constructor; every property of the wrapper reads and writes through
			/// this entity.
			/// </summary>
			private esClient entity;
		}
		#endregion
	}
}
