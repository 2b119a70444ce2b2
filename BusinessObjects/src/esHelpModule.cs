using BusinessObjects;
using System;
using System.Collections.Concurrent;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esHelpModule : esEntity
	{
		internal int forceDatabaseGroup = 0; 

		public esHelpModule()
		{
			// Field initializers run before this body, so forceDatabaseGroup is always 0 here.
			// Call ForceDataBaseGroup afterwards to pick a different group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "HelpModule", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The connection name is resolved again because it was fixed in the constructor from
			// the old group value. Changing only the field would not move the entity to the new
			// group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "HelpModule", "ForceDataBaseGroup");
		}


		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}	
		
		
		
		#region LoadByPrimaryKey
		
		virtual public bool LoadByPrimaryKey(System.Int64 idHelpModule)
		{
			// The path is picked from the connection's configured access type.
			// LoadByPrimaryKey(esSqlAccessType, ...) lets the caller override that choice.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idHelpModule);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idHelpModule);
			}
		}

		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idHelpModule)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idHelpModule);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idHelpModule);
			}
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idHelpModule)
		{
			HelpModuleQuery query = new HelpModuleQuery();
	        // Set the group before ReadWriteDb so that the read-write connection is chosen within
	        // the forced group.
	        query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes the connection name that the query resolved after ReadWriteDb. This
			// keeps the entity and the query on the same database, so later saves go where the row
			// was read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdHelpModule.Equal(idHelpModule));
		
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idHelpModule)
		{
			esParameters parms = new esParameters();
			parms.Add("IdHelpModule", idHelpModule);
			// The parameter name "IdHelpModule" must match the stored procedure's parameter.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region esDynamicQuerySerializable Members

		override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				// Properties are applied in the dictionary's key order, and each one raises its
				// own change notification.
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		override public void SetProperty(string name, object value)
		{	
			// A name with no property metadata can still be a column that exists only in the
			// loaded data. Such a value goes in raw, and an unknown name throws.
			if (Meta.Columns.FindByPropertyName(name) == null)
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
			else if (value == null || value is System.String)
			{
				// Names missing from this list are accepted and ignored.
				switch (name)
				{
					case "IdHelpModule":
						this.str.IdHelpModule = (System.String)value;
						break;
					case "HelpModuleStatus":
						this.str.HelpModuleStatus = (System.String)value;
						break;
					case "HelpModuleType":
						this.str.HelpModuleType = (System.String)value;
						break;
					case "HelpModuleClass":
						this.str.HelpModuleClass = (System.String)value;
						break;
					case "HelpModuleContent":
						this.str.HelpModuleContent = (System.String)value;
						break;
					case "HelpModuleIndex":
						this.str.HelpModuleIndex = (System.String)value;
						break;
					case "HelpModuleUniqueSharedId":
						this.str.HelpModuleUniqueSharedId = (System.String)value;
						break;
					case "HelpModuleCrc":
						this.str.HelpModuleCrc = (System.String)value;
						break;
					case "IdHelpMenu":
						this.str.IdHelpMenu = (System.String)value;
						break;
					case "IdPage":
						this.str.IdPage = (System.String)value;
						break;
					case "HelpModuleWidth":
						this.str.HelpModuleWidth = (System.String)value;
						break;
					case "HelpModuleTitle":
						this.str.HelpModuleTitle = (System.String)value;
						break;
					default:
						break;
				}
			}
			else
			{
				// Typed values are assigned only when their runtime type matches the column
				// exactly. For example, an Int32 given for IdHelpModule is not assigned, yet
				// OnPropertyChanged still fires.
				switch (name)
				{
					case "IdHelpModule": 
					
						if (value == null || value is System.Int64)
							this.IdHelpModule = (System.Int64)value;
						OnPropertyChanged("IdHelpModule");						
						break;
					case "HelpModuleStatus":
					
						if (value == null || value is System.Int32)
							this.HelpModuleStatus = (System.Int32)value;
						OnPropertyChanged("HelpModuleStatus");						
						break;
					case "HelpModuleType":
					
						if (value == null || value is System.Int32)
							this.HelpModuleType = (System.Int32)value;
						OnPropertyChanged("HelpModuleType");						
						break;
					case "HelpModuleIndex":
					
						if (value == null || value is System.Int32)
							this.HelpModuleIndex = (System.Int32?)value;
						OnPropertyChanged("HelpModuleIndex");						
						break;
					case "IdHelpMenu": 
					
						if (value == null || value is System.Int64)
							this.IdHelpMenu = (System.Int64?)value;
						OnPropertyChanged("IdHelpMenu");						
						break;
					case "IdPage": 
					
						if (value == null || value is System.Int64)
							this.IdPage = (System.Int64?)value;
						OnPropertyChanged("IdPage");						
						break;
					case "HelpModuleWidth": 
					
						if (value == null || value is System.Int32)
							this.HelpModuleWidth = (System.Int32?)value;
						OnPropertyChanged("HelpModuleWidth");						
						break;
					default:
						break;
				}
			}
		}
		
		#endregion


        #region IdHelpModule
		
		virtual public System.Int64 IdHelpModule
		{
			get
			{
				// Reading .Value throws InvalidOperationException when the column holds no value,
				// for example before a load.
				return base.GetSystemInt64("IdHelpModule").Value;
			}
			set
			{
				if (base.SetSystemInt64("IdHelpModule", value))
					this.OnPropertyChanged("IdHelpModule");
			}
		}
		
		#endregion
	
        #region HelpModuleStatus
		
		virtual public System.Int32 HelpModuleStatus
		{
			get
			{
				// Reading .Value throws InvalidOperationException when the column holds no value.
				return base.GetSystemInt32("HelpModuleStatus").Value;
			}
			set
			{
				if (base.SetSystemInt32("HelpModuleStatus", value))
					this.OnPropertyChanged("HelpModuleStatus");
			}
		}
		
		#endregion
	
        #region HelpModuleType
		
		virtual public System.Int32 HelpModuleType
		{
			get
			{
				// Reading .Value throws InvalidOperationException when the column holds no value.
				return base.GetSystemInt32("HelpModuleType").Value;
			}
			set
			{
				if (base.SetSystemInt32("HelpModuleType", value))
					this.OnPropertyChanged("HelpModuleType");
			}
		}
		
		#endregion
	
        #region HelpModuleClass
		
		/// <summary>
		/// Use this when returning the data value and you want a non null value
		/// </summary>
		virtual public String HelpModuleClassOrDefaultValue(string defaultValue)
		{
			// The raw column is checked because the HelpModuleClass property turns null into
			// String.Empty and would hide the null.
			if (null == this.GetSystemString("HelpModuleClass"))
				return defaultValue;
			else
				return HelpModuleClass;
		}

		/// <summary>
		/// Indicates if the column value is null rather than comparing it to a DBNull or Null value.
		/// The string property returns String.Empty for a null value; this wrapper
		/// allows you to check whether the column holds a bonafide null value.
		/// </summary>
		virtual public bool HelpModuleClassIsNull
		{
			get { return base.GetSystemString("HelpModuleClass") == null; }
		}

		/// <summary>
		/// Returns String.Empty when the column value is null.
		/// 
		/// If you need to know you were actually returning a null use the * IsNull wrapper 
		/// function or the GetColumn("HelpModuleClass") value and test it for a DBNull.Value
		/// </summary>
		virtual public System.String HelpModuleClass
		{
			get
			{
				if(null == base.GetSystemString("HelpModuleClass"))
					return System.String.Empty;
				return (System.String)base.GetSystemString("HelpModuleClass");
			}
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("HelpModuleClass");
				if(colmetadata != null)
				{
					int maxLength = (int)colmetadata.CharacterMaxLength;
					// Text longer than the column's declared length is cut to fit. With a length
					// of 50, a 60-character value keeps its first 50 characters. A length of 0 or
					// less means no limit is applied.
					if(value != null && value.ToString().Length > maxLength && maxLength > 0) // We only care about fields with a specified maxlength
						value = value.ToString().Substring(0, maxLength);
				}
				
				// Change notification is raised only when SetSystemString reports that the stored
				// value changed.
				if (base.SetSystemString("HelpModuleClass", value))
					this.OnPropertyChanged("HelpModuleClass");
			}
		}
		
		#endregion
	
        #region HelpModuleContent
		
		/// <summary>
		/// Returns String.Empty when the column value is null.
		/// 
		/// If you need to know you were actually returning a null use the 
		/// GetColumn("HelpModuleContent") value and test it for a DBNull.Value
		/// </summary>
		virtual public System.String HelpModuleContent
		{
			get
			{
				if(null == base.GetSystemString("HelpModuleContent"))
					return System.String.Empty;
				return (System.String)base.GetSystemString("HelpModuleContent");
			}
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("HelpModuleContent");
				if(colmetadata != null)
				{
					int maxLength = (int)colmetadata.CharacterMaxLength;
					// Same truncation rule as HelpModuleClass: cut only when the declared length
					// is above 0.
					if(value != null && value.ToString().Length > maxLength && maxLength > 0) // We only care about fields with a specified maxlength
						value = value.ToString().Substring(0, maxLength);
				}
				
				if (base.SetSystemString("HelpModuleContent", value))
					this.OnPropertyChanged("HelpModuleContent");
			}
		}
		
		#endregion
	
        #region HelpModuleIndex
		
		virtual public System.Int32? HelpModuleIndex
		{
			get
			{
				return base.GetSystemInt32("HelpModuleIndex");
			}
			set
			{
				if (base.SetSystemInt32("HelpModuleIndex", value))
					this.OnPropertyChanged("HelpModuleIndex");
			}
		}
		
		#endregion
	
        #region HelpModuleUniqueSharedId
		
		/// <summary>
		/// Use this when returning the data value and you want a non null value
		/// </summary>
		virtual public String HelpModuleUniqueSharedIdOrDefaultValue(string defaultValue)
		{
			if (null == this.GetSystemString("HelpModuleUniqueSharedId"))
				return defaultValue;
			else
				return HelpModuleUniqueSharedId;
		}

		/// <summary>
		/// Indicates if the column value is null rather than comparing it to a DBNull or Null value.
		/// The string property returns String.Empty for a null value; this wrapper
		/// allows you to check whether the column holds a bonafide null value.
		/// </summary>
		virtual public bool HelpModuleUniqueSharedIdIsNull
		{
			get { return base.GetSystemString("HelpModuleUniqueSharedId") == null; }
		}

		/// <summary>
		/// Returns String.Empty when the column value is null.
		/// 
		/// If you need to know you were actually returning a null use the * IsNull wrapper 
		/// function or the GetColumn("HelpModuleUniqueSharedId") value and test it for a DBNull.Value
		/// </summary>
		virtual public System.String HelpModuleUniqueSharedId
		{
			get
			{
				if(null == base.GetSystemString("HelpModuleUniqueSharedId"))
					return System.String.Empty;
				return (System.String)base.GetSystemString("HelpModuleUniqueSharedId");
			}
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("HelpModuleUniqueSharedId");
				if(colmetadata != null)
				{
					int maxLength = (int)colmetadata.CharacterMaxLength;
					// Same truncation rule as HelpModuleClass: cut only when the declared length
					// is above 0.
					if(value != null && value.ToString().Length > maxLength && maxLength > 0) // We only care about fields with a specified maxlength
						value = value.ToString().Substring(0, maxLength);
				}
				
				if (base.SetSystemString("HelpModuleUniqueSharedId", value))
					this.OnPropertyChanged("HelpModuleUniqueSharedId");
			}
		}
		
		#endregion
	
        #region HelpModuleCrc
		
		/// <summary>
		/// Use this when returning the data value and you want a non null value
		/// </summary>
		virtual public String HelpModuleCrcOrDefaultValue(string defaultValue)
		{
			if (null == this.GetSystemString("HelpModuleCrc"))
				return defaultValue;
			else
				return HelpModuleCrc;
		}

		/// <summary>
		/// Indicates if the column value is null rather than comparing it to a DBNull or Null value.
		/// The string property returns String.Empty for a null value; this wrapper
		/// allows you to check whether the column holds a bonafide null value.
		/// </summary>
		virtual public bool HelpModuleCrcIsNull
		{
			get { return base.GetSystemString("HelpModuleCrc") == null; }
		}

		/// <summary>
		/// Returns String.Empty when the column value is null.
		/// 
		/// If you need to know you were actually returning a null use the * IsNull wrapper 
		/// function or the GetColumn("HelpModuleCrc") value and test it for a DBNull.Value
		/// </summary>
		virtual public System.String HelpModuleCrc
		{
			get
			{
				if(null == base.GetSystemString("HelpModuleCrc"))
					return System.String.Empty;
				return (System.String)base.GetSystemString("HelpModuleCrc");
			}
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("HelpModuleCrc");
				if(colmetadata != null)
				{
					int maxLength = (int)colmetadata.CharacterMaxLength;
					// Same truncation rule as HelpModuleClass: cut only when the declared length
					// is above 0.
					if(value != null && value.ToString().Length > maxLength && maxLength > 0) // We only care about fields with a specified maxlength
						value = value.ToString().Substring(0, maxLength);
				}
				
				if (base.SetSystemString("HelpModuleCrc", value))
					this.OnPropertyChanged("HelpModuleCrc");
			}
		}
		
		#endregion
	
        #region IdHelpMenu
		
		virtual public System.Int64? IdHelpMenu
		{
			get
			{
				return base.GetSystemInt64("IdHelpMenu");
			}
			set
			{
				if (base.SetSystemInt64("IdHelpMenu", value))
					this.OnPropertyChanged("IdHelpMenu");
			}
		}
		
		#endregion
	
        #region IdPage
		
		virtual public System.Int64? IdPage
		{
			get
			{
				return base.GetSystemInt64("IdPage");
			}
			set
			{
				if (base.SetSystemInt64("IdPage", value))
					this.OnPropertyChanged("IdPage");
			}
		}
		
		#endregion
	
        #region HelpModuleWidth
		
		virtual public System.Int32? HelpModuleWidth
		{
			get
			{
				return base.GetSystemInt32("HelpModuleWidth");
			}
			set
			{
				if (base.SetSystemInt32("HelpModuleWidth", value))
					this.OnPropertyChanged("HelpModuleWidth");
			}
		}
		
		#endregion
	
        #region HelpModuleTitle
		
		/// <summary>
		/// Use this when returning the data value and you want a non null value
		/// </summary>
		virtual public String HelpModuleTitleOrDefaultValue(string defaultValue)
		{
			if (null == this.GetSystemString("HelpModuleTitle"))
				return defaultValue;
			else
				return HelpModuleTitle;
		}

		/// <summary>
		/// Indicates if the column value is null rather than comparing it to a DBNull or Null value.
		/// The string property returns String.Empty for a null value; this wrapper
		/// allows you to check whether the column holds a bonafide null value.
		/// </summary>
		virtual public bool HelpModuleTitleIsNull
		{
			get { return base.GetSystemString("HelpModuleTitle") == null; }
		}

		/// <summary>
		/// Returns String.Empty when the column value is null.
		/// 
		/// If you need to know you were actually returning a null use the * IsNull wrapper 
		/// function or the GetColumn("HelpModuleTitle") value and test it for a DBNull.Value
		/// </summary>
		virtual public System.String HelpModuleTitle
		{
			get
			{
				if(null == base.GetSystemString("HelpModuleTitle"))
					return System.String.Empty;
				return (System.String)base.GetSystemString("HelpModuleTitle");
			}
			set
			{
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("HelpModuleTitle");
				if(colmetadata != null)
				{
					int maxLength = (int)colmetadata.CharacterMaxLength;
					// Same truncation rule as HelpModuleClass: cut only when the declared length
					// is above 0.
					if(value != null && value.ToString().Length > maxLength && maxLength > 0) // We only care about fields with a specified maxlength
						value = value.ToString().Substring(0, maxLength);
				}
				
				if (base.SetSystemString("HelpModuleTitle", value))
					this.OnPropertyChanged("HelpModuleTitle");
			}
		}
		
		#endregion
	
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The backing field is NonSerialized, so it is rebuilt
				// lazily after deserialization.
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
			public esStrings(esHelpModule entity)
			{
				this.entity = entity;
			}
			public System.String IdHelpModule
			{
				get
				{
					System.Int64? data = entity.IdHelpModule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty or null string is ignored because this column cannot hold null, and
					// the current value stays. Text that is not numeric makes Convert.ToInt64
					// throw FormatException.
					if (value != null && value.Length > 0) 
						entity.IdHelpModule = Convert.ToInt64(value);
				}
			}
				
			public System.String HelpModuleStatus
			{
				get
				{
					System.Int32? data = entity.HelpModuleStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty or null string is ignored because this column cannot hold null.
					// Text that is not numeric makes Convert.ToInt32 throw FormatException.
					if (value != null && value.Length > 0) 
						entity.HelpModuleStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String HelpModuleType
			{
				get
				{
					System.Int32? data = entity.HelpModuleType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty or null string is ignored because this column cannot hold null.
					// Text that is not numeric makes Convert.ToInt32 throw FormatException.
					if (value != null && value.Length > 0) 
						entity.HelpModuleType = Convert.ToInt32(value);
				}
			}
				
			public System.String HelpModuleClass
			{
				get
				{
					System.String data = entity.HelpModuleClass;
					// The entity property never returns null, so a null column and an empty one
					// both read back as String.Empty here.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string is stored as null, so a round trip through str does not
					// write empty strings to the column.
					if (value == null || value.Length == 0) 
						entity.HelpModuleClass = null;
					else
						entity.HelpModuleClass = Convert.ToString(value);
				}
			}
				
			public System.String HelpModuleContent
			{
				get
				{
					System.String data = entity.HelpModuleContent;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.HelpModuleContent = null;
					else
						entity.HelpModuleContent = Convert.ToString(value);
				}
			}
				
			public System.String HelpModuleIndex
			{
				get
				{
					System.Int32? data = entity.HelpModuleIndex;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string clears the nullable column. Non-numeric text makes
					// Convert.ToInt32 throw.
					if (value == null || value.Length == 0) 
						entity.HelpModuleIndex = null;
					else
						entity.HelpModuleIndex = Convert.ToInt32(value);
				}
			}
				
			public System.String HelpModuleUniqueSharedId
			{
				get
				{
					System.String data = entity.HelpModuleUniqueSharedId;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.HelpModuleUniqueSharedId = null;
					else
						entity.HelpModuleUniqueSharedId = Convert.ToString(value);
				}
			}
				
			public System.String HelpModuleCrc
			{
				get
				{
					System.String data = entity.HelpModuleCrc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.HelpModuleCrc = null;
					else
						entity.HelpModuleCrc = Convert.ToString(value);
				}
			}
				
			public System.String IdHelpMenu
			{
				get
				{
					System.Int64? data = entity.IdHelpMenu;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty string clears the nullable column. Non-numeric text makes
					// Convert.ToInt64 throw.
					if (value == null || value.Length == 0) 
						entity.IdHelpMenu = null;
					else
						entity.IdHelpMenu = Convert.ToInt64(value);
				}
			}
				
			public System.String IdPage
			{
				get
				{
					System.Int64? data = entity.IdPage;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.IdPage = null;
					else
						entity.IdPage = Convert.ToInt64(value);
				}
			}
				
			public System.String HelpModuleWidth
			{
				get
				{
					System.Int32? data = entity.HelpModuleWidth;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.HelpModuleWidth = null;
					else
						entity.HelpModuleWidth = Convert.ToInt32(value);
				}
			}
				
			public System.String HelpModuleTitle
			{
				get
				{
					System.String data = entity.HelpModuleTitle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.HelpModuleTitle = null;
					else
						entity.HelpModuleTitle = Convert.ToString(value);
				}
			}
			private esHelpModule entity;
		}
		#endregion
		
		protected override IMetadata Meta
		{
			get { return HelpModuleMetadata.Meta(); }
		}
		

		#region Query Logic
		protected void InitQuery(HelpModuleQuery query)
		{
			// Rows loaded by the query are handed back to this entity through OnQueryLoaded.
			query.OnLoadDelegate = OnQueryLoaded;			
			// A connection already on the query, for example one set by ReadWriteDb, is kept. The
			// entity's connection is only a fallback.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		#region Dynamic Queries

		public bool Load(HelpModuleQuery query)
		{
			// Both timestamps are taken in UTC so the logged duration is not affected by local
			// clock changes. The count of 1 reflects a single-entity load.
			DateTime before = DateTime.UtcNow;
		
			// The query passed in replaces any earlier one, so Query and LastQuery refer to this
			// load afterwards.
			this.query = query;
			InitQuery(this.query);
			bool success = this.Query.Load();

			DateTime after = DateTime.UtcNow;
			HelpModule.LogDatabasePerformance(before, after, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
		
			return success;
		}
		
		# endregion
		
		HelpModuleQuery query;
		public HelpModuleQuery Query
		{
			get
			{
				// A lazily created query inherits the entity's current connection name. If the
				// group is changed after this point, the existing query keeps the old name.
				if (null == query)
				{
					query = new HelpModuleQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}
		#endregion


		public int GetColumnLength(string columnName)
		{
			esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(columnName);
			if(colmetadata != null)
			{
				return (int)colmetadata.CharacterMaxLength;
			}
			
			// Returns 0 for an unknown property name, which the truncation rule treats the same as
			// having no limit.
			return 0;
		}
			
		/// <summary>
		/// Not serialized because it only wraps this entity and can be recreated on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;				
	}
}
