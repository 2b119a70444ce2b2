/*
 * Maps one row of the AutoAllocation table to typed properties on top of the EntitySpaces esEntity
 * base, which holds the raw column values. The connection name comes from DataAccess.SessionData
 * for a database group that ForceDataBaseGroup can change. The dynamic primary-key load and the
 * lazily built Query carry that name so the entity and its query share one database. Loads go
 * through Load(AutoAllocationQuery), which times the call and logs it. The nested esStrings view
 * converts columns to and from text, and SetProperty uses it for string or null input while
 * routing typed values to the typed properties.
 */
namespace BusinessObjects
{
	#region Standard Using Statments

	using System;
	using EntitySpaces.Core;
	using EntitySpaces.Interfaces;
	using EntitySpaces.DynamicQuery;

	#endregion

	/// <summary>
	/// Encapsulates the 'AutoAllocation' table
	/// </summary>

	[Serializable]
	public abstract class esAutoAllocation : esEntity
	{
		/// <summary>
		/// Database group handed to GetSqlConnName. It stays at the int default of zero until
		/// ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic passes it on to the query it
		/// builds.
		/// </summary>
		internal int forceDatabaseGroup;

		public esAutoAllocation()
		{
			// Runs before any caller can set the group, so forceDatabaseGroup is still zero here
			// and the first connection name comes from group zero; call ForceDataBaseGroup
			// afterwards to switch.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AutoAllocation", "Constructor");
		}

		/// <summary>
		/// Records the group and recomputes the connection name at once. Call it before Load,
		/// LoadByPrimaryKey or the first read of Query for those to use the new group; a Query
		/// built earlier keeps the connection name it was given.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "AutoAllocation", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// Reads the raw value from the base entity and hands it, with the column name, to
			// GlobalMetadata.GetColumnCheck, whose result is returned as is.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
				
		/// <summary>
		/// Chooses the load path from the access type already set on this entity's connection.
		/// DynamicSQL builds a query, and any other value calls the stored procedure; both return
		/// the bool from Load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idAutoAllocation)
		{
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idAutoAllocation);
			else
				return LoadByPrimaryKeyStoredProcedure(idAutoAllocation);
		}

		/// <summary>
		/// Same dispatch as the overload above, but the caller's access type decides for this call
		/// only; the connection's own setting is not changed.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idAutoAllocation)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idAutoAllocation);
			else
				return LoadByPrimaryKeyStoredProcedure(idAutoAllocation);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idAutoAllocation)
		{
            // A fresh query is built instead of reusing the cached Query, so filters left on the
            // cached one do not join the key lookup; Load then stores this query as the cached
            // one.
            AutoAllocationQuery query = new AutoAllocationQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copying the query's connection name back keeps the entity's connection pointing at
			// the database the row is read from.
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdAutoAllocation == idAutoAllocation);

			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idAutoAllocation)
		{
			esParameters parms = new esParameters();
			// The parameter name has to match the one declared by the stored procedure named in
			// es.spLoadByPrimaryKey.
			parms.Add("IdAutoAllocation", idAutoAllocation);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties

			#region IdAutoAllocation

			/// <summary>
			/// Maps to AutoAllocation.IdAutoAllocation
			/// </summary>
			virtual public System.Int64 IdAutoAllocation
			{
				get
				{
					// Non-nullable: .Value throws InvalidOperationException whenever the column
					// holds null.
					return base.GetSystemInt64("IdAutoAllocation").Value;
				}
				
				set
				{
					// OnPropertyChanged fires only when the base setter returns true; every
					// property below follows the same pattern.
					if(base.SetSystemInt64("IdAutoAllocation", value))
						OnPropertyChanged("IdAutoAllocation");
				}
			}
			#endregion
			
			#region IdClient

			/// <summary>
			/// Maps to AutoAllocation.IdClient
			/// </summary>
			virtual public System.Int64? IdClient
			{
				get
				{
					return base.GetSystemInt64("IdClient");
				}
				
				set
				{
					if(base.SetSystemInt64("IdClient", value))
						OnPropertyChanged("IdClient");
				}
			}
			#endregion
			
			#region AutoAllocationPriority

			/// <summary>
			/// Maps to AutoAllocation.AutoAllocationPriority
			/// </summary>
			virtual public System.Int32 AutoAllocationPriority
			{
				get
				{
					// Like IdAutoAllocation, reading this while the column is null throws
					// InvalidOperationException.
					return base.GetSystemInt32("AutoAllocationPriority").Value;
				}
				
				set
				{
					if(base.SetSystemInt32("AutoAllocationPriority", value))
						OnPropertyChanged("AutoAllocationPriority");
				}
			}
			#endregion
			
			#region AutoAllocationRule

			/// <summary>
			/// Maps to AutoAllocation.AutoAllocationRule
			/// </summary>
			virtual public System.String AutoAllocationRule
			{
				get
				{
					// A null column reads as an empty string, so this getter cannot tell a null
					// column from a stored empty one.
					if(base.GetSystemString("AutoAllocationRule") == null)
						return string.Empty;
					else
						return base.GetSystemString("AutoAllocationRule");
				}
				
				set
				{
					// Use the MetaData to enforce the Maximum Length Setting
					esColumnMetadata col = this.Meta.Columns.FindByPropertyName("AutoAllocationRule");
					// Truncation happens only when the metadata knows the column and reports a
					// positive length; a length of zero or less leaves the value whole. Example:
					// with a maximum of 50, a 60-character value keeps its first 50 characters and
					// a 50-character value is stored unchanged.
					if (col != null)
					{
						int maxLen = (int)col.CharacterMaxLength;
						if (value != null && value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen);
					}
				
					if(base.SetSystemString("AutoAllocationRule", value))
						OnPropertyChanged("AutoAllocationRule");
				}
			}
			#endregion
			
			#region IdUser

			/// <summary>
			/// Maps to AutoAllocation.IdUser
			/// </summary>
			virtual public System.Int64? IdUser
			{
				get
				{
					return base.GetSystemInt64("IdUser");
				}
				
				set
				{
					if(base.SetSystemInt64("IdUser", value))
						OnPropertyChanged("IdUser");
				}
			}
			#endregion
			
			#region AgentIdClient

			/// <summary>
			/// Maps to AutoAllocation.AgentIdClient
			/// </summary>
			virtual public System.Int64? AgentIdClient
			{
				get
				{
					return base.GetSystemInt64("AgentIdClient");
				}
				
				set
				{
					if(base.SetSystemInt64("AgentIdClient", value))
						OnPropertyChanged("AgentIdClient");
				}
			}
			#endregion
			
			#region AutoAllocationTitle

			/// <summary>
			/// Tests the raw column rather than the property, because the property turns null into
			/// an empty string. A null column yields defaultValue, while a stored empty string
			/// yields an empty string.
			/// </summary>
			virtual public System.String AutoAllocationTitleOrDefaultValue(System.String defaultValue)
			{
				if(base.GetSystemString("AutoAllocationTitle") == null)
					return defaultValue;
				return AutoAllocationTitle;
			}

			/// <summary>
			/// True only for a real null; a stored empty string gives false even though
			/// AutoAllocationTitle reads the same in both cases.
			/// </summary>
			virtual public bool AutoAllocationTitleIsNull
			{
				get
				{
					return base.GetSystemString("AutoAllocationTitle") == null;
				}
			}

			/// <summary>
			/// Maps to AutoAllocation.AutoAllocationTitle
			/// </summary>
			virtual public System.String AutoAllocationTitle
			{
				get
				{
					if(base.GetSystemString("AutoAllocationTitle") == null)
						return string.Empty;
					else
						return base.GetSystemString("AutoAllocationTitle");
				}
				
				set
				{
					// Use the MetaData to enforce the Maximum Length Setting
					esColumnMetadata col = this.Meta.Columns.FindByPropertyName("AutoAllocationTitle");
					if (col != null)
					{
						// Same truncation rule as AutoAllocationRule: cut to the metadata maximum
						// only when that maximum is positive.
						int maxLen = (int)col.CharacterMaxLength;
						if (value != null && value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen);
					}
				
					if(base.SetSystemString("AutoAllocationTitle", value))
						OnPropertyChanged("AutoAllocationTitle");
				}
			}
			#endregion
			
			#region AutoAllocationStatus

			/// <summary>
			/// Maps to AutoAllocation.AutoAllocationStatus
			/// </summary>
			virtual public System.Int32? AutoAllocationStatus
			{
				get
				{
					return base.GetSystemInt32("AutoAllocationStatus");
				}
				
				set
				{
					if(base.SetSystemInt32("AutoAllocationStatus", value))
						OnPropertyChanged("AutoAllocationStatus");
				}
			}
			#endregion
			
			#region AutoAllocationType

			virtual public System.String AutoAllocationTypeOrDefaultValue(System.String defaultValue)
			{
				// Same null test as AutoAllocationTitleOrDefaultValue, against the
				// AutoAllocationType column.
				if(base.GetSystemString("AutoAllocationType") == null)
					return defaultValue;
				return AutoAllocationType;
			}

			virtual public bool AutoAllocationTypeIsNull
			{
				get
				{
					return base.GetSystemString("AutoAllocationType") == null;
				}
			}

			/// <summary>
			/// Maps to AutoAllocation.AutoAllocationType
			/// </summary>
			virtual public System.String AutoAllocationType
			{
				get
				{
					if(base.GetSystemString("AutoAllocationType") == null)
						return string.Empty;
					else
						return base.GetSystemString("AutoAllocationType");
				}
				
				set
				{
					// Use the MetaData to enforce the Maximum Length Setting
					esColumnMetadata col = this.Meta.Columns.FindByPropertyName("AutoAllocationType");
					if (col != null)
					{
						// Same truncation rule as AutoAllocationRule.
						int maxLen = (int)col.CharacterMaxLength;
						if (value != null && value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen);
					}
				
					if(base.SetSystemString("AutoAllocationType", value))
						OnPropertyChanged("AutoAllocationType");
				}
			}
			#endregion
			
			#region AutoAllocationCreatedDate

			/// <summary>
			/// Maps to AutoAllocation.AutoAllocationCreatedDate
			/// </summary>
			virtual public System.DateTime? AutoAllocationCreatedDate
			{
				get
				{
					// A stored SqlDateTime.MinValue is reported as DateTime.MinValue, undoing the
					// clamp in the setter, so a caller that set DateTime.MinValue reads
					// DateTime.MinValue back; null passes through unchanged.
					System.DateTime? data = base.GetSystemDateTime("AutoAllocationCreatedDate");
					if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
						data = DateTime.MinValue;
					return data;
				}
				
				set
				{
					// Values earlier than SqlDateTime.MinValue are outside the SQL Server datetime
					// range, so they are raised to that minimum. Null skips the check and clears
					// the column.
					if(value != null)
					{
						if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
							value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					}
					if(base.SetSystemDateTime("AutoAllocationCreatedDate", value))
						OnPropertyChanged("AutoAllocationCreatedDate");
				}
			}
			#endregion
			
			#region AutoAllocationCreatedIdUser

			/// <summary>
			/// Maps to AutoAllocation.AutoAllocationCreatedIdUser
			/// </summary>
			virtual public System.Int64? AutoAllocationCreatedIdUser
			{
				get
				{
					return base.GetSystemInt64("AutoAllocationCreatedIdUser");
				}
				
				set
				{
					if(base.SetSystemInt64("AutoAllocationCreatedIdUser", value))
						OnPropertyChanged("AutoAllocationCreatedIdUser");
				}
			}
			#endregion
			
			#region DeliveryTriggerEvent

			/// <summary>
			/// Maps to AutoAllocation.DeliveryTriggerEvent
			/// </summary>
			virtual public System.Int32? DeliveryTriggerEvent
			{
				get
				{
					return base.GetSystemInt32("DeliveryTriggerEvent");
				}
				
				set
				{
					if(base.SetSystemInt32("DeliveryTriggerEvent", value))
						OnPropertyChanged("DeliveryTriggerEvent");
				}
			}
			#endregion
			
			#region AutoAllocationStartPeriod

			/// <summary>
			/// Maps to AutoAllocation.AutoAllocationStartPeriod
			/// </summary>
			virtual public System.DateTime? AutoAllocationStartPeriod
			{
				get
				{
					// Same minimum-value mapping as AutoAllocationCreatedDate.
					System.DateTime? data = base.GetSystemDateTime("AutoAllocationStartPeriod");
					if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
						data = DateTime.MinValue;
					return data;
				}
				
				set
				{
					if(value != null)
					{
						// Same clamp as AutoAllocationCreatedDate: earlier values become
						// SqlDateTime.MinValue.
						if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
							value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					}
					if(base.SetSystemDateTime("AutoAllocationStartPeriod", value))
						OnPropertyChanged("AutoAllocationStartPeriod");
				}
			}
			#endregion
			
			#region AutoAllocationEndPeriod

			/// <summary>
			/// Maps to AutoAllocation.AutoAllocationEndPeriod
			/// </summary>
			virtual public System.DateTime? AutoAllocationEndPeriod
			{
				get
				{
					// Same minimum-value mapping as AutoAllocationCreatedDate.
					System.DateTime? data = base.GetSystemDateTime("AutoAllocationEndPeriod");
					if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
						data = DateTime.MinValue;
					return data;
				}
				
				set
				{
					if(value != null)
					{
						// Same clamp as AutoAllocationCreatedDate.
						if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
							value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					}
					if(base.SetSystemDateTime("AutoAllocationEndPeriod", value))
						OnPropertyChanged("AutoAllocationEndPeriod");
				}
			}
			#endregion
			
			#region AutoAllocationMemo

			virtual public System.String AutoAllocationMemoOrDefaultValue(System.String defaultValue)
			{
				// Null column gives defaultValue; a stored empty string gives an empty string.
				if(base.GetSystemString("AutoAllocationMemo") == null)
					return defaultValue;
				return AutoAllocationMemo;
			}

			virtual public bool AutoAllocationMemoIsNull
			{
				get
				{
					return base.GetSystemString("AutoAllocationMemo") == null;
				}
			}

			/// <summary>
			/// Maps to AutoAllocation.AutoAllocationMemo
			/// </summary>
			virtual public System.String AutoAllocationMemo
			{
				get
				{
					if(base.GetSystemString("AutoAllocationMemo") == null)
						return string.Empty;
					else
						return base.GetSystemString("AutoAllocationMemo");
				}
				
				set
				{
					// Use the MetaData to enforce the Maximum Length Setting
					esColumnMetadata col = this.Meta.Columns.FindByPropertyName("AutoAllocationMemo");
					if (col != null)
					{
						// Same truncation rule as AutoAllocationRule.
						int maxLen = (int)col.CharacterMaxLength;
						if (value != null && value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen);
					}
				
					if(base.SetSystemString("AutoAllocationMemo", value))
						OnPropertyChanged("AutoAllocationMemo");
				}
			}
			#endregion
			
			#region String Properties

			/// <summary>
			/// Hidden from property browsers. Returns one esStrings per entity, created on first
			/// use and reused after that.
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

			/// <summary>
			/// Not serialized, so after deserialization the field is null and str builds a new
			/// wrapper on its next read.
			/// </summary>
			[NonSerialized]
			private esStrings esstrings;
			#endregion
			
		#endregion
		
		#region protected IMetadata Members
		
		protected override IMetadata Meta
		{
			get
			{
				// Column metadata used by the string setters for maximum lengths, by
				// GetColumnLength, and by SetProperty to decide whether a name is a known column.
				return AutoAllocationMetadata.Meta();
			}
		}
		#endregion
		
		#region Query Logic

		/// <summary>
		/// Cached query shared by Load and Query; Load replaces it with whatever query it is given.
		/// </summary>
		private AutoAllocationQuery query;
		
		protected void InitQuery(AutoAllocationQuery query)
		{
			// Links the query's load callback to this entity's OnQueryLoaded. Only a query with no
			// connection yet is given this entity's connection; one that already has a connection
			// keeps it.
			query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		public bool Load(AutoAllocationQuery query)
		{
			// The UTC start and end times bracket only the query setup and execution. The pair is
			// passed to LogDatabasePerformance with a count of 1 and the SQL text from LastQuery.
			System.DateTime s = System.DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			// Query now returns the query just stored, so this runs the caller's query rather than
			// building a new one.
			bool retVal = Query.Load();
			System.DateTime e = System.DateTime.UtcNow;
			AutoAllocation.LogDatabasePerformance(s, e, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return retVal;
		}
		
		public AutoAllocationQuery Query
		{
			get
			{
				// Created on first read with the entity's current connection name, so a later
				// ForceDataBaseGroup does not reach it.
				if (this.query == null)
				{
					this.query = new AutoAllocationQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
				    InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		#endregion

		#region GetColumn help methods

		public int GetColumnLength(String columnName)
		{
			// Returns the metadata's maximum character length, or 0 for a name with no column
			// metadata. A 0 is the same value the string setters treat as no limit.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return (int)col.CharacterMaxLength;
			return 0;
		}

		#endregion

		#region Declared esStrings
		
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps the entity it reads and writes. Every property here goes through the entity's
			/// typed properties, so truncation, date clamping and change notification still apply.
			/// </summary>
			public esStrings(esAutoAllocation entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdAutoAllocation
			{
				get
				{
					System.Int64? data = entity.IdAutoAllocation;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input is ignored and the key stays as it was, because the
					// typed property cannot be null. Other text goes through Convert.ToInt64, so
					// "42" sets 42 and "4x" throws FormatException.
					if(value != null && value.Length > 0) 
						this.entity.IdAutoAllocation = Convert.ToInt64(value);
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
					// Null or empty text clears the column; anything else is parsed with
					// Convert.ToInt64, which throws on non-numeric text.
					if(value == null || value.Length == 0) 
						this.entity.IdClient = null;
					else
						this.entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String AutoAllocationPriority
			{
				get
				{
					System.Int32? data = entity.AutoAllocationPriority;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// As with IdAutoAllocation, empty input leaves the non-nullable priority
					// unchanged. Convert.ToInt32 throws OverflowException for text outside the
					// Int32 range, for example "3000000000".
					if(value != null && value.Length > 0) 
						this.entity.AutoAllocationPriority = Convert.ToInt32(value);
				}
			}
			
			public System.String AutoAllocationRule
			{
				get
				{
					System.String data = entity.AutoAllocationRule;
					// Round trip: an empty string set here is stored as null, and the entity
					// getter turns it back into an empty string on the next read.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.AutoAllocationRule = null;
					else
						this.entity.AutoAllocationRule = Convert.ToString(value);
				}
			}
			
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.IdUser = null;
					else
						this.entity.IdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String AgentIdClient
			{
				get
				{
					System.Int64? data = entity.AgentIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.AgentIdClient = null;
					else
						this.entity.AgentIdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String AutoAllocationTitle
			{
				get
				{
					System.String data = entity.AutoAllocationTitle;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.AutoAllocationTitle = null;
					else
						this.entity.AutoAllocationTitle = Convert.ToString(value);
				}
			}
			
			public System.String AutoAllocationStatus
			{
				get
				{
					System.Int32? data = entity.AutoAllocationStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.AutoAllocationStatus = null;
					else
						this.entity.AutoAllocationStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String AutoAllocationType
			{
				get
				{
					System.String data = entity.AutoAllocationType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.AutoAllocationType = null;
					else
						this.entity.AutoAllocationType = Convert.ToString(value);
				}
			}
			
			public System.String AutoAllocationCreatedDate
			{
				get
				{
					System.DateTime? data = entity.AutoAllocationCreatedDate;
					// Formats with the current culture, so the text can differ between machines
					// with different regional settings.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture, so the same text can
					// give different dates under different settings. A parsed value earlier than
					// SqlDateTime.MinValue is then clamped by the entity setter.
					if(value == null || value.Length == 0) 
						this.entity.AutoAllocationCreatedDate = null;
					else
						this.entity.AutoAllocationCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String AutoAllocationCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.AutoAllocationCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.AutoAllocationCreatedIdUser = null;
					else
						this.entity.AutoAllocationCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String DeliveryTriggerEvent
			{
				get
				{
					System.Int32? data = entity.DeliveryTriggerEvent;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.DeliveryTriggerEvent = null;
					else
						this.entity.DeliveryTriggerEvent = Convert.ToInt32(value);
				}
			}
			
			public System.String AutoAllocationStartPeriod
			{
				get
				{
					System.DateTime? data = entity.AutoAllocationStartPeriod;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.AutoAllocationStartPeriod = null;
					else
						this.entity.AutoAllocationStartPeriod = Convert.ToDateTime(value);
				}
			}
			
			public System.String AutoAllocationEndPeriod
			{
				get
				{
					System.DateTime? data = entity.AutoAllocationEndPeriod;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.AutoAllocationEndPeriod = null;
					else
						this.entity.AutoAllocationEndPeriod = Convert.ToDateTime(value);
				}
			}
			
			public System.String AutoAllocationMemo
			{
				get
				{
					System.String data = entity.AutoAllocationMemo;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) 
						this.entity.AutoAllocationMemo = null;
					else
						this.entity.AutoAllocationMemo = Convert.ToString(value);
				}
			}
			

			private esAutoAllocation entity;
		}
		#endregion
		
		#region IEsEntity Members

		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Applies each key in turn through SetProperty. If an unknown name throws, the keys
			// already applied stay set and the remaining ones are skipped.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names found in metadata are set through the switches below, names only
			// ContainsColumn accepts go to SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings take the text path through str, which parses them into the
				// column's type. A null therefore clears a nullable column and is ignored for
				// IdAutoAllocation and AutoAllocationPriority.
				if (value == null || value is System.String)
				{
					// A metadata column name that matches no case here leaves the entity
					// unchanged.
					switch (name)
					{
					
						case "IdAutoAllocation":
							this.str.IdAutoAllocation = (string)value;
							break;
						
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
						
						case "AutoAllocationPriority":
							this.str.AutoAllocationPriority = (string)value;
							break;
						
						case "AutoAllocationRule":
							this.str.AutoAllocationRule = (string)value;
							break;
						
						case "IdUser":
							this.str.IdUser = (string)value;
							break;
						
						case "AgentIdClient":
							this.str.AgentIdClient = (string)value;
							break;
						
						case "AutoAllocationTitle":
							this.str.AutoAllocationTitle = (string)value;
							break;
						
						case "AutoAllocationStatus":
							this.str.AutoAllocationStatus = (string)value;
							break;
						
						case "AutoAllocationType":
							this.str.AutoAllocationType = (string)value;
							break;
						
						case "AutoAllocationCreatedDate":
							this.str.AutoAllocationCreatedDate = (string)value;
							break;
						
						case "AutoAllocationCreatedIdUser":
							this.str.AutoAllocationCreatedIdUser = (string)value;
							break;
						
						case "DeliveryTriggerEvent":
							this.str.DeliveryTriggerEvent = (string)value;
							break;
						
						case "AutoAllocationStartPeriod":
							this.str.AutoAllocationStartPeriod = (string)value;
							break;
						
						case "AutoAllocationEndPeriod":
							this.str.AutoAllocationEndPeriod = (string)value;
							break;
						
						case "AutoAllocationMemo":
							this.str.AutoAllocationMemo = (string)value;
							break;
					}
				}
				else
				{
					// Typed values are assigned only when the boxed type matches exactly, so a
					// boxed Int32 for an Int64 column assigns nothing, yet OnPropertyChanged is
					// still raised. String columns have no case here, so a non-string value for
					// one of them is dropped.
					switch (name)
					{
						case "IdAutoAllocation":
							if (value == null || value is System.Int64)
								this.IdAutoAllocation = (System.Int64)value;
							OnPropertyChanged("IdAutoAllocation");
							break;

						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;

						case "AutoAllocationPriority":
							if (value == null || value is System.Int32)
								this.AutoAllocationPriority = (System.Int32)value;
							OnPropertyChanged("AutoAllocationPriority");
							break;

						case "IdUser":
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							OnPropertyChanged("IdUser");
							break;

						case "AgentIdClient":
							if (value == null || value is System.Int64)
								this.AgentIdClient = (System.Int64?)value;
							OnPropertyChanged("AgentIdClient");
							break;

						case "AutoAllocationStatus":
							if (value == null || value is System.Int32)
								this.AutoAllocationStatus = (System.Int32?)value;
							OnPropertyChanged("AutoAllocationStatus");
							break;

						case "AutoAllocationCreatedDate":
							if (value == null || value is System.DateTime)
								this.AutoAllocationCreatedDate = (System.DateTime?)value;
							OnPropertyChanged("AutoAllocationCreatedDate");
							break;

						case "AutoAllocationCreatedIdUser":
							if (value == null || value is System.Int64)
								this.AutoAllocationCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("AutoAllocationCreatedIdUser");
							break;

						case "DeliveryTriggerEvent":
							if (value == null || value is System.Int32)
								this.DeliveryTriggerEvent = (System.Int32?)value;
							OnPropertyChanged("DeliveryTriggerEvent");
							break;

						case "AutoAllocationStartPeriod":
							if (value == null || value is System.DateTime)
								this.AutoAllocationStartPeriod = (System.DateTime?)value;
							OnPropertyChanged("AutoAllocationStartPeriod");
							break;

						case "AutoAllocationEndPeriod":
							if (value == null || value is System.DateTime)
								this.AutoAllocationEndPeriod = (System.DateTime?)value;
							OnPropertyChanged("AutoAllocationEndPeriod");
							break;
					}
				}
			}
			else if(this.ContainsColumn(name))
			{
				// Names that ContainsColumn accepts but the metadata lacks are stored raw, with no
				// parsing, truncation or date clamping.
				this.SetColumn(name, value);
			}
			else
			{
				// Reached for names found neither in the metadata nor through ContainsColumn; the
				// message carries the name that failed.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#endregion
		

	}
}
