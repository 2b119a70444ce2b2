/*
 * Entity base for one DortanixCardCommunication row, with typed properties over four columns, a
 * string view of them, and loading by primary key. The connection name is resolved through
 * SessionData from a database group. The group is 0 at construction, is replaced when
 * ForceDataBaseGroup is called, and is carried into each key lookup query. Loading goes through a
 * cached query: InitQuery wires the query's load callback to this entity and gives the query the
 * entity's connection when it has none, so loaded data lands in this object. SetProperty routes
 * text values through the esStrings wrapper and typed values straight to the properties.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DortanixCardCommunication' table
	/// </summary>

	[Serializable]
	public abstract class esDortanixCardCommunication : esEntity
	{
		/// <summary>
		/// Database group used to resolve the connection name; 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		public esDortanixCardCommunication()
		{
            // Runs before any group can be forced, so the name is resolved with group 0 here.
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixCardCommunication", "Constructor");
		}
    
        /// <summary>
        ///  Pass in the constant value returned by the esEnum of the database group.
        /// This is useful when you need to force a query to execute on a diferent database 
        /// in a multi database scenerio.
        /// </summary>
        /// <param name="databaseGroupEnumVal"></param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            this.forceDatabaseGroup = databaseGroupEnumVal;
            // Re-resolves the name for the SQL1 set with the new group, so loads after this call
            // use that group.
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixCardCommunication", "ForceDataBaseGroup");
        }

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Chooses dynamic SQL or the stored procedure from the connection's access type and
		/// returns whatever that load reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(Int64 idDortanixCardCommunication)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idDortanixCardCommunication);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idDortanixCardCommunication);
			}
		}
		/// <summary>
		/// Makes the same choice, but from the caller's access type instead of the connection
		/// setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idDortanixCardCommunication)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idDortanixCardCommunication);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idDortanixCardCommunication);
			}
		}
		
		/// <summary>
		/// Builds a key query on the entity's group and switches it to ReadWriteDb, then copies the
		/// query's connection name onto the entity, so both use one connection before Load makes
		/// this query the cached one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Int64 idDortanixCardCommunication)
		{
			DortanixCardCommunicationQuery query = new DortanixCardCommunicationQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			base.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdDortanixCardCommunication == idDortanixCardCommunication);
			
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idDortanixCardCommunication)
		{
			esParameters parms = new esParameters();
			// The key is passed under the key column's name to the procedure named by
			// spLoadByPrimaryKey in the metadata.
			parms.Add(DortanixCardCommunicationMetadata.ColumnNames.IdDortanixCardCommunication, idDortanixCardCommunication);			
		
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Each key goes through SetProperty, so an unknown key throws part way through and leaves
		/// the earlier keys already set.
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
			// Only names found in the metadata reach the switches; a null value takes the string
			// branch, so it goes to the esStrings setters rather than to the typed casts.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					// Example: SetProperty("IdDortanixCard", "42") parses 42 through str, while
					// SetProperty("IdDortanixCard", null) clears the column to null.
					switch (name)
					{
						case "IdDortanixCardCommunication": this.str.IdDortanixCardCommunication = (string)value; break;
						case "IdDortanixCard": this.str.IdDortanixCard = (string)value; break;
						case "DortanixCardCommnsDate": this.str.DortanixCardCommnsDate = (string)value; break;
						case "DortanixCardCommsType": this.str.DortanixCardCommsType = (string)value; break;
					
					}
				}
				else
				{
					switch (name)
					{
						// In the typed branch, a value of another type is skipped without
						// assignment, yet OnPropertyChanged is still raised; the property setters
						// raise it again when the value changes.
						case "IdDortanixCardCommunication":
						
							if (value == null || value is System.Int64)
								this.IdDortanixCardCommunication = (Int64)value;
							OnPropertyChanged("IdDortanixCardCommunication");
							break;
						case "IdDortanixCard":
						
							if (value == null || value is System.Int64)
								this.IdDortanixCard = (Int64?)value;
							OnPropertyChanged("IdDortanixCard");
							break;
						case "DortanixCardCommnsDate":
						
							if (value == null || value is System.DateTime)
								this.DortanixCardCommnsDate = (DateTime)value;
							OnPropertyChanged("DortanixCardCommnsDate");
							break;
						case "DortanixCardCommsType":
						
							if (value == null || value is System.Int32)
								this.DortanixCardCommsType = (Int32)value;
							OnPropertyChanged("DortanixCardCommsType");
							break;
					
						// A metadata column with no case here is silently ignored.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name the entity holds as a column but that has no metadata entry is stored
				// as-is with SetColumn.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to 'DortanixCardCommunication'.'IdDortanixCardCommunication'
		/// </summary>
		public virtual Int64 IdDortanixCardCommunication
		{
			get
			{
				// Calling .Value on the nullable read throws InvalidOperationException when the
				// column holds null.
				return base.GetSystemInt64(DortanixCardCommunicationMetadata.ColumnNames.IdDortanixCardCommunication).Value;
			}
			
			set
			{
				// The change notice is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(DortanixCardCommunicationMetadata.ColumnNames.IdDortanixCardCommunication, value))
					this.OnPropertyChanged("IdDortanixCardCommunication");
			}
		}
		
		/// <summary>
		/// Maps to 'DortanixCardCommunication'.'IdDortanixCard'
		/// </summary>
		public virtual Int64? IdDortanixCard
		{
			get
			{
				return base.GetSystemInt64(DortanixCardCommunicationMetadata.ColumnNames.IdDortanixCard);
			}
			
			set
			{
				if(base.SetSystemInt64(DortanixCardCommunicationMetadata.ColumnNames.IdDortanixCard, value))
					this.OnPropertyChanged("IdDortanixCard");
			}
		}
		
		/// <summary>
		/// Maps to 'DortanixCardCommunication'.'DortanixCardCommnsDate'
		/// </summary>
		public virtual DateTime DortanixCardCommnsDate
		{
			get
			{
				// SqlDateTime.MinValue is mapped back to DateTime.MinValue, which undoes the
				// setter's clamp: setting DateTime.MinValue stores SqlDateTime.MinValue and reads
				// back as DateTime.MinValue.
				System.DateTime data = base.GetSystemDateTime(DortanixCardCommunicationMetadata.ColumnNames.DortanixCardCommnsDate).Value;

				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    data = System.DateTime.MinValue;
                return data;
			}
			
			set
			{
				// SQL Server datetime cannot hold values earlier than SqlDateTime.MinValue, so
				// those values are raised to that minimum before storing.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(DortanixCardCommunicationMetadata.ColumnNames.DortanixCardCommnsDate, value))
					this.OnPropertyChanged("DortanixCardCommnsDate");
			}
		}
		
		/// <summary>
		/// Maps to 'DortanixCardCommunication'.'DortanixCardCommsType'
		/// </summary>
		public virtual Int32 DortanixCardCommsType
		{
			get
			{
				return base.GetSystemInt32(DortanixCardCommunicationMetadata.ColumnNames.DortanixCardCommsType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(DortanixCardCommunicationMetadata.ColumnNames.DortanixCardCommsType, value))
					this.OnPropertyChanged("DortanixCardCommsType");
			}
		}
		
		/// <summary>
		/// Hidden from property grids; created on first use because the backing field is
		/// NonSerialized and is null again after deserialization.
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
		
		[NonSerialized]
		private esStrings esstrings;
		
		#region esStrings
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Keeps the entity it reads and writes; each property converts between text and one of
			/// the entity's typed properties.
			/// </summary>
			public esStrings(esDortanixCardCommunication entity)
			{
				this.entity = entity;
			}
			
			public System.String IdDortanixCardCommunication
			{
				get
				{
					System.Int64? data = entity.IdDortanixCardCommunication;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					// Null or empty text leaves the key unchanged; other text goes through
					// Convert.ToInt64, which throws FormatException when the text is not a number.
					if (value != null && value.Length > 0)
						entity.IdDortanixCardCommunication = Convert.ToInt64(value);
				}
			}
				
			public System.String IdDortanixCard
			{
				get
				{
					System.Int64? data = entity.IdDortanixCard;
					// Unlike the other getters, this one returns an empty string when the key is
					// null.
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the nullable column to null; it is the only column here
					// that text can clear.
					if (value == null || value.Length == 0)
						entity.IdDortanixCard = null;
					else
					{
						entity.IdDortanixCard = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String DortanixCardCommnsDate
			{
				get
				{
					System.DateTime? data = entity.DortanixCardCommnsDate;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					// Parsed with Convert.ToDateTime under the current culture, then clamped by
					// the entity's setter.
					if (value != null && value.Length > 0)
						entity.DortanixCardCommnsDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String DortanixCardCommsType
			{
				get
				{
					System.Int32? data = entity.DortanixCardCommsType;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.DortanixCardCommsType = Convert.ToInt32(value);
				}
			}
			
			private esDortanixCardCommunication entity;
		}
		#endregion
		
		/// <summary>
		/// Column lookups in SetProperty and GetColumnLength go through the metadata object
		/// returned here.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return DortanixCardCommunicationMetadata.Meta();
			}
		}

		DortanixCardCommunicationQuery query = null;
		
		/// <summary>
		/// Created on first use with the entity's current connection name, then wired by InitQuery;
		/// later calls return the same query until Load replaces it.
		/// </summary>
		public DortanixCardCommunicationQuery Query
		{
			get
			{
                if(query == null)
                {
				    query = new DortanixCardCommunicationQuery();
	    			query.es2.Connection.Name = this.es.Connection.Name;
				    InitQuery(query);
                }
                return query;
			}
		}

		/// <summary>
		/// Makes the given query the cached one, so Query returns it for the load; the timing is
		/// logged with a row count of 1 and the query's last SQL.
		/// </summary>
		public bool Load(DortanixCardCommunicationQuery query)
		{
            DateTime start = DateTime.UtcNow;
			
            this.query = query;
			InitQuery(this.query);
			
            bool loaded = Query.Load();

            DateTime stop = DateTime.UtcNow;

			DortanixCardCommunication.LogDatabasePerformance(start, stop, QueryTypes.Load, 1, this.Query.es.LastQuery);

            return loaded;			
		}
		
		protected void InitQuery(DortanixCardCommunicationQuery query)
		{
			// The load callback pushes the loaded data into this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
		
			// A query that already has a connection keeps it, so one built on its own group is not
			// redirected.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}			
		}
		
		/// <summary>
		/// Looks the column up by property name and returns 0 for an unknown name.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = Meta.Columns.FindByPropertyName(columnName);
			return col != null ? (int)col.CharacterMaxLength : 0;
		}
	}
}
