/*
 * Maps one row of the ConsignmentExtraCharge table onto an EntitySpaces entity. Typed properties
 * read and write column values through the base class's GetSystem and SetSystem helpers, and raise
 * change notices only when the setter helper reports a change. Loading by primary key goes through
 * either a dynamic ConsignmentExtraChargeQuery or a stored procedure, chosen by the connection's
 * SqlAccessType. Both paths depend on the connection name that SessionData picks for a database
 * group, so ForceDataBaseGroup must run before loading for a non-default group to apply. The
 * nested esStrings view and SetProperty accept strings or loose objects and convert them into the
 * typed properties. String setters truncate to the metadata length, and the date properties
 * translate between SqlDateTime.MinValue and DateTime.MinValue.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{	
	/// <summary>
	/// Encapsulates the 'ConsignmentExtraCharge' table
	/// </summary>

	[Serializable]
	public abstract class esConsignmentExtraCharge : esEntity
	{
		/// <summary>
		/// Database group handed to SessionData when the connection name is chosen. It stays 0, the
		/// int default, until ForceDataBaseGroup assigns it, and LoadByPrimaryKeyDynamic passes it
		/// on to the query it builds.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Runs while forceDatabaseGroup is still 0, so the connection name chosen here belongs to
		/// group 0. A different group takes effect only after ForceDataBaseGroup recomputes the
		/// name.
		/// </summary>
		public esConsignmentExtraCharge()
		{		
			//Check if the Connection String has been overridden
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentExtraCharge", "Constructor");
		}

		/// <summary>
		/// Stores the group and recomputes the connection name with it. Call it before
		/// LoadByPrimaryKey or the first use of Query. Query copies the entity's connection name
		/// only when it first builds its query, so a query built earlier keeps the old name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentExtraCharge", "ForceDataBaseGroup");
		}


		public object GetColumn(string columnName)
		{
			// The raw value from the base entity goes through GlobalMetadata.GetColumnCheck
			// together with the column name, and whatever that returns is passed back unchanged.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// This method uses the EntitySpaces.Interfaces.esSqlAccessType setting
		/// </remarks>
		/// <param name="idConsignmentExtraCharge"></param>
		/// <returns>Returns true on success, false on failure. An exception is thrown on database failure</returns>
		public virtual bool LoadByPrimaryKey(long idConsignmentExtraCharge)
		{
			// The access type comes from the entity's current connection, which the constructor or
			// ForceDataBaseGroup set. Any value other than DynamicSQL falls to the
			// stored-procedure path.
			esSqlAccessType sqlAccessType = this.es.Connection.SqlAccessType;
			
			if(sqlAccessType == esSqlAccessType.DynamicSQL) 
				return LoadByPrimaryKeyDynamic(idConsignmentExtraCharge);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentExtraCharge);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// This method overrides EntitySpaces.Interfaces.esSqlAccessType for this method call only
		/// </remarks>
		/// <param name="sqlAccessType">enum EntitySpaces.Interfaces.esSqlAccessType</param>
		/// <returns>Returns true on success, false on failure. An exception is thrown on database failure</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idConsignmentExtraCharge)
		{
			// Same dispatch as the overload above, except that the caller's sqlAccessType replaces
			// the connection's setting for this call only.
			if(sqlAccessType == esSqlAccessType.DynamicSQL) 
				return LoadByPrimaryKeyDynamic(idConsignmentExtraCharge);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentExtraCharge);
		}
		

		private bool LoadByPrimaryKeyDynamic(long idConsignmentExtraCharge)
		{	
			ConsignmentExtraChargeQuery query = new ConsignmentExtraChargeQuery();
			// A fresh query is built on each call rather than reusing the Query property, so the
			// forced database group applies to it. ReadWriteDb runs before the connection name is
			// copied below, so the entity ends up on whatever connection the query settled on.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			
			//Check if the Connection String has been overridden
			this.es.Connection.Name = query.es2.Connection.Name;
							
			// Load stores this query in the entity's query field, so after this call the Query
			// property returns this key-filtered query instead of building a new one.
			query.Where(query.IdConsignmentExtraCharge == idConsignmentExtraCharge);
			
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idConsignmentExtraCharge)
		{	
			// This path reads neither forceDatabaseGroup nor ReadWriteDb. It runs
			// base.es.spLoadByPrimaryKey on the entity's current connection and passes the key as
			// the parameter IdConsignmentExtraCharge, so that name must match the procedure's
			// parameter.
			esParameters parms = new esParameters();
			parms.Add("IdConsignmentExtraCharge",idConsignmentExtraCharge);		
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Sets the properties of the entity
		/// </summary>
		/// <param name="values"></param>
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time in enumeration order. An unknown key throws partway
			// through and leaves the keys already applied in place. Every key must be a string, or
			// the foreach cast throws InvalidCastException.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets the properties of the entity
		/// </summary>
		/// <param name="name">Name of the Property</param>
		/// <param name="value">Value of the Property</param>
		public override void SetProperty(string name, object value)
		{
			// A name outside this table's metadata can still be an extra column the entity holds.
			// Such columns are written raw through SetColumn, bypassing the typed properties
			// below. A name that is neither throws.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (!this.ContainsColumn(name))
					throw new Exception("SetProperty Error: '" + name + "' not found");

				this.SetColumn(name, value);
				return;
			}

			// Null and string values go through the esStrings converters, so null or an empty
			// string clears nullable columns. Example: SetProperty("IdConsignment", "42") parses
			// to 42. SetProperty("ConsignmentExtraChargeValue", null) leaves the value unchanged,
			// because that converter ignores empty input.
			if (value == null || value is System.String)
			{
				switch (name)
				{
					// Each case hands the raw string to the matching esStrings converter, which
					// parses it. A non-numeric string for a numeric column therefore throws
					// FormatException from inside SetProperty.
					case "IdConsignmentExtraCharge": this.str.IdConsignmentExtraCharge = (string)value; break;
					case "IdConsignment": this.str.IdConsignment = (string)value; break;
					case "IdUser": this.str.IdUser = (string)value; break;
					case "ConsignmentExtraChargeStatus": this.str.ConsignmentExtraChargeStatus = (string)value; break;
					case "ConsignmentExtraChargeDriverNotes": this.str.ConsignmentExtraChargeDriverNotes = (string)value; break;
					case "ConsignmentExtraChargeTitle": this.str.ConsignmentExtraChargeTitle = (string)value; break;
					case "ConsignmentExtraChargeValue": this.str.ConsignmentExtraChargeValue = (string)value; break;
					case "ConsignmentExtraChargeUnits": this.str.ConsignmentExtraChargeUnits = (string)value; break;
					case "ConsignmentExtraChargeCreatedTime": this.str.ConsignmentExtraChargeCreatedTime = (string)value; break;
					case "ConsignmentExtraChargeCreatedBy": this.str.ConsignmentExtraChargeCreatedBy = (string)value; break;
					case "ConsignmentExtraChargeReplicateStatus": this.str.ConsignmentExtraChargeReplicateStatus = (string)value; break;
					case "ConsignmentExtraPickupRelated": this.str.ConsignmentExtraPickupRelated = (string)value; break;
					case "ConsignmentExtraChargeIdImportRule": this.str.ConsignmentExtraChargeIdImportRule = (string)value; break;
					case "ConsignmentExtraChargeApiImportTag": this.str.ConsignmentExtraChargeApiImportTag = (string)value; break;
					case "ConsignmentExtraChargeCreatedInWeb": this.str.ConsignmentExtraChargeCreatedInWeb = (string)value; break;
					case "ConsignmentExtraChargePriceCheck": this.str.ConsignmentExtraChargePriceCheck = (string)value; break;
					case "ConsignmentExtraChargeAgentIdClient": this.str.ConsignmentExtraChargeAgentIdClient = (string)value; break;
					case "ConsignmentExtraChargeAgentPriceCheck": this.str.ConsignmentExtraChargeAgentPriceCheck = (string)value; break;
					case "CustomerIdPriceDetail": this.str.CustomerIdPriceDetail = (string)value; break;
					case "AgentIdPriceDetail": this.str.AgentIdPriceDetail = (string)value; break;
					case "IdQuote": this.str.IdQuote = (string)value; break;
					case "ConsignmentExtraChargeApprovalRequired": this.str.ConsignmentExtraChargeApprovalRequired = (string)value; break;
					case "ConsignmentExtraChargeApprovalByIdUser": this.str.ConsignmentExtraChargeApprovalByIdUser = (string)value; break;
					case "ConsignmentExtraChargeApprovalDateTime": this.str.ConsignmentExtraChargeApprovalDateTime = (string)value; break;
					case "ConsignmentExtraChargeApprovalNotes": this.str.ConsignmentExtraChargeApprovalNotes = (string)value; break;
					case "IdClient": this.str.IdClient = (string)value; break;
					case "ConsignmentExtraChargeLockCustomerPrice": this.str.ConsignmentExtraChargeLockCustomerPrice = (string)value; break;
					case "ConsignmentExtraChargeLockAgentPrice": this.str.ConsignmentExtraChargeLockAgentPrice = (string)value; break;
					case "ConsignmentExtraChargeMergeName": this.str.ConsignmentExtraChargeMergeName = (string)value; break;
				}
				// A metadata name with no case in the switch above is ignored without error.
				return;
			}

			// By this point value is never null, since null took the string branch above. A value
			// of the wrong type skips the assignment, but the change notice for that name is still
			// raised. Names without a case here, such as the string columns given a non-string
			// value, are ignored without error.
			switch (name)
			{
				case "IdConsignmentExtraCharge": 
					
						// The is test matches the exact boxed type only.
						// SetProperty("IdConsignmentExtraCharge", 5) with a boxed int assigns
						// nothing but still raises the notice.
						if (value == null || value is System.Int64)
							this.IdConsignmentExtraCharge = (System.Int64)value;
						// This notice comes on top of the one the property setter raises when the
						// value really changes, so listeners can receive it twice.
						OnPropertyChanged("IdConsignmentExtraCharge");						
						break;
						
				case "IdConsignment": 
					
						if (value == null || value is System.Int64)
							this.IdConsignment = (System.Int64?)value;
						OnPropertyChanged("IdConsignment");						
						break;
						
				case "IdUser": 
					
						if (value == null || value is System.Int64)
							this.IdUser = (System.Int64?)value;
						OnPropertyChanged("IdUser");						
						break;
						
				case "ConsignmentExtraChargeValue": 
					
						// Decimal columns need a boxed decimal. A double such as 12.5 fails the
						// test and the stored value stays as it was.
						if (value == null || value is System.Decimal)
							this.ConsignmentExtraChargeValue = (System.Decimal)value;
						OnPropertyChanged("ConsignmentExtraChargeValue");						
						break;
						
				case "ConsignmentExtraChargeUnits": 
					
						if (value == null || value is System.Decimal)
							this.ConsignmentExtraChargeUnits = (System.Decimal)value;
						OnPropertyChanged("ConsignmentExtraChargeUnits");						
						break;
						
				case "ConsignmentExtraChargeCreatedTime": 
					
						// Assigning through the property applies its SqlDateTime floor clamp.
						if (value == null || value is System.DateTime)
							this.ConsignmentExtraChargeCreatedTime = (System.DateTime)value;
						OnPropertyChanged("ConsignmentExtraChargeCreatedTime");						
						break;
						
				case "ConsignmentExtraChargeReplicateStatus": 
					
						if (value == null || value is System.Int32)
							this.ConsignmentExtraChargeReplicateStatus = (System.Int32?)value;
						OnPropertyChanged("ConsignmentExtraChargeReplicateStatus");						
						break;
						
				case "ConsignmentExtraPickupRelated": 
					
						if (value == null || value is System.Boolean)
							this.ConsignmentExtraPickupRelated = (System.Boolean?)value;
						OnPropertyChanged("ConsignmentExtraPickupRelated");						
						break;
						
				case "ConsignmentExtraChargeIdImportRule": 
					
						if (value == null || value is System.Int64)
							this.ConsignmentExtraChargeIdImportRule = (System.Int64?)value;
						OnPropertyChanged("ConsignmentExtraChargeIdImportRule");						
						break;
						
				case "ConsignmentExtraChargeCreatedInWeb": 
					
						if (value == null || value is System.Boolean)
							this.ConsignmentExtraChargeCreatedInWeb = (System.Boolean?)value;
						OnPropertyChanged("ConsignmentExtraChargeCreatedInWeb");						
						break;
						
				case "ConsignmentExtraChargePriceCheck": 
					
						if (value == null || value is System.Boolean)
							this.ConsignmentExtraChargePriceCheck = (System.Boolean?)value;
						OnPropertyChanged("ConsignmentExtraChargePriceCheck");						
						break;
						
				case "ConsignmentExtraChargeAgentIdClient": 
					
						if (value == null || value is System.Int64)
							this.ConsignmentExtraChargeAgentIdClient = (System.Int64?)value;
						OnPropertyChanged("ConsignmentExtraChargeAgentIdClient");						
						break;
						
				case "ConsignmentExtraChargeAgentPriceCheck": 
					
						if (value == null || value is System.Boolean)
							this.ConsignmentExtraChargeAgentPriceCheck = (System.Boolean?)value;
						OnPropertyChanged("ConsignmentExtraChargeAgentPriceCheck");						
						break;
						
				case "CustomerIdPriceDetail": 
					
						if (value == null || value is System.Int64)
							this.CustomerIdPriceDetail = (System.Int64?)value;
						OnPropertyChanged("CustomerIdPriceDetail");						
						break;
						
				case "AgentIdPriceDetail": 
					
						if (value == null || value is System.Int64)
							this.AgentIdPriceDetail = (System.Int64?)value;
						OnPropertyChanged("AgentIdPriceDetail");						
						break;
						
				case "IdQuote": 
					
						if (value == null || value is System.Int64)
							this.IdQuote = (System.Int64?)value;
						OnPropertyChanged("IdQuote");						
						break;
						
				case "ConsignmentExtraChargeApprovalRequired": 
					
						if (value == null || value is System.Boolean)
							this.ConsignmentExtraChargeApprovalRequired = (System.Boolean?)value;
						OnPropertyChanged("ConsignmentExtraChargeApprovalRequired");						
						break;
						
				case "ConsignmentExtraChargeApprovalByIdUser": 
					
						if (value == null || value is System.Int64)
							this.ConsignmentExtraChargeApprovalByIdUser = (System.Int64?)value;
						OnPropertyChanged("ConsignmentExtraChargeApprovalByIdUser");						
						break;
						
				case "ConsignmentExtraChargeApprovalDateTime": 
					
						// Going through the nullable property means the floor clamp applies to
						// non-null dates only.
						if (value == null || value is System.DateTime)
							this.ConsignmentExtraChargeApprovalDateTime = (System.DateTime?)value;
						OnPropertyChanged("ConsignmentExtraChargeApprovalDateTime");						
						break;
						
				case "IdClient": 
					
						if (value == null || value is System.Int64)
							this.IdClient = (System.Int64?)value;
						OnPropertyChanged("IdClient");						
						break;
						
				case "ConsignmentExtraChargeLockCustomerPrice": 
					
						if (value == null || value is System.Boolean)
							this.ConsignmentExtraChargeLockCustomerPrice = (System.Boolean?)value;
						OnPropertyChanged("ConsignmentExtraChargeLockCustomerPrice");						
						break;
						
				case "ConsignmentExtraChargeLockAgentPrice": 
					
						if (value == null || value is System.Boolean)
							this.ConsignmentExtraChargeLockAgentPrice = (System.Boolean?)value;
						OnPropertyChanged("ConsignmentExtraChargeLockAgentPrice");						
						break;
			}
		}
		
		#region protected internal Properties
		
		/// <summary>
		/// Cached related Consignment for IdConsignment. The IdConsignment setter clears it on a
		/// key change, so the new key is never paired with the old record.
		/// </summary>
		[System.CLSCompliant(false)]			
		protected internal Consignment _UpToConsignmentByIdConsignment;		
		/// <summary>
		/// Cached related Quote for IdQuote, cleared by the IdQuote setter on a key change.
		/// </summary>
		[System.CLSCompliant(false)]			
		protected internal Quote _UpToQuoteByIdQuote;				
		#endregion				
		
		#region Properties
			
		public virtual long IdConsignmentExtraCharge
		{
			get
			{
				// Reading Value on the nullable result throws InvalidOperationException when the
				// column holds no value, for example on a new entity before the key is assigned.
				return base.GetSystemInt64("IdConsignmentExtraCharge").Value;
			}
			
			set
			{
				// The helper's result gates the notice, so assigning the current value raises
				// nothing.
				if(base.SetSystemInt64("IdConsignmentExtraCharge", value))
				{
					OnPropertyChanged("IdConsignmentExtraCharge");					
				}
			}		
		}				
		
		public virtual System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64("IdConsignment");
			}
			
			set
			{
				// On a change the cached Consignment is dropped, and listeners are told that both
				// the relation and the key changed. Assigning the same key keeps the cache.
				if(base.SetSystemInt64("IdConsignment", value))
				{
					this._UpToConsignmentByIdConsignment = null;
					OnPropertyChanged("UpToConsignmentByIdConsignment");
					OnPropertyChanged("IdConsignment");					
				}
			}		
		}				
		
		public virtual System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64("IdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("IdUser", value))
				{
					OnPropertyChanged("IdUser");					
				}
			}		
		}				
		
		public virtual System.String ConsignmentExtraChargeStatus
		{
			get
			{
				// Null in the column reads as an empty string, so this getter cannot tell null
				// apart from empty.
				if (base.GetSystemString("ConsignmentExtraChargeStatus") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentExtraChargeStatus");
			}
			
			set
			{
				// Truncation uses the metadata length. Example: with a length of 20, a
				// 25-character value keeps its first 20 characters. A length of 0 or less, or a
				// missing metadata entry, stores the value whole.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("ConsignmentExtraChargeStatus");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ConsignmentExtraChargeStatus", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeStatus");					
				}
			}		
		}				
		
		public virtual System.String ConsignmentExtraChargeDriverNotes
		{
			get
			{
				if (base.GetSystemString("ConsignmentExtraChargeDriverNotes") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentExtraChargeDriverNotes");
			}
			
			set
			{
				// Same truncation rule as ConsignmentExtraChargeStatus: the value is cut to the
				// metadata length when that length is positive.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("ConsignmentExtraChargeDriverNotes");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ConsignmentExtraChargeDriverNotes", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeDriverNotes");					
				}
			}		
		}				
		
		public virtual System.String ConsignmentExtraChargeTitle
		{
			get
			{
				if (base.GetSystemString("ConsignmentExtraChargeTitle") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentExtraChargeTitle");
			}
			
			set
			{
				// Same truncation rule as ConsignmentExtraChargeStatus.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("ConsignmentExtraChargeTitle");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ConsignmentExtraChargeTitle", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeTitle");					
				}
			}		
		}				
		
		public virtual System.Decimal ConsignmentExtraChargeValue
		{
			get
			{
				// Throws InvalidOperationException when the column is null, because Value is read
				// without a check.
				return base.GetSystemDecimal("ConsignmentExtraChargeValue").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ConsignmentExtraChargeValue", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeValue");					
				}
			}		
		}				
		
		public virtual System.Decimal ConsignmentExtraChargeUnits
		{
			get
			{
				// Like ConsignmentExtraChargeValue, this throws on a null column.
				return base.GetSystemDecimal("ConsignmentExtraChargeUnits").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ConsignmentExtraChargeUnits", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeUnits");					
				}
			}		
		}				
		
		public virtual System.DateTime ConsignmentExtraChargeCreatedTime
		{
			get
			{
				// The stored floor value SqlDateTime.MinValue is reported as DateTime.MinValue,
				// mirroring the setter. Writing DateTime.MinValue therefore reads back as
				// DateTime.MinValue, even though the column holds SqlDateTime.MinValue. A null
				// column throws InvalidOperationException at Value.
				System.DateTime createdTime = base.GetSystemDateTime("ConsignmentExtraChargeCreatedTime").Value;
				if (createdTime == SqlDateTime.MinValue.Value)
					createdTime = System.DateTime.MinValue;
				return createdTime;
			}
			
			set
			{
				// Any date earlier than SqlDateTime.MinValue is raised to that floor, because the
				// SQL datetime type cannot hold it. DateTime.MinValue is therefore stored as
				// SqlDateTime.MinValue.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("ConsignmentExtraChargeCreatedTime", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeCreatedTime");					
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeCreatedBy
		/// </summary>
		virtual public System.String ConsignmentExtraChargeCreatedByOrDefaultValue(System.String defaultValue)
		{
			// Separates a null column from an empty one, which the property getter cannot do. Null
			// gives defaultValue, while an empty string comes back empty.
			if ( base.GetSystemString("ConsignmentExtraChargeCreatedBy") == null )
				return defaultValue;
			else
				return ConsignmentExtraChargeCreatedBy;
		}
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeCreatedBy
		/// </summary>
		virtual public System.Boolean ConsignmentExtraChargeCreatedByIsNull
		{
			// Tests the raw column, because the property itself returns an empty string for null.
			get { return base.GetSystemString("ConsignmentExtraChargeCreatedBy") == null; }
		}
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeCreatedBy
		/// </summary>
		virtual public System.String ConsignmentExtraChargeCreatedBy
		{
			get
			{
				if (base.GetSystemString("ConsignmentExtraChargeCreatedBy") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentExtraChargeCreatedBy");
			}
			
			set
			{
				// Same truncation rule as ConsignmentExtraChargeStatus.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("ConsignmentExtraChargeCreatedBy");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ConsignmentExtraChargeCreatedBy", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeCreatedBy");					
				}
			}		
		}				
		
		public virtual System.Int32? ConsignmentExtraChargeReplicateStatus
		{
			get
			{
				// Nullable columns return the helper's result as is, so null stays null here.
				return base.GetSystemInt32("ConsignmentExtraChargeReplicateStatus");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentExtraChargeReplicateStatus", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeReplicateStatus");					
				}
			}		
		}				
		
		public virtual System.Boolean? ConsignmentExtraPickupRelated
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentExtraPickupRelated");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentExtraPickupRelated", value))
				{
					OnPropertyChanged("ConsignmentExtraPickupRelated");					
				}
			}		
		}				
		
		public virtual System.Int64? ConsignmentExtraChargeIdImportRule
		{
			get
			{
				return base.GetSystemInt64("ConsignmentExtraChargeIdImportRule");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentExtraChargeIdImportRule", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeIdImportRule");					
				}
			}		
		}				
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeApiImportTag
		/// </summary>
		virtual public System.String ConsignmentExtraChargeApiImportTagOrDefaultValue(System.String defaultValue)
		{
			// Null gives defaultValue. A stored empty string is returned as empty.
			if ( base.GetSystemString("ConsignmentExtraChargeApiImportTag") == null )
				return defaultValue;
			else
				return ConsignmentExtraChargeApiImportTag;
		}
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeApiImportTag
		/// </summary>
		virtual public System.Boolean ConsignmentExtraChargeApiImportTagIsNull
		{
			// Reads the raw column rather than the property, which never returns null.
			get { return base.GetSystemString("ConsignmentExtraChargeApiImportTag") == null; }
		}
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeApiImportTag
		/// </summary>
		virtual public System.String ConsignmentExtraChargeApiImportTag
		{
			get
			{
				if (base.GetSystemString("ConsignmentExtraChargeApiImportTag") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentExtraChargeApiImportTag");
			}
			
			set
			{
				// Same truncation rule as ConsignmentExtraChargeStatus.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("ConsignmentExtraChargeApiImportTag");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ConsignmentExtraChargeApiImportTag", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeApiImportTag");					
				}
			}		
		}				
		
		public virtual System.Boolean? ConsignmentExtraChargeCreatedInWeb
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentExtraChargeCreatedInWeb");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentExtraChargeCreatedInWeb", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeCreatedInWeb");					
				}
			}		
		}				
		
		public virtual System.Boolean? ConsignmentExtraChargePriceCheck
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentExtraChargePriceCheck");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentExtraChargePriceCheck", value))
				{
					OnPropertyChanged("ConsignmentExtraChargePriceCheck");					
				}
			}		
		}				
		
		public virtual System.Int64? ConsignmentExtraChargeAgentIdClient
		{
			get
			{
				return base.GetSystemInt64("ConsignmentExtraChargeAgentIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentExtraChargeAgentIdClient", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeAgentIdClient");					
				}
			}		
		}				
		
		public virtual System.Boolean? ConsignmentExtraChargeAgentPriceCheck
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentExtraChargeAgentPriceCheck");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentExtraChargeAgentPriceCheck", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeAgentPriceCheck");					
				}
			}		
		}				
		
		public virtual System.Int64? CustomerIdPriceDetail
		{
			get
			{
				return base.GetSystemInt64("CustomerIdPriceDetail");
			}
			
			set
			{
				if(base.SetSystemInt64("CustomerIdPriceDetail", value))
				{
					OnPropertyChanged("CustomerIdPriceDetail");					
				}
			}		
		}				
		
		public virtual System.Int64? AgentIdPriceDetail
		{
			get
			{
				return base.GetSystemInt64("AgentIdPriceDetail");
			}
			
			set
			{
				if(base.SetSystemInt64("AgentIdPriceDetail", value))
				{
					OnPropertyChanged("AgentIdPriceDetail");					
				}
			}		
		}				
		
		public virtual System.Int64? IdQuote
		{
			get
			{
				return base.GetSystemInt64("IdQuote");
			}
			
			set
			{
				if(base.SetSystemInt64("IdQuote", value))
				{
					// On a key change the cached Quote is dropped, and both the relation and the
					// key are announced as changed.
					this._UpToQuoteByIdQuote = null;
					OnPropertyChanged("UpToQuoteByIdQuote");
					OnPropertyChanged("IdQuote");					
				}
			}		
		}				
		
		public virtual System.Boolean? ConsignmentExtraChargeApprovalRequired
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentExtraChargeApprovalRequired");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentExtraChargeApprovalRequired", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeApprovalRequired");					
				}
			}		
		}				
		
		public virtual System.Int64? ConsignmentExtraChargeApprovalByIdUser
		{
			get
			{
				return base.GetSystemInt64("ConsignmentExtraChargeApprovalByIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentExtraChargeApprovalByIdUser", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeApprovalByIdUser");					
				}
			}		
		}				
		
		public virtual System.DateTime? ConsignmentExtraChargeApprovalDateTime
		{
			get
			{
				// Null passes through untouched. Only the floor value is mapped back to
				// DateTime.MinValue.
				System.DateTime? approvalDateTime = base.GetSystemDateTime("ConsignmentExtraChargeApprovalDateTime");
				if (approvalDateTime.HasValue && approvalDateTime.Value == SqlDateTime.MinValue.Value)
					approvalDateTime = System.DateTime.MinValue;
				return approvalDateTime;
			}
			
			set
			{
				// Null skips the clamp and is stored as null. Non-null dates below
				// SqlDateTime.MinValue are raised to it.
				if (value.HasValue && value.Value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("ConsignmentExtraChargeApprovalDateTime", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeApprovalDateTime");					
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeApprovalNotes
		/// </summary>
		virtual public System.String ConsignmentExtraChargeApprovalNotesOrDefaultValue(System.String defaultValue)
		{
			if ( base.GetSystemString("ConsignmentExtraChargeApprovalNotes") == null )
				return defaultValue;
			else
				return ConsignmentExtraChargeApprovalNotes;
		}
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeApprovalNotes
		/// </summary>
		virtual public System.Boolean ConsignmentExtraChargeApprovalNotesIsNull
		{
			// Checks the raw column, since the ApprovalNotes property maps null to empty.
			get { return base.GetSystemString("ConsignmentExtraChargeApprovalNotes") == null; }
		}
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeApprovalNotes
		/// </summary>
		virtual public System.String ConsignmentExtraChargeApprovalNotes
		{
			get
			{
				if (base.GetSystemString("ConsignmentExtraChargeApprovalNotes") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentExtraChargeApprovalNotes");
			}
			
			set
			{
				// Same truncation rule as ConsignmentExtraChargeStatus.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("ConsignmentExtraChargeApprovalNotes");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ConsignmentExtraChargeApprovalNotes", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeApprovalNotes");					
				}
			}		
		}				
		
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
				{
					OnPropertyChanged("IdClient");					
				}
			}		
		}				
		
		public virtual System.Boolean? ConsignmentExtraChargeLockCustomerPrice
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentExtraChargeLockCustomerPrice");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentExtraChargeLockCustomerPrice", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeLockCustomerPrice");					
				}
			}		
		}				
		
		public virtual System.Boolean? ConsignmentExtraChargeLockAgentPrice
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentExtraChargeLockAgentPrice");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentExtraChargeLockAgentPrice", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeLockAgentPrice");					
				}
			}		
		}				
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeMergeName
		/// </summary>
		virtual public System.String ConsignmentExtraChargeMergeNameOrDefaultValue(System.String defaultValue)
		{
			if ( base.GetSystemString("ConsignmentExtraChargeMergeName") == null )
				return defaultValue;
			else
				return ConsignmentExtraChargeMergeName;
		}
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeMergeName
		/// </summary>
		virtual public System.Boolean ConsignmentExtraChargeMergeNameIsNull
		{
			// Checks the raw column, since the MergeName property maps null to empty.
			get { return base.GetSystemString("ConsignmentExtraChargeMergeName") == null; }
		}
		
		/// <summary>
		/// Maps to ConsignmentExtraCharge.ConsignmentExtraChargeMergeName
		/// </summary>
		virtual public System.String ConsignmentExtraChargeMergeName
		{
			get
			{
				if (base.GetSystemString("ConsignmentExtraChargeMergeName") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentExtraChargeMergeName");
			}
			
			set
			{
				// Same truncation rule as ConsignmentExtraChargeStatus.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("ConsignmentExtraChargeMergeName");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ConsignmentExtraChargeMergeName", value))
				{
					OnPropertyChanged("ConsignmentExtraChargeMergeName");					
				}
			}		
		}				
		
		#endregion
	
		#region String Properties
		
		/// <summary>
		/// Marked NonSerialized, so after deserialization this field is null and str rebuilds it on
		/// next use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Built once per entity on first access. It holds only a back-reference and no
				// values of its own, so every read and write goes straight to the entity.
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
			/// <summary>
			/// Every property reads and writes through this entity's typed properties, so their
			/// truncation, clamping and change notices also apply to string input.
			/// </summary>
			public esStrings(esConsignmentExtraCharge entity)
			{
				this.entity = entity;
			}
			
			public System.String IdConsignmentExtraCharge
			{
				get
				{
					// Converting long to long? never yields null here, so a null column surfaces
					// as the entity getter's InvalidOperationException instead of an empty string.
					System.Int64? data = entity.IdConsignmentExtraCharge;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input is ignored because this column's property is not
					// nullable. Other input goes to Convert.ToInt64, which throws FormatException
					// on text like "abc" and OverflowException beyond the Int64 range.
					if (value != null && value.Length > 0)
						entity.IdConsignmentExtraCharge = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the column to null, while "17" becomes 17. Non-numeric
					// text throws FormatException.
					if(value == null || value.Length == 0)
						entity.IdConsignment = null;
					else				
						entity.IdConsignment = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdUser = null;
					else				
						entity.IdUser = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentExtraChargeStatus
			{
				get
				{
					System.String data = entity.ConsignmentExtraChargeStatus;
					// The entity getter already maps null to empty, so this always yields a
					// string.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string is stored as null rather than as an empty string. It still
					// reads back as empty through either getter.
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeStatus = null;
					else				
						entity.ConsignmentExtraChargeStatus = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentExtraChargeDriverNotes
			{
				get
				{
					System.String data = entity.ConsignmentExtraChargeDriverNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeDriverNotes = null;
					else				
						entity.ConsignmentExtraChargeDriverNotes = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentExtraChargeTitle
			{
				get
				{
					System.String data = entity.ConsignmentExtraChargeTitle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeTitle = null;
					else				
						entity.ConsignmentExtraChargeTitle = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentExtraChargeValue
			{
				get
				{
					System.Decimal? data = entity.ConsignmentExtraChargeValue;
					// Convert.ToString uses the current culture, so 12.5 can read as "12,5" under
					// a culture that uses a comma for decimals.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed by Convert.ToDecimal under the current culture. Null or empty input
					// leaves the value unchanged, since the column is not nullable.
					if (value != null && value.Length > 0)
						entity.ConsignmentExtraChargeValue = System.Convert.ToDecimal(value);
				}
			}
				
			public System.String ConsignmentExtraChargeUnits
			{
				get
				{
					System.Decimal? data = entity.ConsignmentExtraChargeUnits;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.ConsignmentExtraChargeUnits = System.Convert.ToDecimal(value);
				}
			}
				
			public System.String ConsignmentExtraChargeCreatedTime
			{
				get
				{
					System.DateTime? data = entity.ConsignmentExtraChargeCreatedTime;
					// Formatted with the current culture's date pattern. A stored SqlDateTime
					// floor reads as the text of DateTime.MinValue, because the entity getter maps
					// it back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed by Convert.ToDateTime under the current culture. The entity setter
					// then clamps dates below SqlDateTime.MinValue, and empty input changes
					// nothing.
					if (value != null && value.Length > 0)
						entity.ConsignmentExtraChargeCreatedTime = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ConsignmentExtraChargeCreatedBy
			{
				get
				{
					System.String data = entity.ConsignmentExtraChargeCreatedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeCreatedBy = null;
					else				
						entity.ConsignmentExtraChargeCreatedBy = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentExtraChargeReplicateStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentExtraChargeReplicateStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed as Int32, so "3000000000" throws OverflowException and empty input
					// clears the column.
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeReplicateStatus = null;
					else				
						entity.ConsignmentExtraChargeReplicateStatus = System.Convert.ToInt32(value);
				}
			}
				
			public System.String ConsignmentExtraPickupRelated
			{
				get
				{
					System.Boolean? data = entity.ConsignmentExtraPickupRelated;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "false" in any letter case. Text such as
					// "1" or "yes" throws FormatException.
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraPickupRelated = null;
					else				
						entity.ConsignmentExtraPickupRelated = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ConsignmentExtraChargeIdImportRule
			{
				get
				{
					System.Int64? data = entity.ConsignmentExtraChargeIdImportRule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeIdImportRule = null;
					else				
						entity.ConsignmentExtraChargeIdImportRule = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentExtraChargeApiImportTag
			{
				get
				{
					System.String data = entity.ConsignmentExtraChargeApiImportTag;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeApiImportTag = null;
					else				
						entity.ConsignmentExtraChargeApiImportTag = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentExtraChargeCreatedInWeb
			{
				get
				{
					System.Boolean? data = entity.ConsignmentExtraChargeCreatedInWeb;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeCreatedInWeb = null;
					else				
						entity.ConsignmentExtraChargeCreatedInWeb = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ConsignmentExtraChargePriceCheck
			{
				get
				{
					System.Boolean? data = entity.ConsignmentExtraChargePriceCheck;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargePriceCheck = null;
					else				
						entity.ConsignmentExtraChargePriceCheck = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ConsignmentExtraChargeAgentIdClient
			{
				get
				{
					System.Int64? data = entity.ConsignmentExtraChargeAgentIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeAgentIdClient = null;
					else				
						entity.ConsignmentExtraChargeAgentIdClient = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentExtraChargeAgentPriceCheck
			{
				get
				{
					System.Boolean? data = entity.ConsignmentExtraChargeAgentPriceCheck;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeAgentPriceCheck = null;
					else				
						entity.ConsignmentExtraChargeAgentPriceCheck = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String CustomerIdPriceDetail
			{
				get
				{
					System.Int64? data = entity.CustomerIdPriceDetail;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerIdPriceDetail = null;
					else				
						entity.CustomerIdPriceDetail = System.Convert.ToInt64(value);
				}
			}
				
			public System.String AgentIdPriceDetail
			{
				get
				{
					System.Int64? data = entity.AgentIdPriceDetail;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AgentIdPriceDetail = null;
					else				
						entity.AgentIdPriceDetail = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdQuote
			{
				get
				{
					System.Int64? data = entity.IdQuote;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdQuote = null;
					else				
						entity.IdQuote = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentExtraChargeApprovalRequired
			{
				get
				{
					System.Boolean? data = entity.ConsignmentExtraChargeApprovalRequired;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeApprovalRequired = null;
					else				
						entity.ConsignmentExtraChargeApprovalRequired = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ConsignmentExtraChargeApprovalByIdUser
			{
				get
				{
					System.Int64? data = entity.ConsignmentExtraChargeApprovalByIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeApprovalByIdUser = null;
					else				
						entity.ConsignmentExtraChargeApprovalByIdUser = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentExtraChargeApprovalDateTime
			{
				get
				{
					System.DateTime? data = entity.ConsignmentExtraChargeApprovalDateTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the approval time to null. Other text is parsed and then
					// clamped by the entity setter.
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeApprovalDateTime = null;
					else				
						entity.ConsignmentExtraChargeApprovalDateTime = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ConsignmentExtraChargeApprovalNotes
			{
				get
				{
					System.String data = entity.ConsignmentExtraChargeApprovalNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeApprovalNotes = null;
					else				
						entity.ConsignmentExtraChargeApprovalNotes = System.Convert.ToString(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else				
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentExtraChargeLockCustomerPrice
			{
				get
				{
					System.Boolean? data = entity.ConsignmentExtraChargeLockCustomerPrice;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeLockCustomerPrice = null;
					else				
						entity.ConsignmentExtraChargeLockCustomerPrice = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ConsignmentExtraChargeLockAgentPrice
			{
				get
				{
					System.Boolean? data = entity.ConsignmentExtraChargeLockAgentPrice;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeLockAgentPrice = null;
					else				
						entity.ConsignmentExtraChargeLockAgentPrice = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ConsignmentExtraChargeMergeName
			{
				get
				{
					System.String data = entity.ConsignmentExtraChargeMergeName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentExtraChargeMergeName = null;
					else				
						entity.ConsignmentExtraChargeMergeName = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// Set once by the constructor and never replaced, so each view stays bound to one
			/// entity.
			/// </summary>
			private esConsignmentExtraCharge entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Every query this entity runs, whether passed to Load or built by Query, goes through
		/// here before use.
		/// </summary>
		protected void InitQuery(ConsignmentExtraChargeQuery query)
		{
			// Replaces any load delegate already on the query with this entity's OnQueryLoaded.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A query that already has a connection keeps it. Only a query without one borrows the
			// entity's connection.
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;				
		}
		
		public bool Load(ConsignmentExtraChargeQuery query)
		{
			DateTime queryStart , queryEnd;
			// The logged span starts before InitQuery, so it covers the setup as well as the
			// database load.
			queryStart = DateTime.UtcNow;
			
			// The field is set first because this.Query returns it. The load and the LastQuery
			// logged both come from the caller's query, and later Query calls keep returning it.
			this.query = query;
			
			InitQuery(this.query);
			
			bool retVal = this.Query.Load();
			
			queryEnd = DateTime.UtcNow;
			// Logs a count of 1 and the query text from LastQuery. It runs only after a load that
			// returns, so a load that throws is not logged.
			ConsignmentExtraCharge.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}
		
		#endregion
		
		#region Query Properties
		/// <summary>
		/// Backing field for Query. It is built lazily, or replaced by Load with the caller's
		/// query.
		/// </summary>
		ConsignmentExtraChargeQuery query;
		
		/// <summary>
		/// Returns an instance of ConsignmentExtraChargeQuery which
		/// will allow you to query for an Entity Collection
		/// </summary>
		public ConsignmentExtraChargeQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ConsignmentExtraChargeQuery();
					// The entity's connection name is copied only when this query is created.
					// Later changes to the entity's connection, such as from ForceDataBaseGroup,
					// do not reach it.
					query.es2.Connection.Name = base.es.Connection.Name;
					
					InitQuery(query);
				}
				
				return query;
			}
		}
		
		#endregion
		
		#region Metadata
		
		protected override IMetadata Meta
		{
			// Each access asks ConsignmentExtraChargeMetadata.Meta() again. SetProperty's name
			// check, every truncating setter and GetColumnLength all depend on it.
			get { return ConsignmentExtraChargeMetadata.Meta(); }
		}
		
		#endregion
		
		#region Public Methods
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name, not column name. It returns 0 for names missing from the
			// metadata, the same value the string setters treat as no limit, so callers cannot
			// tell an unknown name from an unlimited column.
			EntitySpaces.Interfaces.esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
				return (int)column.CharacterMaxLength;
			else
				return 0;
		}	
					
		#endregion	
	}
}
