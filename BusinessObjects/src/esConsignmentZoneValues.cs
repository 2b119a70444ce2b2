/*
 * Defines the abstract base for one ConsignmentZoneValues row. It holds typed column properties
 * stored through the esEntity base, a string view of the same columns, and loading by primary key.
 * The connection name comes from SessionData using SQL1 and forceDatabaseGroup, first in the
 * constructor and again on each ForceDataBaseGroup call. LoadByPrimaryKey picks dynamic SQL or a
 * stored procedure; the dynamic path builds a ConsignmentZoneValuesQuery and hands it to Load,
 * which wires it up with InitQuery, runs it and logs its timing. SetProperty sends string input to
 * the esStrings view and typed input to the typed properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentZoneValues : esEntity
	{
		public esConsignmentZoneValues()
		{
			// forceDatabaseGroup has not been set at this point, so the name is resolved with its
			// default of 0; call ForceDataBaseGroup afterwards to use another group.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentZoneValues", "Constructor");

		}

		/// <summary>
		/// Database group passed to SessionData when naming the connection, and copied onto the
		/// query built by LoadByPrimaryKeyDynamic; 0 until ForceDataBaseGroup is called.
		/// </summary>
		internal int forceDatabaseGroup;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Re-resolves the name at once, so the new group applies to this entity's connection
			// straight away and not only to later queries.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentZoneValues", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Cached related Consignment; the IdConsignment setter clears it whenever the key changes
		/// so a stale object is not reused.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Consignment _UpToConsignmentByIdConsignment;
	
		#region GetColumn
		
			public  Object GetColumn(string columnName)
			{
				// Reads the column from the base entity, then passes the value and the name
				// through GlobalMetadata.GetColumnCheck before returning it.
				return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
			}
		#endregion
	

		#region LoadByPrimaryKey

		/// <summary>
		/// The connection's configured access type chooses the path; both paths return whatever the
		/// underlying Load reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idConsignmentZoneValues)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentZoneValues);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentZoneValues);
		}

		/// <summary>
		/// Same as the overload above, but the caller chooses the access type; any value other than
		/// DynamicSQL takes the stored-procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idConsignmentZoneValues)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentZoneValues);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentZoneValues);		
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idConsignmentZoneValues)
		{
			ConsignmentZoneValuesQuery query = new ConsignmentZoneValuesQuery();
			// Order matters: ForceDataBaseGroup records the group, and ReadWriteDb then resolves
			// the SQL1 name with that group, replacing the read-only name set by the query
			// constructor.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copying the query's name onto the entity keeps both on the same connection, and
			// InitQuery leaves a connection the query already has in place.
			this.es.Connection.Name = query.es2.Connection.Name;

			// Filters on the Int64 primary key column; when no row matches, nothing is loaded.
			query.Where(query.IdConsignmentZoneValues == idConsignmentZoneValues);

			return Load(query);
		}

		/// <summary>
		/// Runs the entity's load-by-key stored procedure with a single IdConsignmentZoneValues
		/// parameter, on the entity's own current connection rather than a read-write query
		/// connection.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idConsignmentZoneValues)
		{
			esParameters parms = new esParameters();
			parms.Add("IdConsignmentZoneValues",idConsignmentZoneValues);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
				
		#region IBindingList members

		/// <summary>
		/// Applies entries one at a time in the dictionary's key order; an unknown name throws from
		/// SetProperty, and the entries applied before it stay in place.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Names are matched as property names in the metadata first. Names not found there but
			// held as columns go to SetColumn, and anything else throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the esStrings setters, which parse the text. For
				// example, null for IdConsignment clears it, while null or empty text for
				// IdConsignmentZoneValues, ConsignmentZoneValueCreated or
				// ConsignmentZoneValueStatus leaves the value unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdConsignmentZoneValues": this.str.IdConsignmentZoneValues = (string)value; break;
						case "IdConsignment": this.str.IdConsignment = (string)value; break;
						case "IdZoneMaster": this.str.IdZoneMaster = (string)value; break;
						case "FromIdZone": this.str.FromIdZone = (string)value; break;
						case "ToIdZone": this.str.ToIdZone = (string)value; break;
						case "ConsignmentZoneValueCreated": this.str.ConsignmentZoneValueCreated = (string)value; break;
						case "ConsignmentZoneValueStatus": this.str.ConsignmentZoneValueStatus = (string)value; break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches the column type
					// exactly; for example, an Int32 passed for IdConsignment is not assigned. The
					// change notification after each check is raised in either case.
					switch (name)
					{
						case "IdConsignmentZoneValues":
							
							if (value == null || value is System.Int64)
								this.IdConsignmentZoneValues = (System.Int64)value;
							
							this.OnPropertyChanged("IdConsignmentZoneValues");
							break;
						case "IdConsignment":
							
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							
							this.OnPropertyChanged("IdConsignment");
							break;
						case "IdZoneMaster":
							
							if (value == null || value is System.Int64)
								this.IdZoneMaster = (System.Int64?)value;
							
							this.OnPropertyChanged("IdZoneMaster");
							break;
						case "FromIdZone":
							
							if (value == null || value is System.Int64)
								this.FromIdZone = (System.Int64?)value;
							
							this.OnPropertyChanged("FromIdZone");
							break;
						case "ToIdZone":
							
							if (value == null || value is System.Int64)
								this.ToIdZone = (System.Int64?)value;
							
							this.OnPropertyChanged("ToIdZone");
							break;
						case "ConsignmentZoneValueCreated":
							
							if (value == null || value is System.DateTime)
									this.ConsignmentZoneValueCreated = (System.DateTime)value;
							
							this.OnPropertyChanged("ConsignmentZoneValueCreated");
							break;
						case "ConsignmentZoneValueStatus":
							
							if (value == null || value is System.Int32)
								this.ConsignmentZoneValueStatus = (System.Int32)value;
							
							this.OnPropertyChanged("ConsignmentZoneValueStatus");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Stores a value for a column the table metadata does not list but the entity
				// holds, without type conversion.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Dynamic Query Handling
		
		/// <summary>
		/// Last query passed to Load or lazily made by Query; kept so the Query property returns
		/// it.
		/// </summary>
		private ConsignmentZoneValuesQuery query;
				
		#endregion		


		#region Parameters

		
		public virtual System.Int64 IdConsignmentZoneValues
		{
			get
			{
				// Calls Value on the nullable read, so reading this property while the column is
				// null throws InvalidOperationException.
				return base.GetSystemInt64(ConsignmentZoneValuesMetadata.ColumnNames.IdConsignmentZoneValues).Value;
			}
			
			set
			{
				// The change notification is raised only when the base setter reports that it
				// stored a change.
				if(base.SetSystemInt64(ConsignmentZoneValuesMetadata.ColumnNames.IdConsignmentZoneValues, value))
					this.OnPropertyChanged("IdConsignmentZoneValues");
			}
		}
		
		public virtual System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64(ConsignmentZoneValuesMetadata.ColumnNames.IdConsignment);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentZoneValuesMetadata.ColumnNames.IdConsignment, value))
				{
					// Dropping the cached Consignment and announcing both names lets bindings to
					// the related object refresh after the key changes.
					this._UpToConsignmentByIdConsignment = null;
					this.OnPropertyChanged("UpToConsignmentByIdConsignment");
					this.OnPropertyChanged("IdConsignment");
				}
			}
		}
		
		public virtual System.Int64? IdZoneMaster
		{
			get
			{
				return base.GetSystemInt64(ConsignmentZoneValuesMetadata.ColumnNames.IdZoneMaster);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentZoneValuesMetadata.ColumnNames.IdZoneMaster, value))
					this.OnPropertyChanged("IdZoneMaster");
			}
		}
		
		public virtual System.Int64? FromIdZone
		{
			get
			{
				return base.GetSystemInt64(ConsignmentZoneValuesMetadata.ColumnNames.FromIdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentZoneValuesMetadata.ColumnNames.FromIdZone, value))
					this.OnPropertyChanged("FromIdZone");
			}
		}
		
		public virtual System.Int64? ToIdZone
		{
			get
			{
				return base.GetSystemInt64(ConsignmentZoneValuesMetadata.ColumnNames.ToIdZone);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentZoneValuesMetadata.ColumnNames.ToIdZone, value))
					this.OnPropertyChanged("ToIdZone");
			}
		}
		
		public virtual System.DateTime ConsignmentZoneValueCreated
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ConsignmentZoneValuesMetadata.ColumnNames.ConsignmentZoneValueCreated);
				// Maps SqlDateTime.MinValue, the value the setter clamps to, back to
				// DateTime.MinValue; a null column throws at data.Value.
				if (data != null && (DateTime)data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
				return data.Value;
			}
			
			set
			{
				// Values earlier than SqlDateTime.MinValue are raised to it. For example, setting
				// DateTime.MinValue stores SqlDateTime.MinValue, which the getter turns back into
				// DateTime.MinValue, so that value round-trips.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(ConsignmentZoneValuesMetadata.ColumnNames.ConsignmentZoneValueCreated, value))
					this.OnPropertyChanged("ConsignmentZoneValueCreated");
			}
		}
		
		public virtual System.Int32 ConsignmentZoneValueStatus
		{
			get
			{
				// Like IdConsignmentZoneValues, a null status column makes this getter throw.
				return base.GetSystemInt32(ConsignmentZoneValuesMetadata.ColumnNames.ConsignmentZoneValueStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ConsignmentZoneValuesMetadata.ColumnNames.ConsignmentZoneValueStatus, value))
					this.OnPropertyChanged("ConsignmentZoneValueStatus");
			}
		}
		#endregion

		#region String Properties

		/// <summary>
		/// Hidden from property grids; created on first access and bound to this entity.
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
		/// Exposes each column as text: getters format the typed value and setters parse it with
		/// System.Convert, so unparsable text throws FormatException and out-of-range numbers throw
		/// OverflowException.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esConsignmentZoneValues entity)
			{
				this.entity = entity;
			}
		
			public System.String IdConsignmentZoneValues
			{
				get
				{
					System.Int64? data = entity.IdConsignmentZoneValues;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text is ignored rather than clearing the key, because the
					// typed property is not nullable.
					if(value != null && value.Length > 0) 
						entity.IdConsignmentZoneValues = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text clears the nullable column, unlike the non-nullable
					// fields.
					if(value == null || value.Length == 0)
						entity.IdConsignment = null;
					else
					{
						entity.IdConsignment = System.Convert.ToInt64(value);
					}					
				}
			}
			
			public System.String IdZoneMaster
			{
				get
				{
					System.Int64? data = entity.IdZoneMaster;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdZoneMaster = null;
					else
					{
						entity.IdZoneMaster = System.Convert.ToInt64(value);
					}					
				}
			}
			
			public System.String FromIdZone
			{
				get
				{
					System.Int64? data = entity.FromIdZone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.FromIdZone = null;
					else
					{
						entity.FromIdZone = System.Convert.ToInt64(value);
					}					
				}
			}
			
			public System.String ToIdZone
			{
				get
				{
					System.Int64? data = entity.ToIdZone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ToIdZone = null;
					else
					{
						entity.ToIdZone = System.Convert.ToInt64(value);
					}					
				}
			}
			
			public System.String ConsignmentZoneValueCreated
			{
				get
				{
					System.DateTime? data = entity.ConsignmentZoneValueCreated;
					// DateTime.ToString and Convert.ToDateTime both use the current culture, so
					// text round-trips only under the same culture.
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0) 
						entity.ConsignmentZoneValueCreated = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ConsignmentZoneValueStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentZoneValueStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value != null && value.Length > 0) 
						entity.ConsignmentZoneValueStatus = System.Convert.ToInt32(value);
				}
			}
			

			private esConsignmentZoneValues entity;
		}

		/// <summary>
		/// Not serialized; after deserialization the str getter recreates it on first access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region Housekeeping methods
		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentZoneValuesMetadata.Meta();
			}
		}

		/// <summary>
		/// Looks the name up as a property name and returns its CharacterMaxLength; unknown names
		/// give 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
				return (int)column.CharacterMaxLength;
			return 0;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Subscribes this entity's OnQueryLoaded to the query and lends it the entity's connection
		/// only when the query has none, so a connection already set on the query is kept.
		/// </summary>
		protected void InitQuery(ConsignmentZoneValuesQuery query)
		{
			query.OnLoadDelegate += this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
		
		public bool Load(ConsignmentZoneValuesQuery query)
		{
			// Times the whole load in UTC and logs it with a row count of 1 and the SQL the query
			// last ran.
			System.DateTime dtStart = DateTime.UtcNow;
			// Storing the query first makes the Query property return it, so the load and the
			// logging both use this same query.
			this.query = query;
			this.InitQuery(this.query);
			bool retVal = this.Query.Load();
			System.DateTime dtStop = DateTime.UtcNow;
			// Track whole query
			ConsignmentZoneValues.LogDatabasePerformance(dtStart, dtStop, QueryTypes.Load, 1, (this.Query as esDynamicQuerySerializable).es.LastQuery);
			return retVal;
		}
				
		public ConsignmentZoneValuesQuery Query
		{
			get
			{
				// Built lazily on first use, taking the entity's current connection name before
				// InitQuery wires it up.
				if(this.query == null)
				{
					this.query = new ConsignmentZoneValuesQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);			
				}
				
				return this.query;
			}
		}
		#endregion
		
	}
}
