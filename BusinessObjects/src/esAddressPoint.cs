using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so callers work through a concrete subclass; the [Serializable] attribute carries
	/// over to entity state, but the lazily built esStrings wrapper is marked [NonSerialized]
	/// below.
	/// </summary>
	[Serializable]
	abstract public class esAddressPoint : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database-group number passed to SessionData when choosing a connection name; it has no
		/// initializer, so it is 0 until ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic
		/// hands it on to the query it builds.
		/// </summary>
		internal int forceDatabaseGroup;
		
		/// <summary>
		/// Chooses a connection name for the new entity before any load can run.
		/// </summary>
		public esAddressPoint()
		{
			// forceDatabaseGroup is still its default 0 here, because no field initializer or
			// argument sets it before this line; the two trailing strings are passed to
			// GetSqlConnName along with the group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "Constructor");
		}

		/// <summary>
		/// Records the group and recomputes the connection name at once, so later loads use it; a
		/// query already cached in the query field keeps the name it copied when Query built it.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AddressPoint", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Reads the raw column value from the base entity, then returns whatever
		/// GlobalMetadata.GetColumnCheck gives back for that value and column name, instead of the
		/// raw value.
		/// </summary>
		public object GetColumn(string columnName) {
			object o = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(o, columnName);
		}
				
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses the load path from the access type configured on this entity's connection:
		/// DynamicSQL builds a query, and any other setting calls the stored procedure. Both paths
		/// return the result of the load call they make.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idAddressPoint)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idAddressPoint);
			else
				return LoadByPrimaryKeyStoredProcedure(idAddressPoint);
		}

		/// <summary>
		/// Same dispatch as the overload above, but the caller picks the access type for this call
		/// instead of reading it from the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idAddressPoint)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idAddressPoint);
			else
				return LoadByPrimaryKeyStoredProcedure(idAddressPoint);
		}

		/// <summary>
		/// Loads by key through a fresh AddressPointQuery and this class's Load, so this path is
		/// timed and logged, while the stored-procedure path is not.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idAddressPoint)
		{
			BusinessObjects.AddressPointQuery query = new BusinessObjects.AddressPointQuery();
			// The group must be applied to the query before ReadWriteDb and before its connection
			// name is copied back, or the query would run on the default group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Called on the query before its connection name is read on the next line, so that
			// name reflects whatever ReadWriteDb does to the query.
			query.ReadWriteDb();
			// Copies the query's connection name back to the entity, so later saves and reloads
			// through this entity use the same database as this load.
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the key column only; one row is expected because IdAddressPoint is the
			// primary key.
			query.Where(query.IdAddressPoint == idAddressPoint);
			return this.Load(query);
		}

		/// <summary>
		/// Loads through a stored procedure via base.Load, which skips this class's Load, so no
		/// query is cached and no performance entry is written.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idAddressPoint)
		{
			esParameters parms = new esParameters();
			parms.Add("IdAddressPoint",idAddressPoint);
			// The parameter name "IdAddressPoint" and the procedure name from
			// es.spLoadByPrimaryKey must match the database procedure's signature.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region LoadByPrimaryKeyParameters
		#endregion
				
		#region Properties
		
		/// <summary>
		/// Applies each entry of the dictionary through SetProperty, in key order; foreach casts
		/// every key to string, so a non-string key throws InvalidCastException. An unknown name
		/// stops the loop at that key, and the entries already applied stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Assigns a column by property name along three paths: known properties go through the
		/// typed switch or the esStrings text parsers, extra columns the entity holds go to
		/// SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// Membership is decided by the metadata for this table, which Meta supplies, not by
			// the case labels below.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Text and null both go through the esStrings setters, which parse text into the
				// column type. For example, SetProperty("IdSuburb", "42") runs
				// Convert.ToInt64("42") and sets IdSuburb to 42, and SetProperty("IdSuburb", null)
				// clears it.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// For IdAddressPoint, AddressPointCreatedDate, AddressPointEnabled and
						// AddressPointExtraStatus, the esStrings setter ignores null and empty
						// text, so those columns keep their old value here.
						case "IdAddressPoint": this.str.IdAddressPoint = (string)value; break;							
						case "AddressPoint": this.str.AddressPoint = (string)value; break;							
						case "AddressPoint2": this.str.AddressPoint2 = (string)value; break;							
						case "IdSuburb": this.str.IdSuburb = (string)value; break;							
						case "AddressPointName": this.str.AddressPointName = (string)value; break;							
						case "AddressPointLat": this.str.AddressPointLat = (string)value; break;							
						case "AddressPointLong": this.str.AddressPointLong = (string)value; break;							
						case "AddressPointCreatedDate": this.str.AddressPointCreatedDate = (string)value; break;							
						case "AddressPointLastUsed": this.str.AddressPointLastUsed = (string)value; break;							
						case "AddressPointPreviousReceiverNames": this.str.AddressPointPreviousReceiverNames = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "AddressPointEnabled": this.str.AddressPointEnabled = (string)value; break;							
						case "AddressPointOverrideAddressCompareValue": this.str.AddressPointOverrideAddressCompareValue = (string)value; break;							
						case "AddressPointExtraStatus": this.str.AddressPointExtraStatus = (string)value; break;							
						case "AddressPointLatLongNotes": this.str.AddressPointLatLongNotes = (string)value; break;							
						case "AddressSubIdClient": this.str.AddressSubIdClient = (string)value; break;							
						case "AddressPointLastContactName": this.str.AddressPointLastContactName = (string)value; break;							
						case "AddressPointLastContactPhone": this.str.AddressPointLastContactPhone = (string)value; break;							
						case "AddressPointLastSpecialInstructionsDelivery": this.str.AddressPointLastSpecialInstructionsDelivery = (string)value; break;							
						case "AddressPointLastSpecialInstructionsPickup": this.str.AddressPointLastSpecialInstructionsPickup = (string)value; break;							
						case "AddressPointLastContactEmail": this.str.AddressPointLastContactEmail = (string)value; break;							
						case "AddressPointReqParentCheck": this.str.AddressPointReqParentCheck = (string)value; break;							
						case "AddressPointHeadportIdZone": this.str.AddressPointHeadportIdZone = (string)value; break;							
						case "AddressPointHeadportIdZoneFailed": this.str.AddressPointHeadportIdZoneFailed = (string)value; break;							
						case "AddressPointUsedCount": this.str.AddressPointUsedCount = (string)value; break;							
						case "AddressPointPickupRequireBooking": this.str.AddressPointPickupRequireBooking = (string)value; break;							
						case "AddressPointDeliveryRequireBooking": this.str.AddressPointDeliveryRequireBooking = (string)value; break;							
						case "AddressPointLocationAccuracy": this.str.AddressPointLocationAccuracy = (string)value; break;							
						case "AddressPointOrginalLat": this.str.AddressPointOrginalLat = (string)value; break;							
						case "AddressPointOrginalLong": this.str.AddressPointOrginalLong = (string)value; break;							
						case "AddressPointLastCloseTime": this.str.AddressPointLastCloseTime = (string)value; break;							
						case "AddressPointLookupCode": this.str.AddressPointLookupCode = (string)value; break;							
						case "AddressPointLocationType": this.str.AddressPointLocationType = (string)value; break;							
						case "AddressPointSalesGroup": this.str.AddressPointSalesGroup = (string)value; break;							
					}
				}
				else
				{
					// Typed values are assigned only when their runtime type matches the property.
					// A value of another type, such as an Int32 for IdSuburb, is dropped, but
					// OnPropertyChanged still fires for that name.
					switch (name)
					{
						case "IdAddressPoint":
				
							if (value == null || value is System.Int64)
								this.IdAddressPoint = (System.Int64)value;
							OnPropertyChanged("IdAddressPoint");
							break;
						case "IdSuburb":
				
							if (value == null || value is System.Int64)
								this.IdSuburb = (System.Int64?)value;
							OnPropertyChanged("IdSuburb");
							break;
						case "AddressPointCreatedDate":
				
							if (value == null || value is System.DateTime)
								this.AddressPointCreatedDate = (System.DateTime)value;
							OnPropertyChanged("AddressPointCreatedDate");
							break;
						case "AddressPointLastUsed":
				
							if (value == null || value is System.DateTime)
								this.AddressPointLastUsed = (System.DateTime?)value;
							OnPropertyChanged("AddressPointLastUsed");
							break;
						case "IdClient":
				
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "AddressPointEnabled":
				
							if (value == null || value is System.Boolean)
								this.AddressPointEnabled = (System.Boolean)value;
							OnPropertyChanged("AddressPointEnabled");
							break;
						case "AddressPointOverrideAddressCompareValue":
				
							if (value == null || value is System.Decimal)
								this.AddressPointOverrideAddressCompareValue = (System.Decimal?)value;
							OnPropertyChanged("AddressPointOverrideAddressCompareValue");
							break;
						case "AddressPointExtraStatus":
				
							if (value == null || value is System.Int32)
								this.AddressPointExtraStatus = (System.Int32)value;
							OnPropertyChanged("AddressPointExtraStatus");
							break;
						case "AddressSubIdClient":
				
							if (value == null || value is System.Int64)
								this.AddressSubIdClient = (System.Int64?)value;
							OnPropertyChanged("AddressSubIdClient");
							break;
						case "AddressPointReqParentCheck":
				
							if (value == null || value is System.Boolean)
								this.AddressPointReqParentCheck = (System.Boolean?)value;
							OnPropertyChanged("AddressPointReqParentCheck");
							break;
						case "AddressPointHeadportIdZone":
				
							if (value == null || value is System.Int64)
								this.AddressPointHeadportIdZone = (System.Int64?)value;
							OnPropertyChanged("AddressPointHeadportIdZone");
							break;
						case "AddressPointHeadportIdZoneFailed":
				
							if (value == null || value is System.Boolean)
								this.AddressPointHeadportIdZoneFailed = (System.Boolean?)value;
							OnPropertyChanged("AddressPointHeadportIdZoneFailed");
							break;
						case "AddressPointUsedCount":
				
							if (value == null || value is System.Int32)
								this.AddressPointUsedCount = (System.Int32?)value;
							OnPropertyChanged("AddressPointUsedCount");
							break;
						case "AddressPointPickupRequireBooking":
				
							if (value == null || value is System.Boolean)
								this.AddressPointPickupRequireBooking = (System.Boolean?)value;
							OnPropertyChanged("AddressPointPickupRequireBooking");
							break;
						case "AddressPointDeliveryRequireBooking":
				
							if (value == null || value is System.Boolean)
								this.AddressPointDeliveryRequireBooking = (System.Boolean?)value;
							OnPropertyChanged("AddressPointDeliveryRequireBooking");
							break;
						case "AddressPointLocationAccuracy":
				
							if (value == null || value is System.Int32)
								this.AddressPointLocationAccuracy = (System.Int32?)value;
							OnPropertyChanged("AddressPointLocationAccuracy");
							break;
						case "AddressPointLastCloseTime":
				
							if (value == null || value is System.DateTime)
								this.AddressPointLastCloseTime = (System.DateTime?)value;
							OnPropertyChanged("AddressPointLastCloseTime");
							break;
						case "AddressPointLocationType":
				
							if (value == null || value is System.Int32)
								this.AddressPointLocationType = (System.Int32?)value;
							OnPropertyChanged("AddressPointLocationType");
							break;
						// String-typed columns have no case here, so a non-string value for
						// AddressPoint or AddressPointLookupCode, for example, is silently
						// ignored, as is any known name missing from both switches.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Used for names the metadata does not list but the entity's row still holds; no
				// type checking or conversion happens on this path.
				this.SetColumn(name, value);
			}
			else
			{
				// Thrown only when the name is neither in the metadata nor among the entity's
				// columns.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion
		

		#region esDefault

		/// <summary>
		/// Non-nullable key property; reading it requires the column to hold a value.
		/// </summary>
		public virtual System.Int64 IdAddressPoint
		{
			get
			{
				// If GetSystemInt64 returns null for this column, .Value throws
				// InvalidOperationException, so read this only after a load or an assignment.
				return base.GetSystemInt64("IdAddressPoint").Value;
			}
			
			set
			{
				// Change notification fires only when SetSystemInt64 returns true; a false result
				// raises no event.
				if(base.SetSystemInt64("IdAddressPoint", value))
				{
					base.OnPropertyChanged("IdAddressPoint");
				}
			}
		}
		
		/// <summary>
		/// Text columns read as String.Empty when null. This column has no IsNull or OrDefaultValue
		/// helper, so null and empty cannot be told apart through this class's typed properties.
		/// </summary>
		public virtual System.String AddressPoint
		{
			get
			{
				System.String data = base.GetSystemString("AddressPoint");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPoint");
				if (meta != null)
				{
					// A value longer than the column's CharacterMaxLength is cut rather than
					// rejected: with a maximum of 50, a 60-character string keeps its first 50
					// characters. A length of 0 or below turns truncation off, and a missing
					// metadata entry skips the check entirely.
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				// Notification is raised only when SetSystemString returns true, after truncation,
				// so listeners see the stored, possibly shortened, value.
				if(base.SetSystemString("AddressPoint", value))
				{
					base.OnPropertyChanged("AddressPoint");
				}
			}
		}
		
		/// <summary>
		/// Same rules as AddressPoint: empty string for null on read, truncation to the metadata
		/// length on write.
		/// </summary>
		public virtual System.String AddressPoint2
		{
			get
			{
				System.String data = base.GetSystemString("AddressPoint2");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPoint2");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPoint2", value))
				{
					base.OnPropertyChanged("AddressPoint2");
				}
			}
		}		

		/// <summary>
		/// Cached related Suburbs object for IdSuburb; this file only clears it, whenever the key
		/// changes.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal Suburbs _UpToSuburbsByIdSuburb;
		
		public virtual System.Int64? IdSuburb
		{
			get
			{
				return base.GetSystemInt64("IdSuburb");
			}
			
			set
			{
				// On a key change, the cached Suburbs object is dropped so it cannot describe a
				// suburb other than the new key, and notifications go out for both the relation
				// and the key.
				if (base.SetSystemInt64("IdSuburb", value)) {
					_UpToSuburbsByIdSuburb = null;
					OnPropertyChanged("UpToSuburbsByIdSuburb");
					OnPropertyChanged("IdSuburb");
				}
			}
		}
		
		/// <summary>
		/// Same read and write rules as AddressPoint, including silent truncation.
		/// </summary>
		public virtual System.String AddressPointName
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointName");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointName");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointName", value))
				{
					base.OnPropertyChanged("AddressPointName");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointLatOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw column for null, because the AddressPointLat property turns null into
			// an empty string and would hide it.
			if (base.GetSystemString("AddressPointLat") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointLat;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointLatIsNull
		{
			// True only for a null column; an empty string stored in the column reads as not null.
			get { return base.GetSystemString("AddressPointLat") == null; }
		}

		/// <summary>
		/// The coordinate is stored and returned as text, not as a number, and is truncated like
		/// any other string column.
		/// </summary>
		public virtual System.String AddressPointLat
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointLat");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointLat");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointLat", value))
				{
					base.OnPropertyChanged("AddressPointLat");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointLongOrDefaultValue(System.String defaultValue)
		{
			// Raw null check for the longitude text, as for AddressPointLat.
			if (base.GetSystemString("AddressPointLong") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointLong;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointLongIsNull
		{
			get { return base.GetSystemString("AddressPointLong") == null; }
		}

		public virtual System.String AddressPointLong
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointLong");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointLong");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointLong", value))
				{
					base.OnPropertyChanged("AddressPointLong");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable date. On read, the SQL Server minimum date is mapped to DateTime.MinValue;
		/// on write, anything earlier than that minimum is raised to it.
		/// </summary>
		public virtual System.DateTime AddressPointCreatedDate
		{
			get
			{
				// .Value throws InvalidOperationException if GetSystemDateTime returns null for
				// this column.
				System.DateTime data = base.GetSystemDateTime("AddressPointCreatedDate").Value;
				
				// Turns the SQL floor back into DateTime.MinValue. For example, setting 1700-06-01
				// stores 1753-01-01 and reads back as DateTime.MinValue, not as the date that was
				// set.
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = System.DateTime.MinValue;
				}

				return data;
			}
			
			set
			{
				// SqlDateTime cannot hold dates before 1753-01-01, so earlier values,
				// DateTime.MinValue included, are stored as that floor instead of failing when
				// written to the database.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}

				if(base.SetSystemDateTime("AddressPointCreatedDate", value))
				{
					base.OnPropertyChanged("AddressPointCreatedDate");
				}
			}
		}
		
		/// <summary>
		/// Nullable date with the same mapping as AddressPointCreatedDate; a null column stays null
		/// on both read and write.
		/// </summary>
		public virtual System.DateTime? AddressPointLastUsed
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("AddressPointLastUsed");
				
				// A null DateTime? compares unequal to the floor, so null passes through
				// unchanged.
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = System.DateTime.MinValue;
				}

				return data;
			}
			
			set
			{
				// The null test keeps the clamp from turning a cleared date into 1753-01-01.
				if (value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}

				if(base.SetSystemDateTime("AddressPointLastUsed", value))
				{
					base.OnPropertyChanged("AddressPointLastUsed");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointPreviousReceiverNamesOrDefaultValue(System.String defaultValue)
		{
			// Raw null check for the previous-receiver-names text, which the property itself would
			// report as empty.
			if (base.GetSystemString("AddressPointPreviousReceiverNames") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointPreviousReceiverNames;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointPreviousReceiverNamesIsNull
		{
			get { return base.GetSystemString("AddressPointPreviousReceiverNames") == null; }
		}

		public virtual System.String AddressPointPreviousReceiverNames
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointPreviousReceiverNames");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointPreviousReceiverNames");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointPreviousReceiverNames", value))
				{
					base.OnPropertyChanged("AddressPointPreviousReceiverNames");
				}
			}
		}		

		/// <summary>
		/// Cached related Client object for IdClient; this file only clears it when IdClient
		/// changes.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				// Clears the cached Client on a key change and raises notifications for both the
				// relation and the key, as IdSuburb does for Suburbs.
				if (base.SetSystemInt64("IdClient", value)) {
					_UpToClientByIdClient = null;
					OnPropertyChanged("UpToClientByIdClient");
					OnPropertyChanged("IdClient");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable flag; reading it requires a stored value.
		/// </summary>
		public virtual System.Boolean AddressPointEnabled
		{
			get
			{
				// .Value throws InvalidOperationException if GetSystemBoolean returns null for
				// this column.
				return base.GetSystemBoolean("AddressPointEnabled").Value;
			}
			
			set
			{
				if(base.SetSystemBoolean("AddressPointEnabled", value))
				{
					base.OnPropertyChanged("AddressPointEnabled");
				}
			}
		}
		
		/// <summary>
		/// Nullable decimal, passed straight through; no range or scale check happens in this
		/// class.
		/// </summary>
		public virtual System.Decimal? AddressPointOverrideAddressCompareValue
		{
			get
			{
				return base.GetSystemDecimal("AddressPointOverrideAddressCompareValue");
			}
			
			set
			{
				if(base.SetSystemDecimal("AddressPointOverrideAddressCompareValue", value))
				{
					base.OnPropertyChanged("AddressPointOverrideAddressCompareValue");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable integer; .Value in the getter throws InvalidOperationException if
		/// GetSystemInt32 returns null for this column.
		/// </summary>
		public virtual System.Int32 AddressPointExtraStatus
		{
			get
			{
				return base.GetSystemInt32("AddressPointExtraStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("AddressPointExtraStatus", value))
				{
					base.OnPropertyChanged("AddressPointExtraStatus");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointLatLongNotesOrDefaultValue(System.String defaultValue)
		{
			// Raw null check for the coordinate-notes text.
			if (base.GetSystemString("AddressPointLatLongNotes") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointLatLongNotes;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointLatLongNotesIsNull
		{
			get { return base.GetSystemString("AddressPointLatLongNotes") == null; }
		}

		public virtual System.String AddressPointLatLongNotes
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointLatLongNotes");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointLatLongNotes");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointLatLongNotes", value))
				{
					base.OnPropertyChanged("AddressPointLatLongNotes");
				}
			}
		}
		
		/// <summary>
		/// Nullable key with no cached related object, so unlike IdClient its setter raises only
		/// its own notification.
		/// </summary>
		public virtual System.Int64? AddressSubIdClient
		{
			get
			{
				return base.GetSystemInt64("AddressSubIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("AddressSubIdClient", value))
				{
					base.OnPropertyChanged("AddressSubIdClient");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointLastContactNameOrDefaultValue(System.String defaultValue)
		{
			// Raw null check for the last contact name.
			if (base.GetSystemString("AddressPointLastContactName") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointLastContactName;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointLastContactNameIsNull
		{
			get { return base.GetSystemString("AddressPointLastContactName") == null; }
		}

		public virtual System.String AddressPointLastContactName
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointLastContactName");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointLastContactName");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointLastContactName", value))
				{
					base.OnPropertyChanged("AddressPointLastContactName");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointLastContactPhoneOrDefaultValue(System.String defaultValue)
		{
			// Raw null check for the last contact phone, which is stored as free text, not
			// validated.
			if (base.GetSystemString("AddressPointLastContactPhone") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointLastContactPhone;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointLastContactPhoneIsNull
		{
			get { return base.GetSystemString("AddressPointLastContactPhone") == null; }
		}

		public virtual System.String AddressPointLastContactPhone
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointLastContactPhone");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointLastContactPhone");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointLastContactPhone", value))
				{
					base.OnPropertyChanged("AddressPointLastContactPhone");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointLastSpecialInstructionsDeliveryOrDefaultValue(System.String defaultValue)
		{
			// Raw null check for the delivery instructions text.
			if (base.GetSystemString("AddressPointLastSpecialInstructionsDelivery") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointLastSpecialInstructionsDelivery;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointLastSpecialInstructionsDeliveryIsNull
		{
			get { return base.GetSystemString("AddressPointLastSpecialInstructionsDelivery") == null; }
		}

		public virtual System.String AddressPointLastSpecialInstructionsDelivery
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointLastSpecialInstructionsDelivery");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointLastSpecialInstructionsDelivery");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointLastSpecialInstructionsDelivery", value))
				{
					base.OnPropertyChanged("AddressPointLastSpecialInstructionsDelivery");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointLastSpecialInstructionsPickupOrDefaultValue(System.String defaultValue)
		{
			// Raw null check for the pickup instructions text.
			if (base.GetSystemString("AddressPointLastSpecialInstructionsPickup") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointLastSpecialInstructionsPickup;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointLastSpecialInstructionsPickupIsNull
		{
			get { return base.GetSystemString("AddressPointLastSpecialInstructionsPickup") == null; }
		}

		public virtual System.String AddressPointLastSpecialInstructionsPickup
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointLastSpecialInstructionsPickup");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointLastSpecialInstructionsPickup");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointLastSpecialInstructionsPickup", value))
				{
					base.OnPropertyChanged("AddressPointLastSpecialInstructionsPickup");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointLastContactEmailOrDefaultValue(System.String defaultValue)
		{
			// Raw null check for the contact email, which is stored as free text.
			if (base.GetSystemString("AddressPointLastContactEmail") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointLastContactEmail;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointLastContactEmailIsNull
		{
			get { return base.GetSystemString("AddressPointLastContactEmail") == null; }
		}

		public virtual System.String AddressPointLastContactEmail
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointLastContactEmail");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointLastContactEmail");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointLastContactEmail", value))
				{
					base.OnPropertyChanged("AddressPointLastContactEmail");
				}
			}
		}
		
		/// <summary>
		/// Tri-state flag: null, true or false are each stored as given.
		/// </summary>
		public virtual System.Boolean? AddressPointReqParentCheck
		{
			get
			{
				return base.GetSystemBoolean("AddressPointReqParentCheck");
			}
			
			set
			{
				if(base.SetSystemBoolean("AddressPointReqParentCheck", value))
				{
					base.OnPropertyChanged("AddressPointReqParentCheck");
				}
			}
		}
		
		/// <summary>
		/// Nullable zone key; it has no cached related object in this class.
		/// </summary>
		public virtual System.Int64? AddressPointHeadportIdZone
		{
			get
			{
				return base.GetSystemInt64("AddressPointHeadportIdZone");
			}
			
			set
			{
				if(base.SetSystemInt64("AddressPointHeadportIdZone", value))
				{
					base.OnPropertyChanged("AddressPointHeadportIdZone");
				}
			}
		}
		
		/// <summary>
		/// Nullable flag stored as given, with a notification only when SetSystemBoolean returns
		/// true.
		/// </summary>
		public virtual System.Boolean? AddressPointHeadportIdZoneFailed
		{
			get
			{
				return base.GetSystemBoolean("AddressPointHeadportIdZoneFailed");
			}
			
			set
			{
				if(base.SetSystemBoolean("AddressPointHeadportIdZoneFailed", value))
				{
					base.OnPropertyChanged("AddressPointHeadportIdZoneFailed");
				}
			}
		}
		
		/// <summary>
		/// Nullable count; this class only stores the value and does no incrementing or range
		/// checking.
		/// </summary>
		public virtual System.Int32? AddressPointUsedCount
		{
			get
			{
				return base.GetSystemInt32("AddressPointUsedCount");
			}
			
			set
			{
				if(base.SetSystemInt32("AddressPointUsedCount", value))
				{
					base.OnPropertyChanged("AddressPointUsedCount");
				}
			}
		}
		
		/// <summary>
		/// Nullable pickup flag; null is kept apart from false.
		/// </summary>
		public virtual System.Boolean? AddressPointPickupRequireBooking
		{
			get
			{
				return base.GetSystemBoolean("AddressPointPickupRequireBooking");
			}
			
			set
			{
				if(base.SetSystemBoolean("AddressPointPickupRequireBooking", value))
				{
					base.OnPropertyChanged("AddressPointPickupRequireBooking");
				}
			}
		}
		
		/// <summary>
		/// Nullable delivery flag; null is kept apart from false.
		/// </summary>
		public virtual System.Boolean? AddressPointDeliveryRequireBooking
		{
			get
			{
				return base.GetSystemBoolean("AddressPointDeliveryRequireBooking");
			}
			
			set
			{
				if(base.SetSystemBoolean("AddressPointDeliveryRequireBooking", value))
				{
					base.OnPropertyChanged("AddressPointDeliveryRequireBooking");
				}
			}
		}
		
		/// <summary>
		/// Nullable integer stored as given; no range is enforced here.
		/// </summary>
		public virtual System.Int32? AddressPointLocationAccuracy
		{
			get
			{
				return base.GetSystemInt32("AddressPointLocationAccuracy");
			}
			
			set
			{
				if(base.SetSystemInt32("AddressPointLocationAccuracy", value))
				{
					base.OnPropertyChanged("AddressPointLocationAccuracy");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointOrginalLatOrDefaultValue(System.String defaultValue)
		{
			// Raw null check for the stored original latitude text.
			if (base.GetSystemString("AddressPointOrginalLat") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointOrginalLat;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointOrginalLatIsNull
		{
			get { return base.GetSystemString("AddressPointOrginalLat") == null; }
		}

		/// <summary>
		/// Text copy of a latitude, with the same empty-for-null read and truncating write as
		/// AddressPointLat.
		/// </summary>
		public virtual System.String AddressPointOrginalLat
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointOrginalLat");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointOrginalLat");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointOrginalLat", value))
				{
					base.OnPropertyChanged("AddressPointOrginalLat");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointOrginalLongOrDefaultValue(System.String defaultValue)
		{
			// Raw null check for the stored original longitude text.
			if (base.GetSystemString("AddressPointOrginalLong") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointOrginalLong;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointOrginalLongIsNull
		{
			get { return base.GetSystemString("AddressPointOrginalLong") == null; }
		}

		public virtual System.String AddressPointOrginalLong
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointOrginalLong");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointOrginalLong");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointOrginalLong", value))
				{
					base.OnPropertyChanged("AddressPointOrginalLong");
				}
			}
		}
		
		/// <summary>
		/// Nullable date with the same floor mapping and null handling as AddressPointLastUsed.
		/// </summary>
		public virtual System.DateTime? AddressPointLastCloseTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("AddressPointLastCloseTime");
				
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = System.DateTime.MinValue;
				}

				return data;
			}
			
			set
			{
				if (value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}

				if(base.SetSystemDateTime("AddressPointLastCloseTime", value))
				{
					base.OnPropertyChanged("AddressPointLastCloseTime");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointLookupCodeOrDefaultValue(System.String defaultValue)
		{
			// Raw null check for the lookup code.
			if (base.GetSystemString("AddressPointLookupCode") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointLookupCode;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointLookupCodeIsNull
		{
			get { return base.GetSystemString("AddressPointLookupCode") == null; }
		}

		/// <summary>
		/// Lookup code text, truncated to the metadata length on write.
		/// </summary>
		public virtual System.String AddressPointLookupCode
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointLookupCode");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointLookupCode");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointLookupCode", value))
				{
					base.OnPropertyChanged("AddressPointLookupCode");
				}
			}
		}
		
		/// <summary>
		/// Nullable integer; the meaning of its values is not defined in this class.
		/// </summary>
		public virtual System.Int32? AddressPointLocationType
		{
			get
			{
				return base.GetSystemInt32("AddressPointLocationType");
			}
			
			set
			{
				if(base.SetSystemInt32("AddressPointLocationType", value))
				{
					base.OnPropertyChanged("AddressPointLocationType");
				}
			}
		}
		
		/// <summary>
		/// If the value of the column is null, the value passed in defaultValue is returned.
		/// </summary>
		public virtual System.String AddressPointSalesGroupOrDefaultValue(System.String defaultValue)
		{
			// Raw null check for the sales-group text.
			if (base.GetSystemString("AddressPointSalesGroup") == null) {
				return defaultValue;
			}
			else {
				return this.AddressPointSalesGroup;
			}
		}
		
		/// <summary>
		/// Used for testing null values in the properties.
		/// </summary>
		public virtual bool AddressPointSalesGroupIsNull
		{
			get { return base.GetSystemString("AddressPointSalesGroup") == null; }
		}

		public virtual System.String AddressPointSalesGroup
		{
			get
			{
				System.String data = base.GetSystemString("AddressPointSalesGroup");
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata meta = Meta.Columns.FindByPropertyName("AddressPointSalesGroup");
				if (meta != null)
				{
					int maxLength = (int)meta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
					{
						value = value.Substring(0, maxLength);
					}
				}
				
				if(base.SetSystemString("AddressPointSalesGroup", value))
				{
					base.OnPropertyChanged("AddressPointSalesGroup");
				}
			}
		}		

		#endregion	
		
		#region String Properties

		/// <summary>
		/// Text view of every column, built on first access and reused afterwards; the attribute
		/// hides it from property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
		    get
		    {
		        // After deserialization the field is null again because it is [NonSerialized], so
		        // this rebuilds the wrapper around the restored entity.
		        if (esstrings == null)
		        {
		            esstrings = new esStrings(this);
		        }
		        return esstrings;
		    }
		}
		/// <summary>
		/// Kept out of serialization; it holds only a reference back to the entity and can be
		/// rebuilt from it.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Converts between text and each typed property of the owning entity. Reads give
		/// String.Empty for null, and writes map empty text to null for nullable columns. The
		/// Convert calls throw FormatException on text they cannot parse.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{		
			public esStrings(esAddressPoint entity)
			{
				this.entity = entity;
			}
			
	
			/// <summary>
			/// The entity value is non-nullable, so the getter always yields the number as text.
			/// </summary>
			public System.String IdAddressPoint
			{
				get
				{
					System.Int64? data = entity.IdAddressPoint;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text is ignored, because the key cannot be null; "abc" throws
					// FormatException from Convert.ToInt64.
					if(value != null && value.Length > 0)
						entity.IdAddressPoint = Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Convert.ToString on a string returns it unchanged; empty text is stored as null, so
			/// the entity then reads back String.Empty.
			/// </summary>
			public System.String AddressPoint
			{
				get
				{
					System.String data = entity.AddressPoint;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text becomes null here, and the entity setter then truncates anything
					// over the column length.
					if(value == null || value.Length == 0)
						entity.AddressPoint = null;
					else
						entity.AddressPoint = Convert.ToString(value);
				}
			}
				
			public System.String AddressPoint2
			{
				get
				{
					System.String data = entity.AddressPoint2;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPoint2 = null;
					else
						entity.AddressPoint2 = Convert.ToString(value);
				}
			}
				
			public System.String IdSuburb
			{
				get
				{
					System.Int64? data = entity.IdSuburb;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the suburb key, and through the entity setter this also
					// drops the cached Suburbs object; "12x" throws FormatException.
					if(value == null || value.Length == 0)
						entity.IdSuburb = null;
					else
						entity.IdSuburb = Convert.ToInt64(value);
				}
			}
				
			public System.String AddressPointName
			{
				get
				{
					System.String data = entity.AddressPointName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointName = null;
					else
						entity.AddressPointName = Convert.ToString(value);
				}
			}
				
			public System.String AddressPointLat
			{
				get
				{
					System.String data = entity.AddressPointLat;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointLat = null;
					else
						entity.AddressPointLat = Convert.ToString(value);
				}
			}
				
			public System.String AddressPointLong
			{
				get
				{
					System.String data = entity.AddressPointLong;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointLong = null;
					else
						entity.AddressPointLong = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Formatted with DateTime.ToString in the current culture, so the text depends on the
			/// thread's culture settings.
			/// </summary>
			public System.String AddressPointCreatedDate
			{
				get
				{
					System.DateTime? data = entity.AddressPointCreatedDate;
					// The non-nullable entity value is boxed into a nullable, so this never
					// returns empty; an unset column throws in the entity getter instead.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text leaves the date unchanged. Convert.ToDateTime parses with
					// the current culture, so "03/04/2020" is read as a different day under
					// different cultures.
					if(value != null && value.Length > 0)
						entity.AddressPointCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			/// <summary>
			/// Empty text clears the date; any parsed date still goes through the entity setter's
			/// floor clamp.
			/// </summary>
			public System.String AddressPointLastUsed
			{
				get
				{
					System.DateTime? data = entity.AddressPointLastUsed;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointLastUsed = null;
					else
						entity.AddressPointLastUsed = Convert.ToDateTime(value);
				}
			}
				
			public System.String AddressPointPreviousReceiverNames
			{
				get
				{
					System.String data = entity.AddressPointPreviousReceiverNames;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointPreviousReceiverNames = null;
					else
						entity.AddressPointPreviousReceiverNames = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Empty text clears IdClient and, through the entity setter, the cached Client object.
			/// </summary>
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Yields "True" or "False", the text Boolean.ToString produces.
			/// </summary>
			public System.String AddressPointEnabled
			{
				get
				{
					System.Boolean? data = entity.AddressPointEnabled;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is ignored because the flag is non-nullable. Convert.ToBoolean
					// accepts "true" or "false" in any letter case, but "1" or "yes" throws
					// FormatException.
					if(value != null && value.Length > 0)
						entity.AddressPointEnabled = Convert.ToBoolean(value);
				}
			}
				
			/// <summary>
			/// Decimal text uses the current culture for both formatting and parsing.
			/// </summary>
			public System.String AddressPointOverrideAddressCompareValue
			{
				get
				{
					System.Decimal? data = entity.AddressPointOverrideAddressCompareValue;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToDecimal parses with the current culture, so "1.5" and "1,5" are
					// read differently depending on the culture.
					if(value == null || value.Length == 0)
						entity.AddressPointOverrideAddressCompareValue = null;
					else
						entity.AddressPointOverrideAddressCompareValue = Convert.ToDecimal(value);
				}
			}
				
			/// <summary>
			/// Non-nullable integer shown as plain digits.
			/// </summary>
			public System.String AddressPointExtraStatus
			{
				get
				{
					System.Int32? data = entity.AddressPointExtraStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text is ignored; text outside the Int32 range throws OverflowException
					// from Convert.ToInt32.
					if(value != null && value.Length > 0)
						entity.AddressPointExtraStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String AddressPointLatLongNotes
			{
				get
				{
					System.String data = entity.AddressPointLatLongNotes;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointLatLongNotes = null;
					else
						entity.AddressPointLatLongNotes = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Empty text clears the key; only the number is stored, with no related-object cache
			/// involved.
			/// </summary>
			public System.String AddressSubIdClient
			{
				get
				{
					System.Int64? data = entity.AddressSubIdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressSubIdClient = null;
					else
						entity.AddressSubIdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String AddressPointLastContactName
			{
				get
				{
					System.String data = entity.AddressPointLastContactName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointLastContactName = null;
					else
						entity.AddressPointLastContactName = Convert.ToString(value);
				}
			}
				
			public System.String AddressPointLastContactPhone
			{
				get
				{
					System.String data = entity.AddressPointLastContactPhone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointLastContactPhone = null;
					else
						entity.AddressPointLastContactPhone = Convert.ToString(value);
				}
			}
				
			public System.String AddressPointLastSpecialInstructionsDelivery
			{
				get
				{
					System.String data = entity.AddressPointLastSpecialInstructionsDelivery;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointLastSpecialInstructionsDelivery = null;
					else
						entity.AddressPointLastSpecialInstructionsDelivery = Convert.ToString(value);
				}
			}
				
			public System.String AddressPointLastSpecialInstructionsPickup
			{
				get
				{
					System.String data = entity.AddressPointLastSpecialInstructionsPickup;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointLastSpecialInstructionsPickup = null;
					else
						entity.AddressPointLastSpecialInstructionsPickup = Convert.ToString(value);
				}
			}
				
			public System.String AddressPointLastContactEmail
			{
				get
				{
					System.String data = entity.AddressPointLastContactEmail;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointLastContactEmail = null;
					else
						entity.AddressPointLastContactEmail = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Empty text means null, so this tri-state flag can be cleared from text as well as
			/// set true or false.
			/// </summary>
			public System.String AddressPointReqParentCheck
			{
				get
				{
					System.Boolean? data = entity.AddressPointReqParentCheck;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Only "true" or "false" in any letter case parse; other text throws
					// FormatException.
					if(value == null || value.Length == 0)
						entity.AddressPointReqParentCheck = null;
					else
						entity.AddressPointReqParentCheck = Convert.ToBoolean(value);
				}
			}
				
			/// <summary>
			/// Empty text clears the zone key; non-numeric text throws FormatException.
			/// </summary>
			public System.String AddressPointHeadportIdZone
			{
				get
				{
					System.Int64? data = entity.AddressPointHeadportIdZone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointHeadportIdZone = null;
					else
						entity.AddressPointHeadportIdZone = Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Empty text clears the flag; other text must parse as a boolean.
			/// </summary>
			public System.String AddressPointHeadportIdZoneFailed
			{
				get
				{
					System.Boolean? data = entity.AddressPointHeadportIdZoneFailed;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointHeadportIdZoneFailed = null;
					else
						entity.AddressPointHeadportIdZoneFailed = Convert.ToBoolean(value);
				}
			}
				
			/// <summary>
			/// Empty text clears the count; values beyond Int32 throw OverflowException.
			/// </summary>
			public System.String AddressPointUsedCount
			{
				get
				{
					System.Int32? data = entity.AddressPointUsedCount;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointUsedCount = null;
					else
						entity.AddressPointUsedCount = Convert.ToInt32(value);
				}
			}
				
			/// <summary>
			/// Empty text clears the flag; "true" or "false" in any letter case sets it.
			/// </summary>
			public System.String AddressPointPickupRequireBooking
			{
				get
				{
					System.Boolean? data = entity.AddressPointPickupRequireBooking;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointPickupRequireBooking = null;
					else
						entity.AddressPointPickupRequireBooking = Convert.ToBoolean(value);
				}
			}
				
			/// <summary>
			/// Empty text clears the flag; "true" or "false" in any letter case sets it.
			/// </summary>
			public System.String AddressPointDeliveryRequireBooking
			{
				get
				{
					System.Boolean? data = entity.AddressPointDeliveryRequireBooking;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointDeliveryRequireBooking = null;
					else
						entity.AddressPointDeliveryRequireBooking = Convert.ToBoolean(value);
				}
			}
				
			/// <summary>
			/// Empty text clears the value; non-numeric text throws FormatException.
			/// </summary>
			public System.String AddressPointLocationAccuracy
			{
				get
				{
					System.Int32? data = entity.AddressPointLocationAccuracy;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointLocationAccuracy = null;
					else
						entity.AddressPointLocationAccuracy = Convert.ToInt32(value);
				}
			}
				
			/// <summary>
			/// Empty text stores null; other text is stored as given, subject to truncation.
			/// </summary>
			public System.String AddressPointOrginalLat
			{
				get
				{
					System.String data = entity.AddressPointOrginalLat;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointOrginalLat = null;
					else
						entity.AddressPointOrginalLat = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Empty text stores null; other text is stored as given, subject to truncation.
			/// </summary>
			public System.String AddressPointOrginalLong
			{
				get
				{
					System.String data = entity.AddressPointOrginalLong;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointOrginalLong = null;
					else
						entity.AddressPointOrginalLong = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Uses the current culture for both the formatted and the parsed date.
			/// </summary>
			public System.String AddressPointLastCloseTime
			{
				get
				{
					System.DateTime? data = entity.AddressPointLastCloseTime;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Parsed dates still pass through the entity setter's floor clamp to
					// 1753-01-01.
					if(value == null || value.Length == 0)
						entity.AddressPointLastCloseTime = null;
					else
						entity.AddressPointLastCloseTime = Convert.ToDateTime(value);
				}
			}
				
			/// <summary>
			/// Empty text stores null; other text is stored as given, subject to truncation.
			/// </summary>
			public System.String AddressPointLookupCode
			{
				get
				{
					System.String data = entity.AddressPointLookupCode;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointLookupCode = null;
					else
						entity.AddressPointLookupCode = Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// Empty text clears the value; non-numeric text throws FormatException.
			/// </summary>
			public System.String AddressPointLocationType
			{
				get
				{
					System.Int32? data = entity.AddressPointLocationType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointLocationType = null;
					else
						entity.AddressPointLocationType = Convert.ToInt32(value);
				}
			}
				
			/// <summary>
			/// Empty text stores null; other text is stored as given, subject to truncation.
			/// </summary>
			public System.String AddressPointSalesGroup
			{
				get
				{
					System.String data = entity.AddressPointSalesGroup;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AddressPointSalesGroup = null;
					else
						entity.AddressPointSalesGroup = Convert.ToString(value);
				}
			}
			
			
			/// <summary>
			/// The entity every property above reads and writes; it is set once by the constructor.
			/// </summary>
			private esAddressPoint entity;
		}
		#endregion
		
		/// <summary>
		/// Column metadata used by SetProperty, the truncating string setters and GetColumnLength
		/// to look up properties and their lengths.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return AddressPointMetadata.Meta(); }
		}

		#region Query Logic		

		/// <summary>
		/// Builds the entity's query on first use and caches it in the query field. A query passed
		/// to Load replaces the cached one.
		/// </summary>
		public AddressPointQuery Query 
		{
			get
			{
				if(this.query == null)
				{
					// Created with the entity's connection name at this moment; a later
					// ForceDataBaseGroup does not update the cached query.
					this.query = new AddressPointQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// The field is assigned before InitQuery runs, because InitQuery reads
					// this.Query, which must return this same object and not build another one.
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		

		/// <summary>
		/// Runs the given query into this entity and returns its result. The query is timed in UTC,
		/// and a performance entry is logged with a row count of 1 and the query's last SQL.
		/// </summary>
		public bool Load(AddressPointQuery query)
		{		
			DateTime startTime = DateTime.UtcNow;
			// Assigned first so that InitQuery and the Query property below work on the caller's
			// query, not on a previously cached one.
			this.query = query;
			this.InitQuery(this.query);
			// this.Query returns the query just assigned, since the field is no longer null.
			bool ret = this.Query.Load();
			DateTime stopTime = DateTime.UtcNow;
			// Logging happens only after a load that returns; if Load throws, no entry is written.
			BusinessObjects.AddressPoint.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return ret;
		}
		
		/// <summary>
		/// Hooks the query's load callback to this entity and supplies a connection if the query
		/// has none. It works on this.Query, which is the argument itself in both callers because
		/// each sets the field first.
		/// </summary>
		protected void InitQuery(AddressPointQuery query)
		{
			
			// OnQueryLoaded is the base-class handler the query invokes when loading, so the
			// loaded data reaches this entity.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A connection the query already has is kept; only a query without one gets the
			// entity's own connection.
			if (!this.Query.es2.HasConnection)
			{
				this.Query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		#region GetColumn Metadata

		/// <summary>
		/// Returns the CharacterMaxLength the string setters truncate to, looked up by property
		/// name.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata meta = Meta.Columns.FindByPropertyName(columnName);
			
			if (meta != null)
			{
				return (int)meta.CharacterMaxLength;
			}

			// An unknown name also returns 0, so callers cannot tell an unknown column from a
			// column whose length is 0.
			return 0;
		}

		#endregion
		
		/// <summary>
		/// Shared by Query, Load and InitQuery; it holds the most recent query created or loaded
		/// through this entity.
		/// </summary>
		private AddressPointQuery query;

	}
}
