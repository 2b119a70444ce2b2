/*
 * Maps the ItemType table onto EntitySpaces through three abstract layers: an entity for one row,
 * a collection for many rows, and a query whose column items build filters and ordering. Each
 * layer resolves a named connection from DataAccess.SessionData when it is constructed, and again
 * when a database group is forced. The entity and collection pass their group into the queries
 * they build for primary-key loads, paging and counts. Each Load(ItemTypeQuery) stores the query,
 * wires its load callback and connection through InitQuery, runs it, and logs the elapsed time
 * through ItemType.LogDatabasePerformance. The nested esStrings view converts every column to and
 * from text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
 
	
namespace BusinessObjects
{

	/// <summary>
	/// Single-row base: typed properties over the row, change notification, string conversion, and
	/// primary-key loading through dynamic SQL or a stored procedure.
	/// </summary>
	[Serializable]
	public abstract class esItemType : esEntity
	{
		/// <summary>
		/// Field initializers run before the constructor body, so this call always sees
		/// forceDatabaseGroup as 0. A group chosen later needs ForceDataBaseGroup to resolve the
		/// name again.
		/// </summary>
		public esItemType()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ItemType", "Constructor");
		}
		
		/// <summary>
		/// Database group used to resolve this entity's connection name and copied into the query
		/// that LoadByPrimaryKeyDynamic builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Stores the group before the lookup so GetSqlConnName sees the new value. A query already
		/// cached by the Query property keeps the connection name it was given when it was created.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ItemType", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Allows you to access a column by it's database name
		/// </summary>
		public object GetColumn(string columnName)
		{			   
			// Reads the raw value through the base class, then returns whatever
			// GlobalMetadata.GetColumnCheck makes of it for this column name.
			object vcolumn = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(vcolumn, columnName);			
		}
	
		public virtual bool LoadByPrimaryKey(System.Int64 idItemType)
		{
			// Picks the path from the connection's own setting: DynamicSQL builds a query, and any
			// other access type calls the stored procedure.
			if(es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idItemType);
			else
				return LoadByPrimaryKeyStoredProcedure(idItemType);
		}

		/// <summary>
		/// Same dispatch, but the caller's access type overrides the connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idItemType)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idItemType);
			else
				return LoadByPrimaryKeyStoredProcedure(idItemType);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idItemType)
		{
			// Fresh query, so filters on the cached Query never leak into a key lookup.
			ItemTypeQuery query = new ItemTypeQuery();
			// ForceDataBaseGroup and ReadWriteDb both resolve the name with SQL1 and this group,
			// replacing the SQL1RO name that the query constructor chose.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity adopts the query's connection name, so later work through this entity
			// uses the same connection as the load.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdItemType.Equal(idItemType));
			
			// Goes through this class's Load, which caches the query and writes a performance log
			// entry.
			return Load(query);
		}
		
		/// <summary>
		/// Sends the key as parameter IdItemType to the procedure named by es.spLoadByPrimaryKey.
		/// This path keeps the entity's current connection name and calls base.Load directly, so no
		/// performance log entry is written.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idItemType)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdItemType", idItemType);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
				
	
		 
		/// <summary>
		/// Sets the various properties from a dictionary of properties
		/// </summary>
		/// <param name="values">Property list</param>
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time in dictionary order. If SetProperty throws on an
			// unknown key, the keys applied before it stay set.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Sets an individual property
		/// </summary>
		/// <param name="name">Name of the property. Must match the database name</param>
		/// <param name="value">Value of the property</param>
		public override void SetProperty(string name, object value)
		{
			// Three-way dispatch. Names found as property names in the metadata go through the
			// typed or string setters. Other names that exist as row columns go to base.SetColumn.
			// Anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null) {
				// Strings and null go through the esStrings view, which parses text to the column
				// type. For example, "42" for ItemTypePriority stores Int32 42, and "" for
				// ItemTypeStatus stores null.
				if ((value == null) || (value is System.String)) {
					switch (name)
					{
						case "IdItemType": this.str.IdItemType = (string)value; break;
						case "ItemTypeName": this.str.ItemTypeName = (string)value; break;
						case "ItemTypeKeyWords": this.str.ItemTypeKeyWords = (string)value; break;
						case "ItemTypePriority": this.str.ItemTypePriority = (string)value; break;
						case "ItemTypeLimitIdClient": this.str.ItemTypeLimitIdClient = (string)value; break;
						case "ItemTypeCreatedDate": this.str.ItemTypeCreatedDate = (string)value; break;
						case "ItemTypeCreatedIdUser": this.str.ItemTypeCreatedIdUser = (string)value; break;
						case "ItemTypeLimitLogicRule": this.str.ItemTypeLimitLogicRule = (string)value; break;
						case "ItemTypeStatus": this.str.ItemTypeStatus = (string)value; break;
						case "ItemTypeShortName": this.str.ItemTypeShortName = (string)value; break;
						case "ItemTypeLabelPrintCount": this.str.ItemTypeLabelPrintCount = (string)value; break;
					}
				}
				else {
					// A value of the matching CLR type is assigned through the property.
					// OnPropertyChanged fires after each case even when the type does not match.
					// After a successful assignment, listeners can therefore be notified twice:
					// once by the setter and once here. String columns have no case here, so a
					// non-string value for them leaves the column unchanged.
					switch (name)
					{
						case "IdItemType":
							if (value == null || value is System.Int64)
								this.IdItemType = (System.Int64)value;
							OnPropertyChanged("IdItemType");
							break;
						case "ItemTypePriority":
							if (value == null || value is System.Int32)
								this.ItemTypePriority = (System.Int32)value;
							OnPropertyChanged("ItemTypePriority");
							break;
						case "ItemTypeLimitIdClient":
							if (value == null || value is System.Int64)
								this.ItemTypeLimitIdClient = (System.Int64?)value;
							OnPropertyChanged("ItemTypeLimitIdClient");
							break;
						case "ItemTypeCreatedDate":
							if (value == null || value is System.DateTime)
								this.ItemTypeCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ItemTypeCreatedDate");
							break;
						case "ItemTypeCreatedIdUser":
							if (value == null || value is System.Int64)
								this.ItemTypeCreatedIdUser = (System.Int64)value;
							OnPropertyChanged("ItemTypeCreatedIdUser");
							break;
						case "ItemTypeStatus":
							if (value == null || value is System.Int32)
								this.ItemTypeStatus = (System.Int32?)value;
							OnPropertyChanged("ItemTypeStatus");
							break;
						case "ItemTypeLabelPrintCount":
							if (value == null || value is System.Int32)
								this.ItemTypeLabelPrintCount = (System.Int32?)value;
							OnPropertyChanged("ItemTypeLabelPrintCount");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name)) {
				// A row column with no mapped property is written through the base class without
				// conversion here.
				base.SetColumn(name, value);
			}
			else {
				// Thrown for a name that is neither a mapped property nor a row column; the
				// message carries the name.
				throw new Exception(("SetProperty Error: '" 
								+ (name + "' not found")));
			}
		}
	
		#region Properties
			
		/// <summary>
		/// Maps to ItemType.IdItemType
		/// </summary>
		virtual public System.Int64 IdItemType
		{
			get
			{
				// Nullable .Value throws InvalidOperationException when the column is null, for
				// example on a new row before the key is set.
				return this.GetSystemInt64(ItemTypeMetadata.ColumnNames.IdItemType).Value;
			}
			
			set
			{
				// Notification fires only when the base setter reports true.
				if(base.SetSystemInt64(ItemTypeMetadata.ColumnNames.IdItemType, value))
					OnPropertyChanged("IdItemType");
			}
		}
		
		/// <summary>
		/// Maps to ItemType.ItemTypeName
		/// </summary>
		virtual public System.String ItemTypeName
		{
			get
			{
				// A null in the row reads as String.Empty, so this getter cannot tell null from
				// empty. Use the IsNull and OrDefaultValue members where they exist.
				if (this.GetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeName) == null)
					return System.String.Empty;
				return this.GetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeName);
			}
			
			set
			{
				// Truncates to the metadata's CharacterMaxLength: with a maximum of 50, a
				// 60-character value keeps its first 50 characters. A length of 0 or less, or a
				// missing metadata entry, skips truncation.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ItemTypeName");
				if (colmeta != null)
				{
					int len = colmeta.CharacterMaxLength;
					if (value != null && value.Length > len && len > 0)
						value = value.Substring(0, len);
				}

				if(base.SetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeName, value))
					OnPropertyChanged("ItemTypeName");
			}
		}
		
		/// <summary>
		/// Maps to ItemType.ItemTypeKeyWords
		/// </summary>
		virtual public System.String ItemTypeKeyWords
		{
			get
			{
				if (this.GetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeKeyWords) == null)
					return System.String.Empty;
				return this.GetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeKeyWords);
			}
			
			set
			{
				// Same truncation rule as ItemTypeName, looked up under this property's name.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ItemTypeKeyWords");
				if (colmeta != null)
				{
					int len = colmeta.CharacterMaxLength;
					if (value != null && value.Length > len && len > 0)
						value = value.Substring(0, len);
				}

				if(base.SetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeKeyWords, value))
					OnPropertyChanged("ItemTypeKeyWords");
			}
		}
		
		/// <summary>
		/// Maps to ItemType.ItemTypePriority
		/// </summary>
		virtual public System.Int32 ItemTypePriority
		{
			get
			{
				// Non-nullable column: reading a null row value throws, as with IdItemType.
				return this.GetSystemInt32(ItemTypeMetadata.ColumnNames.ItemTypePriority).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ItemTypeMetadata.ColumnNames.ItemTypePriority, value))
					OnPropertyChanged("ItemTypePriority");
			}
		}
		
		/// <summary>
		/// Maps to ItemType.ItemTypeLimitIdClient
		/// </summary>
		virtual public System.Int64? ItemTypeLimitIdClient
		{
			get
			{
				// Nullable column: null passes through to the caller unchanged.
				return this.GetSystemInt64(ItemTypeMetadata.ColumnNames.ItemTypeLimitIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ItemTypeMetadata.ColumnNames.ItemTypeLimitIdClient, value))
					OnPropertyChanged("ItemTypeLimitIdClient");
			}
		}
		
		/// <summary>
		/// Maps to ItemType.ItemTypeCreatedDate
		/// </summary>
		virtual public System.DateTime ItemTypeCreatedDate
		{
			get
			{
				// A null column makes data.Value throw. A stored SqlDateTime.MinValue reads back
				// as DateTime.MinValue, which undoes the setter's clamp.
				System.DateTime? data = this.GetSystemDateTime(ItemTypeMetadata.ColumnNames.ItemTypeCreatedDate);
				return (data == SqlDateTime.MinValue.Value) ? DateTime.MinValue : data.Value;
			}
			
			set
			{
				// SQL Server datetime cannot hold earlier values, so they are clamped up. For
				// example, DateTime.MinValue is stored as SqlDateTime.MinValue and reads back as
				// DateTime.MinValue.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if(base.SetSystemDateTime(ItemTypeMetadata.ColumnNames.ItemTypeCreatedDate, value))
					OnPropertyChanged("ItemTypeCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to ItemType.ItemTypeCreatedIdUser
		/// </summary>
		virtual public System.Int64 ItemTypeCreatedIdUser
		{
			get
			{
				// Throws on a null row value, like the other non-nullable getters.
				return this.GetSystemInt64(ItemTypeMetadata.ColumnNames.ItemTypeCreatedIdUser).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ItemTypeMetadata.ColumnNames.ItemTypeCreatedIdUser, value))
					OnPropertyChanged("ItemTypeCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to ItemType.ItemTypeLimitLogicRule
		/// </summary>
		virtual public System.String ItemTypeLimitLogicRule
		{
			get
			{
				if (this.GetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeLimitLogicRule) == null)
					return System.String.Empty;
				return this.GetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeLimitLogicRule);
			}

			set
			{
				// Same truncation rule as ItemTypeName.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ItemTypeLimitLogicRule");
				if (colmeta != null)
				{
					int len = colmeta.CharacterMaxLength;
					if (value != null && value.Length > len && len > 0)
						value = value.Substring(0, len);
				}

				if(base.SetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeLimitLogicRule, value))
					OnPropertyChanged("ItemTypeLimitLogicRule");
			}
		}
		/// <summary>
		/// Maps to ItemType.ItemTypeLimitLogicRule
		/// </summary>
		public virtual System.String ItemTypeLimitLogicRuleOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only for a null row value. An empty string stored in the row
			// comes back as empty, not as the default.
			if (this.GetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeLimitLogicRule) == null)
				return defaultValue;
			else
				return this.ItemTypeLimitLogicRule;
		}
		
		/// <summary>
		/// Maps to ItemType.ItemTypeLimitLogicRule
		/// </summary>
		public virtual System.Boolean ItemTypeLimitLogicRuleIsNull
		{
			// Checks the raw value, because the property getter hides null behind String.Empty.
			get { return this.GetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeLimitLogicRule) == null; }
		}

		
		/// <summary>
		/// Maps to ItemType.ItemTypeStatus
		/// </summary>
		virtual public System.Int32? ItemTypeStatus
		{
			get
			{
				// Nullable: null is returned as is.
				return this.GetSystemInt32(ItemTypeMetadata.ColumnNames.ItemTypeStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(ItemTypeMetadata.ColumnNames.ItemTypeStatus, value))
					OnPropertyChanged("ItemTypeStatus");
			}
		}
		
		/// <summary>
		/// Maps to ItemType.ItemTypeShortName
		/// </summary>
		virtual public System.String ItemTypeShortName
		{
			get
			{
				if (this.GetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeShortName) == null)
					return System.String.Empty;
				return this.GetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeShortName);
			}

			set
			{
				// Same truncation rule as ItemTypeName.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ItemTypeShortName");
				if (colmeta != null)
				{
					int len = colmeta.CharacterMaxLength;
					if (value != null && value.Length > len && len > 0)
						value = value.Substring(0, len);
				}

				if(base.SetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeShortName, value))
					OnPropertyChanged("ItemTypeShortName");
			}
		}
		/// <summary>
		/// Maps to ItemType.ItemTypeShortName
		/// </summary>
		public virtual System.String ItemTypeShortNameOrDefaultValue(System.String defaultValue)
		{
			// Same null-only fallback as ItemTypeLimitLogicRuleOrDefaultValue.
			if (this.GetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeShortName) == null)
				return defaultValue;
			else
				return this.ItemTypeShortName;
		}
		
		/// <summary>
		/// Maps to ItemType.ItemTypeShortName
		/// </summary>
		public virtual System.Boolean ItemTypeShortNameIsNull
		{
			// Raw null check, bypassing the getter's empty-string mapping.
			get { return this.GetSystemString(ItemTypeMetadata.ColumnNames.ItemTypeShortName) == null; }
		}

		
		/// <summary>
		/// Maps to ItemType.ItemTypeLabelPrintCount
		/// </summary>
		virtual public System.Int32? ItemTypeLabelPrintCount
		{
			get
			{
				// Nullable: null is returned as is.
				return this.GetSystemInt32(ItemTypeMetadata.ColumnNames.ItemTypeLabelPrintCount);
			}
			
			set
			{
				if(base.SetSystemInt32(ItemTypeMetadata.ColumnNames.ItemTypeLabelPrintCount, value))
					OnPropertyChanged("ItemTypeLabelPrintCount");
			}
		}
		#endregion

		#region String Properties

		/// <summary>
		/// Created on first access and reused, so every caller shares one view of this entity.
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
		/// Text view over the entity. For non-nullable columns, null or empty text leaves the value
		/// unchanged. For nullable and string columns, it stores null. Parsing uses Convert with
		/// the current culture, and malformed text throws FormatException.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esItemType entity)
			{
				this.entity = entity;
			}
			
			public System.String IdItemType
			{
				get
				{
					System.Int64? data = entity.IdItemType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// "123" stores 123. Empty text is ignored because the key column takes no
					// null.
					if(value != null && value.Length > 0)
    					this.entity.IdItemType = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ItemTypeName
			{
				get
				{
					System.String data = entity.ItemTypeName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Non-empty text is passed to the entity setter, which truncates it to the
					// column length.
					if(value == null || value.Length == 0)
						this.entity.ItemTypeName = null;
					else
    					this.entity.ItemTypeName =  System.Convert.ToString(value);
				}
			}
			
			public System.String ItemTypeKeyWords
			{
				get
				{
					System.String data = entity.ItemTypeKeyWords;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						this.entity.ItemTypeKeyWords = null;
					else
    					this.entity.ItemTypeKeyWords =  System.Convert.ToString(value);
				}
			}
			
			public System.String ItemTypePriority
			{
				get
				{
					System.Int32? data = entity.ItemTypePriority;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text leaves the priority unchanged, because the column is not
					// nullable.
					if(value != null && value.Length > 0)
    					this.entity.ItemTypePriority = System.Convert.ToInt32(value);
				}
			}
			
			public System.String ItemTypeLimitIdClient
			{
				get
				{
					System.Int64? data = entity.ItemTypeLimitIdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the column to null; "7" stores 7.
					if(value == null || value.Length == 0)
						this.entity.ItemTypeLimitIdClient = null;
					else
    					this.entity.ItemTypeLimitIdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ItemTypeCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ItemTypeCreatedDate;
					// Formats with the current culture, which the setter's Convert.ToDateTime also
					// parses with.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
   					// Parsed text then goes through the entity setter's clamp to
   					// SqlDateTime.MinValue.
   					if(value != null && value.Length > 0)
						this.entity.ItemTypeCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ItemTypeCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ItemTypeCreatedIdUser;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Ignored when empty, as for the other non-nullable columns.
					if(value != null && value.Length > 0)
    					this.entity.ItemTypeCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ItemTypeLimitLogicRule
			{
				get
				{
					System.String data = entity.ItemTypeLimitLogicRule;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						this.entity.ItemTypeLimitLogicRule = null;
					else
    					this.entity.ItemTypeLimitLogicRule =  System.Convert.ToString(value);
				}
			}
			
			public System.String ItemTypeStatus
			{
				get
				{
					System.Int32? data = entity.ItemTypeStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Empty text stores null; other text must parse as Int32.
					if(value == null || value.Length == 0)
						this.entity.ItemTypeStatus = null;
					else
    					this.entity.ItemTypeStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String ItemTypeShortName
			{
				get
				{
					System.String data = entity.ItemTypeShortName;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						this.entity.ItemTypeShortName = null;
					else
    					this.entity.ItemTypeShortName =  System.Convert.ToString(value);
				}
			}
			
			public System.String ItemTypeLabelPrintCount
			{
				get
				{
					System.Int32? data = entity.ItemTypeLabelPrintCount;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						this.entity.ItemTypeLabelPrintCount = null;
					else
    					this.entity.ItemTypeLabelPrintCount = System.Convert.ToInt32(value);
				}
			}
			

			/// <summary>
			/// Back-reference: the view holds no values of its own, and every get and set goes
			/// through this entity.
			/// </summary>
			private esItemType entity;
		}
		#endregion
		
		/// <summary>
		/// Metadata that the FindByPropertyName lookups in SetProperty, the string setters and
		/// GetColumnLength search.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return ItemTypeMetadata.Meta();
			}
		}
		
		#region Query Logic
		/// <summary>
		/// Built lazily with the entity's current connection name copied in. A later
		/// ForceDataBaseGroup does not update a query that is already cached.
		/// </summary>
		public ItemTypeQuery Query
		{
			get
			{
				if(query == null) {
					query = new ItemTypeQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		// For Log
		public bool Load(ItemTypeQuery query)
		{
			// For Log
			System.DateTime time = System.DateTime.UtcNow;
			
			// Replaces the cached query, so later reads of Query return this one.
			this.query = query;
			this.InitQuery(this.query);
			
			bool result = this.Query.Load();
			
			//For Log
			System.DateTime time2 = System.DateTime.UtcNow;
			// Logs a row count of 1 whatever the load result, together with the query's LastQuery.
			ItemType.LogDatabasePerformance(time, time2, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return result;
		}
		
		/// <summary>
		/// Points the query's load callback at OnQueryLoaded so the base entity receives the loaded
		/// data. The entity's connection is assigned only when the query has none, so a query that
		/// already has its own keeps it.
		/// </summary>
		protected void InitQuery(ItemTypeQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)			
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		/// <summary>
		/// Backing field for Query and for the last query passed to Load.
		/// </summary>
		private ItemTypeQuery query;		
		
		/// <summary>
		/// Excluded from serialization; after deserialization it is null, and str builds a new view
		/// on first use.
		/// </summary>
		[NonSerialized]
		private esItemType.esStrings esstrings = null;

				
		#region Extra
		/// <summary>
		/// Get Colomn Size
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name, not by database column name, and returns 0 when the name
			// is unknown.
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
			{
				return colmeta.CharacterMaxLength;
			}
			else
			{
				return 0;
			}
			
			
		}

		#endregion
	}


	/// <summary>
	/// Multi-row base: paged and counted loads, a cached query, and database-group propagation onto
	/// loaded entities.
	/// </summary>
	[Serializable]
	abstract public class esItemTypeCollection : esEntityCollection<ItemType>
	{
		public esItemTypeCollection()
		{
			// Runs with forceDatabaseGroup still 0, for the same reason as in the entity
			// constructor.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ItemType", "Constructor");
		}
		
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Changes only the collection's connection name. Entities already loaded keep their groups
		/// until Load runs again.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ItemType", "ForceDataBaseGroup");
		}

		override protected IMetadata Meta
		{
			get
			{
				return ItemTypeMetadata.Meta();
			}
		}

		#region GetCollectionName
		/// <summary>
		/// Name the base collection uses to identify this collection type.
		/// </summary>
		protected override string GetCollectionName() 
		{
			return "ItemTypeCollection";
		}
		#endregion

		#region Sorted Methods		
		/// <summary>
		/// Gets a page of records ordered by a specific column.
		/// </summary>
		/// <param name="pageSize">
		/// The number of records to include in the page.
		/// </param>
		/// <param name="pageNumber">
		/// The zero-based index of the page to get.
		/// </param>
		/// <param name="orderByItem">
		/// The status column to order by. You can use the ESOrderByItem
		/// construct or just name your columns.		
		/// </param>
		/// <returns>
		/// True if successful, False if not.
		/// </returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// The query is built fresh. It keeps its default read-only connection unless this
			// collection is forced to another database group.
			ItemTypeQuery query = new ItemTypeQuery();
			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Paging values go to the query unchanged; the query layer turns them into a row
			// range.
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;
			
			// If they pass in Order By things use them
			if (orderByItem.Length >0)
				query.OrderBy(orderByItem);
		
			// Load copies the query's group back into the collection, which is 0 here unless the
			// collection was forced.
			return this.Load(query);
		}

		/// <summary>
		/// Gets a page of records ordered by a specific column in a specific direction.
		/// </summary>
		/// <param name="pageSize">
		/// The number of records to include in the page.
		/// </param>
		/// <param name="pageNumber">
		/// The zero-based index of the page to get.
		/// </param>
		/// <param name="columnName">
		/// The status column to order by.
		/// </param>
		/// <param name="direction">
		/// The direction to order by.
		/// </param>
		/// <returns>
		/// True if successful, False if not.
		/// </returns>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			ItemTypeQuery query = new ItemTypeQuery();
			if (this.forceDatabaseGroup > 0)
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;

			// If they pass in an Order By use it
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);
			
			return this.Load(query);
		}

		#endregion

		#region GetRecordCount Method

		public virtual int GetRecordCount()
		{
			// For Log
			System.DateTime time = System.DateTime.UtcNow;

			ItemTypeQuery query = new ItemTypeQuery();
			// Unlike LoadPageBy, the group is passed even when it is 0, so the name is resolved
			// with SQL1 instead of the constructor's SQL1RO.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.CountAll = true;
			
			// The boxed scalar is unboxed straight to int, so it must come back as Int32; any
			// other boxed type throws InvalidCastException.
			int count = (int)query.ExecuteScalar();
			
			//For Log
			System.DateTime time2 = System.DateTime.UtcNow;
			// The logged row count is the count itself.
			ItemType.LogDatabasePerformance(time, time2, DataAccess.QueryTypes.RecordCount, count, this.Query.es.LastQuery);

			return count;		
		}
		#endregion
		
		#region Query Logic
		[BrowsableAttribute( false )]
		public ItemTypeQuery Query
		{
			get
			{
				// The lazy query gets no group or connection name here, only what InitQuery
				// supplies.
				if(query == null) {
					query = new ItemTypeQuery();
					this.InitQuery(query);
				}
				
				return query;
			}
		}
		
		// For Log
		public bool Load(ItemTypeQuery query)
		{
			// For Log
			System.DateTime time = System.DateTime.UtcNow;
			
			this.query = query;			
			 
			 // Adopts the query's group so the loop below can force the same group on each loaded
			 // ItemType.
			 this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			 
			this.InitQuery(this.query);
			 
			bool result = this.Query.Load();
			
			//For Log
			System.DateTime time2 = System.DateTime.UtcNow;
			// Logs the number of entities now in the collection as the row count.
			ItemType.LogDatabasePerformance(time, time2, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);

				// Entities are forced only for a group above 0. With 0, each entity keeps the name
				// its own constructor chose.
				foreach (ItemType entity in this)
				{
					if(this.forceDatabaseGroup > 0)
						entity.ForceDataBaseGroup(forceDatabaseGroup);
				}					
			
			return result;
		}
		
		/// <summary>
		/// Same lazy creation as Query, for the base collection's use.
		/// </summary>
		override protected esDynamicQuery GetDynamicQuery()
		{
			if(query == null) {
				query = new ItemTypeQuery();
				this.InitQuery(query);
			}
			
			return query;
		}
		
		/// <summary>
		/// Same wiring as the entity's InitQuery, but with the collection's connection as the
		/// fallback.
		/// </summary>
		protected void InitQuery(ItemTypeQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)			
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		/// <summary>
		/// The cast throws InvalidCastException if the base hands over a query that is not an
		/// ItemTypeQuery.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((ItemTypeQuery)query);
		}
		#endregion
		
		private ItemTypeQuery query;

	}



	/// <summary>
	/// Query base: resolves its own connection name and exposes a typed column item for every
	/// ItemType column.
	/// </summary>
	[Serializable]
	abstract public class esItemTypeQuery : esDynamicQuery
	{
		/// <summary>
		/// Initialized before the constructor body runs, so the constructor resolves the name with
		/// group 0.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esItemTypeQuery()	
		{
			// A new query starts on SQL1RO. The methods below switch it to another name.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO,this.forceDatabaseGroup,"ItemType", "Constructor");
		}
		
		/// <summary>
		/// Resolves with the current group, so call it after ForceDataBaseGroup if a group is
		/// needed.
		/// </summary>
		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ItemType", "ReadWriteDb");
		}
		
		/// <summary>
		/// Switches to SQL1RO_Force with the current group; the group field is kept.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,this.forceDatabaseGroup,"ItemType", "ReadOnlyForceDb");
		}
		
		/// <summary>
		/// Always resolves with SQL1, replacing any SQL1RO or SQL1RO_Force name set earlier. Call
		/// ReadOnlyForceDb afterwards to keep the group on SQL1RO_Force.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ItemType", "ForceDataBaseGroup");
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 literally and leaves the forceDatabaseGroup field untouched.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force,0,"ItemType", "ForceSQL1CAREWHENUSED");
		}
		
		override protected IMetadata Meta
		{
			get 
			{
				return ItemTypeMetadata.Meta();
			}
		}

		public int GetRecordCount() 
		{
			// For Log
			System.DateTime time = System.DateTime.UtcNow;

			// CountAll is switched on only for this call and reset afterwards, so the same query
			// can then load rows. If ExecuteScalar throws, the reset does not run.
			this.es.CountAll = true;
			
			int count = (int)this.ExecuteScalar();

			this.es.CountAll = false;
			
			//For Log
			System.DateTime time2 = System.DateTime.UtcNow;
			ItemType.LogDatabasePerformance(time, time2, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
			
			return count;		
		}
		
		
		
		/// <summary>
		/// Every read returns a new esQueryItem bound to this query, column and type, as in
		/// query.Where(query.IdItemType.Equal(id)).
		/// </summary>
		public esQueryItem IdItemType
		{
			get
			{
				return new esQueryItem(this, ItemTypeMetadata.ColumnNames.IdItemType, esSystemType.Int64);
			}
		} 
			
		public esQueryItem ItemTypeName
		{
			get
			{
				return new esQueryItem(this, ItemTypeMetadata.ColumnNames.ItemTypeName, esSystemType.String);
			}
		} 
			
		public esQueryItem ItemTypeKeyWords
		{
			get
			{
				return new esQueryItem(this, ItemTypeMetadata.ColumnNames.ItemTypeKeyWords, esSystemType.String);
			}
		} 
			
		public esQueryItem ItemTypePriority
		{
			get
			{
				return new esQueryItem(this, ItemTypeMetadata.ColumnNames.ItemTypePriority, esSystemType.Int32);
			}
		} 
			
		public esQueryItem ItemTypeLimitIdClient
		{
			get
			{
				return new esQueryItem(this, ItemTypeMetadata.ColumnNames.ItemTypeLimitIdClient, esSystemType.Int64);
			}
		} 
			
		public esQueryItem ItemTypeCreatedDate
		{
			get
			{
				// DateTime item; comparisons with it are made against the stored, clamped values.
				return new esQueryItem(this, ItemTypeMetadata.ColumnNames.ItemTypeCreatedDate, esSystemType.DateTime);
			}
		} 
			
		public esQueryItem ItemTypeCreatedIdUser
		{
			get
			{
				return new esQueryItem(this, ItemTypeMetadata.ColumnNames.ItemTypeCreatedIdUser, esSystemType.Int64);
			}
		} 
			
		public esQueryItem ItemTypeLimitLogicRule
		{
			get
			{
				return new esQueryItem(this, ItemTypeMetadata.ColumnNames.ItemTypeLimitLogicRule, esSystemType.String);
			}
		} 
			
		public esQueryItem ItemTypeStatus
		{
			get
			{
				return new esQueryItem(this, ItemTypeMetadata.ColumnNames.ItemTypeStatus, esSystemType.Int32);
			}
		} 
			
		public esQueryItem ItemTypeShortName
		{
			get
			{
				return new esQueryItem(this, ItemTypeMetadata.ColumnNames.ItemTypeShortName, esSystemType.String);
			}
		} 
			
		/// <summary>
		/// Int32 item for the nullable label print count column.
		/// </summary>
		public esQueryItem ItemTypeLabelPrintCount
		{
			get
			{
				return new esQueryItem(this, ItemTypeMetadata.ColumnNames.ItemTypeLabelPrintCount, esSystemType.Int32);
			}
		} 
		
	}
}
