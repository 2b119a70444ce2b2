/*
 * Maps one row of the WarehouseZone table to a typed entity built on the EntitySpaces esEntity
 * base. Each typed property reads and writes its column through the base GetSystem and SetSystem
 * helpers and raises a change notification only when the base reports a change. Text columns are
 * cut to their metadata length, and the created date is clamped to the SQL Server datetime range.
 * The nested esStrings view converts each column to and from text; SetProperty sends string or
 * null input through that view and other values through the typed properties. A row is loaded by
 * primary key either as dynamic SQL through a WarehouseZoneQuery or as a stored procedure, and the
 * connection name comes from the database group, set in the constructor and again by
 * ForceDataBaseGroup.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

using BusinessObjects;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'WarehouseZone' table
	/// </summary>

	[Serializable]
	public abstract class esWarehouseZone : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName and to the dynamic primary-key query. It stays
		/// zero until ForceDataBaseGroup sets it, and the WarehouseZone collection calls that
		/// method on every loaded entity when its own group is above zero.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Text view built lazily by str. It is not serialized, so after deserialization it is null
		/// and str rebuilds it on first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		public esWarehouseZone()
		{
			// At construction forceDatabaseGroup still holds its default of zero, so the
			// connection name is chosen for group zero until ForceDataBaseGroup is called.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseZone", "Constructor");
		}

		/// <summary>
		/// Stores the group and recomputes the connection name. Call it before loading, because the
		/// dynamic primary-key load reads the group when it builds its query, and a Query that
		/// already exists keeps the name it copied when it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "WarehouseZone", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// Passes the base column value and the column name to GlobalMetadata.GetColumnCheck
			// and returns whatever that check returns.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads an entity from the database through it's Primary Key
		/// </summary>
		/// <param name="idWarehouseZone"></param>
		/// <returns>True if entity was found by Primary Key. False if not found.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idWarehouseZone)
		{
			// Picks the load path from the connection's configured access type; the overload below
			// lets the caller choose the path instead.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idWarehouseZone);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idWarehouseZone);
		}

		/// <summary>
		/// Loads an entity from the database through it's Primary Key
		/// </summary>
		/// <param name="sqlAccessType">An enum designating the access method to use, SqlClient or Dynamic SQL</param>
		/// <param name="idWarehouseZone"></param>
		/// <returns>True if entity was found by Primary Key. False if not found.</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idWarehouseZone)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idWarehouseZone);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idWarehouseZone);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idWarehouseZone)
		{
			WarehouseZoneQuery query = new WarehouseZoneQuery();
			// Builds a fresh query rather than reusing Query, then gives it the same database
			// group and selects the read-write database on it.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copying the query's connection name onto the entity makes the entity and the query
			// agree on the connection before Load wires the query to this entity.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdWarehouseZone == idWarehouseZone);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWarehouseZone)
		{
			esParameters parms = new esParameters();
			// The procedure named by es.spLoadByPrimaryKey receives the key under this parameter
			// name.
			parms.Add("IdWarehouseZone", idWarehouseZone);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region IDictionary Members

		/// <summary>
		/// Sets the properties of this entity from the IDictionary passed into this method.
		/// </summary>
		/// <param name="values">A Dictionary of property names and values</param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key is cast to string, so a non-string key throws InvalidCastException. Values
			// go through SetProperty one at a time, so an unknown name throws partway through and
			// leaves the earlier keys already applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		#endregion
		
		#region IBusinessEntity Members

		/// <summary>
		/// Sets a column and value in this entity
		/// </summary>
		/// <param name="name">Name of the Column or <see cref="esColumnMetadata.PropertyName">esColumnMetadata.PropertyName</see></param>
		/// <param name="value">The value to set the column to</param>
		public override void SetProperty(string name, object value)
		{
			// Looks up the mapped property first. A name that is not a mapped property but is
			// still a column in the row falls to SetColumn below, and any other name throws.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			if (col != null)
			{
				// Null and strings go through the esStrings converters. For example, "42" for
				// IdClient becomes 42 and null clears it, while null or an empty string for a
				// non-nullable column such as IdWarehouseZone leaves the value unchanged. A
				// non-numeric string makes the Convert call throw.
				if (value == null || value is System.String)
				{
					// Use the string conversion properties
					switch (name)
					{
						case "IdWarehouseZone": this.str.IdWarehouseZone = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "IdWarehouse": this.str.IdWarehouse = (string)value; break;
						case "WarehouseZoneStatus": this.str.WarehouseZoneStatus = (string)value; break;
						case "WarehouseZoneCreatedIdUser": this.str.WarehouseZoneCreatedIdUser = (string)value; break;
						case "WarehouseZoneCreatedDate": this.str.WarehouseZoneCreatedDate = (string)value; break;
						case "WarehouseZoneTitle": this.str.WarehouseZoneTitle = (string)value; break;
						case "WarehouseZoneMemo": this.str.WarehouseZoneMemo = (string)value; break;
						case "WarehouseZoneAisleList": this.str.WarehouseZoneAisleList = (string)value; break;
						case "WarehouseZoneMaxHeight": this.str.WarehouseZoneMaxHeight = (string)value; break;
						case "WarehouseZoneMaxPosition": this.str.WarehouseZoneMaxPosition = (string)value; break;
						case "WarehouseZoneDefaultIdWarehouseBinType": this.str.WarehouseZoneDefaultIdWarehouseBinType = (string)value; break;
						default:
							break;
					}
				}
				else
				{
					// Use the strong typed property
					switch (name)
					{					
						// Values that are not strings reach these cases. Each case assigns only
						// when the runtime type matches exactly, so an Int32 passed for IdClient
						// is not assigned, yet the change notification is still raised. The three
						// text columns have no case here, so a non-string value for them falls to
						// default and is ignored.
						case "IdWarehouseZone":				
							if (value == null || value is System.Int64)
								this.IdWarehouseZone = (System.Int64)value;							
							OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.IdWarehouseZone);
							break;					
						case "IdClient":				
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;							
							OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.IdClient);
							break;					
						case "IdWarehouse":				
							if (value == null || value is System.Int64)
								this.IdWarehouse = (System.Int64?)value;							
							OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.IdWarehouse);
							break;					
						case "WarehouseZoneStatus":				
							if (value == null || value is System.Int32)
								this.WarehouseZoneStatus = (System.Int32)value;							
							OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneStatus);
							break;					
						case "WarehouseZoneCreatedIdUser":				
							if (value == null || value is System.Int64)
								this.WarehouseZoneCreatedIdUser = (System.Int64?)value;							
							OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneCreatedIdUser);
							break;					
						case "WarehouseZoneCreatedDate":				
							// The DateTime goes through the property setter, so it is clamped to
							// the SQL Server minimum exactly as a direct assignment would be.
							if (value == null || value is System.DateTime)
								this.WarehouseZoneCreatedDate = (System.DateTime)value;							
							OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneCreatedDate);
							break;					
						case "WarehouseZoneMaxHeight":				
							if (value == null || value is System.Int32)
								this.WarehouseZoneMaxHeight = (System.Int32?)value;							
							OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneMaxHeight);
							break;					
						case "WarehouseZoneMaxPosition":				
							if (value == null || value is System.Int32)
								this.WarehouseZoneMaxPosition = (System.Int32?)value;							
							OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneMaxPosition);
							break;					
						case "WarehouseZoneDefaultIdWarehouseBinType":				
							if (value == null || value is System.Int64)
								this.WarehouseZoneDefaultIdWarehouseBinType = (System.Int64?)value;							
							OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneDefaultIdWarehouseBinType);
							break;					
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Writes the raw value without the type conversion or text truncation done in the
				// branches above.
				this.SetColumn(name, value);
			}
			else
			{
				// Thrown when the name is neither a mapped property nor a column in the row, such
				// as a misspelled key passed to SetProperties.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion
		
		/// <summary>
		/// Maps to WarehouseZone.IdWarehouseZone
		/// </summary>
		virtual public System.Int64 IdWarehouseZone
		{
			get
			{
				// GetSystemInt64 returns a nullable value, so .Value throws
				// InvalidOperationException when the column holds null.
				return base.GetSystemInt64(WarehouseZoneMetadata.ColumnNames.IdWarehouseZone).Value; 
			}
			
			set
			{
				// The notification fires only when SetSystemInt64 returns true. Every typed setter
				// below follows the same pattern.
				if(base.SetSystemInt64(WarehouseZoneMetadata.ColumnNames.IdWarehouseZone, value))
					this.OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.IdWarehouseZone);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseZone.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(WarehouseZoneMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseZoneMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.IdClient);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseZone.IdWarehouse
		/// </summary>
		virtual public System.Int64? IdWarehouse
		{
			get
			{
				return base.GetSystemInt64(WarehouseZoneMetadata.ColumnNames.IdWarehouse);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseZoneMetadata.ColumnNames.IdWarehouse, value))
					this.OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.IdWarehouse);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseZone.WarehouseZoneStatus
		/// </summary>
		virtual public System.Int32 WarehouseZoneStatus
		{
			get
			{
				// As with IdWarehouseZone, this non-nullable read throws if the stored value is
				// null.
				return base.GetSystemInt32(WarehouseZoneMetadata.ColumnNames.WarehouseZoneStatus).Value; 
			}
			
			set
			{
				if(base.SetSystemInt32(WarehouseZoneMetadata.ColumnNames.WarehouseZoneStatus, value))
					this.OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneStatus);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseZone.WarehouseZoneCreatedIdUser
		/// </summary>
		virtual public System.Int64? WarehouseZoneCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedIdUser, value))
					this.OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneCreatedIdUser);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseZone.WarehouseZoneCreatedDate
		/// </summary>
		virtual public System.DateTime WarehouseZoneCreatedDate
		{
			get
			{
				// The value is read through .Value, so a null date throws. The SQL Server minimum
				// is mapped back to DateTime.MinValue, so callers get back the value the setter
				// clamped.
				System.DateTime data = base.GetSystemDateTime(WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedDate).Value; 
				
				if (data == SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;
				
				return data;	
			}
			
			set
			{
				
				System.DateTime orig = value;
				System.DateTime adjusted = SqlDateTime.MinValue.Value;
				// Any value earlier than the SQL Server datetime minimum, such as
				// DateTime.MinValue, is raised to that minimum before storing. The getter turns it
				// back, so DateTime.MinValue round-trips.
				if( orig < adjusted)
				{
					orig = SqlDateTime.MinValue.Value;
					value = orig;
				}
				
				
				if(base.SetSystemDateTime(WarehouseZoneMetadata.ColumnNames.WarehouseZoneCreatedDate, value))
					this.OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneCreatedDate);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseZone.WarehouseZoneTitle
		/// </summary>
		virtual public System.String WarehouseZoneTitle
		{
			get
			{
				// A null column reads as string.Empty, so callers cannot tell null from empty
				// through this property.
				if (base.GetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneTitle) == null)
					return string.Empty;
					
				return base.GetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneTitle); 
			}
			
			set
			{
				// Truncation uses the metadata CharacterMaxLength. With a limit of 50, a
				// 60-character value keeps its first 50 characters. A limit of zero or less
				// disables the cut, and a missing metadata entry skips it entirely.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(WarehouseZoneMetadata.PropertyNames.WarehouseZoneTitle);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneTitle, value))
					this.OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneTitle);
			}
		}		
		
		/// <summary> 
		/// Returns WarehouseZoneMemo, or the given default value when the column is null.
		/// </summary>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		public virtual System.String WarehouseZoneMemoOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw column rather than WarehouseZoneMemo, because that property turns
			// null into string.Empty and could never report null.
			if(base.GetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMemo) == null)
				return defaultValue;
				
			return WarehouseZoneMemo;
		}
		
		public virtual System.Boolean WarehouseZoneMemoIsNull
		{
			get
			{
				return base.GetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMemo) == null;
			}
		}
		
		/// <summary>
		/// Maps to WarehouseZone.WarehouseZoneMemo
		/// </summary>
		virtual public System.String WarehouseZoneMemo
		{
			get
			{
				if (base.GetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMemo) == null)
					return string.Empty;
					
				return base.GetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMemo); 
			}
			
			set
			{
				// Same truncation as WarehouseZoneTitle: a value longer than a positive
				// CharacterMaxLength is cut without raising an error.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(WarehouseZoneMetadata.PropertyNames.WarehouseZoneMemo);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMemo, value))
					this.OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneMemo);
			}
		}		
		
		/// <summary> 
		/// Returns WarehouseZoneAisleList, or the given default value when the column is null.
		/// </summary>
		/// <param name="defaultValue"></param>
		/// <returns></returns>
		public virtual System.String WarehouseZoneAisleListOrDefaultValue(System.String defaultValue)
		{
			// Same raw null check as WarehouseZoneMemoOrDefaultValue; the property itself never
			// returns null.
			if(base.GetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneAisleList) == null)
				return defaultValue;
				
			return WarehouseZoneAisleList;
		}
		
		public virtual System.Boolean WarehouseZoneAisleListIsNull
		{
			get
			{
				return base.GetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneAisleList) == null;
			}
		}
		
		/// <summary>
		/// Maps to WarehouseZone.WarehouseZoneAisleList
		/// </summary>
		virtual public System.String WarehouseZoneAisleList
		{
			get
			{
				if (base.GetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneAisleList) == null)
					return string.Empty;
					
				return base.GetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneAisleList); 
			}
			
			set
			{
				// Truncated to the metadata length as for the other text columns, so a long list
				// is stored cut off at the limit without warning.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(WarehouseZoneMetadata.PropertyNames.WarehouseZoneAisleList);
				if (colmeta != null)
				{
					int maxLength = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(WarehouseZoneMetadata.ColumnNames.WarehouseZoneAisleList, value))
					this.OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneAisleList);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseZone.WarehouseZoneMaxHeight
		/// </summary>
		virtual public System.Int32? WarehouseZoneMaxHeight
		{
			get
			{
				// Nullable, so a null column comes back as null instead of throwing as the
				// non-nullable reads do.
				return base.GetSystemInt32(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxHeight);
			}
			
			set
			{
				if(base.SetSystemInt32(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxHeight, value))
					this.OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneMaxHeight);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseZone.WarehouseZoneMaxPosition
		/// </summary>
		virtual public System.Int32? WarehouseZoneMaxPosition
		{
			get
			{
				return base.GetSystemInt32(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxPosition);
			}
			
			set
			{
				if(base.SetSystemInt32(WarehouseZoneMetadata.ColumnNames.WarehouseZoneMaxPosition, value))
					this.OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneMaxPosition);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseZone.WarehouseZoneDefaultIdWarehouseBinType
		/// </summary>
		virtual public System.Int64? WarehouseZoneDefaultIdWarehouseBinType
		{
			get
			{
				return base.GetSystemInt64(WarehouseZoneMetadata.ColumnNames.WarehouseZoneDefaultIdWarehouseBinType);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseZoneMetadata.ColumnNames.WarehouseZoneDefaultIdWarehouseBinType, value))
					this.OnPropertyChanged(WarehouseZoneMetadata.PropertyNames.WarehouseZoneDefaultIdWarehouseBinType);
			}
		}		
		
		/// <summary>
		/// Hidden from designers. The view is created once per entity, then reused, and holds a
		/// reference back to this entity.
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
		
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// The view keeps no values of its own; every getter and setter reads or writes the
			/// owning entity's typed properties.
			/// </summary>
			public esStrings(esWarehouseZone entity)
			{
				this.entity = entity;
			}
			
			public System.String IdWarehouseZone
			{
				get
				{
					// Wrapping the non-nullable value in a nullable makes the null test always
					// false. A null column therefore throws inside the entity property instead of
					// producing an empty string.
					System.Int64? data = entity.IdWarehouseZone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty input is ignored rather than clearing the key, because the
					// property cannot hold null. Convert.ToInt64 throws FormatException for
					// non-digit text and OverflowException beyond the Int64 range.
					if(value != null && value.Length > 0)
						entity.IdWarehouseZone = Convert.ToInt64(value);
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
					// Unlike the key, this nullable column is cleared to null by null or empty
					// input.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String IdWarehouse
			{
				get
				{
					System.Int64? data = entity.IdWarehouse;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdWarehouse = null;
					else
						entity.IdWarehouse = Convert.ToInt64(value);
				}
			}
				
			public System.String WarehouseZoneStatus
			{
				get
				{
					System.Int32? data = entity.WarehouseZoneStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.WarehouseZoneStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String WarehouseZoneCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.WarehouseZoneCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WarehouseZoneCreatedIdUser = null;
					else
						entity.WarehouseZoneCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String WarehouseZoneCreatedDate
			{
				get
				{
					System.DateTime? data = entity.WarehouseZoneCreatedDate;
					// Formatting uses the current culture's default DateTime pattern, and
					// Convert.ToDateTime in the setter parses with the current culture, so the
					// text round-trips only under the same culture.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.WarehouseZoneCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String WarehouseZoneTitle
			{
				get
				{
					System.String data = entity.WarehouseZoneTitle;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text becomes null, but the entity getter turns null back into
					// string.Empty, so the getter above never receives null from the entity.
					if(value == null || value.Length == 0)
						entity.WarehouseZoneTitle = null;
					else
						entity.WarehouseZoneTitle = Convert.ToString(value);
				}
			}
				
			public System.String WarehouseZoneMemo
			{
				get
				{
					System.String data = entity.WarehouseZoneMemo;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WarehouseZoneMemo = null;
					else
						entity.WarehouseZoneMemo = Convert.ToString(value);
				}
			}
				
			public System.String WarehouseZoneAisleList
			{
				get
				{
					System.String data = entity.WarehouseZoneAisleList;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WarehouseZoneAisleList = null;
					else
						entity.WarehouseZoneAisleList = Convert.ToString(value);
				}
			}
				
			public System.String WarehouseZoneMaxHeight
			{
				get
				{
					System.Int32? data = entity.WarehouseZoneMaxHeight;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToInt32 throws OverflowException for values outside the Int32 range.
					if(value == null || value.Length == 0)
						entity.WarehouseZoneMaxHeight = null;
					else
						entity.WarehouseZoneMaxHeight = Convert.ToInt32(value);
				}
			}
				
			public System.String WarehouseZoneMaxPosition
			{
				get
				{
					System.Int32? data = entity.WarehouseZoneMaxPosition;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WarehouseZoneMaxPosition = null;
					else
						entity.WarehouseZoneMaxPosition = Convert.ToInt32(value);
				}
			}
				
			public System.String WarehouseZoneDefaultIdWarehouseBinType
			{
				get
				{
					System.Int64? data = entity.WarehouseZoneDefaultIdWarehouseBinType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.WarehouseZoneDefaultIdWarehouseBinType = null;
					else
						entity.WarehouseZoneDefaultIdWarehouseBinType = Convert.ToInt64(value);
				}
			}
			

			/// <summary>
			/// Set once in the constructor; the view never replaces its entity.
			/// </summary>
			private esWarehouseZone entity;
		}
		
		#region IEntityMetadataProvider Implementation
		
		protected override IMetadata Meta
		{
			// Returns the WarehouseZone metadata used by SetProperty, by the text setters' length
			// checks and by GetColumnLength.
			get { return WarehouseZoneMetadata.Meta(); }
		}
		
		#endregion


		private WarehouseZoneQuery query;
		public WarehouseZoneQuery Query
		{
			get
			{
				// Built on first use with the entity's current connection name. Later changes made
				// by ForceDataBaseGroup do not reach a query that already exists.
				if(this.query == null)
				{
					this.query = new WarehouseZoneQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		public bool Load(WarehouseZoneQuery query)
		{
			// Start and end times are taken in UTC and passed to LogDatabasePerformance with a row
			// count of 1 and the last SQL text.
			DateTime start = DateTime.UtcNow;
			
			// Replaces the stored query with the one given, so Query returns it from now on
			// instead of building its own.
			this.query = query;
			InitQuery(this.query);
			// this.Query returns the query just stored, since the field is no longer null.
			bool success = this.Query.Load();

			DateTime end = DateTime.UtcNow;
			WarehouseZone.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);		
			
			return success;
		}

		protected void InitQuery(WarehouseZoneQuery query)
		{
			// Hooks the query's load callback to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection already on the query is kept; only a query without one takes the
			// entity's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#region GetColumnLength - returns max # chars a column accepts
		
		public int GetColumnLength(string columnName)
		{		
			esColumnMetadata column = Meta.Columns.FindByPropertyName(columnName);
			if(column != null)
            {
                // Returns the raw CharacterMaxLength cast to int. The lookup is by property name,
                // and the setters above treat a value of zero or less as no limit.
                return (int)column.CharacterMaxLength;
            }
			
			// Zero is also returned when the property name is not found, so callers cannot tell an
			// unknown name from a column without a length.
			return 0;
		}
		
		#endregion
	}
}
