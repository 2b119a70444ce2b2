using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'RouteTable' table
	/// </summary>

	[Serializable]
	public abstract class esRouteTable : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so the group passed here is 0;
		/// ForceDataBaseGroup resolves the name again with the new group.
		/// </summary>
		public esRouteTable()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "Constructor");
		}

		/// <summary>
		/// Database-group number passed to GetSqlConnName and copied onto the query by
		/// LoadByPrimaryKeyDynamic; it stays 0 unless ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Call this before loading: the new connection name and the stored group only affect loads
		/// that come after it, and a Query property that was already created keeps its old
		/// connection name.
		/// </summary>
		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RouteTable", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Reads the raw column value through the base entity and returns whatever
		/// GlobalMetadata.GetColumnCheck makes of that value and the column name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// The path follows the connection's configured access type; any value other than
		/// DynamicSQL takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idRouteTable)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			    return LoadByPrimaryKeyDynamic(idRouteTable); 
			else
			    return LoadByPrimaryKeyStoredProcedure(idRouteTable); 
		}
		
		/// <summary>
		/// Same dispatch as above, but the caller's access type replaces the connection setting for
		/// this one call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idRouteTable)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRouteTable);
			else
				return LoadByPrimaryKeyStoredProcedure(idRouteTable);
		}

		/// <summary>
		/// Builds a query that carries this entity's forced group and then copies the query's
		/// resolved connection name back onto the entity, so both use the same name. The group and
		/// ReadWriteDb are applied before the name is read, so moving the copy earlier would pick
		/// up a name that did not take them into account.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idRouteTable)
		{
			RouteTableQuery query = new RouteTableQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdRouteTable == idRouteTable);
			
			// Goes through Load(RouteTableQuery), so the query becomes the cached Query and the
			// load is timed and logged.
			return Load(query);
		}
		
		/// <summary>
		/// Sends the key as the single parameter IdRouteTable to the procedure named by
		/// es.spLoadByPrimaryKey. The base Load is used directly, so no performance log entry is
		/// written on this path.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idRouteTable)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdRouteTable",idRouteTable);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Sets the values in this Entity from the IDictionary passed in.
		/// </summary>
		/// <param name="values">An IDictionary of values, such as from Hashtable. </param>
		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string by the foreach, so a key of any other type throws
			// InvalidCastException. Pairs are applied one at a time, so an unknown name throws
			// after the earlier pairs have already been set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets the property in the entity allowing
		/// "columnName" constants from the object model
		/// </summary>
		/// <param name="name">The name of the column.</param>
		/// <param name="value">The value to assign.</param>
		public override void SetProperty(string name, object value)
		{
			// There are three outcomes: a name in the metadata is converted and assigned, a name
			// the entity only holds as a column is written raw, and any other name throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values are routed through the esStrings wrappers, which parse
				// text. For example, "42" sent for IdClient becomes 42L, and null or "" clears a
				// nullable column such as IdClient. For a non-nullable column such as
				// RouteTableStatus, the wrapper ignores null or "", so the value is left as it
				// was.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdRouteTable": this.str.IdRouteTable = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "RouteTableStatus": this.str.RouteTableStatus = (string)value; break;
						case "RouteTablePriority": this.str.RouteTablePriority = (string)value; break;
						case "RouteTableType": this.str.RouteTableType = (string)value; break;
						case "FromIdZone": this.str.FromIdZone = (string)value; break;
						case "ToIdZone": this.str.ToIdZone = (string)value; break;
						case "RouteCreatedDate": this.str.RouteCreatedDate = (string)value; break;
						case "RouteCreatedIdUser": this.str.RouteCreatedIdUser = (string)value; break;
						case "RouteTableIsDefault": this.str.RouteTableIsDefault = (string)value; break;
						case "RouteTableName": this.str.RouteTableName = (string)value; break;
						case "RouteTableDisplayType": this.str.RouteTableDisplayType = (string)value; break;
						case "RouteTableLimitedServiceLevel": this.str.RouteTableLimitedServiceLevel = (string)value; break;
					}
				}
				else
				{
					// Typed values must match the exact boxed type: a boxed Int32 sent for
					// IdClient is not an Int64, so it is skipped. Null never reaches this switch
					// because the branch above takes it. RouteTableName and
					// RouteTableLimitedServiceLevel have no case here, so a non-string value for
					// them is ignored.
					switch (name)
					{
						case "IdRouteTable":
							if (value == null || value is System.Int64)
								this.IdRouteTable = (System.Int64)value;
							// This is raised even when the type check skipped the assignment, and
							// in addition to the event the setter raises, so a changed value
							// notifies twice.
							this.OnPropertyChanged("IdRouteTable");
							break;

						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							this.OnPropertyChanged("IdClient");
							break;

						case "RouteTableStatus":
							if (value == null || value is System.Int32)
								this.RouteTableStatus = (System.Int32)value;
							this.OnPropertyChanged("RouteTableStatus");
							break;

						case "RouteTablePriority":
							if (value == null || value is System.Int32)
								this.RouteTablePriority = (System.Int32)value;
							this.OnPropertyChanged("RouteTablePriority");
							break;

						case "RouteTableType":
							if (value == null || value is System.Int32)
								this.RouteTableType = (System.Int32)value;
							this.OnPropertyChanged("RouteTableType");
							break;

						case "FromIdZone":
							if (value == null || value is System.Int64)
								this.FromIdZone = (System.Int64?)value;
							this.OnPropertyChanged("FromIdZone");
							break;

						case "ToIdZone":
							if (value == null || value is System.Int64)
								this.ToIdZone = (System.Int64?)value;
							this.OnPropertyChanged("ToIdZone");
							break;

						case "RouteCreatedDate":
							if (value == null || value is System.DateTime)
								this.RouteCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("RouteCreatedDate");
							break;

						case "RouteCreatedIdUser":
							if (value == null || value is System.Int64)
								this.RouteCreatedIdUser = (System.Int64?)value;
							this.OnPropertyChanged("RouteCreatedIdUser");
							break;

						case "RouteTableIsDefault":
							if (value == null || value is System.Boolean)
								this.RouteTableIsDefault = (System.Boolean)value;
							this.OnPropertyChanged("RouteTableIsDefault");
							break;

						case "RouteTableDisplayType":
							if (value == null || value is System.Int32)
								this.RouteTableDisplayType = (System.Int32?)value;
							this.OnPropertyChanged("RouteTableDisplayType");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Columns that the entity holds but the metadata does not map are written as they
				// are, with no type check or conversion.
				this.SetColumn(name, value);
			}
			else
			{
				// Thrown for a name that is neither a mapped property nor a column the entity
				// holds.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// The 'IdRouteTable' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' primary key field.<br/>
		/// Type: bigint<br/>
		/// Parameter: @IdRouteTable
		/// </remarks>
		public virtual System.Int64 IdRouteTable
		{
			get
			{
				// Nullable.Value throws InvalidOperationException when the column is NULL, for
				// example on a new entity where the key was never set.
				return base.GetSystemInt64(RouteTableMetadata.ColumnNames.IdRouteTable).Value;
			}

			set
			{
				// The change event fires only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(RouteTableMetadata.ColumnNames.IdRouteTable, value))
					this.OnPropertyChanged("IdRouteTable");
			}
		}

		/// <summary>
		/// The 'IdClient' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: bigint<br/>
		/// Parameter: @IdClient
		/// </remarks>
		public virtual System.Int64? IdClient
		{
			get
			{
				// Unlike the non-nullable properties, this returns null for a NULL column instead
				// of throwing.
				return base.GetSystemInt64(RouteTableMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(RouteTableMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}

		/// <summary>
		/// The 'RouteTableStatus' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: int<br/>
		/// Parameter: @RouteTableStatus
		/// </remarks>
		public virtual System.Int32 RouteTableStatus
		{
			get
			{
				// Same as IdRouteTable: reading a NULL column throws through .Value.
				return base.GetSystemInt32(RouteTableMetadata.ColumnNames.RouteTableStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(RouteTableMetadata.ColumnNames.RouteTableStatus, value))
					this.OnPropertyChanged("RouteTableStatus");
			}
		}

		/// <summary>
		/// The 'RouteTablePriority' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: int<br/>
		/// Parameter: @RouteTablePriority
		/// </remarks>
		public virtual System.Int32 RouteTablePriority
		{
			get
			{
				// Reading a NULL column throws through .Value.
				return base.GetSystemInt32(RouteTableMetadata.ColumnNames.RouteTablePriority).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(RouteTableMetadata.ColumnNames.RouteTablePriority, value))
					this.OnPropertyChanged("RouteTablePriority");
			}
		}

		/// <summary>
		/// The 'RouteTableType' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: int<br/>
		/// Parameter: @RouteTableType
		/// </remarks>
		public virtual System.Int32 RouteTableType
		{
			get
			{
				// Reading a NULL column throws through .Value.
				return base.GetSystemInt32(RouteTableMetadata.ColumnNames.RouteTableType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(RouteTableMetadata.ColumnNames.RouteTableType, value))
					this.OnPropertyChanged("RouteTableType");
			}
		}

		/// <summary>
		/// The 'FromIdZone' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: bigint<br/>
		/// Parameter: @FromIdZone
		/// </remarks>
		public virtual System.Int64? FromIdZone
		{
			get
			{
				return base.GetSystemInt64(RouteTableMetadata.ColumnNames.FromIdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(RouteTableMetadata.ColumnNames.FromIdZone, value))
					this.OnPropertyChanged("FromIdZone");
			}
		}

		/// <summary>
		/// The 'ToIdZone' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: bigint<br/>
		/// Parameter: @ToIdZone
		/// </remarks>
		public virtual System.Int64? ToIdZone
		{
			get
			{
				return base.GetSystemInt64(RouteTableMetadata.ColumnNames.ToIdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(RouteTableMetadata.ColumnNames.ToIdZone, value))
					this.OnPropertyChanged("ToIdZone");
			}
		}

		/// <summary>
		/// The 'RouteCreatedDate' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: datetime<br/>
		/// Parameter: @RouteCreatedDate
		/// </remarks>
		public virtual System.DateTime RouteCreatedDate
		{
			get
			{
				// The stored SQL datetime minimum (1753-01-01) is mapped back to
				// DateTime.MinValue. So a value set as DateTime.MinValue round-trips, but a real
				// 1753-01-01 00:00 also reads as DateTime.MinValue; a NULL column throws through
				// .Value.
				System.DateTime data = base.GetSystemDateTime(RouteTableMetadata.ColumnNames.RouteCreatedDate).Value;
				return data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data;
			}

			set
			{
		        // Clamps dates below the SQL datetime range so the write fits the column. For
		        // example, 0001-01-01 is stored as 1753-01-01.
		        if (value < SqlDateTime.MinValue.Value)
				    value = SqlDateTime.MinValue.Value;
                	
				if(base.SetSystemDateTime(RouteTableMetadata.ColumnNames.RouteCreatedDate, value))
					this.OnPropertyChanged("RouteCreatedDate");
			}
		}

		/// <summary>
		/// The 'RouteCreatedIdUser' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: bigint<br/>
		/// Parameter: @RouteCreatedIdUser
		/// </remarks>
		public virtual System.Int64? RouteCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(RouteTableMetadata.ColumnNames.RouteCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(RouteTableMetadata.ColumnNames.RouteCreatedIdUser, value))
					this.OnPropertyChanged("RouteCreatedIdUser");
			}
		}

		/// <summary>
		/// The 'RouteTableIsDefault' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: bit<br/>
		/// Parameter: @RouteTableIsDefault
		/// </remarks>
		public virtual System.Boolean RouteTableIsDefault
		{
			get
			{
				// Reading a NULL column throws through .Value.
				return base.GetSystemBoolean(RouteTableMetadata.ColumnNames.RouteTableIsDefault).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(RouteTableMetadata.ColumnNames.RouteTableIsDefault, value))
					this.OnPropertyChanged("RouteTableIsDefault");
			}
		}

		/// <summary>
		/// The 'RouteTableName' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: varchar<br/>
		/// Parameter: @RouteTableName
		/// </remarks>
		public virtual System.String RouteTableName
		{
			get
			{
				// NULL reads as an empty string, so this getter cannot tell NULL from "".
				return base.GetSystemString(RouteTableMetadata.ColumnNames.RouteTableName) == null ? string.Empty : base.GetSystemString(RouteTableMetadata.ColumnNames.RouteTableName);
			}
			
			set
			{
				// Truncates to the column's CharacterMaxLength. For example, with a limit of 50, a
				// 60-character name keeps its first 50 characters. A limit of 0 or less, or a
				// property missing from the metadata, skips truncation; null is passed straight to
				// the base setter.
				if ( value != null )
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(RouteTableMetadata.PropertyNames.RouteTableName);
					if (col != null)
					{
						int maxLen = col.CharacterMaxLength;
						if(value != null && value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen); 
					}
				}

				if(base.SetSystemString(RouteTableMetadata.ColumnNames.RouteTableName, value))
					this.OnPropertyChanged("RouteTableName");
			}
		}

		/// <summary>
		/// The 'RouteTableDisplayType' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: int<br/>
		/// Parameter: @RouteTableDisplayType
		/// </remarks>
		public virtual System.Int32? RouteTableDisplayType
		{
			get
			{
				// Nullable, so a NULL column reads as null.
				return base.GetSystemInt32(RouteTableMetadata.ColumnNames.RouteTableDisplayType);
			}
			
			set
			{
				if(base.SetSystemInt32(RouteTableMetadata.ColumnNames.RouteTableDisplayType, value))
					this.OnPropertyChanged("RouteTableDisplayType");
			}
		}

		/// <summary>
		/// Returns the 'RouteTableLimitedServiceLevel' value of the entity, or defaultValue when it is NULL.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: varchar<br/>
		/// Parameter: @RouteTableLimitedServiceLevel
		/// </remarks>
		public virtual System.String RouteTableLimitedServiceLevelOrDefaultValue(string defaultValue)
		{
			// Checks the raw column rather than the property, because the property turns NULL into
			// "" and could never yield defaultValue.
			if (base.GetSystemString(RouteTableMetadata.ColumnNames.RouteTableLimitedServiceLevel) == null)
			    return defaultValue;
			else
				return this.RouteTableLimitedServiceLevel;
		}
		
		/// <summary>
		/// Indicates if this entity's 'RouteTableLimitedServiceLevel' is NULL in the database.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: varchar<br/>
		/// Parameter: @RouteTableLimitedServiceLevel
		/// </remarks>
		public virtual System.Boolean RouteTableLimitedServiceLevelIsNull
		{
			// This is the way to tell NULL apart from an empty string, since the property getter
			// returns "" for both.
			get { return base.GetSystemString(RouteTableMetadata.ColumnNames.RouteTableLimitedServiceLevel) == null; }
		}
		
		/// <summary>
		/// The 'RouteTableLimitedServiceLevel' property of the entity.
		/// </summary>
		/// <remarks>
		/// Table 'RouteTable' non primary key field.<br/>
		/// Type: varchar<br/>
		/// Parameter: @RouteTableLimitedServiceLevel
		/// </remarks>
		public virtual System.String RouteTableLimitedServiceLevel
		{
			get
			{
				// NULL reads as an empty string.
				return base.GetSystemString(RouteTableMetadata.ColumnNames.RouteTableLimitedServiceLevel) == null ? string.Empty : base.GetSystemString(RouteTableMetadata.ColumnNames.RouteTableLimitedServiceLevel);
			}
			
			set
			{
				if ( value != null )
				{
					// Same truncation rule as RouteTableName: the value is cut to a positive
					// CharacterMaxLength, and it is left untouched when there is no limit or no
					// metadata.
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(RouteTableMetadata.PropertyNames.RouteTableLimitedServiceLevel);
					if (col != null)
					{
						int maxLen = col.CharacterMaxLength;
						if(value != null && value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen); 
					}
				}

				if(base.SetSystemString(RouteTableMetadata.ColumnNames.RouteTableLimitedServiceLevel, value))
					this.OnPropertyChanged("RouteTableLimitedServiceLevel");
			}
		}

		/// <summary>
		/// Hidden from designers; the wrapper is created on first use.
		/// </summary>
		[BrowsableAttribute(false)]
		public esStrings str
		{
			get
			{
				// The backing field is NonSerialized, so after deserialization it is null and gets
				// rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esRouteTable.esStrings(this);
				}
				return esstrings;
			}
		}

		#region ##ESSTRINGS
        
        /// <summary>
        /// String view over the entity. Getters format with Convert.ToString and setters parse with
        /// Convert.To*, both using the current culture. Text that cannot be parsed throws
        /// FormatException, and an out-of-range number throws OverflowException.
        /// </summary>
        [Serializable]
		public sealed class esStrings 
		{
			public esStrings (esRouteTable entity)
			{
				this.entity = entity;
			}
			
			public System.String IdRouteTable
			{
				get
				{
					// The entity property is non-nullable, so a NULL column throws inside
					// entity.IdRouteTable before the null test is reached.
					System.Int64? data = entity.IdRouteTable;
			    	return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    // Null or empty text leaves the key unchanged, so this wrapper cannot clear
				    // it.
				    if (value != null && value.Length > 0)
						entity.IdRouteTable = System.Convert.ToInt64(value);
				}
			}

			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
			    	return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column to null; "abc" throws FormatException.
					System.Int64? convertedValue = (value == null || value.Length == 0) ? null : (System.Int64?)System.Convert.ToInt64(value);
					entity.IdClient = convertedValue;
				}
			}
			
			public System.String RouteTableStatus
			{
				get
				{
					System.Int32? data = entity.RouteTableStatus;
			    	return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    // Null or empty text leaves the status unchanged.
				    if (value != null && value.Length > 0)
						entity.RouteTableStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String RouteTablePriority
			{
				get
				{
					System.Int32? data = entity.RouteTablePriority;
			    	return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    if (value != null && value.Length > 0)
						entity.RouteTablePriority = System.Convert.ToInt32(value);
				}
			}
			
			public System.String RouteTableType
			{
				get
				{
					System.Int32? data = entity.RouteTableType;
			    	return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    if (value != null && value.Length > 0)
						entity.RouteTableType = System.Convert.ToInt32(value);
				}
			}
			
			public System.String FromIdZone
			{
				get
				{
					System.Int64? data = entity.FromIdZone;
			    	return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column to null.
					System.Int64? convertedValue = (value == null || value.Length == 0) ? null : (System.Int64?)System.Convert.ToInt64(value);
					entity.FromIdZone = convertedValue;
				}
			}

			public System.String ToIdZone
			{
				get
				{
					System.Int64? data = entity.ToIdZone;
			    	return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					System.Int64? convertedValue = (value == null || value.Length == 0) ? null : (System.Int64?)System.Convert.ToInt64(value);
					entity.ToIdZone = convertedValue;
				}
			}
			
			public System.String RouteCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RouteCreatedDate;
			    	// The text is formatted in the current culture, and the setter below parses it
			    	// in the same culture, so text written under another culture may fail to
			    	// parse.
			    	return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    if (value != null && value.Length > 0)
						entity.RouteCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String RouteCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RouteCreatedIdUser;
			    	return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					System.Int64? convertedValue = (value == null || value.Length == 0) ? null : (System.Int64?)System.Convert.ToInt64(value);
					entity.RouteCreatedIdUser = convertedValue;
				}
			}
			
			public System.String RouteTableIsDefault
			{
				get
				{
					System.Boolean? data = entity.RouteTableIsDefault;
			    	// Produces "True" or "False". The setter accepts "true"/"false" in any case,
			    	// but "1" throws FormatException.
			    	return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
				    if (value != null && value.Length > 0)
						entity.RouteTableIsDefault = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String RouteTableName
			{
				get
				{
					System.String data = entity.RouteTableName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
			    	// Empty text is stored as null, so both read back as "" through the getter.
			    	if (value == null || value.Length == 0)
						entity.RouteTableName = null;
			    	else
						entity.RouteTableName = System.Convert.ToString(value);
				}
			}
			
			public System.String RouteTableDisplayType
			{
				get
				{
					System.Int32? data = entity.RouteTableDisplayType;
			    	return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column to null.
					System.Int32? convertedValue = (value == null || value.Length == 0) ? null : (System.Int32?)System.Convert.ToInt32(value);
					entity.RouteTableDisplayType = convertedValue;
				}
			}

			public System.String RouteTableLimitedServiceLevel
			{
				get
				{
					System.String data = entity.RouteTableLimitedServiceLevel;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
			    	// Empty text is stored as null.
			    	if (value == null || value.Length == 0)
						entity.RouteTableLimitedServiceLevel = null;
			    	else
						entity.RouteTableLimitedServiceLevel = System.Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// The entity this wrapper reads and writes; it is set once in the constructor.
			/// </summary>
			private esRouteTable entity;
		}
		
		/// <summary>
		/// Kept out of serialization; the str property rebuilds it when it is next read.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region ##ESMETADATA
        
		/// <summary>
		/// Uses the same RouteTableMetadata as the collection class.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get { return RouteTableMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		
		/// <summary>
		/// Created once, with the connection name the entity has at that moment; Load(query)
		/// replaces it with the caller's query.
		/// </summary>
		public RouteTableQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new RouteTableQuery();
                    // The name is copied before InitQuery, and InitQuery only assigns the entity's
                    // Connection when the query has none.
                    query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(query);
                }

				return query;
			}
		}
		
		/// <summary>
		/// Replaces the cached query, so afterwards Query returns this one. The time is measured
		/// with UtcNow around Query.Load, and the log always records a count of 1, whether or not a
		/// row was found.
		/// </summary>
		public bool Load(RouteTableQuery query)
		{
			var s = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool ret = this.Query.Load();
			var e = DateTime.UtcNow;
            RouteTable.LogDatabasePerformance(s, e, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return ret;
		}
		
		/// <summary>
		/// OnLoadDelegate sends the loaded data back into this entity through OnQueryLoaded. A
		/// connection already set on the query is kept.
		/// </summary>
		protected void InitQuery(RouteTableQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
                query.es2.Connection = this.Connection;
		}
		#endregion
		
		/// <summary>
		/// Looks the name up as a property name and returns its CharacterMaxLength, or 0 when no
		/// such property exists.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			return col == null ? 0 : col.CharacterMaxLength;
		}
		
		/// <summary>
		/// Backing field shared by the Query property, Load and InitQuery.
		/// </summary>
		private RouteTableQuery query;
	}
}
