/*
 * Defines an abstract EntitySpaces entity for one row of the RouteTableTimes table. It resolves a
 * named SQL connection through SessionData and loads a row by its Int64 key, using either a
 * dynamic query or a stored procedure. Each column is exposed as a typed property whose setter
 * writes through the base SetSystemX helpers and raises a change notification only when the helper
 * returns true; string columns are cut to their metadata length and dates are clamped to the
 * SqlDateTime range. The nested esStrings class mirrors every column as text, and SetProperty
 * sends string or null values through it while other values go to the typed properties. Load
 * stores the passed query as the entity's cached Query, so later reads of Query return that same
 * object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// The esstrings cache is excluded from serialization and rebuilt on the first access to str,
	/// so a deserialized entity still gets a working string view.
	/// </summary>
	[Serializable]
	abstract public class esRouteTableTimes : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData.GetSqlConnName and to every dynamic primary-key
		/// query. It is 0 until ForceDataBaseGroup changes it, so the constructor always resolves
		/// the connection for group 0.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Cached related RouteTable row for IdRouteTable. The IdRouteTable setter sets it to null
		/// whenever the key changes, so the cache never holds a row for an older key value.
		/// </summary>
		[CLSCompliant(false)]
		protected internal
        RouteTable _UpToRouteTableByIdRouteTable;

		/// <summary>
		/// Backing field for Query: null until Query builds one, and replaced outright by
		/// Load(RouteTableTimesQuery).
		/// </summary>
		private RouteTableTimesQuery query;

		#region Constructor
		/// <summary>
		/// Field initialisers run before this body, so forceDatabaseGroup is still 0 here. A caller
		/// that needs another group must call ForceDataBaseGroup afterwards, which resolves the
		/// name again.
		/// </summary>
		public esRouteTableTimes()
		{
			// on construction set the database to where this table exists.
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RouteTableTimes", "Constructor");
		}
		#endregion

		/// <summary>
		/// The group must be stored before the name is resolved, because GetSqlConnName reads
		/// this.forceDatabaseGroup; in the other order the name would come from the previous group.
		/// A Query that has already been built keeps the connection name it copied when it was
		/// created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// set the database to where this table exists.
			this.forceDatabaseGroup = databaseGroupEnumVal;
            this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "RouteTableTimes", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Gets the raw value from the base entity, passes both the value and the column name to
		/// GlobalMetadata.GetColumnCheck, and returns whatever that yields.
		/// </summary>
		public object GetColumn(string columnName)
        {
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName );
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Loads the entity by the primary key based upon
		/// the values of fields that are marked as primary keys
		/// within the businessEntity.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idRouteTableTimes)
		{
	        // The path is chosen from the access type configured on the entity's own connection.
	        // Any value other than DynamicSQL takes the stored-procedure path. Both paths return
	        // the load result unchanged.
	        if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
	        	return LoadByPrimaryKeyDynamic(idRouteTableTimes);
	        else
	            return LoadByPrimaryKeyStoredProcedure(idRouteTableTimes);
		}

		/// <summary>
		/// Loads the entity by the primary key based upon
		/// the values of fields that are marked as primary keys
		/// within the businessEntity.
		/// </summary>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idRouteTableTimes)
		{
	        // Same dispatch as the overload above, but the caller's sqlAccessType is used and the
	        // connection's configured type is ignored.
	        if (sqlAccessType == esSqlAccessType.DynamicSQL)
	        	return LoadByPrimaryKeyDynamic(idRouteTableTimes);
	        else
	            return LoadByPrimaryKeyStoredProcedure(idRouteTableTimes);
		}

		/// <summary>
		/// Builds a fresh query instead of reusing Query, so any filters already placed on the
		/// cached query do not leak into the key lookup.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idRouteTableTimes)
		{
			RouteTableTimesQuery query = new RouteTableTimesQuery();
			// Applies this entity's database group to the new query; the stored-procedure path
			// below does no such step.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Runs after ForceDataBaseGroup and ReadWriteDb, so the entity takes the query's
			// connection name as those calls left it, and both now refer to the same named
			// connection.
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the primary key only. This local query shadows the query field, but Load
			// then stores it into that field.
			query.Where(query.IdRouteTableTimes == idRouteTableTimes);
			// Load(RouteTableTimesQuery) makes this query the cached Query, records the timing,
			// and returns the query's load result.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRouteTableTimes)
		{
			esParameters parms = new esParameters();
			// The parameter name must match what the procedure named by es.spLoadByPrimaryKey
			// expects. This path skips forceDatabaseGroup and the performance logging that the
			// dynamic path performs.
			parms.Add("IdRouteTableTimes",idRouteTableTimes);
			return base.Load(esQueryType.StoredProcedure,this.es.spLoadByPrimaryKey,parms);
		}

		#endregion

        /// <summary>
        /// Applies the entries one at a time through SetProperty, in the dictionary's enumeration
        /// order. The foreach casts each key to string, so a non-string key throws
        /// InvalidCastException. An unknown name throws from SetProperty after the earlier entries
        /// have already been applied.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// Assigns a value to the specified property based upon the string parameter propertyName
        /// </summary>
        /// <param name="propertyName">The user defined name of the property as defined in the object framework</param>
        /// <param name="value">The value to assign to the property.</param>
        /// <exception cref="System.Exception">Will throw an exception IF the property doesn't exist.</exception>
        public override void SetProperty(string propertyName, object value)
        {
            #region column metadata
            // Names known to the metadata are handled in this block. Any other name falls through
            // to the ContainsColumn check at the bottom.
            if (this.Meta.Columns.FindByPropertyName(propertyName) != null)
            {
                // Null and text both go through the esStrings converters, so null never reaches
                // the typed switch below. For example, "3" for RouteTableExpectDeliveryDays is
                // parsed with Convert.ToInt32 to 3, while null for the same column leaves it
                // unchanged because that converter ignores null or empty text.
                if (value == null || value is System.String)
                {
                    // A name that is present in the metadata but missing from this switch is
                    // ignored without any error.
                    switch (propertyName)
                    {
                        // For non-nullable columns such as this key, empty text leaves the value
                        // as it was. For nullable ones such as IdRouteTable, empty text sets the
                        // column to null.
                        case "IdRouteTableTimes": this.str.IdRouteTableTimes = (string)value; break;
                        case "IdRouteTable": this.str.IdRouteTable = (string)value; break;
                        case "RouteTableTimeLogic": this.str.RouteTableTimeLogic = (string)value; break;
                        case "RouteTableExpectFirstScanDays": this.str.RouteTableExpectFirstScanDays = (string)value; break;
                        case "RouteTableExpectDeliveryDays": this.str.RouteTableExpectDeliveryDays = (string)value; break;
                        case "RouteTableExpectDeliveryTime": this.str.RouteTableExpectDeliveryTime = (string)value; break;
                        case "RouteTableExpectIncludePublicHol": this.str.RouteTableExpectIncludePublicHol = (string)value; break;
                        case "RouteTableExpectIncludeSat": this.str.RouteTableExpectIncludeSat = (string)value; break;
                        case "RouteTableExpectIncludeSun": this.str.RouteTableExpectIncludeSun = (string)value; break;
                        case "RouteTableTimeStatus": this.str.RouteTableTimeStatus = (string)value; break;
                        case "RouteTableTimeName": this.str.RouteTableTimeName = (string)value; break;
                        case "RouteTableTimeCreatedDate": this.str.RouteTableTimeCreatedDate = (string)value; break;
                        case "RouteTableTimeCreatedIdUser": this.str.RouteTableTimeCreatedIdUser = (string)value; break;
                        case "RouteTableTimeConsignDateToUse": this.str.RouteTableTimeConsignDateToUse = (string)value; break;
                        case "RouteTableExpectFirstScanDaysReturn": this.str.RouteTableExpectFirstScanDaysReturn = (string)value; break;
                        case "RouteTableExpectDeliveryDaysReturn": this.str.RouteTableExpectDeliveryDaysReturn = (string)value; break;
                        case "RouteTableExpectDeliveryTimeReturn": this.str.RouteTableExpectDeliveryTimeReturn = (string)value; break;
                        case "RouteTableExpectExcludeMon": this.str.RouteTableExpectExcludeMon = (string)value; break;
                        case "RouteTableExpectExcludeTue": this.str.RouteTableExpectExcludeTue = (string)value; break;
                        case "RouteTableExpectExcludeWed": this.str.RouteTableExpectExcludeWed = (string)value; break;
                        case "RouteTableExpectExcludeThur": this.str.RouteTableExpectExcludeThur = (string)value; break;
                        case "RouteTableExpectExcludeFri": this.str.RouteTableExpectExcludeFri = (string)value; break;
                        case "RouteTableDisplayTransitTime": this.str.RouteTableDisplayTransitTime = (string)value; break;
                        case "RouteTableExpectDeliveryDaysMin": this.str.RouteTableExpectDeliveryDaysMin = (string)value; break;
                        case "RouteTableExpectDeliveryDaysReturnMin": this.str.RouteTableExpectDeliveryDaysReturnMin = (string)value; break;
                        case "RouteTableLinehaulDaysOnly": this.str.RouteTableLinehaulDaysOnly = (string)value; break;
                    }
                }
                else
                {
                    //do the default functionality
                    switch (propertyName)
                    {
                        // A typed value must match the column's exact CLR type. A boxed Int32
                        // given for this Int64 column fails the is test, so the column is left as
                        // it was, yet OnPropertyChanged below still fires. RouteTableTimeLogic,
                        // RouteTableTimeName and RouteTableDisplayTransitTime have no case here,
                        // so a non-string value for them is dropped without notice.
                        case "IdRouteTableTimes":
                            if (value == null || value is System.Int64)
                                this.IdRouteTableTimes = (System.Int64)value;
                            // The property setter already raises this event when the value
                            // changes, so a successful assignment notifies twice.
                            OnPropertyChanged("IdRouteTableTimes");
                            break;
                        case "IdRouteTable":
                            if (value == null || value is System.Int64)
                                this.IdRouteTable = (System.Nullable<System.Int64>)value;
                            OnPropertyChanged("IdRouteTable");
                            break;
                        case "RouteTableExpectFirstScanDays":
                            if (value == null || value is System.Int32)
                                this.RouteTableExpectFirstScanDays = (System.Int32)value;
                            OnPropertyChanged("RouteTableExpectFirstScanDays");
                            break;
                        case "RouteTableExpectDeliveryDays":
                            if (value == null || value is System.Int32)
                                this.RouteTableExpectDeliveryDays = (System.Int32)value;
                            OnPropertyChanged("RouteTableExpectDeliveryDays");
                            break;
                        case "RouteTableExpectDeliveryTime":
                            // Goes through the property setter, so values earlier than
                            // SqlDateTime.MinValue are clamped before they are stored.
                            if (value == null || value is System.DateTime)
                                this.RouteTableExpectDeliveryTime = (System.Nullable<System.DateTime>)value;
                            OnPropertyChanged("RouteTableExpectDeliveryTime");
                            break;
                        case "RouteTableExpectIncludePublicHol":
                            if (value == null || value is System.Boolean)
                                this.RouteTableExpectIncludePublicHol = (System.Boolean)value;
                            OnPropertyChanged("RouteTableExpectIncludePublicHol");
                            break;
                        case "RouteTableExpectIncludeSat":
                            if (value == null || value is System.Boolean)
                                this.RouteTableExpectIncludeSat = (System.Boolean)value;
                            OnPropertyChanged("RouteTableExpectIncludeSat");
                            break;
                        case "RouteTableExpectIncludeSun":
                            if (value == null || value is System.Boolean)
                                this.RouteTableExpectIncludeSun = (System.Boolean)value;
                            OnPropertyChanged("RouteTableExpectIncludeSun");
                            break;
                        case "RouteTableTimeStatus":
                            if (value == null || value is System.Int32)
                                this.RouteTableTimeStatus = (System.Int32)value;
                            OnPropertyChanged("RouteTableTimeStatus");
                            break;
                        case "RouteTableTimeCreatedDate":
                            if (value == null || value is System.DateTime)
                                this.RouteTableTimeCreatedDate = (System.Nullable<System.DateTime>)value;
                            OnPropertyChanged("RouteTableTimeCreatedDate");
                            break;
                        case "RouteTableTimeCreatedIdUser":
                            if (value == null || value is System.Int64)
                                this.RouteTableTimeCreatedIdUser = (System.Nullable<System.Int64>)value;
                            OnPropertyChanged("RouteTableTimeCreatedIdUser");
                            break;
                        case "RouteTableTimeConsignDateToUse":
                            if (value == null || value is System.Int32)
                                this.RouteTableTimeConsignDateToUse = (System.Int32)value;
                            OnPropertyChanged("RouteTableTimeConsignDateToUse");
                            break;
                        case "RouteTableExpectFirstScanDaysReturn":
                            if (value == null || value is System.Int32)
                                this.RouteTableExpectFirstScanDaysReturn = (System.Nullable<System.Int32>)value;
                            OnPropertyChanged("RouteTableExpectFirstScanDaysReturn");
                            break;
                        case "RouteTableExpectDeliveryDaysReturn":
                            if (value == null || value is System.Int32)
                                this.RouteTableExpectDeliveryDaysReturn = (System.Nullable<System.Int32>)value;
                            OnPropertyChanged("RouteTableExpectDeliveryDaysReturn");
                            break;
                        case "RouteTableExpectDeliveryTimeReturn":
                            if (value == null || value is System.DateTime)
                                this.RouteTableExpectDeliveryTimeReturn = (System.Nullable<System.DateTime>)value;
                            OnPropertyChanged("RouteTableExpectDeliveryTimeReturn");
                            break;
                        case "RouteTableExpectExcludeMon":
                            if (value == null || value is System.Boolean)
                                this.RouteTableExpectExcludeMon = (System.Nullable<System.Boolean>)value;
                            OnPropertyChanged("RouteTableExpectExcludeMon");
                            break;
                        case "RouteTableExpectExcludeTue":
                            if (value == null || value is System.Boolean)
                                this.RouteTableExpectExcludeTue = (System.Nullable<System.Boolean>)value;
                            OnPropertyChanged("RouteTableExpectExcludeTue");
                            break;
                        case "RouteTableExpectExcludeWed":
                            if (value == null || value is System.Boolean)
                                this.RouteTableExpectExcludeWed = (System.Nullable<System.Boolean>)value;
                            OnPropertyChanged("RouteTableExpectExcludeWed");
                            break;
                        case "RouteTableExpectExcludeThur":
                            if (value == null || value is System.Boolean)
                                this.RouteTableExpectExcludeThur = (System.Nullable<System.Boolean>)value;
                            OnPropertyChanged("RouteTableExpectExcludeThur");
                            break;
                        case "RouteTableExpectExcludeFri":
                            if (value == null || value is System.Boolean)
                                this.RouteTableExpectExcludeFri = (System.Nullable<System.Boolean>)value;
                            OnPropertyChanged("RouteTableExpectExcludeFri");
                            break;
                        case "RouteTableExpectDeliveryDaysMin":
                            if (value == null || value is System.Int32)
                                this.RouteTableExpectDeliveryDaysMin = (System.Nullable<System.Int32>)value;
                            OnPropertyChanged("RouteTableExpectDeliveryDaysMin");
                            break;
                        case "RouteTableExpectDeliveryDaysReturnMin":
                            if (value == null || value is System.Int32)
                                this.RouteTableExpectDeliveryDaysReturnMin = (System.Nullable<System.Int32>)value;
                            OnPropertyChanged("RouteTableExpectDeliveryDaysReturnMin");
                            break;
                        case "RouteTableLinehaulDaysOnly":
                            if (value == null || value is System.Int32)
                                this.RouteTableLinehaulDaysOnly = (System.Nullable<System.Int32>)value;
                            OnPropertyChanged("RouteTableLinehaulDaysOnly");
                            break;
                    }
                }
            }
            #endregion
            else
            {
                // Fallback for names missing from the metadata. SetColumn writes by column name
                // and bypasses the typed properties, so their truncation, clamping and
                // notifications do not apply.
                if (this.ContainsColumn(propertyName))
                {
                    this.SetColumn(propertyName, value);
                }
                else
                {
                    // Thrown as a plain System.Exception whose message carries the rejected name,
                    // for example SetProperty Error: 'Foo' not found.
                    throw new Exception("SetProperty Error: '" + propertyName + "' not found");
                }
            }
        }

		#region Properties	
		/// <summary>
		/// Non-nullable key. The getter reads .Value on the nullable result, so reading it while
		/// the column holds null throws InvalidOperationException.
		/// </summary>
		public virtual System.Int64 IdRouteTableTimes
		{
			get
			{
				System.Int64? data = GetSystemInt64("IdRouteTableTimes");
				return data.Value;
			}			
			set
			{
				// The notification is raised only when SetSystemInt64 returns true. Every setter
				// below follows the same pattern.
				if(SetSystemInt64("IdRouteTableTimes", value))
					OnPropertyChanged("IdRouteTableTimes");
			}
		}
		
		/// <summary>
		/// Nullable foreign key. A null column is returned as null rather than throwing.
		/// </summary>
		public virtual System.Nullable<System.Int64> IdRouteTable
		{
			get
			{
				return GetSystemInt64("IdRouteTable");
			}
			
			set
			{
				// On a successful change, the cached parent is cleared first, then listeners hear
				// about the navigation property and then the key.
				if(SetSystemInt64("IdRouteTable", value))
				{
					this._UpToRouteTableByIdRouteTable = null;
					this.OnPropertyChanged("UpToRouteTableByIdRouteTable");
					OnPropertyChanged("IdRouteTable");
				}
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableTimeLogic
		/// </summary>
		public virtual System.String RouteTableTimeLogic
		{
			get
			{
				// A null column is returned as string.Empty, so this getter cannot tell null from
				// empty.
				return GetSystemString("RouteTableTimeLogic") ?? string.Empty;
			}
			
			set
			{
                // Truncates to the metadata CharacterMaxLength. With a maximum of 50, a
                // 60-character value keeps its first 50 characters. A maximum of 0 or less, or
                // missing metadata, leaves the length unchecked. Null passes through unchanged.
                esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("RouteTableTimeLogic");
                if (meta != null)
                {
                    int max = (int)meta.CharacterMaxLength;
                    if (value != null && value.Length > max && max > 0)
                    {
                        value = value.Substring(0, max);
                    }
                }
			
				if(SetSystemString("RouteTableTimeLogic", value))
					OnPropertyChanged("RouteTableTimeLogic");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectFirstScanDays
		/// </summary>
		public virtual System.Int32 RouteTableExpectFirstScanDays
		{
			get
			{
				System.Int32? data = GetSystemInt32("RouteTableExpectFirstScanDays");
				// Throws InvalidOperationException while the column holds null, like the other
				// non-nullable getters.
				return data.Value;
			}			
			set
			{
				if(SetSystemInt32("RouteTableExpectFirstScanDays", value))
					OnPropertyChanged("RouteTableExpectFirstScanDays");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectDeliveryDays
		/// </summary>
		public virtual System.Int32 RouteTableExpectDeliveryDays
		{
			get
			{
				System.Int32? data = GetSystemInt32("RouteTableExpectDeliveryDays");
				return data.Value;
			}			
			set
			{
				if(SetSystemInt32("RouteTableExpectDeliveryDays", value))
					OnPropertyChanged("RouteTableExpectDeliveryDays");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectDeliveryTime
		/// </summary>
		public virtual System.Nullable<System.DateTime> RouteTableExpectDeliveryTime
		{
			get
			{
				System.Nullable<System.DateTime> data = GetSystemDateTime("RouteTableExpectDeliveryTime");
				// Maps SqlDateTime.MinValue back to DateTime.MinValue, which reverses the setter's
				// clamp. Writing DateTime.MinValue stores SqlDateTime.MinValue and reads back as
				// DateTime.MinValue. A value genuinely stored as SqlDateTime.MinValue also reads
				// back as DateTime.MinValue.
				if (data != null && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    data = System.DateTime.MinValue;
                }
				return data;
			}
			
			set
			{
				// Anything earlier than SqlDateTime.MinValue, the lowest value a SQL Server
				// datetime column accepts, is raised to it. Null and later values pass through
				// unchanged.
				if (value != null &&
                    value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(SetSystemDateTime("RouteTableExpectDeliveryTime", value))
					OnPropertyChanged("RouteTableExpectDeliveryTime");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectIncludePublicHol
		/// </summary>
		public virtual System.Boolean RouteTableExpectIncludePublicHol
		{
			get
			{
				System.Boolean? data = GetSystemBoolean("RouteTableExpectIncludePublicHol");
				// A non-nullable flag, so a null column throws InvalidOperationException instead
				// of reading as false.
				return data.Value;
			}			
			set
			{
				if(SetSystemBoolean("RouteTableExpectIncludePublicHol", value))
					OnPropertyChanged("RouteTableExpectIncludePublicHol");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectIncludeSat
		/// </summary>
		public virtual System.Boolean RouteTableExpectIncludeSat
		{
			get
			{
				System.Boolean? data = GetSystemBoolean("RouteTableExpectIncludeSat");
				return data.Value;
			}			
			set
			{
				if(SetSystemBoolean("RouteTableExpectIncludeSat", value))
					OnPropertyChanged("RouteTableExpectIncludeSat");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectIncludeSun
		/// </summary>
		public virtual System.Boolean RouteTableExpectIncludeSun
		{
			get
			{
				System.Boolean? data = GetSystemBoolean("RouteTableExpectIncludeSun");
				return data.Value;
			}			
			set
			{
				if(SetSystemBoolean("RouteTableExpectIncludeSun", value))
					OnPropertyChanged("RouteTableExpectIncludeSun");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableTimeStatus
		/// </summary>
		public virtual System.Int32 RouteTableTimeStatus
		{
			get
			{
				System.Int32? data = GetSystemInt32("RouteTableTimeStatus");
				// A plain Int32 with no range check here; any value is passed to SetSystemInt32.
				return data.Value;
			}			
			set
			{
				if(SetSystemInt32("RouteTableTimeStatus", value))
					OnPropertyChanged("RouteTableTimeStatus");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableTimeName
		/// </summary>
		public virtual System.String RouteTableTimeName
		{
			get
			{
				return GetSystemString("RouteTableTimeName") ?? string.Empty;
			}
			
			set
			{
                // Uses the same metadata-length truncation as RouteTableTimeLogic.
                esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("RouteTableTimeName");
                if (meta != null)
                {
                    int max = (int)meta.CharacterMaxLength;
                    if (value != null && value.Length > max && max > 0)
                    {
                        value = value.Substring(0, max);
                    }
                }
			
				if(SetSystemString("RouteTableTimeName", value))
					OnPropertyChanged("RouteTableTimeName");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableTimeCreatedDate
		/// </summary>
		public virtual System.Nullable<System.DateTime> RouteTableTimeCreatedDate
		{
			get
			{
				System.Nullable<System.DateTime> data = GetSystemDateTime("RouteTableTimeCreatedDate");
				// Uses the same SqlDateTime.MinValue to DateTime.MinValue mapping as
				// RouteTableExpectDeliveryTime.
				if (data != null && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    data = System.DateTime.MinValue;
                }
				return data;
			}
			
			set
			{
				// Uses the same clamp as RouteTableExpectDeliveryTime's setter.
				if (value != null &&
                    value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(SetSystemDateTime("RouteTableTimeCreatedDate", value))
					OnPropertyChanged("RouteTableTimeCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableTimeCreatedIdUser
		/// </summary>
		public virtual System.Nullable<System.Int64> RouteTableTimeCreatedIdUser
		{
			get
			{
				// Nullable Int64 returned as is, with null for a missing value.
				return GetSystemInt64("RouteTableTimeCreatedIdUser");
			}
			
			set
			{
				if(SetSystemInt64("RouteTableTimeCreatedIdUser", value))
					OnPropertyChanged("RouteTableTimeCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableTimeConsignDateToUse
		/// </summary>
		public virtual System.Int32 RouteTableTimeConsignDateToUse
		{
			get
			{
				System.Int32? data = GetSystemInt32("RouteTableTimeConsignDateToUse");
				// Non-nullable, so it throws while the column is null.
				return data.Value;
			}			
			set
			{
				if(SetSystemInt32("RouteTableTimeConsignDateToUse", value))
					OnPropertyChanged("RouteTableTimeConsignDateToUse");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectFirstScanDaysReturn
		/// </summary>
		public virtual System.Nullable<System.Int32> RouteTableExpectFirstScanDaysReturn
		{
			get
			{
				// Nullable, so null is a valid state. The esStrings view writes null for empty
				// text.
				return GetSystemInt32("RouteTableExpectFirstScanDaysReturn");
			}
			
			set
			{
				if(SetSystemInt32("RouteTableExpectFirstScanDaysReturn", value))
					OnPropertyChanged("RouteTableExpectFirstScanDaysReturn");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectDeliveryDaysReturn
		/// </summary>
		public virtual System.Nullable<System.Int32> RouteTableExpectDeliveryDaysReturn
		{
			get
			{
				return GetSystemInt32("RouteTableExpectDeliveryDaysReturn");
			}
			
			set
			{
				if(SetSystemInt32("RouteTableExpectDeliveryDaysReturn", value))
					OnPropertyChanged("RouteTableExpectDeliveryDaysReturn");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectDeliveryTimeReturn
		/// </summary>
		public virtual System.Nullable<System.DateTime> RouteTableExpectDeliveryTimeReturn
		{
			get
			{
				System.Nullable<System.DateTime> data = GetSystemDateTime("RouteTableExpectDeliveryTimeReturn");
				// Uses the same minimum-date mapping as the other date getters.
				if (data != null && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    data = System.DateTime.MinValue;
                }
				return data;
			}
			
			set
			{
				// Uses the same clamp as the other date setters.
				if (value != null &&
                    value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(SetSystemDateTime("RouteTableExpectDeliveryTimeReturn", value))
					OnPropertyChanged("RouteTableExpectDeliveryTimeReturn");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectExcludeMon
		/// </summary>
		public virtual System.Nullable<System.Boolean> RouteTableExpectExcludeMon
		{
			get
			{
				// Nullable flag with three states: true, false and null. The esStrings view maps
				// empty text to null.
				return GetSystemBoolean("RouteTableExpectExcludeMon");
			}
			
			set
			{
				if(SetSystemBoolean("RouteTableExpectExcludeMon", value))
					OnPropertyChanged("RouteTableExpectExcludeMon");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectExcludeTue
		/// </summary>
		public virtual System.Nullable<System.Boolean> RouteTableExpectExcludeTue
		{
			get
			{
				return GetSystemBoolean("RouteTableExpectExcludeTue");
			}
			
			set
			{
				if(SetSystemBoolean("RouteTableExpectExcludeTue", value))
					OnPropertyChanged("RouteTableExpectExcludeTue");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectExcludeWed
		/// </summary>
		public virtual System.Nullable<System.Boolean> RouteTableExpectExcludeWed
		{
			get
			{
				return GetSystemBoolean("RouteTableExpectExcludeWed");
			}
			
			set
			{
				if(SetSystemBoolean("RouteTableExpectExcludeWed", value))
					OnPropertyChanged("RouteTableExpectExcludeWed");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectExcludeThur
		/// </summary>
		public virtual System.Nullable<System.Boolean> RouteTableExpectExcludeThur
		{
			get
			{
				return GetSystemBoolean("RouteTableExpectExcludeThur");
			}
			
			set
			{
				if(SetSystemBoolean("RouteTableExpectExcludeThur", value))
					OnPropertyChanged("RouteTableExpectExcludeThur");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectExcludeFri
		/// </summary>
		public virtual System.Nullable<System.Boolean> RouteTableExpectExcludeFri
		{
			get
			{
				return GetSystemBoolean("RouteTableExpectExcludeFri");
			}
			
			set
			{
				if(SetSystemBoolean("RouteTableExpectExcludeFri", value))
					OnPropertyChanged("RouteTableExpectExcludeFri");
			}
		}
		
		public virtual System.String RouteTableDisplayTransitTimeOrDefaultValue(System.String defaultValue)
        {
            // Checks the raw column rather than the property, because the property turns null into
            // string.Empty. With a null column and defaultValue "n/a" it returns "n/a"; with a
            // stored empty string it returns "".
            if(this.GetSystemString("RouteTableDisplayTransitTime") == null)
                return defaultValue;
            return RouteTableDisplayTransitTime;
		}
		
		public virtual bool RouteTableDisplayTransitTimeIsNull
        {
            get
            {
                // True only for a null column; a stored empty string gives false.
                return this.GetSystemString("RouteTableDisplayTransitTime") == null;
            }
        }
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableDisplayTransitTime
		/// </summary>
		public virtual System.String RouteTableDisplayTransitTime
		{
			get
			{
				return GetSystemString("RouteTableDisplayTransitTime") ?? string.Empty;
			}
			
			set
			{
                // Uses the same metadata-length truncation as the other string setters.
                esColumnMetadata meta = this.Meta.Columns.FindByPropertyName("RouteTableDisplayTransitTime");
                if (meta != null)
                {
                    int max = (int)meta.CharacterMaxLength;
                    if (value != null && value.Length > max && max > 0)
                    {
                        value = value.Substring(0, max);
                    }
                }
			
				if(SetSystemString("RouteTableDisplayTransitTime", value))
					OnPropertyChanged("RouteTableDisplayTransitTime");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectDeliveryDaysMin
		/// </summary>
		public virtual System.Nullable<System.Int32> RouteTableExpectDeliveryDaysMin
		{
			get
			{
				// Nullable Int32 returned as is.
				return GetSystemInt32("RouteTableExpectDeliveryDaysMin");
			}
			
			set
			{
				if(SetSystemInt32("RouteTableExpectDeliveryDaysMin", value))
					OnPropertyChanged("RouteTableExpectDeliveryDaysMin");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableExpectDeliveryDaysReturnMin
		/// </summary>
		public virtual System.Nullable<System.Int32> RouteTableExpectDeliveryDaysReturnMin
		{
			get
			{
				// Nullable Int32 returned as is.
				return GetSystemInt32("RouteTableExpectDeliveryDaysReturnMin");
			}
			
			set
			{
				if(SetSystemInt32("RouteTableExpectDeliveryDaysReturnMin", value))
					OnPropertyChanged("RouteTableExpectDeliveryDaysReturnMin");
			}
		}
		
		/// <summary>
		/// Maps to RouteTableTimes.RouteTableLinehaulDaysOnly
		/// </summary>
		public virtual System.Nullable<System.Int32> RouteTableLinehaulDaysOnly
		{
			get
			{
				// Nullable Int32 returned as is. The esStrings view maps empty text to null.
				return GetSystemInt32("RouteTableLinehaulDaysOnly");
			}
			
			set
			{
				if(SetSystemInt32("RouteTableLinehaulDaysOnly", value))
					OnPropertyChanged("RouteTableLinehaulDaysOnly");
			}
		}
		#endregion
		
		#region String Properties

		/// <summary>
		/// Hidden from designer property browsing. Each call returns the same lazily created
		/// esStrings instance bound to this entity.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Null after construction and after deserialization, because the field is
				// NonSerialized, so it is built here on first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion
		
		#region Private esString objects
				
		/// <summary>
		/// Excluded from serialization. The str getter rebuilds it when needed.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

        #endregion

        #region Overridden ES Methods

        protected override IMetadata Meta
        {
            get
            {
                // The metadata that SetProperty, the truncating setters and GetColumnLength all
                // look up.
                return RouteTableTimesMetadata.Meta();
            }
        }

        public RouteTableTimesQuery Query
        {
            get
            {
                // Built only once. The entity's connection name is copied at that moment, so a
                // later ForceDataBaseGroup call does not reach an existing Query.
                if (this.query == null)
                {
                    this.query = new RouteTableTimesQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(this.query);
                }

                return this.query;
            }
        }

        public bool Load(RouteTableTimesQuery query)
        {
            DateTime startTime = DateTime.UtcNow;
            // Replaces the cached query with the argument. The this.Query read below then returns
            // that argument, because the field is no longer null.
            this.query = query;
            this.InitQuery(this.query);
            // If Load throws, the timing below is never logged.
            bool result = this.Query.Load();
            DateTime endTime = DateTime.UtcNow;
            // Logged with a row count of 1 and the query's LastQuery, even when the load returns
            // false.
            RouteTableTimes.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, 1, this.Query.es.LastQuery);
            return result;
        }

        protected void InitQuery(RouteTableTimesQuery query)
        {
            // Hooks the query's load callback to this entity's OnQueryLoaded, so the loaded data
            // reaches this entity.
            query.OnLoadDelegate = this.OnQueryLoaded;

            // A query that already has a connection keeps it. Only a query without one receives
            // the entity's connection.
            if (!query.es2.HasConnection)
                query.es2.Connection = ((IEntity)this).Connection;
        }

	#endregion

        #region Extra Properties

        /// <summary>
        /// Returns the metadata CharacterMaxLength for a property name, or 0 when the name is
        /// unknown. The truncating setters also treat 0 as no limit.
        /// </summary>
        public int GetColumnLength(string columnName)
        {
            esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);
            if (meta != null)
            {
                return (int)meta.CharacterMaxLength;
            }

            return 0;
        }
        #endregion

        [Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Text view of one entity. Each property reads and writes through the entity's typed
			/// properties, so truncation, clamping and change notifications still apply.
			/// </summary>
			public esStrings(esRouteTableTimes entity)
			{
				this.entity = entity;
			}
			public System.String IdRouteTableTimes
			{
				get
				{
					// Reads through entity.IdRouteTableTimes, so a null key column throws there
					// instead of yielding an empty string.
					System.Int64? data = entity.IdRouteTableTimes;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key untouched. Non-numeric text throws
					// FormatException from Convert.ToInt64, and numbers outside the Int64 range
					// throw OverflowException.
					if(value != null && value.Length > 0)
					{
						entity.IdRouteTableTimes = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdRouteTable
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdRouteTable;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the foreign key, for example "" gives null and "42" gives
					// 42. Either way the entity setter clears the cached RouteTable row when the
					// value changes.
					if(value == null || value.Length == 0) entity.IdRouteTable = null; else entity.IdRouteTable = Convert.ToInt64(value);
				}
			}
			
			public System.String RouteTableTimeLogic
			{
				get
				{
					System.String data = entity.RouteTableTimeLogic;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null. Longer text is then truncated by the entity
					// setter.
					if(value == null || value.Length == 0) entity.RouteTableTimeLogic = null;
					else entity.RouteTableTimeLogic = Convert.ToString(value);
				}
			}
			
			public System.String RouteTableExpectFirstScanDays
			{
				get
				{
					System.Int32? data = entity.RouteTableExpectFirstScanDays;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						// Convert.ToInt32 turns "7" into 7 and throws FormatException for "7.5" or
						// "abc".
						entity.RouteTableExpectFirstScanDays = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String RouteTableExpectDeliveryDays
			{
				get
				{
					System.Int32? data = entity.RouteTableExpectDeliveryDays;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.RouteTableExpectDeliveryDays = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String RouteTableExpectDeliveryTime
			{
				get
				{
					// Convert.ToString formats the date with the current culture, so the text
					// written back must be parsed under the same culture to round-trip.
					System.DateTime? data = entity.RouteTableExpectDeliveryTime;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture. The parsed value then
					// goes through the entity setter's SqlDateTime clamp.
					if(value == null || value.Length == 0) entity.RouteTableExpectDeliveryTime = null; else entity.RouteTableExpectDeliveryTime = Convert.ToDateTime(value);
				}
			}
			
			public System.String RouteTableExpectIncludePublicHol
			{
				get
				{
					System.Boolean? data = entity.RouteTableExpectIncludePublicHol;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						// Convert.ToBoolean accepts "True" or "False" in any letter case and
						// throws FormatException for text such as "1" or "yes".
						entity.RouteTableExpectIncludePublicHol = Convert.ToBoolean(value);
					}
				}
			}
			
			public System.String RouteTableExpectIncludeSat
			{
				get
				{
					System.Boolean? data = entity.RouteTableExpectIncludeSat;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.RouteTableExpectIncludeSat = Convert.ToBoolean(value);
					}
				}
			}
			
			public System.String RouteTableExpectIncludeSun
			{
				get
				{
					System.Boolean? data = entity.RouteTableExpectIncludeSun;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.RouteTableExpectIncludeSun = Convert.ToBoolean(value);
					}
				}
			}
			
			public System.String RouteTableTimeStatus
			{
				get
				{
					System.Int32? data = entity.RouteTableTimeStatus;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						// Empty text leaves the status unchanged, because the column is
						// non-nullable.
						entity.RouteTableTimeStatus = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String RouteTableTimeName
			{
				get
				{
					System.String data = entity.RouteTableTimeName;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Uses the same empty-to-null rule and truncation as RouteTableTimeLogic.
					if(value == null || value.Length == 0) entity.RouteTableTimeName = null;
					else entity.RouteTableTimeName = Convert.ToString(value);
				}
			}
			
			public System.String RouteTableTimeCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RouteTableTimeCreatedDate;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Empty text sets the date to null. Other text is parsed with the current
					// culture, then clamped by the entity setter.
					if(value == null || value.Length == 0) entity.RouteTableTimeCreatedDate = null; else entity.RouteTableTimeCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String RouteTableTimeCreatedIdUser
			{
				get
				{
					System.Nullable<System.Int64> data = entity.RouteTableTimeCreatedIdUser;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Empty text sets the user key to null. Non-numeric text throws
					// FormatException.
					if(value == null || value.Length == 0) entity.RouteTableTimeCreatedIdUser = null; else entity.RouteTableTimeCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String RouteTableTimeConsignDateToUse
			{
				get
				{
					System.Int32? data = entity.RouteTableTimeConsignDateToUse;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						// Empty text leaves the value unchanged, because the column is
						// non-nullable.
						entity.RouteTableTimeConsignDateToUse = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String RouteTableExpectFirstScanDaysReturn
			{
				get
				{
					System.Nullable<System.Int32> data = entity.RouteTableExpectFirstScanDaysReturn;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Empty text gives null, because this column is nullable, unlike
					// RouteTableExpectFirstScanDays.
					if(value == null || value.Length == 0) entity.RouteTableExpectFirstScanDaysReturn = null; else entity.RouteTableExpectFirstScanDaysReturn = Convert.ToInt32(value);
				}
			}
			
			public System.String RouteTableExpectDeliveryDaysReturn
			{
				get
				{
					System.Nullable<System.Int32> data = entity.RouteTableExpectDeliveryDaysReturn;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.RouteTableExpectDeliveryDaysReturn = null; else entity.RouteTableExpectDeliveryDaysReturn = Convert.ToInt32(value);
				}
			}
			
			public System.String RouteTableExpectDeliveryTimeReturn
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.RouteTableExpectDeliveryTimeReturn;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Uses the same culture-dependent parsing and clamping as
					// RouteTableExpectDeliveryTime.
					if(value == null || value.Length == 0) entity.RouteTableExpectDeliveryTimeReturn = null; else entity.RouteTableExpectDeliveryTimeReturn = Convert.ToDateTime(value);
				}
			}
			
			public System.String RouteTableExpectExcludeMon
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.RouteTableExpectExcludeMon;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Empty text gives null. "true" or "false" in any letter case gives the flag,
					// and other text throws FormatException.
					if(value == null || value.Length == 0) entity.RouteTableExpectExcludeMon = null; else entity.RouteTableExpectExcludeMon = Convert.ToBoolean(value);
				}
			}
			
			public System.String RouteTableExpectExcludeTue
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.RouteTableExpectExcludeTue;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.RouteTableExpectExcludeTue = null; else entity.RouteTableExpectExcludeTue = Convert.ToBoolean(value);
				}
			}
			
			public System.String RouteTableExpectExcludeWed
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.RouteTableExpectExcludeWed;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.RouteTableExpectExcludeWed = null; else entity.RouteTableExpectExcludeWed = Convert.ToBoolean(value);
				}
			}
			
			public System.String RouteTableExpectExcludeThur
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.RouteTableExpectExcludeThur;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.RouteTableExpectExcludeThur = null; else entity.RouteTableExpectExcludeThur = Convert.ToBoolean(value);
				}
			}
			
			public System.String RouteTableExpectExcludeFri
			{
				get
				{
					System.Nullable<System.Boolean> data = entity.RouteTableExpectExcludeFri;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.RouteTableExpectExcludeFri = null; else entity.RouteTableExpectExcludeFri = Convert.ToBoolean(value);
				}
			}
			
			public System.String RouteTableDisplayTransitTime
			{
				get
				{
					System.String data = entity.RouteTableDisplayTransitTime;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, which RouteTableDisplayTransitTimeIsNull then
					// reports as true.
					if(value == null || value.Length == 0) entity.RouteTableDisplayTransitTime = null;
					else entity.RouteTableDisplayTransitTime = Convert.ToString(value);
				}
			}
			
			public System.String RouteTableExpectDeliveryDaysMin
			{
				get
				{
					System.Nullable<System.Int32> data = entity.RouteTableExpectDeliveryDaysMin;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Empty text gives null; other text must parse as an Int32.
					if(value == null || value.Length == 0) entity.RouteTableExpectDeliveryDaysMin = null; else entity.RouteTableExpectDeliveryDaysMin = Convert.ToInt32(value);
				}
			}
			
			public System.String RouteTableExpectDeliveryDaysReturnMin
			{
				get
				{
					System.Nullable<System.Int32> data = entity.RouteTableExpectDeliveryDaysReturnMin;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.RouteTableExpectDeliveryDaysReturnMin = null; else entity.RouteTableExpectDeliveryDaysReturnMin = Convert.ToInt32(value);
				}
			}
			
			public System.String RouteTableLinehaulDaysOnly
			{
				get
				{
					System.Nullable<System.Int32> data = entity.RouteTableLinehaulDaysOnly;
					if (data == null) return String.Empty; else return Convert.ToString(data);
				}
				
				set
				{
					// Empty text gives null; other text must parse as an Int32.
					if(value == null || value.Length == 0) entity.RouteTableLinehaulDaysOnly = null; else entity.RouteTableLinehaulDaysOnly = Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// The entity this view reads from and writes to; it is set only by the constructor.
			/// </summary>
			private esRouteTableTimes entity;
		}
	}
}
