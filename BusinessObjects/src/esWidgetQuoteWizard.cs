using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so only derived types are created. Column values live in the esEntity base, and
	/// this class adds typed access, loading and connection selection. The class is marked
	/// Serializable, but its cached string view is excluded from serialization and is rebuilt on
	/// demand.
	/// </summary>
	[Serializable]
	public abstract class esWidgetQuoteWizard : esEntity
	{
		/// <summary>
		/// Sets a connection name at once, so a Query built or a load run before any
		/// ForceDataBaseGroup call still has one. It passes the current forceDatabaseGroup value,
		/// along with the entity name and the calling member's name, to GetSqlConnName.
		/// </summary>
		public esWidgetQuoteWizard()
		{ 
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                                                                                     forceDatabaseGroup,
                                                                                     "WidgetQuoteWizard",
                                                                                     "Constructor");
		}

        #region ForceDataBaseGroup

        /// <summary>
        /// Stores the group and recomputes the entity's connection name straight away. A Query
        /// already built keeps the name it copied when it was created, because the Query getter
        /// copies the name only once. LoadByPrimaryKeyDynamic passes this group to the query it
        /// builds, so call this before loading.
        /// </summary>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            // This must be stored before the lookup below, because that call reads the field, not
            // the argument.
            this.forceDatabaseGroup = databaseGroupEnumVal;

            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
                                                                                     forceDatabaseGroup,
                                                                                     "WidgetQuoteWizard",
                                                                                     "ForceDataBaseGroup");
        }

        /// <summary>
        /// The database group handed to GetSqlConnName and to each query that
        /// LoadByPrimaryKeyDynamic builds. Other code in the assembly can assign it directly
        /// because it is internal, but doing so does not recompute the connection name the way
        /// ForceDataBaseGroup does.
        /// </summary>
        internal int forceDatabaseGroup;

        #endregion

		
		/// <summary>
		/// Declared with new, so this hides the base GetColumn instead of overriding it. A caller
		/// holding a plain esEntity reference gets the base version, with no check. Through this
		/// type, the raw value and the column name are passed to GlobalMetadata.GetColumnCheck, and
		/// its result is returned.
		/// </summary>
		public new object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the connection's configured SqlAccessType. DynamicSQL builds a
		/// filtered query, and every other access type calls the stored procedure. Either way the
		/// bool from Load comes back, true when a row was retrieved.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idWidgetQuoteWizard)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idWidgetQuoteWizard);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idWidgetQuoteWizard);
		}
		
		/// <summary>
		/// The same dispatch as above, but the caller chooses the access type. For example, passing
		/// DynamicSQL takes the query path even when the connection is set up for stored
		/// procedures.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idWidgetQuoteWizard)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idWidgetQuoteWizard);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idWidgetQuoteWizard);
		}
		
		/// <summary>
		/// Builds a fresh query instead of reusing the cached Query, so filters already placed on
		/// the cached one are not applied to the key lookup. Load then replaces the cached Query
		/// with this one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idWidgetQuoteWizard)
		{
			WidgetQuoteWizardQuery query = new WidgetQuoteWizardQuery();
            // The entity's group goes to the query first, and ReadWriteDb is called after it. The
            // connection name the query ends up with is the one copied to the entity below.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();            
            // Copies the query's connection name onto the entity, so the entity and the query it
            // loads from name the same connection.
            this.es.Connection.Name = query.es2.Connection.Name;
			// A single equality filter on the key column. A key with no matching row makes Load
			// return false.
			query.Where(query.IdWidgetQuoteWizard == idWidgetQuoteWizard);
			return this.Load(query);
		}
		
		/// <summary>
		/// Passes the key as a parameter named IdWidgetQuoteWizard to the procedure named by
		/// es.spLoadByPrimaryKey. Unlike the dynamic path, this neither applies forceDatabaseGroup
		/// nor changes the connection name. It uses whatever the constructor or ForceDataBaseGroup
		/// last set.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWidgetQuoteWizard)
		{
			esParameters parms = new esParameters();
			parms.Add("IdWidgetQuoteWizard", idWidgetQuoteWizard);
			// The stored-procedure overload of Load is the base class's own. It does not go
			// through the Load(WidgetQuoteWizardQuery) below, so no performance log is written for
			// this path.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		/// <summary>
		/// Applies each entry through SetProperty, in the dictionary's enumeration order. Every key
		/// must be a string, or the foreach cast throws InvalidCastException. An unknown name
		/// throws from SetProperty partway through, and entries already applied stay in place.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Three cases. A name the metadata knows as a property goes through the typed switches
			// below. A name that is only a column of the row goes to SetColumn. Any other name
			// throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings are routed through the esStrings view, which parses text to the
				// column type. For example, SetProperty("IdClient", "42") stores 42, and "" or
				// null stores null. For IdWidgetQuoteWizard, WidgetQuoteWizardCreatedDate and
				// WidgetQuoteWizardStatus, the str setters ignore null and empty text, so those
				// columns keep their value.
				if (value == null || value is System.String)
				{
					// This branch raises no OnPropertyChanged itself. The entity setters reached
					// through str raise it when the value actually changes. A name without a
					// matching case does nothing.
					switch (name)
					{
                        case "IdWidgetQuoteWizard": this.str.IdWidgetQuoteWizard = (string)value; break;
                        case "WidgetQuoteWizardCreatedDate": this.str.WidgetQuoteWizardCreatedDate = (string)value; break;
                        case "IdClient": this.str.IdClient = (string)value; break;
                        case "SenderIdSuburb": this.str.SenderIdSuburb = (string)value; break;
                        case "ReceiverIdSuburb": this.str.ReceiverIdSuburb = (string)value; break;
                        case "SenderName": this.str.SenderName = (string)value; break;
                        case "ReceiverName": this.str.ReceiverName = (string)value; break;
                        case "SenderAddress": this.str.SenderAddress = (string)value; break;
                        case "SenderAddress2": this.str.SenderAddress2 = (string)value; break;
                        case "ReceiverAddress": this.str.ReceiverAddress = (string)value; break;
                        case "ReceiverAddress2": this.str.ReceiverAddress2 = (string)value; break;
                        case "PickupSpecialInstructions": this.str.PickupSpecialInstructions = (string)value; break;
                        case "DeliverySpecialInstructions": this.str.DeliverySpecialInstructions = (string)value; break;
                        case "WidgetQuoteWizardStatus": this.str.WidgetQuoteWizardStatus = (string)value; break;
                        case "ConsignmentServiceType": this.str.ConsignmentServiceType = (string)value; break;
                        case "WidgetQuoteWizardIpAddress": this.str.WidgetQuoteWizardIpAddress = (string)value; break;
                        case "SenderContact": this.str.SenderContact = (string)value; break;
                        case "SenderContactPhone": this.str.SenderContactPhone = (string)value; break;
                        case "SenderContactEmail": this.str.SenderContactEmail = (string)value; break;
                        case "ReceiverContact": this.str.ReceiverContact = (string)value; break;
                        case "ReceiverContactPhone": this.str.ReceiverContactPhone = (string)value; break;
                        case "ReceiverContactEmail": this.str.ReceiverContactEmail = (string)value; break;
                        case "IdClientCard": this.str.IdClientCard = (string)value; break;
                        case "WidgetQuoteWizardLastErrorMsg": this.str.WidgetQuoteWizardLastErrorMsg = (string)value; break;
                        case "IdClientCardTxn": this.str.IdClientCardTxn = (string)value; break;
                        case "IdInvoice": this.str.IdInvoice = (string)value; break;
                        case "IdConsignment": this.str.IdConsignment = (string)value; break;
                        case "ForcedAgentIdClient": this.str.ForcedAgentIdClient = (string)value; break;
                        case "SenderForceIdAddressPoint": this.str.SenderForceIdAddressPoint = (string)value; break;
                        case "ReceiverForceIdAddressPoint": this.str.ReceiverForceIdAddressPoint = (string)value; break;
                        case "AcceptedTandCIp": this.str.AcceptedTandCIp = (string)value; break;
                        case "AcceptedTandCDateTime": this.str.AcceptedTandCDateTime = (string)value; break;
                        case "ContainsDangerousGoods": this.str.ContainsDangerousGoods = (string)value; break;
                        case "SignatureRequired": this.str.SignatureRequired = (string)value; break;
                        case "InsuranceCoverCost": this.str.InsuranceCoverCost = (string)value; break;
                        case "InsuranceCoverAmount": this.str.InsuranceCoverAmount = (string)value; break;
                        case "InsuranceCoverAcceptedTandCIp": this.str.InsuranceCoverAcceptedTandCIp = (string)value; break;
                        case "InsuranceCoverAcceptedTandCDateTime": this.str.InsuranceCoverAcceptedTandCDateTime = (string)value; break;
                        case "TailLiftRequiredOnPickup": this.str.TailLiftRequiredOnPickup = (string)value; break;
                        case "TailLiftRequiredOnDelivery": this.str.TailLiftRequiredOnDelivery = (string)value; break;
                        case "OverrideCustomerEmail": this.str.OverrideCustomerEmail = (string)value; break;
                        case "PickupReadyDate": this.str.PickupReadyDate = (string)value; break;
                        case "PickupCloseTime": this.str.PickupCloseTime = (string)value; break;
					}
				}
				else
				{
					// A non-string value must already be boxed as the column's exact CLR type.
					// Each case assigns only when the type test passes, then raises
					// OnPropertyChanged either way. A value of another type, such as an Int32 for
					// IdClient, leaves the column unchanged. When the value does change, the event
					// fires twice: once from the property setter and once here. String columns
					// such as SenderName have no case here, so a non-string value for them is
					// ignored.
					switch (name)
					{
						// The key property is non-nullable, so the cast is to Int64, not Int64?.
						case "IdWidgetQuoteWizard":
							if (value == null || value is System.Int64)
								this.IdWidgetQuoteWizard = (System.Int64)value;
							OnPropertyChanged("IdWidgetQuoteWizard");
							break;

						case "WidgetQuoteWizardCreatedDate":
							if (value == null || value is System.DateTime)
								this.WidgetQuoteWizardCreatedDate = (System.DateTime)value;
							OnPropertyChanged("WidgetQuoteWizardCreatedDate");
							break;

						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;

						case "SenderIdSuburb":
							if (value == null || value is System.Int64)
								this.SenderIdSuburb = (System.Int64?)value;
							OnPropertyChanged("SenderIdSuburb");
							break;

						case "ReceiverIdSuburb":
							if (value == null || value is System.Int64)
								this.ReceiverIdSuburb = (System.Int64?)value;
							OnPropertyChanged("ReceiverIdSuburb");
							break;

						// Status is an Int32 column, so a boxed Int64 such as 3L fails the type
						// test and is dropped.
						case "WidgetQuoteWizardStatus":
							if (value == null || value is System.Int32)
								this.WidgetQuoteWizardStatus = (System.Int32)value;
							OnPropertyChanged("WidgetQuoteWizardStatus");
							break;

						case "IdClientCard":
							if (value == null || value is System.Int64)
								this.IdClientCard = (System.Int64?)value;
							OnPropertyChanged("IdClientCard");
							break;

						case "IdClientCardTxn":
							if (value == null || value is System.Int64)
								this.IdClientCardTxn = (System.Int64?)value;
							OnPropertyChanged("IdClientCardTxn");
							break;

						case "IdInvoice":
							if (value == null || value is System.Int64)
								this.IdInvoice = (System.Int64?)value;
							OnPropertyChanged("IdInvoice");
							break;

						case "IdConsignment":
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							OnPropertyChanged("IdConsignment");
							break;

						case "ForcedAgentIdClient":
							if (value == null || value is System.Int64)
								this.ForcedAgentIdClient = (System.Int64?)value;
							OnPropertyChanged("ForcedAgentIdClient");
							break;

						case "SenderForceIdAddressPoint":
							if (value == null || value is System.Int64)
								this.SenderForceIdAddressPoint = (System.Int64?)value;
							OnPropertyChanged("SenderForceIdAddressPoint");
							break;

						case "ReceiverForceIdAddressPoint":
							if (value == null || value is System.Int64)
								this.ReceiverForceIdAddressPoint = (System.Int64?)value;
							OnPropertyChanged("ReceiverForceIdAddressPoint");
							break;

						// Date columns need a boxed DateTime. The property setter then raises the
						// value to the SQL floor if it is earlier.
						case "AcceptedTandCDateTime":
							if (value == null || value is System.DateTime)
								this.AcceptedTandCDateTime = (System.DateTime?)value;
							OnPropertyChanged("AcceptedTandCDateTime");
							break;

						case "ContainsDangerousGoods":
							if (value == null || value is System.Boolean)
								this.ContainsDangerousGoods = (System.Boolean?)value;
							OnPropertyChanged("ContainsDangerousGoods");
							break;

						case "SignatureRequired":
							if (value == null || value is System.Boolean)
								this.SignatureRequired = (System.Boolean?)value;
							OnPropertyChanged("SignatureRequired");
							break;

						// Decimal columns need a boxed decimal. A double such as 12.5 fails the
						// type test, and the cost stays as it was.
						case "InsuranceCoverCost":
							if (value == null || value is System.Decimal)
								this.InsuranceCoverCost = (System.Decimal?)value;
							OnPropertyChanged("InsuranceCoverCost");
							break;

						case "InsuranceCoverAmount":
							if (value == null || value is System.Decimal)
								this.InsuranceCoverAmount = (System.Decimal?)value;
							OnPropertyChanged("InsuranceCoverAmount");
							break;

						case "InsuranceCoverAcceptedTandCDateTime":
							if (value == null || value is System.DateTime)
								this.InsuranceCoverAcceptedTandCDateTime = (System.DateTime?)value;
							OnPropertyChanged("InsuranceCoverAcceptedTandCDateTime");
							break;

						case "TailLiftRequiredOnPickup":
							if (value == null || value is System.Boolean)
								this.TailLiftRequiredOnPickup = (System.Boolean?)value;
							OnPropertyChanged("TailLiftRequiredOnPickup");
							break;

						case "TailLiftRequiredOnDelivery":
							if (value == null || value is System.Boolean)
								this.TailLiftRequiredOnDelivery = (System.Boolean?)value;
							OnPropertyChanged("TailLiftRequiredOnDelivery");
							break;

						case "PickupReadyDate":
							if (value == null || value is System.DateTime)
								this.PickupReadyDate = (System.DateTime?)value;
							OnPropertyChanged("PickupReadyDate");
							break;

						case "PickupCloseTime":
							if (value == null || value is System.DateTime)
								this.PickupCloseTime = (System.DateTime?)value;
							OnPropertyChanged("PickupCloseTime");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Reached for names the row holds as columns but the metadata does not list as
				// properties. The value is stored as given, with no conversion, truncation or
				// typed notification.
				this.SetColumn(name, value);
			}
			else
			{
				// Unknown names throw instead of being ignored, so a misspelt key fails at once,
				// and the message quotes the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.IdWidgetQuoteWizard
		/// </summary>
		virtual public System.Int64 IdWidgetQuoteWizard
		{
			get
			{
				// The key is read as Int64? and unwrapped with .Value, which throws
				// InvalidOperationException while the column holds no value.
				return base.GetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.IdWidgetQuoteWizard).Value;
			}
			
			set
			{
				// The bool returned by the esEntity setter gates the event, so assigning the
				// current value raises nothing.
				if(base.SetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.IdWidgetQuoteWizard, value))
					OnPropertyChanged("IdWidgetQuoteWizard");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.WidgetQuoteWizardCreatedDate
		/// </summary>
		virtual public System.DateTime WidgetQuoteWizardCreatedDate
		{
			get
			{
				// .Value throws if the column is null, because this property is non-nullable.
				DateTime dt = base.GetSystemDateTime(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardCreatedDate).Value;
			    // Maps the SQL Server floor back to DateTime.MinValue, so a DateTime.MinValue
			    // clamped by the setter reads back as DateTime.MinValue. Any other stored value is
			    // returned unchanged.
			    return (dt == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : dt;
            }
			
			set
			{
			    DateTime dt = value;
                // SqlDateTime.MinValue is the earliest value a SQL Server datetime column holds,
                // so earlier values are raised to it. Writing DateTime.MinValue stores the floor,
                // and the getter returns DateTime.MinValue again. Any other date before the floor
                // also reads back as DateTime.MinValue, not as the date that was written.
                if (dt < System.Data.SqlTypes.SqlDateTime.MinValue.Value) dt = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                if(base.SetSystemDateTime(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardCreatedDate, dt))
					OnPropertyChanged("WidgetQuoteWizardCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// A nullable foreign-key style column that returns null when the row holds no
				// value.
				return base.GetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				// Assigning null clears the column, and that counts as a change only if a value
				// was stored.
				if(base.SetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.SenderIdSuburb
		/// </summary>
		virtual public System.Int64? SenderIdSuburb
		{
			get
			{
				// Same nullable Int64 access as IdClient, for the sender side.
				return base.GetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.SenderIdSuburb);
			}
			
			set
			{
				if(base.SetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.SenderIdSuburb, value))
					OnPropertyChanged("SenderIdSuburb");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.ReceiverIdSuburb
		/// </summary>
		virtual public System.Int64? ReceiverIdSuburb
		{
			get
			{
				// Same nullable Int64 access, for the receiver side.
				return base.GetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.ReceiverIdSuburb);
			}
			
			set
			{
				if(base.SetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.ReceiverIdSuburb, value))
					OnPropertyChanged("ReceiverIdSuburb");
			}
		}
		
		/// <summary>
		/// Tests the raw column, not the SenderName property, because the property turns null into
		/// an empty string. Only a true null returns defaultValue; a stored empty string comes back
		/// as it is.
		/// </summary>
		public virtual System.String SenderNameOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderName) == null)
				return defaultValue;
			return this.SenderName;
		}
		
		/// <summary>
		/// Tells a null column apart from an empty string, which the SenderName getter cannot do.
		/// </summary>
		public virtual bool SenderNameIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderName) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.SenderName
		/// </summary>
		virtual public System.String SenderName
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderName);
				// Null is presented as String.Empty, so callers of this getter always get a
				// string, never null.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    // Truncation applies only to non-null values. Null passes straight through and
			    // clears the column.
			    if(value!=null)
                { 
                  // The metadata is looked up by property name on every assignment.
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.SenderName);
                  // A missing metadata entry gives length 0, and only a positive length truncates.
                  // With a limit of 50, a 60-character name keeps its first 50 characters. With a
                  // limit of 0 or less, the value is stored whole.
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				// The comparison happens after truncation, so writing an over-long string whose
				// first 50 characters match the stored value raises no event.
				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderName, value))
					OnPropertyChanged("SenderName");
			}
		}		
		
		/// <summary>
		/// Returns defaultValue only for a null column. Empty or truncated strings come back
		/// through the ReceiverName getter.
		/// </summary>
		public virtual System.String ReceiverNameOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverName) == null)
				return defaultValue;
			return this.ReceiverName;
		}
		
		public virtual bool ReceiverNameIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverName) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.ReceiverName
		/// </summary>
		virtual public System.String ReceiverName
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverName);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.ReceiverName);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  // The same rule as SenderName, checked against ReceiverName's own metadata
                  // length.
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverName, value))
					OnPropertyChanged("ReceiverName");
			}
		}		
		
		/// <summary>
		/// As in the other OrDefaultValue helpers, the null test uses GetSystemString directly, so
		/// the getter's empty-string substitution does not hide the null.
		/// </summary>
		public virtual System.String SenderAddressOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderAddress) == null)
				return defaultValue;
			return this.SenderAddress;
		}
		
		public virtual bool SenderAddressIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderAddress) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.SenderAddress
		/// </summary>
		virtual public System.String SenderAddress
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderAddress);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  // The limit comes from PropertyNames.SenderAddress. If the metadata does not
                  // describe the property, no limit applies.
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.SenderAddress);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderAddress, value))
					OnPropertyChanged("SenderAddress");
			}
		}		
		
		public virtual System.String SenderAddress2OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderAddress2) == null)
				return defaultValue;
			return this.SenderAddress2;
		}
		
		/// <summary>
		/// True only for a stored null. An empty second address line reads as false.
		/// </summary>
		public virtual bool SenderAddress2IsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderAddress2) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.SenderAddress2
		/// </summary>
		virtual public System.String SenderAddress2
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderAddress2);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.SenderAddress2);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  // The test is strictly greater. With a limit of 10, a 12-character line keeps
                  // its first 10 characters, and a 10-character line is stored unchanged.
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderAddress2, value))
					OnPropertyChanged("SenderAddress2");
			}
		}		
		
		public virtual System.String ReceiverAddressOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverAddress) == null)
				return defaultValue;
			return this.ReceiverAddress;
		}
		
		public virtual bool ReceiverAddressIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverAddress) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.ReceiverAddress
		/// </summary>
		virtual public System.String ReceiverAddress
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverAddress);
				// Null reads as an empty string, which matches the esStrings view that also shows
				// null as empty.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.ReceiverAddress);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverAddress, value))
					OnPropertyChanged("ReceiverAddress");
			}
		}		
		
		public virtual System.String ReceiverAddress2OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverAddress2) == null)
				return defaultValue;
			return this.ReceiverAddress2;
		}
		
		public virtual bool ReceiverAddress2IsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverAddress2) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.ReceiverAddress2
		/// </summary>
		virtual public System.String ReceiverAddress2
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverAddress2);
				return data == null ? System.String.Empty : data;
			}
			
			// Assigning null clears the column. Through esStrings, empty text also arrives here as
			// null.
			set
			{
			    if(value!=null)
                { 
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.ReceiverAddress2);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverAddress2, value))
					OnPropertyChanged("ReceiverAddress2");
			}
		}		
		
		public virtual System.String PickupSpecialInstructionsOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.PickupSpecialInstructions) == null)
				return defaultValue;
			return this.PickupSpecialInstructions;
		}
		
		public virtual bool PickupSpecialInstructionsIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.PickupSpecialInstructions) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.PickupSpecialInstructions
		/// </summary>
		virtual public System.String PickupSpecialInstructions
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.PickupSpecialInstructions);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  // Text over the limit is cut with no exception or notice to the caller, so the
                  // saved instructions can be shorter than what was entered.
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.PickupSpecialInstructions);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.PickupSpecialInstructions, value))
					OnPropertyChanged("PickupSpecialInstructions");
			}
		}		
		
		public virtual System.String DeliverySpecialInstructionsOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.DeliverySpecialInstructions) == null)
				return defaultValue;
			return this.DeliverySpecialInstructions;
		}
		
		public virtual bool DeliverySpecialInstructionsIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.DeliverySpecialInstructions) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.DeliverySpecialInstructions
		/// </summary>
		virtual public System.String DeliverySpecialInstructions
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.DeliverySpecialInstructions);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  // The same silent truncation as the pickup instructions.
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.DeliverySpecialInstructions);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.DeliverySpecialInstructions, value))
					OnPropertyChanged("DeliverySpecialInstructions");
			}
		}		
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.WidgetQuoteWizardStatus
		/// </summary>
		virtual public int WidgetQuoteWizardStatus
		{
			get
			{
				// A non-nullable Int32 column, so .Value throws while the row has no status.
				return base.GetSystemInt32(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardStatus).Value;
			}
			
			set
			{
				// Status changes raise an event only when the new number differs from the stored
				// one.
				if(base.SetSystemInt32(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardStatus, value))
					OnPropertyChanged("WidgetQuoteWizardStatus");
			}
		}
		
		/// <summary>
		/// A null service type returns defaultValue. An empty string is returned as it is.
		/// </summary>
		public virtual System.String ConsignmentServiceTypeOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ConsignmentServiceType) == null)
				return defaultValue;
			return this.ConsignmentServiceType;
		}
		
		public virtual bool ConsignmentServiceTypeIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ConsignmentServiceType) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.ConsignmentServiceType
		/// </summary>
		virtual public System.String ConsignmentServiceType
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ConsignmentServiceType);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  // Limited to the metadata length of ConsignmentServiceType, in the same way as
                  // the other text columns.
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.ConsignmentServiceType);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ConsignmentServiceType, value))
					OnPropertyChanged("ConsignmentServiceType");
			}
		}		
		
		public virtual System.String WidgetQuoteWizardIpAddressOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardIpAddress) == null)
				return defaultValue;
			return this.WidgetQuoteWizardIpAddress;
		}
		
		public virtual bool WidgetQuoteWizardIpAddressIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardIpAddress) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.WidgetQuoteWizardIpAddress
		/// </summary>
		virtual public System.String WidgetQuoteWizardIpAddress
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardIpAddress);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.WidgetQuoteWizardIpAddress);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  // An address longer than the column limit is shortened to its leading
                  // characters.
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardIpAddress, value))
					OnPropertyChanged("WidgetQuoteWizardIpAddress");
			}
		}		
		
		public virtual System.String SenderContactOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderContact) == null)
				return defaultValue;
			return this.SenderContact;
		}
		
		/// <summary>
		/// Distinguishes a contact that was never set (null) from one set to empty text.
		/// </summary>
		public virtual bool SenderContactIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderContact) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.SenderContact
		/// </summary>
		virtual public System.String SenderContact
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderContact);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.SenderContact);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  // The sender contact is cut to the column's maximum character count when one is
                  // declared.
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderContact, value))
					OnPropertyChanged("SenderContact");
			}
		}		
		
		public virtual System.String SenderContactPhoneOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderContactPhone) == null)
				return defaultValue;
			return this.SenderContactPhone;
		}
		
		public virtual bool SenderContactPhoneIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderContactPhone) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.SenderContactPhone
		/// </summary>
		virtual public System.String SenderContactPhone
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderContactPhone);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  // Phone text is treated as a plain string: no format check, only truncation to
                  // the metadata length.
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.SenderContactPhone);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderContactPhone, value))
					OnPropertyChanged("SenderContactPhone");
			}
		}		
		
		public virtual System.String SenderContactEmailOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderContactEmail) == null)
				return defaultValue;
			return this.SenderContactEmail;
		}
		
		public virtual bool SenderContactEmailIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderContactEmail) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.SenderContactEmail
		/// </summary>
		virtual public System.String SenderContactEmail
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderContactEmail);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.SenderContactEmail);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  // An email longer than the limit keeps only its first characters, so the stored
                  // address may no longer be complete.
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.SenderContactEmail, value))
					OnPropertyChanged("SenderContactEmail");
			}
		}		
		
		public virtual System.String ReceiverContactOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContact) == null)
				return defaultValue;
			return this.ReceiverContact;
		}
		
		public virtual bool ReceiverContactIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContact) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.ReceiverContact
		/// </summary>
		virtual public System.String ReceiverContact
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContact);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  // Receiver contact text follows the same null-passes, long-text-cut rule.
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.ReceiverContact);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContact, value))
					OnPropertyChanged("ReceiverContact");
			}
		}		
		
		public virtual System.String ReceiverContactPhoneOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContactPhone) == null)
				return defaultValue;
			return this.ReceiverContactPhone;
		}
		
		public virtual bool ReceiverContactPhoneIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContactPhone) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.ReceiverContactPhone
		/// </summary>
		virtual public System.String ReceiverContactPhone
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContactPhone);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  // The receiver phone is limited by its own metadata entry, not the sender's.
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.ReceiverContactPhone);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContactPhone, value))
					OnPropertyChanged("ReceiverContactPhone");
			}
		}		
		
		public virtual System.String ReceiverContactEmailOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContactEmail) == null)
				return defaultValue;
			return this.ReceiverContactEmail;
		}
		
		public virtual bool ReceiverContactEmailIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContactEmail) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.ReceiverContactEmail
		/// </summary>
		virtual public System.String ReceiverContactEmail
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContactEmail);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.ReceiverContactEmail);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  // The same truncation as the sender email, with the receiver column's length.
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.ReceiverContactEmail, value))
					OnPropertyChanged("ReceiverContactEmail");
			}
		}		
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.IdClientCard
		/// </summary>
		virtual public System.Int64? IdClientCard
		{
			get
			{
				return base.GetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.IdClientCard);
			}
			
			set
			{
				// A changed key clears the cached ClientCard in _UpToClientCardByIdClientCard and
				// raises events for both that navigation name and the key. That way the related
				// card cached for the old key is not kept for the new one. Nothing is cleared when
				// the value is unchanged.
				if(base.SetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.IdClientCard, value))
				{
					this._UpToClientCardByIdClientCard = null;
					this.OnPropertyChanged("UpToClientCardByIdClientCard");
					OnPropertyChanged("IdClientCard");
				}
			}
		}
		
		public virtual System.String WidgetQuoteWizardLastErrorMsgOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardLastErrorMsg) == null)
				return defaultValue;
			return this.WidgetQuoteWizardLastErrorMsg;
		}
		
		public virtual bool WidgetQuoteWizardLastErrorMsgIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardLastErrorMsg) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.WidgetQuoteWizardLastErrorMsg
		/// </summary>
		virtual public System.String WidgetQuoteWizardLastErrorMsg
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardLastErrorMsg);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.WidgetQuoteWizardLastErrorMsg);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  // An error message over the column limit is kept only up to that limit, and the
                  // rest is dropped.
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.WidgetQuoteWizardLastErrorMsg, value))
					OnPropertyChanged("WidgetQuoteWizardLastErrorMsg");
			}
		}		
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.IdClientCardTxn
		/// </summary>
		virtual public System.Int64? IdClientCardTxn
		{
			get
			{
				return base.GetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.IdClientCardTxn);
			}
			
			set
			{
				// Unlike IdClientCard, changing this key clears no cached related object.
				if(base.SetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.IdClientCardTxn, value))
					OnPropertyChanged("IdClientCardTxn");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.IdInvoice
		/// </summary>
		virtual public System.Int64? IdInvoice
		{
			get
			{
				return base.GetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.IdInvoice);
			}
			
			set
			{
				// A plain nullable Int64 column: null clears it, and any value is stored without
				// range checks here.
				if(base.SetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.IdInvoice, value))
					OnPropertyChanged("IdInvoice");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.IdConsignment
		/// </summary>
		virtual public System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.IdConsignment);
			}
			
			set
			{
				// Stored through the same Int64 helper. The event fires only on a real change.
				if(base.SetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.IdConsignment, value))
					OnPropertyChanged("IdConsignment");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.ForcedAgentIdClient
		/// </summary>
		virtual public System.Int64? ForcedAgentIdClient
		{
			get
			{
				return base.GetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.ForcedAgentIdClient);
			}
			
			set
			{
				// A nullable Int64 that, like the other keys apart from IdClientCard, clears no
				// cached related object.
				if(base.SetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.ForcedAgentIdClient, value))
					OnPropertyChanged("ForcedAgentIdClient");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.SenderForceIdAddressPoint
		/// </summary>
		virtual public System.Int64? SenderForceIdAddressPoint
		{
			get
			{
				return base.GetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.SenderForceIdAddressPoint);
			}
			
			set
			{
				// The sender-side nullable Int64, set and read without conversion.
				if(base.SetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.SenderForceIdAddressPoint, value))
					OnPropertyChanged("SenderForceIdAddressPoint");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.ReceiverForceIdAddressPoint
		/// </summary>
		virtual public System.Int64? ReceiverForceIdAddressPoint
		{
			get
			{
				return base.GetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.ReceiverForceIdAddressPoint);
			}
			
			set
			{
				// The receiver-side counterpart of SenderForceIdAddressPoint.
				if(base.SetSystemInt64(WidgetQuoteWizardMetadata.ColumnNames.ReceiverForceIdAddressPoint, value))
					OnPropertyChanged("ReceiverForceIdAddressPoint");
			}
		}
		
		/// <summary>
		/// Null returns defaultValue. A recorded but empty value comes back empty.
		/// </summary>
		public virtual System.String AcceptedTandCIpOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.AcceptedTandCIp) == null)
				return defaultValue;
			return this.AcceptedTandCIp;
		}
		
		public virtual bool AcceptedTandCIpIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.AcceptedTandCIp) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.AcceptedTandCIp
		/// </summary>
		virtual public System.String AcceptedTandCIp
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.AcceptedTandCIp);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.AcceptedTandCIp);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  // The IP text is cut to the column limit when it is longer.
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.AcceptedTandCIp, value))
					OnPropertyChanged("AcceptedTandCIp");
			}
		}		
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.AcceptedTandCDateTime
		/// </summary>
		virtual public System.DateTime? AcceptedTandCDateTime
		{
			get
			{
				DateTime? dt = base.GetSystemDateTime(WidgetQuoteWizardMetadata.ColumnNames.AcceptedTandCDateTime);
			    // Null passes through. Only a stored SQL Server floor is turned into
			    // DateTime.MinValue, and every other value is returned unchanged.
			    return (dt != null) && (dt.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : dt;			    
            }
			
			set
			{
			    // The clamp runs only when there is a value, and null clears the column. The
			    // clamped DateTime is put back into the nullable value before storing.
			    if (value != null)
                {
			        DateTime dt = value.Value;
                    if (dt < System.Data.SqlTypes.SqlDateTime.MinValue.Value) dt = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    value = dt;
                }    
                if(base.SetSystemDateTime(WidgetQuoteWizardMetadata.ColumnNames.AcceptedTandCDateTime, value))
					OnPropertyChanged("AcceptedTandCDateTime");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.ContainsDangerousGoods
		/// </summary>
		virtual public System.Boolean? ContainsDangerousGoods
		{
			get
			{
				// A nullable flag, so null means not recorded, which is distinct from false.
				return base.GetSystemBoolean(WidgetQuoteWizardMetadata.ColumnNames.ContainsDangerousGoods);
			}
			
			set
			{
				if(base.SetSystemBoolean(WidgetQuoteWizardMetadata.ColumnNames.ContainsDangerousGoods, value))
					OnPropertyChanged("ContainsDangerousGoods");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.SignatureRequired
		/// </summary>
		virtual public System.Boolean? SignatureRequired
		{
			get
			{
				return base.GetSystemBoolean(WidgetQuoteWizardMetadata.ColumnNames.SignatureRequired);
			}
			
			set
			{
				// The event fires only when the stored flag actually changes, including a change
				// between null and a value.
				if(base.SetSystemBoolean(WidgetQuoteWizardMetadata.ColumnNames.SignatureRequired, value))
					OnPropertyChanged("SignatureRequired");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.InsuranceCoverCost
		/// </summary>
		virtual public System.Decimal? InsuranceCoverCost
		{
			get
			{
				// A nullable decimal, where null means no cost recorded, as opposed to zero.
				return base.GetSystemDecimal(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverCost);
			}
			
			set
			{
				if(base.SetSystemDecimal(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverCost, value))
					OnPropertyChanged("InsuranceCoverCost");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.InsuranceCoverAmount
		/// </summary>
		virtual public System.Decimal? InsuranceCoverAmount
		{
			get
			{
				return base.GetSystemDecimal(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAmount);
			}
			
			set
			{
				// The amount is stored as given, with no rounding or range check in this setter.
				if(base.SetSystemDecimal(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAmount, value))
					OnPropertyChanged("InsuranceCoverAmount");
			}
		}
		
		public virtual System.String InsuranceCoverAcceptedTandCIpOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAcceptedTandCIp) == null)
				return defaultValue;
			return this.InsuranceCoverAcceptedTandCIp;
		}
		
		public virtual bool InsuranceCoverAcceptedTandCIpIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAcceptedTandCIp) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.InsuranceCoverAcceptedTandCIp
		/// </summary>
		virtual public System.String InsuranceCoverAcceptedTandCIp
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAcceptedTandCIp);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.InsuranceCoverAcceptedTandCIp);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  // The acceptance IP is truncated to the metadata length of its own column.
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAcceptedTandCIp, value))
					OnPropertyChanged("InsuranceCoverAcceptedTandCIp");
			}
		}		
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.InsuranceCoverAcceptedTandCDateTime
		/// </summary>
		virtual public System.DateTime? InsuranceCoverAcceptedTandCDateTime
		{
			get
			{
				DateTime? dt = base.GetSystemDateTime(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAcceptedTandCDateTime);
			    // The same read-back mapping as AcceptedTandCDateTime: only a stored floor becomes
			    // DateTime.MinValue.
			    return (dt != null) && (dt.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : dt;			    
            }
			
			set
			{
			    // A date earlier than the SQL floor is raised to the floor; null is stored as
			    // null.
			    if (value != null)
                {
			        DateTime dt = value.Value;
                    if (dt < System.Data.SqlTypes.SqlDateTime.MinValue.Value) dt = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    value = dt;
                }    
                if(base.SetSystemDateTime(WidgetQuoteWizardMetadata.ColumnNames.InsuranceCoverAcceptedTandCDateTime, value))
					OnPropertyChanged("InsuranceCoverAcceptedTandCDateTime");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.TailLiftRequiredOnPickup
		/// </summary>
		virtual public System.Boolean? TailLiftRequiredOnPickup
		{
			get
			{
				// A nullable flag; null means unset.
				return base.GetSystemBoolean(WidgetQuoteWizardMetadata.ColumnNames.TailLiftRequiredOnPickup);
			}
			
			set
			{
				if(base.SetSystemBoolean(WidgetQuoteWizardMetadata.ColumnNames.TailLiftRequiredOnPickup, value))
					OnPropertyChanged("TailLiftRequiredOnPickup");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.TailLiftRequiredOnDelivery
		/// </summary>
		virtual public System.Boolean? TailLiftRequiredOnDelivery
		{
			get
			{
				return base.GetSystemBoolean(WidgetQuoteWizardMetadata.ColumnNames.TailLiftRequiredOnDelivery);
			}
			
			set
			{
				// The delivery-side flag is set independently of the pickup-side one.
				if(base.SetSystemBoolean(WidgetQuoteWizardMetadata.ColumnNames.TailLiftRequiredOnDelivery, value))
					OnPropertyChanged("TailLiftRequiredOnDelivery");
			}
		}
		
		/// <summary>
		/// A null override returns defaultValue, which lets callers fall back to another address
		/// without testing for null first.
		/// </summary>
		public virtual System.String OverrideCustomerEmailOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.OverrideCustomerEmail) == null)
				return defaultValue;
			return this.OverrideCustomerEmail;
		}
		
		public virtual bool OverrideCustomerEmailIsNull
		{
			get
			{
				return base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.OverrideCustomerEmail) == null;
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.OverrideCustomerEmail
		/// </summary>
		virtual public System.String OverrideCustomerEmail
		{
			get
			{
				System.String data = base.GetSystemString(WidgetQuoteWizardMetadata.ColumnNames.OverrideCustomerEmail);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
			    if(value!=null)
                { 
                  esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(WidgetQuoteWizardMetadata.PropertyNames.OverrideCustomerEmail);
                  int length = colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
                  // The override email is shortened to the column limit when it is longer.
                  if (value.Length > length && length > 0) value = value.Substring(0, length);
                }

				if(base.SetSystemString(WidgetQuoteWizardMetadata.ColumnNames.OverrideCustomerEmail, value))
					OnPropertyChanged("OverrideCustomerEmail");
			}
		}		
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.PickupReadyDate
		/// </summary>
		virtual public System.DateTime? PickupReadyDate
		{
			get
			{
				// Returns null for an empty column, and DateTime.MinValue for a stored SQL floor.
				DateTime? dt = base.GetSystemDateTime(WidgetQuoteWizardMetadata.ColumnNames.PickupReadyDate);
			    return (dt != null) && (dt.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : dt;			    
            }
			
			set
			{
			    // Only a present value is clamped. For example, DateTime.MinValue is stored as
			    // SqlDateTime.MinValue.
			    if (value != null)
                {
			        DateTime dt = value.Value;
                    if (dt < System.Data.SqlTypes.SqlDateTime.MinValue.Value) dt = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    value = dt;
                }    
                if(base.SetSystemDateTime(WidgetQuoteWizardMetadata.ColumnNames.PickupReadyDate, value))
					OnPropertyChanged("PickupReadyDate");
			}
		}
		
		/// <summary>
		/// Maps to WidgetQuoteWizard.PickupCloseTime
		/// </summary>
		virtual public System.DateTime? PickupCloseTime
		{
			get
			{
				// The same floor-to-MinValue mapping as PickupReadyDate.
				DateTime? dt = base.GetSystemDateTime(WidgetQuoteWizardMetadata.ColumnNames.PickupCloseTime);
			    return (dt != null) && (dt.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : dt;			    
            }
			
			set
			{
			    // The same clamp as PickupReadyDate, applied to the full DateTime value.
			    if (value != null)
                {
			        DateTime dt = value.Value;
                    if (dt < System.Data.SqlTypes.SqlDateTime.MinValue.Value) dt = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                    value = dt;
                }    
                if(base.SetSystemDateTime(WidgetQuoteWizardMetadata.ColumnNames.PickupCloseTime, value))
					OnPropertyChanged("PickupCloseTime");
			}
		}
		
		/// <summary>
		/// Browsable(false) keeps the string view out of designer property grids. It is created on
		/// first use and cached in esstrings. That field is NonSerialized, so after deserialization
		/// it is null and is rebuilt here on the next access.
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
		/// A string facade over the entity. Each getter formats the typed property with ToString,
		/// or returns empty for null. Each setter parses with System.Convert and assigns the typed
		/// property, so truncation, clamping and change events still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds a reference to the owning entity. Every read and write goes straight to it,
			/// and nothing is cached here.
			/// </summary>
			public esStrings(esWidgetQuoteWizard entity)
			{
				this.entity = entity;
			}
			
			public System.String IdWidgetQuoteWizard
			{
				get
				{
					System.Int64? data = entity.IdWidgetQuoteWizard;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    // Null or empty text leaves the key unchanged instead of clearing it.
				    // Non-numeric text throws FormatException from Convert.ToInt64, and digits
				    // beyond the Int64 range throw OverflowException.
				    if(value != null && value.Length > 0)
						entity.IdWidgetQuoteWizard = System.Convert.ToInt64(value);
				}
			}
			
			public System.String WidgetQuoteWizardCreatedDate
			{
				get
				{
					System.DateTime? data = entity.WidgetQuoteWizardCreatedDate;
					// Formatted with the current culture's default DateTime pattern, and parsed
					// back by the culture-sensitive Convert.ToDateTime. Text written under another
					// culture may parse to a different date or throw.
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    // Empty text keeps the stored creation date, because the entity property
				    // cannot hold null.
				    if(value != null && value.Length > 0)
						entity.WidgetQuoteWizardCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// Empty text clears the column: "" gives null, "17" gives 17, and "abc" throws
					// FormatException.
					if (value == null || value.Length == 0) 
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String SenderIdSuburb
			{
				get
				{
					System.Int64? data = entity.SenderIdSuburb;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.SenderIdSuburb = null;
					else
						entity.SenderIdSuburb = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ReceiverIdSuburb
			{
				get
				{
					System.Int64? data = entity.ReceiverIdSuburb;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.ReceiverIdSuburb = null;
					else
						entity.ReceiverIdSuburb = System.Convert.ToInt64(value);
				}
			}
			
			public System.String SenderName
			{
				get
				{
					System.String data = entity.SenderName;
					// The entity getter already turns null into an empty string, so a null column
					// reads as empty here.
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    // Empty text is stored as null, so through this view an empty name and a
				    // missing name both end up null in the column.
				    if (value == null || value.Length == 0) 
						entity.SenderName = null;
					else
						entity.SenderName = Convert.ToString(value);
				}
			}
			
			public System.String ReceiverName
			{
				get
				{
					System.String data = entity.ReceiverName;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.ReceiverName = null;
					else
						entity.ReceiverName = Convert.ToString(value);
				}
			}
			
			public System.String SenderAddress
			{
				get
				{
					System.String data = entity.SenderAddress;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.SenderAddress = null;
					else
						entity.SenderAddress = Convert.ToString(value);
				}
			}
			
			public System.String SenderAddress2
			{
				get
				{
					System.String data = entity.SenderAddress2;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.SenderAddress2 = null;
					else
						entity.SenderAddress2 = Convert.ToString(value);
				}
			}
			
			public System.String ReceiverAddress
			{
				get
				{
					System.String data = entity.ReceiverAddress;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.ReceiverAddress = null;
					else
						entity.ReceiverAddress = Convert.ToString(value);
				}
			}
			
			public System.String ReceiverAddress2
			{
				get
				{
					System.String data = entity.ReceiverAddress2;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.ReceiverAddress2 = null;
					else
						entity.ReceiverAddress2 = Convert.ToString(value);
				}
			}
			
			public System.String PickupSpecialInstructions
			{
				get
				{
					System.String data = entity.PickupSpecialInstructions;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.PickupSpecialInstructions = null;
					else
						entity.PickupSpecialInstructions = Convert.ToString(value);
				}
			}
			
			public System.String DeliverySpecialInstructions
			{
				get
				{
					System.String data = entity.DeliverySpecialInstructions;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.DeliverySpecialInstructions = null;
					else
						entity.DeliverySpecialInstructions = Convert.ToString(value);
				}
			}
			
			public System.String WidgetQuoteWizardStatus
			{
				get
				{
					System.Int32? data = entity.WidgetQuoteWizardStatus;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    // Like the key, null or empty text is ignored. "3" sets the status to 3.
				    if(value != null && value.Length > 0)
						entity.WidgetQuoteWizardStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String ConsignmentServiceType
			{
				get
				{
					System.String data = entity.ConsignmentServiceType;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.ConsignmentServiceType = null;
					else
						entity.ConsignmentServiceType = Convert.ToString(value);
				}
			}
			
			public System.String WidgetQuoteWizardIpAddress
			{
				get
				{
					System.String data = entity.WidgetQuoteWizardIpAddress;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.WidgetQuoteWizardIpAddress = null;
					else
						entity.WidgetQuoteWizardIpAddress = Convert.ToString(value);
				}
			}
			
			public System.String SenderContact
			{
				get
				{
					System.String data = entity.SenderContact;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.SenderContact = null;
					else
						entity.SenderContact = Convert.ToString(value);
				}
			}
			
			public System.String SenderContactPhone
			{
				get
				{
					System.String data = entity.SenderContactPhone;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.SenderContactPhone = null;
					else
						entity.SenderContactPhone = Convert.ToString(value);
				}
			}
			
			public System.String SenderContactEmail
			{
				get
				{
					System.String data = entity.SenderContactEmail;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.SenderContactEmail = null;
					else
						entity.SenderContactEmail = Convert.ToString(value);
				}
			}
			
			public System.String ReceiverContact
			{
				get
				{
					System.String data = entity.ReceiverContact;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.ReceiverContact = null;
					else
						entity.ReceiverContact = Convert.ToString(value);
				}
			}
			
			public System.String ReceiverContactPhone
			{
				get
				{
					System.String data = entity.ReceiverContactPhone;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.ReceiverContactPhone = null;
					else
						entity.ReceiverContactPhone = Convert.ToString(value);
				}
			}
			
			public System.String ReceiverContactEmail
			{
				get
				{
					System.String data = entity.ReceiverContactEmail;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.ReceiverContactEmail = null;
					else
						entity.ReceiverContactEmail = Convert.ToString(value);
				}
			}
			
			public System.String IdClientCard
			{
				get
				{
					System.Int64? data = entity.IdClientCard;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// Assigns through the entity property, so a changed card key also drops the
					// cached ClientCard.
					if (value == null || value.Length == 0) 
						entity.IdClientCard = null;
					else
						entity.IdClientCard = System.Convert.ToInt64(value);
				}
			}
			
			public System.String WidgetQuoteWizardLastErrorMsg
			{
				get
				{
					System.String data = entity.WidgetQuoteWizardLastErrorMsg;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.WidgetQuoteWizardLastErrorMsg = null;
					else
						entity.WidgetQuoteWizardLastErrorMsg = Convert.ToString(value);
				}
			}
			
			public System.String IdClientCardTxn
			{
				get
				{
					System.Int64? data = entity.IdClientCardTxn;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.IdClientCardTxn = null;
					else
						entity.IdClientCardTxn = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdInvoice
			{
				get
				{
					System.Int64? data = entity.IdInvoice;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.IdInvoice = null;
					else
						entity.IdInvoice = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.IdConsignment = null;
					else
						entity.IdConsignment = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ForcedAgentIdClient
			{
				get
				{
					System.Int64? data = entity.ForcedAgentIdClient;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.ForcedAgentIdClient = null;
					else
						entity.ForcedAgentIdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String SenderForceIdAddressPoint
			{
				get
				{
					System.Int64? data = entity.SenderForceIdAddressPoint;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.SenderForceIdAddressPoint = null;
					else
						entity.SenderForceIdAddressPoint = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ReceiverForceIdAddressPoint
			{
				get
				{
					System.Int64? data = entity.ReceiverForceIdAddressPoint;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.ReceiverForceIdAddressPoint = null;
					else
						entity.ReceiverForceIdAddressPoint = System.Convert.ToInt64(value);
				}
			}
			
			public System.String AcceptedTandCIp
			{
				get
				{
					System.String data = entity.AcceptedTandCIp;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.AcceptedTandCIp = null;
					else
						entity.AcceptedTandCIp = Convert.ToString(value);
				}
			}
			
			public System.String AcceptedTandCDateTime
			{
				get
				{
					System.DateTime? data = entity.AcceptedTandCDateTime;
					// A stored SQL floor comes back from the entity as DateTime.MinValue and is
					// formatted as that value.
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// Empty text clears the date. Other text must parse as a date in the current
					// culture, or Convert throws FormatException.
					if (value == null || value.Length == 0) 
						entity.AcceptedTandCDateTime = null;
					else
						entity.AcceptedTandCDateTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ContainsDangerousGoods
			{
				get
				{
					System.Boolean? data = entity.ContainsDangerousGoods;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case. "1" or "yes"
					// throw FormatException.
					if (value == null || value.Length == 0) 
						entity.ContainsDangerousGoods = null;
					else
						entity.ContainsDangerousGoods = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String SignatureRequired
			{
				get
				{
					System.Boolean? data = entity.SignatureRequired;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.SignatureRequired = null;
					else
						entity.SignatureRequired = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String InsuranceCoverCost
			{
				get
				{
					System.Decimal? data = entity.InsuranceCoverCost;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// Parsed with the current culture, so where the decimal separator is a dot,
					// "12.50" gives 12.50. The getter formats it back the same way.
					if (value == null || value.Length == 0) 
						entity.InsuranceCoverCost = null;
					else
						entity.InsuranceCoverCost = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String InsuranceCoverAmount
			{
				get
				{
					System.Decimal? data = entity.InsuranceCoverAmount;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.InsuranceCoverAmount = null;
					else
						entity.InsuranceCoverAmount = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String InsuranceCoverAcceptedTandCIp
			{
				get
				{
					System.String data = entity.InsuranceCoverAcceptedTandCIp;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.InsuranceCoverAcceptedTandCIp = null;
					else
						entity.InsuranceCoverAcceptedTandCIp = Convert.ToString(value);
				}
			}
			
			public System.String InsuranceCoverAcceptedTandCDateTime
			{
				get
				{
					System.DateTime? data = entity.InsuranceCoverAcceptedTandCDateTime;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// Parsed text then goes through the entity setter, which raises any date
					// before the SQL floor to the floor.
					if (value == null || value.Length == 0) 
						entity.InsuranceCoverAcceptedTandCDateTime = null;
					else
						entity.InsuranceCoverAcceptedTandCDateTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String TailLiftRequiredOnPickup
			{
				get
				{
					System.Boolean? data = entity.TailLiftRequiredOnPickup;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.TailLiftRequiredOnPickup = null;
					else
						entity.TailLiftRequiredOnPickup = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String TailLiftRequiredOnDelivery
			{
				get
				{
					System.Boolean? data = entity.TailLiftRequiredOnDelivery;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.TailLiftRequiredOnDelivery = null;
					else
						entity.TailLiftRequiredOnDelivery = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String OverrideCustomerEmail
			{
				get
				{
					System.String data = entity.OverrideCustomerEmail;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
				    if (value == null || value.Length == 0) 
						entity.OverrideCustomerEmail = null;
					else
						entity.OverrideCustomerEmail = Convert.ToString(value);
				}
			}
			
			public System.String PickupReadyDate
			{
				get
				{
					System.DateTime? data = entity.PickupReadyDate;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					// Setting "" clears the ready date, and otherwise the text is parsed with
					// Convert.ToDateTime.
					if (value == null || value.Length == 0) 
						entity.PickupReadyDate = null;
					else
						entity.PickupReadyDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String PickupCloseTime
			{
				get
				{
					System.DateTime? data = entity.PickupCloseTime;
					return data == null ? System.String.Empty : data.ToString();
				}

				set
				{
					if (value == null || value.Length == 0) 
						entity.PickupCloseTime = null;
					else
						entity.PickupCloseTime = System.Convert.ToDateTime(value);
				}
			}
			/// <summary>
			/// The owning entity, set once in the constructor.
			/// </summary>
			private esWidgetQuoteWizard entity;
		}

		/// <summary>
		/// Marked NonSerialized, so it is not written with the entity and is rebuilt by the str
		/// getter after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Supplies the column metadata that SetProperty, GetColumnLength and the string setters
		/// query by property name.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return WidgetQuoteWizardMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Builds one query per entity on first use. It copies the entity's connection name at
		/// creation and wires the query through InitQuery. Later ForceDataBaseGroup calls do not
		/// update a query that already exists. Load replaces this cached query with the one it is
		/// given.
		/// </summary>
		public WidgetQuoteWizardQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WidgetQuoteWizardQuery();
					// Only the name is copied here. InitQuery supplies the entity's connection
					// object when the query has none.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		public bool Load(WidgetQuoteWizardQuery query)
		{
		    // UTC timestamps bracket the load. Their difference goes to
		    // WidgetQuoteWizard.LogDatabasePerformance, together with query type Load, a count of
		    // 1 and the query's LastQuery.
		    var beforePerfCheck = DateTime.UtcNow;

		    // The given query becomes the cached one, so the Query property read below returns it
		    // and does not build a new one.
		    this.query = query;
			// InitQuery must run before the load, so the query has this entity's OnQueryLoaded
			// callback and a connection.
			this.InitQuery(this.query);
			var wasRetrieved = this.Query.Load();

		    var afterPerfCheck = DateTime.UtcNow;
		    // Logging runs only after Load returns. If Load throws, nothing is logged and the
		    // exception propagates.
		    WidgetQuoteWizard.LogDatabasePerformance(beforePerfCheck, afterPerfCheck, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

            // The bool from the query's Load is passed back unchanged: true when a row was
            // retrieved.
            return wasRetrieved;
		}
		
		/// <summary>
		/// Points the query's load callback at this entity's OnQueryLoaded. It gives the query this
		/// entity's connection only when the query reports none, so a connection already on the
		/// query is kept.
		/// </summary>
		protected void InitQuery(WidgetQuoteWizardQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// The same lookup the string setters use: the metadata's maximum character length by
		/// property name, or 0 when the name is unknown. For example, "SenderName" returns its
		/// declared limit, and "NoSuchColumn" returns 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			return colMetadata == null ? 0 : (int)colMetadata.CharacterMaxLength;
		}

		/// <summary>
		/// The cached query shared by Query, Load and InitQuery. It is set lazily by the Query
		/// getter or replaced by each call to Load.
		/// </summary>
		private WidgetQuoteWizardQuery query;

		#region Foreign Key Properties

		/// <summary>
		/// Represents the column: WidgetQuoteWizard.IdClientCard
		/// </summary>
		[CLSCompliant(false)]
		internal protected ClientCard _UpToClientCardByIdClientCard;

		#endregion	
	}
}
