/*
 * Defines the abstract base types for vehicle-note records on the EntitySpaces framework: a single
 * entity, a collection of entities, and a dynamic query. Each type picks its connection name
 * through SessionData.Instance.GetSqlConnName, using the group value held in forceDatabaseGroup.
 * The entity and the collection start on SQL1, while a new query starts on SQL1RO. Loading goes
 * through a VehicleNotesQuery: Load caches the query, InitQuery attaches the OnQueryLoaded
 * callback and a connection if the query has none, the query runs, and the elapsed time goes to
 * VehicleNotes.LogDatabasePerformance. Typed properties raise OnPropertyChanged only when the base
 * setter reports a change, and the nested esStrings class exposes the same columns as text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Entity for one row. Its connection name decides which database a load or save uses, so it
	/// must be set before Query is first read.
	/// </summary>
	[Serializable]
	abstract public class esVehicleNotes : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// entity always starts on the default SQL1 group.
		/// </summary>
		public esVehicleNotes()
		{

			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,
						"VehicleNotes", "Constructor");			
		}
		/// <summary>
		/// Database group passed to GetSqlConnName. It is 0 until ForceDataBaseGroup is called, and
		/// LoadByPrimaryKeyDynamic copies it to the query it builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Recomputes the connection name at once. A Query that already exists keeps the old name,
		/// because Query copies the name only when it creates the query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,
						"VehicleNotes", "ForceDataBaseGroup");
		}
	
		/// <summary>
		/// Returns whatever GlobalMetadata.GetColumnCheck makes of the base column value, given the
		/// column name as well.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
        ///  Loads an entity by primary key.
		/// </summary>
		/// <param name="idVehicleNotes">Primary Key Column: <c>IdVehicleNotes</c> : Type(BIGINT)</param>
		virtual public bool LoadByPrimaryKey(System.Int64 idVehicleNotes)
		{
			// Any access type other than DynamicSQL, including the default one, takes the
			// stored-procedure path.
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idVehicleNotes);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idVehicleNotes);
		}

		/// <summary>
        /// Loads an entity by primary key
        /// using dynamic SQL or the stored procedure, as given by <paramref name="sqlAccessType"/>.
		/// </summary>
		/// <param name="sqlAccessType"><c>EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL</c> for dynamic SQL</param>
		/// <param name="idVehicleNotes">Primary Key Column: <c>IdVehicleNotes</c> : Type(BIGINT)</param>
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idVehicleNotes)
		{
			// Same dispatch as the overload above, but the caller chooses the path instead of the
			// connection setting.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idVehicleNotes);
			else
				return LoadByPrimaryKeyStoredProcedure(idVehicleNotes);
		}

        /// <summary>
        /// Loads an entity by primary key
        /// using: code generated dynamic SQL. This method doesn't use stored procedures.
        /// </summary>
		/// <param name="idVehicleNotes">Primary Key Column: <c>IdVehicleNotes</c> : Type(BIGINT)</param>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idVehicleNotes)
		{
	        VehicleNotesQuery query = new VehicleNotesQuery();
	        // Copies this entity's group so the lookup goes to the same database group as the
	        // entity.
	        query.ForceDataBaseGroup(forceDatabaseGroup);
	        // A new query starts on read-only SQL1RO. This moves it to SQL1 so a key lookup reads
	        // from the read-write connection.
	        query.ReadWriteDb();
	        // The entity takes the query's connection name, so later work on this entity goes to
	        // the database the row was read from.
	        this.es.Connection.Name =  query.es2.Connection.Name;
	        query.Where(query.IdVehicleNotes == idVehicleNotes);
	        // Goes through Load(VehicleNotesQuery), so this path is timed and logged and the query
	        // becomes the entity's cached Query.
	        return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idVehicleNotes)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter. This path calls the
			// base Load directly, so it is not timed or logged.
			parms.Add("IdVehicleNotes", idVehicleNotes);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region IEnumerable Members
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's own order. A non-string key
		/// throws InvalidCastException in the foreach cast, and an unknown name throws on its own
		/// entry.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		/// <summary>
		/// Null and string values go through the str wrapper, which parses text. For example, "42"
		/// for IdVehicle becomes 42, and "" for IdVehicle becomes null, but "" for
		/// VehicleNoteStatus changes nothing. Names that are not mapped properties but are columns
		/// are set raw, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null always lands here, so the null tests in the typed branch below are never
				// true.
				if(value == null || value is string)
				{
					switch (name)
					{
						case "IdVehicleNotes": this.str.IdVehicleNotes = (string)value; break; 							
						case "IdVehicle": this.str.IdVehicle = (string)value; break; 							
						case "VehicleNoteDate": this.str.VehicleNoteDate = (string)value; break; 							
						case "VehicleNoteIdUser": this.str.VehicleNoteIdUser = (string)value; break; 							
						case "VehicleNoteStatus": this.str.VehicleNoteStatus = (string)value; break; 							
						case "VehicleNoteType": this.str.VehicleNoteType = (string)value; break; 							
						case "VehicleNoteComment": this.str.VehicleNoteComment = (string)value; break; 							
						case "VehicleNoteTag": this.str.VehicleNoteTag = (string)value; break; 							
						case "VehicleNoteIdTimeZone": this.str.VehicleNoteIdTimeZone = (string)value; break; 
						default:
							break;
					}
				}
				else
				{
					// A typed value of the wrong CLR type skips the assignment, yet
					// OnPropertyChanged is still raised. VehicleNoteComment and VehicleNoteTag
					// have no case here, so non-string values for them are ignored.
					switch (name)
					{
						case "IdVehicleNotes":
							if (value == null || value is System.Int64)
								this.IdVehicleNotes = (System.Int64)value;
							OnPropertyChanged("IdVehicleNotes");
							break;
						case "IdVehicle":
							if (value == null || value is System.Int64)
								this.IdVehicle = (System.Int64?)value;
							OnPropertyChanged("IdVehicle");
							break;
						case "VehicleNoteDate":
							if (value == null || value is System.DateTime)
								this.VehicleNoteDate = (System.DateTime)value;
							OnPropertyChanged("VehicleNoteDate");
							break;
						case "VehicleNoteIdUser":
							if (value == null || value is System.Int64)
								this.VehicleNoteIdUser = (System.Int64?)value;
							OnPropertyChanged("VehicleNoteIdUser");
							break;
						case "VehicleNoteStatus":
							if (value == null || value is System.Int32)
								this.VehicleNoteStatus = (System.Int32)value;
							OnPropertyChanged("VehicleNoteStatus");
							break;
						case "VehicleNoteType":
							if (value == null || value is System.Int32)
								this.VehicleNoteType = (System.Int32)value;
							OnPropertyChanged("VehicleNoteType");
							break;
						case "VehicleNoteIdTimeZone":
							if (value == null || value is System.Int64)
								this.VehicleNoteIdTimeZone = (System.Int64?)value;
							OnPropertyChanged("VehicleNoteIdTimeZone");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
				base.SetColumn(name, value);
			else
				throw new System.Exception("SetProperty Error: '" + name + "' not found");
		
		}
		#endregion
		
		#region Properties

		
		/// <summary>
		/// Non-nullable wrapper: reading .Value while the column holds null throws
		/// InvalidOperationException.
		/// </summary>
		public virtual System.Int64 IdVehicleNotes
		{
			get
			{
				return base.GetSystemInt64("IdVehicleNotes").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdVehicleNotes", value))
					this.OnPropertyChanged("IdVehicleNotes");
			}
		}


		/// <summary>
		/// Nullable column: a null database value comes back as null and can be set to null.
		/// </summary>
		public virtual System.Int64? IdVehicle
		{
			get
			{
				return base.GetSystemInt64("IdVehicle");
			}
			
			set
			{
				if(base.SetSystemInt64("IdVehicle", value))
					this.OnPropertyChanged("IdVehicle");
			}
		}


		public virtual System.DateTime VehicleNoteDate
		{
			get
			{
				// Maps SQL Server's smallest datetime back to DateTime.MinValue, so
				// DateTime.MinValue round-trips through the setter's clamp.
				System.DateTime data = base.GetSystemDateTime("VehicleNoteDate").Value;
				return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Values earlier than SQL Server's smallest datetime are raised to it, because the
				// column cannot store anything earlier.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime("VehicleNoteDate", value))
					this.OnPropertyChanged("VehicleNoteDate");
			}
		}


		public virtual System.Int64? VehicleNoteIdUser
		{
			get
			{
				return base.GetSystemInt64("VehicleNoteIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("VehicleNoteIdUser", value))
					this.OnPropertyChanged("VehicleNoteIdUser");
			}
		}


		/// <summary>
		/// Reading while the column is null throws, as with IdVehicleNotes.
		/// </summary>
		public virtual System.Int32 VehicleNoteStatus
		{
			get
			{
				return base.GetSystemInt32("VehicleNoteStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("VehicleNoteStatus", value))
					this.OnPropertyChanged("VehicleNoteStatus");
			}
		}


		public virtual System.Int32 VehicleNoteType
		{
			get
			{
				return base.GetSystemInt32("VehicleNoteType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("VehicleNoteType", value))
					this.OnPropertyChanged("VehicleNoteType");
			}
		}


		/// <summary>
		/// The getter turns null into an empty string, so callers cannot tell null from empty here.
		/// The setter cuts text to the column's CharacterMaxLength when that length is positive;
		/// for example, a limit of 10 turns "abcdefghijkl" into "abcdefghij". Null is passed
		/// through unchanged.
		/// </summary>
		public virtual System.String VehicleNoteComment
		{
			get
			{
				return base.GetSystemString("VehicleNoteComment") ?? String.Empty;
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("VehicleNoteComment");
					if(col != null)
					{
						int colMaxLen = (int)col.CharacterMaxLength;
						if(value.Length > colMaxLen && colMaxLen > 0) 
							value = value.Substring(0, colMaxLen);
					}
				}
				if(base.SetSystemString("VehicleNoteComment", value))
					this.OnPropertyChanged("VehicleNoteComment");
			}
		}
		
		/// <summary>
		/// Gives you the VehicleNoteTag of the object of gives you the defaultValue if the VehicleNoteTag is null.
		/// </summary>
		public virtual System.String VehicleNoteTagOrDefaultValue(System.String defaultValue)
		{
			// Tests the raw column value, because the VehicleNoteTag property turns null into an
			// empty string.
			if((object)base.GetSystemString("VehicleNoteTag") == null)
				return defaultValue;

			return this.VehicleNoteTag;
		}
		
		/// <summary>
		/// If VehicleNoteTag == null, this returns true.
		/// </summary>
		public virtual bool VehicleNoteTagIsNull
		{
			// Compares as object so the test is a plain null check on the stored value.
			get { return (object)base.GetSystemString("VehicleNoteTag") == null; }
		}
		
		/// <summary>
		/// Same null-to-empty mapping and length cut as VehicleNoteComment.
		/// </summary>
		public virtual System.String VehicleNoteTag
		{
			get
			{
				return base.GetSystemString("VehicleNoteTag") ?? String.Empty;
			}
			
			set
			{
				if(value != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("VehicleNoteTag");
					if(col != null)
					{
						int colMaxLen = (int)col.CharacterMaxLength;
						if(value.Length > colMaxLen && colMaxLen > 0) 
							value = value.Substring(0, colMaxLen);
					}
				}
				if(base.SetSystemString("VehicleNoteTag", value))
					this.OnPropertyChanged("VehicleNoteTag");
			}
		}


		public virtual System.Int64? VehicleNoteIdTimeZone
		{
			get
			{
				return base.GetSystemInt64("VehicleNoteIdTimeZone");
			}
			
			set
			{
				if(base.SetSystemInt64("VehicleNoteIdTimeZone", value))
					this.OnPropertyChanged("VehicleNoteIdTimeZone");
			}
		}
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Created on first use. Because the backing field is NonSerialized, it is rebuilt on the
		/// first access after deserialization.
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
		/// Text view of the entity's columns, used by SetProperty for string input. Reads format
		/// the typed value, and writes parse text back into the typed property.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esVehicleNotes entity)
			{
				this.entity = entity;
			}
			public System.String IdVehicleNotes
			{
				get
				{
					// IdVehicleNotes is non-nullable, so data is never null here and a null column
					// throws in the entity getter instead.
					System.Int64? data = entity.IdVehicleNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Non-nullable columns ignore null or empty text. Non-numeric text throws
					// FormatException, and out-of-range text throws OverflowException.
					if(value != null && value.Length > 0) 
						entity.IdVehicleNotes = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdVehicle
			{
				get
				{
					System.Int64? data = entity.IdVehicle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Nullable columns treat null or empty text as clearing the value to null.
					if(value == null || value.Length == 0)	entity.IdVehicle = null;
					else 
					{
						entity.IdVehicle = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String VehicleNoteDate
			{
				get
				{
					System.DateTime? data = entity.VehicleNoteDate;
					// Formats with the current culture, and the setter below parses with the
					// current culture, so the text format depends on the thread culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0) 
						entity.VehicleNoteDate = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String VehicleNoteIdUser
			{
				get
				{
					System.Int64? data = entity.VehicleNoteIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value == null || value.Length == 0)	entity.VehicleNoteIdUser = null;
					else 
					{
						entity.VehicleNoteIdUser = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String VehicleNoteStatus
			{
				get
				{
					System.Int32? data = entity.VehicleNoteStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0) 
						entity.VehicleNoteStatus = System.Convert.ToInt32(value);
				}
			}
				
			public System.String VehicleNoteType
			{
				get
				{
					System.Int32? data = entity.VehicleNoteType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if(value != null && value.Length > 0) 
						entity.VehicleNoteType = System.Convert.ToInt32(value);
				}
			}
				
			public System.String VehicleNoteComment
			{
				get
				{
					System.String data = entity.VehicleNoteComment;
					return data == null ? System.String.Empty : (System.String)data;
				}
				set
				{
					// Empty text is stored as null. The entity getter then returns an empty
					// string, so a read gives the same text back.
					if(value == null || value.Length == 0)	entity.VehicleNoteComment = null;
					else 
					{
						entity.VehicleNoteComment = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String VehicleNoteTag
			{
				get
				{
					System.String data = entity.VehicleNoteTag;
					return data == null ? System.String.Empty : (System.String)data;
				}
				set
				{
					if(value == null || value.Length == 0)	entity.VehicleNoteTag = null;
					else 
					{
						entity.VehicleNoteTag = System.Convert.ToString(value);
					}
				}
			}
				
			public System.String VehicleNoteIdTimeZone
			{
				get
				{
					System.Int64? data = entity.VehicleNoteIdTimeZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Same parsing as IdVehicle: empty clears the value and non-numeric text
					// throws.
					if(value == null || value.Length == 0)	entity.VehicleNoteIdTimeZone = null;
					else 
					{
						entity.VehicleNoteIdTimeZone = System.Convert.ToInt64(value);
					}
				}
			}
			private esVehicleNotes entity;
		}
		#endregion
		
		#region IMetadata
		
		/// <summary>
		/// All three types share the metadata returned by VehicleNotesMetadata.Meta(), which
		/// SetProperty and the length checks read.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return VehicleNotesMetadata.Meta();
			}
		}
		#endregion
		[NonSerialized]
		private esStrings esstrings = null;
		#region Query Logic
		
		/// <summary>
		/// Built on first use. It takes the entity's connection name only at creation, overriding
		/// the query's default SQL1RO name.
		/// </summary>
		public VehicleNotesQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new VehicleNotesQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}
		
        // Persistence by esVehicleNotesQuery object
		public bool Load(VehicleNotesQuery query)
        {
			System.DateTime dtStart = System.DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			
			bool retVal = this.Query.Load();
			System.DateTime dtStop = System.DateTime.UtcNow;
			VehicleNotes.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return retVal;
		}
		
		/// <summary>
		/// OnLoadDelegate routes the query's results into this entity. A connection is attached
		/// only if the query has none, so a name set earlier is kept.
		/// </summary>
		protected void InitQuery(VehicleNotesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		private VehicleNotesQuery query;
		#endregion
		#region GetColumnLength()
		/// <summary>
		/// Gets the length of a string column.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata nmd = Meta.Columns.FindByPropertyName(columnName);
			if (nmd != null)
			{
				return (int)nmd.CharacterMaxLength;;
			}
			return 0;
		
		}
		#endregion
	}	
	

	/// <summary>
	/// Collection of VehicleNotes entities with the same connection rules as the entity, plus
	/// paging and record counts.
	/// </summary>
	[Serializable]
	abstract public class esVehicleNotesCollection : esEntityCollection<VehicleNotes>
	{	
		#region Constructor
		public esVehicleNotesCollection()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,
						"VehicleNotes", "Constructor");
		}
		/// <summary>
		/// Load overwrites this with the query's group, and a positive value is pushed to every
		/// loaded entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,
						"VehicleNotes", "ForceDataBaseGroup");
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(VehicleNotesQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
            if (!query.es2.HasConnection)
                query.es2.Connection = ((IEntityCollection)this).Connection;
		}

		/// <summary>
		/// The framework hands its query here. Any query that is not a VehicleNotesQuery throws
		/// InvalidCastException.
		/// </summary>
		protected override void HookupQuery(esDynamicQuery query)
		{
			this.InitQuery((VehicleNotesQuery)query);
		}
		#endregion
        
		#region Persistence

		/// <summary>
		/// The new query keeps group 0 and SQL1RO, and Load copies that 0 into this collection's
		/// group. With no order items, no ordering is added.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
	        VehicleNotesQuery query = new VehicleNotesQuery();
	        query.es.PageSize = pageSize;
	        query.es.PageNumber = pageNumber;
            if (orderByItem.Length > 0)
                query.OrderBy(orderByItem);

            return this.Load(query);
		}

		/// <summary>
		/// An empty column name adds no ordering. Otherwise it sorts by the column in the given
		/// direction.
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
	        VehicleNotesQuery query = new VehicleNotesQuery();
	        query.es.PageSize = pageSize;
	        query.es.PageNumber = pageNumber;
            if (columnName != string.Empty)
                query.OrderBy(columnName,direction);

            return this.Load(query);
		}

		#endregion
		
		#region IEnumerable and ILinqProvider
		
		/// <summary>
		/// Lazily builds the cached query that the framework uses for enumeration and LINQ.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{		
    		if(this.query == null)
    		{
    			this.query = new VehicleNotesQuery();
    			InitQuery(this.query);
    		}
		    return this.query;
		}
		
		[BrowsableAttribute( false )]
		public VehicleNotesQuery Query
		{
			get 
			{
				if(this.query == null)
				{
					this.query = new VehicleNotesQuery();
					InitQuery(this.query);
				}
				return this.query;
		    }
		}
		
        // Persistence by esVehicleNotesQuery object
		public bool Load(VehicleNotesQuery query)
		{
			System.DateTime dtStart = System.DateTime.UtcNow;
			this.query = query;
			// Must run before the items load so the propagation below uses the query's group.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
			this.InitQuery(this.query);
			
			bool retVal = this.Query.Load();
			
			System.DateTime dtStop = System.DateTime.UtcNow;
			VehicleNotes.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			// Gives each loaded entity the same group, so later work on a single item stays on
			// that database group.
			if (this.forceDatabaseGroup > 0)
				foreach(VehicleNotes n in this) n.ForceDataBaseGroup(forceDatabaseGroup);

			return retVal;
		}
		
		private VehicleNotesQuery query;
		
		#endregion
		
		#region IMetadata
		
		protected override IMetadata Meta
		{
			get
			{
				return VehicleNotesMetadata.Meta();
			}
		}
		#endregion

		/// <summary>
		/// Fixed name returned to the framework for this collection.
		/// </summary>
		protected override string GetCollectionName()
		{
			return "VehicleNotesCollection";
		}
		
		#region GetRecordCount() - Gets number rows the table this type is based on.
		/// <summary>
		/// Counts with a fresh query on SQL1 in this collection's group. The scalar must box an
		/// Int32, or the cast throws.
		/// </summary>
		public virtual int GetRecordCount()
		{
			System.DateTime dtStart = System.DateTime.UtcNow;
            VehicleNotesQuery query = new VehicleNotesQuery();
            query.ForceDataBaseGroup(this.forceDatabaseGroup);
            
            query.es.CountAll = true;

            int vehicleNotesCount = (int)query.ExecuteScalar();

            System.DateTime dtStop = System.DateTime.UtcNow;
            // The logged query text comes from this.Query, the collection's cached query, not from
            // the count query built above. Reading it creates that query if none exists.
            VehicleNotes.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, vehicleNotesCount, this.Query.es.LastQuery);

            return vehicleNotesCount;
		}
		#endregion
	}
	


	/// <summary>
	/// Query builder whose connection name is chosen by the methods below. Each of these methods
	/// replaces the name set by the one before.
	/// </summary>
	[Serializable]
	abstract public class esVehicleNotesQuery : esDynamicQuery
	{
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Field initializers run first, so this uses group 0 and the read-only SQL1RO name.
		/// </summary>
		public esVehicleNotesQuery()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup,
							"VehicleNotes", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,
							"VehicleNotes", "ReadWriteDb");
		}

		public void ReadOnlyForceDb()
        {
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup,
							"VehicleNotes", "ReadOnlyForceDb");
        }

		/// <summary>
		/// Sets the group but also moves the query to SQL1. Calling ReadOnlyForceDb afterwards
		/// keeps the group and switches to SQL1RO_Force.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup,
							"VehicleNotes", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Uses group 0 whatever forceDatabaseGroup holds, and leaves that field unchanged.
		/// </summary>
		public void ForceSQL1CAREWHENUSED()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, // force is always off
							"VehicleNotes", "ForceSQL1CAREWHENUSED");
		}
		
		#region IMetadata
		
		protected override IMetadata Meta
		{
			get
			{
				return VehicleNotesMetadata.Meta();
			}
		}
		#endregion
		
		#region GetRecordCount() - Gets number of rows the query will return.
		
		/// <summary>
		/// CountAll is reset after the scalar so later loads of this same query return rows. If
		/// ExecuteScalar or the cast throws, the reset is skipped and CountAll stays true.
		/// </summary>
		public int GetRecordCount()
		{
			System.DateTime dtStart = System.DateTime.UtcNow;
			
			this.es.CountAll = true;
			object val = this.ExecuteScalar();
            int vehicleNotesCount = (int)val;
            this.es.CountAll = false;
			System.DateTime dtStop = System.DateTime.UtcNow;
            VehicleNotes.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.RecordCount, vehicleNotesCount, this.es.LastQuery);
			return vehicleNotesCount;
		}
		
		#endregion
		
		#region QueryItem Members
		
		/// <summary>
		/// Each read returns a new item bound to this query, used in clauses such as
		/// query.Where(query.IdVehicleNotes == id).
		/// </summary>
		public esQueryItem IdVehicleNotes
		{
			get
			{
				return new esQueryItem(this, "IdVehicleNotes", esSystemType.Int64);
			}
		}
		
		public esQueryItem IdVehicle
		{
			get
			{
				return new esQueryItem(this, "IdVehicle", esSystemType.Int64);
			}
		}
		
		public esQueryItem VehicleNoteDate
		{
			get
			{
				return new esQueryItem(this, "VehicleNoteDate", esSystemType.DateTime);
			}
		}
		
		public esQueryItem VehicleNoteIdUser
		{
			get
			{
				return new esQueryItem(this, "VehicleNoteIdUser", esSystemType.Int64);
			}
		}
		
		public esQueryItem VehicleNoteStatus
		{
			get
			{
				return new esQueryItem(this, "VehicleNoteStatus", esSystemType.Int32);
			}
		}
		
		public esQueryItem VehicleNoteType
		{
			get
			{
				return new esQueryItem(this, "VehicleNoteType", esSystemType.Int32);
			}
		}
		
		public esQueryItem VehicleNoteComment
		{
			get
			{
				return new esQueryItem(this, "VehicleNoteComment", esSystemType.String);
			}
		}
		
		public esQueryItem VehicleNoteTag
		{
			get
			{
				return new esQueryItem(this, "VehicleNoteTag", esSystemType.String);
			}
		}
		
		public esQueryItem VehicleNoteIdTimeZone
		{
			get
			{
				return new esQueryItem(this, "VehicleNoteIdTimeZone", esSystemType.Int64);
			}
		}
		
		#endregion
		
	}



}
