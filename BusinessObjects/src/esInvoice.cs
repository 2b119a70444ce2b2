/*
 * Represents one Invoice row as an EntitySpaces entity: typed properties read and write the
 * columns named in InvoiceMetadata through the esEntity base, and raise OnPropertyChanged when the
 * base reports a change. LoadByPrimaryKey takes one of two routes, a dynamic InvoiceQuery or the
 * primary-key stored procedure, chosen by the connection's SqlAccessType or by the caller.
 * Connection names come from DataAccess.SessionData using the group held in forceDatabaseGroup, so
 * ForceDataBaseGroup must come before a load. The nested esStrings helper, reached through str,
 * reads and writes columns as text, and SetProperty routes loosely typed values through it or
 * through the typed properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract entity base for one Invoice row, so only subclasses are created. It holds the typed
	/// column properties, the text helper and the query plumbing. It relies on InvoiceMetadata for
	/// column names and lengths and on DataAccess.SessionData for connection names.
	/// </summary>
	[Serializable]
	abstract public class esInvoice : esEntity
	{
		/// <summary>
		/// Database-group number passed to SessionData when the connection name is resolved; it is
		/// 0 until ForceDataBaseGroup changes it. It is internal, so code in the same assembly can
		/// set it directly, but doing so does not recompute es.Connection.Name the way
		/// ForceDataBaseGroup does.
		/// </summary>
		internal int forceDatabaseGroup = 0;
        
		/// <summary>
		/// Resolves the connection name at construction. This runs in the base constructor, so
		/// forceDatabaseGroup still holds its initial 0 here and every new entity starts on the
		/// group-0 name. The last two arguments are the table and caller labels, handed to
		/// SessionData as they stand.
		/// </summary>
		public esInvoice()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Invoice", "Constructor");
		}
		
        /// <summary>
        /// Moves the entity to another database group: it stores the number for later dynamic loads
        /// and re-resolves es.Connection.Name at once. Call it before LoadByPrimaryKey and before
        /// Query is first read, because the Query getter copies the connection name only when it
        /// creates its query.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // The field is stored first because LoadByPrimaryKeyDynamic reads this field, not the
            // connection name, when it builds its own query.
            forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Invoice", "ForceDataBaseGroup");
        }
		/// <summary>
		/// Declared without override, so it hides the base GetColumn: callers holding an esEntity
		/// reference still reach the base version. It passes the raw base value and the column name
		/// through GlobalMetadata.GetColumnCheck and returns whatever that returns.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}		
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// Loads using the generated WithSP method which may call a stored procedure. Or this method may load using a dynamic query if configured so.
		/// </remarks>
		/// <param name="idInvoice">IdInvoice</param>
		/// <returns>true if the entity is successfully loaded, otherwise false</returns>
		public virtual bool LoadByPrimaryKey(long idInvoice)
		{
            // Picks the load route from the connection's configured SqlAccessType. DynamicSQL
            // builds a WHERE query in code, and any other value runs the procedure named in
            // es.spLoadByPrimaryKey. The caller gets back whatever the chosen loader returns.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idInvoice);
            else
                return LoadByPrimaryKeyStoredProcedure(idInvoice);
		}

        /// <summary>
        /// Loads an entity by primary key
        /// </summary>
        /// <remarks>
        /// Loads using the generated WithSP method which may call a stored procedure. Or this method may load using a dynamic query if configured so.
        /// </remarks>
        /// <param name="sqlAccessType">Overrides the configured SqlAccessType</param>
		/// <param name="idInvoice">IdInvoice</param>
		/// <returns>true if the entity is successfully loaded, otherwise false</returns>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idInvoice)
        {
            // Same dispatch, but the caller's sqlAccessType replaces the configured one for this
            // call only. The connection's own setting is left unchanged.
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idInvoice);
            else
                return LoadByPrimaryKeyStoredProcedure(idInvoice);
        }

        /// <summary>
        /// Builds a fresh InvoiceQuery instead of reusing the cached Query, so filters left on the
        /// cached query cannot affect the key lookup. Load then makes this new query the cached
        /// one.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(long idInvoice)
		{
            InvoiceQuery query = new InvoiceQuery();
            // Gives the query the entity's database group, so both resolve their connection name
            // from the same group number.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            // Called before the connection name is copied back, so the name copied on the next
            // line is the one the query holds after ReadWriteDb.
            query.ReadWriteDb();
            // Copies the query's connection name onto the entity, so later operations on this
            // entity's connection use the name the load used.
            this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the key column only. For idInvoice 42 the query selects rows where
			// IdInvoice equals 42.
			query.Where(query.IdInvoice.Equal(idInvoice));
			// Goes through Load(InvoiceQuery), which attaches the load callback, times the call
			// and logs it.
			return this.Load(query);
		}
		
		/// <summary>
		/// Stored-procedure route: the key goes in as a single named parameter, and the base Load
		/// runs the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idInvoice)
		{
			esParameters parms = new esParameters();
			parms.Add("IdInvoice",idInvoice);
			// This route does not read forceDatabaseGroup. It uses whatever es.Connection.Name
			// holds now, which ForceDataBaseGroup keeps in step with the group.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties (not for internal use)
	    /// <summary>
        /// Sets the properties. Not for internal use.
        /// </summary>
        /// <param name="values">a Hashtable with key/value pairs</param>
        public override void SetProperties(IDictionary values)
        {
            // Applies each key in turn through SetProperty. The foreach casts every key to string,
            // so a non-string key throws InvalidCastException. An unknown name throws from
            // SetProperty, and the keys already applied stay set because nothing is rolled back.
            // Keys are applied in whatever order the dictionary yields them.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// Sets the property. (also sets IsDirty to true). Not for internal use.
        /// </summary>
        /// <param name="name">the name of the column/property</param>
        /// <param name="value">the value of the column/property</param>
        public override void SetProperty(string name, object value)
        {
            // Three outcomes. A name known to the Invoice metadata is assigned through the str
            // helper or the typed property. A name that is only a column in the entity's data goes
            // to SetColumn unchanged. Any other name throws.
            if (Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null and string values take the text route, so the str setter converts them:
                // SetProperty("InvoiceStatus", "3") ends as InvoiceStatus = 3 through
                // Convert.ToInt32. A null for a non-nullable column such as InvoiceStatus leaves
                // the old value, while a null for a nullable column clears it.
                if (value == null || value is System.String)
                {
                    // Matches on the exact, case-sensitive property name. A name that passed the
                    // metadata lookup but has no case here falls to default, and nothing is
                    // assigned.
                    switch (name)
                    {
                        // IdInvoice is not nullable, so str.IdInvoice ignores a null or empty
                        // string instead of clearing the key.
                        case "IdInvoice": this.str.IdInvoice = (string)value; break;
                        case "InvoiceCreatedDate": this.str.InvoiceCreatedDate = (string)value; break;
                        case "InvoiceCreatedByIdUser": this.str.InvoiceCreatedByIdUser = (string)value; break;
                        case "InvoiceStatus": this.str.InvoiceStatus = (string)value; break;
                        case "CustomerAgentIdClient": this.str.CustomerAgentIdClient = (string)value; break;
                        case "CustomerAgentLimit": this.str.CustomerAgentLimit = (string)value; break;
                        case "IdClient": this.str.IdClient = (string)value; break;
                        case "IdInvoiceGroupRule": this.str.IdInvoiceGroupRule = (string)value; break;
                        case "InvoiceLevyTotal": this.str.InvoiceLevyTotal = (string)value; break;
                        case "InvoiceTaxTotal": this.str.InvoiceTaxTotal = (string)value; break;
                        case "InvoiceBaseTotal": this.str.InvoiceBaseTotal = (string)value; break;
                        case "InvoiceGrandTotal": this.str.InvoiceGrandTotal = (string)value; break;
                        case "InvoiceAdditionalServiceTotal": this.str.InvoiceAdditionalServiceTotal = (string)value; break;
                        // String-typed columns such as InvoiceNumber have cases only in this
                        // switch. The typed switch below has no case for them, so a non-string
                        // value for a string column is not assigned.
                        case "InvoiceNumber": this.str.InvoiceNumber = (string)value; break;
                        case "InvoiceDate": this.str.InvoiceDate = (string)value; break;
                        case "InvoiceDateSetRuleSetType": this.str.InvoiceDateSetRuleSetType = (string)value; break;
                        case "InvoiceCloseRuleSetType": this.str.InvoiceCloseRuleSetType = (string)value; break;
                        case "InvoiceRuleDateCloseType": this.str.InvoiceRuleDateCloseType = (string)value; break;
                        case "InvoiceTotalRowCount": this.str.InvoiceTotalRowCount = (string)value; break;
                        case "InvoiceTotalRowWeights": this.str.InvoiceTotalRowWeights = (string)value; break;
                        case "InvoiceTotalRowCubics": this.str.InvoiceTotalRowCubics = (string)value; break;
                        case "InvoiceTotalRowQtys": this.str.InvoiceTotalRowQtys = (string)value; break;
                        case "InvoiceApprovedByIdUser": this.str.InvoiceApprovedByIdUser = (string)value; break;
                        case "InvoiceApprovedDate": this.str.InvoiceApprovedDate = (string)value; break;
                        case "InvoiceDueDate": this.str.InvoiceDueDate = (string)value; break;
                        case "InvoiceDueDateType": this.str.InvoiceDueDateType = (string)value; break;
                        case "InvoiceType": this.str.InvoiceType = (string)value; break;
                        case "InvoicePaymentStatus": this.str.InvoicePaymentStatus = (string)value; break;
                        case "InvoiceAccountPackageInvoiceId": this.str.InvoiceAccountPackageInvoiceId = (string)value; break;
                        case "InvoiceDraftApprovedByIdUser": this.str.InvoiceDraftApprovedByIdUser = (string)value; break;
                        case "InvoiceDraftApprovedDate": this.str.InvoiceDraftApprovedDate = (string)value; break;
                        case "InvoiceServiceTaskRequired": this.str.InvoiceServiceTaskRequired = (string)value; break;
                        case "InvoiceServiceTaskLastNotes": this.str.InvoiceServiceTaskLastNotes = (string)value; break;
                        case "InvoiceServiceTaskLastRequestedIdUser": this.str.InvoiceServiceTaskLastRequestedIdUser = (string)value; break;
                        case "NameOverrideIdAddressPoint": this.str.NameOverrideIdAddressPoint = (string)value; break;
                        case "NameOverrideDisplayField": this.str.NameOverrideDisplayField = (string)value; break;
                        case "InvoiceUpdateTotalRequired": this.str.InvoiceUpdateTotalRequired = (string)value; break;
                        case "InvoiceBiCrc": this.str.InvoiceBiCrc = (string)value; break;
                        case "InvoiceMemo": this.str.InvoiceMemo = (string)value; break;
                        case "InvoiceUnapprovedExportCheck": this.str.InvoiceUnapprovedExportCheck = (string)value; break;
                        case "InvoicePaymentAmount": this.str.InvoicePaymentAmount = (string)value; break;
                        case "InvoiceGroupStr": this.str.InvoiceGroupStr = (string)value; break;
                        case "InvoiceOutstandingPriceDiffIssues": this.str.InvoiceOutstandingPriceDiffIssues = (string)value; break;
                        case "InvoiceCreatedExportCheck": this.str.InvoiceCreatedExportCheck = (string)value; break;
                        case "InvoiceOverrideContactEmail": this.str.InvoiceOverrideContactEmail = (string)value; break;
                        case "InvoiceClosedExportCheck": this.str.InvoiceClosedExportCheck = (string)value; break;

                        default: break;
                    }
                }
                else
                {
                 // Typed route for boxed values. Each case assigns only when the runtime type
                 // matches the column's CLR type exactly, so a boxed Int32 passed for an Int64
                 // column is not widened or assigned.
                 switch (name)
                 {
                     case "IdInvoice": if (value == null || value is System.Int64)
                                                IdInvoice = (System.Int64)value;
                                            OnPropertyChanged("IdInvoice");
                                           break;
                     case "InvoiceCreatedDate": if (value == null || value is System.DateTime)
                                                InvoiceCreatedDate = (System.DateTime)value;
                                            OnPropertyChanged("InvoiceCreatedDate");
                                           break;
                     // Nullable columns unbox through System.Nullable<Int64>, and a boxed Int64
                     // unboxes straight into the nullable.
                     case "InvoiceCreatedByIdUser": if (value == null || value is System.Int64)
                                                InvoiceCreatedByIdUser = (System.Nullable<System.Int64>)value;
                                            OnPropertyChanged("InvoiceCreatedByIdUser");
                                           break;
                     case "InvoiceStatus": if (value == null || value is System.Int32)
                                                InvoiceStatus = (System.Int32)value;
                                            OnPropertyChanged("InvoiceStatus");
                                           break;
                     case "CustomerAgentIdClient": if (value == null || value is System.Int64)
                                                CustomerAgentIdClient = (System.Nullable<System.Int64>)value;
                                            OnPropertyChanged("CustomerAgentIdClient");
                                           break;
                     case "CustomerAgentLimit": if (value == null || value is System.Int32)
                                                CustomerAgentLimit = (System.Int32)value;
                                            OnPropertyChanged("CustomerAgentLimit");
                                           break;
                     case "IdClient": if (value == null || value is System.Int64)
                                                IdClient = (System.Nullable<System.Int64>)value;
                                            OnPropertyChanged("IdClient");
                                           break;
                     case "IdInvoiceGroupRule": if (value == null || value is System.Int64)
                                                IdInvoiceGroupRule = (System.Nullable<System.Int64>)value;
                                            OnPropertyChanged("IdInvoiceGroupRule");
                                           break;
                     // Decimal columns accept only a boxed decimal. A double such as 12.5 is not
                     // converted and leaves InvoiceLevyTotal unchanged.
                     case "InvoiceLevyTotal": if (value == null || value is System.Decimal)
                                                InvoiceLevyTotal = (System.Decimal)value;
                                            OnPropertyChanged("InvoiceLevyTotal");
                                           break;
                     case "InvoiceTaxTotal": if (value == null || value is System.Decimal)
                                                InvoiceTaxTotal = (System.Decimal)value;
                                            OnPropertyChanged("InvoiceTaxTotal");
                                           break;
                     case "InvoiceBaseTotal": if (value == null || value is System.Decimal)
                                                InvoiceBaseTotal = (System.Decimal)value;
                                            OnPropertyChanged("InvoiceBaseTotal");
                                           break;
                     case "InvoiceGrandTotal": if (value == null || value is System.Decimal)
                                                InvoiceGrandTotal = (System.Decimal)value;
                                            OnPropertyChanged("InvoiceGrandTotal");
                                           break;
                     case "InvoiceAdditionalServiceTotal": if (value == null || value is System.Decimal)
                                                InvoiceAdditionalServiceTotal = (System.Decimal)value;
                                            OnPropertyChanged("InvoiceAdditionalServiceTotal");
                                           break;
                     case "InvoiceDate": if (value == null || value is System.DateTime)
                                                InvoiceDate = (System.DateTime)value;
                                            OnPropertyChanged("InvoiceDate");
                                           break;
                     case "InvoiceDateSetRuleSetType": if (value == null || value is System.Int32)
                                                InvoiceDateSetRuleSetType = (System.Int32)value;
                                            OnPropertyChanged("InvoiceDateSetRuleSetType");
                                           break;
                     case "InvoiceCloseRuleSetType": if (value == null || value is System.Int32)
                                                InvoiceCloseRuleSetType = (System.Int32)value;
                                            OnPropertyChanged("InvoiceCloseRuleSetType");
                                           break;
                     case "InvoiceRuleDateCloseType": if (value == null || value is System.Int32)
                                                InvoiceRuleDateCloseType = (System.Int32)value;
                                            OnPropertyChanged("InvoiceRuleDateCloseType");
                                           break;
                     case "InvoiceTotalRowCount": if (value == null || value is System.Int32)
                                                InvoiceTotalRowCount = (System.Nullable<System.Int32>)value;
                                            OnPropertyChanged("InvoiceTotalRowCount");
                                           break;
                     case "InvoiceTotalRowWeights": if (value == null || value is System.Decimal)
                                                InvoiceTotalRowWeights = (System.Nullable<System.Decimal>)value;
                                            OnPropertyChanged("InvoiceTotalRowWeights");
                                           break;
                     case "InvoiceTotalRowCubics": if (value == null || value is System.Decimal)
                                                InvoiceTotalRowCubics = (System.Nullable<System.Decimal>)value;
                                            OnPropertyChanged("InvoiceTotalRowCubics");
                                           break;
                     case "InvoiceTotalRowQtys": if (value == null || value is System.Decimal)
                                                InvoiceTotalRowQtys = (System.Nullable<System.Decimal>)value;
                                            OnPropertyChanged("InvoiceTotalRowQtys");
                                           break;
                     case "InvoiceApprovedByIdUser": if (value == null || value is System.Int64)
                                                InvoiceApprovedByIdUser = (System.Nullable<System.Int64>)value;
                                            OnPropertyChanged("InvoiceApprovedByIdUser");
                                           break;
                     case "InvoiceApprovedDate": if (value == null || value is System.DateTime)
                                                InvoiceApprovedDate = (System.Nullable<System.DateTime>)value;
                                            OnPropertyChanged("InvoiceApprovedDate");
                                           break;
                     case "InvoiceDueDate": if (value == null || value is System.DateTime)
                                                InvoiceDueDate = (System.Nullable<System.DateTime>)value;
                                            OnPropertyChanged("InvoiceDueDate");
                                           break;
                     case "InvoiceDueDateType": if (value == null || value is System.Int32)
                                                InvoiceDueDateType = (System.Nullable<System.Int32>)value;
                                            OnPropertyChanged("InvoiceDueDateType");
                                           break;
                     case "InvoiceType": if (value == null || value is System.Int32)
                                                InvoiceType = (System.Int32)value;
                                            OnPropertyChanged("InvoiceType");
                                           break;
                     case "InvoicePaymentStatus": if (value == null || value is System.Int32)
                                                InvoicePaymentStatus = (System.Nullable<System.Int32>)value;
                                            OnPropertyChanged("InvoicePaymentStatus");
                                           break;
                     case "InvoiceDraftApprovedByIdUser": if (value == null || value is System.Int64)
                                                InvoiceDraftApprovedByIdUser = (System.Nullable<System.Int64>)value;
                                            OnPropertyChanged("InvoiceDraftApprovedByIdUser");
                                           break;
                     case "InvoiceDraftApprovedDate": if (value == null || value is System.DateTime)
                                                InvoiceDraftApprovedDate = (System.Nullable<System.DateTime>)value;
                                            OnPropertyChanged("InvoiceDraftApprovedDate");
                                           break;
                     case "InvoiceServiceTaskRequired": if (value == null || value is System.Int32)
                                                InvoiceServiceTaskRequired = (System.Nullable<System.Int32>)value;
                                            OnPropertyChanged("InvoiceServiceTaskRequired");
                                           break;
                     case "InvoiceServiceTaskLastRequestedIdUser": if (value == null || value is System.Int64)
                                                InvoiceServiceTaskLastRequestedIdUser = (System.Nullable<System.Int64>)value;
                                            OnPropertyChanged("InvoiceServiceTaskLastRequestedIdUser");
                                           break;
                     case "NameOverrideIdAddressPoint": if (value == null || value is System.Int64)
                                                NameOverrideIdAddressPoint = (System.Nullable<System.Int64>)value;
                                            OnPropertyChanged("NameOverrideIdAddressPoint");
                                           break;
                     // Boolean columns take a boxed bool. Text such as "true" never reaches this
                     // case because it goes down the string route, which calls Convert.ToBoolean.
                     case "InvoiceUpdateTotalRequired": if (value == null || value is System.Boolean)
                                                InvoiceUpdateTotalRequired = (System.Nullable<System.Boolean>)value;
                                            OnPropertyChanged("InvoiceUpdateTotalRequired");
                                           break;
                     case "InvoiceUnapprovedExportCheck": if (value == null || value is System.Boolean)
                                                InvoiceUnapprovedExportCheck = (System.Nullable<System.Boolean>)value;
                                            OnPropertyChanged("InvoiceUnapprovedExportCheck");
                                           break;
                     case "InvoicePaymentAmount": if (value == null || value is System.Decimal)
                                                InvoicePaymentAmount = (System.Nullable<System.Decimal>)value;
                                            OnPropertyChanged("InvoicePaymentAmount");
                                           break;
                     case "InvoiceOutstandingPriceDiffIssues": if (value == null || value is System.Boolean)
                                                InvoiceOutstandingPriceDiffIssues = (System.Nullable<System.Boolean>)value;
                                            OnPropertyChanged("InvoiceOutstandingPriceDiffIssues");
                                           break;
                     case "InvoiceCreatedExportCheck": if (value == null || value is System.Boolean)
                                                InvoiceCreatedExportCheck = (System.Nullable<System.Boolean>)value;
                                            OnPropertyChanged("InvoiceCreatedExportCheck");
                                           break;
                     case "InvoiceClosedExportCheck": if (value == null || value is System.Boolean)
                                                InvoiceClosedExportCheck = (System.Nullable<System.Boolean>)value;
                                            OnPropertyChanged("InvoiceClosedExportCheck");
                                           break;

                     default: break;
                }
                }
            }
            else if (this.ContainsColumn(name))
            {
                // Covers columns present in the entity's data that InvoiceMetadata does not list.
                // The value is stored as given, with no type check and no notification from this
                // class.
                this.SetColumn(name, value);
            }
            else
            {
                // Unknown names fail with a plain Exception whose message carries the name, for
                // example "SetProperty Error: 'Foo' not found".
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }
		#endregion
		
		/// <summary>
		/// Maps to Invoice.IdInvoice
		/// </summary>
		virtual public System.Int64 IdInvoice
		{
			get
			{
				// Non-nullable wrapper over a nullable base read: .Value throws
				// InvalidOperationException when the column holds null.
				return base.GetSystemInt64(InvoiceMetadata.ColumnNames.IdInvoice).Value;
			}
			
			set
			{
				// OnPropertyChanged fires only when the base setter reports that the stored value
				// changed, so assigning the same value again raises nothing.
				if(base.SetSystemInt64(InvoiceMetadata.ColumnNames.IdInvoice, value))
					OnPropertyChanged("IdInvoice");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceCreatedDate
		/// </summary>
		virtual public System.DateTime InvoiceCreatedDate
		{
			get
			{
			    // Read as non-nullable, so a null column throws from .Value before the mapping
			    // below runs.
			    DateTime val = base.GetSystemDateTime(InvoiceMetadata.ColumnNames.InvoiceCreatedDate).Value;
                    // Maps the SQL Server datetime floor, 1753-01-01 00:00, back to
                    // DateTime.MinValue, so a value clamped by the setter reads back the way it
                    // was written. A genuine 1753-01-01 00:00 date also reads back as
                    // DateTime.MinValue.
                    if (val == System.Data.SqlTypes.SqlDateTime.MinValue.Value) val = DateTime.MinValue;
				
				return val;
			}
			
			set
			{
				// SQL Server datetime cannot hold dates before 1753-01-01, so earlier values are
				// raised to that floor. DateTime.MinValue (0001-01-01) is stored as 1753-01-01
				// 00:00.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
			    // The clamped value is what gets compared and stored, so assigning
			    // DateTime.MinValue twice raises at most one notification.
			    if(base.SetSystemDateTime(InvoiceMetadata.ColumnNames.InvoiceCreatedDate, value))
					OnPropertyChanged("InvoiceCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceCreatedByIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> InvoiceCreatedByIdUser
		{
			get
			{
				// Nullable read that returns the base value as it is, so null passes through
				// without an exception, unlike the non-nullable properties.
				return base.GetSystemInt64(InvoiceMetadata.ColumnNames.InvoiceCreatedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceMetadata.ColumnNames.InvoiceCreatedByIdUser, value))
					OnPropertyChanged("InvoiceCreatedByIdUser");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceStatus
		/// </summary>
		virtual public System.Int32 InvoiceStatus
		{
			get
			{
				// Read as a plain int, so the column must hold a value before this getter is used;
				// a null throws from .Value.
				return base.GetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceStatus, value))
					OnPropertyChanged("InvoiceStatus");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.CustomerAgentIdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> CustomerAgentIdClient
		{
			get
			{
				return base.GetSystemInt64(InvoiceMetadata.ColumnNames.CustomerAgentIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceMetadata.ColumnNames.CustomerAgentIdClient, value))
					OnPropertyChanged("CustomerAgentIdClient");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.CustomerAgentLimit
		/// </summary>
		virtual public System.Int32 CustomerAgentLimit
		{
			get
			{
				return base.GetSystemInt32(InvoiceMetadata.ColumnNames.CustomerAgentLimit).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(InvoiceMetadata.ColumnNames.CustomerAgentLimit, value))
					OnPropertyChanged("CustomerAgentLimit");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(InvoiceMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.IdInvoiceGroupRule
		/// </summary>
		virtual public System.Nullable<System.Int64> IdInvoiceGroupRule
		{
			get
			{
				return base.GetSystemInt64(InvoiceMetadata.ColumnNames.IdInvoiceGroupRule);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceMetadata.ColumnNames.IdInvoiceGroupRule, value))
					OnPropertyChanged("IdInvoiceGroupRule");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceLevyTotal
		/// </summary>
		virtual public System.Decimal InvoiceLevyTotal
		{
			get
			{
				// The decimal totals are non-nullable at the property level, and a null in the
				// column makes this getter throw.
				return base.GetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceLevyTotal).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceLevyTotal, value))
					OnPropertyChanged("InvoiceLevyTotal");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceTaxTotal
		/// </summary>
		virtual public System.Decimal InvoiceTaxTotal
		{
			get
			{
				return base.GetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceTaxTotal).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceTaxTotal, value))
					OnPropertyChanged("InvoiceTaxTotal");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceBaseTotal
		/// </summary>
		virtual public System.Decimal InvoiceBaseTotal
		{
			get
			{
				return base.GetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceBaseTotal).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceBaseTotal, value))
					OnPropertyChanged("InvoiceBaseTotal");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceGrandTotal
		/// </summary>
		virtual public System.Decimal InvoiceGrandTotal
		{
			get
			{
				return base.GetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceGrandTotal).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceGrandTotal, value))
					OnPropertyChanged("InvoiceGrandTotal");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceAdditionalServiceTotal
		/// </summary>
		virtual public System.Decimal InvoiceAdditionalServiceTotal
		{
			get
			{
				return base.GetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceAdditionalServiceTotal).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceAdditionalServiceTotal, value))
					OnPropertyChanged("InvoiceAdditionalServiceTotal");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceNumber
		/// </summary>
		virtual public System.String InvoiceNumber
		{
			get
			{
				// A null column reads as String.Empty, so through this property null and empty
				// look alike. The base value is read twice on the non-null path.
				if(base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceNumber)==null)
					return String.Empty;
				return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceNumber);
			}
			
			set
			{
			    // Looks up the column metadata by property name to find its declared maximum
			    // length. When no metadata is found, the value is stored without truncation.
			    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(InvoiceMetadata.PropertyNames.InvoiceNumber);
                if (colmeta != null)
                {
                    // The length is cast to int. A length of 0 or less turns truncation off
                    // through the max > 0 check below.
                    int max = (int)colmeta.CharacterMaxLength;
					// Over-long text is cut, not rejected: with a maximum of 20, a 25-character
					// value keeps its first 20 characters. Null skips the check and is stored as
					// null.
					if (value != null && value.Length > max)
						if (max > 0)
							value = value.Substring(0, max);
                }
				// The truncated text is compared and stored, so assigning the same over-long text
				// twice raises the notification at most once.
				if(base.SetSystemString(InvoiceMetadata.ColumnNames.InvoiceNumber, value))
					OnPropertyChanged("InvoiceNumber");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceDate
		/// </summary>
		virtual public System.DateTime InvoiceDate
		{
			get
			{
			    // Same floor mapping as InvoiceCreatedDate: a stored 1753-01-01 00:00 reads back
			    // as DateTime.MinValue.
			    DateTime val = base.GetSystemDateTime(InvoiceMetadata.ColumnNames.InvoiceDate).Value;
                    if (val == System.Data.SqlTypes.SqlDateTime.MinValue.Value) val = DateTime.MinValue;
				
				return val;
			}
			
			set
			{
				// Clamps before storing, so an unset DateTime (DateTime.MinValue) becomes the SQL
				// floor and does not fall outside the SQL datetime range.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
			    if(base.SetSystemDateTime(InvoiceMetadata.ColumnNames.InvoiceDate, value))
					OnPropertyChanged("InvoiceDate");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceDateSetRuleSetType
		/// </summary>
		virtual public System.Int32 InvoiceDateSetRuleSetType
		{
			get
			{
				return base.GetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceDateSetRuleSetType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceDateSetRuleSetType, value))
					OnPropertyChanged("InvoiceDateSetRuleSetType");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceCloseRuleSetType
		/// </summary>
		virtual public System.Int32 InvoiceCloseRuleSetType
		{
			get
			{
				return base.GetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceCloseRuleSetType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceCloseRuleSetType, value))
					OnPropertyChanged("InvoiceCloseRuleSetType");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceRuleDateCloseType
		/// </summary>
		virtual public System.Int32 InvoiceRuleDateCloseType
		{
			get
			{
				return base.GetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceRuleDateCloseType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceRuleDateCloseType, value))
					OnPropertyChanged("InvoiceRuleDateCloseType");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceTotalRowCount
		/// </summary>
		virtual public System.Nullable<System.Int32> InvoiceTotalRowCount
		{
			get
			{
				// Nullable int read, so a null count stays null.
				return base.GetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceTotalRowCount);
			}
			
			set
			{
				if(base.SetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceTotalRowCount, value))
					OnPropertyChanged("InvoiceTotalRowCount");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceTotalRowWeights
		/// </summary>
		virtual public System.Nullable<System.Decimal> InvoiceTotalRowWeights
		{
			get
			{
				return base.GetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceTotalRowWeights);
			}
			
			set
			{
				if(base.SetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceTotalRowWeights, value))
					OnPropertyChanged("InvoiceTotalRowWeights");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceTotalRowCubics
		/// </summary>
		virtual public System.Nullable<System.Decimal> InvoiceTotalRowCubics
		{
			get
			{
				return base.GetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceTotalRowCubics);
			}
			
			set
			{
				if(base.SetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceTotalRowCubics, value))
					OnPropertyChanged("InvoiceTotalRowCubics");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceTotalRowQtys
		/// </summary>
		virtual public System.Nullable<System.Decimal> InvoiceTotalRowQtys
		{
			get
			{
				return base.GetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceTotalRowQtys);
			}
			
			set
			{
				if(base.SetSystemDecimal(InvoiceMetadata.ColumnNames.InvoiceTotalRowQtys, value))
					OnPropertyChanged("InvoiceTotalRowQtys");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceApprovedByIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> InvoiceApprovedByIdUser
		{
			get
			{
				return base.GetSystemInt64(InvoiceMetadata.ColumnNames.InvoiceApprovedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceMetadata.ColumnNames.InvoiceApprovedByIdUser, value))
					OnPropertyChanged("InvoiceApprovedByIdUser");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceApprovedDate
		/// </summary>
		virtual public System.Nullable<System.DateTime> InvoiceApprovedDate
		{
			get
			{
			    // Nullable date read: null is returned as null, and only a non-null value equal to
			    // the SQL floor becomes DateTime.MinValue.
			    System.Nullable<System.DateTime> val = base.GetSystemDateTime(InvoiceMetadata.ColumnNames.InvoiceApprovedDate);
                if (val != null && val.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
                    return new DateTime?(DateTime.MinValue);
                return val;
            }
		    
			set
			{
				// Only a non-null value is range-checked. HasValue guards the Value access, and
				// assigning null stores null.
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
	                // Wraps the floor in a new nullable so the clamped value keeps the
	                // Nullable<DateTime> type. For example, 0001-01-01 becomes 1753-01-01 00:00.
	                value = new System.Nullable<System.DateTime>(System.Data.SqlTypes.SqlDateTime.MinValue.Value);
	            }
			    if(base.SetSystemDateTime(InvoiceMetadata.ColumnNames.InvoiceApprovedDate, value))
					OnPropertyChanged("InvoiceApprovedDate");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceDueDate
		/// </summary>
		virtual public System.Nullable<System.DateTime> InvoiceDueDate
		{
			get
			{
			    System.Nullable<System.DateTime> val = base.GetSystemDateTime(InvoiceMetadata.ColumnNames.InvoiceDueDate);
                if (val != null && val.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
                    return new DateTime?(DateTime.MinValue);
                return val;
            }
		    
			set
			{
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
	                value = new System.Nullable<System.DateTime>(System.Data.SqlTypes.SqlDateTime.MinValue.Value);
	            }
			    if(base.SetSystemDateTime(InvoiceMetadata.ColumnNames.InvoiceDueDate, value))
					OnPropertyChanged("InvoiceDueDate");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceDueDateType
		/// </summary>
		virtual public System.Nullable<System.Int32> InvoiceDueDateType
		{
			get
			{
				return base.GetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceDueDateType);
			}
			
			set
			{
				if(base.SetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceDueDateType, value))
					OnPropertyChanged("InvoiceDueDateType");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceType
		/// </summary>
		virtual public System.Int32 InvoiceType
		{
			get
			{
				return base.GetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceType, value))
					OnPropertyChanged("InvoiceType");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoicePaymentStatus
		/// </summary>
		virtual public System.Nullable<System.Int32> InvoicePaymentStatus
		{
			get
			{
				return base.GetSystemInt32(InvoiceMetadata.ColumnNames.InvoicePaymentStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(InvoiceMetadata.ColumnNames.InvoicePaymentStatus, value))
					OnPropertyChanged("InvoicePaymentStatus");
			}
		}
		
        /// <summary>
		/// Maps to Invoice.InvoiceAccountPackageInvoiceId
        /// </summary>
        virtual public System.String InvoiceAccountPackageInvoiceIdOrDefaultValue(String defaultValue)
        {
            // Returns the caller's default only when the column really holds null. An empty string
            // stored in the column comes back empty and is not replaced.
            if (base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceAccountPackageInvoiceId) == null)
				return defaultValue;

			// Goes through the property getter; the null case was handled above, so the stored
			// string is returned.
			return this.InvoiceAccountPackageInvoiceId;
        }

        public virtual bool InvoiceAccountPackageInvoiceIdIsNull
        {
            get
            {
                // True only for a null column; an empty string counts as not null.
                return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceAccountPackageInvoiceId) == null;
            }
        }

        /// <summary>
		/// Maps to Invoice.InvoiceAccountPackageInvoiceId
        /// </summary>
        virtual public System.String InvoiceAccountPackageInvoiceId
        {
            get
            {
                // Null reads as String.Empty. Use InvoiceAccountPackageInvoiceIdIsNull or the
                // OrDefaultValue method to tell null from empty.
                if (base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceAccountPackageInvoiceId)==null)
                    return String.Empty;
                return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceAccountPackageInvoiceId);
            }
            
            set
            {
                // Same metadata-driven truncation as InvoiceNumber, with the metadata lookup
                // repeated on every assignment.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(InvoiceMetadata.PropertyNames.InvoiceAccountPackageInvoiceId);
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                        if (max > 0)
                            value = value.Substring(0, max);
                }
                if (base.SetSystemString(InvoiceMetadata.ColumnNames.InvoiceAccountPackageInvoiceId, value))
					OnPropertyChanged("InvoiceAccountPackageInvoiceId");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceDraftApprovedByIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> InvoiceDraftApprovedByIdUser
		{
			get
			{
				return base.GetSystemInt64(InvoiceMetadata.ColumnNames.InvoiceDraftApprovedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceMetadata.ColumnNames.InvoiceDraftApprovedByIdUser, value))
					OnPropertyChanged("InvoiceDraftApprovedByIdUser");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceDraftApprovedDate
		/// </summary>
		virtual public System.Nullable<System.DateTime> InvoiceDraftApprovedDate
		{
			get
			{
			    System.Nullable<System.DateTime> val = base.GetSystemDateTime(InvoiceMetadata.ColumnNames.InvoiceDraftApprovedDate);
                if (val != null && val.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
                    return new DateTime?(DateTime.MinValue);
                return val;
            }
		    
			set
			{
				// Dates before 1753-01-01 are raised to that date, and null passes straight
				// through to the base setter.
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
	                value = new System.Nullable<System.DateTime>(System.Data.SqlTypes.SqlDateTime.MinValue.Value);
	            }
			    if(base.SetSystemDateTime(InvoiceMetadata.ColumnNames.InvoiceDraftApprovedDate, value))
					OnPropertyChanged("InvoiceDraftApprovedDate");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceServiceTaskRequired
		/// </summary>
		virtual public System.Nullable<System.Int32> InvoiceServiceTaskRequired
		{
			get
			{
				return base.GetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceServiceTaskRequired);
			}
			
			set
			{
				if(base.SetSystemInt32(InvoiceMetadata.ColumnNames.InvoiceServiceTaskRequired, value))
					OnPropertyChanged("InvoiceServiceTaskRequired");
			}
		}
		
        /// <summary>
		/// Maps to Invoice.InvoiceServiceTaskLastNotes
        /// </summary>
        virtual public System.String InvoiceServiceTaskLastNotesOrDefaultValue(String defaultValue)
        {
            // Null yields defaultValue, so InvoiceServiceTaskLastNotesOrDefaultValue(null) gives
            // back a real null where the property would give String.Empty.
            if (base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceServiceTaskLastNotes) == null)
				return defaultValue;

			return this.InvoiceServiceTaskLastNotes;
        }

        public virtual bool InvoiceServiceTaskLastNotesIsNull
        {
            get
            {
                return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceServiceTaskLastNotes) == null;
            }
        }

        /// <summary>
		/// Maps to Invoice.InvoiceServiceTaskLastNotes
        /// </summary>
        virtual public System.String InvoiceServiceTaskLastNotes
        {
            get
            {
                if (base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceServiceTaskLastNotes)==null)
                    return String.Empty;
                return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceServiceTaskLastNotes);
            }
            
            set
            {
                // Long notes lose their tail at the metadata limit, with no error and no separate
                // signal that text was cut.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(InvoiceMetadata.PropertyNames.InvoiceServiceTaskLastNotes);
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                        if (max > 0)
                            value = value.Substring(0, max);
                }
                if (base.SetSystemString(InvoiceMetadata.ColumnNames.InvoiceServiceTaskLastNotes, value))
					OnPropertyChanged("InvoiceServiceTaskLastNotes");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceServiceTaskLastRequestedIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> InvoiceServiceTaskLastRequestedIdUser
		{
			get
			{
				return base.GetSystemInt64(InvoiceMetadata.ColumnNames.InvoiceServiceTaskLastRequestedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceMetadata.ColumnNames.InvoiceServiceTaskLastRequestedIdUser, value))
					OnPropertyChanged("InvoiceServiceTaskLastRequestedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.NameOverrideIdAddressPoint
		/// </summary>
		virtual public System.Nullable<System.Int64> NameOverrideIdAddressPoint
		{
			get
			{
				return base.GetSystemInt64(InvoiceMetadata.ColumnNames.NameOverrideIdAddressPoint);
			}
			
			set
			{
				if(base.SetSystemInt64(InvoiceMetadata.ColumnNames.NameOverrideIdAddressPoint, value))
					OnPropertyChanged("NameOverrideIdAddressPoint");
			}
		}
		
        /// <summary>
		/// Maps to Invoice.NameOverrideDisplayField
        /// </summary>
        virtual public System.String NameOverrideDisplayFieldOrDefaultValue(String defaultValue)
        {
            // Null gives defaultValue, and any stored string, empty included, is returned as
            // stored.
            if (base.GetSystemString(InvoiceMetadata.ColumnNames.NameOverrideDisplayField) == null)
				return defaultValue;

			return this.NameOverrideDisplayField;
        }

        public virtual bool NameOverrideDisplayFieldIsNull
        {
            get
            {
                return base.GetSystemString(InvoiceMetadata.ColumnNames.NameOverrideDisplayField) == null;
            }
        }

        /// <summary>
		/// Maps to Invoice.NameOverrideDisplayField
        /// </summary>
        virtual public System.String NameOverrideDisplayField
        {
            get
            {
                if (base.GetSystemString(InvoiceMetadata.ColumnNames.NameOverrideDisplayField)==null)
                    return String.Empty;
                return base.GetSystemString(InvoiceMetadata.ColumnNames.NameOverrideDisplayField);
            }
            
            set
            {
                // Truncated to the metadata length before it is compared and stored.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(InvoiceMetadata.PropertyNames.NameOverrideDisplayField);
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                        if (max > 0)
                            value = value.Substring(0, max);
                }
                if (base.SetSystemString(InvoiceMetadata.ColumnNames.NameOverrideDisplayField, value))
					OnPropertyChanged("NameOverrideDisplayField");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceUpdateTotalRequired
		/// </summary>
		virtual public System.Nullable<System.Boolean> InvoiceUpdateTotalRequired
		{
			get
			{
				// Three-state flag: null, true and false are returned as stored. A caller testing
				// it with == true treats null as false.
				return base.GetSystemBoolean(InvoiceMetadata.ColumnNames.InvoiceUpdateTotalRequired);
			}
			
			set
			{
				if(base.SetSystemBoolean(InvoiceMetadata.ColumnNames.InvoiceUpdateTotalRequired, value))
					OnPropertyChanged("InvoiceUpdateTotalRequired");
			}
		}
		
        /// <summary>
		/// Maps to Invoice.InvoiceBiCrc
        /// </summary>
        virtual public System.String InvoiceBiCrcOrDefaultValue(String defaultValue)
        {
            // Same null-versus-default rule as the other OrDefaultValue helpers: only a null
            // column is replaced.
            if (base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceBiCrc) == null)
				return defaultValue;

			return this.InvoiceBiCrc;
        }

        public virtual bool InvoiceBiCrcIsNull
        {
            get
            {
                return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceBiCrc) == null;
            }
        }

        /// <summary>
		/// Maps to Invoice.InvoiceBiCrc
        /// </summary>
        virtual public System.String InvoiceBiCrc
        {
            get
            {
                if (base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceBiCrc)==null)
                    return String.Empty;
                return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceBiCrc);
            }
            
            set
            {
                // The text is cut to the column's metadata length and stored as given; its content
                // is not checked here.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(InvoiceMetadata.PropertyNames.InvoiceBiCrc);
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                        if (max > 0)
                            value = value.Substring(0, max);
                }
                if (base.SetSystemString(InvoiceMetadata.ColumnNames.InvoiceBiCrc, value))
					OnPropertyChanged("InvoiceBiCrc");
			}
		}
		
        /// <summary>
		/// Maps to Invoice.InvoiceMemo
        /// </summary>
        virtual public System.String InvoiceMemoOrDefaultValue(String defaultValue)
        {
            // The memo falls back to defaultValue only when the column is null.
            if (base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceMemo) == null)
				return defaultValue;

			return this.InvoiceMemo;
        }

        public virtual bool InvoiceMemoIsNull
        {
            get
            {
                return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceMemo) == null;
            }
        }

        /// <summary>
		/// Maps to Invoice.InvoiceMemo
        /// </summary>
        virtual public System.String InvoiceMemo
        {
            get
            {
                if (base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceMemo)==null)
                    return String.Empty;
                return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceMemo);
            }
            
            set
            {
                // Memo text past the metadata length is dropped. With a length of 0 or less, the
                // whole text is kept.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(InvoiceMetadata.PropertyNames.InvoiceMemo);
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                        if (max > 0)
                            value = value.Substring(0, max);
                }
                if (base.SetSystemString(InvoiceMetadata.ColumnNames.InvoiceMemo, value))
					OnPropertyChanged("InvoiceMemo");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceUnapprovedExportCheck
		/// </summary>
		virtual public System.Nullable<System.Boolean> InvoiceUnapprovedExportCheck
		{
			get
			{
				// Nullable flag read through the base, and null is kept as null.
				return base.GetSystemBoolean(InvoiceMetadata.ColumnNames.InvoiceUnapprovedExportCheck);
			}
			
			set
			{
				if(base.SetSystemBoolean(InvoiceMetadata.ColumnNames.InvoiceUnapprovedExportCheck, value))
					OnPropertyChanged("InvoiceUnapprovedExportCheck");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoicePaymentAmount
		/// </summary>
		virtual public System.Nullable<System.Decimal> InvoicePaymentAmount
		{
			get
			{
				// Nullable, unlike the non-nullable total columns above, so a null amount reads
				// back as null without the getter throwing.
				return base.GetSystemDecimal(InvoiceMetadata.ColumnNames.InvoicePaymentAmount);
			}
			
			set
			{
				if(base.SetSystemDecimal(InvoiceMetadata.ColumnNames.InvoicePaymentAmount, value))
					OnPropertyChanged("InvoicePaymentAmount");
			}
		}
		
        /// <summary>
		/// Maps to Invoice.InvoiceGroupStr
        /// </summary>
        virtual public System.String InvoiceGroupStrOrDefaultValue(String defaultValue)
        {
            // Null gives defaultValue, and an empty stored string is returned as empty.
            if (base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceGroupStr) == null)
				return defaultValue;

			return this.InvoiceGroupStr;
        }

        public virtual bool InvoiceGroupStrIsNull
        {
            get
            {
                return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceGroupStr) == null;
            }
        }

        /// <summary>
		/// Maps to Invoice.InvoiceGroupStr
        /// </summary>
        virtual public System.String InvoiceGroupStr
        {
            get
            {
                if (base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceGroupStr)==null)
                    return String.Empty;
                return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceGroupStr);
            }
            
            set
            {
                // The group text is truncated to the metadata length before storing.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(InvoiceMetadata.PropertyNames.InvoiceGroupStr);
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                        if (max > 0)
                            value = value.Substring(0, max);
                }
                if (base.SetSystemString(InvoiceMetadata.ColumnNames.InvoiceGroupStr, value))
					OnPropertyChanged("InvoiceGroupStr");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceOutstandingPriceDiffIssues
		/// </summary>
		virtual public System.Nullable<System.Boolean> InvoiceOutstandingPriceDiffIssues
		{
			get
			{
				// Nullable flag, and the notification follows the base setter's change check.
				return base.GetSystemBoolean(InvoiceMetadata.ColumnNames.InvoiceOutstandingPriceDiffIssues);
			}
			
			set
			{
				if(base.SetSystemBoolean(InvoiceMetadata.ColumnNames.InvoiceOutstandingPriceDiffIssues, value))
					OnPropertyChanged("InvoiceOutstandingPriceDiffIssues");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceCreatedExportCheck
		/// </summary>
		virtual public System.Nullable<System.Boolean> InvoiceCreatedExportCheck
		{
			get
			{
				return base.GetSystemBoolean(InvoiceMetadata.ColumnNames.InvoiceCreatedExportCheck);
			}
			
			set
			{
				if(base.SetSystemBoolean(InvoiceMetadata.ColumnNames.InvoiceCreatedExportCheck, value))
					OnPropertyChanged("InvoiceCreatedExportCheck");
			}
		}
		
        /// <summary>
		/// Maps to Invoice.InvoiceOverrideContactEmail
        /// </summary>
        virtual public System.String InvoiceOverrideContactEmailOrDefaultValue(String defaultValue)
        {
            // Returns defaultValue only when the override e-mail column is null.
            if (base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceOverrideContactEmail) == null)
				return defaultValue;

			return this.InvoiceOverrideContactEmail;
        }

        public virtual bool InvoiceOverrideContactEmailIsNull
        {
            get
            {
                return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceOverrideContactEmail) == null;
            }
        }

        /// <summary>
		/// Maps to Invoice.InvoiceOverrideContactEmail
        /// </summary>
        virtual public System.String InvoiceOverrideContactEmail
        {
            get
            {
                if (base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceOverrideContactEmail)==null)
                    return String.Empty;
                return base.GetSystemString(InvoiceMetadata.ColumnNames.InvoiceOverrideContactEmail);
            }
            
            set
            {
                // The e-mail text is truncated to the metadata length, and its format is not
                // checked.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(InvoiceMetadata.PropertyNames.InvoiceOverrideContactEmail);
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;
                    if (value != null && value.Length > max)
                        if (max > 0)
                            value = value.Substring(0, max);
                }
                if (base.SetSystemString(InvoiceMetadata.ColumnNames.InvoiceOverrideContactEmail, value))
					OnPropertyChanged("InvoiceOverrideContactEmail");
			}
		}
		
		/// <summary>
		/// Maps to Invoice.InvoiceClosedExportCheck
		/// </summary>
		virtual public System.Nullable<System.Boolean> InvoiceClosedExportCheck
		{
			get
			{
				// Nullable flag: setting null stores null.
				return base.GetSystemBoolean(InvoiceMetadata.ColumnNames.InvoiceClosedExportCheck);
			}
			
			set
			{
				if(base.SetSystemBoolean(InvoiceMetadata.ColumnNames.InvoiceClosedExportCheck, value))
					OnPropertyChanged("InvoiceClosedExportCheck");
			}
		}
		

		#region String Properties

        /// <summary>
        /// Creates a Property Helper for accessing the value as a String versus the native type.
        /// </summary>
        /// <remarks>
		/// This was added for those languages that have problems with nullable types.
		/// </remarks>
		[BrowsableAttribute( false )]
        public esStrings str
        {
            // Creates the text helper on first use and caches it. After deserialization the
            // [NonSerialized] field is null, and this getter builds a fresh helper.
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
        /// Creates a Property Helper for accessing the value as a String versus the native type.
        /// </summary>
        /// <remarks>
		/// This was added for those languages that have problems with nullable types.
		/// </remarks>
		[Serializable]
        sealed public class esStrings
        {
			/// <summary>
			/// Holds a reference to the entity, so each read reflects the entity's current state.
			/// Each write goes through the entity's typed setters, which keep their clamping,
			/// truncation and change notification.
			/// </summary>
			public esStrings(esInvoice entity)
            {
                this.entity = entity;
            }
			
			public System.String IdInvoice
			{
				get
				{
					// The non-nullable key is widened into a nullable local, so it always has a
					// value and the text is its formatted number.
					System.Nullable<System.Int64> data = entity.IdInvoice;
					// Formatted with ToString under the current culture, so 42 becomes "42".
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text is ignored and the key keeps its value, because the
					// column is not nullable. Convert.ToInt64 throws FormatException for text like
					// "abc" and OverflowException for numbers above 9223372036854775807.
					if(!String.IsNullOrEmpty(value))
						 this.entity.IdInvoice = Convert.ToInt64(value);
				}
			}
				
			public System.String InvoiceCreatedDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.InvoiceCreatedDate;
					// Dates use the current culture's general format, which drops milliseconds:
					// 10:15:30.250 comes out as 10:15:30 if written back through this helper.
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Parsed with the current culture. A date before 1753 is then clamped by the
					// entity's setter.
					if(!String.IsNullOrEmpty(value))
						 this.entity.InvoiceCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String InvoiceCreatedByIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.InvoiceCreatedByIdUser;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Nullable column, so empty text clears it to null instead of being ignored.
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceCreatedByIdUser = null;
					else
						 this.entity.InvoiceCreatedByIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String InvoiceStatus
			{
				get
				{
					System.Nullable<System.Int32> data = entity.InvoiceStatus;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Non-nullable int: empty text leaves the status unchanged, and "3" becomes 3.
					if(!String.IsNullOrEmpty(value))
						 this.entity.InvoiceStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String CustomerAgentIdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.CustomerAgentIdClient;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.CustomerAgentIdClient = null;
					else
						 this.entity.CustomerAgentIdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String CustomerAgentLimit
			{
				get
				{
					System.Nullable<System.Int32> data = entity.CustomerAgentLimit;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// CustomerAgentLimit ignores empty text, so it cannot be cleared through this
					// helper.
					if(!String.IsNullOrEmpty(value))
						 this.entity.CustomerAgentLimit = Convert.ToInt32(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdClient;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.IdClient = null;
					else
						 this.entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String IdInvoiceGroupRule
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdInvoiceGroupRule;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.IdInvoiceGroupRule = null;
					else
						 this.entity.IdInvoiceGroupRule = Convert.ToInt64(value);
				}
			}
				
			public System.String InvoiceLevyTotal
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.InvoiceLevyTotal;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Decimal text follows the current culture both ways. Under a culture that
					// uses '.' as the group separator, "12.50" parses as 1250, so read and write
					// with the same culture.
					if(!String.IsNullOrEmpty(value))
						 this.entity.InvoiceLevyTotal = Convert.ToDecimal(value);
				}
			}
				
			public System.String InvoiceTaxTotal
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.InvoiceTaxTotal;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						 this.entity.InvoiceTaxTotal = Convert.ToDecimal(value);
				}
			}
				
			public System.String InvoiceBaseTotal
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.InvoiceBaseTotal;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						 this.entity.InvoiceBaseTotal = Convert.ToDecimal(value);
				}
			}
				
			public System.String InvoiceGrandTotal
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.InvoiceGrandTotal;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						 this.entity.InvoiceGrandTotal = Convert.ToDecimal(value);
				}
			}
				
			public System.String InvoiceAdditionalServiceTotal
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.InvoiceAdditionalServiceTotal;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						 this.entity.InvoiceAdditionalServiceTotal = Convert.ToDecimal(value);
				}
			}
				
			public System.String InvoiceNumber
			{
				get
				{
					// The entity getter already maps null to String.Empty, so a null column comes
					// out here as an empty string.
					System.String data = entity.InvoiceNumber;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is stored as null, so writing "" and reading it back gives ""
					// while the column holds null.
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceNumber = null;
					else
						 this.entity.InvoiceNumber = Convert.ToString(value);
				}
			}
				
			public System.String InvoiceDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.InvoiceDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// InvoiceDate is not nullable, so empty text is ignored and does not clear the
					// date.
					if(!String.IsNullOrEmpty(value))
						 this.entity.InvoiceDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String InvoiceDateSetRuleSetType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.InvoiceDateSetRuleSetType;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						 this.entity.InvoiceDateSetRuleSetType = Convert.ToInt32(value);
				}
			}
				
			public System.String InvoiceCloseRuleSetType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.InvoiceCloseRuleSetType;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						 this.entity.InvoiceCloseRuleSetType = Convert.ToInt32(value);
				}
			}
				
			public System.String InvoiceRuleDateCloseType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.InvoiceRuleDateCloseType;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						 this.entity.InvoiceRuleDateCloseType = Convert.ToInt32(value);
				}
			}
				
			public System.String InvoiceTotalRowCount
			{
				get
				{
					System.Nullable<System.Int32> data = entity.InvoiceTotalRowCount;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Nullable count: empty text clears it, and "12" stores 12.
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceTotalRowCount = null;
					else
						 this.entity.InvoiceTotalRowCount = Convert.ToInt32(value);
				}
			}
				
			public System.String InvoiceTotalRowWeights
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.InvoiceTotalRowWeights;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Nullable decimal: empty text clears the weights, and other text is parsed
					// with the current culture.
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceTotalRowWeights = null;
					else
						 this.entity.InvoiceTotalRowWeights = Convert.ToDecimal(value);
				}
			}
				
			public System.String InvoiceTotalRowCubics
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.InvoiceTotalRowCubics;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceTotalRowCubics = null;
					else
						 this.entity.InvoiceTotalRowCubics = Convert.ToDecimal(value);
				}
			}
				
			public System.String InvoiceTotalRowQtys
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.InvoiceTotalRowQtys;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceTotalRowQtys = null;
					else
						 this.entity.InvoiceTotalRowQtys = Convert.ToDecimal(value);
				}
			}
				
			public System.String InvoiceApprovedByIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.InvoiceApprovedByIdUser;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceApprovedByIdUser = null;
					else
						 this.entity.InvoiceApprovedByIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String InvoiceApprovedDate
			{
				get
				{
                    System.Nullable<System.DateTime> data = entity.InvoiceApprovedDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the approved date. Other text is parsed by
					// Convert.ToDateTime and then clamped by the entity setter, so "1700-01-01" is
					// stored as 1753-01-01.
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceApprovedDate = null;
					else
						 this.entity.InvoiceApprovedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String InvoiceDueDate
			{
				get
				{
                    System.Nullable<System.DateTime> data = entity.InvoiceDueDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceDueDate = null;
					else
						 this.entity.InvoiceDueDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String InvoiceDueDateType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.InvoiceDueDateType;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceDueDateType = null;
					else
						 this.entity.InvoiceDueDateType = Convert.ToInt32(value);
				}
			}
				
			public System.String InvoiceType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.InvoiceType;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// InvoiceType cannot be cleared through text; empty input keeps the current
					// value.
					if(!String.IsNullOrEmpty(value))
						 this.entity.InvoiceType = Convert.ToInt32(value);
				}
			}
				
			public System.String InvoicePaymentStatus
			{
				get
				{
					System.Nullable<System.Int32> data = entity.InvoicePaymentStatus;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoicePaymentStatus = null;
					else
						 this.entity.InvoicePaymentStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String InvoiceAccountPackageInvoiceId
			{
				get
				{
					System.String data = entity.InvoiceAccountPackageInvoiceId;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToString returns the string unchanged, and the entity setter then
					// truncates it to the metadata length.
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceAccountPackageInvoiceId = null;
					else
						 this.entity.InvoiceAccountPackageInvoiceId = Convert.ToString(value);
				}
			}
				
			public System.String InvoiceDraftApprovedByIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.InvoiceDraftApprovedByIdUser;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceDraftApprovedByIdUser = null;
					else
						 this.entity.InvoiceDraftApprovedByIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String InvoiceDraftApprovedDate
			{
				get
				{
                    System.Nullable<System.DateTime> data = entity.InvoiceDraftApprovedDate;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceDraftApprovedDate = null;
					else
						 this.entity.InvoiceDraftApprovedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String InvoiceServiceTaskRequired
			{
				get
				{
					System.Nullable<System.Int32> data = entity.InvoiceServiceTaskRequired;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceServiceTaskRequired = null;
					else
						 this.entity.InvoiceServiceTaskRequired = Convert.ToInt32(value);
				}
			}
				
			public System.String InvoiceServiceTaskLastNotes
			{
				get
				{
					System.String data = entity.InvoiceServiceTaskLastNotes;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceServiceTaskLastNotes = null;
					else
						 this.entity.InvoiceServiceTaskLastNotes = Convert.ToString(value);
				}
			}
				
			public System.String InvoiceServiceTaskLastRequestedIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.InvoiceServiceTaskLastRequestedIdUser;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceServiceTaskLastRequestedIdUser = null;
					else
						 this.entity.InvoiceServiceTaskLastRequestedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String NameOverrideIdAddressPoint
			{
				get
				{
					System.Nullable<System.Int64> data = entity.NameOverrideIdAddressPoint;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.NameOverrideIdAddressPoint = null;
					else
						 this.entity.NameOverrideIdAddressPoint = Convert.ToInt64(value);
				}
			}
				
			public System.String NameOverrideDisplayField
			{
				get
				{
					System.String data = entity.NameOverrideDisplayField;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.NameOverrideDisplayField = null;
					else
						 this.entity.NameOverrideDisplayField = Convert.ToString(value);
				}
			}
				
			public System.String InvoiceUpdateTotalRequired
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.InvoiceUpdateTotalRequired;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToBoolean accepts only "True" or "False" in any letter case, with
					// surrounding spaces allowed. "1" or "yes" throw FormatException. Empty text
					// clears the flag.
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceUpdateTotalRequired = null;
					else
						 this.entity.InvoiceUpdateTotalRequired = Convert.ToBoolean(value);
				}
			}
				
			public System.String InvoiceBiCrc
			{
				get
				{
					System.String data = entity.InvoiceBiCrc;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceBiCrc = null;
					else
						 this.entity.InvoiceBiCrc = Convert.ToString(value);
				}
			}
				
			public System.String InvoiceMemo
			{
				get
				{
					System.String data = entity.InvoiceMemo;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceMemo = null;
					else
						 this.entity.InvoiceMemo = Convert.ToString(value);
				}
			}
				
			public System.String InvoiceUnapprovedExportCheck
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.InvoiceUnapprovedExportCheck;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceUnapprovedExportCheck = null;
					else
						 this.entity.InvoiceUnapprovedExportCheck = Convert.ToBoolean(value);
				}
			}
				
			public System.String InvoicePaymentAmount
			{
				get
				{
					System.Nullable<System.Decimal> data = entity.InvoicePaymentAmount;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the payment amount to null; it does not set it to zero.
					if(String.IsNullOrEmpty(value))
						this.entity.InvoicePaymentAmount = null;
					else
						 this.entity.InvoicePaymentAmount = Convert.ToDecimal(value);
				}
			}
				
			public System.String InvoiceGroupStr
			{
				get
				{
					System.String data = entity.InvoiceGroupStr;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceGroupStr = null;
					else
						 this.entity.InvoiceGroupStr = Convert.ToString(value);
				}
			}
				
			public System.String InvoiceOutstandingPriceDiffIssues
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.InvoiceOutstandingPriceDiffIssues;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceOutstandingPriceDiffIssues = null;
					else
						 this.entity.InvoiceOutstandingPriceDiffIssues = Convert.ToBoolean(value);
				}
			}
				
			public System.String InvoiceCreatedExportCheck
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.InvoiceCreatedExportCheck;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceCreatedExportCheck = null;
					else
						 this.entity.InvoiceCreatedExportCheck = Convert.ToBoolean(value);
				}
			}
				
			public System.String InvoiceOverrideContactEmail
			{
				get
				{
					System.String data = entity.InvoiceOverrideContactEmail;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceOverrideContactEmail = null;
					else
						 this.entity.InvoiceOverrideContactEmail = Convert.ToString(value);
				}
			}
				
			public System.String InvoiceClosedExportCheck
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.InvoiceClosedExportCheck;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{
					// Same boolean rule as the other flags: "true" sets it, "" clears it and "1"
					// throws.
					if(String.IsNullOrEmpty(value))
						this.entity.InvoiceClosedExportCheck = null;
					else
						 this.entity.InvoiceClosedExportCheck = Convert.ToBoolean(value);
				}
			}			
			

			/// <summary>
			/// Back-reference set once by the constructor; the helper keeps no state of its own.
			/// </summary>
			private esInvoice entity;
		}
		#endregion
		
		/// <summary>
		/// Supplies the shared column metadata used by the FindByPropertyName lookups in
		/// SetProperty, in the string setters and in GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return InvoiceMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Creates the query this entity loads through on first use. It copies the entity's
		/// connection name only at creation, so a later ForceDataBaseGroup call leaves an existing
		/// query's name as it was.
		/// </summary>
		public InvoiceQuery Query
		{
			get
			{
				if(null == query)
				{
					query = new InvoiceQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// Attaches the entity's load callback. If the query still has no connection,
					// it also receives the entity's connection.
					InitQuery(query);  
				}
				return query;
			}
		}

		/// <summary>
		/// Loads the entity from a caller-built query and logs the timing. The query becomes the
		/// cached Query, so reading Query afterwards returns this same object with its filters.
		/// </summary>
		public bool Load(InvoiceQuery query)
		{
            // UTC timestamps taken around the load are unaffected by local clock changes such as
            // daylight saving, and both go to LogDatabasePerformance.
            DateTime before = DateTime.UtcNow;
            this.query = query;
			// Runs before Query.Load, so the query's OnLoadDelegate already points at this
			// entity's OnQueryLoaded when the load runs.
			this.InitQuery(this.query);
            // Query returns the this.query assigned just above, so no new query is created here.
            bool val = Query.Load();
            DateTime after = DateTime.UtcNow;
            // Logs the load with a count argument of 1 and the text recorded in es.LastQuery. It
            // runs whether the load returned true or false, but not when Load throws.
            Invoice.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
            return val;
		}
		
		/// <summary>
		/// Shared by the Query getter and Load. It sets the load callback on every call and assigns
		/// a connection only when the query lacks one, so a connection already set on the query is
		/// kept.
		/// </summary>
		protected void InitQuery(InvoiceQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
                // Fallback so the query has a connection before it runs; the connection is taken
                // from the entity through IEntity.
                query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		#region COMPARE


		#endregion COMPARE
		#region Foreign Key Navigate Helper

		#endregion Foreign Key Navigate Helper

		
										
		/// <summary>
		/// Returns the column length from the metadata.
		/// </summary>
		/// <param name="columnName">The table column name.</param>
		/// <returns>Returns 0 if the column is not found, returns int.MaxValue if the column is text, ntext, or image,
		/// otherwise returns the defined column size.</returns>
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name even though the parameter is called columnName, so pass
			// the property name, for example "InvoiceNumber".
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return (int)col.CharacterMaxLength;
			// An unknown name returns 0 and does not throw.
			return 0;
		}
		
		#region Data Properties
		/// <summary>
		/// Cached query reused by Query and replaced by Load(InvoiceQuery); it is null until one of
		/// them runs.
		/// </summary>
		private InvoiceQuery query;
		/// <summary>
		/// Not serialized; str rebuilds the helper on first use after deserialization.
		/// </summary>
		[NonSerialized]
		private esInvoice.esStrings esstrings = null;
		#endregion
	}
}
