/*
 * Abstract entity base for one row of a table with four columns: a long key, two strings, and a
 * nullable long client id. The connection name comes from session data and a database group.
 * Loading by key either builds a dynamic query or calls a stored procedure, depending on the
 * access type. Setters trim strings to the column length and raise change notifications. The
 * nested esStrings view converts each column to and from text, and SetProperty routes incoming
 * values to that view or to the typed properties. Load stores its query in the field that the
 * Query property later returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ConsignmentPodTypeAkaList' table
	/// </summary>

	[Serializable]
	public abstract class esConsignmentPodTypeAkaList : esEntity
	{
		/// <summary>
		/// The constructor runs before any ForceDataBaseGroup call, so forceDatabaseGroup still
		/// holds its default 0 when the connection name is first chosen here.
		/// </summary>
		public esConsignmentPodTypeAkaList()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentPodTypeAkaList", "Constructor");
		}

		/// <summary>
		/// Database group passed to the connection-name lookup and to every query built by
		/// LoadByPrimaryKeyDynamic; it stays 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Stores the group first, then recomputes the connection name with it, so later dynamic
		/// key loads use the same group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentPodTypeAkaList", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Chooses the load path from the entity's own connection: DynamicSQL builds a query, and
		/// any other access type calls the procedure named by es.spLoadByPrimaryKey.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idConsignmentPodTypeAkaList)
		{			
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentPodTypeAkaList);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentPodTypeAkaList);			
		}

		/// <summary>
		/// Same split, but the caller picks the access type instead of the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idConsignmentPodTypeAkaList)
		{			
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentPodTypeAkaList);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentPodTypeAkaList);			
		}

		/// <summary>
		/// The query receives the forced group and ReadWriteDb before its connection name is copied
		/// onto the entity, so both share one connection; Load then makes this query the entity's
		/// cached Query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idConsignmentPodTypeAkaList)
		{
            ConsignmentPodTypeAkaListQuery query = new ConsignmentPodTypeAkaListQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			((esDynamicQuerySerializable)query).Where(query.IdConsignmentPodTypeAkaList.Equal(idConsignmentPodTypeAkaList));
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idConsignmentPodTypeAkaList)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter.
			parms.Add("IdConsignmentPodTypeAkaList", idConsignmentPodTypeAkaList);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		/// <summary>
		/// Applies keys one at a time; an unknown key throws from SetProperty and stops the loop,
		/// leaving earlier keys already applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Names found in metadata with null or string values go to the str view, which parses
		/// text; other values reach the typed properties only for the two Int64 columns; names that
		/// are only columns go to SetColumn; anything else throws. Example: ("IdClient", "42") sets
		/// 42 through str, ("IdClient", 42L) sets it directly.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdConsignmentPodTypeAkaList":
							this.str.IdConsignmentPodTypeAkaList = (System.String)value;
							break;
						case "ConsignmentPodType":
							this.str.ConsignmentPodType = (System.String)value;
							break;
						case "ConsignmentPodTypeAka":
							this.str.ConsignmentPodTypeAka = (System.String)value;
							break;
						case "IdClient":
							this.str.IdClient = (System.String)value;
							break;
						default:
							break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdConsignmentPodTypeAkaList":
							// A value of another type, such as an int, is not assigned, but the
							// notification below is raised either way.
							if (value == null || value is System.Int64)
								this.IdConsignmentPodTypeAkaList = (System.Int64)value;
							OnPropertyChanged("IdConsignmentPodTypeAkaList");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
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

		#region esDefault

		protected override IMetadata Meta
		{
			get { return ConsignmentPodTypeAkaListMetadata.Meta(); }
		}

		#region Query Logic
		/// <summary>
		/// Hooks OnQueryLoaded as the load callback and gives the query the entity's connection
		/// only when it has none, so a connection set by the caller is kept.
		/// </summary>
		protected void InitQuery(ConsignmentPodTypeAkaListQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// Lazily creates a query carrying the entity's connection name; after Load, the field
		/// holds the caller's query instead.
		/// </summary>
		public ConsignmentPodTypeAkaListQuery Query
		{
			get
			{
				if (query == null)
				{ 
					query = new ConsignmentPodTypeAkaListQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}

		private ConsignmentPodTypeAkaListQuery query;

		
		/// <summary>
		/// Replaces the cached query, wires it, and runs it through Query, which now returns that
		/// same object. It then logs the elapsed UTC interval and the last SQL text as one Load.
		/// </summary>
		public bool Load(ConsignmentPodTypeAkaListQuery query)
		{
			DateTime dtBegin = DateTime.UtcNow;

			this.query = query;
			this.InitQuery(this.query);
			bool val = this.Query.Load();

			DateTime dtEnd = DateTime.UtcNow;
			ConsignmentPodTypeAkaList.LogDatabasePerformance(dtBegin, dtEnd, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return val;
		}
		#endregion

        /// <summary>
        /// Returns the metadata maximum character length, or 0 when no column matches the property
        /// name.
        /// </summary>
        public int GetColumnLength(string columnName)
        {
            esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
            if (col != null)
            {
                return (int)col.CharacterMaxLength;
            }

            return 0;
        }

		#region IdConsignmentPodTypeAkaList
		virtual public System.Int64 IdConsignmentPodTypeAkaList
		{
			get
			{
				// Reads through Nullable.Value, so a row with no key value throws
				// InvalidOperationException.
				return base.GetSystemInt64(ConsignmentPodTypeAkaListMetadata.ColumnNames.IdConsignmentPodTypeAkaList).Value;
			}
			
			set
			{
				// The notification fires only when the base setter returns true.
				if(base.SetSystemInt64(ConsignmentPodTypeAkaListMetadata.ColumnNames.IdConsignmentPodTypeAkaList, value))
					OnPropertyChanged("IdConsignmentPodTypeAkaList");
			}
		}
		#endregion
		
		#region ConsignmentPodType
		virtual public System.String ConsignmentPodType
		{
			get
			{
				// A null column reads as String.Empty, so callers never see null even though the
				// setter accepts null.
				if(base.GetSystemString(ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodType)==null)
					return String.Empty;
				
				return base.GetSystemString(ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodType);
			}
			
			set
			{
				esColumnMetadata colmet = this.Meta.Columns.FindByPropertyName(ConsignmentPodTypeAkaListMetadata.PropertyNames.ConsignmentPodType);
				if (colmet != null)
				{
					// With max 10, "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ"; a max of 0 or less
					// turns trimming off.
					int max = (int)colmet.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0)
						{
							value = value.Substring(0, max);
						}
					}
				}			
				if(base.SetSystemString(ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodType, value))
					OnPropertyChanged("ConsignmentPodType");
			}
		}
		#endregion

		#region ConsignmentPodTypeAka
		virtual public System.String ConsignmentPodTypeAka
		{
			get
			{
				if(base.GetSystemString(ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodTypeAka)==null)
					return String.Empty;
				
				return base.GetSystemString(ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodTypeAka);
			}
			
			set
			{
				// Same trimming rule as ConsignmentPodType, using this column's own length.
				esColumnMetadata colmet = this.Meta.Columns.FindByPropertyName(ConsignmentPodTypeAkaListMetadata.PropertyNames.ConsignmentPodTypeAka);
				if (colmet != null)
				{
					int max = (int)colmet.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0)
						{
							value = value.Substring(0, max);
						}
					}
				}			
				if(base.SetSystemString(ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodTypeAka, value))
					OnPropertyChanged("ConsignmentPodTypeAka");
			}
		}
		#endregion

		#region IdClient
		/// <summary>
		/// Nullable, so an absent client is stored as null rather than 0.
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(ConsignmentPodTypeAkaListMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentPodTypeAkaListMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged("IdClient");
			}
		}
		#endregion
		#endregion

		#region String Properties		

		/// <summary>
		/// Hidden from property grids so the text view does not appear beside the typed columns.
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
		/// Not serialized; str rebuilds the view on first access after deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds the entity whose typed properties each member reads and writes.
			/// </summary>
			public esStrings(esConsignmentPodTypeAkaList entity)
			{
				this.entity = entity;
			}

			public System.String IdConsignmentPodTypeAkaList
			{
				get
				{
					System.Int64? data = entity.IdConsignmentPodTypeAkaList;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Null or empty input is ignored and leaves the key unchanged; other text goes
					// through Convert.ToInt64, which throws on non-numeric text.
					if (!String.IsNullOrEmpty(value) && value.Length > 0)
						entity.IdConsignmentPodTypeAkaList = Convert.ToInt64(value);
				}
			}

			public System.String ConsignmentPodType
			{
				get
				{
					System.String data = entity.ConsignmentPodType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					// Empty text is stored as null, and the getter turns that back into "".
					if (String.IsNullOrEmpty(value))
						entity.ConsignmentPodType = null;
					else
						entity.ConsignmentPodType = Convert.ToString(value);
				}
			}

			public System.String ConsignmentPodTypeAka
			{
				get
				{
					System.String data = entity.ConsignmentPodTypeAka;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.ConsignmentPodTypeAka = null;
					else
						entity.ConsignmentPodTypeAka = Convert.ToString(value);
				}
			}

			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				// Empty text clears the client id to null; any other text is parsed as a long.
				set
				{
					if (String.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}

			private esConsignmentPodTypeAkaList entity;
		}
		#endregion
	}
}
