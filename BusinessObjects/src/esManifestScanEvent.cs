using System;
using System.Data;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using DataAccess;
using BusinessObjects;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Entity base for one ManifestScanEvent row, with typed, string and dictionary-based setters
	/// and connection routing by database group.
	/// </summary>
	[Serializable]
	public abstract class esManifestScanEvent : esEntity
	{	
		internal int forceDatabaseGroup = 0;
		
		public esManifestScanEvent() 
		{
			// Entities start on the read-write connection, unlike queries, which start on the
			// read-only one.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ManifestScanEvent", "Constructor");
		}
		
		///<summary>
		///Forces entity to use the DatabaseGroup provided. Although entities are generated to use a single database connection this call
		///is required when the generated entity is also used to source data from alternative databases or alternative connection strings.
		///Set this property explicitly as a single true connection/query agnostic instance is impossible to obtain.
		///</summary>
		///<param name="databaseGroupEnumVal">The database group sequence used to generate the dynamic query whose data connection string is used.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ManifestScanEvent", "ForceDataBaseGroup");
		}
		
		///<summary>
		///Returns the column object for the passed in col name. On truly bad code throws.
		///This had to be implemented as the C# typed code gen use the indexers and for speed esColumnMetadata not a List of esColumnMetadata
		///so calls to this will throw an exception indicating you have a typo or consumed the model change.
		///</summary>
		///<param name="columnName">The string column name, not case sensitive.</param>
		public object GetColumn(string columnName)
		{
			// GetColumnCheck receives both the value and the name so it can report a bad column
			// name instead of quietly returning nothing.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		///<summary>
		///Loads the current instance by primary key, using dynamic SQL or the sproc proc_ManifestScanEventLoadByPrimaryKey
		///depending on the connection's sql access type.
		///</summary>
		///<param name="idManifestScanEvent">The primary key value.</param>
		public virtual bool LoadByPrimaryKey(System.Int64 idManifestScanEvent)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idManifestScanEvent);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idManifestScanEvent);
		}

		///<summary>
		///Loads the current instance by primary key, using dynamic SQL or the sproc proc_ManifestScanEventLoadByPrimaryKey
		///depending on the passed in sql access type.
		///</summary>
		///<param name="sqlAccessType">An override of the default sql access type</param>
		///<param name="idManifestScanEvent">The primary key value.</param>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idManifestScanEvent)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idManifestScanEvent);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idManifestScanEvent);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idManifestScanEvent)
		{
			
			// A new query is built on each call, so a query already attached to this entity is
			// replaced by Load.
			ManifestScanEventQuery query = new ManifestScanEventQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			// ReadWriteDb is called after ForceDataBaseGroup; this keeps the group that was just
			// set while moving the key lookup to the read-write connection.
			query.ReadWriteDb();
			// The entity takes the query's connection name so later saves go to the same database
			// the row was read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where
				(
					query.IdManifestScanEvent.Equal(idManifestScanEvent)
				);
			
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idManifestScanEvent)
		{
			esParameters parms = new esParameters();
			parms.Add("IdManifestScanEvent",idManifestScanEvent);

			// The parameter name must match the one declared by the stored procedure named in
			// spLoadByPrimaryKey.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
	
		
		// ###########################################################
		// ALL PUBLIC EXPOSED PROPERTIES FOR MASTERPAGE DATABASE
		// ###########################################################
		#region Properties
	
			public override void SetProperties(IDictionary values)
			{
				foreach (string propertyName in values.Keys)
				{
					this.SetProperty(propertyName, values[propertyName]);
				}
			}
			
			public override void SetProperty(string name, object value)
			{
				if(this.Meta.Columns.FindByPropertyName(name) != null)
				{
					// Null and strings go through the string setters, which parse text; a null key
					// or status is ignored there, but null clears a nullable id.
					if(value == null || value is System.String)
					{
						switch(name)
						{
							case "IdManifestScanEvent":			this.str.IdManifestScanEvent = (string)value;
																break;
																
							case "IdScanEvent":					this.str.IdScanEvent = (string)value;
																break;
																
							case "IdManifest":					this.str.IdManifest = (string)value;
																break;
																
							case "ManifestScanEventStatus":		this.str.ManifestScanEventStatus = (string)value;
																break;
							default:
								break;
						}
					}
					else
					{
						switch(name)
						{
							// The "if" guards only the assignment; OnPropertyChanged and break run
							// whatever the type. A value of any other type is dropped silently,
							// though a change event is still raised.
							case "IdManifestScanEvent":			if (value == null || value is System.Int64)
																	this.IdManifestScanEvent = (System.Int64)value;
																	OnPropertyChanged("IdManifestScanEvent");
																	break;
																
							case "IdScanEvent":					if (value == null || value is System.Int64)
																	this.IdScanEvent = (System.Int64?)value;
																	OnPropertyChanged("IdScanEvent");
																	break;
																
							case "IdManifest":					if (value == null || value is System.Int64)
																	this.IdManifest = (System.Int64?)value;
																	OnPropertyChanged("IdManifest");
																	break;
																
							case "ManifestScanEventStatus":		if (value == null || value is System.Int32)
																	this.ManifestScanEventStatus = (System.Int32)value;
																	OnPropertyChanged("ManifestScanEventStatus");
																	break;
							default:
								break;
						}
					}
				}
				else if (this.ContainsColumn(name))
				{
					// Names that are not mapped properties but exist as columns, such as extra
					// columns from a joined query, are stored as raw column values.
					this.SetColumn(name, value);
				}
				else
				{
					// Any other name throws, so callers must pass only known property or column
					// names.
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
			
			/// <summary>
			/// Maps to ManifestScanEvent.IdManifestScanEvent
			/// </summary>
			virtual public System.Int64 IdManifestScanEvent
			{
				get
				{
					// .Value throws InvalidOperationException when the column holds null, as on a
					// new entity before the key is set.
					return base.GetSystemInt64(ManifestScanEventMetadata.ColumnNames.IdManifestScanEvent).Value;
				}

				set
				{
					if(base.SetSystemInt64(ManifestScanEventMetadata.ColumnNames.IdManifestScanEvent, value))
					{
						this.OnPropertyChanged("IdManifestScanEvent");
					}
				}
			}		
			
			/// <summary>
			/// Maps to ManifestScanEvent.IdScanEvent
			/// </summary>
			virtual public System.Int64? IdScanEvent
			{
				get
				{
					return base.GetSystemInt64(ManifestScanEventMetadata.ColumnNames.IdScanEvent);
				}

				set
				{
					if(base.SetSystemInt64(ManifestScanEventMetadata.ColumnNames.IdScanEvent, value))
					{
						// The cached ScanEvent is cleared only when the stored value really
						// changes, so the next access reloads it for the new id.
						this._UpToScanEventByIdScanEvent = null;
						this.OnPropertyChanged("UpToScanEventByIdScanEvent");
						this.OnPropertyChanged("IdScanEvent");
					}
				}
			}		
			
			/// <summary>
			/// Maps to ManifestScanEvent.IdManifest
			/// </summary>
			virtual public System.Int64? IdManifest
			{
				get
				{
					return base.GetSystemInt64(ManifestScanEventMetadata.ColumnNames.IdManifest);
				}

				set
				{
					if(base.SetSystemInt64(ManifestScanEventMetadata.ColumnNames.IdManifest, value))
					{
						// The cached Manifest is cleared for the same reason when IdManifest
						// changes.
						this._UpToManifestByIdManifest = null;
						this.OnPropertyChanged("UpToManifestByIdManifest");
						this.OnPropertyChanged("IdManifest");
					}
				}
			}		
			
			/// <summary>
			/// Maps to ManifestScanEvent.ManifestScanEventStatus
			/// </summary>
			virtual public System.Int32 ManifestScanEventStatus
			{
				get
				{
					// Same as the key: reading the status throws while the column is null.
					return base.GetSystemInt32(ManifestScanEventMetadata.ColumnNames.ManifestScanEventStatus).Value;
				}

				set
				{
					if(base.SetSystemInt32(ManifestScanEventMetadata.ColumnNames.ManifestScanEventStatus, value))
					{
						this.OnPropertyChanged("ManifestScanEventStatus");
					}
				}
			}		
			
			[CLSCompliant(false)]
			internal protected Manifest _UpToManifestByIdManifest;
			
			[CLSCompliant(false)]
			internal protected ScanEvent _UpToScanEventByIdScanEvent;
		#endregion

		#region String Properties (for use in Masterpage or Bound Controls)
		
		/// <summary>
		/// The string wrapper is not serialized and is rebuilt lazily after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings _esstrings = null;
      	[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (_esstrings == null)
				{
					_esstrings = new esStrings(this);
				}
				return _esstrings;
			}
		}

		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esManifestScanEvent entity)
			{
				this.entity = entity;
			}

	
			public System.String IdManifestScanEvent
			{
				get
				{
					System.Int64? data = entity.IdManifestScanEvent;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// An empty or null string leaves the key unchanged, because the property
					// cannot hold null; text that is not a number makes Int64.Parse throw.
					if(value != null && value.Length > 0)
					{
						entity.IdManifestScanEvent = System.Int64.Parse(value);
					}							
				}				
			}
			
			public System.String IdScanEvent
			{
				get
				{
					System.Int64? data = entity.IdScanEvent;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// For nullable ids an empty or null string sets the column to null, for
					// example "" gives null and "42" gives 42.
					if(value == null || value.Length == 0)
					{
						entity.IdScanEvent = null;
					}
					else
					{
						entity.IdScanEvent = System.Int64.Parse(value);
					}							
				}				
			}
			
			public System.String IdManifest
			{
				get
				{
					System.Int64? data = entity.IdManifest;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdManifest = null;
					}
					else
					{
						entity.IdManifest = System.Int64.Parse(value);
					}							
				}				
			}
			
			public System.String ManifestScanEventStatus
			{
				get
				{
					System.Int32? data = entity.ManifestScanEventStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.ManifestScanEventStatus = System.Int32.Parse(value);
					}							
				}				
			}						
			

			private esManifestScanEvent entity;
		}
		#endregion
		
		protected override IMetadata Meta
		{
			get
			{
				return ManifestScanEventMetadata.Meta();
			}
		}
		
		#region Query Logic

		protected void InitQuery(ManifestScanEventQuery query)
		{
			// Every load through this query reports back to this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			// An existing connection is kept; only a query without one takes the entity's
			// connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;					
			}	
		}
		
		public ManifestScanEventQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ManifestScanEventQuery();
					// The lazily made query takes the entity's current connection name, so it
					// reads from the same database.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				return this.query;
			}
		}
		
		public bool Load(ManifestScanEventQuery query)
		{
			DateTime before = DateTime.UtcNow;
			
			// The passed query replaces the cached one, so the Query property afterwards returns
			// this query.
			this.query = query;
			InitQuery(this.query);
			bool result = this.Query.Load();
			DateTime after = DateTime.UtcNow;
			// A row figure of 1 is always logged, whether or not a row was found.
			ManifestScanEvent.LogDatabasePerformance(before, after, QueryTypes.Load, 1, this.query.es.LastQuery);
			return result;
		}

		/// <summary>
		/// Used internally for retrieving ManifestScanEventQuery objects.
		/// </summary>
		private ManifestScanEventQuery query;		
		#endregion

		#region GetColumnLength
		/// <summary>
		/// Gets the column size by the property name.
		/// </summary>
		/// <param name="columnName">The column name used by the database.</param>
		/// <returns>Returns the character size of the data that would be returned from the database.</returns>
		
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name; here that equals the column name. Unknown names
			// return 0.
			esColumnMetadata col = Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return (int) col.CharacterMaxLength;
			return 0;
		}
		
		#endregion
		
	}
}
