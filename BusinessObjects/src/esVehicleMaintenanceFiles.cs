/*
 * Holds one row of the VehicleMaintenanceFiles table and reads and writes its columns through the
 * esEntity column store. Each setter raises OnPropertyChanged only when the base setter returns
 * true. A row is loaded either by a key-filtered VehicleMaintenanceFilesQuery or by the stored
 * procedure in es.spLoadByPrimaryKey, chosen by SqlAccessType. The connection name is derived from
 * DataAccess.SessionData and the forced database group, and is shared with the cached query.
 * SetProperty sends text and null through the nested esStrings wrapper, which converts them to
 * each column's type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	public abstract class esVehicleMaintenanceFiles : esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and a new
		/// entity starts on the SQL1 name for group 0 until ForceDataBaseGroup is called.
		/// </summary>
		public esVehicleMaintenanceFiles()
		{
	
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"VehicleMaintenanceFiles","Constructor");
	
		}
	
		/// <summary>
		/// Database group passed to GetSqlConnName; the key-lookup query is given the same group so
		/// it reads from the same database.
		/// </summary>
		internal int forceDatabaseGroup = 0;
	
		/// <summary>
		/// Used internally by EntitySpaces. It should not be called in your code
		/// to set a non-default Database group.
		/// For non-default Database group usage, 
		/// use the DynamicQuery API or a Stored Procedure.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field must be set first, because the next line reads it to recompute the
			// connection name.
			this.forceDatabaseGroup = databaseGroupEnumVal;
	
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"VehicleMaintenanceFiles","ForceDataBaseGroup");
	
		}
	
	
	
		
		public object GetColumn(string columnName) 
		{			
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
	
		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(Int64 idVehicleMaintenanceFiles)
		{
			// Any access type other than DynamicSQL takes the stored-procedure path.
			if( this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL )
				return this.LoadByPrimaryKeyDynamic(idVehicleMaintenanceFiles);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idVehicleMaintenanceFiles);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idVehicleMaintenanceFiles)
		{
			if( sqlAccessType == esSqlAccessType.DynamicSQL )
				return this.LoadByPrimaryKeyDynamic(idVehicleMaintenanceFiles);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idVehicleMaintenanceFiles);
		}
		
		private bool LoadByPrimaryKeyDynamic(Int64 idVehicleMaintenanceFiles)
		{
			VehicleMaintenanceFilesQuery query = new VehicleMaintenanceFilesQuery();
			// The group is applied before ReadWriteDb because ReadWriteDb reads the query's
			// forceDatabaseGroup; in the other order the name would be computed for group 0.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			
			
			// Copying the query's connection name back makes the entity point at the database the
			// row is read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdVehicleMaintenanceFiles == idVehicleMaintenanceFiles);
			
			// Calls the typed Load below, which also caches this query as Query and logs the
			// timing.
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idVehicleMaintenanceFiles)
		{
			esParameters parms = new esParameters();
			parms.Add("IdVehicleMaintenanceFiles",idVehicleMaintenanceFiles);

			// Goes straight to the base Load, so this path neither replaces the cached query nor
			// logs performance.
			return base.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
			
		#region CatchAllSetProperty
		
		public override void SetProperties(System.Collections.IDictionary values)
		{
	
			// The foreach casts each key to string; a non-string key throws InvalidCastException,
			// and values already applied stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}	
		
		public override void SetProperty(string name, object value)
		{	
			// A name the metadata knows is converted and set; one only ContainsColumn knows goes
			// to SetColumn; any other name throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes this branch too, so it follows the esStrings rules: nullable columns
				// become null, while the key, created date and status ignore it. Example:
				// SetProperty("IdFileLocation", "42") stores 42 through Convert.ToInt64.
				if (value == null || value is System.String)
				{
					switch (name)
					{			
						case "IdVehicleMaintenanceFiles":
							this.str.IdVehicleMaintenanceFiles = (string)value;
							break;
						case "IdVehicleMaintenance":
							this.str.IdVehicleMaintenance = (string)value;
							break;
						case "IdFileLocation":
							this.str.IdFileLocation = (string)value;
							break;
						case "VehicleMaintenanceFileTitle":
							this.str.VehicleMaintenanceFileTitle = (string)value;
							break;
						case "VehicleMaintenanceFileNotes":
							this.str.VehicleMaintenanceFileNotes = (string)value;
							break;
						case "VehicleMaintenanceFileCreatedDate":
							this.str.VehicleMaintenanceFileCreatedDate = (string)value;
							break;
						case "VehicleMaintenanceFileCreatedIdUser":
							this.str.VehicleMaintenanceFileCreatedIdUser = (string)value;
							break;
						case "VehicleMaintenanceFileStatus":
							this.str.VehicleMaintenanceFileStatus = (string)value;
							break;
						default:
							break;
					}
				}
				else
				{
					// Here value is neither null nor a string, so each type test decides alone. A
					// value of another type, such as an Int32 5 for IdFileLocation, is not
					// assigned, yet OnPropertyChanged is still raised. Title and notes have no
					// case, so a non-string value for them is ignored.
					switch (name)
					{
						case "IdVehicleMaintenanceFiles":
							if (value == null || value is System.Int64)
								this.IdVehicleMaintenanceFiles = (System.Int64)value;
							this.OnPropertyChanged("IdVehicleMaintenanceFiles");
							break;
						case "IdVehicleMaintenance":
							if (value == null || value is System.Int64)
								this.IdVehicleMaintenance = (System.Int64?)value;
							this.OnPropertyChanged("IdVehicleMaintenance");
							break;
						case "IdFileLocation":
							if (value == null || value is System.Int64)
								this.IdFileLocation = (System.Int64?)value;
							this.OnPropertyChanged("IdFileLocation");
							break;
						case "VehicleMaintenanceFileCreatedDate":
							if (value == null || value is System.DateTime)
								this.VehicleMaintenanceFileCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("VehicleMaintenanceFileCreatedDate");
							break;
						case "VehicleMaintenanceFileCreatedIdUser":
							if (value == null || value is System.Int64)
								this.VehicleMaintenanceFileCreatedIdUser = (System.Int64?)value;
							this.OnPropertyChanged("VehicleMaintenanceFileCreatedIdUser");
							break;
						case "VehicleMaintenanceFileStatus":
							if (value == null || value is System.Int32)
								this.VehicleMaintenanceFileStatus = (System.Int32)value;
							this.OnPropertyChanged("VehicleMaintenanceFileStatus");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion
		

				
		
		/// <summary>
		/// Maps to VehicleMaintenanceFiles.IdVehicleMaintenanceFiles
		/// </summary>
		virtual public Int64 IdVehicleMaintenanceFiles
		{
			get
			{
				// .Value throws InvalidOperationException when the key column holds no value.
				return base.GetSystemInt64("IdVehicleMaintenanceFiles").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdVehicleMaintenanceFiles", value))
				{
					this.OnPropertyChanged("IdVehicleMaintenanceFiles");
				}
			}
		}		
		
		/// <summary>
		/// Maps to VehicleMaintenanceFiles.IdVehicleMaintenance
		/// </summary>
		virtual public Int64? IdVehicleMaintenance
		{
			get
			{
				return base.GetSystemInt64("IdVehicleMaintenance");
			}
			
			set
			{
				if(base.SetSystemInt64("IdVehicleMaintenance", value))
				{
					this.OnPropertyChanged("IdVehicleMaintenance");
				}
			}
		}		
		
		/// <summary>
		/// Maps to VehicleMaintenanceFiles.IdFileLocation
		/// </summary>
		virtual public Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64("IdFileLocation");
			}
			
			set
			{
				if(base.SetSystemInt64("IdFileLocation", value))
				{
					this.OnPropertyChanged("IdFileLocation");
				}
			}
		}		
		
		/// <summary>
		/// Returns VehicleMaintenanceFileTitle, or the given default value when the column is null.
		/// </summary>
		virtual public System.String VehicleMaintenanceFileTitleOrDefaultValue(System.String defaultValue)
		{
			// Tests the raw column rather than the property, which turns null into an empty
			// string. A null column with default "n/a" gives "n/a"; a stored empty string gives
			// "".
			if(base.GetSystemString("VehicleMaintenanceFileTitle") == null)
				return defaultValue;
			return this.VehicleMaintenanceFileTitle;
		}
		
		virtual public bool VehicleMaintenanceFileTitleIsNull
		{
			get
			{
				return base.GetSystemString("VehicleMaintenanceFileTitle") == null;
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceFiles.VehicleMaintenanceFileTitle
		/// </summary>
		virtual public System.String VehicleMaintenanceFileTitle
		{
			get
			{
				// Null reads as String.Empty, so this getter can't tell null from empty;
				// VehicleMaintenanceFileTitleIsNull can.
				if(base.GetSystemString("VehicleMaintenanceFileTitle") == null)
					return System.String.Empty;
				return base.GetSystemString("VehicleMaintenanceFileTitle");
			}
			
			set
			{
				// Null skips truncation and is passed on to clear the column.
				if (value != null)
				{
					esColumnMetadata col = this.Meta.Columns.FindByPropertyName("VehicleMaintenanceFileTitle");
					// The limit is CharacterMaxLength; a missing column or a length of 0 means no
					// truncation. With a limit of 100, a 150-character title keeps its first 100
					// characters, with no error.
					int truncLen = (col != null) ? (int)col.CharacterMaxLength : 0;

					if (truncLen > 0)
					{
						if (value.Length > truncLen)
						{
							value = value.Substring(0, truncLen);
						}
					}
				}

				if(base.SetSystemString("VehicleMaintenanceFileTitle", value))
				{
					this.OnPropertyChanged("VehicleMaintenanceFileTitle");
				}
			}
		}		
		
		/// <summary>
		/// Returns VehicleMaintenanceFileNotes, or the given default value when the column is null.
		/// </summary>
		virtual public System.String VehicleMaintenanceFileNotesOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString("VehicleMaintenanceFileNotes") == null)
				return defaultValue;
			return this.VehicleMaintenanceFileNotes;
		}
		
		virtual public bool VehicleMaintenanceFileNotesIsNull
		{
			get
			{
				return base.GetSystemString("VehicleMaintenanceFileNotes") == null;
			}
		}
		
		/// <summary>
		/// Maps to VehicleMaintenanceFiles.VehicleMaintenanceFileNotes
		/// </summary>
		virtual public System.String VehicleMaintenanceFileNotes
		{
			get
			{
				if(base.GetSystemString("VehicleMaintenanceFileNotes") == null)
					return System.String.Empty;
				return base.GetSystemString("VehicleMaintenanceFileNotes");
			}
			
			set
			{
				if (value != null)
				{
					// Same truncation rule as the title, using the notes column's own length.
					esColumnMetadata col = this.Meta.Columns.FindByPropertyName("VehicleMaintenanceFileNotes");
					int truncLen = (col != null) ? (int)col.CharacterMaxLength : 0;

					if (truncLen > 0)
					{
						if (value.Length > truncLen)
						{
							value = value.Substring(0, truncLen);
						}
					}
				}

				if(base.SetSystemString("VehicleMaintenanceFileNotes", value))
				{
					this.OnPropertyChanged("VehicleMaintenanceFileNotes");
				}
			}
		}		
		
		/// <summary>
		/// Maps to VehicleMaintenanceFiles.VehicleMaintenanceFileCreatedDate
		/// </summary>
		virtual public System.DateTime VehicleMaintenanceFileCreatedDate
		{
			get
			{
				// .Value throws InvalidOperationException when the column is null; a stored
				// SqlDateTime.MinValue is returned as DateTime.MinValue, undoing the setter's
				// clamp.
				System.DateTime val = base.GetSystemDateTime("VehicleMaintenanceFileCreatedDate").Value;

				if(val == SqlDateTime.MinValue.Value) val = System.DateTime.MinValue;
				return val;
			}
			set
			{
				// This is done because the SQL minimum date value is greater than the CLR minimum date value.
				if(value < SqlDateTime.MinValue.Value) 
				{
					// Setting DateTime.MinValue stores SqlDateTime.MinValue and reads back as
					// DateTime.MinValue; any other date before SqlDateTime.MinValue also reads
					// back as DateTime.MinValue.
					value = SqlDateTime.MinValue.Value;
				}

				if(base.SetSystemDateTime("VehicleMaintenanceFileCreatedDate", value))
				{
					this.OnPropertyChanged("VehicleMaintenanceFileCreatedDate");
				}
			}
		}		
		
		/// <summary>
		/// Maps to VehicleMaintenanceFiles.VehicleMaintenanceFileCreatedIdUser
		/// </summary>
		virtual public System.Int64? VehicleMaintenanceFileCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("VehicleMaintenanceFileCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("VehicleMaintenanceFileCreatedIdUser", value))
				{
					this.OnPropertyChanged("VehicleMaintenanceFileCreatedIdUser");
				}
			}
		}		
		
		/// <summary>
		/// Maps to VehicleMaintenanceFiles.VehicleMaintenanceFileStatus
		/// </summary>
		virtual public System.Int32 VehicleMaintenanceFileStatus
		{
			get
			{
				// .Value throws InvalidOperationException when the status column is null.
				return base.GetSystemInt32("VehicleMaintenanceFileStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("VehicleMaintenanceFileStatus", value))
				{
					this.OnPropertyChanged("VehicleMaintenanceFileStatus");
				}
			}
		}		
		
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Made on first use; the field is NonSerialized, so after deserialization it is
				// null and a new wrapper is created here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}

		/// <summary>
		/// Getters format with ToString and setters parse with Convert under the current culture,
		/// writing through the entity's typed setters so truncation and change events still apply.
		/// Text that doesn't parse throws FormatException or OverflowException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esVehicleMaintenanceFiles entity)
			{
				this.entity = entity;
			}
			
	
			
			public System.String IdVehicleMaintenanceFiles
			{
				get
				{
					System.Int64? data = entity.IdVehicleMaintenanceFiles;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					// For the key, created date and status, empty or null text is ignored and the
					// old value kept; the nullable columns below set null instead.
					if(!string.IsNullOrEmpty(value))
						entity.IdVehicleMaintenanceFiles = Convert.ToInt64(value);
				}
			}
							
			public System.String IdVehicleMaintenance
			{
				get
				{
					System.Int64? data = entity.IdVehicleMaintenance;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdVehicleMaintenance = null;
					else
					{
						entity.IdVehicleMaintenance = Convert.ToInt64(value);
					}
				}
			}
							
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdFileLocation = null;
					else
					{
						entity.IdFileLocation = Convert.ToInt64(value);
					}
				}
			}
							
			public System.String VehicleMaintenanceFileTitle
			{
				get
				{
					System.String data = entity.VehicleMaintenanceFileTitle;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text stores null, not "", so assigning "" here makes
					// VehicleMaintenanceFileTitleIsNull true.
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceFileTitle = null;
					else
					{
						entity.VehicleMaintenanceFileTitle = Convert.ToString(value);
					}
				}
			}
							
			public System.String VehicleMaintenanceFileNotes
			{
				get
				{
					System.String data = entity.VehicleMaintenanceFileNotes;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceFileNotes = null;
					else
					{
						entity.VehicleMaintenanceFileNotes = Convert.ToString(value);
					}
				}
			}
							
			public System.String VehicleMaintenanceFileCreatedDate
			{
				get
				{
					// The entity property isn't nullable, so data is never null; an unset column
					// throws in the entity getter instead of giving an empty string.
					System.DateTime? data = entity.VehicleMaintenanceFileCreatedDate;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceFileCreatedDate = Convert.ToDateTime(value);
				}
			}
							
			public System.String VehicleMaintenanceFileCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.VehicleMaintenanceFileCreatedIdUser;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceFileCreatedIdUser = null;
					else
					{
						entity.VehicleMaintenanceFileCreatedIdUser = Convert.ToInt64(value);
					}
				}
			}
							
			public System.String VehicleMaintenanceFileStatus
			{
				get
				{
					System.Int32? data = entity.VehicleMaintenanceFileStatus;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.VehicleMaintenanceFileStatus = Convert.ToInt32(value);
				}
			}
			

			private esVehicleMaintenanceFiles entity;
		}
		#endregion
		
		public VehicleMaintenanceFilesQuery Query
		{
			get
			{
				// Built once; the entity's connection name is copied on before InitQuery so the
				// query targets the same database.
				if(this.query==null)
				{
					this.query = new VehicleMaintenanceFilesQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		
		
        new public bool Load(VehicleMaintenanceFilesQuery query)
        {
			DateTime timerStart = DateTime.UtcNow;
				
			// The passed query replaces the cached one, so Query below and later calls return it.
			this.query = query;
			this.InitQuery(this.query);
			bool success = Query.Load();
				
			DateTime timerStop = DateTime.UtcNow;
				
			// A row count of 1 is logged whether or not a row was found.
			VehicleMaintenanceFiles.LogDatabasePerformance(timerStart, timerStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
				
			return success;
        }
				
				
		protected void InitQuery(VehicleMaintenanceFilesQuery query)
		{
			// Rows the query loads are handed to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// The entity's connection is set only when the query reports none, so one already on
			// the query is kept.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}      
		
		
		/// <summary>
		/// Gets the length in characters of the specified column.
		/// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = Meta.Columns.FindByPropertyName(columnName);

			// Same lookup as the setters' truncation; 0 for an unknown name or a column without a
			// length.
			return (col != null) ? (int)col.CharacterMaxLength : 0;
		}

		#region Protected Members
		
		override protected IMetadata Meta 
		{ 
			get { return VehicleMaintenanceFilesMetadata.Meta(); } 
		}
		#endregion


		private VehicleMaintenanceFilesQuery query;
		[NonSerialized]
		private esStrings esstrings; // enables esVehicleMaintenanceFiles.esStrings.KeyName format
	}
}
