/*
 * Provides an abstract EntitySpaces entity for a FileLocation row, with typed properties for each
 * column plus loading by primary key. The connection name comes from SessionData, keyed by SQL1
 * and a database-group number that ForceDataBaseGroup can change. Loading runs either a dynamic
 * FileLocationQuery or a stored procedure. The dynamic path goes through Load, which times the
 * call and logs it. SetProperty sends text and null values through the nested esStrings wrapper,
 * which parses them, and sends other values straight to the typed properties. The lazily built
 * Query takes the entity's connection name at the moment it is created.
 */
using System;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esFileLocation : EntitySpaces.Core.esEntity
	{
		#region Constructor Methods

		/// <summary>
		/// Default constructor
		/// </summary>
		public esFileLocation() 
		{
			// Field initializers run before this body, so forceDatabaseGroup is always 0 here; a
			// different group only takes effect through ForceDataBaseGroup.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FileLocation", "Constructor");
		}

		/// <summary>
		/// Call this before the first use of Query. Query copies the connection name once, when it
		/// is created, so a query built earlier keeps the old name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FileLocation", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// The group number is read by the constructor, by ForceDataBaseGroup and by
		/// LoadByPrimaryKeyDynamic, which passes it on to each new query.
		/// </summary>
		internal int forceDatabaseGroup = 0;		
				
		/// <summary>
		/// Used internally by EntitySpaces, do not call.
		/// </summary>
		public object GetColumn(string columnName)
		{
			// The base column value and its name are both handed to GlobalMetadata.GetColumnCheck,
			// and its result is returned as is.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#endregion

		#region Load Methods

		/// <summary>
		/// Loads an entity by the primary key(s).
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idFileLocation)
		{
			// Any access type other than DynamicSQL on the current connection falls through to the
			// stored-procedure path.
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idFileLocation);
			else
				return LoadByPrimaryKeyStoredProcedure(idFileLocation);
		}

		/// <summary>
		/// Loads an entity by the primary key(s).
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idFileLocation)
		{
			// Same dispatch, but the caller picks the access type instead of the connection.
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idFileLocation);
			else
				return LoadByPrimaryKeyStoredProcedure(idFileLocation);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idFileLocation)
		{
			// A fresh query is built on each call. Load then stores it in the query field,
			// replacing any query built earlier.
			FileLocationQuery query = new FileLocationQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();		
			// The entity takes the query's connection name after ReadWriteDb, so later work on
			// this entity uses the same connection the load used.
			this.es.Connection.Name = query.es2.Connection.Name;		
			query.Where(query.IdFileLocation == idFileLocation);

			return Load(query);
		}

		#region LoadByPrimaryKeyStoredProcedure

		/// <summary>
		/// The parameter name "IdFileLocation" must match the stored procedure's parameter. This
		/// path calls base.Load directly, so it skips the timing and logging done in
		/// Load(FileLocationQuery).
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idFileLocation)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdFileLocation",idFileLocation);
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		#endregion
		#endregion
		
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key is cast to string, so a dictionary with a non-string key throws
			// InvalidCastException. Properties are applied in the dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);	
		}

		public override void SetProperty(string name, object value)
		{		
			// Resolution happens in three tiers: a mapped property, then any other column the
			// entity contains, else an exception.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and text go through the esStrings setters, which parse text. For example,
				// null for IdClient clears it, while null or "" for IdFileLocation leaves the key
				// unchanged.
				if(value == null || value is string)
				{
					switch (name)
					{
						case "IdFileLocation":
							this.str.IdFileLocation = (string)value; break;
						case "FileLocationSubPath":
							this.str.FileLocationSubPath = (string)value; break;
						case "FileLocationCreatedDate":
							this.str.FileLocationCreatedDate = (string)value; break;
						case "FileLocationCreatedBy":
							this.str.FileLocationCreatedBy = (string)value; break;
						case "FileLocationSize":
							this.str.FileLocationSize = (string)value; break;
						case "FileLocationName":
							this.str.FileLocationName = (string)value; break;
						case "IdClient":
							this.str.IdClient = (string)value; break;
						case "FileLocationTag":
							this.str.FileLocationTag = (string)value; break;
						case "OrginalFileName":
							this.str.OrginalFileName = (string)value; break;
						case "FileLocationBackupCopyComplete":
							this.str.FileLocationBackupCopyComplete = (string)value; break;
						case "FileLocationCrc":
							this.str.FileLocationCrc = (string)value; break;
					}
				}
				else
				{
					// Only non-string, non-null values reach here. String-typed properties given
					// such a value hit default and are ignored. A value of another type, such as
					// an Int32 for an Int64 column, is not assigned, yet OnPropertyChanged is
					// still raised.
					switch (name)
					{
						case "IdFileLocation":
							
								if (value == null || value is System.Int64)
									this.IdFileLocation = (System.Int64)value;
								OnPropertyChanged("IdFileLocation");
								
								break;
						case "FileLocationCreatedDate":
							
								if (value == null || value is System.DateTime)
									this.FileLocationCreatedDate = (System.DateTime)value;
								OnPropertyChanged("FileLocationCreatedDate");
								
								break;
						case "FileLocationSize":
							
								if (value == null || value is System.Int64)
									this.FileLocationSize = (System.Int64)value;
								OnPropertyChanged("FileLocationSize");
								
								break;
						case "IdClient":
							
								if (value == null || value is System.Int64)
									this.IdClient = (System.Int64?)value;
								OnPropertyChanged("IdClient");
								
								break;
						case "FileLocationTag":
							
								if (value == null || value is System.Int32)
									this.FileLocationTag = (System.Int32?)value;
								OnPropertyChanged("FileLocationTag");
								
								break;
						case "FileLocationBackupCopyComplete":
							
								if (value == null || value is System.Boolean)
									this.FileLocationBackupCopyComplete = (System.Boolean?)value;
								OnPropertyChanged("FileLocationBackupCopyComplete");
								
								break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// This covers columns with no mapped property, such as extra columns returned by a
				// query.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}		
		}

		#region Properties
	
		public virtual System.Int64 IdFileLocation
		{
			get
			{
				// .Value throws InvalidOperationException while the column holds null, for example
				// before a row is loaded.
				return base.GetSystemInt64("IdFileLocation").Value;
			}
			
			set
			{
				// The change event fires only when the base setter returns true.
				if(base.SetSystemInt64("IdFileLocation", value))
				
				{
					OnPropertyChanged("IdFileLocation");
				}
			}
		}
		
		public virtual System.String FileLocationSubPath
		{
			get
			{
				// A null column reads as an empty string; use the IsNull and OrDefaultValue
				// members to tell the two apart where they exist.
				return base.GetSystemString("FileLocationSubPath")  ?? string.Empty;
			}
			
			set
			{
				// The value is cut to the column's CharacterMaxLength when that limit is positive.
				// For example, with a limit of 50 a 60-character path keeps its first 50
				// characters. A limit of 0 or less, or no metadata, means no cut.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(FileLocationMetadata.PropertyNames.FileLocationSubPath);
				if (col != null)
				{
					int charLimit = col.CharacterMaxLength;
					if (value != null && value.Length > charLimit && charLimit > 0) value = value.Substring(0, charLimit);
				}

				if(base.SetSystemString("FileLocationSubPath", value))
				{
					OnPropertyChanged("FileLocationSubPath");
				}
			}
		}
		
		public virtual System.DateTime FileLocationCreatedDate
		{
			get
			{
				System.DateTime? val = base.GetSystemDateTime("FileLocationCreatedDate");
			   // SqlDateTime.MinValue (1753-01-01) reads back as DateTime.MinValue. A null column
			   // makes the cast throw.
			   if (val != null && val == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				   return System.DateTime.MinValue;
			   else 
				   return (System.DateTime)val;
			}
			
			set
			{
				// Dates earlier than SQL Server's minimum are raised to it. DateTime.MinValue is
				// therefore stored as 1753-01-01 and, through the getter, reads back as
				// DateTime.MinValue.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime("FileLocationCreatedDate", value))
				{
					OnPropertyChanged("FileLocationCreatedDate");
				}
			}
		}
		
		public virtual System.String FileLocationCreatedBy
		{
			get
			{
				return base.GetSystemString("FileLocationCreatedBy")  ?? string.Empty;
			}
			
			set
			{
				// Truncated to the column limit in the same way as FileLocationSubPath.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(FileLocationMetadata.PropertyNames.FileLocationCreatedBy);
				if (col != null)
				{
					int charLimit = col.CharacterMaxLength;
					if (value != null && value.Length > charLimit && charLimit > 0) value = value.Substring(0, charLimit);
				}

				if(base.SetSystemString("FileLocationCreatedBy", value))
				{
					OnPropertyChanged("FileLocationCreatedBy");
				}
			}
		}
		
		public virtual System.Int64 FileLocationSize
		{
			get
			{
				// Like IdFileLocation, this throws while the column is null.
				return base.GetSystemInt64("FileLocationSize").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("FileLocationSize", value))
				
				{
					OnPropertyChanged("FileLocationSize");
				}
			}
		}
		
		public virtual System.String FileLocationName
		{
			get
			{
				return base.GetSystemString("FileLocationName")  ?? string.Empty;
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(FileLocationMetadata.PropertyNames.FileLocationName);
				if (col != null)
				{
					int charLimit = col.CharacterMaxLength;
					if (value != null && value.Length > charLimit && charLimit > 0) value = value.Substring(0, charLimit);
				}

				if(base.SetSystemString("FileLocationName", value))
				{
					OnPropertyChanged("FileLocationName");
				}
			}
		}
		
		public virtual System.Int64? IdClient
		{
			get
			{
				// Nullable, so an unset client reads as null instead of throwing.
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
		
		public virtual System.Int32? FileLocationTag
		{
			get
			{
				// Nullable Int32; null passes through in both directions.
				return base.GetSystemInt32("FileLocationTag");
			}
			
			set
			{
				if(base.SetSystemInt32("FileLocationTag", value))
				
				{
					OnPropertyChanged("FileLocationTag");
				}
			}
		}
		
		/// <summary>
		/// Maps to FileLocation.OrginalFileName
		/// </summary>
		public virtual System.String OrginalFileName
		{
			get
			{
				return base.GetSystemString("OrginalFileName")  ?? string.Empty;
			}
			set
			{
				#region GetLength

				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(FileLocationMetadata.PropertyNames.OrginalFileName);
				if (col != null)
				{
					int charLimit = col.CharacterMaxLength;
					if (value != null && value.Length > charLimit && charLimit > 0) value = value.Substring(0, charLimit);
				}

#endregion

				if(base.SetSystemString("OrginalFileName", value))
				{
					OnPropertyChanged("OrginalFileName");
				}
			}
		}

		public virtual System.String OrginalFileNameOrDefaultValue(System.String defaultValue)
		{
			// The default is returned only when the column is null. A stored empty string is
			// returned as is.
			String v = base.GetSystemString("OrginalFileName");
			if(v == null)
				return defaultValue;
			else
				return this.OrginalFileName;
		}

		public virtual System.Boolean OrginalFileNameIsNull
		{
			// Needed because the property getter turns null into an empty string.
			get { return base.GetSystemString("OrginalFileName") == null; }
		}

		public virtual System.Boolean? FileLocationBackupCopyComplete
		{
			get
			{
				// Null stays null, so three states are possible: true, false and unknown.
				return base.GetSystemBoolean("FileLocationBackupCopyComplete");
			}
			
			set
			{
				if(base.SetSystemBoolean("FileLocationBackupCopyComplete", value))
				
				{
					OnPropertyChanged("FileLocationBackupCopyComplete");
				}
			}
		}
		
		/// <summary>
		/// Maps to FileLocation.FileLocationCrc
		/// </summary>
		public virtual System.String FileLocationCrc
		{
			get
			{
				return base.GetSystemString("FileLocationCrc")  ?? string.Empty;
			}
			set
			{
				#region GetLength

				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(FileLocationMetadata.PropertyNames.FileLocationCrc);
				if (col != null)
				{
					int charLimit = col.CharacterMaxLength;
					if (value != null && value.Length > charLimit && charLimit > 0) value = value.Substring(0, charLimit);
				}

#endregion

				if(base.SetSystemString("FileLocationCrc", value))
				{
					OnPropertyChanged("FileLocationCrc");
				}
			}
		}

		public virtual System.String FileLocationCrcOrDefaultValue(System.String defaultValue)
		{
			// Same rule as OrginalFileNameOrDefaultValue: only a null column yields the default.
			String v = base.GetSystemString("FileLocationCrc");
			if(v == null)
				return defaultValue;
			else
				return this.FileLocationCrc;
		}

		public virtual System.Boolean FileLocationCrcIsNull
		{
			get { return base.GetSystemString("FileLocationCrc") == null; }
		}

		#endregion	
		
		#region String Properties

		/// <summary>
		/// Hidden from designer property grids. It is created on first access and then reused.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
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
		#endregion
 				
		#region Query Logic
		protected void InitQuery(FileLocationQuery query)
		{
			// OnQueryLoaded is hooked on every call. The entity's connection is given only to a
			// query that has none, so a query's own connection wins.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}
		#endregion
			
		/// <summary>
		/// Not serialized, so after deserialization the field is null and str rebuilds the wrapper
		/// on next access.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings = null;

		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			// Column metadata used by SetProperty, the string setters' length limits and
			// GetColumnLength.
			get { return FileLocationMetadata.Meta(); }
		}

		#region Query Logic
		
		public FileLocationQuery Query
		{
			get 
			{
				// Built once; the query field keeps it until Load replaces it.
				if(query == null)
				{
					query = new FileLocationQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return query; 
			}
		}
		
		#region Load with Query
		public bool Load(FileLocationQuery query)
		{
			DateTime startDate = System.DateTime.UtcNow;
			// The query is stored before this.Query is read, so the Load and logging calls below
			// act on the passed query.
			this.query = query;
			this.InitQuery(query);
			bool retVal = this.Query.Load();
			DateTime endDate = System.DateTime.UtcNow;
			// Logs elapsed UTC time, the Load type, a count of 1 and the last query text.
			FileLocation.LogDatabasePerformance(startDate, endDate, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		} 	
        #endregion
		
		/// <summary>
		/// Gets the size of the column defined in the database by using the MaxLength attribute.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, not by database column name.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (col != null)
			{
				return col.CharacterMaxLength;
			}
			
			// 0 means the property is unknown. The string setters also treat a limit of 0 as "no
			// truncation".
			return 0;
		}

		
		/// <summary>
		/// Shared by Query and Load; Load overwrites it.
		/// </summary>
		private FileLocationQuery query;
		#endregion	
		
		
		/// <summary>
		/// Exposes every column as text. Getters format with Convert.ToString under the current
		/// culture. Setters parse with Convert, which throws FormatException on bad text. For the
		/// non-nullable IdFileLocation, FileLocationCreatedDate and FileLocationSize, null or "" is
		/// ignored; for the other columns it clears the value to null.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			#region Constructs

			public esStrings(esFileLocation entity)
			{
				this.entity = entity;
			}

			#endregion	

			#region Properties
		
			public System.String IdFileLocation
			{
				get
				{
					// The entity property is non-nullable, so an unset column shows up as the
					// getter's exception rather than an empty string.
					System.Int64? data = entity.IdFileLocation;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// "42" sets the key to 42; null or "" leaves it unchanged.
					if(value != null && value.Length > 0)
						entity.IdFileLocation = Convert.ToInt64(value);
				}
			}

			public System.String FileLocationSubPath
			{
				get
			   {
					System.String data = entity.FileLocationSubPath;
					return data == null ? String.Empty : Convert.ToString(data);
			   }
			
				set
			   {
				   // Null or "" clears the column to null, which the entity getter then reads as
				   // an empty string.
				   if(value == null || value.Length == 0)
						entity.FileLocationSubPath = null;
					else
						entity.FileLocationSubPath = Convert.ToString(value);
			   }
			}

			public System.String FileLocationCreatedDate
			{
				get
				{
					System.DateTime? data = entity.FileLocationCreatedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// Parsed with the current culture, then clamped by the entity setter to SQL
					// Server's minimum date.
					if(value != null && value.Length > 0)
						entity.FileLocationCreatedDate = Convert.ToDateTime(value);
				}
			}

			public System.String FileLocationCreatedBy
			{
				get
			   {
					System.String data = entity.FileLocationCreatedBy;
					return data == null ? String.Empty : Convert.ToString(data);
			   }
			
				set
			   {
				   if(value == null || value.Length == 0)
						entity.FileLocationCreatedBy = null;
					else
						entity.FileLocationCreatedBy = Convert.ToString(value);
			   }
			}

			public System.String FileLocationSize
			{
				get
				{
					System.Int64? data = entity.FileLocationSize;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value != null && value.Length > 0)
						entity.FileLocationSize = Convert.ToInt64(value);
				}
			}

			public System.String FileLocationName
			{
				get
			   {
					System.String data = entity.FileLocationName;
					return data == null ? String.Empty : Convert.ToString(data);
			   }
			
				set
			   {
				   if(value == null || value.Length == 0)
						entity.FileLocationName = null;
					else
						entity.FileLocationName = Convert.ToString(value);
			   }
			}

			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// "" clears the client; "abc" throws FormatException.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}

			public System.String FileLocationTag
			{
				get
				{
					System.Int32? data = entity.FileLocationTag;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.FileLocationTag = null;
					else
						entity.FileLocationTag = Convert.ToInt32(value);
				}
			}
			public System.String OrginalFileName
			{
				get
				{
					System.String data = entity.OrginalFileName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.OrginalFileName = null;
					else
						entity.OrginalFileName = Convert.ToString(value);
				}
			}

			public System.String FileLocationBackupCopyComplete
			{
				get
				{
					System.Boolean? data = entity.FileLocationBackupCopyComplete;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					// Convert.ToBoolean accepts "True" or "false" in any case, while "1" throws
					// FormatException.
					if(value == null || value.Length == 0)
						entity.FileLocationBackupCopyComplete = null;
					else
						entity.FileLocationBackupCopyComplete = Convert.ToBoolean(value);
				}
			}
			public System.String FileLocationCrc
			{
				get
				{
					System.String data = entity.FileLocationCrc;
					return data == null ? String.Empty : Convert.ToString(data);
				}
			
				set
				{
					if(value == null || value.Length == 0)
						entity.FileLocationCrc = null;
					else
						entity.FileLocationCrc = Convert.ToString(value);
				}
			}


			#endregion	
		
			/// <summary>
			/// A back-reference only; the wrapper stores no values of its own, and every read and
			/// write goes to this entity.
			/// </summary>
			private esFileLocation entity;
		}
	}
}
