/*
 * Defines the abstract entity base for one VehicleFuelEntry row on EntitySpaces: typed properties
 * read and write columns through the base getters and setters, with string columns cut to their
 * metadata length and read back as empty instead of null. A primary-key load goes either through a
 * dynamic query or through a stored procedure. The dynamic path ends in Load, which caches the
 * query, wires it to this entity with InitQuery and logs the elapsed time. The connection name is
 * computed in the constructor and recomputed by ForceDataBaseGroup, and queries built here take
 * that group or name. SetProperty and the nested esStrings class let callers set columns from text
 * or untyped values, parsing text into each column's type.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleFuelEntry : esEntity
	{
		/// <summary>
		/// Database group handed to GetSqlConnName to pick the connection name; it stays 0 until
		/// ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic passes it on to its query.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Query cached by the Query property and replaced on every call to Load, so after a load
		/// it holds the query that was last run.
		/// </summary>
		private VehicleFuelEntryQuery query;

		public esVehicleFuelEntry() 
		{
			// Runs before any caller can reach ForceDataBaseGroup, so forceDatabaseGroup still has
			// its default 0 here; this name is used until a group is forced.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"VehicleFuelEntry","Constructor");
		}	
	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored first because the name lookup on the next line reads the field;
			// the new name overwrites the one the constructor chose, so this must be called before
			// loading to affect that load.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup,"VehicleFuelEntry","ForceDataBaseGroup");
		}	
	
		public object GetColumn(string columnName)
		{
			// Hands the base entity's raw value and the column name to
			// GlobalMetadata.GetColumnCheck and returns whatever that gives back.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName),columnName);
		}
	
		virtual public bool LoadByPrimaryKey(Int64 idVehicleFuelEntry)
		{
			// The path follows the connection's configured access type; any type other than
			// DynamicSQL goes to the stored procedure. The result is that of the chosen load.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idVehicleFuelEntry);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idVehicleFuelEntry);
		}

		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idVehicleFuelEntry)
		{
			// Same choice as the other overload, but the caller's access type is used and the
			// connection's setting is ignored.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idVehicleFuelEntry);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idVehicleFuelEntry);
		}

		private bool LoadByPrimaryKeyDynamic(Int64 idVehicleFuelEntry)
		{
			// A fresh query is built rather than the cached one, so a key load never reuses
			// filters left on Query by earlier calls.
			VehicleFuelEntryQuery query = new VehicleFuelEntryQuery();
			// The query gets this entity's group and ReadWriteDb before the key filter is added.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			query.Where(query.IdVehicleFuelEntry == idVehicleFuelEntry);
			// Copying the query's connection name onto the entity keeps both on the same name;
			// InitQuery inside Load only replaces a query's connection when it has none.
			this.es.Connection.Name = query.es2.Connection.Name;
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idVehicleFuelEntry)
		{
			// The key is sent as a single parameter named IdVehicleFuelEntry to the procedure
			// named by es.spLoadByPrimaryKey; this path does not touch the cached query and logs
			// no timing.
			esParameters parms = new esParameters();
			parms.Add("IdVehicleFuelEntry",idVehicleFuelEntry);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
		override public void SetProperties(IDictionary values)
		{
			// Keys are applied one by one through SetProperty, so an unknown key throws and stops
			// the loop, leaving keys applied before it already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		override public void SetProperty(string name, object value)
		{
			// Three cases: a property found in the column metadata goes through the string or
			// typed branch below; a name known only as a column of the row is written raw with
			// SetColumn; any other name throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// convert xml deserialized string values to real object values
				//
				if (value == null || value is System.String)
				{		
					// Null and strings go through the esStrings view, which parses the text into
					// the column's type; for example "42" for IdClient becomes 42L, and null or ""
					// clears a nullable column. A metadata name not listed here is ignored.
					switch (name)
					{
						case "IdVehicleFuelEntry": this.str.IdVehicleFuelEntry = (string)value; break;					
						case "IdClient": this.str.IdClient = (string)value; break;					
						case "FuelDayOfMonth": this.str.FuelDayOfMonth = (string)value; break;					
						case "VehicleTitle": this.str.VehicleTitle = (string)value; break;					
						case "VehicleOdometer": this.str.VehicleOdometer = (string)value; break;					
						case "FuelRate": this.str.FuelRate = (string)value; break;					
						case "FuelVolume": this.str.FuelVolume = (string)value; break;					
						case "FuelCost": this.str.FuelCost = (string)value; break;					
						case "ValidationResult": this.str.ValidationResult = (string)value; break;					
						case "ValidationWarningOnly": this.str.ValidationWarningOnly = (string)value; break;					
						case "IdVehicle": this.str.IdVehicle = (string)value; break;					
						case "VehOdometerChecksOnly": this.str.VehOdometerChecksOnly = (string)value; break;					
						case "VehDayOfMonthChecksOnly": this.str.VehDayOfMonthChecksOnly = (string)value; break;					
					}
				}
				else
				{
					// Non-string values are assigned only for these five numeric columns and only
					// when the boxed type matches exactly, so an int given for IdClient is not
					// assigned; OnPropertyChanged is still raised for the name either way.
					// Non-string values for the string columns match no case and are dropped.
					switch (name)
					{
						case "IdVehicleFuelEntry":
							if (value == null || value is System.Int64)
								this.IdVehicleFuelEntry = (System.Int64)value;
							OnPropertyChanged("IdVehicleFuelEntry");
							break; 
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break; 
						case "IdVehicle":
							if (value == null || value is System.Int64)
								this.IdVehicle = (System.Int64?)value;
							OnPropertyChanged("IdVehicle");
							break; 
						case "VehOdometerChecksOnly":
							if (value == null || value is int)
								this.VehOdometerChecksOnly = (int)value;
							OnPropertyChanged("VehOdometerChecksOnly");
							break; 
						case "VehDayOfMonthChecksOnly":
							if (value == null || value is int)
								this.VehDayOfMonthChecksOnly = (int)value;
							OnPropertyChanged("VehDayOfMonthChecksOnly");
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
				// The message carries the unknown name, e.g. "SetProperty Error: 'Foo' not found".
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	

		
		/// <summary>
		/// Maps to VehicleFuelEntry.IdVehicleFuelEntry
		/// </summary>
		virtual public System.Int64 IdVehicleFuelEntry
		{
			get
			{
				// The nullable base result is unwrapped with Value, so the column must hold a
				// value whenever this property is read.
				return base.GetSystemInt64(VehicleFuelEntryMetadata.ColumnNames.IdVehicleFuelEntry).Value;
			}
			
			set
			{
				// OnPropertyChanged is raised only when the base setter returns true.
				if(base.SetSystemInt64(VehicleFuelEntryMetadata.ColumnNames.IdVehicleFuelEntry, value))
					this.OnPropertyChanged("IdVehicleFuelEntry");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFuelEntry.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				// Nullable column: a null is returned as is, unlike the string properties, which
				// turn null into empty text.
				return base.GetSystemInt64(VehicleFuelEntryMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(VehicleFuelEntryMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFuelEntry.FuelDayOfMonth
		/// </summary>
		virtual public System.String FuelDayOfMonth
		{
			get
			{
				// A null column is reported as string.Empty, so callers never get null from this
				// getter; for a non-null value the base getter is called a second time.
				if (base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.FuelDayOfMonth) == null)
					return string.Empty;
				return base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.FuelDayOfMonth);
			}
			
			set
			{
				// The limit comes from the column's CharacterMaxLength; with a limit of 5,
				// "123456" is stored as "12345". A limit of 0 or less, or a property missing from
				// the metadata, leaves the text as given, and null is passed on unchanged.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("FuelDayOfMonth");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(VehicleFuelEntryMetadata.ColumnNames.FuelDayOfMonth, value))
					this.OnPropertyChanged("FuelDayOfMonth");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFuelEntry.VehicleTitle
		/// </summary>
		virtual public System.String VehicleTitle
		{
			get
			{
				if (base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.VehicleTitle) == null)
					return string.Empty;
				return base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.VehicleTitle);
			}
			
			set
			{
				// Same cutting rule as FuelDayOfMonth, using this column's own CharacterMaxLength.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("VehicleTitle");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(VehicleFuelEntryMetadata.ColumnNames.VehicleTitle, value))
					this.OnPropertyChanged("VehicleTitle");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFuelEntry.VehicleOdometer
		/// </summary>
		virtual public System.String VehicleOdometer
		{
			get
			{
				// Same null-to-empty rule as the other string columns.
				if (base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.VehicleOdometer) == null)
					return string.Empty;
				return base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.VehicleOdometer);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("VehicleOdometer");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(VehicleFuelEntryMetadata.ColumnNames.VehicleOdometer, value))
					this.OnPropertyChanged("VehicleOdometer");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFuelEntry.FuelRate
		/// </summary>
		virtual public System.String FuelRate
		{
			get
			{
				if (base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.FuelRate) == null)
					return string.Empty;
				return base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.FuelRate);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("FuelRate");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(VehicleFuelEntryMetadata.ColumnNames.FuelRate, value))
					this.OnPropertyChanged("FuelRate");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFuelEntry.FuelVolume
		/// </summary>
		virtual public System.String FuelVolume
		{
			get
			{
				if (base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.FuelVolume) == null)
					return string.Empty;
				return base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.FuelVolume);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("FuelVolume");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(VehicleFuelEntryMetadata.ColumnNames.FuelVolume, value))
					this.OnPropertyChanged("FuelVolume");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFuelEntry.FuelCost
		/// </summary>
		virtual public System.String FuelCost
		{
			get
			{
				if (base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.FuelCost) == null)
					return string.Empty;
				return base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.FuelCost);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("FuelCost");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(VehicleFuelEntryMetadata.ColumnNames.FuelCost, value))
					this.OnPropertyChanged("FuelCost");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFuelEntry.ValidationResult
		/// </summary>
		virtual public System.String ValidationResult
		{
			get
			{
				if (base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.ValidationResult) == null)
					return string.Empty;
				return base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.ValidationResult);
			}
			
			set
			{
				// Text longer than the column limit is cut silently here, with no error raised to
				// the caller.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ValidationResult");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(VehicleFuelEntryMetadata.ColumnNames.ValidationResult, value))
					this.OnPropertyChanged("ValidationResult");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFuelEntry.ValidationWarningOnly
		/// </summary>
		virtual public System.String ValidationWarningOnly
		{
			get
			{
				if (base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.ValidationWarningOnly) == null)
					return string.Empty;
				return base.GetSystemString(VehicleFuelEntryMetadata.ColumnNames.ValidationWarningOnly);
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ValidationWarningOnly");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(VehicleFuelEntryMetadata.ColumnNames.ValidationWarningOnly, value))
					this.OnPropertyChanged("ValidationWarningOnly");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFuelEntry.IdVehicle
		/// </summary>
		virtual public System.Int64? IdVehicle
		{
			get
			{
				// Nullable like IdClient, so clearing the vehicle link is done by assigning null.
				return base.GetSystemInt64(VehicleFuelEntryMetadata.ColumnNames.IdVehicle);
			}
			
			set
			{
				if(base.SetSystemInt64(VehicleFuelEntryMetadata.ColumnNames.IdVehicle, value))
					this.OnPropertyChanged("IdVehicle");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFuelEntry.VehOdometerChecksOnly
		/// </summary>
		virtual public System.Int32 VehOdometerChecksOnly
		{
			get
			{
				// Unwrapped with Value like the primary key, so the column must hold a value when
				// read.
				return base.GetSystemInt32(VehicleFuelEntryMetadata.ColumnNames.VehOdometerChecksOnly).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(VehicleFuelEntryMetadata.ColumnNames.VehOdometerChecksOnly, value))
					this.OnPropertyChanged("VehOdometerChecksOnly");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFuelEntry.VehDayOfMonthChecksOnly
		/// </summary>
		virtual public System.Int32 VehDayOfMonthChecksOnly
		{
			get
			{
				// Also non-nullable; esStrings ignores empty text for this column instead of
				// clearing it.
				return base.GetSystemInt32(VehicleFuelEntryMetadata.ColumnNames.VehDayOfMonthChecksOnly).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(VehicleFuelEntryMetadata.ColumnNames.VehDayOfMonthChecksOnly, value))
					this.OnPropertyChanged("VehDayOfMonthChecksOnly");
			}
		}


		[BrowsableAttribute( false )]
		public esStrings str
		{
			// The string view is created on first use and kept for the life of the entity.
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
		/// Not serialized, so after deserialization the field is null and str builds a new view on
		/// the next access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		protected override IMetadata Meta
		{
			get
			{
				// The same metadata serves the string setters and GetColumnLength when they look
				// up column lengths.
				return VehicleFuelEntryMetadata.Meta();
			}
		}	
		
		
		public VehicleFuelEntryQuery Query
		{
			get
			{
				// Created on first access with the entity's connection name at that moment; a
				// later ForceDataBaseGroup does not update a query already cached here.
				if (this.query == null)
				{
					this.query = new VehicleFuelEntryQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
	   
		   		return this.query;
			}
		}
		
		public bool Load(VehicleFuelEntryQuery query)
		{
			// Timing in UTC covers only the query load; the count passed to the log is always 1
			// for a single entity.
			DateTime dtStart = DateTime.UtcNow;

			// Caching the given query first means this.Query below returns this same query, so its
			// LastQuery is what gets logged.
			this.query = query;
			this.InitQuery(this.query);
			bool result = this.Query.Load();

			DateTime dtStop = DateTime.UtcNow;
			VehicleFuelEntry.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, 1 , this.Query.es.LastQuery);
			return result;
		}
		
		protected void InitQuery(VehicleFuelEntryQuery query)
		{
			// Load results are routed to this entity's OnQueryLoaded; a query that already has a
			// connection keeps it, otherwise it borrows the entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.Connection;
			}
		}
		
		#region EntitySpacesMetadata
		
		public int GetColumnLength(string columnName)
		{
			// Returns CharacterMaxLength for a known property and 0 for an unknown name; the
			// string setters treat 0 as no limit.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return (int)col.CharacterMaxLength;
			return 0;
		}

		#endregion

		#region String Properties

		/// <summary>
		/// Text view over the owning entity: each getter formats a typed value and each setter
		/// parses text and writes through the entity's typed property, so cutting and change
		/// notification still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			#region Constructors
			
			public esStrings(esVehicleFuelEntry entity)
			{
				this.entity = entity;
			}
			
			#endregion
		
			#region Private Methods
		
			/// <summary>
			/// Owning entity, set once by the constructor.
			/// </summary>
			private esVehicleFuelEntry entity;		
			
			#endregion
				
	
			public string  IdVehicleFuelEntry
			{
				get
				{
					System.Int64? data = entity.IdVehicleFuelEntry;
					// The value is formatted with ToString in the current culture.
					return data == null ? string.Empty : data.Value.ToString(); 
				}
				
				set
				{
					// Null or empty text is ignored for this non-nullable key, keeping the current
					// value; other text goes through Convert.ToInt64, which throws FormatException
					// for input such as "abc".
					if(value != null && value.Length > 0)
						entity.IdVehicleFuelEntry = Convert.ToInt64(value);				
				}
			}
			public string  IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : data.Value.ToString(); 
				}
				
				set
				{
					// For nullable columns null or empty text clears the column; "17" is stored as
					// 17L.
					if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			public string  FuelDayOfMonth
			{
				get
				{
					System.String data = entity.FuelDayOfMonth;
					return data == null ? string.Empty : data.ToString(); 
				}
				
				set
				{
					// Empty text is stored as null, which the entity's getter then reports as
					// string.Empty.
					if(value == null || value.Length == 0) 
						entity.FuelDayOfMonth = null;
					else
						entity.FuelDayOfMonth = Convert.ToString(value);
				}
			}
			public string  VehicleTitle
			{
				get
				{
					System.String data = entity.VehicleTitle;
					return data == null ? string.Empty : data.ToString(); 
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.VehicleTitle = null;
					else
						entity.VehicleTitle = Convert.ToString(value);
				}
			}
			public string  VehicleOdometer
			{
				get
				{
					System.String data = entity.VehicleOdometer;
					return data == null ? string.Empty : data.ToString(); 
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.VehicleOdometer = null;
					else
						entity.VehicleOdometer = Convert.ToString(value);
				}
			}
			public string  FuelRate
			{
				get
				{
					System.String data = entity.FuelRate;
					return data == null ? string.Empty : data.ToString(); 
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.FuelRate = null;
					else
						entity.FuelRate = Convert.ToString(value);
				}
			}
			public string  FuelVolume
			{
				get
				{
					System.String data = entity.FuelVolume;
					return data == null ? string.Empty : data.ToString(); 
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.FuelVolume = null;
					else
						entity.FuelVolume = Convert.ToString(value);
				}
			}
			public string  FuelCost
			{
				get
				{
					System.String data = entity.FuelCost;
					return data == null ? string.Empty : data.ToString(); 
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.FuelCost = null;
					else
						entity.FuelCost = Convert.ToString(value);
				}
			}
			public string  ValidationResult
			{
				get
				{
					System.String data = entity.ValidationResult;
					return data == null ? string.Empty : data.ToString(); 
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ValidationResult = null;
					else
						entity.ValidationResult = Convert.ToString(value);
				}
			}
			public string  ValidationWarningOnly
			{
				get
				{
					System.String data = entity.ValidationWarningOnly;
					return data == null ? string.Empty : data.ToString(); 
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.ValidationWarningOnly = null;
					else
						entity.ValidationWarningOnly = Convert.ToString(value);
				}
			}
			public string  IdVehicle
			{
				get
				{
					System.Int64? data = entity.IdVehicle;
					return data == null ? string.Empty : data.Value.ToString(); 
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						entity.IdVehicle = null;
					else
						entity.IdVehicle = Convert.ToInt64(value);
				}
			}
			public string  VehOdometerChecksOnly
			{
				get
				{
					System.Int32? data = entity.VehOdometerChecksOnly;
					return data == null ? string.Empty : data.Value.ToString(); 
				}
				
				set
				{
					// Empty text is ignored as for the key; Convert.ToInt32 throws
					// OverflowException for text beyond the Int32 range, such as "3000000000".
					if(value != null && value.Length > 0)
						entity.VehOdometerChecksOnly = Convert.ToInt32(value);				
				}
			}
			public string  VehDayOfMonthChecksOnly
			{
				get
				{
					System.Int32? data = entity.VehDayOfMonthChecksOnly;
					return data == null ? string.Empty : data.Value.ToString(); 
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.VehDayOfMonthChecksOnly = Convert.ToInt32(value);				
				}
			}
		}
		#endregion

	}
}
