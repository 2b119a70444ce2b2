/*
 * Maps one import-file row onto an EntitySpaces entity. Typed properties read and write column
 * values through the base class, raise dates to SqlDateTime.MinValue, cut strings to the column
 * width, and raise change events only when the base setter returns true. A nested string view
 * parses and formats the same columns, and SetProperty sends untyped input through either that
 * view or the typed properties. Loading goes through LoadByPrimaryKey, which picks dynamic SQL or
 * a stored procedure, and Load, which times the query and logs it. Connection names come from the
 * database group in forceDatabaseGroup, so ForceDataBaseGroup has to run before a load for that
 * group to reach both the entity and the queries it builds.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so it is used through a subclass; it holds all column access, string conversion
	/// and loading for the row.
	/// </summary>
	[Serializable]
	abstract public class esImportFile : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group passed to SessionData.GetSqlConnName when a connection name is resolved.
		/// It holds its default of 0 until ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic
		/// passes it to every query it builds.
		/// </summary>
		internal int forceDatabaseGroup;
		#region Constructors
		/// <summary>
		/// Runs before a caller can set forceDatabaseGroup, so the first connection name is always
		/// resolved with the field at its default value.
		/// </summary>
		public esImportFile()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (SessionData.SQL1,
																					  forceDatabaseGroup,
																					  "ImportFile",
																					  "Constructor");
		}
		#endregion
		/// <summary>
		/// Stores the group and re-resolves the entity's connection name at once. Call it before
		/// LoadByPrimaryKey so the dynamic load builds its query for the same group.
		/// </summary>
		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (SessionData.SQL1,
																					  forceDatabaseGroup,
																					  "ImportFile",
																					  "ForceDataBaseGroup");
		}

		#region Data Properties
		public virtual System.Int64 IdImportFile
		{
			get
			{
				// Non-nullable wrapper: .Value throws InvalidOperationException when the base
				// getter returns null.
				return base.GetSystemInt64(ImportFileMetadata.ColumnNames.IdImportFile).Value;
			}
			
			set
			{
				// OnPropertyChanged fires only when SetSystemInt64 returns true, so an assignment
				// the base reports as unchanged raises no event.
				if(base.SetSystemInt64(ImportFileMetadata.ColumnNames.IdImportFile, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.IdImportFile);
			}
		}		
		
		public virtual System.DateTime ImportFileDate
		{
			get
			{
				System.DateTime tmpValue = this.GetSystemDateTime(ImportFileMetadata.ColumnNames.ImportFileDate).Value;
				// Reverses the setter's clamping: a stored SqlDateTime.MinValue reads back as
				// DateTime.MinValue, so writing DateTime.MinValue and reading it again gives
				// DateTime.MinValue. A null column throws through .Value.
				return (tmpValue == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : tmpValue);
			}
			
			set
			{
				// Any value earlier than SqlDateTime.MinValue, including DateTime.MinValue, is
				// raised to that floor because a SQL Server datetime column cannot hold it.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ImportFileMetadata.ColumnNames.ImportFileDate, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.ImportFileDate);
			}
		}		
      
		public virtual System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(ImportFileMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(ImportFileMetadata.ColumnNames.IdFileLocation, value))
				{
					// A new key makes the cached parent row stale, so the cache is cleared and the
					// navigation property is reported as changed before the key itself.
					this._UpToFileLocationByIdFileLocation = null;
					this.OnPropertyChanged("UpToFileLocationByIdFileLocation");
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.IdFileLocation);
				}
			}
		}		
		
		public virtual System.Int32 ImportFileStatus
		{
			get
			{
				// Same rule as IdImportFile: a null column throws instead of returning a default.
				return base.GetSystemInt32(ImportFileMetadata.ColumnNames.ImportFileStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ImportFileMetadata.ColumnNames.ImportFileStatus, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.ImportFileStatus);
			}
		}		
      
		public virtual System.Int64? IdImportRule
		{
			get
			{
				return base.GetSystemInt64(ImportFileMetadata.ColumnNames.IdImportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ImportFileMetadata.ColumnNames.IdImportRule, value))
				{
					// Same cache reset as IdFileLocation, here for the cached import rule.
					this._UpToImportRuleByIdImportRule = null;
					this.OnPropertyChanged("UpToImportRuleByIdImportRule");
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.IdImportRule);
				}
			}
		}		
		
		public virtual System.DateTime? ImportFileFirstCompletedDate
		{
			get
			{
				System.DateTime? tmpValue = this.GetSystemDateTime(ImportFileMetadata.ColumnNames.ImportFileFirstCompletedDate);				
								
				if (tmpValue != null)
				{
				// Null passes through as is. Only the SqlDateTime.MinValue floor is mapped back to
				// DateTime.MinValue, as in ImportFileDate.
				if(((System.DateTime)tmpValue) == System.Data.SqlTypes.SqlDateTime.MinValue.Value) tmpValue = System.DateTime.MinValue;
				}
								
				return tmpValue;
			}
			
			set
			{
				if (value != null)
				{
					// Null is stored as null. Non-null values below the SQL datetime floor are
					// clamped the same way as ImportFileDate.
					if (((System.DateTime)value) < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime(ImportFileMetadata.ColumnNames.ImportFileFirstCompletedDate, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.ImportFileFirstCompletedDate);
			}
		}		
		
		/// <summary>
		/// Tells a null column apart from an empty one: null returns defaultValue, while a stored
		/// empty string is returned unchanged.
		/// </summary>
		virtual public string ImportFileNotesOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ImportFileMetadata.ColumnNames.ImportFileNotes) == null)
				return defaultValue;
				
			return this.ImportFileNotes;
		}
			
		virtual public bool ImportFileNotesIsNull
		{
			get 
			{
				return base.GetSystemString(ImportFileMetadata.ColumnNames.ImportFileNotes) == null;
			}
		}
		virtual public string ImportFileNotes
		{
			get
			{
				// A null column reads as string.Empty, which hides the difference between null and
				// empty; ImportFileNotesIsNull and the OrDefaultValue method keep it.
				if (base.GetSystemString(ImportFileMetadata.ColumnNames.ImportFileNotes) == null)
					return string.Empty;
					
				return base.GetSystemString(ImportFileMetadata.ColumnNames.ImportFileNotes);
			}
			
			set
			{
				// Truncation follows the column metadata. For example, with CharacterMaxLength 100
				// a 120-character note keeps its first 100 characters. If the property has no
				// metadata entry, or its length is zero or less, the value is stored uncut.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportFileMetadata.PropertyNames.ImportFileNotes);
				if(colmeta != null)
				{
					int MaxSize = (int)colmeta.CharacterMaxLength; // size ok for ansi or unicode column

					if(value != null && value.Length > MaxSize && MaxSize > 0)
						value = value.Substring(0,MaxSize);
				}
				// A null value is stored as a null column, which the getter then reports as
				// string.Empty.
				if(base.SetSystemString(ImportFileMetadata.ColumnNames.ImportFileNotes, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.ImportFileNotes);
			}
		}		
      
		public virtual System.Int32? ImportRuleType
		{
			get
			{
				return base.GetSystemInt32(ImportFileMetadata.ColumnNames.ImportRuleType);
			}
			
			set
			{
				if(base.SetSystemInt32(ImportFileMetadata.ColumnNames.ImportRuleType, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.ImportRuleType);
			}
		}		
      
		public virtual System.Int64? IdManifest
		{
			get
			{
				return base.GetSystemInt64(ImportFileMetadata.ColumnNames.IdManifest);
			}
			
			set
			{
				if(base.SetSystemInt64(ImportFileMetadata.ColumnNames.IdManifest, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.IdManifest);
			}
		}		
      
		public virtual System.Int32? ImportFramework
		{
			get
			{
				return base.GetSystemInt32(ImportFileMetadata.ColumnNames.ImportFramework);
			}
			
			set
			{
				if(base.SetSystemInt32(ImportFileMetadata.ColumnNames.ImportFramework, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.ImportFramework);
			}
		}		
      
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(ImportFileMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ImportFileMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.IdClient);
			}
		}		
      
		public virtual System.Int32? SuccessCount
		{
			get
			{
				return base.GetSystemInt32(ImportFileMetadata.ColumnNames.SuccessCount);
			}
			
			set
			{
				if(base.SetSystemInt32(ImportFileMetadata.ColumnNames.SuccessCount, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.SuccessCount);
			}
		}		
      
		public virtual System.Int32? FailedCount
		{
			get
			{
				return base.GetSystemInt32(ImportFileMetadata.ColumnNames.FailedCount);
			}
			
			set
			{
				if(base.SetSystemInt32(ImportFileMetadata.ColumnNames.FailedCount, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.FailedCount);
			}
		}		
		
		/// <summary>
		/// Same null handling as ImportFileNotesOrDefaultValue.
		/// </summary>
		virtual public string ImportFileOriginalFileNameOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ImportFileMetadata.ColumnNames.ImportFileOriginalFileName) == null)
				return defaultValue;
				
			return this.ImportFileOriginalFileName;
		}
			
		virtual public bool ImportFileOriginalFileNameIsNull
		{
			get 
			{
				return base.GetSystemString(ImportFileMetadata.ColumnNames.ImportFileOriginalFileName) == null;
			}
		}
		virtual public string ImportFileOriginalFileName
		{
			get
			{
				if (base.GetSystemString(ImportFileMetadata.ColumnNames.ImportFileOriginalFileName) == null)
					return string.Empty;
					
				return base.GetSystemString(ImportFileMetadata.ColumnNames.ImportFileOriginalFileName);
			}
			
			set
			{
				// Same truncation rule as ImportFileNotes, applied to this column's own
				// CharacterMaxLength.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportFileMetadata.PropertyNames.ImportFileOriginalFileName);
				if(colmeta != null)
				{
					int MaxSize = (int)colmeta.CharacterMaxLength; // size ok for ansi or unicode column

					if(value != null && value.Length > MaxSize && MaxSize > 0)
						value = value.Substring(0,MaxSize);
				}
				if(base.SetSystemString(ImportFileMetadata.ColumnNames.ImportFileOriginalFileName, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.ImportFileOriginalFileName);
			}
		}		
      
		public virtual System.Int32? ImportFileAttempt
		{
			get
			{
				return base.GetSystemInt32(ImportFileMetadata.ColumnNames.ImportFileAttempt);
			}
			
			set
			{
				if(base.SetSystemInt32(ImportFileMetadata.ColumnNames.ImportFileAttempt, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.ImportFileAttempt);
			}
		}		
		
		/// <summary>
		/// Same null handling as ImportFileNotesOrDefaultValue; the property name is used as
		/// written.
		/// </summary>
		virtual public string ImportFileLastFailedReaonsOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ImportFileMetadata.ColumnNames.ImportFileLastFailedReaons) == null)
				return defaultValue;
				
			return this.ImportFileLastFailedReaons;
		}
			
		virtual public bool ImportFileLastFailedReaonsIsNull
		{
			get 
			{
				return base.GetSystemString(ImportFileMetadata.ColumnNames.ImportFileLastFailedReaons) == null;
			}
		}
		virtual public string ImportFileLastFailedReaons
		{
			get
			{
				if (base.GetSystemString(ImportFileMetadata.ColumnNames.ImportFileLastFailedReaons) == null)
					return string.Empty;
					
				return base.GetSystemString(ImportFileMetadata.ColumnNames.ImportFileLastFailedReaons);
			}
			
			set
			{
				// Same truncation rule as ImportFileNotes.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ImportFileMetadata.PropertyNames.ImportFileLastFailedReaons);
				if(colmeta != null)
				{
					int MaxSize = (int)colmeta.CharacterMaxLength; // size ok for ansi or unicode column

					if(value != null && value.Length > MaxSize && MaxSize > 0)
						value = value.Substring(0,MaxSize);
				}
				if(base.SetSystemString(ImportFileMetadata.ColumnNames.ImportFileLastFailedReaons, value))
					this.OnPropertyChanged(ImportFileMetadata.PropertyNames.ImportFileLastFailedReaons);
			}
		}		
		#endregion

		#region Parent Collections
		/// <summary>
		/// Cached parent rows. The matching foreign-key setter clears each one, so a cached parent
		/// never outlives a change to its key.
		/// </summary>
		[CLSCompliant(false)]
		protected internal FileLocation _UpToFileLocationByIdFileLocation;
		
		[CLSCompliant(false)]
		protected internal ImportRule _UpToImportRuleByIdImportRule;
		
		#endregion

		#region String Properties

		/// <summary>
		/// Created on first use and then reused. The backing field is not serialized, so a
		/// deserialized entity builds a new view the next time it is accessed.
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
		/// String view over the entity, which SetProperty uses for string input. Getters format
		/// with Convert.ToString under the current culture and return empty for null. Setters parse
		/// with Convert, so text that does not parse throws FormatException and an out-of-range
		/// number throws OverflowException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esImportFile entity)
			{
				this.entity = entity;
			}
			
			public System.String IdImportFile
			{
				get
				{
					// entity.IdImportFile is non-nullable, so data is never null here. A missing
					// column comes out as an exception from the entity getter, not as an empty
					// string.
					System.Int64? data = entity.IdImportFile;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For this non-nullable column, null or empty input is ignored and the current
					// value is kept. Nullable columns such as IdFileLocation are set to null in
					// that case.
					if( value != null && value.Length > 0)
						entity.IdImportFile = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ImportFileDate
			{
				get
				{
					System.DateTime? data = entity.ImportFileDate;
					// The DateTime.MinValue that the entity returns for the clamped floor is
					// formatted like any other date, so it never shows up as empty.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if( value != null && value.Length > 0)
						entity.ImportFileDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty or null input clears the key, and through the entity setter it also
					// clears the cached parent location.
					if(value == null || value.Length == 0) 
						entity.IdFileLocation = null;
					else 
						entity.IdFileLocation = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ImportFileStatus
			{
				get
				{
					System.Int32? data = entity.ImportFileStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if( value != null && value.Length > 0)
						entity.ImportFileStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String IdImportRule
			{
				get
				{
					System.Int64? data = entity.IdImportRule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdImportRule = null;
					else 
						entity.IdImportRule = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ImportFileFirstCompletedDate
			{
				get
				{
					System.DateTime? data = entity.ImportFileFirstCompletedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsing goes through Convert.ToDateTime under the current culture, and the
					// parsed value then passes through the entity setter's clamping.
					if(value == null || value.Length == 0) 
						entity.ImportFileFirstCompletedDate = null;
					else 
						entity.ImportFileFirstCompletedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ImportFileNotes
			{
				get
				{
					System.String data = entity.ImportFileNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input stores null, so the column ends up null, not an empty string.
					if(value == null || value.Length == 0) 
						entity.ImportFileNotes = null;
					else 
						entity.ImportFileNotes = System.Convert.ToString(value);
				}
			}
			
			public System.String ImportRuleType
			{
				get
				{
					System.Int32? data = entity.ImportRuleType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ImportRuleType = null;
					else 
						entity.ImportRuleType = System.Convert.ToInt32(value);
				}
			}
			
			public System.String IdManifest
			{
				get
				{
					System.Int64? data = entity.IdManifest;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdManifest = null;
					else 
						entity.IdManifest = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ImportFramework
			{
				get
				{
					System.Int32? data = entity.ImportFramework;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ImportFramework = null;
					else 
						entity.ImportFramework = System.Convert.ToInt32(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else 
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String SuccessCount
			{
				get
				{
					System.Int32? data = entity.SuccessCount;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.SuccessCount = null;
					else 
						entity.SuccessCount = System.Convert.ToInt32(value);
				}
			}
			
			public System.String FailedCount
			{
				get
				{
					System.Int32? data = entity.FailedCount;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.FailedCount = null;
					else 
						entity.FailedCount = System.Convert.ToInt32(value);
				}
			}
			
			public System.String ImportFileOriginalFileName
			{
				get
				{
					System.String data = entity.ImportFileOriginalFileName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ImportFileOriginalFileName = null;
					else 
						entity.ImportFileOriginalFileName = System.Convert.ToString(value);
				}
			}
			
			public System.String ImportFileAttempt
			{
				get
				{
					System.Int32? data = entity.ImportFileAttempt;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ImportFileAttempt = null;
					else 
						entity.ImportFileAttempt = System.Convert.ToInt32(value);
				}
			}
			
			public System.String ImportFileLastFailedReaons
			{
				get
				{
					System.String data = entity.ImportFileLastFailedReaons;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ImportFileLastFailedReaons = null;
					else 
						entity.ImportFileLastFailedReaons = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Entity that this view reads and writes, fixed when the view is created.
			/// </summary>
			private esImportFile entity;
		}
		
		/// <summary>
		/// Excluded from serialization, so the str getter recreates it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Connects the query's load callback to this entity's OnQueryLoaded. The entity's
		/// connection is handed over only when the query has none, so a query that already resolved
		/// its own connection keeps it.
		/// </summary>
		protected void InitQuery(ImportFileQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
		#endregion
		
		/// <summary>
		/// Most recent query used by this entity. Load replaces it on each call; otherwise the
		/// Query getter creates it on first access.
		/// </summary>
		private ImportFileQuery query;	
		
		#region esLoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the access type set on the entity's connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idImportFile)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idImportFile);
			else
				return LoadByPrimaryKeyStoredProcedure(idImportFile);
		}

        /// <summary>
        /// Same as the other overload, except the caller chooses the access type and the
        /// connection's setting is ignored.
        /// </summary>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idImportFile)
        {
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idImportFile);
            else
                return LoadByPrimaryKeyStoredProcedure(idImportFile);
        }

		#endregion
		
		#region LoadByPrimaryKeyDynamic
		
		/// <summary>
		/// Loads an entity by primary key
		/// using Dynamic SQL rather than a Stored Procedure
		/// </summary>
		/// <param name="idImportFile">IdImportFile: </param>
		/// <returns>true if a row found and loaded into the object, false otherwise.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idImportFile)
		{
			// A new query every time, so filters from earlier loads never carry over.
			ImportFileQuery query = new ImportFileQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the connection name the query resolved for the forced group onto the entity,
			// so entity and query use the same connection. Load's InitQuery then leaves the
			// query's connection as it is.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdImportFile == idImportFile);
			return this.Load(query); 
		}		
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		
		/// <summary>
		/// Loads an entity by primary key
		/// using a Stored Procedure rather than Dynamic SQL
		/// </summary>
		/// <param name="idImportFile">IdImportFile: </param>
		/// <returns>true if a row found and loaded into the object, false otherwise.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idImportFile)
		{				
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name has to match the stored procedure's parameter, and
			// es.spLoadByPrimaryKey supplies the procedure name.
			parms.Add("IdImportFile",idImportFile);
			return this.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		#region Dynamic
		/// <summary>
		/// Loads an ImportFile
		/// using the esDynamicQuery API.
		/// </summary>
		/// <param name="query">Dynamic query.</param>
		/// <returns>true if succeeded, false otherwise.</returns>
		public bool Load(ImportFileQuery query)
		{
			// The timed span covers storing and initialising the query as well as the load itself.
			var tStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			// Query now returns the query stored just above, so no second query is created here.
			bool retVal = this.Query.Load();
			var tEnd = DateTime.UtcNow;
			// Logs the span with a count of 1 and the SQL text read from LastQuery, which needs
			// the cast to reach the serializable query's es member.
			ImportFile.LogDatabasePerformance(tStart, tEnd, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)Query).es.LastQuery);
			return retVal;
		}
		#endregion
		
		#region Query Logic
		
		public ImportFileQuery Query
		{
			get 
			{
				// Created on first access with the entity's connection name as it is at that
				// moment; later changes to that name don't reach an existing query.
				if(this.query == null)
				{
					this.query = new ImportFileQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				
				return this.query; 
			}
		}
		#endregion
		
		#region IHierarchical Members
		
		protected override IMetadata Meta
		{
			// Supplies the column metadata that the truncating setters, GetColumnLength and
			// SetProperty look up.
			get { return ImportFileMetadata.Meta(); }
		}
		#endregion
		
		
		#region GetColumnLength
		
		/// <summary> 
		/// Gets the maximum length of a string column for this object. 
		/// </summary>
		/// <param name="columnName">The column name to be looked up.</param>
		/// <returns>The maximum length of the column; 0 if the column could not be found.</returns> 
 		public int GetColumnLength(string columnName) 
		{ 
			// The lookup is by property name even though the parameter is called columnName.
			// Unknown names return 0, which the string setters also treat as no length limit.
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			
			if(colmeta != null)
				return (int)colmeta.CharacterMaxLength;
				
			return 0;	
		}
		
		#endregion
		
		#region GetColumn
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#endregion
		
		#region SetProperties
		/// <summary>
		/// Each entry goes through SetProperty in the dictionary's key order. A key that is not a
		/// string throws InvalidCastException in the foreach, and the first entry that throws stops
		/// the loop with the earlier entries already applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		#endregion

		#region SetProperty

		public override void SetProperty(string name, object value)
		{
			// A name with no mapped property can still be set when the row holds a column of that
			// name; any other unknown name throws.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
			else
			{
				// Null and string values go through the str view, which parses text. So null
				// leaves the three non-nullable columns unchanged and clears the nullable ones,
				// and a mapped name missing from this switch is ignored.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdImportFile": this.str.IdImportFile = (string)value; break;
						case "ImportFileDate": this.str.ImportFileDate = (string)value; break;
						case "IdFileLocation": this.str.IdFileLocation = (string)value; break;
						case "ImportFileStatus": this.str.ImportFileStatus = (string)value; break;
						case "IdImportRule": this.str.IdImportRule = (string)value; break;
						case "ImportFileFirstCompletedDate": this.str.ImportFileFirstCompletedDate = (string)value; break;
						case "ImportFileNotes": this.str.ImportFileNotes = (string)value; break;
						case "ImportRuleType": this.str.ImportRuleType = (string)value; break;
						case "IdManifest": this.str.IdManifest = (string)value; break;
						case "ImportFramework": this.str.ImportFramework = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "SuccessCount": this.str.SuccessCount = (string)value; break;
						case "FailedCount": this.str.FailedCount = (string)value; break;
						case "ImportFileOriginalFileName": this.str.ImportFileOriginalFileName = (string)value; break;
						case "ImportFileAttempt": this.str.ImportFileAttempt = (string)value; break;
						case "ImportFileLastFailedReaons": this.str.ImportFileLastFailedReaons = (string)value; break;
						default:
							break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches exactly. For
					// example, a boxed int given for IdImportFile fails the Int64 test and is
					// skipped, yet OnPropertyChanged is still raised. String columns have no case
					// here, so non-string values for them are ignored.
					switch (name)
					{
						case "IdImportFile":

							if(value == null || value is System.Int64)
								this.IdImportFile = (System.Int64)value;
							OnPropertyChanged("IdImportFile");
							break;
						case "ImportFileDate":

							if(value == null || value is System.DateTime)
								this.ImportFileDate = (System.DateTime)value;
							OnPropertyChanged("ImportFileDate");
							break;
						case "IdFileLocation":

							if(value == null || value is System.Int64)
								this.IdFileLocation = (System.Int64?)value;
							OnPropertyChanged("IdFileLocation");
							break;
						case "ImportFileStatus":

							if(value == null || value is System.Int32)
								this.ImportFileStatus = (System.Int32)value;
							OnPropertyChanged("ImportFileStatus");
							break;
						case "IdImportRule":

							if(value == null || value is System.Int64)
								this.IdImportRule = (System.Int64?)value;
							OnPropertyChanged("IdImportRule");
							break;
						case "ImportFileFirstCompletedDate":

							if(value == null || value is System.DateTime)
								this.ImportFileFirstCompletedDate = (System.DateTime?)value;
							OnPropertyChanged("ImportFileFirstCompletedDate");
							break;
						case "ImportRuleType":

							if(value == null || value is System.Int32)
								this.ImportRuleType = (System.Int32?)value;
							OnPropertyChanged("ImportRuleType");
							break;
						case "IdManifest":

							if(value == null || value is System.Int64)
								this.IdManifest = (System.Int64?)value;
							OnPropertyChanged("IdManifest");
							break;
						case "ImportFramework":

							if(value == null || value is System.Int32)
								this.ImportFramework = (System.Int32?)value;
							OnPropertyChanged("ImportFramework");
							break;
						case "IdClient":

							if(value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "SuccessCount":

							if(value == null || value is System.Int32)
								this.SuccessCount = (System.Int32?)value;
							OnPropertyChanged("SuccessCount");
							break;
						case "FailedCount":

							if(value == null || value is System.Int32)
								this.FailedCount = (System.Int32?)value;
							OnPropertyChanged("FailedCount");
							break;
						case "ImportFileAttempt":

							if(value == null || value is System.Int32)
								this.ImportFileAttempt = (System.Int32?)value;
							OnPropertyChanged("ImportFileAttempt");
							break;
						default:               
							break;
					}
				}
			}
		}
		#endregion
	}
}
