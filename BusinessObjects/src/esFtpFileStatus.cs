/*
 * Base entity for one FtpFileStatus row. Each instance gets its connection name from SessionData
 * by database group, and loads a row by primary key either through a dynamic FtpFileStatusQuery or
 * through the load-by-key stored procedure. The three columns are exposed as typed properties over
 * the EntitySpaces column store, while the nested esStrings view converts them to and from text;
 * SetProperty sends each incoming value to one of the two by its runtime type. Lengths and shared
 * metadata come from FtpFileStatusMetadata.Meta(), and loads through the cached query are timed
 * and logged with FtpFileStatus.LogDatabasePerformance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;


using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpFileStatus : esEntity
	{
        /// <summary>
        /// Database group used to resolve connection names. It is 0 until ForceDataBaseGroup sets
        /// it, and it is passed to the query built by LoadByPrimaryKeyDynamic.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Field initializers run before this body, so here the name is resolved for SQL1 with
		/// group 0.
		/// </summary>
		public esFtpFileStatus()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1
			                                                                               , forceDatabaseGroup
			                                                                               , "FtpFileStatus"
			                                                                               , "Constructor");
		}		
		
		
		/// <summary>
        /// Used to force this entity to use a specific DataBase Group.
        /// This should only be used when the defaults aren't to be used.
        /// </summary>
        /// <param name="databaseGroupEnumVal">Any past, present or future DataBase GroupEnum value.</param>
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            
            this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1
			                                                                               , forceDatabaseGroup
			                                                                               , "FtpFileStatus"
			                                                                               , "ForceDataBaseGroup");
        }
        
        public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		public virtual bool LoadByPrimaryKey(System.Int64 idFtpFileStatus)
		{
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idFtpFileStatus);
			else
				return LoadByPrimaryKeyStoredProcedure(idFtpFileStatus);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idFtpFileStatus)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idFtpFileStatus);
			else
				return LoadByPrimaryKeyStoredProcedure(idFtpFileStatus);
		}
		
		/// <summary>
		/// ForceDataBaseGroup is applied first because ReadWriteDb resolves the name with the
		/// query's stored group. ReadWriteDb then moves the query from the SQL1RO group it starts
		/// with to SQL1. The entity takes the query's connection name, so later work on it uses the
		/// same database.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idFtpFileStatus)
		{		
			FtpFileStatusQuery query = new FtpFileStatusQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdFtpFileStatus == idFtpFileStatus);
			
			return Load(query);
		}
			
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idFtpFileStatus)
		{
			esParameters parms = new esParameters();
			parms.Add("IdFtpFileStatus",idFtpFileStatus);
			
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#region ToDataTable
		/// <summary>
		/// Each key must be a string, because the foreach casts it. An unknown name makes
		/// SetProperty throw, and the entries applied before it stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// A null or string value goes through the str view, which parses text: "1024" for
		/// FtpFileSize becomes 1024, while null or "" leaves an Int64 column unchanged. Other
		/// values take the typed branch. Names outside the metadata that the row still holds as
		/// columns are stored raw with SetColumn, and any other name throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdFtpFileStatus":
							str.IdFtpFileStatus = (System.String)value;
							break;
						case "FtpFileSubpath":
							str.FtpFileSubpath = (System.String)value;
							break;
						case "FtpFileSize":
							str.FtpFileSize = (System.String)value;
							break;
						default:
							break;
					}
				}
				else
				{
					switch (name)
					{		
						case "IdFtpFileStatus":				
							// Only a boxed Int64 is assigned, so a boxed int such as 5 leaves the
							// column as it was, while OnPropertyChanged is raised in both cases. A
							// non-string value for FtpFileSubpath reaches default and is ignored.
							if (value == null || value is System.Int64)
								IdFtpFileStatus = (System.Int64)value;
							OnPropertyChanged("IdFtpFileStatus");
							break;
						case "FtpFileSize":				
							if (value == null || value is System.Int64)
								FtpFileSize = (System.Int64)value;
							OnPropertyChanged("FtpFileSize");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Maps to FtpFileStatus.IdFtpFileStatus
		/// </summary>
		virtual public System.Int64 IdFtpFileStatus
		{
			get
			{
				// Value throws InvalidOperationException when the column holds null.
				return base.GetSystemInt64(FtpFileStatusMetadata.ColumnNames.IdFtpFileStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(FtpFileStatusMetadata.ColumnNames.IdFtpFileStatus, value)) 
				{
					OnPropertyChanged(FtpFileStatusMetadata.PropertyNames.IdFtpFileStatus);
				}
			}
		}		
		
		/// <summary>
		/// Maps to FtpFileStatus.FtpFileSubpath
		/// </summary>
		virtual public System.String FtpFileSubpath
		{
			get
			{
				return base.GetSystemString(FtpFileStatusMetadata.ColumnNames.FtpFileSubpath) ?? String.Empty;
			}
			
			set
			{
				if (value != null)
				{
					// The limit comes from the metadata (900), so a 950-character value keeps its
					// first 900 characters. A limit of zero turns the cut off, and null is stored
					// as is.
					int max = (int)((esColumnMetadata)FtpFileStatusMetadata.Meta().Columns.FindByPropertyName(FtpFileStatusMetadata.PropertyNames.FtpFileSubpath)).CharacterMaxLength;
					
					if(value.Length > max && max > 0)
						value = value.Substring(0, max);
				}

				if(base.SetSystemString(FtpFileStatusMetadata.ColumnNames.FtpFileSubpath, value)) 
				{
					OnPropertyChanged(FtpFileStatusMetadata.PropertyNames.FtpFileSubpath);
				}
			}
		}		
		
		/// <summary>
		/// Maps to FtpFileStatus.FtpFileSize
		/// </summary>
		virtual public System.Int64 FtpFileSize
		{
			get
			{
				return base.GetSystemInt64(FtpFileStatusMetadata.ColumnNames.FtpFileSize).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(FtpFileStatusMetadata.ColumnNames.FtpFileSize, value)) 
				{
					OnPropertyChanged(FtpFileStatusMetadata.PropertyNames.FtpFileSize);
				}
			}
		}		
		#endregion Properties	

		#region String Properties

		
		/// <summary>
		/// Use this to get or set values when you really don't care about type
		/// whether you are dealing with a value type or not you should
		/// just be able to Get and Set without problem                  
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			// esstrings is NonSerialized, so after deserialization it is null and is rebuilt here
			// on first use.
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
		public sealed class esStrings
		{
			public esStrings(esFtpFileStatus entity)
			{
				this.entity = entity;
			}	
			public System.String IdFtpFileStatus
			{
				get
				{
					System.Int64? data = entity.IdFtpFileStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{ 
					// Null or empty text is ignored. Otherwise Convert.ToInt64 parses the text,
					// throwing FormatException for text like "abc" and OverflowException for
					// values outside the Int64 range.
					if(!System.String.IsNullOrEmpty(value)) 
						entity.IdFtpFileStatus = Convert.ToInt64(value);
				}
			}
				
			public System.String FtpFileSubpath
			{
				get
				{			
					return entity.FtpFileSubpath ?? System.String.Empty;
				}
				
				set
				{
					// An empty string clears the column to null; other text goes through the
					// entity setter and its 900-character cut.
					if(value != null && value.Length == 0)
						entity.FtpFileSubpath = null;
					else
						entity.FtpFileSubpath = Convert.ToString(value);
				}
			}
				
			public System.String FtpFileSize
			{
				get
				{
					System.Int64? data = entity.FtpFileSize;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{ 
					if(!System.String.IsNullOrEmpty(value)) 
						entity.FtpFileSize = Convert.ToInt64(value);
				}
			}
			private esFtpFileStatus entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region IEntity Members

		protected override IMetadata Meta
		{
			get { return FtpFileStatusMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Created on first access with the entity's current connection name, so a group forced
		/// earlier on the entity carries over to the query's connection.
		/// </summary>
		public FtpFileStatusQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new FtpFileStatusQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}

				return this.query;
			}
		}

		protected void InitQuery(FtpFileStatusQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}		
		
		#region esLoadFromQuery
		
		
		/// <summary>
		/// The passed query replaces the cached one, so Query returns it afterwards. The log
		/// records a row count of 1 whatever the outcome, together with the SQL text of the last
		/// run.
		/// </summary>
		public bool Load(FtpFileStatusQuery query)
		{		
			DateTime start = DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
			bool r = this.Query.Load();
			DateTime end = DateTime.UtcNow;
			
			FtpFileStatus.LogDatabasePerformance(start, end
			                                          , DataAccess.QueryTypes.Load, 1
			                                          , ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			
			return r;
		}		
		#endregion


		#region GetColumnLength

		/// <summary>
		/// Looks the column up by property name and returns its CharacterMaxLength, for example 900
		/// for FtpFileSubpath; an unknown name gives 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata c = FtpFileStatusMetadata.Meta().Columns.FindByPropertyName(columnName);
			return c == null ? 0 : (int)c.CharacterMaxLength;
		}				

		#endregion
		
		private FtpFileStatusQuery query;
		#endregion
	}
}
