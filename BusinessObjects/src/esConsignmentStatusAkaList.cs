/*
 * Maps one row of the ConsignmentStatusAkaList table to an EntitySpaces entity whose typed
 * properties read and write through the base class's column getters and setters. On construction,
 * and again on ForceDataBaseGroup, the connection name is taken from SessionData using the
 * forceDatabaseGroup value. LoadByPrimaryKey picks a dynamic query or a stored procedure, and both
 * paths end in the base load. SetProperty routes incoming values to either the typed properties or
 * the nested esStrings wrapper, which parses text into typed values. The entity and its cached
 * query share a connection name, so a database group should be forced before the first load or
 * query access.
 */
using System;
using System.Data;
using DataAccess;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Collections;
using EntitySpaces.Core;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentStatusAkaList : esEntity
	{
		#region Constructors

		/// <summary>
		/// Database group passed to SessionData and to load queries; it is 0 until
		/// ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;

		public esConsignmentStatusAkaList()
		{
			// The field is always still 0 here, because nothing can assign it before this
			// constructor runs, so the default group decides the initial connection.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentStatusAkaList", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Only the entity's connection name is recomputed here; a query already cached in the
			// Query property keeps the name it copied when it was created.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentStatusAkaList", "ForceDataBaseGroup");

		}

		public object GetColumn(string columnName)
		{
			// The raw base value and the column name both go to GlobalMetadata.GetColumnCheck, and
			// whatever that returns is passed on to the caller.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#endregion

		#region Load Functions

		/// <summary>
		/// The path is chosen by the access type of the entity's current connection: DynamicSQL
		/// builds a query and anything else calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idConsignmentStatusAkaList)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentStatusAkaList);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentStatusAkaList);
		}

		/// <summary>
		/// Same as the overload above, but the caller chooses the access type and the connection
		/// setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idConsignmentStatusAkaList)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentStatusAkaList);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentStatusAkaList);
		}

		private bool LoadByPrimaryKeyDynamic(long idConsignmentStatusAkaList)
		{
			ConsignmentStatusAkaListQuery query = new ConsignmentStatusAkaListQuery();
			// The query gets the entity's database group so both resolve the connection the same
			// way.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes the query's connection name after ReadWriteDb so the entity and the
			// query use the same connection for this load.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdConsignmentStatusAkaList == idConsignmentStatusAkaList);
			// Load caches this query on the entity, wires the load callback and records timing.
			return Load(query);
		}
		
        private bool LoadByPrimaryKeyStoredProcedure(long idConsignmentStatusAkaList)
        {
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter, and
			// es.spLoadByPrimaryKey supplies the procedure name.
			parms.Add("IdConsignmentStatusAkaList",idConsignmentStatusAkaList);
			return this.Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
        }

		#endregion

		public override void SetProperties(IDictionary values)
		{
			// Each key is cast to string by the foreach, so a non-string key throws
			// InvalidCastException before any property is set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A name known to the metadata goes to the typed or string setters, a name that is
			// only a column in the loaded data is set raw, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings wrapper, which parses text: for
				// IdClient, "42" becomes 42L and "" becomes null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdConsignmentStatusAkaList":
							this.str.IdConsignmentStatusAkaList = (string)value;
							break;
						case "ConsignmentStatus":
							this.str.ConsignmentStatus = (string)value;
							break;
						case "ConsignmentStatusAka":
							this.str.ConsignmentStatusAka = (string)value;
							break;
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
						case "ConsignmentStatusOnConPage":
							this.str.ConsignmentStatusOnConPage = (string)value;
							break;
						case "ConsignmentStatusHide3rdParties":
							this.str.ConsignmentStatusHide3rdParties = (string)value;
							break;
						case "ConsignmentStatusAllowBulkActStaff":
							this.str.ConsignmentStatusAllowBulkActStaff = (string)value;
							break;
						case "ConsignmentStatusAllowBulkActCustomer":
							this.str.ConsignmentStatusAllowBulkActCustomer = (string)value;
							break;
						case "ConsignmentStatusAllowBulkActAgent":
							this.str.ConsignmentStatusAllowBulkActAgent = (string)value;
							break;
					}
				}
				else
				{
					// Typed values are assigned only when their runtime type matches exactly, so a
					// boxed Int32 such as 42 is skipped for the Int64 columns. The change event is
					// still raised on a mismatch, and names missing from this switch, such as
					// ConsignmentStatus with a non-string value, are ignored.
					switch (name)
					{
						case "IdConsignmentStatusAkaList":
							if (value is System.Int64)
								this.IdConsignmentStatusAkaList = (System.Int64)value;
							// The setter above raises this event only when the value changes, so a
							// successful change raises it twice.
							OnPropertyChanged("IdConsignmentStatusAkaList");
							break;
						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "ConsignmentStatusHide3rdParties":
							if (value is System.Boolean)
								this.ConsignmentStatusHide3rdParties = (System.Boolean?)value;
							OnPropertyChanged("ConsignmentStatusHide3rdParties");
							break;
						case "ConsignmentStatusAllowBulkActStaff":
							if (value is System.Boolean)
								this.ConsignmentStatusAllowBulkActStaff = (System.Boolean?)value;
							OnPropertyChanged("ConsignmentStatusAllowBulkActStaff");
							break;
						case "ConsignmentStatusAllowBulkActCustomer":
							if (value is System.Boolean)
								this.ConsignmentStatusAllowBulkActCustomer = (System.Boolean?)value;
							OnPropertyChanged("ConsignmentStatusAllowBulkActCustomer");
							break;
						case "ConsignmentStatusAllowBulkActAgent":
							if (value is System.Boolean)
								this.ConsignmentStatusAllowBulkActAgent = (System.Boolean?)value;
							OnPropertyChanged("ConsignmentStatusAllowBulkActAgent");
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#region Properties		
			
		/// <summary>
		/// Maps to ConsignmentStatusAkaList.IdConsignmentStatusAkaList
		/// </summary>
		public virtual System.Int64 IdConsignmentStatusAkaList
		{
			get
			{
				// Value throws InvalidOperationException when the column is null, for example on
				// an entity that has not been loaded or assigned.
				return base.GetSystemInt64("IdConsignmentStatusAkaList").Value;
			}
			set
			{
				if(base.SetSystemInt64("IdConsignmentStatusAkaList", value))
					OnPropertyChanged("IdConsignmentStatusAkaList");
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentStatusAkaList.ConsignmentStatus
		/// </summary>
		public virtual System.String ConsignmentStatus
		{
			get
			{
				// Null is returned as an empty string, so callers cannot tell a null column from
				// an empty one through this getter.
				if(base.GetSystemString("ConsignmentStatus") == null)
					return String.Empty;
				return base.GetSystemString("ConsignmentStatus");
			}
			set 
			{
				// Use the MaxLength property from meta data to trim any incoming string values
				esColumnMetadata meta = ConsignmentStatusAkaListMetadata.Meta().Columns.FindByPropertyName("ConsignmentStatus");
				if (meta != null)
				{
					int maxChars = meta.CharacterMaxLength;				
					// A max length of 0 means no trimming; with a max of 50, a 60-character value
					// keeps its first 50 characters.
					if (value != null && value.Length > maxChars && maxChars > 0)
					{
						value = value.Substring(0, maxChars);
					}
				}
				// The change event is raised only when the base setter reports that the stored
				// value changed.
				if(base.SetSystemString("ConsignmentStatus", value))
					OnPropertyChanged("ConsignmentStatus");
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentStatusAkaList.ConsignmentStatusAka
		/// </summary>
		public virtual System.String ConsignmentStatusAka
		{
			get
			{
				if(base.GetSystemString("ConsignmentStatusAka") == null)
					return String.Empty;
				return base.GetSystemString("ConsignmentStatusAka");
			}
			set 
			{
				// Use the MaxLength property from meta data to trim any incoming string values
				esColumnMetadata meta = ConsignmentStatusAkaListMetadata.Meta().Columns.FindByPropertyName("ConsignmentStatusAka");
				if (meta != null)
				{
					int maxChars = meta.CharacterMaxLength;				
					if (value != null && value.Length > maxChars && maxChars > 0)
					{
						value = value.Substring(0, maxChars);
					}
				}
				if(base.SetSystemString("ConsignmentStatusAka", value))
					OnPropertyChanged("ConsignmentStatusAka");
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentStatusAkaList.IdClient
		/// </summary>
		public virtual System.Int64? IdClient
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
		
		/// <summary>
		/// This reads the raw column, so it can tell null from empty, which the property getter
		/// cannot: null returns defaultValue and "" returns "".
		/// </summary>
		public virtual System.String ConsignmentStatusOnConPageOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString("ConsignmentStatusOnConPage") == null)
				return defaultValue;
			return ConsignmentStatusOnConPage;
		}
		
		public virtual bool ConsignmentStatusOnConPageIsNull
		{
			get
			{
				// True only for a real null; an empty string counts as not null.
				return base.GetSystemString("ConsignmentStatusOnConPage") == null;
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentStatusAkaList.ConsignmentStatusOnConPage
		/// </summary>
		virtual public System.String ConsignmentStatusOnConPage
		{
			get
			{
				if(base.GetSystemString("ConsignmentStatusOnConPage") == null)
					return String.Empty;
				return base.GetSystemString("ConsignmentStatusOnConPage");
			}
			
			set
			{
				// Use the MaxLength property from meta data to trim any incoming string values
				esColumnMetadata meta = ConsignmentStatusAkaListMetadata.Meta().Columns.FindByPropertyName("ConsignmentStatusOnConPage");
				if (meta != null)
				{
					int maxChars = meta.CharacterMaxLength;
					if (value != null && value.Length > maxChars && maxChars > 0)
					{
						value = value.Substring(0, maxChars);
					}
				}
				if(base.SetSystemString("ConsignmentStatusOnConPage", value))
					OnPropertyChanged("ConsignmentStatusOnConPage");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentStatusAkaList.ConsignmentStatusHide3rdParties
		/// </summary>
		public virtual System.Boolean? ConsignmentStatusHide3rdParties
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentStatusHide3rdParties");
			}
			set
			{
				if(base.SetSystemBoolean("ConsignmentStatusHide3rdParties", value))
					OnPropertyChanged("ConsignmentStatusHide3rdParties");
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentStatusAkaList.ConsignmentStatusAllowBulkActStaff
		/// </summary>
		virtual public System.Boolean? ConsignmentStatusAllowBulkActStaff
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentStatusAllowBulkActStaff");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentStatusAllowBulkActStaff", value))
					OnPropertyChanged("ConsignmentStatusAllowBulkActStaff");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentStatusAkaList.ConsignmentStatusAllowBulkActCustomer
		/// </summary>
		virtual public System.Boolean? ConsignmentStatusAllowBulkActCustomer
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentStatusAllowBulkActCustomer");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentStatusAllowBulkActCustomer", value))
					OnPropertyChanged("ConsignmentStatusAllowBulkActCustomer");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentStatusAkaList.ConsignmentStatusAllowBulkActAgent
		/// </summary>
		virtual public System.Boolean? ConsignmentStatusAllowBulkActAgent
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentStatusAllowBulkActAgent");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentStatusAllowBulkActAgent", value))
					OnPropertyChanged("ConsignmentStatusAllowBulkActAgent");
			}
		}

		#endregion
		
		#region String Properties
		
		/// <summary>
		/// The wrapper is created lazily and reused. Its backing field is NonSerialized, so after
		/// deserialization it is null and is rebuilt here on first access.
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
		

		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esConsignmentStatusAkaList entity)
			{
				this.entity = entity;
			}

			public System.String IdConsignmentStatusAkaList
			{
				get
				{
					// The entity property is not nullable, so a null column throws inside that
					// getter before this null check can run.
					System.Int64? data = entity.IdConsignmentStatusAkaList;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Null or empty input is ignored rather than clearing the column, because the
					// target property cannot hold null.
					if(value != null && value.Length > 0)
					{
						// Convert.ToInt64 throws FormatException for non-numeric text and
						// OverflowException outside the Int64 range.
						entity.IdConsignmentStatusAkaList = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String ConsignmentStatus
			{
				get
				{
					System.String data = entity.ConsignmentStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) entity.ConsignmentStatus = null;
					else
					{
						entity.ConsignmentStatus = Convert.ToString(value);
					}
				}
			}
				
			public System.String ConsignmentStatusAka
			{
				get
				{
					System.String data = entity.ConsignmentStatusAka;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) entity.ConsignmentStatusAka = null;
					else
					{
						entity.ConsignmentStatusAka = Convert.ToString(value);
					}
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					// Null or empty text clears the column, and any other text must parse as Int64
					// or Convert throws.
					if(value == null || value.Length == 0) entity.IdClient = null;
					else
					{
						entity.IdClient = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String ConsignmentStatusOnConPage
			{
				get
				{
					System.String data = entity.ConsignmentStatusOnConPage;
					return data == null ? System.String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) entity.ConsignmentStatusOnConPage = null;
					else
					{
						entity.ConsignmentStatusOnConPage = Convert.ToString(value);
					}
				}
			}
				
			public System.String ConsignmentStatusHide3rdParties
			{
				get
				{
					System.Boolean? data = entity.ConsignmentStatusHide3rdParties;
					// Boolean.ToString yields "True" or "False", which the setter below parses
					// back.
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) entity.ConsignmentStatusHide3rdParties = null;
					else
					{
						// Convert.ToBoolean accepts "true" or "false" in any case, with
						// surrounding whitespace; other text such as "1" or "yes" throws
						// FormatException.
						entity.ConsignmentStatusHide3rdParties = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String ConsignmentStatusAllowBulkActStaff
			{
				get
				{
					System.Boolean? data = entity.ConsignmentStatusAllowBulkActStaff;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) entity.ConsignmentStatusAllowBulkActStaff = null;
					else
					{
						entity.ConsignmentStatusAllowBulkActStaff = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String ConsignmentStatusAllowBulkActCustomer
			{
				get
				{
					System.Boolean? data = entity.ConsignmentStatusAllowBulkActCustomer;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) entity.ConsignmentStatusAllowBulkActCustomer = null;
					else
					{
						entity.ConsignmentStatusAllowBulkActCustomer = Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String ConsignmentStatusAllowBulkActAgent
			{
				get
				{
					System.Boolean? data = entity.ConsignmentStatusAllowBulkActAgent;
					return data == null ? System.String.Empty : data.Value.ToString();
				}
				set
				{
					if(value == null || value.Length == 0) entity.ConsignmentStatusAllowBulkActAgent = null;
					else
					{
						entity.ConsignmentStatusAllowBulkActAgent = Convert.ToBoolean(value);
					}
				}
			}
			

			/// <summary>
			/// The entity this wrapper reads from and writes to; it is set once by the constructor.
			/// </summary>
			private esConsignmentStatusAkaList entity;
		}
		#endregion
		
		#region IMetadata Members

		protected override IMetadata Meta 
		{
			// Every instance shares the metadata from ConsignmentStatusAkaListMetadata.Meta(),
			// which is also used for column lookup and string trimming.
			get { return ConsignmentStatusAkaListMetadata.Meta(); }
		}
		
		#endregion

		#region Query Logic

		public ConsignmentStatusAkaListQuery Query
		{
			get
			{
				// The query is built once and cached; it copies the entity's connection name at
				// that moment, so later connection changes do not reach it.
				if (null == query)
				{
					query = new ConsignmentStatusAkaListQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(ConsignmentStatusAkaListQuery query)
		{
			DateTime timeStampStart = DateTime.UtcNow;
			// The given query replaces the cached one, so Query below and later accesses return
			// it.
			this.query = query;
			this.InitQuery(this.query);
			// Only this call falls between the two UTC timestamps, so the logged duration covers
			// the load alone.
			bool ret = Query.Load();
			DateTime timeStampEnd = DateTime.UtcNow;
			// The call is logged as a Load with a row count of 1, along with the text of the query
			// that ran.
			ConsignmentStatusAkaList.LogDatabasePerformance(timeStampStart, timeStampEnd, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return ret;
		}

		protected void InitQuery(ConsignmentStatusAkaListQuery query)
		{
			// Loaded data is passed back to this entity through OnQueryLoaded, whichever path
			// created the query.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection is attached only when the query has none, so a connection the query
			// already holds is kept.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion

		[NonSerialized]
		private esConsignmentStatusAkaList.esStrings esstrings;
		
		private ConsignmentStatusAkaListQuery query;
		
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name, not by database column name.
			esColumnMetadata cm = this.Meta.Columns.FindByPropertyName(columnName);
			if (cm != null)
			{
				return cm.CharacterMaxLength;
			}
			// An unknown name returns 0, which cannot be told apart from a column whose metadata
			// gives no maximum length.
			return 0;
		}
	}
}
