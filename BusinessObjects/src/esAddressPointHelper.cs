/*
 * Base entity for one AddressPointHelper row with three columns: a long key, a long address-point
 * id and a DateTime column. The connection name comes from SessionData for the read-write SQL1
 * target and the current database group, and ForceDataBaseGroup recomputes it for another group.
 * Loading by key goes through either a dynamic query or the spLoadByPrimaryKey procedure. The
 * dynamic path builds an AddressPointHelperQuery on the same group and read-write connection, and
 * Load installs it with InitQuery so loaded data flows back into this entity through OnQueryLoaded
 * while the run time is logged. Values can be set typed, as strings through the esStrings wrapper,
 * or by name through SetProperty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
	
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

using BusinessObjects;

namespace BusinessObjects
{	
	/// <summary>
	/// Encapsulates the 'AddressPointHelper' table
	/// </summary>

	[Serializable]
	public abstract class esAddressPointHelper : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when naming the connection; 0 until
		/// ForceDataBaseGroup changes it, and handed on to queries built by
		/// LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esAddressPointHelper()
		{

			// Field initializers run before this body, so the group is always 0 here.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1, forceDatabaseGroup, "AddressPointHelper", "Constructor");
		}
		
		/// <summary>
		/// Call this if you need to switch to a different database during the session on the fly
		/// </summary>		
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;

			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1, forceDatabaseGroup, "AddressPointHelper", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Passes the base column value and the column name through GlobalMetadata.GetColumnCheck.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Chooses the load path from the connection's configured access type; the overload below
		/// lets the caller choose it instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idAddressPointHelper)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idAddressPointHelper);
			else
				return LoadByPrimaryKeyStoredProcedure(idAddressPointHelper);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idAddressPointHelper)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idAddressPointHelper);
			else
				return LoadByPrimaryKeyStoredProcedure(idAddressPointHelper);
		}

		private bool LoadByPrimaryKeyDynamic(long idAddressPointHelper)
		{
			// Queries default to the read-only connection, so the group is applied and then
			// ReadWriteDb switches to read-write. Copying the resulting name onto the entity keeps
			// a later save on the same connection the row was read from.
			AddressPointHelperQuery query = new AddressPointHelperQuery();
				query.ForceDataBaseGroup(this.forceDatabaseGroup);
				query.ReadWriteDb();
				this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdAddressPointHelper == idAddressPointHelper);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idAddressPointHelper)
		{
			// The parameter name must match the procedure's parameter for the key column.
			esParameters parms = new esParameters();
			parms.Add("IdAddressPointHelper", idAddressPointHelper);

			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Applies each key through SetProperty, so an unknown key throws partway through and the
		/// keys applied before it stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Known metadata properties are checked first; other names fall back to columns the
			// entity holds from its loaded data.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the esStrings setters, which parse the text and
				// ignore null or empty input. For example, "42" for IdAddressPoint becomes 42 via
				// Convert.ToInt64.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdAddressPointHelper": this.str.IdAddressPointHelper = (string)value; break;
						case "IdAddressPoint": this.str.IdAddressPoint = (string)value; break;
						case "AddressPointStarted": this.str.AddressPointStarted = (string)value; break;
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches exactly. A
					// boxed int 42 for IdAddressPoint is not a long, so nothing is assigned, yet
					// OnPropertyChanged is still raised.
					switch (name)
					{
						case "IdAddressPointHelper":
						
							if (value == null || value is long)
								this.IdAddressPointHelper = (long)value;
							OnPropertyChanged("IdAddressPointHelper");
					
							break;
						case "IdAddressPoint":
						
							if (value == null || value is long)
								this.IdAddressPoint = (long)value;
							OnPropertyChanged("IdAddressPoint");
					
							break;
						case "AddressPointStarted":
						
							if (value == null || value is System.DateTime)
								this.AddressPointStarted = (System.DateTime)value;
							OnPropertyChanged("AddressPointStarted");
					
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
				// Reached when the name is neither a metadata property nor a column present on
				// this entity.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		
		/// <summary>
		/// Maps to AddressPointHelper.IdAddressPointHelper
		/// </summary>
		public virtual System.Int64 IdAddressPointHelper
		{
			// Calling .Value on the nullable result throws InvalidOperationException when the
			// column is null; str.IdAddressPointHelper returns an empty string instead.
			get { return base.GetSystemInt64(AddressPointHelperMetadata.ColumnNames.IdAddressPointHelper).Value; }
			
			set 
			{ 
				// The change event fires only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(AddressPointHelperMetadata.ColumnNames.IdAddressPointHelper, value))
				{
					OnPropertyChanged("IdAddressPointHelper");
				}
			}
		}
		
		/// <summary>
		/// Maps to AddressPointHelper.IdAddressPoint
		/// </summary>
		public virtual System.Int64 IdAddressPoint
		{
			get { return base.GetSystemInt64(AddressPointHelperMetadata.ColumnNames.IdAddressPoint).Value; }
			
			set 
			{ 
				if(base.SetSystemInt64(AddressPointHelperMetadata.ColumnNames.IdAddressPoint, value))
				{
					OnPropertyChanged("IdAddressPoint");
				}
			}
		}
		
		/// <summary>
		/// Maps to AddressPointHelper.AddressPointStarted
		/// </summary>
		public virtual System.DateTime AddressPointStarted
		{
			// The SqlDateTime minimum, which the setter stores in place of earlier dates, reads
			// back as DateTime.MinValue. For example, setting default(DateTime) stores
			// SqlDateTime.MinValue, and reading it returns DateTime.MinValue again.
			get { System.DateTime dt = base.GetSystemDateTime(AddressPointHelperMetadata.ColumnNames.AddressPointStarted).Value; return dt == SqlDateTime.MinValue.Value ? DateTime.MinValue : dt; }
			
			set 
			{ 
				// Needed for EntitySpaces! Default is '12:00:00 AM' and is not detected as being DIRTY
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
				
				if(base.SetSystemDateTime(AddressPointHelperMetadata.ColumnNames.AddressPointStarted, value))
				{
					OnPropertyChanged("AddressPointStarted");
				}
			}
		}
		
		
		
		/// <summary>
		/// Hidden from designers. It is created lazily, and created again after deserialization
		/// because its backing field is NonSerialized.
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
		/// String view of the entity: getters return an empty string for null columns, and setters
		/// parse text with Convert and skip null or empty input, so a string set here never clears
		/// a column.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esAddressPointHelper entity)
			{
				this.entity = entity;
			}
			
		
			public System.String IdAddressPointHelper
			{
				get
				{
					System.Int64? data = entity.GetSystemInt64(AddressPointHelperMetadata.ColumnNames.IdAddressPointHelper);
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Non-numeric text makes Convert.ToInt64 throw FormatException.
					if(value != null && value.Length > 0)
						entity.IdAddressPointHelper = Convert.ToInt64(value);
				}
			}
			
			public System.String IdAddressPoint
			{
				get
				{
					System.Int64? data = entity.GetSystemInt64(AddressPointHelperMetadata.ColumnNames.IdAddressPoint);
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.IdAddressPoint = Convert.ToInt64(value);
				}
			}
			
			public System.String AddressPointStarted
			{
				get
				{
					System.DateTime? data = entity.GetSystemDateTime(AddressPointHelperMetadata.ColumnNames.AddressPointStarted);
					// Reads through entity.AddressPointStarted, so the stored SqlDateTime minimum
					// is formatted as DateTime.MinValue; this formatting and the parse in the
					// setter both follow the current culture.
					return data == null ? String.Empty : Convert.ToString(entity.AddressPointStarted);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.AddressPointStarted = Convert.ToDateTime(value);
				}
			}
			

			private esAddressPointHelper entity;
		}
		
		[NonSerialized]
	 	private esStrings esstrings;
	
		protected override IMetadata Meta
		{
			// All instances share the single metadata object held by AddressPointHelperMetadata.
			get { return AddressPointHelperMetadata.Meta(); }
		}

		private AddressPointHelperQuery query;
		
		/// <summary>
		/// Created on first use with the entity's current connection name; a later
		/// ForceDataBaseGroup call renames the entity's connection but not an already created
		/// query.
		/// </summary>
		public AddressPointHelperQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new AddressPointHelperQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return this.query;
			}
		}

		public bool Load(AddressPointHelperQuery query)
		{
			var executeTimeStart = DateTime.UtcNow;
			
			// The passed query replaces any cached one, so Query afterwards returns it, and its
			// LastQuery feeds the performance log with a row count of 1.
			this.query = query;
			this.InitQuery(this.query);
			var rc = this.Query.Load();
			
			var executeTimeEnd = DateTime.UtcNow;
			AddressPointHelper.LogDatabasePerformance(executeTimeStart, executeTimeEnd, QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return rc;
		}
			
		protected void InitQuery(AddressPointHelperQuery query)
		{
			// Loaded rows are delivered through OnQueryLoaded into this entity. A connection the
			// query already has is kept; otherwise the query shares the entity's connection.
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
						
		#region ColumnLenghts
		
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name; an unknown name gives 0.
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			return colmeta != null ? (int)colmeta.CharacterMaxLength : 0;
		}

		#endregion
		
	}
}
