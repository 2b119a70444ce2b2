/*
 * Maps one row of the ExtraChargeType table onto typed properties, loads that row by its Int64
 * key, and gives string-typed access to each property through the nested esStrings wrapper. Each
 * typed property reads and writes its column through the EntitySpaces base accessors and raises a
 * change notification only when the base setter returns true; string columns are cut to the
 * metadata length on write and read back as empty instead of null. A load by key runs either a
 * fresh dynamic query or a stored procedure, and Load caches the query, attaches the entity's
 * connection when the query has none, then logs the elapsed time. The connection name comes from
 * SessionData using forceDatabaseGroup, so ForceDataBaseGroup has to run before a load for another
 * group to apply. SetProperty sends strings and nulls through esStrings, which parses them with
 * System.Convert, and sends typed values straight to the properties.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ExtraChargeType' table
	/// </summary>

	[Serializable]
	abstract public class esExtraChargeType : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// The connection name is resolved here while forceDatabaseGroup still holds its default of
		/// zero, because no initializer or earlier statement sets it; the last two arguments pass
		/// the table name and the calling member's name to the lookup.
		/// </summary>
		public esExtraChargeType()
		{
	
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExtraChargeType", "Constructor");
					
		}
	
		/// <summary>
		/// Stores the group and resolves the connection name again, so loads made after this call
		/// use the new name. A Query created before this call keeps the name it copied when it was
		/// built and is not updated here.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
            forceDatabaseGroup = databaseGroupEnumVal;

			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExtraChargeType", "ForceDataBaseGroup");

		}

        /// <summary>
        /// Database group handed to the connection-name lookup and to each primary-key query. Being
        /// internal, other code in the assembly can assign it directly, which changes the group for
        /// the next primary-key query but does not refresh the entity's connection name the way
        /// ForceDataBaseGroup does.
        /// </summary>
        internal int forceDatabaseGroup;

		/// <summary>
		/// Reads the raw value through the base class and returns whatever
		/// GlobalMetadata.GetColumnCheck makes of that value for the given column name.
		/// </summary>
		public object GetColumn(string columnName)
        {
           return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName),columnName);
        }
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the access type of the entity's current connection and returns
		/// that path's bool result unchanged.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idExtraChargeTypes)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExtraChargeTypes);
			else
				return LoadByPrimaryKeyStoredProcedure(idExtraChargeTypes);
		}
		
		/// <summary>
		/// Same dispatch, but the caller chooses the access type, so a connection set up for stored
		/// procedures can still load with dynamic SQL, and the reverse. Any value other than
		/// DynamicSQL takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idExtraChargeTypes)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExtraChargeTypes);
			else
				return LoadByPrimaryKeyStoredProcedure(idExtraChargeTypes);
		}

        /// <summary>
        /// Builds a new query for the given key instead of reusing the cached one, so filters
        /// placed earlier on Query are not carried into this load.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(System.Int64 idExtraChargeTypes)
		{
			ExtraChargeTypeQuery query = new ExtraChargeTypeQuery();
            // The query gets the entity's group first, so its own connection name is resolved for
            // the same group as the entity.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            // ReadWriteDb runs before the name is copied on the next line, so whatever connection
            // setting it gives the query is the one the entity then takes over.
            query.ReadWriteDb();
			// The entity adopts the query's connection name, and later work on this entity uses
			// that name until something resets it.
			base.es.Connection.Name=query.es2.Connection.Name;
			// Equality on the key column is the only filter, so only rows with this
			// IdExtraChargeTypes are requested.
			query.Where(query.IdExtraChargeTypes.Equal(idExtraChargeTypes));
			// Load stores this query as the cached one, so after this call the Query property
			// returns this filtered query.
			return Load(query);
		}
		
		/// <summary>
		/// Loads through the stored procedure named by es.spLoadByPrimaryKey, sending the key as
		/// its single parameter; no query object is built or cached on this path.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idExtraChargeTypes)
		{
			esParameters parms = new esParameters();
			// Only the key is sent, under the parameter name IdExtraChargeTypes.
			parms.Add("IdExtraChargeTypes",idExtraChargeTypes);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region SetProperties
	
		/// <summary>
		/// Applies each key through SetProperty in the dictionary's enumeration order, so an
		/// unknown name throws part way through and leaves the properties set before it already
		/// changed. The foreach casts each key to string, so a non-string key throws
		/// InvalidCastException.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets one property by name. A name found in the property metadata is routed by the
		/// runtime type of the value; any other name falls back to SetColumn when the entity holds
		/// such a column, and throws otherwise.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Nulls and strings go through the esStrings wrapper, which parses them with
				// System.Convert. For example IdClient with "42" stores 42, and IdClient with null
				// or an empty string stores null, while a null or empty value for
				// IdExtraChargeTypes leaves the key as it was because that wrapper setter ignores
				// empty input.
				if (value == null || value is System.String)
				{
					// Each property declared in this class has a case here, so text can reach any
					// of them; a malformed number, date or boolean throws the FormatException
					// raised by System.Convert.
					switch (name)
					{
						case "IdExtraChargeTypes": this.str.IdExtraChargeTypes = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ExtraChargeName": this.str.ExtraChargeName = (string)value; break;
						case "ExtraChargeUnitsRequired": this.str.ExtraChargeUnitsRequired = (string)value; break;
						case "ExtraChargeDriverNotesRequired": this.str.ExtraChargeDriverNotesRequired = (string)value; break;
						case "ExtraChargeTypeEnabled": this.str.ExtraChargeTypeEnabled = (string)value; break;
						case "ExtraChargeCrc": this.str.ExtraChargeCrc = (string)value; break;
						case "ExtraChargeCreatedDate": this.str.ExtraChargeCreatedDate = (string)value; break;
						case "ExtraChargeUsageType": this.str.ExtraChargeUsageType = (string)value; break;
						case "ExtraChargeCreatedIdUser": this.str.ExtraChargeCreatedIdUser = (string)value; break;
						case "ExtraChargeDefaultShowCustomer": this.str.ExtraChargeDefaultShowCustomer = (string)value; break;
						case "ExtraChargeAutoAddLogic": this.str.ExtraChargeAutoAddLogic = (string)value; break;
						case "ExtraChargeSingleUsage": this.str.ExtraChargeSingleUsage = (string)value; break;
						case "ExtraChargeDefaultCustomerRate": this.str.ExtraChargeDefaultCustomerRate = (string)value; break;
						case "ExtraChargeDefaultAgentRate": this.str.ExtraChargeDefaultAgentRate = (string)value; break;
						case "ExtraChargeDefaultCustomerRatePercent": this.str.ExtraChargeDefaultCustomerRatePercent = (string)value; break;
						case "ExtraChargeDefaultAgentRatePercent": this.str.ExtraChargeDefaultAgentRatePercent = (string)value; break;
						case "ExtraChargeRequiresApproval": this.str.ExtraChargeRequiresApproval = (string)value; break;
						case "ExtraChargeAutoAddToCustomerOnly": this.str.ExtraChargeAutoAddToCustomerOnly = (string)value; break;
						case "ExtraChargeExcludeFromAllLevies": this.str.ExtraChargeExcludeFromAllLevies = (string)value; break;
						case "ExtraChargeShowPriceCheck": this.str.ExtraChargeShowPriceCheck = (string)value; break;
						case "ExtraChargeAutoAddSpecialInst": this.str.ExtraChargeAutoAddSpecialInst = (string)value; break;
						case "ExtraChargeTypeIsFlatRate": this.str.ExtraChargeTypeIsFlatRate = (string)value; break;
						case "ExtraChargeTypeAka": this.str.ExtraChargeTypeAka = (string)value; break;
						case "ExtraChargeForceIdRate": this.str.ExtraChargeForceIdRate = (string)value; break;
						case "ExtraChargeMemo": this.str.ExtraChargeMemo = (string)value; break;
						case "ExtraChargePhotoRequired": this.str.ExtraChargePhotoRequired = (string)value; break;
						case "ExtraChargeDisableAtl": this.str.ExtraChargeDisableAtl = (string)value; break;
						case "ExtraChargeHideWidget": this.str.ExtraChargeHideWidget = (string)value; break;
						case "ExtraChargeHidePortal": this.str.ExtraChargeHidePortal = (string)value; break;
						case "ExtraChargeDefaultCustomerMinCharge": this.str.ExtraChargeDefaultCustomerMinCharge = (string)value; break;
						case "ExtraChargeDefaultAgentMinCharge": this.str.ExtraChargeDefaultAgentMinCharge = (string)value; break;
						case "ExtraChargeShowFutilePickup": this.str.ExtraChargeShowFutilePickup = (string)value; break;
						case "ExtraChargeExcludeShadowMargin": this.str.ExtraChargeExcludeShadowMargin = (string)value; break;
						case "ExtraChargeExcludeServiceLevels": this.str.ExtraChargeExcludeServiceLevels = (string)value; break;
						case "ExtraChargeExcludeCustomerDataFilterTags": this.str.ExtraChargeExcludeCustomerDataFilterTags = (string)value; break;
						case "ExtraChargeExcludeServiceLevelsWidget": this.str.ExtraChargeExcludeServiceLevelsWidget = (string)value; break;
						case "ExtraChargePublicHelpText": this.str.ExtraChargePublicHelpText = (string)value; break;
						case "ExtraChargeAllowMergeWithParent": this.str.ExtraChargeAllowMergeWithParent = (string)value; break;
						case "ExtraChargeMobileDisplayType": this.str.ExtraChargeMobileDisplayType = (string)value; break;
						case "ExtraChargeHideFromAllCustomer": this.str.ExtraChargeHideFromAllCustomer = (string)value; break;
						case "ExtraChargeIgnoreDriverQty": this.str.ExtraChargeIgnoreDriverQty = (string)value; break;
						case "ExtraChargeOverrideRelPublicTracking": this.str.ExtraChargeOverrideRelPublicTracking = (string)value; break;
					}
				}
				else
				{
					// Typed values cover only the non-string columns, so a non-string value for a
					// string column such as ExtraChargeName or ExtraChargeCrc matches no case and
					// changes nothing.
					switch (name)
					{
						// Each case assigns only when the boxed type matches the column type
						// exactly: an Int32 boxed for this Int64 key leaves the value unchanged,
						// and the notification below is raised either way.
						case "IdExtraChargeTypes":
							if (value is System.Int64)
								this.IdExtraChargeTypes = (System.Int64)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.IdExtraChargeTypes);
							break;
						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.IdClient);
							break;
						// Boolean columns accept only a boxed bool; an integer 1 or 0 matches
						// nothing and is not converted.
						case "ExtraChargeUnitsRequired":
							if (value is System.Boolean)
								this.ExtraChargeUnitsRequired = (System.Boolean)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeUnitsRequired);
							break;
						case "ExtraChargeDriverNotesRequired":
							if (value is System.Boolean)
								this.ExtraChargeDriverNotesRequired = (System.Boolean)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDriverNotesRequired);
							break;
						case "ExtraChargeTypeEnabled":
							if (value is System.Boolean)
								this.ExtraChargeTypeEnabled = (System.Boolean)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeTypeEnabled);
							break;
						// DateTime values pass through the property setter, which raises dates
						// earlier than the SQL Server datetime minimum up to that minimum.
						case "ExtraChargeCreatedDate":
							if (value is System.DateTime)
								this.ExtraChargeCreatedDate = (System.DateTime)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeCreatedDate);
							break;
						// Int32 columns take only a boxed Int32, so a boxed Int64 or short for
						// ExtraChargeUsageType is skipped.
						case "ExtraChargeUsageType":
							if (value is System.Int32)
								this.ExtraChargeUsageType = (System.Int32?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeUsageType);
							break;
						// Like the key and IdClient, ExtraChargeCreatedIdUser takes only a boxed
						// Int64.
						case "ExtraChargeCreatedIdUser":
							if (value is System.Int64)
								this.ExtraChargeCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeCreatedIdUser);
							break;
						case "ExtraChargeDefaultShowCustomer":
							if (value is System.Boolean)
								this.ExtraChargeDefaultShowCustomer = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultShowCustomer);
							break;
						case "ExtraChargeSingleUsage":
							if (value is System.Boolean)
								this.ExtraChargeSingleUsage = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeSingleUsage);
							break;
						// Decimal columns take only a boxed decimal, so a double such as 1.5 is
						// skipped rather than converted.
						case "ExtraChargeDefaultCustomerRate":
							if (value is System.Decimal)
								this.ExtraChargeDefaultCustomerRate = (System.Decimal?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultCustomerRate);
							break;
						case "ExtraChargeDefaultAgentRate":
							if (value is System.Decimal)
								this.ExtraChargeDefaultAgentRate = (System.Decimal?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultAgentRate);
							break;
						case "ExtraChargeDefaultCustomerRatePercent":
							if (value is System.Decimal)
								this.ExtraChargeDefaultCustomerRatePercent = (System.Decimal?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultCustomerRatePercent);
							break;
						case "ExtraChargeDefaultAgentRatePercent":
							if (value is System.Decimal)
								this.ExtraChargeDefaultAgentRatePercent = (System.Decimal?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultAgentRatePercent);
							break;
						case "ExtraChargeRequiresApproval":
							if (value is System.Boolean)
								this.ExtraChargeRequiresApproval = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeRequiresApproval);
							break;
						case "ExtraChargeAutoAddToCustomerOnly":
							if (value is System.Boolean)
								this.ExtraChargeAutoAddToCustomerOnly = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeAutoAddToCustomerOnly);
							break;
						case "ExtraChargeExcludeFromAllLevies":
							if (value is System.Boolean)
								this.ExtraChargeExcludeFromAllLevies = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeExcludeFromAllLevies);
							break;
						case "ExtraChargeShowPriceCheck":
							if (value is System.Boolean)
								this.ExtraChargeShowPriceCheck = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeShowPriceCheck);
							break;
						case "ExtraChargeAutoAddSpecialInst":
							if (value is System.Boolean)
								this.ExtraChargeAutoAddSpecialInst = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeAutoAddSpecialInst);
							break;
						case "ExtraChargeTypeIsFlatRate":
							if (value is System.Boolean)
								this.ExtraChargeTypeIsFlatRate = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeTypeIsFlatRate);
							break;
						// ExtraChargeForceIdRate is Int64 like the key columns, so a boxed Int32
						// does not set it.
						case "ExtraChargeForceIdRate":
							if (value is System.Int64)
								this.ExtraChargeForceIdRate = (System.Int64?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeForceIdRate);
							break;
						case "ExtraChargePhotoRequired":
							if (value is System.Boolean)
								this.ExtraChargePhotoRequired = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargePhotoRequired);
							break;
						case "ExtraChargeDisableAtl":
							if (value is System.Boolean)
								this.ExtraChargeDisableAtl = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDisableAtl);
							break;
						case "ExtraChargeHideWidget":
							if (value is System.Boolean)
								this.ExtraChargeHideWidget = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeHideWidget);
							break;
						case "ExtraChargeHidePortal":
							if (value is System.Boolean)
								this.ExtraChargeHidePortal = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeHidePortal);
							break;
						// Minimum charges are decimals like the rates above, with the same
						// exact-type rule.
						case "ExtraChargeDefaultCustomerMinCharge":
							if (value is System.Decimal)
								this.ExtraChargeDefaultCustomerMinCharge = (System.Decimal?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultCustomerMinCharge);
							break;
						case "ExtraChargeDefaultAgentMinCharge":
							if (value is System.Decimal)
								this.ExtraChargeDefaultAgentMinCharge = (System.Decimal?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultAgentMinCharge);
							break;
						case "ExtraChargeShowFutilePickup":
							if (value is System.Boolean)
								this.ExtraChargeShowFutilePickup = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeShowFutilePickup);
							break;
						case "ExtraChargeExcludeShadowMargin":
							if (value is System.Boolean)
								this.ExtraChargeExcludeShadowMargin = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeExcludeShadowMargin);
							break;
						case "ExtraChargeAllowMergeWithParent":
							if (value is System.Boolean)
								this.ExtraChargeAllowMergeWithParent = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeAllowMergeWithParent);
							break;
						// ExtraChargeMobileDisplayType takes a boxed Int32, the same as
						// ExtraChargeUsageType.
						case "ExtraChargeMobileDisplayType":
							if (value is System.Int32)
								this.ExtraChargeMobileDisplayType = (System.Int32?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeMobileDisplayType);
							break;
						case "ExtraChargeHideFromAllCustomer":
							if (value is System.Boolean)
								this.ExtraChargeHideFromAllCustomer = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeHideFromAllCustomer);
							break;
						case "ExtraChargeIgnoreDriverQty":
							if (value is System.Boolean)
								this.ExtraChargeIgnoreDriverQty = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeIgnoreDriverQty);
							break;
						case "ExtraChargeOverrideRelPublicTracking":
							if (value is System.Boolean)
								this.ExtraChargeOverrideRelPublicTracking = (System.Boolean?)value;
							OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeOverrideRelPublicTracking);
							break;
					}
				}
			}
			else 
			if (this.ContainsColumn(name))
			{
				// Names absent from the property metadata but present as entity columns are stored
				// through SetColumn, bypassing the typed properties, their type checks and the
				// string truncation.
				this.SetColumn(name, value);
			}
			else
			{
				// Any other name throws a plain Exception naming the property; values assigned
				// earlier in a SetProperties loop stay assigned.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			
		}
		#endregion

		/// <summary>
		/// Maps to ExtraChargeType.IdExtraChargeTypes
		/// </summary>
		virtual public System.Int64 IdExtraChargeTypes
		{
			// The key is non-nullable here: calling .Value on the base getter throws
			// InvalidOperationException when the column holds no value.
			get
			{
				return base.GetSystemInt64(ExtraChargeTypeMetadata.ColumnNames.IdExtraChargeTypes).Value;
			}
			
			// OnPropertyChanged runs only when the base setter returns true; every typed setter in
			// this class follows this pattern.
			set
			{
				if(base.SetSystemInt64(ExtraChargeTypeMetadata.ColumnNames.IdExtraChargeTypes, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.IdExtraChargeTypes);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			// Nullable, so an empty column reads as null instead of throwing.
			get
			{
				return base.GetSystemInt64(ExtraChargeTypeMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ExtraChargeTypeMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.IdClient);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeName
		/// </summary>
		virtual public System.String ExtraChargeName
		{
			// A null column reads as an empty string, so this property cannot tell null from
			// empty, and ExtraChargeName has no IsNull helper to do it.
			get
			{
				System.String data = base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeName);
				if (data == null)
					data = System.String.Empty;
				return data;
			}
			
			// Truncates before storing: with a column length of 50, a 60-character value is stored
			// as its first 50 characters, and the base change check compares the truncated text. A
			// missing column entry, or a length of zero or less, skips truncation.
			set
			{
				// The lookup is by property name, the same key GetColumnLength uses.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeName);
				if(colmeta != null)
				{
					// The length is read on every write, so the metadata in force at assignment
					// time decides the cut-off.
					int maxLengthInDB = (int)colmeta.CharacterMaxLength;
					if(value != null && maxLengthInDB > 0 && value.Length > maxLengthInDB)
						value = value.Substring(0, maxLengthInDB);
				}
				if(base.SetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeName, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeName);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeUnitsRequired
		/// </summary>
		virtual public System.Boolean ExtraChargeUnitsRequired
		{
			// Non-nullable bool: a null column throws InvalidOperationException from .Value
			// instead of reading as false.
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeUnitsRequired).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeUnitsRequired, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeUnitsRequired);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeDriverNotesRequired
		/// </summary>
		virtual public System.Boolean ExtraChargeDriverNotesRequired
		{
			// Same non-nullable read as ExtraChargeUnitsRequired, throwing on a null column.
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDriverNotesRequired).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDriverNotesRequired, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDriverNotesRequired);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeTypeEnabled
		/// </summary>
		virtual public System.Boolean ExtraChargeTypeEnabled
		{
			// Also non-nullable; the esStrings wrapper can only set it from non-empty text, never
			// clear it.
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeEnabled).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeEnabled, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeTypeEnabled);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeCrc
		/// </summary>
		virtual public System.String ExtraChargeCrc
		{
			// Returns empty for a null column; ExtraChargeCrcIsNull and
			// ExtraChargeCrcOrDefaultValue read the raw value to tell the two apart.
			get
			{
				System.String data = base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCrc);
				if (data == null)
					data = System.String.Empty;
				return data;
			}
			
			// Same truncation as ExtraChargeName, using this column's own length from the
			// metadata.
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeCrc);
				if(colmeta != null)
				{
					int maxLengthInDB = (int)colmeta.CharacterMaxLength;
					if(value != null && maxLengthInDB > 0 && value.Length > maxLengthInDB)
						value = value.Substring(0, maxLengthInDB);
				}
				if(base.SetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCrc, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeCrc);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeCreatedDate
		/// </summary>
		virtual public System.DateTime ExtraChargeCreatedDate
		{
			// A stored SQL Server minimum datetime reads back as DateTime.MinValue, undoing the
			// clamp in the setter: assigning DateTime.MinValue stores the SQL minimum, and reading
			// returns DateTime.MinValue again. A null column throws from .Value.
			get
			{
				System.DateTime data = base.GetSystemDateTime(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCreatedDate).Value;
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = DateTime.MinValue;
				}
				return data;
			}
			
			// Values earlier than the smallest SQL Server datetime are raised to it, so
			// DateTime.MinValue or default(DateTime) can be assigned without an out-of-range value
			// reaching the column; later dates are stored as given.
			set
			{
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCreatedDate, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeCreatedDate);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeUsageType
		/// </summary>
		virtual public System.Int32? ExtraChargeUsageType
		{
			// Nullable Int32: reads null when the column is empty.
			get
			{
				return base.GetSystemInt32(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeUsageType);
			}
			
			set
			{
				if(base.SetSystemInt32(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeUsageType, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeUsageType);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeCreatedIdUser
		/// </summary>
		virtual public System.Int64? ExtraChargeCreatedIdUser
		{
			// Nullable Int64, read and written the same way as IdClient.
			get
			{
				return base.GetSystemInt64(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCreatedIdUser, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeCreatedIdUser);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeDefaultShowCustomer
		/// </summary>
		virtual public System.Boolean? ExtraChargeDefaultShowCustomer
		{
			// This flag and the other nullable flags below read null when unset, so null stays
			// distinct from false.
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultShowCustomer);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultShowCustomer, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultShowCustomer);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeAutoAddLogic
		/// </summary>
		virtual public System.String ExtraChargeAutoAddLogic
		{
			// Null reads as empty; use ExtraChargeAutoAddLogicIsNull to tell the two apart.
			get
			{
				System.String data = base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddLogic);
				if (data == null)
					data = System.String.Empty;
				return data;
			}
			
			// Cut to the column length like the other string setters; a null value is stored as
			// null without truncation.
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeAutoAddLogic);
				if(colmeta != null)
				{
					int maxLengthInDB = (int)colmeta.CharacterMaxLength;
					if(value != null && maxLengthInDB > 0 && value.Length > maxLengthInDB)
						value = value.Substring(0, maxLengthInDB);
				}
				if(base.SetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddLogic, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeAutoAddLogic);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeSingleUsage
		/// </summary>
		virtual public System.Boolean? ExtraChargeSingleUsage
		{
			get
			{
				// Nullable flag; the esStrings wrapper clears it to null on empty text.
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeSingleUsage);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeSingleUsage, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeSingleUsage);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeDefaultCustomerRate
		/// </summary>
		virtual public System.Decimal? ExtraChargeDefaultCustomerRate
		{
			get
			{
				// Returned as stored; no rounding or range check is applied in this class.
				return base.GetSystemDecimal(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultCustomerRate);
			}
			
			set
			{
				if(base.SetSystemDecimal(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultCustomerRate, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultCustomerRate);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeDefaultAgentRate
		/// </summary>
		virtual public System.Decimal? ExtraChargeDefaultAgentRate
		{
			get
			{
				return base.GetSystemDecimal(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultAgentRate);
			}
			
			set
			{
				// Same nullable decimal access as the customer rate, on its own column.
				if(base.SetSystemDecimal(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultAgentRate, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultAgentRate);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeDefaultCustomerRatePercent
		/// </summary>
		virtual public System.Decimal? ExtraChargeDefaultCustomerRatePercent
		{
			get
			{
				// Stored as a plain decimal; this class neither scales nor checks the value.
				return base.GetSystemDecimal(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultCustomerRatePercent);
			}
			
			set
			{
				if(base.SetSystemDecimal(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultCustomerRatePercent, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultCustomerRatePercent);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeDefaultAgentRatePercent
		/// </summary>
		virtual public System.Decimal? ExtraChargeDefaultAgentRatePercent
		{
			get
			{
				return base.GetSystemDecimal(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultAgentRatePercent);
			}
			
			set
			{
				// Same unscaled decimal handling as the customer percentage.
				if(base.SetSystemDecimal(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultAgentRatePercent, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultAgentRatePercent);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeRequiresApproval
		/// </summary>
		virtual public System.Boolean? ExtraChargeRequiresApproval
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeRequiresApproval);
			}
			
			set
			{
				// Nullable flag with the same null-versus-false distinction as the other optional
				// flags.
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeRequiresApproval, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeRequiresApproval);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeAutoAddToCustomerOnly
		/// </summary>
		virtual public System.Boolean? ExtraChargeAutoAddToCustomerOnly
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddToCustomerOnly);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddToCustomerOnly, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeAutoAddToCustomerOnly);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeExcludeFromAllLevies
		/// </summary>
		virtual public System.Boolean? ExtraChargeExcludeFromAllLevies
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeFromAllLevies);
			}
			
			set
			{
				// Nullable flag; assigning null through the typed setter is passed to the base
				// setter like any other value.
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeFromAllLevies, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeExcludeFromAllLevies);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeShowPriceCheck
		/// </summary>
		virtual public System.Boolean? ExtraChargeShowPriceCheck
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeShowPriceCheck);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeShowPriceCheck, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeShowPriceCheck);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeAutoAddSpecialInst
		/// </summary>
		virtual public System.Boolean? ExtraChargeAutoAddSpecialInst
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddSpecialInst);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddSpecialInst, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeAutoAddSpecialInst);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeTypeIsFlatRate
		/// </summary>
		virtual public System.Boolean? ExtraChargeTypeIsFlatRate
		{
			get
			{
				// Nullable flag read straight from the column with no default applied.
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeIsFlatRate);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeIsFlatRate, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeTypeIsFlatRate);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeTypeAka
		/// </summary>
		virtual public System.String ExtraChargeTypeAka
		{
			// Null reads as empty; ExtraChargeTypeAkaIsNull reports the raw null.
			get
			{
				System.String data = base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeAka);
				if (data == null)
					data = System.String.Empty;
				return data;
			}
			
			// Truncated to this column's metadata length before the change check.
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeTypeAka);
				if(colmeta != null)
				{
					int maxLengthInDB = (int)colmeta.CharacterMaxLength;
					if(value != null && maxLengthInDB > 0 && value.Length > maxLengthInDB)
						value = value.Substring(0, maxLengthInDB);
				}
				if(base.SetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeAka, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeTypeAka);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeForceIdRate
		/// </summary>
		virtual public System.Int64? ExtraChargeForceIdRate
		{
			// Nullable Int64; reads null when no value is set.
			get
			{
				return base.GetSystemInt64(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeForceIdRate);
			}
			
			set
			{
				if(base.SetSystemInt64(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeForceIdRate, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeForceIdRate);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeMemo
		/// </summary>
		virtual public System.String ExtraChargeMemo
		{
			get
			{
				// Null reads as empty; ExtraChargeMemoIsNull and ExtraChargeMemoOrDefaultValue see
				// the raw value.
				System.String data = base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeMemo);
				if (data == null)
					data = System.String.Empty;
				return data;
			}
			
			// Long memo text is cut to the column length before storing, so anything past the
			// limit is dropped without an error.
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeMemo);
				if(colmeta != null)
				{
					int maxLengthInDB = (int)colmeta.CharacterMaxLength;
					if(value != null && maxLengthInDB > 0 && value.Length > maxLengthInDB)
						value = value.Substring(0, maxLengthInDB);
				}
				if(base.SetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeMemo, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeMemo);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargePhotoRequired
		/// </summary>
		virtual public System.Boolean? ExtraChargePhotoRequired
		{
			get
			{
				// Nullable flag, handled like the other optional flags.
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargePhotoRequired);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargePhotoRequired, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargePhotoRequired);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeDisableAtl
		/// </summary>
		virtual public System.Boolean? ExtraChargeDisableAtl
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDisableAtl);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDisableAtl, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDisableAtl);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeHideWidget
		/// </summary>
		virtual public System.Boolean? ExtraChargeHideWidget
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeHideWidget);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeHideWidget, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeHideWidget);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeHidePortal
		/// </summary>
		virtual public System.Boolean? ExtraChargeHidePortal
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeHidePortal);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeHidePortal, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeHidePortal);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeDefaultCustomerMinCharge
		/// </summary>
		virtual public System.Decimal? ExtraChargeDefaultCustomerMinCharge
		{
			get
			{
				// Nullable decimal with no range check, so a negative minimum is stored as given.
				return base.GetSystemDecimal(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultCustomerMinCharge);
			}
			
			set
			{
				if(base.SetSystemDecimal(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultCustomerMinCharge, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultCustomerMinCharge);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeDefaultAgentMinCharge
		/// </summary>
		virtual public System.Decimal? ExtraChargeDefaultAgentMinCharge
		{
			get
			{
				return base.GetSystemDecimal(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultAgentMinCharge);
			}
			
			set
			{
				// Same unchecked decimal handling as the customer minimum charge.
				if(base.SetSystemDecimal(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeDefaultAgentMinCharge, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeDefaultAgentMinCharge);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeShowFutilePickup
		/// </summary>
		virtual public System.Boolean? ExtraChargeShowFutilePickup
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeShowFutilePickup);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeShowFutilePickup, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeShowFutilePickup);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeExcludeShadowMargin
		/// </summary>
		virtual public System.Boolean? ExtraChargeExcludeShadowMargin
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeShadowMargin);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeShadowMargin, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeExcludeShadowMargin);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeExcludeServiceLevels
		/// </summary>
		virtual public System.String ExtraChargeExcludeServiceLevels
		{
			get
			{
				// Null reads as empty; ExtraChargeExcludeServiceLevelsIsNull reports the raw null.
				System.String data = base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeServiceLevels);
				if (data == null)
					data = System.String.Empty;
				return data;
			}
			
			// Truncated to the column length; text past the limit is dropped without an error.
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeExcludeServiceLevels);
				if(colmeta != null)
				{
					int maxLengthInDB = (int)colmeta.CharacterMaxLength;
					if(value != null && maxLengthInDB > 0 && value.Length > maxLengthInDB)
						value = value.Substring(0, maxLengthInDB);
				}
				if(base.SetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeServiceLevels, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeExcludeServiceLevels);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeExcludeCustomerDataFilterTags
		/// </summary>
		virtual public System.String ExtraChargeExcludeCustomerDataFilterTags
		{
			get
			{
				// Null reads as empty; the matching IsNull and OrDefaultValue members see the raw
				// value.
				System.String data = base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeCustomerDataFilterTags);
				if (data == null)
					data = System.String.Empty;
				return data;
			}
			
			// Same truncation rule as the other string setters, using this column's own length.
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeExcludeCustomerDataFilterTags);
				if(colmeta != null)
				{
					int maxLengthInDB = (int)colmeta.CharacterMaxLength;
					if(value != null && maxLengthInDB > 0 && value.Length > maxLengthInDB)
						value = value.Substring(0, maxLengthInDB);
				}
				if(base.SetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeCustomerDataFilterTags, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeExcludeCustomerDataFilterTags);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeExcludeServiceLevelsWidget
		/// </summary>
		virtual public System.String ExtraChargeExcludeServiceLevelsWidget
		{
			get
			{
				// Null reads as empty string, like every string property here.
				System.String data = base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeServiceLevelsWidget);
				if (data == null)
					data = System.String.Empty;
				return data;
			}
			
			// Cut to the metadata length before the base change check.
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeExcludeServiceLevelsWidget);
				if(colmeta != null)
				{
					int maxLengthInDB = (int)colmeta.CharacterMaxLength;
					if(value != null && maxLengthInDB > 0 && value.Length > maxLengthInDB)
						value = value.Substring(0, maxLengthInDB);
				}
				if(base.SetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeServiceLevelsWidget, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeExcludeServiceLevelsWidget);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargePublicHelpText
		/// </summary>
		virtual public System.String ExtraChargePublicHelpText
		{
			get
			{
				// Null reads as empty; ExtraChargePublicHelpTextIsNull tells the cases apart.
				System.String data = base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargePublicHelpText);
				if (data == null)
					data = System.String.Empty;
				return data;
			}
			
			// Help text longer than the column length is shortened to it before storing.
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExtraChargeTypeMetadata.PropertyNames.ExtraChargePublicHelpText);
				if(colmeta != null)
				{
					int maxLengthInDB = (int)colmeta.CharacterMaxLength;
					if(value != null && maxLengthInDB > 0 && value.Length > maxLengthInDB)
						value = value.Substring(0, maxLengthInDB);
				}
				if(base.SetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargePublicHelpText, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargePublicHelpText);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeAllowMergeWithParent
		/// </summary>
		virtual public System.Boolean? ExtraChargeAllowMergeWithParent
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAllowMergeWithParent);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAllowMergeWithParent, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeAllowMergeWithParent);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeMobileDisplayType
		/// </summary>
		virtual public System.Int32? ExtraChargeMobileDisplayType
		{
			get
			{
				// Nullable Int32, handled like ExtraChargeUsageType.
				return base.GetSystemInt32(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeMobileDisplayType);
			}
			
			set
			{
				if(base.SetSystemInt32(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeMobileDisplayType, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeMobileDisplayType);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeHideFromAllCustomer
		/// </summary>
		virtual public System.Boolean? ExtraChargeHideFromAllCustomer
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeHideFromAllCustomer);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeHideFromAllCustomer, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeHideFromAllCustomer);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeIgnoreDriverQty
		/// </summary>
		virtual public System.Boolean? ExtraChargeIgnoreDriverQty
		{
			get
			{
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeIgnoreDriverQty);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeIgnoreDriverQty, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeIgnoreDriverQty);
			}
		}		
		
		/// <summary>
		/// Maps to ExtraChargeType.ExtraChargeOverrideRelPublicTracking
		/// </summary>
		virtual public System.Boolean? ExtraChargeOverrideRelPublicTracking
		{
			get
			{
				// Nullable flag; it is the last mapped property and is also the last case in both
				// SetProperty switches.
				return base.GetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeOverrideRelPublicTracking);
			}
			
			set
			{
				if(base.SetSystemBoolean(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeOverrideRelPublicTracking, value))
					OnPropertyChanged(ExtraChargeTypeMetadata.PropertyNames.ExtraChargeOverrideRelPublicTracking);
			}
		}		
		

		#region String Properties
        
		/// <summary>
		/// Hidden from property browsers by BrowsableAttribute(false). Created on first use and
		/// cached; since the backing field is not serialized, the first access after
		/// deserialization builds a new wrapper for the same entity.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// This null check is what rebuilds the wrapper after deserialization, when the
				// NonSerialized field comes back null.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

        #endregion
		
		#region String Functions

		/// <summary>
		/// Returns the current value, or the given default if the value is null.
		/// </summary>
		public virtual string ExtraChargeCrcOrDefaultValue(string defaultValue)
		{
			// Checks the raw column rather than the property, because the property turns null into
			// an empty string: a null column returns defaultValue, while a stored empty string is
			// returned as empty.
			return (base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCrc) == null)? defaultValue : this.ExtraChargeCrc;
		}

		/// <summary>
		/// If the current property value is null then true is returned.
		/// </summary>
		public virtual bool ExtraChargeCrcIsNull
		{
			// True only for a null column; a stored empty string gives false, which the
			// ExtraChargeCrc property alone cannot show.
			get { return base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeCrc) == null; }
		}

		/// <summary>
		/// Returns the current value, or the given default if the value is null.
		/// </summary>
		public virtual string ExtraChargeAutoAddLogicOrDefaultValue(string defaultValue)
		{
			// Same raw-null test as ExtraChargeCrcOrDefaultValue, applied to
			// ExtraChargeAutoAddLogic.
			return (base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddLogic) == null)? defaultValue : this.ExtraChargeAutoAddLogic;
		}

		/// <summary>
		/// If the current property value is null then true is returned.
		/// </summary>
		public virtual bool ExtraChargeAutoAddLogicIsNull
		{
			// Tests the raw value, so an empty string counts as not null.
			get { return base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeAutoAddLogic) == null; }
		}

		/// <summary>
		/// Returns the current value, or the given default if the value is null.
		/// </summary>
		public virtual string ExtraChargeTypeAkaOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue only when the raw column is null, not when it is empty.
			return (base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeAka) == null)? defaultValue : this.ExtraChargeTypeAka;
		}

		/// <summary>
		/// If the current property value is null then true is returned.
		/// </summary>
		public virtual bool ExtraChargeTypeAkaIsNull
		{
			get { return base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeTypeAka) == null; }
		}

		/// <summary>
		/// Returns the current value, or the given default if the value is null.
		/// </summary>
		public virtual string ExtraChargeMemoOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue only for a null memo; an empty memo comes back empty.
			return (base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeMemo) == null)? defaultValue : this.ExtraChargeMemo;
		}

		/// <summary>
		/// If the current property value is null then true is returned.
		/// </summary>
		public virtual bool ExtraChargeMemoIsNull
		{
			get { return base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeMemo) == null; }
		}

		/// <summary>
		/// Returns the current value, or the given default if the value is null.
		/// </summary>
		public virtual string ExtraChargeExcludeServiceLevelsOrDefaultValue(string defaultValue)
		{
			// Raw-null test as above; the default is not used for empty text.
			return (base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeServiceLevels) == null)? defaultValue : this.ExtraChargeExcludeServiceLevels;
		}

		/// <summary>
		/// If the current property value is null then true is returned.
		/// </summary>
		public virtual bool ExtraChargeExcludeServiceLevelsIsNull
		{
			get { return base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeServiceLevels) == null; }
		}

		/// <summary>
		/// Returns the current value, or the given default if the value is null.
		/// </summary>
		public virtual string ExtraChargeExcludeCustomerDataFilterTagsOrDefaultValue(string defaultValue)
		{
			// Same pattern: null gives defaultValue, anything else goes through the property
			// getter.
			return (base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeCustomerDataFilterTags) == null)? defaultValue : this.ExtraChargeExcludeCustomerDataFilterTags;
		}

		/// <summary>
		/// If the current property value is null then true is returned.
		/// </summary>
		public virtual bool ExtraChargeExcludeCustomerDataFilterTagsIsNull
		{
			get { return base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeCustomerDataFilterTags) == null; }
		}

		/// <summary>
		/// Returns the current value, or the given default if the value is null.
		/// </summary>
		public virtual string ExtraChargeExcludeServiceLevelsWidgetOrDefaultValue(string defaultValue)
		{
			// Raw-null test on ExtraChargeExcludeServiceLevelsWidget.
			return (base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeServiceLevelsWidget) == null)? defaultValue : this.ExtraChargeExcludeServiceLevelsWidget;
		}

		/// <summary>
		/// If the current property value is null then true is returned.
		/// </summary>
		public virtual bool ExtraChargeExcludeServiceLevelsWidgetIsNull
		{
			get { return base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargeExcludeServiceLevelsWidget) == null; }
		}

		/// <summary>
		/// Returns the current value, or the given default if the value is null.
		/// </summary>
		public virtual string ExtraChargePublicHelpTextOrDefaultValue(string defaultValue)
		{
			// Raw-null test on ExtraChargePublicHelpText; an empty help text is returned as empty.
			return (base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargePublicHelpText) == null)? defaultValue : this.ExtraChargePublicHelpText;
		}

		/// <summary>
		/// If the current property value is null then true is returned.
		/// </summary>
		public virtual bool ExtraChargePublicHelpTextIsNull
		{
			// True only for a null column, the last of the IsNull helpers.
			get { return base.GetSystemString(ExtraChargeTypeMetadata.ColumnNames.ExtraChargePublicHelpText) == null; }
		}

		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Prepares a query before it runs for this entity: it sets the base OnQueryLoaded member
		/// as the load callback and gives the query the entity's connection when it has none of its
		/// own.
		/// </summary>
		protected void InitQuery(ExtraChargeTypeQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
		
			// A query that already has a connection keeps it; only one without a connection takes
			// the entity's.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// Used internally by EntitySpaces.
		/// </summary>
		protected override IMetadata Meta
		{
			// Fetched from ExtraChargeTypeMetadata on each access; the property lookups in the
			// string setters, SetProperty and GetColumnLength all go through it.
			get { return ExtraChargeTypeMetadata.Meta(); }
		}
		
		
		/// <summary>
		/// Returns the Dynamic Query object used internally.
		/// </summary>
		public ExtraChargeTypeQuery Query
		{
			// Built lazily: the first access creates a query, copies the entity's current
			// connection name into it and runs InitQuery. Later calls return the same object,
			// including one stored by Load, so a connection name changed after that point is not
			// copied into it.
			get
			{
				if (this.query == null)
				{
					this.query = new ExtraChargeTypeQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Allows you to query the ExtraChargeTypeCollection for data.
		/// </summary>
		public bool Load(ExtraChargeTypeQuery query)
		{
			// The timestamps use UtcNow, so the logged duration is not shifted by daylight-saving
			// changes to local time.
			DateTime startTime = DateTime.UtcNow;
			// The passed query replaces the cached one, so Query returns it after this call.
			this.query = query;
			InitQuery(this.query);
			// Query now returns the query just stored, so this runs the caller's query, and its
			// bool result is returned unchanged.
			bool retval = this.Query.Load();
			
			DateTime endTime = DateTime.UtcNow;
			// Logged with the fixed count 1 and the text from es.LastQuery; if Load throws,
			// control leaves before this line and nothing is logged.
			ExtraChargeType.LogDatabasePerformance(startTime, endTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
            
			return retval;
		}				
		#endregion
		
		#region Properties	
		
		/// <summary>
		/// Returns the column length.
		/// </summary>
		/// <param name="columnName">Property name of the column.</param>
		/// <returns>
		/// Zero if the column is not found or has no defined length (ie. int),
		/// otherwise the defined length (ie. varchar(50) returns 50).
		/// </returns>
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, so the argument has to be a property name such as
			// ExtraChargeName.
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			
			if(colmeta != null)
			{
				// The metadata length is cast to int; string setters in this class use the same
				// value as their truncation limit.
				return (int)colmeta.CharacterMaxLength;
			}
			
			return 0;
		}		
		#endregion
		
		/// <summary>
		/// Cached query shared by the Query getter and Load; null until one of them sets it.
		/// </summary>
		private ExtraChargeTypeQuery query;
	
	    /// <summary>
	    /// Not serialized; the str getter recreates the wrapper on demand.
	    /// </summary>
	    [NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// This is a container class with string (instead of native) datatypes.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			#region Constructors
			/// <summary>
			/// Keeps a reference to the entity, so every property here reads and writes that
			/// entity's current values rather than a snapshot.
			/// </summary>
			public esStrings(esExtraChargeType entity)
			{
				this.entity = entity;
			}
			#endregion
			
			#region Properties		
			public System.String IdExtraChargeTypes
			{
				get
				{
					// Reads through the entity property, which throws when the key column holds no
					// value; otherwise the key is formatted with Int64.ToString.
					System.Int64? data = entity.IdExtraChargeTypes;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				// Null or empty input leaves the key unchanged rather than clearing it, since the
				// key property is not nullable; other text goes through Convert.ToInt64, which
				// throws FormatException for non-numeric text and OverflowException beyond the
				// Int64 range.
				set
				{
					if (!string.IsNullOrEmpty(value))
					{
						entity.IdExtraChargeTypes = System.Convert.ToInt64(value);
					}
				}
			}

			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				// Empty input clears the value: "17" stores 17, and "" stores null.
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}

			public System.String ExtraChargeName
			{
				get
				{
					System.String data = entity.ExtraChargeName;
					return data ?? System.String.Empty;
				}
				
				// Empty input stores null, which the entity getter then reads back as empty; other
				// text passes through the entity setter and its length truncation.
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeName = null;
					else
						entity.ExtraChargeName = System.Convert.ToString(value);
				}
			}

			public System.String ExtraChargeUnitsRequired
			{
				get
				{
					// Gives "True" or "False" from Boolean.ToString, which the setter accepts
					// back.
					System.Boolean? data = entity.ExtraChargeUnitsRequired;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToBoolean accepts only "True" or "False", ignoring case and
					// surrounding spaces, so "1" or "yes" throws FormatException; empty input
					// leaves the flag as it was.
					if (!string.IsNullOrEmpty(value))
					{
						entity.ExtraChargeUnitsRequired = System.Convert.ToBoolean(value);
					}
				}
			}

			public System.String ExtraChargeDriverNotesRequired
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeDriverNotesRequired;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (!string.IsNullOrEmpty(value))
					{
						entity.ExtraChargeDriverNotesRequired = System.Convert.ToBoolean(value);
					}
				}
			}

			public System.String ExtraChargeTypeEnabled
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeTypeEnabled;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Non-nullable flag, so empty input is ignored rather than clearing it.
					if (!string.IsNullOrEmpty(value))
					{
						entity.ExtraChargeTypeEnabled = System.Convert.ToBoolean(value);
					}
				}
			}

			public System.String ExtraChargeCrc
			{
				get
				{
					System.String data = entity.ExtraChargeCrc;
					return data ?? System.String.Empty;
				}
				
				set
				{
					// Empty input stores null, so "" and null both end up as a null column, which
					// ExtraChargeCrcIsNull then reports as true.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeCrc = null;
					else
						entity.ExtraChargeCrc = System.Convert.ToString(value);
				}
			}

			public System.String ExtraChargeCreatedDate
			{
				get
				{
					// Formatted with the current culture; a stored SQL minimum comes back as the
					// text of DateTime.MinValue because the entity getter maps it.
					System.DateTime? data = entity.ExtraChargeCreatedDate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Parsed by Convert.ToDateTime with the current culture's date format, so the
					// same text can give different dates under different settings; empty input
					// leaves the date unchanged, and early dates are then clamped by the entity
					// setter.
					if (!string.IsNullOrEmpty(value))
					{
						entity.ExtraChargeCreatedDate = System.Convert.ToDateTime(value);
					}
				}
			}

			public System.String ExtraChargeUsageType
			{
				get
				{
					System.Int32? data = entity.ExtraChargeUsageType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToInt32 throws OverflowException for text beyond the Int32 range
					// such as "3000000000"; empty input stores null.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeUsageType = null;
					else
						entity.ExtraChargeUsageType = System.Convert.ToInt32(value);
				}
			}

			public System.String ExtraChargeCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ExtraChargeCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Parsed with Convert.ToInt64; empty input stores null.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeCreatedIdUser = null;
					else
						entity.ExtraChargeCreatedIdUser = System.Convert.ToInt64(value);
				}
			}

			public System.String ExtraChargeDefaultShowCustomer
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeDefaultShowCustomer;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Nullable flag: empty input clears it to null, and other text must be "True"
					// or "False".
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeDefaultShowCustomer = null;
					else
						entity.ExtraChargeDefaultShowCustomer = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeAutoAddLogic
			{
				get
				{
					System.String data = entity.ExtraChargeAutoAddLogic;
					return data ?? System.String.Empty;
				}
				
				set
				{
					// Empty input stores null; non-empty text is truncated by the entity setter if
					// it exceeds the column length.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeAutoAddLogic = null;
					else
						entity.ExtraChargeAutoAddLogic = System.Convert.ToString(value);
				}
			}

			public System.String ExtraChargeSingleUsage
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeSingleUsage;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeSingleUsage = null;
					else
						entity.ExtraChargeSingleUsage = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeDefaultCustomerRate
			{
				get
				{
					System.Decimal? data = entity.ExtraChargeDefaultCustomerRate;
					// Formatted with the current culture's decimal separator, so the text depends
					// on the machine's settings.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToDecimal uses the current culture, so "1,5" gives 1.5 where a comma
					// is the decimal separator and 15 where it is a group separator; empty input
					// stores null.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeDefaultCustomerRate = null;
					else
						entity.ExtraChargeDefaultCustomerRate = System.Convert.ToDecimal(value);
				}
			}

			public System.String ExtraChargeDefaultAgentRate
			{
				get
				{
					System.Decimal? data = entity.ExtraChargeDefaultAgentRate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Same culture-dependent decimal parsing as the customer rate.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeDefaultAgentRate = null;
					else
						entity.ExtraChargeDefaultAgentRate = System.Convert.ToDecimal(value);
				}
			}

			public System.String ExtraChargeDefaultCustomerRatePercent
			{
				get
				{
					System.Decimal? data = entity.ExtraChargeDefaultCustomerRatePercent;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Parsed as a plain decimal; no scaling from a percentage is done here.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeDefaultCustomerRatePercent = null;
					else
						entity.ExtraChargeDefaultCustomerRatePercent = System.Convert.ToDecimal(value);
				}
			}

			public System.String ExtraChargeDefaultAgentRatePercent
			{
				get
				{
					System.Decimal? data = entity.ExtraChargeDefaultAgentRatePercent;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeDefaultAgentRatePercent = null;
					else
						entity.ExtraChargeDefaultAgentRatePercent = System.Convert.ToDecimal(value);
				}
			}

			public System.String ExtraChargeRequiresApproval
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeRequiresApproval;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Nullable flag: empty clears it, anything but "True" or "False" throws.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeRequiresApproval = null;
					else
						entity.ExtraChargeRequiresApproval = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeAutoAddToCustomerOnly
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeAutoAddToCustomerOnly;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeAutoAddToCustomerOnly = null;
					else
						entity.ExtraChargeAutoAddToCustomerOnly = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeExcludeFromAllLevies
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeExcludeFromAllLevies;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeExcludeFromAllLevies = null;
					else
						entity.ExtraChargeExcludeFromAllLevies = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeShowPriceCheck
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeShowPriceCheck;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeShowPriceCheck = null;
					else
						entity.ExtraChargeShowPriceCheck = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeAutoAddSpecialInst
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeAutoAddSpecialInst;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeAutoAddSpecialInst = null;
					else
						entity.ExtraChargeAutoAddSpecialInst = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeTypeIsFlatRate
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeTypeIsFlatRate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Same flag parsing; "" stores null rather than false.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeTypeIsFlatRate = null;
					else
						entity.ExtraChargeTypeIsFlatRate = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeTypeAka
			{
				get
				{
					System.String data = entity.ExtraChargeTypeAka;
					return data ?? System.String.Empty;
				}
				
				set
				{
					// Empty input stores null; other text is passed to the entity setter, which
					// truncates it.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeTypeAka = null;
					else
						entity.ExtraChargeTypeAka = System.Convert.ToString(value);
				}
			}

			public System.String ExtraChargeForceIdRate
			{
				get
				{
					System.Int64? data = entity.ExtraChargeForceIdRate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToInt64 parse; text such as "12.5" throws FormatException rather
					// than rounding.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeForceIdRate = null;
					else
						entity.ExtraChargeForceIdRate = System.Convert.ToInt64(value);
				}
			}

			public System.String ExtraChargeMemo
			{
				get
				{
					System.String data = entity.ExtraChargeMemo;
					return data ?? System.String.Empty;
				}
				
				set
				{
					// Empty input clears the memo to null rather than storing an empty string.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeMemo = null;
					else
						entity.ExtraChargeMemo = System.Convert.ToString(value);
				}
			}

			public System.String ExtraChargePhotoRequired
			{
				get
				{
					System.Boolean? data = entity.ExtraChargePhotoRequired;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargePhotoRequired = null;
					else
						entity.ExtraChargePhotoRequired = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeDisableAtl
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeDisableAtl;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeDisableAtl = null;
					else
						entity.ExtraChargeDisableAtl = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeHideWidget
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeHideWidget;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeHideWidget = null;
					else
						entity.ExtraChargeHideWidget = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeHidePortal
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeHidePortal;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeHidePortal = null;
					else
						entity.ExtraChargeHidePortal = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeDefaultCustomerMinCharge
			{
				get
				{
					System.Decimal? data = entity.ExtraChargeDefaultCustomerMinCharge;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Culture-dependent decimal parse; a negative amount is accepted as given.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeDefaultCustomerMinCharge = null;
					else
						entity.ExtraChargeDefaultCustomerMinCharge = System.Convert.ToDecimal(value);
				}
			}

			public System.String ExtraChargeDefaultAgentMinCharge
			{
				get
				{
					System.Decimal? data = entity.ExtraChargeDefaultAgentMinCharge;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Same decimal parsing and null-on-empty rule as the customer minimum charge.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeDefaultAgentMinCharge = null;
					else
						entity.ExtraChargeDefaultAgentMinCharge = System.Convert.ToDecimal(value);
				}
			}

			public System.String ExtraChargeShowFutilePickup
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeShowFutilePickup;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeShowFutilePickup = null;
					else
						entity.ExtraChargeShowFutilePickup = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeExcludeShadowMargin
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeExcludeShadowMargin;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeExcludeShadowMargin = null;
					else
						entity.ExtraChargeExcludeShadowMargin = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeExcludeServiceLevels
			{
				get
				{
					System.String data = entity.ExtraChargeExcludeServiceLevels;
					return data ?? System.String.Empty;
				}
				
				set
				{
					// Empty input stores null; longer text is cut by the entity setter.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeExcludeServiceLevels = null;
					else
						entity.ExtraChargeExcludeServiceLevels = System.Convert.ToString(value);
				}
			}

			public System.String ExtraChargeExcludeCustomerDataFilterTags
			{
				get
				{
					System.String data = entity.ExtraChargeExcludeCustomerDataFilterTags;
					return data ?? System.String.Empty;
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeExcludeCustomerDataFilterTags = null;
					else
						entity.ExtraChargeExcludeCustomerDataFilterTags = System.Convert.ToString(value);
				}
			}

			public System.String ExtraChargeExcludeServiceLevelsWidget
			{
				get
				{
					System.String data = entity.ExtraChargeExcludeServiceLevelsWidget;
					return data ?? System.String.Empty;
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeExcludeServiceLevelsWidget = null;
					else
						entity.ExtraChargeExcludeServiceLevelsWidget = System.Convert.ToString(value);
				}
			}

			public System.String ExtraChargePublicHelpText
			{
				get
				{
					System.String data = entity.ExtraChargePublicHelpText;
					return data ?? System.String.Empty;
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargePublicHelpText = null;
					else
						entity.ExtraChargePublicHelpText = System.Convert.ToString(value);
				}
			}

			public System.String ExtraChargeAllowMergeWithParent
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeAllowMergeWithParent;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeAllowMergeWithParent = null;
					else
						entity.ExtraChargeAllowMergeWithParent = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeMobileDisplayType
			{
				get
				{
					System.Int32? data = entity.ExtraChargeMobileDisplayType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToInt32 parse with null on empty input, like ExtraChargeUsageType.
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeMobileDisplayType = null;
					else
						entity.ExtraChargeMobileDisplayType = System.Convert.ToInt32(value);
				}
			}

			public System.String ExtraChargeHideFromAllCustomer
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeHideFromAllCustomer;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeHideFromAllCustomer = null;
					else
						entity.ExtraChargeHideFromAllCustomer = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeIgnoreDriverQty
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeIgnoreDriverQty;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeIgnoreDriverQty = null;
					else
						entity.ExtraChargeIgnoreDriverQty = System.Convert.ToBoolean(value);
				}
			}

			public System.String ExtraChargeOverrideRelPublicTracking
			{
				get
				{
					System.Boolean? data = entity.ExtraChargeOverrideRelPublicTracking;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Last wrapper setter; it follows the nullable-flag rule of null on empty
					// input and FormatException for text other than "True" or "False".
					if (string.IsNullOrEmpty(value))
						entity.ExtraChargeOverrideRelPublicTracking = null;
					else
						entity.ExtraChargeOverrideRelPublicTracking = System.Convert.ToBoolean(value);
				}
			}			
			#endregion
		
			#region Private
			/// <summary>
			/// Set once by the constructor; every property in the wrapper delegates to this entity.
			/// </summary>
			private esExtraChargeType entity;
			#endregion
		}

	}
}
