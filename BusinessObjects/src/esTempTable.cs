/*
 * Maps one row of the TempTable table onto an EntitySpaces entity, with typed properties for its
 * Int64, DateTime, Decimal and String columns. The constructor, ForceDataBaseGroup and
 * LoadByPrimaryKeyDynamic all set the entity's connection name through DataAccess.SessionData,
 * using the database group held in forceDatabaseGroup. A key lookup goes either through a dynamic
 * TempTableQuery or through the stored procedure in es.spLoadByPrimaryKey, and the query path ends
 * in Load, which times the call and logs it. Untyped writes come in through SetProperty, which
 * passes string values to the esStrings wrapper for parsing and type-checks all other values
 * before assigning them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the TempTable entity. It is marked Serializable, but the esStrings cache
	/// is excluded from serialization and is rebuilt on first use of str after deserialization.
	/// </summary>
	[Serializable]
	abstract public class esTempTable : esEntity
	{
		
		
		/// <summary>
		/// Database group passed to GetSqlConnName each time the connection name is resolved. It
		/// stays 0 until ForceDataBaseGroup changes it, and LoadByPrimaryKeyDynamic hands it on to
		/// the query it builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is always 0 here. Every
		/// new entity therefore starts on the group-0 connection name until ForceDataBaseGroup is
		/// called.
		/// </summary>
		public esTempTable()
		{			
			// The two string arguments name the table and the calling member. The same call in
			// ForceDataBaseGroup passes a different member name, so GetSqlConnName can tell the
			// two call sites apart.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "TempTable", "Constructor"); 
		}
		
		
		
		/// <summary>
		/// Must be called before loading or saving for the chosen group to take effect. It stores
		/// the group and then resolves the connection name again right away, because the
		/// constructor has already set a name for group 0.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Only this entity's connection name changes here. A TempTableQuery already cached in
			// esQuery keeps the name it copied when it was created.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "TempTable", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Declared with the same signature as the base GetColumn but without override, so it hides
		/// the base member. A call made through an esEntity reference reaches the base version and
		/// skips GlobalMetadata.GetColumnCheck.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
	
		/// <summary>
		/// Chooses the load path from the access type set on this entity's connection. Any value
		/// other than DynamicSQL goes to the stored-procedure path, and the method returns whatever
		/// that path's Load call returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idTempTable)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idTempTable);
			else
				return LoadByPrimaryKeyStoredProcedure(idTempTable);
		}

        /// <summary>
        /// Same dispatch as the one-argument overload, but the caller picks the access type instead
        /// of reading it from the connection.
        /// </summary>
        public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idTempTable)
        {
            if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idTempTable);
            else
                return LoadByPrimaryKeyStoredProcedure(idTempTable);
        }

		
		/// <summary>
		/// Builds a fresh query and leaves any cached esQuery alone until Load replaces it with
		/// this one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idTempTable)
		{
			TempTableQuery query = new TempTableQuery();
		    // The query is pointed at the entity's current database group first, so the row is
		    // read from the same group this entity uses.
		    query.ForceDataBaseGroup(forceDatabaseGroup);
		    query.ReadWriteDb();			    
		    // Copies the query's resolved connection name onto the entity. A later save or reload
		    // on this entity then uses the same connection the row was read from.
		    this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the primary key alone. The id is a 64-bit value, so a key such as
			// 5000000000 can be passed without being cut short.
			query.Where(query.IdTempTable == idTempTable);
			// Goes through this class's Load, so this query becomes the cached esQuery and the
			// call is timed and logged.
			return this.Load(query);
		}
		
		/// <summary>
		/// Stored-procedure path. This call does not go through this class's Load, so no timing or
		/// performance entry is written for it.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idTempTable)
		{
			esParameters parms = new esParameters();			
			// The parameter name must match the stored procedure's parameter name. The entity's
			// connection name is not changed on this path.
			parms.Add("IdTempTable",idTempTable);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#region Properties
	
		/// <summary>
		/// Applies each key in the dictionary's own enumeration order. If SetProperty throws
		/// partway, the properties set before that key keep their new values.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets one property by name. A string or null value is handed to the matching esStrings
		/// setter, which parses it. Any other value is type-checked and assigned to the typed
		/// property. A name with no property metadata can still be written when the row contains a
		/// column of that name; otherwise the method throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			// A null result means the name is not a mapped property, and control falls through to
			// the ContainsColumn check below.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);

			if (col != null)
			{
				// Null is sent down the string branch too. Through esStrings, null leaves the
				// non-nullable Int64 and DateTime properties unchanged and clears the nullable
				// ones.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						#region String Properties
						// The str setters for the non-nullable columns skip null and empty input,
						// so passing null here never clears IdTempTable.
						case "IdTempTable": this.str.IdTempTable = (string)value; break;
						case "TempTableGroup": this.str.TempTableGroup = (string)value; break;
						case "TempTableFkId": this.str.TempTableFkId = (string)value; break;
						// Parsed with Convert.ToDateTime under the current culture. A string that
						// cannot be parsed throws a FormatException out of SetProperty.
						case "TempTableCreatedDate": this.str.TempTableCreatedDate = (string)value; break;
						case "TempTableIdUser": this.str.TempTableIdUser = (string)value; break;
						case "TempTableVar1": this.str.TempTableVar1 = (string)value; break;
						case "TempTableVar2": this.str.TempTableVar2 = (string)value; break;
						case "TempTableVar3": this.str.TempTableVar3 = (string)value; break;
						case "TempTableVar4": this.str.TempTableVar4 = (string)value; break;
						case "TempTableVar5": this.str.TempTableVar5 = (string)value; break;
						case "TempTableVar11": this.str.TempTableVar11 = (string)value; break;
						case "TempTableVar12": this.str.TempTableVar12 = (string)value; break;
						case "TempTableVar13": this.str.TempTableVar13 = (string)value; break;
						case "TempTableVar14": this.str.TempTableVar14 = (string)value; break;
						case "TempTableVar15": this.str.TempTableVar15 = (string)value; break;
						case "TempTableVar16": this.str.TempTableVar16 = (string)value; break;
						case "TempTableVar17": this.str.TempTableVar17 = (string)value; break;
						case "TempTableVar18": this.str.TempTableVar18 = (string)value; break;
						case "TempTableVar19": this.str.TempTableVar19 = (string)value; break;
						case "TempTableVar20": this.str.TempTableVar20 = (string)value; break;
						case "TempTableVar21": this.str.TempTableVar21 = (string)value; break;
						case "TempTableVar22": this.str.TempTableVar22 = (string)value; break;
						case "TempTableVar23": this.str.TempTableVar23 = (string)value; break;
						case "TempTableVar24": this.str.TempTableVar24 = (string)value; break;
						case "TempTableVar25": this.str.TempTableVar25 = (string)value; break;
						case "TempTableVar6": this.str.TempTableVar6 = (string)value; break;
						case "TempTableVar7": this.str.TempTableVar7 = (string)value; break;
						case "TempTableVar8": this.str.TempTableVar8 = (string)value; break;
						case "TempTableVar9": this.str.TempTableVar9 = (string)value; break;
						case "TempTableVar10": this.str.TempTableVar10 = (string)value; break;
						case "TempTableVar30": this.str.TempTableVar30 = (string)value; break;
						case "TempTableVar31": this.str.TempTableVar31 = (string)value; break;
						case "TempTableVar32": this.str.TempTableVar32 = (string)value; break;
						case "TempTableVar33": this.str.TempTableVar33 = (string)value; break;
						case "TempTableVar34": this.str.TempTableVar34 = (string)value; break;
						case "TempTableVar35": this.str.TempTableVar35 = (string)value; break;
						// One of the nullable Int64 columns: an empty string sets it to null, and
						// text such as "42" is stored as 42.
						case "TempTableVarFkId": this.str.TempTableVarFkId = (string)value; break;
						case "TempTableVar36": this.str.TempTableVar36 = (string)value; break;
						case "TempTableVar37": this.str.TempTableVar37 = (string)value; break;
						case "TempTableVar38": this.str.TempTableVar38 = (string)value; break;
						case "TempTableVar39": this.str.TempTableVar39 = (string)value; break;
						case "TempTableVar40": this.str.TempTableVar40 = (string)value; break;
						#endregion
					
						// Only names that passed the metadata lookup reach here, so an unmatched
						// name is ignored rather than thrown.
						default:
							break;
					}
				}
				else
				{
					// In this branch the value is neither null nor a string. The check is on the
					// exact boxed type, with no conversion between types.
					switch (name)
					{
						case "IdTempTable": 
						
							// A boxed Int32 fails the Int64 check. For example, passing the int 7
							// leaves IdTempTable unchanged, yet the change notification below is
							// still raised.
							if (value == null || value is System.Int64)
								this.IdTempTable = (System.Int64)value;
							OnPropertyChanged("IdTempTable");
							break; 
						
						case "TempTableGroup": 
						
							if (value == null || value is System.Int64)
								this.TempTableGroup = (System.Int64)value;
							OnPropertyChanged("TempTableGroup");
							break; 
						
						case "TempTableFkId": 
						
							if (value == null || value is System.Int64)
								this.TempTableFkId = (System.Int64)value;
							OnPropertyChanged("TempTableFkId");
							break; 
						
						case "TempTableCreatedDate": 
						
							// Only a boxed DateTime is accepted. Before storing it, the property
							// setter raises any value earlier than the SQL Server minimum to that
							// minimum.
							if (value == null || value is System.DateTime)
								this.TempTableCreatedDate = (System.DateTime)value;
							OnPropertyChanged("TempTableCreatedDate");
							break; 
						
						case "TempTableIdUser": 
						
							if (value == null || value is System.Int64)
								this.TempTableIdUser = (System.Int64)value;
							OnPropertyChanged("TempTableIdUser");
							break; 
						
						case "TempTableVar11": 
						
							// Decimal columns accept only a boxed decimal. A double such as 1.5
							// does not match and is not stored.
							if (value == null || value is System.Decimal)
								this.TempTableVar11 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar11");
							break; 
						
						case "TempTableVar12": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar12 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar12");
							break; 
						
						case "TempTableVar13": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar13 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar13");
							break; 
						
						case "TempTableVar14": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar14 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar14");
							break; 
						
						case "TempTableVar15": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar15 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar15");
							break; 
						
						case "TempTableVar16": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar16 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar16");
							break; 
						
						case "TempTableVar17": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar17 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar17");
							break; 
						
						case "TempTableVar18": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar18 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar18");
							break; 
						
						case "TempTableVar19": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar19 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar19");
							break; 
						
						case "TempTableVar20": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar20 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar20");
							break; 
						
						case "TempTableVar21": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar21 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar21");
							break; 
						
						case "TempTableVar22": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar22 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar22");
							break; 
						
						case "TempTableVar23": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar23 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar23");
							break; 
						
						case "TempTableVar24": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar24 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar24");
							break; 
						
						case "TempTableVar25": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar25 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar25");
							break; 
						
						// This is the only nullable Int64 column, so it casts to Int64? where the
						// other Int64 cases cast to Int64.
						case "TempTableVarFkId": 
						
							if (value == null || value is System.Int64)
								this.TempTableVarFkId = (System.Int64?)value;
							OnPropertyChanged("TempTableVarFkId");
							break; 
						
						case "TempTableVar36": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar36 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar36");
							break; 
						
						case "TempTableVar37": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar37 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar37");
							break; 
						
						case "TempTableVar38": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar38 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar38");
							break; 
						
						case "TempTableVar39": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar39 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar39");
							break; 
						
						case "TempTableVar40": 
						
							if (value == null || value is System.Decimal)
								this.TempTableVar40 = (System.Decimal?)value;
							OnPropertyChanged("TempTableVar40");
							break; 
					
						// The String columns have no case in this switch. A non-string value for
						// one of them, such as an int sent for TempTableVar1, is dropped without
						// error.
						default:
							break;
					}
 				}								
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns present in the row but not mapped as properties. SetColumn writes
				// them by column name with no type check.
				this.SetColumn(name, value);
			}
			else
			{
				// Reached only when the name is neither a mapped property nor a column in the row.
				// The message contains the name that was passed in.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			
		}
		#endregion
		
		#region Column Properties
		
		/// <summary>
		/// Primary key column. The getter reads the stored Int64? and takes .Value, so reading it
		/// on a row with no value throws InvalidOperationException.
		/// </summary>
		public virtual System.Int64 IdTempTable
		{
			get
			{
				// The nullable result from GetSystemInt64 is unwrapped here, which is why this
				// property cannot report a missing value the way TempTableVarFkId can.
				return base.GetSystemInt64(TempTableMetadata.ColumnNames.IdTempTable).Value;
			}
			
			set
			{
				// Notification is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(TempTableMetadata.ColumnNames.IdTempTable, value))
				{
					OnPropertyChanged("IdTempTable");
                }
			}

		}			

		/// <summary>
		/// Non-nullable Int64 column with the same contract as IdTempTable: reading it when no
		/// value is stored throws InvalidOperationException.
		/// </summary>
		public virtual System.Int64 TempTableGroup
		{
			get
			{
				return base.GetSystemInt64(TempTableMetadata.ColumnNames.TempTableGroup).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(TempTableMetadata.ColumnNames.TempTableGroup, value))
				{
					OnPropertyChanged("TempTableGroup");
                }
			}

		}			

		/// <summary>
		/// Non-nullable Int64 column. Its string form in esStrings never returns empty, because the
		/// Int64 value is always present once read.
		/// </summary>
		public virtual System.Int64 TempTableFkId
		{
			get
			{
				return base.GetSystemInt64(TempTableMetadata.ColumnNames.TempTableFkId).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(TempTableMetadata.ColumnNames.TempTableFkId, value))
				{
					OnPropertyChanged("TempTableFkId");
                }
			}

		}			

		/// <summary>
		/// The getter and setter together map the SQL Server datetime floor to DateTime.MinValue in
		/// both directions, so callers can use DateTime.MinValue as "no date".
		/// </summary>
		public virtual System.DateTime TempTableCreatedDate
		{
			get
			{
			   // Unwraps the stored value, so reading this property throws
			   // InvalidOperationException when the column holds no value.
			   System.DateTime data = base.GetSystemDateTime(TempTableMetadata.ColumnNames.TempTableCreatedDate).Value; 
			   // A stored value equal to the SQL Server minimum datetime is returned as
			   // DateTime.MinValue. Writing DateTime.MinValue and reading it back therefore
			   // returns DateTime.MinValue again.
			   if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
			      data = System.DateTime.MinValue; 
			   return data;
			}
			
			set
			{
			    // SQL Server's datetime type cannot hold dates earlier than SqlDateTime.MinValue.
			    // Any earlier value, such as DateTime.MinValue, is raised to that minimum before
			    // it is stored, and the getter later turns it back into DateTime.MinValue.
			    if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
			       value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(TempTableMetadata.ColumnNames.TempTableCreatedDate, value))
				{
					OnPropertyChanged("TempTableCreatedDate");
                }
			}

		}			
		
		/// <summary>
		/// Non-nullable Int64 column handled like TempTableGroup, including the
		/// InvalidOperationException on read when no value is stored.
		/// </summary>
		public virtual System.Int64 TempTableIdUser
		{
			get
			{
				return base.GetSystemInt64(TempTableMetadata.ColumnNames.TempTableIdUser).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(TempTableMetadata.ColumnNames.TempTableIdUser, value))
				{
					OnPropertyChanged("TempTableIdUser");
                }
			}

		}			
		
		/// <summary>
		/// Reads the raw stored string, so an empty string stored in the column is returned as-is
		/// and only a true null yields defaultValue.
		/// </summary>
		virtual public System.String TempTableVar1OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar1) == null)
				return defaultValue;
			else
				return TempTableVar1;
		}

		/// <summary>
		/// Needed because the TempTableVar1 getter maps null to String.Empty, so it cannot tell a
		/// null column from an empty one.
		/// </summary>
		virtual public bool TempTableVar1IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar1) == null;
		  }
		} 		
		
		/// <summary>
		/// Never returns null. Both a null column and an empty string read as String.Empty, and
		/// TempTableVar1IsNull is the only way to tell them apart.
		/// </summary>
		virtual public System.String TempTableVar1
		{
			get
			{
			  // The raw value is fetched twice, once for the null test and once to return it.
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar1) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar1);
			}
			
			set
			{
				// Looks up metadata by property name to find the column's declared character
				// length.
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar1); 
				if (meta != null)
				{
					// The declared maximum length drives the truncation below. A value of 0 or
					// less turns truncation off.
					int max = (int)meta.CharacterMaxLength;
					
					// Oversized text is cut rather than rejected. With a maximum of 10,
					// "ABCDEFGHIJKLM" is stored as "ABCDEFGHIJ". Null passes through untouched and
					// clears the column.
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				// The value stored here is the possibly truncated one, so a read-back can be
				// shorter than what the caller assigned.
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar1, value))
				{
					OnPropertyChanged("TempTableVar1");
                }
			}

		}			
		
		/// <summary>
		/// Same null-versus-default rule as TempTableVar1OrDefaultValue: only a null column returns
		/// defaultValue.
		/// </summary>
		virtual public System.String TempTableVar2OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar2) == null)
				return defaultValue;
			else
				return TempTableVar2;
		}

		virtual public bool TempTableVar2IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar2) == null;
		  }
		} 		
		
		/// <summary>
		/// String column with the same contract as TempTableVar1: it reads as String.Empty when
		/// null, and its setter truncates to the metadata length.
		/// </summary>
		virtual public System.String TempTableVar2
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar2) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar2);
			}
			
			set
			{
				// If this lookup returns null, the value is stored at full length because no limit
				// is known.
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar2); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar2, value))
				{
					OnPropertyChanged("TempTableVar2");
                }
			}

		}			
		
		virtual public System.String TempTableVar3OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar3) == null)
				return defaultValue;
			else
				return TempTableVar3;
		}

		virtual public bool TempTableVar3IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar3) == null;
		  }
		} 		
		
		/// <summary>
		/// Same pattern as TempTableVar1. Assigning null clears the column, while assigning ""
		/// stores an empty string, and TempTableVar3IsNull reports false for it.
		/// </summary>
		virtual public System.String TempTableVar3
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar3) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar3);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar3); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar3, value))
				{
					OnPropertyChanged("TempTableVar3");
                }
			}

		}			
		
		virtual public System.String TempTableVar4OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar4) == null)
				return defaultValue;
			else
				return TempTableVar4;
		}

		virtual public bool TempTableVar4IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar4) == null;
		  }
		} 		
		
		/// <summary>
		/// String column. Truncation counts UTF-16 chars with Substring, so a cut at the limit can
		/// split a surrogate pair.
		/// </summary>
		virtual public System.String TempTableVar4
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar4) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar4);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar4); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar4, value))
				{
					OnPropertyChanged("TempTableVar4");
                }
			}

		}			
		
		virtual public System.String TempTableVar5OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar5) == null)
				return defaultValue;
			else
				return TempTableVar5;
		}

		virtual public bool TempTableVar5IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar5) == null;
		  }
		} 		
		
		/// <summary>
		/// Last of the first block of string columns, with the same truncate-then-store behaviour
		/// as TempTableVar1.
		/// </summary>
		virtual public System.String TempTableVar5
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar5) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar5);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar5); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar5, value))
				{
					OnPropertyChanged("TempTableVar5");
                }
			}

		}			
		
		/// <summary>
		/// Nullable decimal column. Unlike the Int64 keys, it returns null when the column is empty
		/// instead of throwing.
		/// </summary>
		virtual public System.Decimal? TempTableVar11
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar11);
			}
			
			set
			{
				// No length or precision check is made here, so any decimal is passed to
				// SetSystemDecimal as-is.
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar11, value))
				{
					OnPropertyChanged("TempTableVar11");
                }
			}

		}			
		
		/// <summary>
		/// Nullable decimal column with the same pass-through contract as TempTableVar11.
		/// </summary>
		virtual public System.Decimal? TempTableVar12
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar12);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar12, value))
				{
					OnPropertyChanged("TempTableVar12");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar13
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar13);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar13, value))
				{
					OnPropertyChanged("TempTableVar13");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar14
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar14);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar14, value))
				{
					OnPropertyChanged("TempTableVar14");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar15
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar15);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar15, value))
				{
					OnPropertyChanged("TempTableVar15");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar16
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar16);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar16, value))
				{
					OnPropertyChanged("TempTableVar16");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar17
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar17);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar17, value))
				{
					OnPropertyChanged("TempTableVar17");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar18
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar18);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar18, value))
				{
					OnPropertyChanged("TempTableVar18");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar19
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar19);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar19, value))
				{
					OnPropertyChanged("TempTableVar19");
                }
			}

		}			
		
		/// <summary>
		/// Nullable decimal column. In esStrings it reads as String.Empty when null and is parsed
		/// with Convert.ToDecimal on write.
		/// </summary>
		virtual public System.Decimal? TempTableVar20
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar20);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar20, value))
				{
					OnPropertyChanged("TempTableVar20");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar21
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar21);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar21, value))
				{
					OnPropertyChanged("TempTableVar21");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar22
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar22);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar22, value))
				{
					OnPropertyChanged("TempTableVar22");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar23
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar23);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar23, value))
				{
					OnPropertyChanged("TempTableVar23");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar24
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar24);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar24, value))
				{
					OnPropertyChanged("TempTableVar24");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar25
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar25);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar25, value))
				{
					OnPropertyChanged("TempTableVar25");
                }
			}

		}			
		
		/// <summary>
		/// String columns TempTableVar6 to TempTableVar10 follow the same OrDefaultValue, IsNull
		/// and truncating-setter pattern as TempTableVar1.
		/// </summary>
		virtual public System.String TempTableVar6OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar6) == null)
				return defaultValue;
			else
				return TempTableVar6;
		}

		virtual public bool TempTableVar6IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar6) == null;
		  }
		} 		
		
		/// <summary>
		/// Reads String.Empty for a null column. Its setter caps length using the metadata found by
		/// property name.
		/// </summary>
		virtual public System.String TempTableVar6
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar6) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar6);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar6); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar6, value))
				{
					OnPropertyChanged("TempTableVar6");
                }
			}

		}			
		
		virtual public System.String TempTableVar7OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar7) == null)
				return defaultValue;
			else
				return TempTableVar7;
		}

		virtual public bool TempTableVar7IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar7) == null;
		  }
		} 		
		
		virtual public System.String TempTableVar7
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar7) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar7);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar7); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar7, value))
				{
					OnPropertyChanged("TempTableVar7");
                }
			}

		}			
		
		virtual public System.String TempTableVar8OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar8) == null)
				return defaultValue;
			else
				return TempTableVar8;
		}

		virtual public bool TempTableVar8IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar8) == null;
		  }
		} 		
		
		virtual public System.String TempTableVar8
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar8) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar8);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar8); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar8, value))
				{
					OnPropertyChanged("TempTableVar8");
                }
			}

		}			
		
		virtual public System.String TempTableVar9OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar9) == null)
				return defaultValue;
			else
				return TempTableVar9;
		}

		virtual public bool TempTableVar9IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar9) == null;
		  }
		} 		
		
		virtual public System.String TempTableVar9
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar9) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar9);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar9); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar9, value))
				{
					OnPropertyChanged("TempTableVar9");
                }
			}

		}			
		
		virtual public System.String TempTableVar10OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar10) == null)
				return defaultValue;
			else
				return TempTableVar10;
		}

		virtual public bool TempTableVar10IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar10) == null;
		  }
		} 		
		
		virtual public System.String TempTableVar10
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar10) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar10);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar10); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar10, value))
				{
					OnPropertyChanged("TempTableVar10");
                }
			}

		}			
		
		/// <summary>
		/// TempTableVar30 to TempTableVar35 are string columns built on the same pattern. Their
		/// numbering continues from TempTableVar25, and the decimals resume at TempTableVar36.
		/// </summary>
		virtual public System.String TempTableVar30OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar30) == null)
				return defaultValue;
			else
				return TempTableVar30;
		}

		virtual public bool TempTableVar30IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar30) == null;
		  }
		} 		
		
		/// <summary>
		/// Same contract as TempTableVar1: null reads as empty, and long input is cut to
		/// CharacterMaxLength when that length is positive.
		/// </summary>
		virtual public System.String TempTableVar30
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar30) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar30);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar30); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar30, value))
				{
					OnPropertyChanged("TempTableVar30");
                }
			}

		}			
		
		virtual public System.String TempTableVar31OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar31) == null)
				return defaultValue;
			else
				return TempTableVar31;
		}

		virtual public bool TempTableVar31IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar31) == null;
		  }
		} 		
		
		virtual public System.String TempTableVar31
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar31) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar31);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar31); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar31, value))
				{
					OnPropertyChanged("TempTableVar31");
                }
			}

		}			
		
		virtual public System.String TempTableVar32OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar32) == null)
				return defaultValue;
			else
				return TempTableVar32;
		}

		virtual public bool TempTableVar32IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar32) == null;
		  }
		} 		
		
		virtual public System.String TempTableVar32
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar32) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar32);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar32); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar32, value))
				{
					OnPropertyChanged("TempTableVar32");
                }
			}

		}			
		
		virtual public System.String TempTableVar33OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar33) == null)
				return defaultValue;
			else
				return TempTableVar33;
		}

		virtual public bool TempTableVar33IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar33) == null;
		  }
		} 		
		
		virtual public System.String TempTableVar33
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar33) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar33);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar33); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar33, value))
				{
					OnPropertyChanged("TempTableVar33");
                }
			}

		}			
		
		virtual public System.String TempTableVar34OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar34) == null)
				return defaultValue;
			else
				return TempTableVar34;
		}

		virtual public bool TempTableVar34IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar34) == null;
		  }
		} 		
		
		virtual public System.String TempTableVar34
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar34) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar34);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar34); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar34, value))
				{
					OnPropertyChanged("TempTableVar34");
                }
			}

		}			
		
		virtual public System.String TempTableVar35OrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar35) == null)
				return defaultValue;
			else
				return TempTableVar35;
		}

		virtual public bool TempTableVar35IsNull
		{
		  get
		  {
			return  base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar35) == null;
		  }
		} 		
		
		virtual public System.String TempTableVar35
		{
			get
			{
			  if(base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar35) == null)
				return String.Empty;
			  else
				return base.GetSystemString(TempTableMetadata.ColumnNames.TempTableVar35);
			}
			
			set
			{
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(TempTableMetadata.PropertyNames.TempTableVar35); 
				if (meta != null)
				{
					int max = (int)meta.CharacterMaxLength;
					
					if (value != null && value.Length > max)
						if (max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(TempTableMetadata.ColumnNames.TempTableVar35, value))
				{
					OnPropertyChanged("TempTableVar35");
                }
			}

		}			
		
		/// <summary>
		/// Nullable Int64 column. It returns null when empty, unlike the non-nullable Int64
		/// columns, which throw on a missing value.
		/// </summary>
		virtual public System.Int64? TempTableVarFkId
		{
			get
			{
				return base.GetSystemInt64(TempTableMetadata.ColumnNames.TempTableVarFkId);
			}
			
			set
			{
				// Assigning null clears the column. SetProperty and esStrings also reach this
				// setter with null for empty input.
				if(base.SetSystemInt64(TempTableMetadata.ColumnNames.TempTableVarFkId, value))
				{
					OnPropertyChanged("TempTableVarFkId");
                }
			}

		}			
		
		/// <summary>
		/// Nullable decimal column following the same pattern as TempTableVar11.
		/// </summary>
		virtual public System.Decimal? TempTableVar36
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar36);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar36, value))
				{
					OnPropertyChanged("TempTableVar36");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar37
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar37);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar37, value))
				{
					OnPropertyChanged("TempTableVar37");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar38
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar38);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar38, value))
				{
					OnPropertyChanged("TempTableVar38");
                }
			}

		}			
		
		virtual public System.Decimal? TempTableVar39
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar39);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar39, value))
				{
					OnPropertyChanged("TempTableVar39");
                }
			}

		}			
		
		/// <summary>
		/// Last decimal column. No property exists for numbers 26 to 29, so SetProperty has no case
		/// for those names either.
		/// </summary>
		virtual public System.Decimal? TempTableVar40
		{
			get
			{
				return base.GetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar40);
			}
			
			set
			{
				if(base.SetSystemDecimal(TempTableMetadata.ColumnNames.TempTableVar40, value))
				{
					OnPropertyChanged("TempTableVar40");
                }
			}

		}			
		
		#endregion

		#region String Properties
		
		/// <summary>
		/// Hidden from property grids so designers do not list the wrapper as if it were a data
		/// column.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first access and then reused. Because the field is NonSerialized, it
				// is null again after deserialization and gets rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}
		
		/// <summary>
		/// String view of every column. It formats values with ToString and parses input with
		/// Convert, both under the current culture. SetProperty relies on it for string and null
		/// input.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Holds a reference to the owning entity, so every get and set acts on that entity's
			/// current row values.
			/// </summary>
			public esStrings(esTempTable entity)
			{
				this.entity = entity;
			}
			
		
			/// <summary>
			/// Non-nullable in the entity. Widening to Int64? means data is never null, so this
			/// getter never takes the empty branch.
			/// </summary>
			public System.String IdTempTable
			{
				get
				{
					System.Int64? data = entity.IdTempTable;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Empty or null input is ignored, so IdTempTable cannot be cleared through
					// this wrapper. "12x" throws FormatException, and a number beyond Int64 range
					// throws OverflowException.
					if(!String.IsNullOrEmpty(value))
						entity.IdTempTable = Convert.ToInt64(value);
				}
			}
				
			public System.String TempTableGroup
			{
				get
				{
					System.Int64? data = entity.TempTableGroup;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableGroup = Convert.ToInt64(value);
				}
			}
				
			public System.String TempTableFkId
			{
				get
				{
					System.Int64? data = entity.TempTableFkId;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableFkId = Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Reads through the entity getter, so a stored SQL minimum comes back as
			/// DateTime.MinValue formatted in the current culture.
			/// </summary>
			public System.String TempTableCreatedDate
			{
				get
				{
					System.DateTime? data = entity.TempTableCreatedDate;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// The parsed date then passes through the entity setter, which raises dates
					// earlier than the SQL Server minimum to that minimum.
					if(!String.IsNullOrEmpty(value))
					    entity.TempTableCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String TempTableIdUser
			{
				get
				{
					System.Int64? data = entity.TempTableIdUser;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableIdUser = Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// The entity getter already maps null to String.Empty, so this getter returns "" for
			/// both null and empty columns.
			/// </summary>
			public System.String TempTableVar1
			{
				get
				{
					System.String data = entity.TempTableVar1;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Empty input stores null rather than "", so assigning "" here and assigning
					// null both clear the column.
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar1 = Convert.ToString(value);
					else
						entity.TempTableVar1 = null;;
				}
			}
				
			public System.String TempTableVar2
			{
				get
				{
					System.String data = entity.TempTableVar2;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar2 = Convert.ToString(value);
					else
						entity.TempTableVar2 = null;;
				}
			}
				
			public System.String TempTableVar3
			{
				get
				{
					System.String data = entity.TempTableVar3;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar3 = Convert.ToString(value);
					else
						entity.TempTableVar3 = null;;
				}
			}
				
			public System.String TempTableVar4
			{
				get
				{
					System.String data = entity.TempTableVar4;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar4 = Convert.ToString(value);
					else
						entity.TempTableVar4 = null;;
				}
			}
				
			public System.String TempTableVar5
			{
				get
				{
					System.String data = entity.TempTableVar5;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar5 = Convert.ToString(value);
					else
						entity.TempTableVar5 = null;;
				}
			}
				
			/// <summary>
			/// Decimal columns format with the current culture, so 1.5 may be returned as "1,5"
			/// under a culture whose decimal separator is a comma.
			/// </summary>
			public System.String TempTableVar11
			{
				get
				{
					System.Decimal? data = entity.TempTableVar11;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Parses with the current culture. Empty input clears the column to null,
					// while unparsable text throws FormatException.
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar11 = Convert.ToDecimal(value);
					else
						entity.TempTableVar11 = null;;
				}
			}
				
			public System.String TempTableVar12
			{
				get
				{
					System.Decimal? data = entity.TempTableVar12;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar12 = Convert.ToDecimal(value);
					else
						entity.TempTableVar12 = null;;
				}
			}
				
			public System.String TempTableVar13
			{
				get
				{
					System.Decimal? data = entity.TempTableVar13;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar13 = Convert.ToDecimal(value);
					else
						entity.TempTableVar13 = null;;
				}
			}
				
			public System.String TempTableVar14
			{
				get
				{
					System.Decimal? data = entity.TempTableVar14;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar14 = Convert.ToDecimal(value);
					else
						entity.TempTableVar14 = null;;
				}
			}
				
			public System.String TempTableVar15
			{
				get
				{
					System.Decimal? data = entity.TempTableVar15;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar15 = Convert.ToDecimal(value);
					else
						entity.TempTableVar15 = null;;
				}
			}
				
			public System.String TempTableVar16
			{
				get
				{
					System.Decimal? data = entity.TempTableVar16;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar16 = Convert.ToDecimal(value);
					else
						entity.TempTableVar16 = null;;
				}
			}
				
			public System.String TempTableVar17
			{
				get
				{
					System.Decimal? data = entity.TempTableVar17;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar17 = Convert.ToDecimal(value);
					else
						entity.TempTableVar17 = null;;
				}
			}
				
			public System.String TempTableVar18
			{
				get
				{
					System.Decimal? data = entity.TempTableVar18;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar18 = Convert.ToDecimal(value);
					else
						entity.TempTableVar18 = null;;
				}
			}
				
			public System.String TempTableVar19
			{
				get
				{
					System.Decimal? data = entity.TempTableVar19;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar19 = Convert.ToDecimal(value);
					else
						entity.TempTableVar19 = null;;
				}
			}
				
			public System.String TempTableVar20
			{
				get
				{
					System.Decimal? data = entity.TempTableVar20;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar20 = Convert.ToDecimal(value);
					else
						entity.TempTableVar20 = null;;
				}
			}
				
			public System.String TempTableVar21
			{
				get
				{
					System.Decimal? data = entity.TempTableVar21;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar21 = Convert.ToDecimal(value);
					else
						entity.TempTableVar21 = null;;
				}
			}
				
			public System.String TempTableVar22
			{
				get
				{
					System.Decimal? data = entity.TempTableVar22;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar22 = Convert.ToDecimal(value);
					else
						entity.TempTableVar22 = null;;
				}
			}
				
			public System.String TempTableVar23
			{
				get
				{
					System.Decimal? data = entity.TempTableVar23;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar23 = Convert.ToDecimal(value);
					else
						entity.TempTableVar23 = null;;
				}
			}
				
			public System.String TempTableVar24
			{
				get
				{
					System.Decimal? data = entity.TempTableVar24;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar24 = Convert.ToDecimal(value);
					else
						entity.TempTableVar24 = null;;
				}
			}
				
			public System.String TempTableVar25
			{
				get
				{
					System.Decimal? data = entity.TempTableVar25;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar25 = Convert.ToDecimal(value);
					else
						entity.TempTableVar25 = null;;
				}
			}
				
			/// <summary>
			/// String column wrapper: empty input clears to null, and the entity setter applies the
			/// length limit.
			/// </summary>
			public System.String TempTableVar6
			{
				get
				{
					System.String data = entity.TempTableVar6;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar6 = Convert.ToString(value);
					else
						entity.TempTableVar6 = null;;
				}
			}
				
			public System.String TempTableVar7
			{
				get
				{
					System.String data = entity.TempTableVar7;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar7 = Convert.ToString(value);
					else
						entity.TempTableVar7 = null;;
				}
			}
				
			public System.String TempTableVar8
			{
				get
				{
					System.String data = entity.TempTableVar8;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar8 = Convert.ToString(value);
					else
						entity.TempTableVar8 = null;;
				}
			}
				
			public System.String TempTableVar9
			{
				get
				{
					System.String data = entity.TempTableVar9;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar9 = Convert.ToString(value);
					else
						entity.TempTableVar9 = null;;
				}
			}
				
			public System.String TempTableVar10
			{
				get
				{
					System.String data = entity.TempTableVar10;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar10 = Convert.ToString(value);
					else
						entity.TempTableVar10 = null;;
				}
			}
				
			public System.String TempTableVar30
			{
				get
				{
					System.String data = entity.TempTableVar30;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar30 = Convert.ToString(value);
					else
						entity.TempTableVar30 = null;;
				}
			}
				
			public System.String TempTableVar31
			{
				get
				{
					System.String data = entity.TempTableVar31;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar31 = Convert.ToString(value);
					else
						entity.TempTableVar31 = null;;
				}
			}
				
			public System.String TempTableVar32
			{
				get
				{
					System.String data = entity.TempTableVar32;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar32 = Convert.ToString(value);
					else
						entity.TempTableVar32 = null;;
				}
			}
				
			public System.String TempTableVar33
			{
				get
				{
					System.String data = entity.TempTableVar33;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar33 = Convert.ToString(value);
					else
						entity.TempTableVar33 = null;;
				}
			}
				
			public System.String TempTableVar34
			{
				get
				{
					System.String data = entity.TempTableVar34;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar34 = Convert.ToString(value);
					else
						entity.TempTableVar34 = null;;
				}
			}
				
			public System.String TempTableVar35
			{
				get
				{
					System.String data = entity.TempTableVar35;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar35 = Convert.ToString(value);
					else
						entity.TempTableVar35 = null;;
				}
			}
				
			/// <summary>
			/// The only nullable Int64 wrapper. Empty input sets null here, where the non-nullable
			/// Int64 wrappers ignore it.
			/// </summary>
			public System.String TempTableVarFkId
			{
				get
				{
					System.Int64? data = entity.TempTableVarFkId;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVarFkId = Convert.ToInt64(value);
					else
						entity.TempTableVarFkId = null;;
				}
			}
				
			public System.String TempTableVar36
			{
				get
				{
					System.Decimal? data = entity.TempTableVar36;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar36 = Convert.ToDecimal(value);
					else
						entity.TempTableVar36 = null;;
				}
			}
				
			public System.String TempTableVar37
			{
				get
				{
					System.Decimal? data = entity.TempTableVar37;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar37 = Convert.ToDecimal(value);
					else
						entity.TempTableVar37 = null;;
				}
			}
				
			public System.String TempTableVar38
			{
				get
				{
					System.Decimal? data = entity.TempTableVar38;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar38 = Convert.ToDecimal(value);
					else
						entity.TempTableVar38 = null;;
				}
			}
				
			public System.String TempTableVar39
			{
				get
				{
					System.Decimal? data = entity.TempTableVar39;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar39 = Convert.ToDecimal(value);
					else
						entity.TempTableVar39 = null;;
				}
			}
				
			/// <summary>
			/// Last wrapper. Like the other decimals, it clears on empty input and parses
			/// everything else with Convert.ToDecimal.
			/// </summary>
			public System.String TempTableVar40
			{
				get
				{
					System.Decimal? data = entity.TempTableVar40;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if(!String.IsNullOrEmpty(value))
						entity.TempTableVar40 = Convert.ToDecimal(value);
					else
						entity.TempTableVar40 = null;;
				}
			}
			

			/// <summary>
			/// Back-reference set once in the constructor. The wrapper keeps no values of its own.
			/// </summary>
			private esTempTable entity;
		}
		#endregion
	
		#region IEntity Members

		/// <summary>
		/// Supplies the column metadata that FindByPropertyName, CharacterMaxLength lookups and
		/// GetColumnLength read.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return TempTableMetadata.Meta(); }
		}

		/// <summary>
		/// Lazily created query bound to this entity. Load replaces it with the query it is given,
		/// after which this getter returns that query instead.
		/// </summary>
		public TempTableQuery Query
		{
			get
			{
				if (esQuery == null)
				{
					esQuery = new TempTableQuery();		
					// The connection name is copied at creation time only. A later
					// ForceDataBaseGroup call does not update a query already cached here.
					esQuery.es2.Connection.Name = this.es.Connection.Name;
					// Run after the name copy so the load callback is wired up. InitQuery assigns
					// the entity's connection only when the query reports none.
					this.InitQuery(esQuery);
				}

				return esQuery;
			}
		}
		
		/// <summary>
		/// Makes the given query the entity's cached query, runs it, and writes a performance entry
		/// with its start and stop times.
		/// </summary>
		public bool Load(TempTableQuery query)
		{ 	
			// UTC timestamps keep the measured span free of local clock shifts such as
			// daylight-saving changes.
			var startTime = DateTime.UtcNow;
			// Replacing esQuery first means this.Query below returns this same query rather than
			// building a new one.
			this.esQuery = query;			
			this.InitQuery(this.esQuery);
			// If this load throws, the exception propagates and no performance entry is written.
			bool retVal = this.Query.Load();
			var stopTime = DateTime.UtcNow;
			// Passes QueryTypes.Load, a count of 1, and the LastQuery recorded on the query just
			// run. The cast reaches the es member of esDynamicQuerySerializable.
			TempTable.LogDatabasePerformance(startTime, stopTime, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return retVal;
		}
		
		/// <summary>
		/// Links a query to this entity. The query's OnLoadDelegate is set to OnQueryLoaded, and
		/// the entity's connection is supplied only if the query has none.
		/// </summary>
		protected void InitQuery(TempTableQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			// A query that already has a connection, such as one set up by ForceDataBaseGroup in
			// LoadByPrimaryKeyDynamic, keeps it.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Returns the column's CharacterMaxLength cast to int, or 0 when no property of that name
		/// exists. This is the same limit the string setters use for truncation.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			var temp = this.Meta.Columns.FindByPropertyName(columnName);

			if (temp != null)
				return (int)temp.CharacterMaxLength;
			else
				return 0;
		}
		#endregion
		
		/// <summary>
		/// Cached query shared by the Query getter and Load. It is serialized with the entity,
		/// unlike esstrings.
		/// </summary>
		private TempTableQuery esQuery;
			
		/// <summary>
		/// Excluded from serialization. The str getter rebuilds it on demand, since it holds only a
		/// back-reference to this entity.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
	}
}
