/*
 * Represents one order status change row as typed properties and loads it by primary key, either
 * through a dynamic query or a stored procedure. The connection name is resolved from SessionData
 * when the object is constructed and again whenever ForceDataBaseGroup is called. The dynamic key
 * load passes the stored group on to its query, so ForceDataBaseGroup must run before loading or
 * before Query is first read. SetProperty sends string input through the nested esStrings parsers,
 * typed input to the typed properties, and any other known column to SetColumn. Load records start
 * and stop times and passes them to OrderStatusChange.LogDatabasePerformance.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


using BusinessObjects;
using DataAccess;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'OrderStatusChange' table
	/// </summary>

	[Serializable]
	abstract public class esOrderStatusChange : esEntity
	{
		/// <summary>
		/// Database group used to resolve the connection name. While the constructor body runs it
		/// still holds its default 0, so the first lookup uses group 0. It changes only when
		/// ForceDataBaseGroup or other code in the assembly sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		public esOrderStatusChange()
		{
			// Resolves the connection name with the table label, the current group (0 here) and a
			// label for the calling method.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderStatusChange", "Constructor");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored first so that LoadByPrimaryKeyDynamic later builds its query with the same
			// group. A query already cached by Query keeps the connection name it copied when it
			// was created.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "OrderStatusChange", "ForceDataBaseGroup");
		}

        /// <summary>
        /// The attribute is needed because a visible member whose name starts with an underscore
        /// does not meet the CLS naming rules. The field caches the related Order, and the IdOrder
        /// setter clears it so the cache never points at an order the key no longer names.
        /// </summary>
        [System.CLSCompliant(false)]
        protected internal Order _UpToOrderByIdOrder;

		#region esDefaults
		public object GetColumn(string columnName)
		{
			// The base column value and the column name both pass through
			// GlobalMetadata.GetColumnCheck, and whatever that returns is handed back unchanged.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#endregion

		#region esLoadByPrimaryKey

		/// <summary>
		/// The path depends on the connection's SqlAccessType: DynamicSQL builds a query, and every
		/// other access type uses the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idOrderStatusChange)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idOrderStatusChange);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idOrderStatusChange);
		}

		/// <summary>
		/// Works like the overload above, except the caller picks the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idOrderStatusChange)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idOrderStatusChange);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idOrderStatusChange);
		}

		/// <summary>
		/// Builds a keyed query on the same database group as this entity. It then copies the
		/// query's connection name back onto the entity so both use one connection, and loads
		/// through Load, which replaces the cached query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idOrderStatusChange)
		{
			OrderStatusChangeQuery query = new OrderStatusChangeQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copied after ReadWriteDb so the entity takes whatever name the query holds once that
			// call has run.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdOrderStatusChange == idOrderStatusChange);
			return this.Load(query);
		}

		/// <summary>
		/// The parameter name must match the one the procedure named by es.spLoadByPrimaryKey
		/// expects. This path runs on the entity's current connection name and does not build a
		/// query.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idOrderStatusChange)
		{
			esParameters parms = new esParameters();
			parms.Add("IdOrderStatusChange",idOrderStatusChange);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		

		#region esSetProperties

		/// <summary>
		/// Each key is cast to string by the foreach, so a non-string key throws
		/// InvalidCastException. A failing property stops the loop, and the properties set before
		/// it keep their new values.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Resolution runs in three steps: a mapped property name is set through typed code, a
		/// column that exists but has no mapped property goes to SetColumn, and any other name
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings setters, which parse the text.
				// For example, SetProperty("IdOrder", "42") stores 42. For a nullable column, null
				// or empty text stores null; for a non-nullable column such as OrderLastStatus it
				// leaves the value unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdOrderStatusChange": this.str.IdOrderStatusChange = (string)value; break;							
						case "IdOrder": this.str.IdOrder = (string)value; break;							
						case "OrderStatusChangeDate": this.str.OrderStatusChangeDate = (string)value; break;							
						case "OrderLastStatus": this.str.OrderLastStatus = (string)value; break;							
						case "OrderCurrentStatus": this.str.OrderCurrentStatus = (string)value; break;							
						case "OrderTriggeredByIdUser": this.str.OrderTriggeredByIdUser = (string)value; break;							
						case "OrderStatusChangeStatus": this.str.OrderStatusChangeStatus = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "OrderStatusReplicateStatus": this.str.OrderStatusReplicateStatus = (string)value; break;							
						case "OrderStatusByUsername": this.str.OrderStatusByUsername = (string)value; break;							
						case "OrderStatusChangeNotes": this.str.OrderStatusChangeNotes = (string)value; break;							
						case "OrderStatusInternalImport": this.str.OrderStatusInternalImport = (string)value; break;							
						case "OrderStatusIdImportRule": this.str.OrderStatusIdImportRule = (string)value; break;							
						case "OrderStatusApiImportTag": this.str.OrderStatusApiImportTag = (string)value; break;							
						case "OrderStatusChangeDateIdTimeZone": this.str.OrderStatusChangeDateIdTimeZone = (string)value; break;							
						case "OrderStatusAgentIdClient": this.str.OrderStatusAgentIdClient = (string)value; break;							
					}
				}
				else
				{
					// Null never reaches this branch, because the branch above already handles it.
					// If a value is of the wrong CLR type, the assignment is skipped but
					// OnPropertyChanged still fires. String-only columns have no case here, so a
					// non-string value for them is ignored without error.
					switch (name)
					{
						case "IdOrderStatusChange":
							// The type test is exact: a boxed Int32 such as 7 is not Int64, so the
							// key stays unchanged.
							if (value == null || value is System.Int64)
								this.IdOrderStatusChange = (System.Int64)value;
							this.OnPropertyChanged("IdOrderStatusChange");
							break;
						case "IdOrder":
							if (value == null || value is System.Int64)
								this.IdOrder = (System.Int64?)value;
							this.OnPropertyChanged("IdOrder");
							break;
						case "OrderStatusChangeDate":
							if (value == null || value is System.DateTime)
								this.OrderStatusChangeDate = (System.DateTime)value;
							this.OnPropertyChanged("OrderStatusChangeDate");
							break;
						case "OrderLastStatus":
							if (value == null || value is System.Int32)
								this.OrderLastStatus = (System.Int32)value;
							this.OnPropertyChanged("OrderLastStatus");
							break;
						case "OrderCurrentStatus":
							if (value == null || value is System.Int32)
								this.OrderCurrentStatus = (System.Int32)value;
							this.OnPropertyChanged("OrderCurrentStatus");
							break;
						case "OrderTriggeredByIdUser":
							if (value == null || value is System.Int64)
								this.OrderTriggeredByIdUser = (System.Int64?)value;
							this.OnPropertyChanged("OrderTriggeredByIdUser");
							break;
						case "OrderStatusChangeStatus":
							if (value == null || value is System.Int32)
								this.OrderStatusChangeStatus = (System.Int32)value;
							this.OnPropertyChanged("OrderStatusChangeStatus");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							this.OnPropertyChanged("IdClient");
							break;
						case "OrderStatusReplicateStatus":
							if (value == null || value is System.Int32)
								this.OrderStatusReplicateStatus = (System.Int32?)value;
							this.OnPropertyChanged("OrderStatusReplicateStatus");
							break;
						case "OrderStatusInternalImport":
							if (value == null || value is System.Boolean)
								this.OrderStatusInternalImport = (System.Boolean?)value;
							this.OnPropertyChanged("OrderStatusInternalImport");
							break;
						case "OrderStatusIdImportRule":
							if (value == null || value is System.Int64)
								this.OrderStatusIdImportRule = (System.Int64?)value;
							this.OnPropertyChanged("OrderStatusIdImportRule");
							break;
						case "OrderStatusChangeDateIdTimeZone":
							if (value == null || value is System.Int64)
								this.OrderStatusChangeDateIdTimeZone = (System.Int64?)value;
							this.OnPropertyChanged("OrderStatusChangeDateIdTimeZone");
							break;
						case "OrderStatusAgentIdClient":
							if (value == null || value is System.Int64)
								this.OrderStatusAgentIdClient = (System.Int64?)value;
							this.OnPropertyChanged("OrderStatusAgentIdClient");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
            {
                this.SetColumn(name, value);
            }
            else
            {
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
		}
		#endregion
		
		#region IdOrderStatusChange
		/// <summary>
		/// The getter reads .Value, so it throws InvalidOperationException while the column is
		/// null, for example on an entity that has not been loaded.
		/// </summary>
		public virtual System.Int64 IdOrderStatusChange
		{
			get
			{
				return base.GetSystemInt64(OrderStatusChangeMetadata.ColumnNames.IdOrderStatusChange).Value;
			}
			
			set
			{
				// The change event fires only when the base setter returns true.
				if (base.SetSystemInt64(OrderStatusChangeMetadata.ColumnNames.IdOrderStatusChange, value))
					this.OnPropertyChanged("IdOrderStatusChange");
			}
		}
		#endregion
		
		#region IdOrder
		public virtual System.Int64? IdOrder
		{
			get
			{
				return base.GetSystemInt64(OrderStatusChangeMetadata.ColumnNames.IdOrder);
			}
			
			set
			{
				// A new order key drops the cached Order so it is fetched again for the new key.
				// The event is raised both for the navigation property and for the key.
				if (base.SetSystemInt64(OrderStatusChangeMetadata.ColumnNames.IdOrder, value))
				{
					this._UpToOrderByIdOrder = null;
					this.OnPropertyChanged("UpToOrderByIdOrder");
					this.OnPropertyChanged("IdOrder");
				}
			}
		}
		#endregion
		
		#region OrderStatusChangeDate
		public virtual System.DateTime OrderStatusChangeDate
		{
			get
			{
				// Reading .Value throws if the column is null.
				System.DateTime data = base.GetSystemDateTime(OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeDate).Value;
				
				System.DateTime dataMin = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				// The earliest SQL Server datetime is mapped back to DateTime.MinValue. Together
				// with the clamp in the setter, assigning DateTime.MinValue stores the SQL minimum
				// and reads back as DateTime.MinValue.
				if (data == dataMin)
					return DateTime.MinValue;
				
				return data;
			}
			
			set
			{
				System.DateTime dataMin = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				// The column cannot hold dates earlier than SqlDateTime.MinValue, so any earlier
				// value is raised to that minimum before it is stored.
				if (value < dataMin)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if (base.SetSystemDateTime(OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeDate, value))
					this.OnPropertyChanged("OrderStatusChangeDate");
			}
		}
		#endregion
		
		#region OrderLastStatus
		/// <summary>
		/// Reads .Value, so a null column throws instead of returning a default.
		/// </summary>
		public virtual System.Int32 OrderLastStatus
		{
			get
			{
				return base.GetSystemInt32(OrderStatusChangeMetadata.ColumnNames.OrderLastStatus).Value;
			}
			
			set
			{
				if (base.SetSystemInt32(OrderStatusChangeMetadata.ColumnNames.OrderLastStatus, value))
					this.OnPropertyChanged("OrderLastStatus");
			}
		}
		#endregion
		
		#region OrderCurrentStatus
		/// <summary>
		/// Like OrderLastStatus, a null column throws on read.
		/// </summary>
		public virtual System.Int32 OrderCurrentStatus
		{
			get
			{
				return base.GetSystemInt32(OrderStatusChangeMetadata.ColumnNames.OrderCurrentStatus).Value;
			}
			
			set
			{
				if (base.SetSystemInt32(OrderStatusChangeMetadata.ColumnNames.OrderCurrentStatus, value))
					this.OnPropertyChanged("OrderCurrentStatus");
			}
		}
		#endregion
		
		#region OrderTriggeredByIdUser
		/// <summary>
		/// Nullable column: the getter returns the stored value, including null, without
		/// conversion.
		/// </summary>
		public virtual System.Int64? OrderTriggeredByIdUser
		{
			get
			{
				return base.GetSystemInt64(OrderStatusChangeMetadata.ColumnNames.OrderTriggeredByIdUser);
			}
			
			set
			{
				if (base.SetSystemInt64(OrderStatusChangeMetadata.ColumnNames.OrderTriggeredByIdUser, value))
					this.OnPropertyChanged("OrderTriggeredByIdUser");
			}
		}
		#endregion
		
		#region OrderStatusChangeStatus
		/// <summary>
		/// Non-nullable: a null column throws on read through .Value.
		/// </summary>
		public virtual System.Int32 OrderStatusChangeStatus
		{
			get
			{
				return base.GetSystemInt32(OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeStatus).Value;
			}
			
			set
			{
				if (base.SetSystemInt32(OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeStatus, value))
					this.OnPropertyChanged("OrderStatusChangeStatus");
			}
		}
		#endregion
		
		#region IdClient
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(OrderStatusChangeMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if (base.SetSystemInt64(OrderStatusChangeMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}
		#endregion
		
		#region OrderStatusReplicateStatus
		/// <summary>
		/// The only nullable Int32 column here, so its string setter can set it to null.
		/// </summary>
		public virtual System.Int32? OrderStatusReplicateStatus
		{
			get
			{
				return base.GetSystemInt32(OrderStatusChangeMetadata.ColumnNames.OrderStatusReplicateStatus);
			}
			
			set
			{
				if (base.SetSystemInt32(OrderStatusChangeMetadata.ColumnNames.OrderStatusReplicateStatus, value))
					this.OnPropertyChanged("OrderStatusReplicateStatus");
			}
		}
		#endregion
		
		#region OrderStatusByUsername
		/// <summary>
		/// Returns defaultValue only when the column is null. A stored empty string is not null, so
		/// it comes back as an empty string.
		/// </summary>
		public virtual System.String OrderStatusByUsernameOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusByUsername) == null)
				return defaultValue;
				
			return this.OrderStatusByUsername;
		}

		/// <summary>
		/// Tells null apart from empty text, since the property getter turns null into
		/// String.Empty.
		/// </summary>
		public virtual bool OrderStatusByUsernameIsNull { get { return this.GetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusByUsername) == null; } }
		
		public virtual System.String OrderStatusByUsername
		{
			get
			{
				// A null column reads as String.Empty, so callers never get null from this getter.
				if (this.GetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusByUsername) == null)
					return String.Empty;
				
				return base.GetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusByUsername);
			}
			
			set
			{
				// Text longer than the column's maximum length is cut to that length. For example,
				// with a maximum of 50, a 60-character value keeps its first 50 characters. A
				// maximum of zero or less, or missing metadata, turns the cut off.
				esColumnMetadata m = Meta.Columns.FindByPropertyName("OrderStatusByUsername");
				if (m != null)
				{
					int charMax = (int)m.CharacterMaxLength;	
					if (value != null && value.Length > charMax && charMax > 0)
					{
						value = value.Substring(0, charMax);
					}
				}					
				if (base.SetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusByUsername, value))
					this.OnPropertyChanged("OrderStatusByUsername");
			}
		}
		#endregion
		
		#region OrderStatusChangeNotes
		/// <summary>
		/// Returns defaultValue only when the column is null; stored empty text comes back as
		/// empty.
		/// </summary>
		public virtual System.String OrderStatusChangeNotesOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeNotes) == null)
				return defaultValue;
				
			return this.OrderStatusChangeNotes;
		}

		public virtual bool OrderStatusChangeNotesIsNull { get { return this.GetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeNotes) == null; } }
		
		public virtual System.String OrderStatusChangeNotes
		{
			get
			{
				if (this.GetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeNotes) == null)
					return String.Empty;
				
				return base.GetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeNotes);
			}
			
			set
			{
				// Truncates to the column's maximum length using the same rules as
				// OrderStatusByUsername.
				esColumnMetadata m = Meta.Columns.FindByPropertyName("OrderStatusChangeNotes");
				if (m != null)
				{
					int charMax = (int)m.CharacterMaxLength;	
					if (value != null && value.Length > charMax && charMax > 0)
					{
						value = value.Substring(0, charMax);
					}
				}					
				if (base.SetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeNotes, value))
					this.OnPropertyChanged("OrderStatusChangeNotes");
			}
		}
		#endregion
		
		#region OrderStatusInternalImport
		/// <summary>
		/// A three-state column: null, true or false.
		/// </summary>
		public virtual System.Boolean? OrderStatusInternalImport
		{
			get
			{
				return base.GetSystemBoolean(OrderStatusChangeMetadata.ColumnNames.OrderStatusInternalImport);
			}
			
			set
			{
				if (base.SetSystemBoolean(OrderStatusChangeMetadata.ColumnNames.OrderStatusInternalImport, value))
					this.OnPropertyChanged("OrderStatusInternalImport");
			}
		}
		#endregion
		
		#region OrderStatusIdImportRule
		public virtual System.Int64? OrderStatusIdImportRule
		{
			get
			{
				return base.GetSystemInt64(OrderStatusChangeMetadata.ColumnNames.OrderStatusIdImportRule);
			}
			
			set
			{
				if (base.SetSystemInt64(OrderStatusChangeMetadata.ColumnNames.OrderStatusIdImportRule, value))
					this.OnPropertyChanged("OrderStatusIdImportRule");
			}
		}
		#endregion
		
		#region OrderStatusApiImportTag
		/// <summary>
		/// Returns defaultValue only when the column is null; stored empty text comes back as
		/// empty.
		/// </summary>
		public virtual System.String OrderStatusApiImportTagOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusApiImportTag) == null)
				return defaultValue;
				
			return this.OrderStatusApiImportTag;
		}

		public virtual bool OrderStatusApiImportTagIsNull { get { return this.GetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusApiImportTag) == null; } }
		
		public virtual System.String OrderStatusApiImportTag
		{
			get
			{
				if (this.GetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusApiImportTag) == null)
					return String.Empty;
				
				return base.GetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusApiImportTag);
			}
			
			set
			{
				// Truncates to the column's maximum length using the same rules as
				// OrderStatusByUsername.
				esColumnMetadata m = Meta.Columns.FindByPropertyName("OrderStatusApiImportTag");
				if (m != null)
				{
					int charMax = (int)m.CharacterMaxLength;	
					if (value != null && value.Length > charMax && charMax > 0)
					{
						value = value.Substring(0, charMax);
					}
				}					
				if (base.SetSystemString(OrderStatusChangeMetadata.ColumnNames.OrderStatusApiImportTag, value))
					this.OnPropertyChanged("OrderStatusApiImportTag");
			}
		}
		#endregion
		
		#region OrderStatusChangeDateIdTimeZone
		public virtual System.Int64? OrderStatusChangeDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeDateIdTimeZone);
			}
			
			set
			{
				if (base.SetSystemInt64(OrderStatusChangeMetadata.ColumnNames.OrderStatusChangeDateIdTimeZone, value))
					this.OnPropertyChanged("OrderStatusChangeDateIdTimeZone");
			}
		}
		#endregion
		
		#region OrderStatusAgentIdClient
		public virtual System.Int64? OrderStatusAgentIdClient
		{
			get
			{
				return base.GetSystemInt64(OrderStatusChangeMetadata.ColumnNames.OrderStatusAgentIdClient);
			}
			
			set
			{
				if (base.SetSystemInt64(OrderStatusChangeMetadata.ColumnNames.OrderStatusAgentIdClient, value))
					this.OnPropertyChanged("OrderStatusAgentIdClient");
			}
		}
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Created on first access and then reused. The backing field is not serialized, so after
		/// deserialization it is null and gets rebuilt here.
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
		/// A string view over the entity. Getters format values with Convert.ToString, and setters
		/// parse with Convert, both using the current culture, so text that does not parse throws
		/// FormatException. Non-nullable columns ignore null or empty input, and nullable columns
		/// store null for it.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esOrderStatusChange entity)
			{
				this.entity = entity;
			}
			

			public System.String IdOrderStatusChange
			{
				get
				{
					// The entity getter uses .Value, so a null column throws there before this
					// null check is reached.
					System.Int64? data = entity.IdOrderStatusChange;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged instead of clearing it.
					if(value != null && value.Length > 0)
						entity.IdOrderStatusChange = Convert.ToInt64(value);
				}
			}
			
			public System.String IdOrder
			{
				get
				{
					System.Int64? data = entity.IdOrder;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the nullable key. Through the typed setter, that also
					// drops the cached Order.
					if(value == null || value.Length == 0)
						entity.IdOrder = null;
					else
						entity.IdOrder = Convert.ToInt64(value);
				}
			}
			
			public System.String OrderStatusChangeDate
			{
				get
				{
					System.DateTime? data = entity.OrderStatusChangeDate;
					// Formats the date with the current culture. Text written back through the
					// setter must use a format that Convert.ToDateTime accepts under the same
					// culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Parsed text still passes through the entity setter, so dates earlier than
					// the SQL minimum are clamped.
					if(value != null && value.Length > 0)
						entity.OrderStatusChangeDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String OrderLastStatus
			{
				get
				{
					System.Int32? data = entity.OrderLastStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// For example, "3" stores 3, while "3.5" or "abc" throws FormatException.
					if(value != null && value.Length > 0)
						entity.OrderLastStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String OrderCurrentStatus
			{
				get
				{
					System.Int32? data = entity.OrderCurrentStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.OrderCurrentStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String OrderTriggeredByIdUser
			{
				get
				{
					System.Int64? data = entity.OrderTriggeredByIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderTriggeredByIdUser = null;
					else
						entity.OrderTriggeredByIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String OrderStatusChangeStatus
			{
				get
				{
					System.Int32? data = entity.OrderStatusChangeStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.OrderStatusChangeStatus = Convert.ToInt32(value);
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
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String OrderStatusReplicateStatus
			{
				get
				{
					System.Int32? data = entity.OrderStatusReplicateStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderStatusReplicateStatus = null;
					else
						entity.OrderStatusReplicateStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String OrderStatusByUsername
			{
				get
				{
					System.String data = entity.OrderStatusByUsername;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Both null and empty text store null, so a value that goes through this view
					// cannot hold an empty string.
					if(value == null || value.Length == 0)
						entity.OrderStatusByUsername = null;
					else
						entity.OrderStatusByUsername = Convert.ToString(value);
				}
			}
			
			public System.String OrderStatusChangeNotes
			{
				get
				{
					System.String data = entity.OrderStatusChangeNotes;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderStatusChangeNotes = null;
					else
						entity.OrderStatusChangeNotes = Convert.ToString(value);
				}
			}
			
			public System.String OrderStatusInternalImport
			{
				get
				{
					System.Boolean? data = entity.OrderStatusInternalImport;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case; other text
					// throws FormatException.
					if(value == null || value.Length == 0)
						entity.OrderStatusInternalImport = null;
					else
						entity.OrderStatusInternalImport = Convert.ToBoolean(value);
				}
			}
			
			public System.String OrderStatusIdImportRule
			{
				get
				{
					System.Int64? data = entity.OrderStatusIdImportRule;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderStatusIdImportRule = null;
					else
						entity.OrderStatusIdImportRule = Convert.ToInt64(value);
				}
			}
			
			public System.String OrderStatusApiImportTag
			{
				get
				{
					System.String data = entity.OrderStatusApiImportTag;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderStatusApiImportTag = null;
					else
						entity.OrderStatusApiImportTag = Convert.ToString(value);
				}
			}
			
			public System.String OrderStatusChangeDateIdTimeZone
			{
				get
				{
					System.Int64? data = entity.OrderStatusChangeDateIdTimeZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderStatusChangeDateIdTimeZone = null;
					else
						entity.OrderStatusChangeDateIdTimeZone = Convert.ToInt64(value);
				}
			}
			
			public System.String OrderStatusAgentIdClient
			{
				get
				{
					System.Int64? data = entity.OrderStatusAgentIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.OrderStatusAgentIdClient = null;
					else
						entity.OrderStatusAgentIdClient = Convert.ToInt64(value);
				}
			}
			

			/// <summary>
			/// Back-reference to the entity whose properties this view reads and writes.
			/// </summary>
			private esOrderStatusChange entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region IMetadata Members
		
		/// <summary>
		/// Column metadata shared by SetProperty, the truncating string setters and
		/// GetColumnLength.
		/// </summary>
		override protected IMetadata Meta
		{
			get { return OrderStatusChangeMetadata.Meta(); }
		}


        #endregion

		/// <summary>
		/// Cached query. It is either created on first read of Query or replaced by Load.
		/// </summary>
		private OrderStatusChangeQuery query;
		public OrderStatusChangeQuery Query
		{
			get
			{	
				// The connection name is copied once, at creation. A later ForceDataBaseGroup call
				// does not update a query that already exists.
				if(this.query == null)
				{
					this.query = new OrderStatusChangeQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// The given query becomes the cached one, is initialised, and then runs through Query,
		/// which returns that same instance. Timing uses UtcNow and is logged with a count of 1 and
		/// the query's LastQuery. If Load throws, nothing is logged.
		/// </summary>
		public bool Load(OrderStatusChangeQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			
			bool r = this.Query.Load();
			DateTime dtStop = DateTime.UtcNow;

			OrderStatusChange.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return r;
		}
		
		/// <summary>
		/// Sets the load callback so loaded results reach this entity's OnQueryLoaded. The entity's
		/// connection is given only to a query that has none, so a query built in
		/// LoadByPrimaryKeyDynamic keeps its own connection.
		/// </summary>
		protected void InitQuery(OrderStatusChangeQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		#region Custom Properties
		/// <summary>
		/// Looks the name up as a property name. It returns the metadata's maximum length, or 0
		/// when the name is unknown.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata meta = Meta.Columns.FindByPropertyName(columnName);
			if (meta != null)
				return (int)meta.CharacterMaxLength;

			return 0;
		}
		#endregion
	}
}
