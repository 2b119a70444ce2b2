/*
 * Abstract entity base for one row of the ConsignmentServiceType table, built on EntitySpaces'
 * esEntity. It exposes each column as a typed property, and a nested esStrings view reads and
 * writes the same columns as text. The constructor picks a named SQL connection from SessionData
 * using forceDatabaseGroup; ForceDataBaseGroup stores a new group and picks the name again.
 * LoadByPrimaryKey routes either to a dynamic ConsignmentServiceTypeQuery, which runs through
 * Load(query) and is timed, or to the stored procedure named by es.spLoadByPrimaryKey. SetProperty
 * and SetProperties dispatch by property name: strings go through str, other values go to the
 * typed properties, and names missing from the metadata go to SetColumn.
 */
using System;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Principal;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

using BusinessObjects;
using DataAccess;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ConsignmentServiceType' table
	/// </summary>

	[Serializable]
	abstract public class esConsignmentServiceType : esEntity
	{
		public esConsignmentServiceType()
		{

			// forceDatabaseGroup has not been assigned yet, so this lookup sees the int default of
			// zero. Calling ForceDataBaseGroup later replaces the connection name chosen here.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentServiceType", "Constructor");
		}

		/// <summary>
		/// The field is written before GetSqlConnName is called because that call reads
		/// this.forceDatabaseGroup. Swapping the two lines would compute the name from the old
		/// group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentServiceType", "ForceDataBaseGroup");
		}


		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Shared by the constructor, ForceDataBaseGroup and LoadByPrimaryKeyDynamic, which copies
		/// it into each new query so the query resolves the same database group as the entity.
		/// </summary>
		internal int forceDatabaseGroup;

		#region LoadByPrimaryKey

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <param name="idConsignmentServiceType">IdConsignmentServiceType</param>
		/// <returns>bool - true if the entity is loaded, false if not found.</returns>
		public virtual bool LoadByPrimaryKey(long idConsignmentServiceType)
		{
            // Only DynamicSQL takes the query path. Every other access type on the connection
            // falls through to the stored-procedure path.
            if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idConsignmentServiceType);
            else
                return LoadByPrimaryKeyStoredProcedure(idConsignmentServiceType);
		}

		/// <summary>
		/// Loads an entity by primary key using the given access method.
		/// </summary>
		/// <param name="sqlAccessType">An enum designating the access method to use, values are SqlAccessType.Dynamic or SqlAccessType.StoredProcedure</param>
		/// <param name="idConsignmentServiceType">IdConsignmentServiceType</param>
		/// <returns>bool - true if the entity is loaded, false if not found.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idConsignmentServiceType)
		{
            // Same routing as the overload above, but the caller's sqlAccessType decides instead
            // of the connection's SqlAccessType.
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idConsignmentServiceType);
            else
                return LoadByPrimaryKeyStoredProcedure(idConsignmentServiceType);
		}

        private bool LoadByPrimaryKeyDynamic(long idConsignmentServiceType)
        {
            // A fresh query is built on each call, so a query cached earlier through the Query
            // property is replaced when Load(query) runs.
            ConsignmentServiceTypeQuery query = new ConsignmentServiceTypeQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup); query.ReadWriteDb();
            // Copies the query's connection name onto the entity after ForceDataBaseGroup and
            // ReadWriteDb have set it, so the entity and its query use the same connection name.
            this.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdConsignmentServiceType == idConsignmentServiceType);
            // Goes through Load(query), so this path is timed and logged with
            // LogDatabasePerformance.
            return this.Load(query);
        }

        private bool LoadByPrimaryKeyStoredProcedure(long idConsignmentServiceType)
        {
			// The parameter name must match the stored procedure's parameter. This path calls
			// base.Load directly and so skips the timing and logging done in Load(query).
			esParameters parms = new esParameters();
			parms.Add("IdConsignmentServiceType", idConsignmentServiceType);			
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
        }

		#endregion
		
	
	
        #region SetProperties

        /// <summary>
        /// Assigns the values in the Dictionary to the Entity.
        /// </summary>
        /// <remarks>
        /// You must use keys that match the exact names of the Entity properties.
        /// Typically the Entity is Serialized, travels over the network or ether, and is
        /// Deserialized in another place. That is the intended scenario for the use of this method.
        /// </remarks>
        /// <param name="values">a Dictionary of string Keys and object Values</param>
        public override void SetProperties(IDictionary values)
        {
            // foreach casts each key to string, so a dictionary holding a non-string key throws
            // InvalidCastException. Each key goes through SetProperty, so one unknown name throws
            // and stops the loop, and keys already applied stay set.
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }
		
		/// <summary>
        /// Assigns a value to the named property
        /// </summary>
        /// <param name="name">the name of the DataColumn to be Assigned</param>
        /// <param name="value">the value to be Assigned, typically you can assign just about anything
        /// to it, and when the code reads it, the Convert class tries to convert the value
        /// into the desired output (just like SQL does automaticly)</param>
        public override void SetProperty(string name, object value)
		{
            // There are three routes: a known property with a null or string value, a known
            // property with any other value, and a name unknown to the metadata. Lookup is by
            // property name, not by database column name.
            if (Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null lands in this branch too, so null is handled by the str setters. Example:
                // SetProperty("IdClient", null) sets str.IdClient to null, which sets
                // entity.IdClient to null. SetProperty("IdConsignmentServiceType", null) changes
                // nothing, because that str setter ignores null or empty text.
                if (value == null || value is System.String)
                {
                    // Every string case converts through the esStrings setter. For example,
                    // SetProperty("ConsignmentServiceMaxQty", "12") reaches Convert.ToInt32 and
                    // stores 12, while "abc" throws FormatException from Convert.
                    switch (name)
                    {
                        case "IdConsignmentServiceType":   str.IdConsignmentServiceType = (string)value; break;
                        case "IdClient":                   str.IdClient = (string)value; break;
                        case "ConsignmentServiceTypeName":   str.ConsignmentServiceTypeName = (string)value; break;
                        case "ConsignmentServiceTypeShortName":   str.ConsignmentServiceTypeShortName = (string)value; break;
                        case "ConsignmentServiceTypeAka":   str.ConsignmentServiceTypeAka = (string)value; break;
                        case "ConsignmentServiceTypeCreatedDate":   str.ConsignmentServiceTypeCreatedDate = (string)value; break;
                        case "ConsignmentServiceTypeCreatedIdUser":   str.ConsignmentServiceTypeCreatedIdUser = (string)value; break;
                        case "ConsignmentServiceTypeStatus":   str.ConsignmentServiceTypeStatus = (string)value; break;
                        case "ConsignmentServiceTypeIsDefault":   str.ConsignmentServiceTypeIsDefault = (string)value; break;
                        case "ConsignmentServiceDefaultMobileSortPickups":   str.ConsignmentServiceDefaultMobileSortPickups = (string)value; break;
                        case "ConsignmentServiceMaxQty":   str.ConsignmentServiceMaxQty = (string)value; break;
                        case "ConsisgnmentServiceMaxWeight":   str.ConsisgnmentServiceMaxWeight = (string)value; break;
                        case "ConsignmentServiceColorOnLoadPage":   str.ConsignmentServiceColorOnLoadPage = (string)value; break;
                        case "ConsignmentServiceColorOnDelPage":   str.ConsignmentServiceColorOnDelPage = (string)value; break;
                        case "ConsignmentServiceDangerousGoodsExcluded":   str.ConsignmentServiceDangerousGoodsExcluded = (string)value; break;
                        case "ConsignmentServiceColorOnConPage":   str.ConsignmentServiceColorOnConPage = (string)value; break;
                        case "ConsignmentServiceSubIdConsignmentServiceType":   str.ConsignmentServiceSubIdConsignmentServiceType = (string)value; break;
                        case "ConsignmentServiceTypeMemo":   str.ConsignmentServiceTypeMemo = (string)value; break;
                        case "ConsignmentServiceOverrideTransitIdZoneMaster":   str.ConsignmentServiceOverrideTransitIdZoneMaster = (string)value; break;
                        case "ConsignmentServiceExtraDisplayText":   str.ConsignmentServiceExtraDisplayText = (string)value; break;
                        case "ConsignmentServiceSelectionRequiredToPrice":   str.ConsignmentServiceSelectionRequiredToPrice = (string)value; break;
                    }
                }
                else
                {
                    // Here value is a non-string object and must have exactly the boxed type
                    // tested; there is no numeric widening, so a boxed Int32 for an Int64 column
                    // skips the assignment. OnPropertyChanged is raised after the if whether or
                    // not the value was assigned. A text column such as ConsignmentServiceTypeName
                    // has no case here, so a non-string value for it changes nothing.
                    switch (name)
                    {
					case "IdConsignmentServiceType":	
						if (value == null || value is System.Int64)
							this.IdConsignmentServiceType = (System.Int64)value;
                        OnPropertyChanged("IdConsignmentServiceType");
						break;
					case "IdClient":	
						if (value == null || value is System.Int64)
							this.IdClient = (System.Nullable<System.Int64>)value;
                        OnPropertyChanged("IdClient");
						break;
					// A boxed DateTime goes through the property setter, which lifts values below
					// SqlDateTime.MinValue up to that minimum.
					case "ConsignmentServiceTypeCreatedDate":	
						if (value == null || value is System.DateTime)
							this.ConsignmentServiceTypeCreatedDate = (System.DateTime)value;
                        OnPropertyChanged("ConsignmentServiceTypeCreatedDate");
						break;
					case "ConsignmentServiceTypeCreatedIdUser":	
						if (value == null || value is System.Int64)
							this.ConsignmentServiceTypeCreatedIdUser = (System.Nullable<System.Int64>)value;
                        OnPropertyChanged("ConsignmentServiceTypeCreatedIdUser");
						break;
					case "ConsignmentServiceTypeStatus":	
						if (value == null || value is System.Int32)
							this.ConsignmentServiceTypeStatus = (System.Int32)value;
                        OnPropertyChanged("ConsignmentServiceTypeStatus");
						break;
					case "ConsignmentServiceTypeIsDefault":	
						if (value == null || value is System.Boolean)
							this.ConsignmentServiceTypeIsDefault = (System.Nullable<System.Boolean>)value;
                        OnPropertyChanged("ConsignmentServiceTypeIsDefault");
						break;
					case "ConsignmentServiceDefaultMobileSortPickups":	
						if (value == null || value is System.Int32)
							this.ConsignmentServiceDefaultMobileSortPickups = (System.Nullable<System.Int32>)value;
                        OnPropertyChanged("ConsignmentServiceDefaultMobileSortPickups");
						break;
					case "ConsignmentServiceMaxQty":	
						if (value == null || value is System.Int32)
							this.ConsignmentServiceMaxQty = (System.Nullable<System.Int32>)value;
                        OnPropertyChanged("ConsignmentServiceMaxQty");
						break;
					case "ConsisgnmentServiceMaxWeight":	
						if (value == null || value is System.Int32)
							this.ConsisgnmentServiceMaxWeight = (System.Nullable<System.Int32>)value;
                        OnPropertyChanged("ConsisgnmentServiceMaxWeight");
						break;
					case "ConsignmentServiceDangerousGoodsExcluded":	
						if (value == null || value is System.Boolean)
							this.ConsignmentServiceDangerousGoodsExcluded = (System.Nullable<System.Boolean>)value;
                        OnPropertyChanged("ConsignmentServiceDangerousGoodsExcluded");
						break;
					case "ConsignmentServiceSubIdConsignmentServiceType":	
						if (value == null || value is System.Int64)
							this.ConsignmentServiceSubIdConsignmentServiceType = (System.Nullable<System.Int64>)value;
                        OnPropertyChanged("ConsignmentServiceSubIdConsignmentServiceType");
						break;
					case "ConsignmentServiceOverrideTransitIdZoneMaster":	
						if (value == null || value is System.Int64)
							this.ConsignmentServiceOverrideTransitIdZoneMaster = (System.Nullable<System.Int64>)value;
                        OnPropertyChanged("ConsignmentServiceOverrideTransitIdZoneMaster");
						break;
					case "ConsignmentServiceSelectionRequiredToPrice":	
						if (value == null || value is System.Boolean)
							this.ConsignmentServiceSelectionRequiredToPrice = (System.Nullable<System.Boolean>)value;
                        OnPropertyChanged("ConsignmentServiceSelectionRequiredToPrice");
						break;
                    }
                }
            }
            else
            {
                // Names missing from the metadata can still be set if the row holds such a column,
                // for example one added by a query. Otherwise the exception message carries the
                // name.
                if(this.ContainsColumn(name))
                    this.SetColumn(name, value);
                else
                    throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		/// <summary>
		/// Maps to ConsignmentServiceType.IdConsignmentServiceType
		/// </summary>
		virtual public System.Int64 IdConsignmentServiceType
		{
			get
			{
				// GetSystemInt64 returns a nullable, and .Value throws InvalidOperationException
				// while the column is null, for example on a new entity before the key is
				// assigned.
				return base.GetSystemInt64("IdConsignmentServiceType").Value;;
			}
			
			set
			{
				// OnPropertyChanged is raised only when SetSystemInt64 returns true. This pattern
				// repeats in every setter below.
				if(base.SetSystemInt64("IdConsignmentServiceType", value))
					OnPropertyChanged("IdConsignmentServiceType");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				// Unlike the key, this column is exposed as nullable, so a database null comes
				// back as null instead of throwing.
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceTypeName
		/// </summary>
		virtual public System.String ConsignmentServiceTypeName
		{
			// The getter maps null to String.Empty, so callers cannot tell null from empty here.
			// This column has no IsNull helper.
			get { return base.GetSystemString("ConsignmentServiceTypeName") ?? String.Empty;}
			
			set
			{
				// Truncation uses the metadata's CharacterMaxLength. If metadata for the name is
				// missing, the value is stored uncut.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentServiceTypeName");
				
				if (colmeta != null)
				{
					int maxLen = (int)colmeta.CharacterMaxLength;
					// A maxLen of zero or less turns truncation off, and null passes through
					// unchanged. Example: with maxLen 50, a 60-character value keeps its first 50
					// characters.
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0, maxLen);
				}
				
				if(base.SetSystemString("ConsignmentServiceTypeName", value))
					OnPropertyChanged("ConsignmentServiceTypeName");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceTypeShortName
		/// </summary>
		/// <remarks>
		/// Returns the value of the field if it is not Null.  If it is Null, return the passed in defaultValue
		/// </remarks>
		/// <param name="defaultValue">The value to return if the field is Null</param>
		/// <returns>System.String</returns>
		virtual public System.String ConsignmentServiceTypeShortNameOrDefaultValue(System.String defaultValue)
		{
			// The test is on null, not on empty, so a stored "" returns "" while a stored null
			// returns defaultValue. Example: with the column null and defaultValue "n/a", the
			// result is "n/a".
			if(this.ConsignmentServiceTypeShortNameIsNull)
				return defaultValue;
			else
				return ConsignmentServiceTypeShortName;
		}
	
		/// <summary>
		/// Holds true or false indicates the value (or null) of the named column
		/// </summary>
		/// <seealso cref="ConsignmentServiceTypeShortName"/>
		virtual public System.Boolean ConsignmentServiceTypeShortNameIsNull
		{
			// Reads the raw base value, which can be null, unlike the property getter that maps
			// null to String.Empty.
			get { return base.GetSystemString("ConsignmentServiceTypeShortName") == null; }
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceTypeShortName
		/// </summary>
		virtual public System.String ConsignmentServiceTypeShortName
		{
			get { return base.GetSystemString("ConsignmentServiceTypeShortName") ?? String.Empty;}
			
			set
			{
				// Same truncation rule as ConsignmentServiceTypeName: metadata length, skipped
				// when the length is zero or less or when metadata is missing.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentServiceTypeShortName");
				
				if (colmeta != null)
				{
					int maxLen = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0, maxLen);
				}
				
				if(base.SetSystemString("ConsignmentServiceTypeShortName", value))
					OnPropertyChanged("ConsignmentServiceTypeShortName");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceTypeAka
		/// </summary>
		/// <remarks>
		/// Returns the value of the field if it is not Null.  If it is Null, return the passed in defaultValue
		/// </remarks>
		/// <param name="defaultValue">The value to return if the field is Null</param>
		/// <returns>System.String</returns>
		virtual public System.String ConsignmentServiceTypeAkaOrDefaultValue(System.String defaultValue)
		{
			// Null-versus-empty rule as in ConsignmentServiceTypeShortNameOrDefaultValue.
			if(this.ConsignmentServiceTypeAkaIsNull)
				return defaultValue;
			else
				return ConsignmentServiceTypeAka;
		}
	
		/// <summary>
		/// Holds true or false indicates the value (or null) of the named column
		/// </summary>
		/// <seealso cref="ConsignmentServiceTypeAka"/>
		virtual public System.Boolean ConsignmentServiceTypeAkaIsNull
		{
			// True only for a database null. An empty string reports false.
			get { return base.GetSystemString("ConsignmentServiceTypeAka") == null; }
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceTypeAka
		/// </summary>
		virtual public System.String ConsignmentServiceTypeAka
		{
			get { return base.GetSystemString("ConsignmentServiceTypeAka") ?? String.Empty;}
			
			set
			{
				// Same length-based truncation as the other text setters, applied before
				// SetSystemString compares and stores the value.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentServiceTypeAka");
				
				if (colmeta != null)
				{
					int maxLen = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0, maxLen);
				}
				
				if(base.SetSystemString("ConsignmentServiceTypeAka", value))
					OnPropertyChanged("ConsignmentServiceTypeAka");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceTypeCreatedDate
		/// </summary>
		virtual public System.DateTime ConsignmentServiceTypeCreatedDate
		{
			get
			{
				// .Value throws InvalidOperationException when the column is null. A stored
				// SqlDateTime.MinValue is reported back as DateTime.MinValue.
				System.DateTime data = base.GetSystemDateTime("ConsignmentServiceTypeCreatedDate").Value;;
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
			    // SQL datetime cannot hold dates before SqlDateTime.MinValue, so smaller values
			    // are lifted to it. Together with the getter this round-trips DateTime.MinValue:
			    // writing it stores SqlDateTime.MinValue, and reading that back gives
			    // DateTime.MinValue again.
			    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("ConsignmentServiceTypeCreatedDate", value))
					OnPropertyChanged("ConsignmentServiceTypeCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceTypeCreatedIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> ConsignmentServiceTypeCreatedIdUser
		{
			get
			{
				// Nullable, so a missing creator id reads as null.
				return base.GetSystemInt64("ConsignmentServiceTypeCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentServiceTypeCreatedIdUser", value))
					OnPropertyChanged("ConsignmentServiceTypeCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceTypeStatus
		/// </summary>
		virtual public System.Int32 ConsignmentServiceTypeStatus
		{
			get
			{
				// Non-nullable like the key: .Value throws InvalidOperationException if the column
				// is null.
				return base.GetSystemInt32("ConsignmentServiceTypeStatus").Value;;
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentServiceTypeStatus", value))
					OnPropertyChanged("ConsignmentServiceTypeStatus");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceTypeIsDefault
		/// </summary>
		virtual public System.Nullable<System.Boolean> ConsignmentServiceTypeIsDefault
		{
			get
			{
				// The nullable bool keeps null distinct from false. Callers that treat null as
				// false must do so themselves.
				return base.GetSystemBoolean("ConsignmentServiceTypeIsDefault");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentServiceTypeIsDefault", value))
					OnPropertyChanged("ConsignmentServiceTypeIsDefault");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceDefaultMobileSortPickups
		/// </summary>
		virtual public System.Nullable<System.Int32> ConsignmentServiceDefaultMobileSortPickups
		{
			get
			{
				// Nullable Int32. A database null comes back as null.
				return base.GetSystemInt32("ConsignmentServiceDefaultMobileSortPickups");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentServiceDefaultMobileSortPickups", value))
					OnPropertyChanged("ConsignmentServiceDefaultMobileSortPickups");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceMaxQty
		/// </summary>
		virtual public System.Nullable<System.Int32> ConsignmentServiceMaxQty
		{
			get
			{
				// Nullable Int32. Setting null through str or SetProperty clears the column.
				return base.GetSystemInt32("ConsignmentServiceMaxQty");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentServiceMaxQty", value))
					OnPropertyChanged("ConsignmentServiceMaxQty");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsisgnmentServiceMaxWeight
		/// </summary>
		virtual public System.Nullable<System.Int32> ConsisgnmentServiceMaxWeight
		{
			get
			{
				// This column key string must stay identical in this property, in the SetProperty
				// cases and in esStrings. The spelling is kept as the metadata uses it.
				return base.GetSystemInt32("ConsisgnmentServiceMaxWeight");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsisgnmentServiceMaxWeight", value))
					OnPropertyChanged("ConsisgnmentServiceMaxWeight");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceColorOnLoadPage
		/// </summary>
		/// <remarks>
		/// Returns the value of the field if it is not Null.  If it is Null, return the passed in defaultValue
		/// </remarks>
		/// <param name="defaultValue">The value to return if the field is Null</param>
		/// <returns>System.String</returns>
		virtual public System.String ConsignmentServiceColorOnLoadPageOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only for a database null. A stored empty string is returned as
			// "".
			if(this.ConsignmentServiceColorOnLoadPageIsNull)
				return defaultValue;
			else
				return ConsignmentServiceColorOnLoadPage;
		}
	
		/// <summary>
		/// Holds true or false indicates the value (or null) of the named column
		/// </summary>
		/// <seealso cref="ConsignmentServiceColorOnLoadPage"/>
		virtual public System.Boolean ConsignmentServiceColorOnLoadPageIsNull
		{
			get { return base.GetSystemString("ConsignmentServiceColorOnLoadPage") == null; }
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceColorOnLoadPage
		/// </summary>
		virtual public System.String ConsignmentServiceColorOnLoadPage
		{
			get { return base.GetSystemString("ConsignmentServiceColorOnLoadPage") ?? String.Empty;}
			
			set
			{
				// Same truncation rule as the other text setters.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentServiceColorOnLoadPage");
				
				if (colmeta != null)
				{
					int maxLen = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0, maxLen);
				}
				
				if(base.SetSystemString("ConsignmentServiceColorOnLoadPage", value))
					OnPropertyChanged("ConsignmentServiceColorOnLoadPage");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceColorOnDelPage
		/// </summary>
		/// <remarks>
		/// Returns the value of the field if it is not Null.  If it is Null, return the passed in defaultValue
		/// </remarks>
		/// <param name="defaultValue">The value to return if the field is Null</param>
		/// <returns>System.String</returns>
		virtual public System.String ConsignmentServiceColorOnDelPageOrDefaultValue(System.String defaultValue)
		{
			// Null-versus-empty rule as in the other OrDefaultValue helpers.
			if(this.ConsignmentServiceColorOnDelPageIsNull)
				return defaultValue;
			else
				return ConsignmentServiceColorOnDelPage;
		}
	
		/// <summary>
		/// Holds true or false indicates the value (or null) of the named column
		/// </summary>
		/// <seealso cref="ConsignmentServiceColorOnDelPage"/>
		virtual public System.Boolean ConsignmentServiceColorOnDelPageIsNull
		{
			get { return base.GetSystemString("ConsignmentServiceColorOnDelPage") == null; }
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceColorOnDelPage
		/// </summary>
		virtual public System.String ConsignmentServiceColorOnDelPage
		{
			get { return base.GetSystemString("ConsignmentServiceColorOnDelPage") ?? String.Empty;}
			
			set
			{
				// Truncates to the metadata length when that length is positive.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentServiceColorOnDelPage");
				
				if (colmeta != null)
				{
					int maxLen = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0, maxLen);
				}
				
				if(base.SetSystemString("ConsignmentServiceColorOnDelPage", value))
					OnPropertyChanged("ConsignmentServiceColorOnDelPage");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceDangerousGoodsExcluded
		/// </summary>
		virtual public System.Nullable<System.Boolean> ConsignmentServiceDangerousGoodsExcluded
		{
			get
			{
				// Nullable bool. null, true and false are three distinct states.
				return base.GetSystemBoolean("ConsignmentServiceDangerousGoodsExcluded");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentServiceDangerousGoodsExcluded", value))
					OnPropertyChanged("ConsignmentServiceDangerousGoodsExcluded");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceColorOnConPage
		/// </summary>
		/// <remarks>
		/// Returns the value of the field if it is not Null.  If it is Null, return the passed in defaultValue
		/// </remarks>
		/// <param name="defaultValue">The value to return if the field is Null</param>
		/// <returns>System.String</returns>
		virtual public System.String ConsignmentServiceColorOnConPageOrDefaultValue(System.String defaultValue)
		{
			if(this.ConsignmentServiceColorOnConPageIsNull)
				return defaultValue;
			else
				return ConsignmentServiceColorOnConPage;
		}
	
		/// <summary>
		/// Holds true or false indicates the value (or null) of the named column
		/// </summary>
		/// <seealso cref="ConsignmentServiceColorOnConPage"/>
		virtual public System.Boolean ConsignmentServiceColorOnConPageIsNull
		{
			// True only for a database null.
			get { return base.GetSystemString("ConsignmentServiceColorOnConPage") == null; }
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceColorOnConPage
		/// </summary>
		virtual public System.String ConsignmentServiceColorOnConPage
		{
			get { return base.GetSystemString("ConsignmentServiceColorOnConPage") ?? String.Empty;}
			
			set
			{
				// Same truncation rule as the other text setters.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentServiceColorOnConPage");
				
				if (colmeta != null)
				{
					int maxLen = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0, maxLen);
				}
				
				if(base.SetSystemString("ConsignmentServiceColorOnConPage", value))
					OnPropertyChanged("ConsignmentServiceColorOnConPage");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceSubIdConsignmentServiceType
		/// </summary>
		virtual public System.Nullable<System.Int64> ConsignmentServiceSubIdConsignmentServiceType
		{
			get
			{
				// Nullable Int64. A database null reads as null.
				return base.GetSystemInt64("ConsignmentServiceSubIdConsignmentServiceType");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentServiceSubIdConsignmentServiceType", value))
					OnPropertyChanged("ConsignmentServiceSubIdConsignmentServiceType");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceTypeMemo
		/// </summary>
		/// <remarks>
		/// Returns the value of the field if it is not Null.  If it is Null, return the passed in defaultValue
		/// </remarks>
		/// <param name="defaultValue">The value to return if the field is Null</param>
		/// <returns>System.String</returns>
		virtual public System.String ConsignmentServiceTypeMemoOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only when the memo column is a database null.
			if(this.ConsignmentServiceTypeMemoIsNull)
				return defaultValue;
			else
				return ConsignmentServiceTypeMemo;
		}
	
		/// <summary>
		/// Holds true or false indicates the value (or null) of the named column
		/// </summary>
		/// <seealso cref="ConsignmentServiceTypeMemo"/>
		virtual public System.Boolean ConsignmentServiceTypeMemoIsNull
		{
			get { return base.GetSystemString("ConsignmentServiceTypeMemo") == null; }
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceTypeMemo
		/// </summary>
		virtual public System.String ConsignmentServiceTypeMemo
		{
			get { return base.GetSystemString("ConsignmentServiceTypeMemo") ?? String.Empty;}
			
			set
			{
				// The memo is cut to CharacterMaxLength only when the metadata gives a positive
				// length.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentServiceTypeMemo");
				
				if (colmeta != null)
				{
					int maxLen = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0, maxLen);
				}
				
				if(base.SetSystemString("ConsignmentServiceTypeMemo", value))
					OnPropertyChanged("ConsignmentServiceTypeMemo");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceOverrideTransitIdZoneMaster
		/// </summary>
		virtual public System.Nullable<System.Int64> ConsignmentServiceOverrideTransitIdZoneMaster
		{
			get
			{
				// Nullable Int64. Cleared to null by an empty string through str.
				return base.GetSystemInt64("ConsignmentServiceOverrideTransitIdZoneMaster");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentServiceOverrideTransitIdZoneMaster", value))
					OnPropertyChanged("ConsignmentServiceOverrideTransitIdZoneMaster");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceExtraDisplayText
		/// </summary>
		/// <remarks>
		/// Returns the value of the field if it is not Null.  If it is Null, return the passed in defaultValue
		/// </remarks>
		/// <param name="defaultValue">The value to return if the field is Null</param>
		/// <returns>System.String</returns>
		virtual public System.String ConsignmentServiceExtraDisplayTextOrDefaultValue(System.String defaultValue)
		{
			// Null-versus-empty rule as in the other OrDefaultValue helpers.
			if(this.ConsignmentServiceExtraDisplayTextIsNull)
				return defaultValue;
			else
				return ConsignmentServiceExtraDisplayText;
		}
	
		/// <summary>
		/// Holds true or false indicates the value (or null) of the named column
		/// </summary>
		/// <seealso cref="ConsignmentServiceExtraDisplayText"/>
		virtual public System.Boolean ConsignmentServiceExtraDisplayTextIsNull
		{
			get { return base.GetSystemString("ConsignmentServiceExtraDisplayText") == null; }
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceExtraDisplayText
		/// </summary>
		virtual public System.String ConsignmentServiceExtraDisplayText
		{
			get { return base.GetSystemString("ConsignmentServiceExtraDisplayText") ?? String.Empty;}
			
			set
			{
				// Same truncation rule as the other text setters.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ConsignmentServiceExtraDisplayText");
				
				if (colmeta != null)
				{
					int maxLen = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLen && maxLen > 0)
						value = value.Substring(0, maxLen);
				}
				
				if(base.SetSystemString("ConsignmentServiceExtraDisplayText", value))
					OnPropertyChanged("ConsignmentServiceExtraDisplayText");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentServiceType.ConsignmentServiceSelectionRequiredToPrice
		/// </summary>
		virtual public System.Nullable<System.Boolean> ConsignmentServiceSelectionRequiredToPrice
		{
			get
			{
				// Nullable bool. esStrings writes it with Convert.ToBoolean.
				return base.GetSystemBoolean("ConsignmentServiceSelectionRequiredToPrice");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentServiceSelectionRequiredToPrice", value))
					OnPropertyChanged("ConsignmentServiceSelectionRequiredToPrice");
			}
		}
		
		/// <summary>
		/// Creates the esStrings wrapper on first access and reuses it afterwards. The wrapper
		/// reads and writes this entity directly. BrowsableAttribute(false) keeps it out of
		/// property grids.
		/// </summary>
		[BrowsableAttribute( false )]
		public esConsignmentServiceType.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esConsignmentServiceType.esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Not serialized, so after deserialization the field is null and str builds a new wrapper
		/// on its next use.
		/// </summary>
		[NonSerialized]
		private esConsignmentServiceType.esStrings esstrings;
		

		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		protected override IMetadata Meta
		{
			// This metadata drives SetProperty's name lookup, the truncation in the text setters
			// and GetColumnLength.
			get { return ConsignmentServiceTypeMetadata.Meta(); }
		}

		/// <summary>
		/// Holds either the query created lazily by Query or the last query passed to Load.
		/// </summary>
		private ConsignmentServiceTypeQuery query;
		
		public ConsignmentServiceTypeQuery Query
		{
			get
			{
				// A new query takes this entity's connection name, and InitQuery then wires its
				// load callback and connection.
				if (this.query == null)
				{
					this.query = new ConsignmentServiceTypeQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		/// <summary>
		/// The field is set first, so this.Query below returns the caller's query instead of
		/// building a new one. A null query throws NullReferenceException inside InitQuery.
		/// </summary>
		public bool Load(ConsignmentServiceTypeQuery query)
		{		
		    // d1 is taken before InitQuery, so the logged span covers setup plus the query run.
		    // QueryTypes.Load is logged with a row count of 1 and the query's LastQuery text.
		    DateTime d1 = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);

			bool Result = this.Query.Load();
		    DateTime d2 = DateTime.UtcNow;
            ConsignmentServiceType.LogDatabasePerformance(d1, d2, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return Result;
}
		
		protected void InitQuery(ConsignmentServiceTypeQuery query)
		{
			// Makes rows loaded by the query flow into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection the query already holds is kept. Only a query without one receives the
			// entity's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}

		}
		
		/// <summary>
		/// Returns the maximum length defined for a column.
		/// </summary>
		/// <param name="columnName">the name of the column</param>
		/// <returns>the max length defined for this column</returns>
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name despite the parameter's name. An unknown name and a column
			// with no length limit both return 0, so callers cannot tell the two apart.
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
			{
				return (int) colmeta.CharacterMaxLength;
			}
			
			return 0;
	    }
		
		#region ForeignKeys
			// No Foreign Key Data Members
		#endregion ForeignKeys
		

		[Serializable]
		public sealed class esStrings
		{
			#region Constructor
			/// <summary>
			/// The wrapper keeps a reference, not a copy. Every read and write goes straight to the
			/// live entity's columns.
			/// </summary>
			public esStrings(esConsignmentServiceType entity)
			{
				this.entity = entity;
			}
			#endregion
		
			public System.String IdConsignmentServiceType
			{
				get
				{
					// Reading goes through the entity getter, which throws
					// InvalidOperationException while the key column is null.
					System.Int64? data = entity.IdConsignmentServiceType;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Null or empty text is ignored rather than stored, because the key property
					// is non-nullable. "42" stores 42, non-numeric text throws FormatException,
					// and values beyond Int64 range throw OverflowException.
					if (value != null && value.Length > 0)
						entity.IdConsignmentServiceType = Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Empty text clears the column. For example, "" sets IdClient to null and "7"
					// sets it to 7.
					if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String ConsignmentServiceTypeName
			{
				get
				{
					// The entity getter already maps null to String.Empty, so this returns "" for
					// a database null.
					System.String data = entity.ConsignmentServiceTypeName;
					return data == null ? String.Empty : data;
				}
				
				set
				{
					// Empty text is stored as null, so an empty string cannot be saved through
					// str. Writing "" and reading back also returns "".
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceTypeName = null;
					else
						entity.ConsignmentServiceTypeName = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentServiceTypeShortName
			{
				get
				{
					System.String data = entity.ConsignmentServiceTypeShortName;
					return data == null ? String.Empty : data;
				}
				
				set
				{
					// Same empty-to-null rule. Non-empty text then passes through the entity
					// setter's truncation.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceTypeShortName = null;
					else
						entity.ConsignmentServiceTypeShortName = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentServiceTypeAka
			{
				get
				{
					System.String data = entity.ConsignmentServiceTypeAka;
					return data == null ? String.Empty : data;
				}
				
				set
				{
					// Empty-to-null. Otherwise the text goes through the entity setter and is
					// truncated to the metadata length.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceTypeAka = null;
					else
						entity.ConsignmentServiceTypeAka = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentServiceTypeCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ConsignmentServiceTypeCreatedDate;
					// ToString uses the current culture, so the text format varies with thread
					// culture.
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Empty text is ignored because the date column is non-nullable.
					// Convert.ToDateTime parses with the current culture and throws
					// FormatException on bad text.
					if (value != null && value.Length > 0)
						entity.ConsignmentServiceTypeCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ConsignmentServiceTypeCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ConsignmentServiceTypeCreatedIdUser;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Empty-to-null. Non-numeric text throws FormatException from Convert.ToInt64.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceTypeCreatedIdUser = null;
					else
						entity.ConsignmentServiceTypeCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String ConsignmentServiceTypeStatus
			{
				get
				{
					// The entity getter throws InvalidOperationException if the status column is
					// null.
					System.Int32? data = entity.ConsignmentServiceTypeStatus;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Empty text is ignored because the status property is non-nullable. Values
					// outside Int32 range throw OverflowException.
					if (value != null && value.Length > 0)
						entity.ConsignmentServiceTypeStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String ConsignmentServiceTypeIsDefault
			{
				get
				{
					System.Boolean? data = entity.ConsignmentServiceTypeIsDefault;
					// Writes "True" or "False" for a set value and "" for null.
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Convert.ToBoolean accepts "true" or "false" in any letter case. Text such as
					// "1" or "yes" throws FormatException.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceTypeIsDefault = null;
					else
						entity.ConsignmentServiceTypeIsDefault = Convert.ToBoolean(value);
				}
			}
			
			public System.String ConsignmentServiceDefaultMobileSortPickups
			{
				get
				{
					System.Int32? data = entity.ConsignmentServiceDefaultMobileSortPickups;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Empty-to-null. Text outside Int32 range, such as "3000000000", throws
					// OverflowException.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceDefaultMobileSortPickups = null;
					else
						entity.ConsignmentServiceDefaultMobileSortPickups = Convert.ToInt32(value);
				}
			}
			
			public System.String ConsignmentServiceMaxQty
			{
				get
				{
					System.Int32? data = entity.ConsignmentServiceMaxQty;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Empty-to-null. Otherwise the text is parsed with Convert.ToInt32.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceMaxQty = null;
					else
						entity.ConsignmentServiceMaxQty = Convert.ToInt32(value);
				}
			}
			
			public System.String ConsisgnmentServiceMaxWeight
			{
				get
				{
					System.Int32? data = entity.ConsisgnmentServiceMaxWeight;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Same Int32 parse and empty-to-null rule as the other quantity columns.
					if(value == null || value.Length == 0) 
						entity.ConsisgnmentServiceMaxWeight = null;
					else
						entity.ConsisgnmentServiceMaxWeight = Convert.ToInt32(value);
				}
			}
			
			public System.String ConsignmentServiceColorOnLoadPage
			{
				get
				{
					System.String data = entity.ConsignmentServiceColorOnLoadPage;
					return data == null ? String.Empty : data;
				}
				
				set
				{
					// Empty-to-null. Otherwise the text is truncated by the entity setter to the
					// metadata length.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceColorOnLoadPage = null;
					else
						entity.ConsignmentServiceColorOnLoadPage = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentServiceColorOnDelPage
			{
				get
				{
					System.String data = entity.ConsignmentServiceColorOnDelPage;
					return data == null ? String.Empty : data;
				}
				
				set
				{
					// Same empty-to-null and truncation rules as the other colour text.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceColorOnDelPage = null;
					else
						entity.ConsignmentServiceColorOnDelPage = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentServiceDangerousGoodsExcluded
			{
				get
				{
					System.Boolean? data = entity.ConsignmentServiceDangerousGoodsExcluded;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Empty-to-null. Otherwise the text must parse as "true" or "false".
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceDangerousGoodsExcluded = null;
					else
						entity.ConsignmentServiceDangerousGoodsExcluded = Convert.ToBoolean(value);
				}
			}
			
			public System.String ConsignmentServiceColorOnConPage
			{
				get
				{
					System.String data = entity.ConsignmentServiceColorOnConPage;
					return data == null ? String.Empty : data;
				}
				
				set
				{
					// Empty-to-null, then truncation in the entity setter.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceColorOnConPage = null;
					else
						entity.ConsignmentServiceColorOnConPage = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentServiceSubIdConsignmentServiceType
			{
				get
				{
					System.Int64? data = entity.ConsignmentServiceSubIdConsignmentServiceType;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Empty-to-null. Otherwise the text is parsed with Convert.ToInt64.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceSubIdConsignmentServiceType = null;
					else
						entity.ConsignmentServiceSubIdConsignmentServiceType = Convert.ToInt64(value);
				}
			}
			
			public System.String ConsignmentServiceTypeMemo
			{
				get
				{
					System.String data = entity.ConsignmentServiceTypeMemo;
					return data == null ? String.Empty : data;
				}
				
				set
				{
					// Empty-to-null, so an empty memo is saved as a database null.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceTypeMemo = null;
					else
						entity.ConsignmentServiceTypeMemo = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentServiceOverrideTransitIdZoneMaster
			{
				get
				{
					System.Int64? data = entity.ConsignmentServiceOverrideTransitIdZoneMaster;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				set
				{
					// Empty-to-null. Otherwise an Int64 parse, which throws on non-numeric text.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceOverrideTransitIdZoneMaster = null;
					else
						entity.ConsignmentServiceOverrideTransitIdZoneMaster = Convert.ToInt64(value);
				}
			}
			
			public System.String ConsignmentServiceExtraDisplayText
			{
				get
				{
					System.String data = entity.ConsignmentServiceExtraDisplayText;
					return data == null ? String.Empty : data;
				}
				
				set
				{
					// Empty-to-null, then truncation to the metadata length.
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceExtraDisplayText = null;
					else
						entity.ConsignmentServiceExtraDisplayText = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentServiceSelectionRequiredToPrice
			{
				get
				{
					System.Boolean? data = entity.ConsignmentServiceSelectionRequiredToPrice;
					return data == null ? String.Empty : data.Value.ToString();
				}
				
				// Empty-to-null. Otherwise Convert.ToBoolean, which accepts only "true" or "false"
				// in any letter case.
				set
				{
					if(value == null || value.Length == 0) 
						entity.ConsignmentServiceSelectionRequiredToPrice = null;
					else
						entity.ConsignmentServiceSelectionRequiredToPrice = Convert.ToBoolean(value);
				}
			}
			

			/// <summary>
			/// Assigned once in the constructor and used by every property in this wrapper.
			/// </summary>
			private esConsignmentServiceType entity;
		}
	}

}
