/*
 * Base entity for one DataChangeFields row on EntitySpaces esEntity: typed properties read and
 * write columns through the base GetSystem and SetSystem calls, with names and maximum lengths
 * from DataChangeFieldsMetadata. The connection name comes from SessionData at construction and
 * again whenever ForceDataBaseGroup changes the group, and dynamic loads copy the name their query
 * resolved back onto the entity. Loading by primary key runs either a DataChangeFieldsQuery or the
 * load-by-key stored procedure, depending on the access type. The nested esStrings wrapper,
 * reached through str, gets and sets every column as text, and SetProperty sends string input
 * through it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DataChangeFields' table
	/// </summary>

	[Serializable]
	public abstract class esDataChangeFields : esEntity
	{
		/// <summary>
		/// Calls GetSqlConnName with SessionData.SQL3, the group override, the table name and a
		/// caller label; field initializers run before the constructor body, so forceDatabaseGroup
		/// is still 0 here.
		/// </summary>
		public esDataChangeFields()
		{
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL3, forceDatabaseGroup, "DataChangeFields", "Constructor");
        }

        /// <summary>
        /// Group override passed to GetSqlConnName and to the query built in
        /// LoadByPrimaryKeyDynamic; it stays 0 until ForceDataBaseGroup is called.
        /// </summary>
        internal int forceDatabaseGroup = 0;

	    /// <summary>
	    /// Stores the override and re-resolves the connection name at once, so later loads use the
	    /// new group; a Query already cached keeps the connection name it copied when it was
	    /// created.
	    /// </summary>
	    public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL3, forceDatabaseGroup, "DataChangeFields", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Hides the base GetColumn and returns whatever GlobalMetadata.GetColumnCheck makes of the
		/// raw base value and the column name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey

		/// <summary>
		/// Picks the load path from the connection's configured SqlAccessType; either path returns
		/// the bool result of its load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Int64 idDataChangeFields)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDataChangeFields);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDataChangeFields);
		}

		/// <summary>
		/// Same as the other overload, but the caller chooses the access type for this call
		/// whatever the connection is set to.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, Int64 idDataChangeFields)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDataChangeFields);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDataChangeFields);
		}

		/// <summary>
		/// Builds a key query on the same database group and copies the query's resolved connection
		/// name onto this entity, so entity and query point at the same database before loading.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Int64 idDataChangeFields)
		{
			DataChangeFieldsQuery query = new DataChangeFieldsQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			
            // Read after ForceDataBaseGroup and ReadWriteDb have run on the query, so the entity
            // takes the name as those calls left it.
            this.es.Connection.Name = query.es2.Connection.Name;

			((esDynamicQuerySerializable)query).Where(query.IdDataChangeFields == idDataChangeFields);
			// Load replaces the entity's cached query with this one and logs its timing.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idDataChangeFields)
		{
			esParameters parms = new esParameters();
			// The parameter name IdDataChangeFields is the one handed to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("IdDataChangeFields",idDataChangeFields);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region SetProperties
		/// <summary>
		/// Applies entries one by one through SetProperty; the foreach casts each key to string, so
		/// a non-string key raises InvalidCastException, and an unknown name throws partway,
		/// leaving earlier entries already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
            foreach(string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }		
		}   
        
		/// <summary>
		/// A name found in the property metadata is applied by the typed code below, a name that is
		/// only a column of the row goes to SetColumn, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
		    if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through esStrings, which parses text into the column
				// type: SetProperty("IdDataChangeFields", "42") ends as IdDataChangeFields = 42
				// through Convert.ToInt64, while null or "" leaves the key unchanged.
				if (value == null || value is System.String)
				{
				    switch (name)
					{
	                    case "IdDataChangeFields": str.IdDataChangeFields = (string)value; break;							
	                    case "DataChangeHistoryTable": str.DataChangeHistoryTable = (string)value; break;							
	                    case "DataChangeHistoryFieldName": str.DataChangeHistoryFieldName = (string)value; break;							
	                    case "DataChangeHistoryDataType": str.DataChangeHistoryDataType = (string)value; break;							
	                    case "DataChangeFieldDisplayName": str.DataChangeFieldDisplayName = (string)value; break;							
	                    case "DataChangeFieldEnumName": str.DataChangeFieldEnumName = (string)value; break;							
	                    case "DataChangeFieldLookupReferenceName": str.DataChangeFieldLookupReferenceName = (string)value; break;							
	                    case "DataChangeValueLookupForeignReferenceName": str.DataChangeValueLookupForeignReferenceName = (string)value; break;							
	                    case "DataChangeFieldExtraDisplayInfo": str.DataChangeFieldExtraDisplayInfo = (string)value; break;							
	                    case "HiddenDataChange": str.HiddenDataChange = (string)value; break;							

	                    // Names present in the metadata but not listed here are ignored without
	                    // error.
	                    default:
							break;
					}
				}
				else
				{
					// Typed values are handled only for the Int64 key and the Boolean flag; other
					// names reach the default case and are ignored.
					switch (name)
					{
						case "IdDataChangeFields":
							// value is never null here because nulls took the string branch, so
							// the unboxing cast runs only on a boxed Int64.
							if (value == null || value is System.Int64)
								this.IdDataChangeFields = (System.Int64)value;
							OnPropertyChanged(DataChangeFieldsMetadata.PropertyNames.IdDataChangeFields);
							break;

						case "HiddenDataChange":
							if (value == null || value is System.Boolean)
								this.HiddenDataChange = (System.Boolean?)value;
							OnPropertyChanged(DataChangeFieldsMetadata.PropertyNames.HiddenDataChange);
							break;

						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Columns present in the row but without property metadata are written directly.
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}        
		#endregion
		

				
		/// <summary>
		/// Maps to DataChangeFields.IdDataChangeFields
		/// </summary>
		virtual public Int64 IdDataChangeFields
		{
			get
			{
				// Unwraps the nullable with .Value, so if the base returns null for this column
				// the getter throws InvalidOperationException rather than returning a default.
				return base.GetSystemInt64(DataChangeFieldsMetadata.ColumnNames.IdDataChangeFields).Value;
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(DataChangeFieldsMetadata.ColumnNames.IdDataChangeFields, value))
					OnPropertyChanged(DataChangeFieldsMetadata.PropertyNames.IdDataChangeFields);
			}
		}		
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeHistoryTable
		/// </summary>
		virtual public System.String DataChangeHistoryTable
		{
			get
			{
				// A null column reads as string.Empty, so this getter never returns null; callers
				// who must tell null from empty need the raw base value or an IsNull member.
				if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeHistoryTable) == null)
					return string.Empty;
					
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeHistoryTable);
			}
			
			set
			{
				// Truncates to the column's CharacterMaxLength before storing: with a limit of 50,
				// a 60-character value keeps its first 50 characters; a limit of 0 or less, or no
				// metadata, leaves the value whole.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DataChangeFieldsMetadata.PropertyNames.DataChangeHistoryTable);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				// The change event is raised only when SetSystemString returns true.
				if(base.SetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeHistoryTable, value))
					OnPropertyChanged(DataChangeFieldsMetadata.PropertyNames.DataChangeHistoryTable);
			}
		}		
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeHistoryFieldName
		/// </summary>
		virtual public System.String DataChangeHistoryFieldName
		{
			get
			{
				if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeHistoryFieldName) == null)
					return string.Empty;
					
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeHistoryFieldName);
			}
			
			set
			{
				// Same truncation rule and event condition as DataChangeHistoryTable, against this
				// column's own limit.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DataChangeFieldsMetadata.PropertyNames.DataChangeHistoryFieldName);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeHistoryFieldName, value))
					OnPropertyChanged(DataChangeFieldsMetadata.PropertyNames.DataChangeHistoryFieldName);
			}
		}		
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeHistoryDataType
		/// </summary>
		virtual public System.String DataChangeHistoryDataType
		{
			get
			{
				if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeHistoryDataType) == null)
					return string.Empty;
					
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeHistoryDataType);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DataChangeFieldsMetadata.PropertyNames.DataChangeHistoryDataType);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeHistoryDataType, value))
					OnPropertyChanged(DataChangeFieldsMetadata.PropertyNames.DataChangeHistoryDataType);
			}
		}		
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeFieldDisplayName
		/// </summary>
		virtual public System.String DataChangeFieldDisplayName
		{
			get
			{
				if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldDisplayName) == null)
					return string.Empty;
					
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldDisplayName);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DataChangeFieldsMetadata.PropertyNames.DataChangeFieldDisplayName);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldDisplayName, value))
					OnPropertyChanged(DataChangeFieldsMetadata.PropertyNames.DataChangeFieldDisplayName);
			}
		}
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeFieldDisplayName.
		/// If null, returns the specified value
		/// </summary>
		virtual public System.String DataChangeFieldDisplayNameOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only for a null column; a stored empty string is returned as it
			// is.
			if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldDisplayName) == null)
				return defaultValue;
		
			return DataChangeFieldDisplayName;
		}
						
		/// <summary>
		/// Determines if the dataColumn value is null
		/// </summary>
		virtual public bool DataChangeFieldDisplayNameIsNull
		{
			get
			{
				// Tests the raw base value, so unlike the property getter it tells null apart from
				// an empty string.
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldDisplayName) == null;
			}
		}
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeFieldEnumName
		/// </summary>
		virtual public System.String DataChangeFieldEnumName
		{
			get
			{
				if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldEnumName) == null)
					return string.Empty;
					
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldEnumName);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DataChangeFieldsMetadata.PropertyNames.DataChangeFieldEnumName);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldEnumName, value))
					OnPropertyChanged(DataChangeFieldsMetadata.PropertyNames.DataChangeFieldEnumName);
			}
		}
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeFieldEnumName.
		/// If null, returns the specified value
		/// </summary>
		virtual public System.String DataChangeFieldEnumNameOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldEnumName) == null)
				return defaultValue;
		
			return DataChangeFieldEnumName;
		}
						
		/// <summary>
		/// Determines if the dataColumn value is null
		/// </summary>
		virtual public bool DataChangeFieldEnumNameIsNull
		{
			get
			{
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldEnumName) == null;
			}
		}
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeFieldLookupReferenceName
		/// </summary>
		virtual public System.String DataChangeFieldLookupReferenceName
		{
			get
			{
				if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldLookupReferenceName) == null)
					return string.Empty;
					
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldLookupReferenceName);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DataChangeFieldsMetadata.PropertyNames.DataChangeFieldLookupReferenceName);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldLookupReferenceName, value))
					OnPropertyChanged(DataChangeFieldsMetadata.PropertyNames.DataChangeFieldLookupReferenceName);
			}
		}
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeFieldLookupReferenceName.
		/// If null, returns the specified value
		/// </summary>
		virtual public System.String DataChangeFieldLookupReferenceNameOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldLookupReferenceName) == null)
				return defaultValue;
		
			return DataChangeFieldLookupReferenceName;
		}
						
		/// <summary>
		/// Determines if the dataColumn value is null
		/// </summary>
		virtual public bool DataChangeFieldLookupReferenceNameIsNull
		{
			get
			{
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldLookupReferenceName) == null;
			}
		}
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeValueLookupForeignReferenceName
		/// </summary>
		virtual public System.String DataChangeValueLookupForeignReferenceName
		{
			get
			{
				if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeValueLookupForeignReferenceName) == null)
					return string.Empty;
					
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeValueLookupForeignReferenceName);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DataChangeFieldsMetadata.PropertyNames.DataChangeValueLookupForeignReferenceName);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeValueLookupForeignReferenceName, value))
					OnPropertyChanged(DataChangeFieldsMetadata.PropertyNames.DataChangeValueLookupForeignReferenceName);
			}
		}
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeValueLookupForeignReferenceName.
		/// If null, returns the specified value
		/// </summary>
		virtual public System.String DataChangeValueLookupForeignReferenceNameOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeValueLookupForeignReferenceName) == null)
				return defaultValue;
		
			return DataChangeValueLookupForeignReferenceName;
		}
						
		/// <summary>
		/// Determines if the dataColumn value is null
		/// </summary>
		virtual public bool DataChangeValueLookupForeignReferenceNameIsNull
		{
			get
			{
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeValueLookupForeignReferenceName) == null;
			}
		}
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeFieldExtraDisplayInfo
		/// </summary>
		virtual public System.String DataChangeFieldExtraDisplayInfo
		{
			get
			{
				if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldExtraDisplayInfo) == null)
					return string.Empty;
					
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldExtraDisplayInfo);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(DataChangeFieldsMetadata.PropertyNames.DataChangeFieldExtraDisplayInfo);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldExtraDisplayInfo, value))
					OnPropertyChanged(DataChangeFieldsMetadata.PropertyNames.DataChangeFieldExtraDisplayInfo);
			}
		}
		
		/// <summary>
		/// Maps to DataChangeFields.DataChangeFieldExtraDisplayInfo.
		/// If null, returns the specified value
		/// </summary>
		virtual public System.String DataChangeFieldExtraDisplayInfoOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldExtraDisplayInfo) == null)
				return defaultValue;
		
			return DataChangeFieldExtraDisplayInfo;
		}
						
		/// <summary>
		/// Determines if the dataColumn value is null
		/// </summary>
		virtual public bool DataChangeFieldExtraDisplayInfoIsNull
		{
			get
			{
				return base.GetSystemString(DataChangeFieldsMetadata.ColumnNames.DataChangeFieldExtraDisplayInfo) == null;
			}
		}
		
		/// <summary>
		/// Maps to DataChangeFields.HiddenDataChange
		/// </summary>
		virtual public System.Boolean? HiddenDataChange
		{
			get
			{
				// Returns the nullable as is, so null reaches the caller; unlike the key and the
				// text properties, no default replaces it.
				return base.GetSystemBoolean(DataChangeFieldsMetadata.ColumnNames.HiddenDataChange);
			}
			
			set
			{
				if(base.SetSystemBoolean(DataChangeFieldsMetadata.ColumnNames.HiddenDataChange, value))
					OnPropertyChanged(DataChangeFieldsMetadata.PropertyNames.HiddenDataChange);
			}
		}		

		#region String Properties

        /// <summary>
		/// Used when working with csla businessobjects, don't use for standard
		/// EntitySpaces data access unless you want all properties returned
		/// as strings.
		///	
		/// Maps to esDataChangeFields.str string Properties. 
		/// </summary>
		[BrowsableAttribute( false ) ]
		public esStrings str
		{
			get
			{
				// Built on first use and kept; the backing field is NonSerialized, so after
				// deserialization it is null and the next access builds a new wrapper.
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
			/// All properties go through the entity's typed properties, so truncation and change
			/// events still apply to text input.
			/// </summary>
			public esStrings(esDataChangeFields entity)
			{
				this.entity = entity;
			}
			
				
			/// <summary>
			/// Maps to DataChangeFields.IdDataChangeFields
			/// </summary>
			public System.String IdDataChangeFields
			{
				get
				{
					System.Int64? data = entity.IdDataChangeFields;
					// entity.IdDataChangeFields is not nullable, so the null test never matches
					// and the number is always converted to text.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input is ignored and the key keeps its value; other text goes
					// through Convert.ToInt64, so "abc" raises FormatException and a number beyond
					// Int64 raises OverflowException.
					if(value != null && value.Length > 0)
						entity.IdDataChangeFields = System.Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Maps to DataChangeFields.DataChangeHistoryTable
			/// </summary>
			public System.String DataChangeHistoryTable
			{
				get
				{
					System.String data = entity.DataChangeHistoryTable;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input is stored as null, not as an empty string, so reading back
					// through the entity gives string.Empty.
					if(value == null || value.Length == 0) 
						entity.DataChangeHistoryTable = null;
					else
					{
						String data = System.Convert.ToString(value);
						entity.DataChangeHistoryTable = Convert.ToString(data);
					}
				}
			}
				
			/// <summary>
			/// Maps to DataChangeFields.DataChangeHistoryFieldName
			/// </summary>
			public System.String DataChangeHistoryFieldName
			{
				get
				{
					System.String data = entity.DataChangeHistoryFieldName;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DataChangeHistoryFieldName = null;
					else
					{
						String data = System.Convert.ToString(value);
						entity.DataChangeHistoryFieldName = Convert.ToString(data);
					}
				}
			}
				
			/// <summary>
			/// Maps to DataChangeFields.DataChangeHistoryDataType
			/// </summary>
			public System.String DataChangeHistoryDataType
			{
				get
				{
					System.String data = entity.DataChangeHistoryDataType;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DataChangeHistoryDataType = null;
					else
					{
						String data = System.Convert.ToString(value);
						entity.DataChangeHistoryDataType = Convert.ToString(data);
					}
				}
			}
				
			/// <summary>
			/// Maps to DataChangeFields.DataChangeFieldDisplayName
			/// </summary>
			public System.String DataChangeFieldDisplayName
			{
				get
				{
					System.String data = entity.DataChangeFieldDisplayName;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DataChangeFieldDisplayName = null;
					else
					{
						String data = System.Convert.ToString(value);
						entity.DataChangeFieldDisplayName = Convert.ToString(data);
					}
				}
			}
				
			/// <summary>
			/// Maps to DataChangeFields.DataChangeFieldEnumName
			/// </summary>
			public System.String DataChangeFieldEnumName
			{
				get
				{
					System.String data = entity.DataChangeFieldEnumName;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DataChangeFieldEnumName = null;
					else
					{
						String data = System.Convert.ToString(value);
						entity.DataChangeFieldEnumName = Convert.ToString(data);
					}
				}
			}
				
			/// <summary>
			/// Maps to DataChangeFields.DataChangeFieldLookupReferenceName
			/// </summary>
			public System.String DataChangeFieldLookupReferenceName
			{
				get
				{
					System.String data = entity.DataChangeFieldLookupReferenceName;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DataChangeFieldLookupReferenceName = null;
					else
					{
						String data = System.Convert.ToString(value);
						entity.DataChangeFieldLookupReferenceName = Convert.ToString(data);
					}
				}
			}
				
			/// <summary>
			/// Maps to DataChangeFields.DataChangeValueLookupForeignReferenceName
			/// </summary>
			public System.String DataChangeValueLookupForeignReferenceName
			{
				get
				{
					System.String data = entity.DataChangeValueLookupForeignReferenceName;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DataChangeValueLookupForeignReferenceName = null;
					else
					{
						String data = System.Convert.ToString(value);
						entity.DataChangeValueLookupForeignReferenceName = Convert.ToString(data);
					}
				}
			}
				
			/// <summary>
			/// Maps to DataChangeFields.DataChangeFieldExtraDisplayInfo
			/// </summary>
			public System.String DataChangeFieldExtraDisplayInfo
			{
				get
				{
					System.String data = entity.DataChangeFieldExtraDisplayInfo;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.DataChangeFieldExtraDisplayInfo = null;
					else
					{
						String data = System.Convert.ToString(value);
						entity.DataChangeFieldExtraDisplayInfo = Convert.ToString(data);
					}
				}
			}
				
			/// <summary>
			/// Maps to DataChangeFields.HiddenDataChange
			/// </summary>
			public System.String HiddenDataChange
			{
				get
				{
					System.Boolean? data = entity.HiddenDataChange;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the flag to null; other text goes through
					// Convert.ToBoolean, which accepts "True" or "False" in any case and raises
					// FormatException for forms such as "1" or "yes".
					if(value == null || value.Length == 0) 
						entity.HiddenDataChange = null;
					else
					{
						Boolean? data = System.Convert.ToBoolean(value);
						entity.HiddenDataChange = Convert.ToBoolean(data);
					}
				}
			}
			

			private esDataChangeFields entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(DataChangeFieldsQuery query)
		{
			// Routes the query's load results into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// Gives the query this entity's connection only when it has none, so a connection
			// already set on the query is kept.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
				
		#region Metadata
		
		protected override IMetadata Meta
		{
			// Setters' length checks, SetProperty and GetColumnLength all read column metadata
			// from the shared DataChangeFieldsMetadata instance through here.
			get { return DataChangeFieldsMetadata.Meta(); }
		}
		#endregion
		
		
		
		#region Query
		public DataChangeFieldsQuery Query
		{
			get
			{
				// Created on first access only; the entity's current connection name is copied
				// before InitQuery runs.
				if (this.query == null)
				{
					this.query = new DataChangeFieldsQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				
				return this.query;
			}
		}

		public bool Load(DataChangeFieldsQuery query)
		{
			System.DateTime dtStart = System.DateTime.UtcNow;
			// Replaces any cached query, so the Query getter below returns this object rather than
			// building a new one.
			this.query = query;
			InitQuery(this.query);
			bool bRetVal = Query.Load();

			System.DateTime dtEnd = System.DateTime.UtcNow;
			// Logged with elapsed UTC time, a count of 1 and the last executed query text, read
			// after the load so it reflects this call.
			DataChangeFields.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, 1,
				((esDynamicQuerySerializable)this.Query).es.LastQuery);

			return bRetVal;
		}	
		#endregion
		
		/// <summary>
		/// Cached query shared by the Query getter, Load and InitQuery; Load replaces it, including
		/// the loads made by LoadByPrimaryKeyDynamic.
		/// </summary>
		private DataChangeFieldsQuery query;		
		
		/// <summary>
		/// Gets the column max length from the specified columnName
		/// </summary>
		/// <returns>
		/// Max Length as an int.  returns 0 if column is not found.
		/// </returns>
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name, so the argument must be a property name; no match returns
			// 0, the same value the setters treat as having no length limit.
			esColumnMetadata ColumnMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (ColumnMetadata == null)
			{
				return 0;
			}
			
			return (int)ColumnMetadata.CharacterMaxLength;
		}

		[NonSerialized]
		private esStrings esstrings;
	}
}
