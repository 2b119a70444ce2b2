/*
 * Represents one ExportFrameworkVisible row as an EntitySpaces entity and loads it by primary key,
 * either through an ExportFrameworkVisibleQuery or through a stored procedure. The connection name
 * comes from SessionData at construction. ForceDataBaseGroup recomputes it once a group is stored,
 * and primary-key loads pass that group on to their query. Typed properties read and write the
 * columns and raise change notifications. The nested esStrings wrapper converts the same columns
 * to and from text, and SetProperty uses it for null or string input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportFrameworkVisible : esEntity
	{
		public esExportFrameworkVisible()
		{
			// forceDatabaseGroup still holds its default of zero here, so the first connection
			// name is resolved without a forced group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ExportFrameworkVisible", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The field must be stored before this lookup because GetSqlConnName reads it;
			// primary-key loads later hand the same value to their query.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,this.forceDatabaseGroup,"ExportFrameworkVisible", "ForceDataBaseGroup");
		}

		internal int forceDatabaseGroup;

		/// <summary>
		/// Cached related Client; the IdClient setter clears it when SetSystemInt64 reports a
		/// change.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;

		private ExportFrameworkVisibleQuery query;

		public object GetColumn(string columnName)
		{
			// Passes the base column value and the column name to GlobalMetadata.GetColumnCheck
			// and returns whatever that check yields.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads a single row from the database using the primary key, if found; otherwise, no data is loaded.
		/// </summary>
		/// <param name="idExportFrameworkVisiblity">idExportFrameworkVisiblity</param> 
		/// <returns>True if a single row is returned, false otherwise.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idExportFrameworkVisiblity)
		{
			// The access type configured on this entity's connection decides the path; the
			// overload below lets the caller choose instead.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportFrameworkVisiblity);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportFrameworkVisiblity);
		}

		/// <summary>
		/// Loads a single row from the database using the primary key, if found; otherwise, no data is loaded.
		/// An EntitySpaces esSqlAccessType can be passed in to override the loading method type defined in
		/// the configuration file. 
		/// </summary>
		///<remarks>
		/// esSqlAccessType defines an enumeration of the various SqlAccess patterns available in EntitySpaces. 
		/// </remarks>
		/// <param name="sqlAccessType">An enumerated esSqlAccessType</param>
		/// <param name="idExportFrameworkVisiblity">idExportFrameworkVisiblity</param> 
		/// <returns>True if a single row is returned, false otherwise.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idExportFrameworkVisiblity)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportFrameworkVisiblity);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportFrameworkVisiblity);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idExportFrameworkVisiblity)
		{
			ExportFrameworkVisibleQuery query = new ExportFrameworkVisibleQuery(); 
			// The group is forced before ReadWriteDb so the read-write lookup sees it; otherwise
			// the query keeps the read-only SQL1RO name from its constructor.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity adopts the query's connection name, so after this load it also points at
			// the read-write connection for the forced group.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdExportFrameworkVisiblity.Equal(idExportFrameworkVisiblity));
			
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idExportFrameworkVisiblity)
		{
			esParameters parms = new esParameters();
			parms.Add("IdExportFrameworkVisiblity",idExportFrameworkVisiblity);
			
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

		
		/// <summary>
		/// Loads an entity's values from a IDictionary. (Useful if data has been returned
		/// from a custom query.)
		/// </summary>
		/// <param name="values">Dictionary of values to load the object with (ex: Property name / Value)</param>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach(string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets an <code>IEntity</code> property.
		/// </summary>
		/// <param name="name">Name of the column to set.</param>
		/// <param name="value">The new value of the property</param> 
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null or text goes through the esStrings wrapper, which parses it:
				// SetProperty("IdClient", "42") stores 42, and an empty string stores null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
					case "IdExportFrameworkVisiblity": this.str.IdExportFrameworkVisiblity = (string)value; break;	
					case "IdClient": this.str.IdClient = (string)value; break;							
					case "ExportFramework": this.str.ExportFramework = (string)value; break;							
					case "ExportFrameworkIsVisible": this.str.ExportFrameworkIsVisible = (string)value; break;							
					}
					return;
				}
				
				switch (name)
				{
					case "IdExportFrameworkVisiblity":
					
						if (value == null || value is System.Int64)
							this.IdExportFrameworkVisiblity = (System.Int64)value;
							OnPropertyChanged("IdExportFrameworkVisiblity");
						break;
	
	
					case "IdClient":
					
						if (value == null || value is System.Int64)
							this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
						break;
	
					case "ExportFrameworkIsVisible":
					
						if (value == null || value is System.Boolean)
							this.ExportFrameworkIsVisible = (System.Boolean)value;
							OnPropertyChanged("ExportFrameworkIsVisible");
						break;
					

				}
			}
			else if (this.ContainsColumn(name))
			{
				// A name that is not a metadata property but is a column of the loaded data, such
				// as an extra column from a custom query, is written as a raw column value.
				this.SetColumn(name, value);
			}
			else
			{
				// Names found neither in metadata nor among the loaded columns raise a plain
				// Exception.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Maps to ExportFrameworkVisible.IdExportFrameworkVisiblity
		/// </summary>
		virtual public System.Int64 IdExportFrameworkVisiblity
		{
			get
			{
				// Nullable .Value throws InvalidOperationException whenever GetSystemInt64 returns
				// null.
				return base.GetSystemInt64(ExportFrameworkVisibleMetadata.ColumnNames.IdExportFrameworkVisiblity).Value;
			}
			set
			{
				if(base.SetSystemInt64(ExportFrameworkVisibleMetadata.ColumnNames.IdExportFrameworkVisiblity, value))
					OnPropertyChanged("IdExportFrameworkVisiblity");
			}
		}

		/// <summary>
		/// Maps to ExportFrameworkVisible.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(ExportFrameworkVisibleMetadata.ColumnNames.IdClient);
			}
			set
			{
				if(base.SetSystemInt64(ExportFrameworkVisibleMetadata.ColumnNames.IdClient, value))
				{
					// A new client id makes the cached Client stale, so it is dropped and
					// listeners are told that both UpToClientByIdClient and IdClient changed.
					this._UpToClientByIdClient = null;    
					OnPropertyChanged("UpToClientByIdClient");
					OnPropertyChanged("IdClient");
				}
			}
		}
		
		/// <summary>
		/// Maps to ExportFrameworkVisible.ExportFramework
		/// </summary>
		virtual public System.String ExportFramework
		{
			get
			{
				// A null column reads as an empty string, so this getter never returns null.
				if (base.GetSystemString(ExportFrameworkVisibleMetadata.ColumnNames.ExportFramework) == null)
					return System.String.Empty;
				return base.GetSystemString(ExportFrameworkVisibleMetadata.ColumnNames.ExportFramework);
			}
			
			set
			{
				esColumnMetadata info = this.Meta.Columns.FindByPropertyName(ExportFrameworkVisibleMetadata.PropertyNames.ExportFramework);
				if (info != null)
				{
					// Text longer than CharacterMaxLength is cut to fit: with a maximum of 50, a
					// 60-character value keeps its first 50 characters; a maximum of zero or less
					// leaves the value untouched.
					int maxLength = (int)info.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString(ExportFrameworkVisibleMetadata.ColumnNames.ExportFramework, value))
					OnPropertyChanged("ExportFramework");
			}
		}
		
		/// <summary>
		/// Maps to ExportFrameworkVisible.ExportFrameworkIsVisible
		/// </summary>
		virtual public System.Boolean ExportFrameworkIsVisible
		{
			get
			{
				return base.GetSystemBoolean(ExportFrameworkVisibleMetadata.ColumnNames.ExportFrameworkIsVisible).Value;
			}
			set
			{
				if(base.SetSystemBoolean(ExportFrameworkVisibleMetadata.ColumnNames.ExportFrameworkIsVisible, value))
					OnPropertyChanged("ExportFrameworkIsVisible");
			}
		}
		
		[BrowsableAttribute( false )]
		public esExportFrameworkVisible.esStrings str
		{
			get
			{
				// Created on first use; because the field is NonSerialized, a deserialized entity
				// rebuilds its wrapper here.
				if (esstrings == null)
				{
					esstrings = new esExportFrameworkVisible.esStrings(this);
				}
				return (esExportFrameworkVisible.esStrings)esstrings;
			}
		}

		[NonSerialized]
		private esExportFrameworkVisible.esStrings esstrings;
		
		
		
		override protected IMetadata Meta
		{
			get { return ExportFrameworkVisibleMetadata.Meta(); }
		}
		
		
		
		public ExportFrameworkVisibleQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new ExportFrameworkVisibleQuery();
					// The new query takes this entity's connection name before InitQuery, which
					// assigns a connection only when the query has none.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
		
			}
		}
				
		#region Save & Delete
		
		/// <summary>
		/// Allows you to Load an object with the specified query.
		/// Useful in async situations.
		/// </summary>
		/// <param name="query">ExportFrameworkVisibleQuery.</param>
		public bool Load(ExportFrameworkVisibleQuery query)
		{
			
			DateTime dtStart = DateTime.UtcNow;			
			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load();			
			DateTime dtEnd = DateTime.UtcNow;
			
			// The elapsed time is logged with a fixed count of 1 and the query's LastQuery,
			// whether or not a row was found.
			ExportFrameworkVisible.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return success;
		}

		protected void InitQuery(ExportFrameworkVisibleQuery query)
		{
			// Routes the loaded result back into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		#region Properties


		/// <summary>
		/// Returns GetColumnLength.
		/// </summary>
		/// <param name="columnName">PropertyName or ColumnName.</param>
		public int GetColumnLength(string columnName)
		{
			// Lookup is by property name; an unknown name yields 0 rather than an error.
			esColumnMetadata info = this.Meta.Columns.FindByPropertyName(columnName);
			if (info != null)
			{
				return (int)info.CharacterMaxLength;			
			}
			else
			{
				return 0;
			}
		}
		#endregion

		#region String Properties

		[Serializable]		
		public sealed class esStrings
		{
			public esStrings(esExportFrameworkVisible entity)
			{	
				// The wrapper keeps no values of its own; every property reads and writes through
				// this entity.
				this.entity = entity;
			}
			
			public System.String IdExportFrameworkVisiblity
			{
				get
				{
					System.Int64? data = entity.IdExportFrameworkVisiblity;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the id unchanged; other text goes through
					// Convert.ToInt64, which throws FormatException for input such as "abc".
					if (value != null && value.Length > 0)
						entity.IdExportFrameworkVisiblity = Convert.ToInt64(value);
				}
			}

			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Unlike the primary key, empty text clears IdClient to null, which also drops
					// the cached Client.
					if(value == null || value.Length == 0) entity.IdClient = null;
					else
					{
						entity.IdClient = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String ExportFramework
			{
				get
				{
					System.String data = entity.ExportFramework;
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					// Empty text stores null, which the ExportFramework getter reads back as an
					// empty string; long text is truncated by the typed setter.
					if(value == null || value.Length == 0) entity.ExportFramework = null;
					else
						entity.ExportFramework = Convert.ToString(value);
				}
			}
			
			public System.String ExportFrameworkIsVisible
			{
				get
				{
					System.Boolean? data = entity.ExportFrameworkIsVisible;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "false" in any letter case; null or
					// empty text leaves the flag unchanged, and other text throws FormatException.
					if (value != null && value.Length > 0)
						entity.ExportFrameworkIsVisible = Convert.ToBoolean(value);
				}
			}
			

			private esExportFrameworkVisible entity;
		}
		#endregion
		
	}
}
