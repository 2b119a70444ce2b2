/*
 * Holds one OrderSignoff row and exposes each column as a typed property, with a text mirror of
 * every property in the nested esStrings. LoadByPrimaryKey either builds an OrderSignoffQuery and
 * runs it through Load, which times and logs the call, or runs the stored procedure named by
 * es.spLoadByPrimaryKey. The connection name comes from SessionData and depends on the database
 * group in forceDatabaseGroup, so ForceDataBaseGroup must run before a load for its group to take
 * effect. SetProperty sends strings and nulls through esStrings, which parses them and calls the
 * typed setters. The typed setters clamp dates and truncate strings before writing the column,
 * then raise change notifications.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Marked Serializable. The esstrings wrapper field is [NonSerialized], so it is not carried
	/// across and is rebuilt on first use of str; concrete subclasses supply the instantiable type.
	/// </summary>
	[Serializable]
	abstract public class esOrderSignoff : esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and
		/// GetSqlConnName returns the default group's name; "OrderSignoff" and "Constructor" are
		/// passed along with it.
		/// </summary>
		public esOrderSignoff()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderSignoff", "Constructor");
		}
		/// <summary>
		/// Database group passed to GetSqlConnName and to every OrderSignoffQuery that
		/// LoadByPrimaryKeyDynamic builds; it stays 0 until ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Stores the group and recomputes the connection name at once. Call it before any load,
		/// because each load path reads the name or the group at the moment it runs.
		/// </summary>
		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderSignoff", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Hides the base GetColumn. The raw value read by the base class is passed, together with
		/// the column name, through GlobalMetadata.GetColumnCheck, and that call's result is
		/// returned unchanged.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#region LoadByPrimaryKey

		/// <summary>
		/// Chooses the load path from the connection's configured SqlAccessType: DynamicSQL builds
		/// a query, and any other setting calls the stored procedure. The bool returned is whatever
		/// the chosen path returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idOrderSignoff)
		{
            // The access type is read from the connection each time, so changing the connection's
            // setting between calls switches the path without touching this entity.
            if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idOrderSignoff);
			else
				return LoadByPrimaryKeyStoredProcedure(idOrderSignoff);
		}

		/// <summary>
		/// Same dispatch, but the caller's sqlAccessType overrides the connection setting for this
		/// one call only.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idOrderSignoff)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idOrderSignoff);
			else
				return LoadByPrimaryKeyStoredProcedure(idOrderSignoff);
		}

		/// <summary>
		/// Builds a fresh query for the one key. Load stores it in the query field, so any query
		/// set earlier through Query or Load is replaced.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idOrderSignoff)
		{
			OrderSignoffQuery query = new OrderSignoffQuery();
			// The entity's group is copied onto the query before ReadWriteDb and before the name
			// is read back below, so the query's connection is resolved for the same group as the
			// entity.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's resolved connection name onto the entity. Load then runs
			// InitQuery, which replaces the query's connection with the entity's connection, so
			// without this line the query would run under whatever name the entity held before.
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on IdOrderSignoff alone, so the loaded row is the one whose key equals the
			// argument.
			query.Where(query.IdOrderSignoff == idOrderSignoff);
			// Goes through Load so this path is timed and logged like any other query load.
			return this.Load(query);
		}

		/// <summary>
		/// Stored procedure path. It passes the key as the single parameter "IdOrderSignoff" and
		/// loads through the base class directly, so Load(query), its performance logging and the
		/// per-call group handling of the dynamic path are not used.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idOrderSignoff)
		{
			esParameters parms = new esParameters();
			parms.Add("IdOrderSignoff",idOrderSignoff);
			// Runs under the entity's current connection name, which is set by the constructor or
			// by ForceDataBaseGroup.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties	
			
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. Every key
		/// must be a string or the foreach cast throws InvalidCastException, and an unknown name
		/// throws from SetProperty after the earlier entries have already been applied.
		/// </summary>
		override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]); 
			}
		}	

		/// <summary>
		/// Sets a property's value. A null or string value is set through the string properties,
		/// any other value is set directly when it has the property's type.
		/// </summary>
		/// <param name="propertyName">name of property in the es class , this is NOT the database table column name.</param>
		/// <param name="value">the data</param>
		/// <exception cref="System.Exception">if the propertyName is not valid Exception is thrown</exception>
		override public void SetProperty(string propertyName, object value)
		{
			// There are three outcomes: a name the metadata knows as a property, a column the row
			// holds that has no property, or an exception.
			if(this.Meta.Columns.FindByPropertyName(propertyName) != null)
			{
				// Null and strings both take the string route. Null for a nullable column reaches
				// its string setter and clears the column. The string setters for IdOrderSignoff
				// and OrderSignoffDate ignore null, so those two keep their current value.
				if(value == null || value is System.String)
				{
					switch (propertyName)
					{
						case "IdOrderSignoff":
							this.str.IdOrderSignoff = (string)value;
							break;							
						// Example: SetProperty("IdOrder", "42") sets str.IdOrder, which parses 42
						// with Convert.ToInt64 and calls the IdOrder setter. "abc" would throw
						// FormatException from that parse, and "" would set IdOrder to null.
						case "IdOrder":
							this.str.IdOrder = (string)value;
							break;							
						case "IdOrderImage":
							this.str.IdOrderImage = (string)value;
							break;							
						case "OrderSignoffMergedImageIdFileLocation":
							this.str.OrderSignoffMergedImageIdFileLocation = (string)value;
							break;							
						case "OrderSignoffDate":
							this.str.OrderSignoffDate = (string)value;
							break;							
						case "OrderSignoffDriver":
							this.str.OrderSignoffDriver = (string)value;
							break;							
						case "IdUser":
							this.str.IdUser = (string)value;
							break;							
						case "OrderSignoffReceivedBy":
							this.str.OrderSignoffReceivedBy = (string)value;
							break;							
						case "OrderSignoffRejectedNotes":
							this.str.OrderSignoffRejectedNotes = (string)value;
							break;							
						case "OrderSignoffDriverNotes":
							this.str.OrderSignoffDriverNotes = (string)value;
							break;							
						case "OrderSignoffType":
							this.str.OrderSignoffType = (string)value;
							break;							
						case "OrderSignoffStatus":
							this.str.OrderSignoffStatus = (string)value;
							break;							
						case "OrderSignoffReplicateStatus":
							this.str.OrderSignoffReplicateStatus = (string)value;
							break;							
						// The quantity text is parsed with Convert.ToDecimal under the current
						// culture, so the decimal separator the caller uses must match the
						// thread's culture.
						case "OrderSignoffQtySignedFor":
							this.str.OrderSignoffQtySignedFor = (string)value;
							break;							
						case "OrderSignoffSignatureCoords":
							this.str.OrderSignoffSignatureCoords = (string)value;
							break;							
						case "IdDevice":
							this.str.IdDevice = (string)value;
							break;							
						case "OrderSignoffLat":
							this.str.OrderSignoffLat = (string)value;
							break;							
						case "OrderSignoffLong":
							this.str.OrderSignoffLong = (string)value;
							break;							
						case "OrderSignoffLatLongReadTime":
							this.str.OrderSignoffLatLongReadTime = (string)value;
							break;							
						case "OrderSignoffDateIdTimeZone":
							this.str.OrderSignoffDateIdTimeZone = (string)value;
							break;							
						case "OrderSignoffInternalImport":
							this.str.OrderSignoffInternalImport = (string)value;
							break;							
						case "OrderSignoffArrivalTime":
							this.str.OrderSignoffArrivalTime = (string)value;
							break;							
						case "OrderSignoffIdImportRule":
							this.str.OrderSignoffIdImportRule = (string)value;
							break;							
						case "OrderSignoffAgentIdClient":
							this.str.OrderSignoffAgentIdClient = (string)value;
							break;
					}
				}
				else
				{
					// Non-string values reach this switch. Each case assigns only when the boxed
					// runtime type matches exactly, but OnPropertyChanged fires either way.
					// String-typed columns have no case here, so a non-string value for them
					// changes nothing.
					switch (propertyName)
					{
						case "IdOrderSignoff":
							// The unboxing cast needs a boxed long. A boxed int such as 5 fails
							// the is-check, so the column keeps its value while the notification
							// below still fires.
							if (value == null || value is System.Int64)
								this.IdOrderSignoff = (System.Int64)value;
							this.OnPropertyChanged("IdOrderSignoff");
							break;
						case "IdOrder":
							if (value == null || value is System.Int64)
								this.IdOrder = (System.Int64?)value;
							this.OnPropertyChanged("IdOrder");
							break;
						case "IdOrderImage":
							if (value == null || value is System.Int64)
								this.IdOrderImage = (System.Int64?)value;
							this.OnPropertyChanged("IdOrderImage");
							break;
						case "OrderSignoffMergedImageIdFileLocation":
							if (value == null || value is System.Int64)
								this.OrderSignoffMergedImageIdFileLocation = (System.Int64?)value;
							this.OnPropertyChanged("OrderSignoffMergedImageIdFileLocation");
							break;
						case "OrderSignoffDate":
							// OrderSignoffDate is non-nullable, so the DateTime goes through a
							// setter that raises anything earlier than 1753-01-01 to that date.
							if (value == null || value is System.DateTime)
								this.OrderSignoffDate = (System.DateTime)value;
							this.OnPropertyChanged("OrderSignoffDate");
							break;
						case "IdUser":
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							this.OnPropertyChanged("IdUser");
							break;
						case "OrderSignoffReplicateStatus":
							// This column is Int32, unlike the Int64 id columns, so a boxed long
							// is rejected here.
							if (value == null || value is System.Int32)
								this.OrderSignoffReplicateStatus = (System.Int32?)value;
							this.OnPropertyChanged("OrderSignoffReplicateStatus");
							break;
						case "OrderSignoffQtySignedFor":
							// Only a boxed decimal passes, so a double such as 2.5 is skipped and
							// the column keeps its value.
							if (value == null || value is System.Decimal)
								this.OrderSignoffQtySignedFor = (System.Decimal?)value;
							this.OnPropertyChanged("OrderSignoffQtySignedFor");
							break;
						case "IdDevice":
							if (value == null || value is System.Int64)
								this.IdDevice = (System.Int64?)value;
							this.OnPropertyChanged("IdDevice");
							break;
						case "OrderSignoffLatLongReadTime":
							if (value == null || value is System.DateTime)
								this.OrderSignoffLatLongReadTime = (System.DateTime?)value;
							this.OnPropertyChanged("OrderSignoffLatLongReadTime");
							break;
						case "OrderSignoffDateIdTimeZone":
							if (value == null || value is System.Int64)
								this.OrderSignoffDateIdTimeZone = (System.Int64?)value;
							this.OnPropertyChanged("OrderSignoffDateIdTimeZone");
							break;
						case "OrderSignoffInternalImport":
							// Only a boxed bool passes; numbers such as 1 or 0 are not turned into
							// true or false here.
							if (value == null || value is System.Boolean)
								this.OrderSignoffInternalImport = (System.Boolean?)value;
							this.OnPropertyChanged("OrderSignoffInternalImport");
							break;
						case "OrderSignoffArrivalTime":
							if (value == null || value is System.DateTime)
								this.OrderSignoffArrivalTime = (System.DateTime?)value;
							this.OnPropertyChanged("OrderSignoffArrivalTime");
							break;
						case "OrderSignoffIdImportRule":
							if (value == null || value is System.Int64)
								this.OrderSignoffIdImportRule = (System.Int64?)value;
							this.OnPropertyChanged("OrderSignoffIdImportRule");
							break;
						case "OrderSignoffAgentIdClient":
							if (value == null || value is System.Int64)
								this.OrderSignoffAgentIdClient = (System.Int64?)value;
							this.OnPropertyChanged("OrderSignoffAgentIdClient");
							break;
					}
				}
			}
			else if (this.ContainsColumn(propertyName))
			{
				// Columns the row carries without a property in the metadata are written raw
				// through SetColumn. This class applies no type check, truncation or change
				// notification to them.
				this.SetColumn(propertyName, value);
			}
			else
			{
				// Unknown names throw a plain Exception that contains the name; inside
				// SetProperties this stops at the first such key.
				throw new Exception("SetProperty Error: '" + propertyName + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to OrderSignoff.IdOrderSignoff
		/// </summary>
		virtual public System.Int64 IdOrderSignoff
		{
			// The property is non-nullable, so .Value throws InvalidOperationException while the
			// column is null, for example on an entity that has neither been loaded nor given a
			// key.
			get
			{
				System.Int64? data = base.GetSystemInt64(OrderSignoffMetadata.ColumnNames.IdOrderSignoff);
				return data.Value;
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemInt64 returns true. Every typed
				// setter below follows this same pattern.
				if(base.SetSystemInt64(OrderSignoffMetadata.ColumnNames.IdOrderSignoff, value))
					this.OnPropertyChanged("IdOrderSignoff");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.IdOrder
		/// </summary>
		virtual public System.Int64? IdOrder
		{
			// The nullable columns are returned exactly as stored, so null passes through with no
			// default substituted.
			get
			{
				return base.GetSystemInt64(OrderSignoffMetadata.ColumnNames.IdOrder);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderSignoffMetadata.ColumnNames.IdOrder, value))
					this.OnPropertyChanged("IdOrder");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.IdOrderImage
		/// </summary>
		virtual public System.Int64? IdOrderImage
		{
			get
			{
				return base.GetSystemInt64(OrderSignoffMetadata.ColumnNames.IdOrderImage);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderSignoffMetadata.ColumnNames.IdOrderImage, value))
					this.OnPropertyChanged("IdOrderImage");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffMergedImageIdFileLocation
		/// </summary>
		virtual public System.Int64? OrderSignoffMergedImageIdFileLocation
		{
			get
			{
				return base.GetSystemInt64(OrderSignoffMetadata.ColumnNames.OrderSignoffMergedImageIdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderSignoffMetadata.ColumnNames.OrderSignoffMergedImageIdFileLocation, value))
					this.OnPropertyChanged("OrderSignoffMergedImageIdFileLocation");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffDate
		/// </summary>
		virtual public System.DateTime OrderSignoffDate
		{
			get
			{
				// .Value throws if the column is null. A stored value equal to
				// SqlDateTime.MinValue (1753-01-01) is reported as DateTime.MinValue, which undoes
				// the clamp in the setter.
				System.DateTime data = base.GetSystemDateTime(OrderSignoffMetadata.ColumnNames.OrderSignoffDate).Value;
				if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				System.DateTime value1=value;
                // Dates below SqlDateTime's range are raised to its floor. Example: setting
                // DateTime.MinValue (0001-01-01) stores 1753-01-01, and the getter then returns
                // 0001-01-01 again. A genuine 1753-01-01 also reads back as DateTime.MinValue.
                if (value1 < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(OrderSignoffMetadata.ColumnNames.OrderSignoffDate, value))
					this.OnPropertyChanged("OrderSignoffDate");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffDriver
		/// </summary>
		virtual public System.String OrderSignoffDriver
		{
			get
			{
				// A database null reads as String.Empty, so this getter cannot tell null apart
				// from an empty string. The value is fetched twice on each read.
				if(base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffDriver) == null)
					return String.Empty;
				return base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffDriver);
			}
			
			set
			{
				// The length limit is the metadata's CharacterMaxLength for this property.
				// Example: with a maximum of 50, a 60-character value keeps its first 50
				// characters. A maximum of 0 or less, or missing metadata, leaves the value as it
				// is.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderSignoffMetadata.PropertyNames.OrderSignoffDriver);
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					// Null passes through untouched, so assigning null stores a database null.
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffDriver, value))
					this.OnPropertyChanged("OrderSignoffDriver");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.IdUser
		/// </summary>
		virtual public System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64(OrderSignoffMetadata.ColumnNames.IdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderSignoffMetadata.ColumnNames.IdUser, value))
					this.OnPropertyChanged("IdUser");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffReceivedBy
		/// </summary>
		virtual public System.String OrderSignoffReceivedBy
		{
			get
			{
				if(base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffReceivedBy) == null)
					return String.Empty;
				return base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffReceivedBy);
			}
			
			set
			{
				// Same truncation rule as OrderSignoffDriver, using this column's own
				// CharacterMaxLength.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderSignoffMetadata.PropertyNames.OrderSignoffReceivedBy);
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffReceivedBy, value))
					this.OnPropertyChanged("OrderSignoffReceivedBy");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffRejectedNotes
		/// </summary>
		virtual public System.String OrderSignoffRejectedNotes
		{
			get
			{
				if(base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffRejectedNotes) == null)
					return String.Empty;
				return base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffRejectedNotes);
			}
			
			set
			{
				// Long notes are cut silently at the column length; no error reports the lost
				// text.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderSignoffMetadata.PropertyNames.OrderSignoffRejectedNotes);
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffRejectedNotes, value))
					this.OnPropertyChanged("OrderSignoffRejectedNotes");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffDriverNotes
		/// </summary>
		virtual public System.String OrderSignoffDriverNotes
		{
			get
			{
				if(base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffDriverNotes) == null)
					return String.Empty;
				return base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffDriverNotes);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderSignoffMetadata.PropertyNames.OrderSignoffDriverNotes);
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffDriverNotes, value))
					this.OnPropertyChanged("OrderSignoffDriverNotes");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffType
		/// </summary>
		virtual public System.String OrderSignoffType
		{
			get
			{
				if(base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffType) == null)
					return String.Empty;
				return base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffType);
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderSignoffMetadata.PropertyNames.OrderSignoffType);
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffType, value))
					this.OnPropertyChanged("OrderSignoffType");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffStatus
		/// </summary>
		virtual public System.String OrderSignoffStatus
		{
			get
			{
				if(base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffStatus) == null)
					return String.Empty;
				return base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffStatus);
			}
			
			set
			{
				// Status text is truncated like the other strings, so a status longer than the
				// column is stored shortened rather than rejected.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderSignoffMetadata.PropertyNames.OrderSignoffStatus);
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffStatus, value))
					this.OnPropertyChanged("OrderSignoffStatus");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffReplicateStatus
		/// </summary>
		virtual public System.Int32? OrderSignoffReplicateStatus
		{
			get
			{
				return base.GetSystemInt32(OrderSignoffMetadata.ColumnNames.OrderSignoffReplicateStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(OrderSignoffMetadata.ColumnNames.OrderSignoffReplicateStatus, value))
					this.OnPropertyChanged("OrderSignoffReplicateStatus");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffQtySignedFor
		/// </summary>
		virtual public System.Decimal? OrderSignoffQtySignedFor
		{
			get
			{
				return base.GetSystemDecimal(OrderSignoffMetadata.ColumnNames.OrderSignoffQtySignedFor);
			}
			
			set
			{
				if(base.SetSystemDecimal(OrderSignoffMetadata.ColumnNames.OrderSignoffQtySignedFor, value))
					this.OnPropertyChanged("OrderSignoffQtySignedFor");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffSignatureCoords
		/// </summary>
		/// <remarks>
		/// When called with no defaultValue, it is logically equivalent to OrderSignoffSignatureCoords
		/// </remarks>
		virtual public System.String OrderSignoffSignatureCoordsOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only when the column is null. An empty string stored in the
			// column is returned as is.
			if(base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffSignatureCoords) == null)
				return defaultValue;
			return this.OrderSignoffSignatureCoords;
		}
		
		/// <summary>
		/// True if OrderSignoff.OrderSignoffSignatureCoords is NULL in the database.
		/// </summary>
		/// <remarks>
		/// If we return NULL to a string, C# makes it String.Empty. So you need this method to determine if the underlying data is NULL.
		/// </remarks>
		virtual public bool OrderSignoffSignatureCoordsIsNull
		{
			get {return base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffSignatureCoords) == null;}
		}
		
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffSignatureCoords
		/// </summary>
		virtual public System.String OrderSignoffSignatureCoords
		{
			get
			{
				if(base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffSignatureCoords) == null)
					return String.Empty;
				return base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffSignatureCoords);
			}
			
			set
			{
				// Coordinate text longer than CharacterMaxLength is cut to that length without any
				// error, so a long coordinate list loses its tail.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderSignoffMetadata.PropertyNames.OrderSignoffSignatureCoords);
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffSignatureCoords, value))
					this.OnPropertyChanged("OrderSignoffSignatureCoords");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.IdDevice
		/// </summary>
		virtual public System.Int64? IdDevice
		{
			get
			{
				return base.GetSystemInt64(OrderSignoffMetadata.ColumnNames.IdDevice);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderSignoffMetadata.ColumnNames.IdDevice, value))
					this.OnPropertyChanged("IdDevice");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffLat
		/// </summary>
		/// <remarks>
		/// When called with no defaultValue, it is logically equivalent to OrderSignoffLat
		/// </remarks>
		virtual public System.String OrderSignoffLatOrDefaultValue(System.String defaultValue)
		{
			// Latitude is kept as text, so neither this helper nor the setter checks a numeric
			// range or format.
			if(base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffLat) == null)
				return defaultValue;
			return this.OrderSignoffLat;
		}
		
		/// <summary>
		/// True if OrderSignoff.OrderSignoffLat is NULL in the database.
		/// </summary>
		/// <remarks>
		/// If we return NULL to a string, C# makes it String.Empty. So you need this method to determine if the underlying data is NULL.
		/// </remarks>
		virtual public bool OrderSignoffLatIsNull
		{
			get {return base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffLat) == null;}
		}
		
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffLat
		/// </summary>
		virtual public System.String OrderSignoffLat
		{
			get
			{
				if(base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffLat) == null)
					return String.Empty;
				return base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffLat);
			}
			
			set
			{
				// Same truncation rule as the other string columns; the text is not parsed as a
				// number.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderSignoffMetadata.PropertyNames.OrderSignoffLat);
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffLat, value))
					this.OnPropertyChanged("OrderSignoffLat");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffLong
		/// </summary>
		/// <remarks>
		/// When called with no defaultValue, it is logically equivalent to OrderSignoffLong
		/// </remarks>
		virtual public System.String OrderSignoffLongOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only for a database null; an empty stored value is returned as
			// an empty string.
			if(base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffLong) == null)
				return defaultValue;
			return this.OrderSignoffLong;
		}
		
		/// <summary>
		/// True if OrderSignoff.OrderSignoffLong is NULL in the database.
		/// </summary>
		/// <remarks>
		/// If we return NULL to a string, C# makes it String.Empty. So you need this method to determine if the underlying data is NULL.
		/// </remarks>
		virtual public bool OrderSignoffLongIsNull
		{
			get {return base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffLong) == null;}
		}
		
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffLong
		/// </summary>
		virtual public System.String OrderSignoffLong
		{
			get
			{
				if(base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffLong) == null)
					return String.Empty;
				return base.GetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffLong);
			}
			
			set
			{
				// Longitude text is truncated at the column length like latitude.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(OrderSignoffMetadata.PropertyNames.OrderSignoffLong);
				if (colmeta != null)
				{
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderSignoffMetadata.ColumnNames.OrderSignoffLong, value))
					this.OnPropertyChanged("OrderSignoffLong");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffLatLongReadTime
		/// </summary>
		virtual public System.DateTime? OrderSignoffLatLongReadTime
		{
			get
			{
				// Null stays null. Only a stored 1753-01-01 is mapped to DateTime.MinValue, which
				// matches the clamp in the setter.
				System.DateTime? data = base.GetSystemDateTime(OrderSignoffMetadata.ColumnNames.OrderSignoffLatLongReadTime);
				if(data.HasValue && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Null skips the clamp and clears the column; the cast below cannot throw because
				// the null case is excluded.
				if(value != null)
				{
					System.DateTime value1 = (System.DateTime)value;
                    if (value1 < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				// The clamped value or null is what reaches the column, and the notification fires
				// only when the set call returns true.
				if(base.SetSystemDateTime(OrderSignoffMetadata.ColumnNames.OrderSignoffLatLongReadTime, value))
					this.OnPropertyChanged("OrderSignoffLatLongReadTime");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffDateIdTimeZone
		/// </summary>
		virtual public System.Int64? OrderSignoffDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(OrderSignoffMetadata.ColumnNames.OrderSignoffDateIdTimeZone);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderSignoffMetadata.ColumnNames.OrderSignoffDateIdTimeZone, value))
					this.OnPropertyChanged("OrderSignoffDateIdTimeZone");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffInternalImport
		/// </summary>
		virtual public System.Boolean? OrderSignoffInternalImport
		{
			get
			{
				return base.GetSystemBoolean(OrderSignoffMetadata.ColumnNames.OrderSignoffInternalImport);
			}
			
			set
			{
				if(base.SetSystemBoolean(OrderSignoffMetadata.ColumnNames.OrderSignoffInternalImport, value))
					this.OnPropertyChanged("OrderSignoffInternalImport");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffArrivalTime
		/// </summary>
		virtual public System.DateTime? OrderSignoffArrivalTime
		{
			get
			{
				// Same floor mapping as OrderSignoffLatLongReadTime: null stays null and
				// 1753-01-01 reads as DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime(OrderSignoffMetadata.ColumnNames.OrderSignoffArrivalTime);
				if(data.HasValue && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				if(value != null)
				{
					System.DateTime value1 = (System.DateTime)value;
                    // An arrival time before 1753-01-01 is raised to that date before it is
                    // stored.
                    if (value1 < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(OrderSignoffMetadata.ColumnNames.OrderSignoffArrivalTime, value))
					this.OnPropertyChanged("OrderSignoffArrivalTime");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffIdImportRule
		/// </summary>
		virtual public System.Int64? OrderSignoffIdImportRule
		{
			get
			{
				return base.GetSystemInt64(OrderSignoffMetadata.ColumnNames.OrderSignoffIdImportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderSignoffMetadata.ColumnNames.OrderSignoffIdImportRule, value))
					this.OnPropertyChanged("OrderSignoffIdImportRule");
			}
		}
		/// <summary>
		/// Maps to OrderSignoff.OrderSignoffAgentIdClient
		/// </summary>
		virtual public System.Int64? OrderSignoffAgentIdClient
		{
			get
			{
				return base.GetSystemInt64(OrderSignoffMetadata.ColumnNames.OrderSignoffAgentIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(OrderSignoffMetadata.ColumnNames.OrderSignoffAgentIdClient, value))
					this.OnPropertyChanged("OrderSignoffAgentIdClient");
			}
		}

		#endregion
		
		#region String Properties

		/// <summary>
		/// BrowsableAttribute(false) hides the wrapper from property grids. The wrapper is created
		/// on first access and kept in esstrings, so every call returns the same instance.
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
		/// Text view of every column. Getters format with ToString under the current culture, and
		/// setters parse with Convert under the current culture. Setters write through the entity's
		/// typed setters, so clamping, truncation and notifications still apply. Null or empty text
		/// means null for every nullable column.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esOrderSignoff entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdOrderSignoff
			{
				get
				{
					// entity.IdOrderSignoff throws while the key column is null, so this getter
					// throws too instead of returning an empty string.
					System.Int64? data = entity.IdOrderSignoff;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
                    // The key is non-nullable, so null or empty text leaves it unchanged instead
                    // of clearing it. "123" becomes 123, and text beyond the Int64 range throws
                    // OverflowException.
                    if (value != null && value.Length > 0)
                    {
                        entity.IdOrderSignoff = System.Convert.ToInt64(value);
                    }
				}
			}
				
			public System.String IdOrder
			{
				get
				{
					System.Int64? data = entity.IdOrder;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text clears the column. Reading a null gives "", and writing that ""
					// back gives null again.
					if(value == null || value.Length == 0)
						entity.IdOrder = null;
					else
					{
						entity.IdOrder = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdOrderImage
			{
				get
				{
					System.Int64? data = entity.IdOrderImage;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.IdOrderImage = null;
					else
					{
						entity.IdOrderImage = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String OrderSignoffMergedImageIdFileLocation
			{
				get
				{
					System.Int64? data = entity.OrderSignoffMergedImageIdFileLocation;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffMergedImageIdFileLocation = null;
					else
					{
						entity.OrderSignoffMergedImageIdFileLocation = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String OrderSignoffDate
			{
				get
				{
					// entity.OrderSignoffDate throws on a null column before the null test is
					// reached; the text uses the current culture's date format.
					System.DateTime? data = entity.OrderSignoffDate;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
                    // Null or empty leaves the date unchanged. Parsed text goes through the
                    // clamping setter, so "1700-01-01" is stored as 1753-01-01.
                    if (value != null && value.Length > 0)
                    {
                        entity.OrderSignoffDate = System.Convert.ToDateTime(value);
                    }
				}
			}
				
			public System.String OrderSignoffDriver
			{
				get
				{
					System.String data = entity.OrderSignoffDriver;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text is stored as null rather than as an empty string, so a stored ""
					// that is read and written back becomes null.
					if(value == null || value.Length == 0)
						entity.OrderSignoffDriver = null;
					else
					{
						entity.OrderSignoffDriver = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.IdUser = null;
					else
					{
						entity.IdUser = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String OrderSignoffReceivedBy
			{
				get
				{
					System.String data = entity.OrderSignoffReceivedBy;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffReceivedBy = null;
					else
					{
						entity.OrderSignoffReceivedBy = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String OrderSignoffRejectedNotes
			{
				get
				{
					System.String data = entity.OrderSignoffRejectedNotes;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffRejectedNotes = null;
					else
					{
						entity.OrderSignoffRejectedNotes = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String OrderSignoffDriverNotes
			{
				get
				{
					System.String data = entity.OrderSignoffDriverNotes;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffDriverNotes = null;
					else
					{
						entity.OrderSignoffDriverNotes = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String OrderSignoffType
			{
				get
				{
					System.String data = entity.OrderSignoffType;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffType = null;
					else
					{
						entity.OrderSignoffType = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String OrderSignoffStatus
			{
				get
				{
					System.String data = entity.OrderSignoffStatus;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffStatus = null;
					else
					{
						entity.OrderSignoffStatus = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String OrderSignoffReplicateStatus
			{
				get
				{
					System.Int32? data = entity.OrderSignoffReplicateStatus;
					// The Int32 column formats as a plain integer, and an empty string stands for
					// null.
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffReplicateStatus = null;
					else
					{
						// Convert.ToInt32 throws OverflowException for text beyond the Int32
						// range, such as "3000000000".
						entity.OrderSignoffReplicateStatus = System.Convert.ToInt32(value);
					}
				}
			}
				
			public System.String OrderSignoffQtySignedFor
			{
				get
				{
					System.Decimal? data = entity.OrderSignoffQtySignedFor;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffQtySignedFor = null;
					else
					{
						// Parsing follows the current culture's decimal separator, so "1,5" and
						// "1.5" can give different values or a FormatException depending on the
						// thread's culture.
						entity.OrderSignoffQtySignedFor = System.Convert.ToDecimal(value);
					}
				}
			}
				
			public System.String OrderSignoffSignatureCoords
			{
				get
				{
					System.String data = entity.OrderSignoffSignatureCoords;
					// The entity getter already maps null to String.Empty, so this returns "" for
					// a null column as well.
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffSignatureCoords = null;
					else
					{
						entity.OrderSignoffSignatureCoords = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String IdDevice
			{
				get
				{
					System.Int64? data = entity.IdDevice;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.IdDevice = null;
					else
					{
						entity.IdDevice = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String OrderSignoffLat
			{
				get
				{
					System.String data = entity.OrderSignoffLat;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffLat = null;
					else
					{
						entity.OrderSignoffLat = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String OrderSignoffLong
			{
				get
				{
					System.String data = entity.OrderSignoffLong;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffLong = null;
					else
					{
						entity.OrderSignoffLong = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String OrderSignoffLatLongReadTime
			{
				get
				{
					System.DateTime? data = entity.OrderSignoffLatLongReadTime;
					// Null prints as ""; a stored 1753-01-01 prints as DateTime.MinValue in the
					// current culture's format.
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffLatLongReadTime = null;
					else
					{
						// Parsed dates pass through the setter, which raises anything before
						// 1753-01-01 to that date.
						entity.OrderSignoffLatLongReadTime = System.Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String OrderSignoffDateIdTimeZone
			{
				get
				{
					System.Int64? data = entity.OrderSignoffDateIdTimeZone;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffDateIdTimeZone = null;
					else
					{
						entity.OrderSignoffDateIdTimeZone = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String OrderSignoffInternalImport
			{
				get
				{
					System.Boolean? data = entity.OrderSignoffInternalImport;
					// Prints "True" or "False", or "" for null; the setter accepts that output
					// back.
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffInternalImport = null;
					else
					{
						// Convert.ToBoolean accepts only "True" or "False" in any letter case; "1"
						// or "yes" throw FormatException.
						entity.OrderSignoffInternalImport = System.Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String OrderSignoffArrivalTime
			{
				get
				{
					System.DateTime? data = entity.OrderSignoffArrivalTime;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffArrivalTime = null;
					else
					{
						entity.OrderSignoffArrivalTime = System.Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String OrderSignoffIdImportRule
			{
				get
				{
					System.Int64? data = entity.OrderSignoffIdImportRule;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Non-numeric text throws FormatException before the entity is touched, so the
					// column keeps its old value.
					if(value == null || value.Length == 0)
						entity.OrderSignoffIdImportRule = null;
					else
					{
						entity.OrderSignoffIdImportRule = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String OrderSignoffAgentIdClient
			{
				get
				{
					System.Int64? data = entity.OrderSignoffAgentIdClient;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderSignoffAgentIdClient = null;
					else
					{
						entity.OrderSignoffAgentIdClient = System.Convert.ToInt64(value);
					}
				}
			}

			/// <summary>
			/// The entity this wrapper reads from and writes to; it is set once by the constructor.
			/// </summary>
			private esOrderSignoff entity;
		}
		#endregion

		/// <summary>
		/// Excluded from serialization, so after deserialization the field is null and str builds a
		/// new wrapper on first use.
		/// </summary>
		[NonSerialized]
		private esOrderSignoff.esStrings esstrings = null;

		#region IMetadata
		
		protected override IMetadata Meta
		{
			get
			{
				// All column metadata comes from OrderSignoffMetadata.Meta(). SetProperty, the
				// truncation in the string setters and GetColumnLength all look columns up through
				// it.
				return OrderSignoffMetadata.Meta();
			}
		}

		#endregion

		#region Query Logic
		
		/// <summary>
		/// The last query used to load this entity; Load sets it, or Query creates it on first
		/// access.
		/// </summary>
		private OrderSignoffQuery query;

		/// <summary>
		/// Provides direct access to the query engine.
		/// If you use this query object it disconnects the object from
		/// its underlying collection your query will be the one that
		/// gets re-loaded in the event of a postback. USE WITH CAUTION.
		/// </summary>
		public OrderSignoffQuery Query
		{
			get
			{
                // Created only once. The new query first takes the entity's connection name, then
                // InitQuery attaches the load callback and the entity's connection.
                if (this.query == null)
                {
                    this.query = new OrderSignoffQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
                    InitQuery(this.query);				
                }

                return this.query;
			}
		}
		
		/// <summary>
		/// Loads this entity with the given query and logs the time it took.
		/// </summary>
		/// <returns>True if a record was loaded.</returns>
		/// <param name="query">DynamicsQuery to be used.</param>
		public bool Load(OrderSignoffQuery query)
		{
            // Timing starts before InitQuery, so the logged interval, measured in UTC, covers
            // setup as well as the database round trip.
            DateTime start = System.DateTime.UtcNow;
			// Storing the query here makes Query return this instance afterwards, in place of any
			// earlier one.
			this.query = query;
			InitQuery(this.query);			
			
			// this.Query returns the query just stored, because the field is no longer null.
			bool retVal = this.Query.Load();
			DateTime stop = System.DateTime.UtcNow;
			// Logs with a count of 1 and the query's last statement. An exception from Load skips
			// this call, so failed loads are not logged.
			BusinessObjects.OrderSignoff.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
            return retVal;
		}

		/// <summary>
		/// esInitQuery
		/// </summary>
		/// <returns>No returns.</returns>
		/// <param name="query">DynamicsQuery to be used.</param>
		protected void InitQuery(OrderSignoffQuery query)
		{
			// Loaded results are delivered to this entity's OnQueryLoaded, so the query passed to
			// Load has to go through here before it runs.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// If the primary connection is not null
			// copy it to this query
			if (this.es.Connection != null)
			{
				// Replaces the query's connection with the entity's own, so the entity's
				// connection name at load time decides where the query runs.
				// LoadByPrimaryKeyDynamic sets that name from the query just before.
				query.es2.Connection = ((IEntity)this).Connection;
			}
        }		
		#endregion

		/// <summary>
		/// Gets the length of a column.
		/// </summary>
		/// <returns>It is `0` if the column is not found.</returns>
		/// <param name="columnName">The name of the column.</param>
		public int GetColumnLength(string columnName)
		{
			// The argument is looked up as a property name, not a database column name, the same
			// way the string setters find their length limit.
			EntitySpaces.Interfaces.esColumnMetadata colmeta = Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
				return (int)colmeta.CharacterMaxLength;
            // An unknown name returns 0, which the string setters' max > 0 test treats as no
            // limit.
            return 0;
		}
	}
}
