/*
 * Base entity for one DortanixAccountComms row. Typed properties read and write columns through
 * the EntitySpaces getters and setters, and the nested esStrings view exposes the same columns as
 * text. Connection names come from DataAccess.SessionData.Instance.GetSqlConnName with the SQL1
 * setting and the current database group; ForceDataBaseGroup stores a new group and recomputes the
 * name. LoadByPrimaryKey picks dynamic SQL or the stored procedure. The dynamic path builds a
 * DortanixAccountCommsQuery, copies that query's read-write connection name onto the entity, and
 * goes through Load, which times the query and logs it. SetProperty sends each value by name and
 * type either to the string view or to the typed properties.
 */
using System;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Collections.Generic;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esDortanixAccountComms : esEntity
	{
		/// <summary>
		/// Group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup sets it, so the
		/// constructor always computes its name with group 0.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esDortanixAccountComms()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixAccountComms", "Constructor");
		}
		/// <summary>
		/// Call this before loading, so the connection name and the queries built in
		/// LoadByPrimaryKeyDynamic both use the chosen group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixAccountComms", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Declared without override, so it replaces the base method only when called through this
		/// type; the raw value and the column name go through GlobalMetadata.GetColumnCheck.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region Load By Primary Key
		/// <summary>
		/// The entity's own connection access type picks the path; the overload below lets the
		/// caller pick it instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idDortanixAccountComms)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDortanixAccountComms); 
			else
				return LoadByPrimaryKeyStoredProcedure(idDortanixAccountComms); 
		}

		/// <summary>
		/// Load entity by primary key
		/// </summary>
		/// <param name="sqlAccessType">Dynamic SQL or Stored Procedure</param>
		/// <param name="idDortanixAccountComms">Parameter for the WHERE expression</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idDortanixAccountComms)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDortanixAccountComms); 
			else
				return LoadByPrimaryKeyStoredProcedure(idDortanixAccountComms); 
		}

		#endregion
		
		#region LoadByPrimaryKeySql2

        /// <summary>
        /// Applies the stored group and moves the query to the read-write database, then copies
        /// that connection name onto the entity so both point at the same database before Load
        /// runs.
        /// </summary>
        private bool LoadByPrimaryKeyDynamic(System.Int64 idDortanixAccountComms)
		{
			DortanixAccountCommsQuery query = new DortanixAccountCommsQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdDortanixAccountComms.Equal(idDortanixAccountComms));
			return Load(query);
		}

        /// <summary>
        /// The parameter name must match the procedure's parameter; the procedure name comes from
        /// the metadata's spLoadByPrimaryKey.
        /// </summary>
        private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idDortanixAccountComms)
		{
			esParameters parms = new esParameters();
			parms.Add("IdDortanixAccountComms",idDortanixAccountComms);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties
	
		/// <summary>
		/// Keys are set one at a time through SetProperty, so an unknown key throws partway through
		/// and the keys already set stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// A mapped property with a null or string value goes to the esStrings view, which parses
		/// the text, and any other value goes to the typed switch. A column that is not a mapped
		/// property is written raw with SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes this branch too. For IdClient and MiscId, null or empty text clears
				// the value; for the non-nullable columns the string setters ignore it. Example:
				// SetProperty("IdClient", null) leaves IdClient null.
				if(value == null || value is string)
				{
					switch (name)
					{
						case "IdDortanixAccountComms": this.str.IdDortanixAccountComms = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "DortanixAccountCommsDate": this.str.DortanixAccountCommsDate = (string)value; break;							
						case "DortanixAccountCommsType": this.str.DortanixAccountCommsType = (string)value; break;							
						case "MiscId": this.str.MiscId = (string)value; break;							
					}
				}	
				else
				{
					switch (name)
					{
						case "IdDortanixAccountComms":
						
							// Only an exact boxed Int64 is assigned; a boxed Int32 such as 5 fails
							// the is test, and the column keeps its old value.
							if (value == null || value is System.Int64)
								this.IdDortanixAccountComms = (System.Int64)value;
							OnPropertyChanged("IdDortanixAccountComms");							
							break;
						
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdClient");							
							break;
						
						case "DortanixAccountCommsDate":
						
							if (value == null || value is System.DateTime)
								this.DortanixAccountCommsDate = (System.DateTime)value;
							OnPropertyChanged("DortanixAccountCommsDate");							
							break;
						
						case "DortanixAccountCommsType":
						
							if (value == null || value is System.Int32)
								this.DortanixAccountCommsType = (System.Int32)value;
							OnPropertyChanged("DortanixAccountCommsType");							
							break;
						
						case "MiscId":
						
							if (value == null || value is System.Int64)
								this.MiscId = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("MiscId");							
							break;
						
						default:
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
		
		/// <summary>
		/// The column must hold a value before this is read, because .Value on an empty nullable
		/// throws InvalidOperationException.
		/// </summary>
		public virtual System.Int64 IdDortanixAccountComms
		{
			get
			{
				return base.GetSystemInt64(DortanixAccountCommsMetadata.ColumnNames.IdDortanixAccountComms).Value;
			}
			
			set
			{
				// OnPropertyChanged fires only when the base setter returns true.
				if(base.SetSystemInt64(DortanixAccountCommsMetadata.ColumnNames.IdDortanixAccountComms, value))
					OnPropertyChanged(DortanixAccountCommsMetadata.PropertyNames.IdDortanixAccountComms);
			}
		}
		
		/// <summary>
		/// Nullable column: the getter passes a null through instead of unwrapping it.
		/// </summary>
		public virtual System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(DortanixAccountCommsMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(DortanixAccountCommsMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(DortanixAccountCommsMetadata.PropertyNames.IdClient);
			}
		}
		
		public virtual System.DateTime DortanixAccountCommsDate
		{
			get
			{
				// SqlDateTime.MinValue is the lowest value a SQL Server datetime column accepts;
				// reading it back is mapped to DateTime.MinValue so that value round-trips.
				DateTime dt = base.GetSystemDateTime(DortanixAccountCommsMetadata.ColumnNames.DortanixAccountCommsDate).Value;
				if (dt == System.Data.SqlTypes.SqlDateTime.MinValue.Value) dt = DateTime.MinValue;
				return dt;
			}
			
			set
			{
				// Values below that floor, such as DateTime.MinValue, are raised to it before
				// storing, and the getter turns the floor back into DateTime.MinValue.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(DortanixAccountCommsMetadata.ColumnNames.DortanixAccountCommsDate, value))
					OnPropertyChanged(DortanixAccountCommsMetadata.PropertyNames.DortanixAccountCommsDate);
			}
		}
		
		public virtual System.Int32 DortanixAccountCommsType
		{
			get
			{
				return base.GetSystemInt32(DortanixAccountCommsMetadata.ColumnNames.DortanixAccountCommsType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(DortanixAccountCommsMetadata.ColumnNames.DortanixAccountCommsType, value))
					OnPropertyChanged(DortanixAccountCommsMetadata.PropertyNames.DortanixAccountCommsType);
			}
		}
		
		public virtual System.Nullable<System.Int64> MiscId
		{
			get
			{
				return base.GetSystemInt64(DortanixAccountCommsMetadata.ColumnNames.MiscId);
			}
			
			set
			{
				if(base.SetSystemInt64(DortanixAccountCommsMetadata.ColumnNames.MiscId, value))
					OnPropertyChanged(DortanixAccountCommsMetadata.PropertyNames.MiscId);
			}
		}
		
		/// <summary>
		/// Built lazily on first use and hidden from designers by Browsable(false).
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

		#endregion
		
		#region String Properties

		/// <summary>
		/// Text view of the entity's columns that SetProperty uses for string input. Getters format
		/// with Convert.ToString, and setters parse with Convert, which throws FormatException on
		/// text that does not parse.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esDortanixAccountComms entity)
			{
				this.entity = entity;
			}
			
			public System.String IdDortanixAccountComms
			{
				get
				{
					System.Int64? data = entity.IdDortanixAccountComms;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored for the non-nullable key rather than clearing
					// it.
					if(!string.IsNullOrEmpty(value))
						entity.IdDortanixAccountComms = Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Nullable column, so empty text clears it to null.
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String DortanixAccountCommsDate
			{
				get
				{
					System.DateTime? data = entity.DortanixAccountCommsDate;
					// Convert.ToString on a DateTime follows the current culture, so the text
					// returned here, and what Convert.ToDateTime accepts back, depend on the
					// thread's culture.
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.DortanixAccountCommsDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String DortanixAccountCommsType
			{
				get
				{
					System.Int32? data = entity.DortanixAccountCommsType;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(!string.IsNullOrEmpty(value))
						entity.DortanixAccountCommsType = Convert.ToInt32(value);
				}
			}
			
			public System.String MiscId
			{
				get
				{
					System.Int64? data = entity.MiscId;
					return (data == null) ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.MiscId = null;
					else
						entity.MiscId = Convert.ToInt64(value);
				}
			}
			
			
			/// <summary>
			/// The owning entity, set once by the constructor.
			/// </summary>
			private esDortanixAccountComms entity;
		}
		#endregion
		
		/// <summary>
		/// Not serialized, so it is null after deserialization and str builds a new one on first
		/// access.
		/// </summary>
		[NonSerialized]
        private esStrings esstrings = null;
		
		#region Protected Overrides
		
		/// <summary>
		/// All column metadata comes from the shared DortanixAccountCommsMetadata instance.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return DortanixAccountCommsMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Sends load results to OnQueryLoaded. The query gets the entity's connection only if it
		/// has none, so a connection chosen on the query, such as by ReadWriteDb, wins.
		/// </summary>
		protected void InitQuery(DortanixAccountCommsQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		private DortanixAccountCommsQuery query = null;
		
		/// <summary>
		/// Stores the query so that Query returns it, then times Query.Load and logs the start, the
		/// end, a row count of 1 and the SQL from LastQuery.
		/// </summary>
		public bool Load(DortanixAccountCommsQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(query);
			bool retVal = Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			DortanixAccountComms.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return retVal;
		}
		
		/// <summary>
		/// Built lazily, copying the entity's current connection name; a query passed to Load
		/// replaces it.
		/// </summary>
		public DortanixAccountCommsQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new DortanixAccountCommsQuery();
					query.es2.Connection.Name = this.es.Connection.Name;				
					this.InitQuery(query);
				}
				return query;
			}
		}

		#region Utility

		/// <summary>
		/// Looks the name up as a property name and returns 0 when it is unknown.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata c = Meta.Columns.FindByPropertyName(columnName);
			if (c != null)
				return (int)c.CharacterMaxLength;
			return 0;
		}

		#endregion

	}
}
