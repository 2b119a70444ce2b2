/*
 * Base entity for one FtpSentLog row. It loads a row by key, either through a dynamic query or a
 * stored procedure. It exposes typed properties that clamp dates and truncate notes, and a str
 * view that reads and writes the same fields as text. The connection name comes from
 * DataAccess.SessionData and can be moved to another database group with ForceDataBaseGroup. Loads
 * made through Load(query) are timed and reported to FtpSentLog.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esFtpSentLog : esEntity
	{
		public esFtpSentLog()
		{
			// Field initializers run before the constructor body, so the group passed here is
			// always 0; ForceDataBaseGroup is the way to pick another.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FtpSentLog", "Constructor");
		}

		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Stores the group for later primary-key queries and rebinds this entity's connection to
		/// the read-write (SQL1) name for that group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "FtpSentLog", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		public virtual bool LoadByPrimaryKey(System.Int64 idFtpSentLog)
		{
			// The entity's configured access type picks the path; the overload below lets the
			// caller choose instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idFtpSentLog);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idFtpSentLog);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idFtpSentLog)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idFtpSentLog);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idFtpSentLog);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idFtpSentLog)
		{
            // The query is moved to the forced group and to the read-write connection. Its name is
            // then copied to the entity, so later saves go to the database the row was read from.
            FtpSentLogQuery query = new FtpSentLogQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdFtpSentLog == idFtpSentLog);
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idFtpSentLog)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure named by spLoadByPrimaryKey in
			// the metadata.
			parms.Add("IdFtpSentLog", idFtpSentLog);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);		
		}
		#endregion

		#region SetProperty
		
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}		

		public override void SetProperty(string name, object value)
		{
			// Names found in the metadata go through typed setters; other names are accepted only
			// if the loaded data has such a column, otherwise an exception is thrown.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values are parsed by the str view. A null IdFtpSentLog or
				// FtpSentLogDate is ignored there, while null IdFtpSent or FtpSentLogNotes clears
				// the field.
				if(value == null || value.GetType().ToString() == "System.String")
				{
					// Use the strongly typed property
					switch (name)
					{
						case "IdFtpSentLog": this.str.IdFtpSentLog = (string)value; break;							
						case "IdFtpSent": this.str.IdFtpSent = (string)value; break;							
						case "FtpSentLogDate": this.str.FtpSentLogDate = (string)value; break;							
						case "FtpSentLogNotes": this.str.FtpSentLogNotes = (string)value; break;							
						default: break;
					}
				}
				else
				{
					// Use the strongly typed property
					switch (name)
					{
						case "IdFtpSentLog":
						
							// A value of another type, such as an Int32 5, is not assigned, yet
							// PropertyChanged still fires.
							if (value == null || value is System.Int64)
								this.IdFtpSentLog = (System.Int64)value;
							OnPropertyChanged("IdFtpSentLog");						
							break;
						
						case "IdFtpSent":
						
							if (value == null || value is System.Int64)
								this.IdFtpSent = (System.Int64?)value;
							OnPropertyChanged("IdFtpSent");						
							break;
						
						case "FtpSentLogDate":
						
							if (value == null || value is System.DateTime)
								this.FtpSentLogDate = (System.DateTime)value;
							OnPropertyChanged("FtpSentLogDate");						
							break;							
						// FtpSentLogNotes has no case here, so a non-string value for it is
						// silently ignored.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns the metadata does not define, such as extra columns returned by a
				// custom query.
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		
		#endregion
		
		#region esDefault
		
			public virtual System.Int64 IdFtpSentLog
			{
				get
				{
					// Nullable.Value throws InvalidOperationException when the column holds no
					// value, for example on an unloaded entity.
					return base.GetSystemInt64("IdFtpSentLog").Value;
				}
				set
				{
					if (base.SetSystemInt64("IdFtpSentLog", value))
						this.OnPropertyChanged("IdFtpSentLog");
				}
			}
			
			/// <summary>
			/// Child Property for UpToFtpSentByIdFtpSent
			/// </summary>
			[CLSCompliant(false)]
			internal protected FtpSent _UpToFtpSentByIdFtpSent;			
			public virtual System.Int64? IdFtpSent
			{
				get
				{
					return base.GetSystemInt64("IdFtpSent");
				}
				
				set
				{
					if (base.SetSystemInt64("IdFtpSent", value))
					{
						// Clearing the cached parent makes the related FtpSent row load again for
						// the new key.
						this._UpToFtpSentByIdFtpSent = null;
						this.OnPropertyChanged("UpToFtpSentByIdFtpSent");
						this.OnPropertyChanged("IdFtpSent");
					}
				}
			}
			
			public virtual System.DateTime FtpSentLogDate
			{
				get
				{
					System.DateTime data = base.GetSystemDateTime("FtpSentLogDate").Value;
					// Turns the stored SqlDateTime.MinValue back into DateTime.MinValue, so
					// DateTime.MinValue survives a set-then-get round trip despite the setter's
					// clamp.
					if (data == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
					return data;
				}
				set
				{
					// SQL datetime cannot hold earlier values, so smaller ones are raised to
					// SqlDateTime.MinValue.
					if(value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;

					if (base.SetSystemDateTime("FtpSentLogDate", value))
						this.OnPropertyChanged("FtpSentLogDate");
				}
			}
			
			public virtual System.String FtpSentLogNotes
			{
				get
				{
					System.String data = base.GetSystemString("FtpSentLogNotes");
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value != null)
					{
						EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("FtpSentLogNotes");
						if (col != null)
						{
							int max = (int)col.CharacterMaxLength;
							// With the 500 limit from the metadata, a 620-character value is
							// stored as its first 500 characters; a limit of 0 disables
							// truncation.
							if (value.Length > max && max > 0) value = value.Substring(0, max);
						}
					}

					if (base.SetSystemString("FtpSentLogNotes", value))
						this.OnPropertyChanged("FtpSentLogNotes");
				}
			}
		#endregion
		
		#region String Properties
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily; esstrings is NonSerialized, so after deserialization a new
				// wrapper is made on first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		[NonSerialized] 
		private esStrings esstrings;
		
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esFtpSentLog entity)
			{
				this.entity = entity;
			}
			
			public System.String IdFtpSentLog
			{
				get
				{
					// The typed property is never null, so this always returns the number as text.
					System.Int64? data = entity.IdFtpSentLog;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged; non-numeric text makes
					// Convert.ToInt64 throw FormatException.
					if (value != null && value.Length > 0) entity.IdFtpSentLog = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdFtpSent
			{
				get
				{
					System.Int64? data = entity.IdFtpSent;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text maps to null here, unlike the key and date setters, which ignore
					// it.
					if(value == null || value == System.String.Empty)
					{
						entity.IdFtpSent = null;
					}
					else
					{
						entity.IdFtpSent = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String FtpSentLogDate
			{
				get
				{
					System.DateTime? data = entity.FtpSentLogDate;
					// The date property is not nullable, so this formats the date with the current
					// culture and never returns empty.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.FtpSentLogDate = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String FtpSentLogNotes
			{
				get
				{
					System.String data = entity.FtpSentLogNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value == System.String.Empty)
					{
						entity.FtpSentLogNotes = null;
					}
					else
					{
						entity.FtpSentLogNotes = System.Convert.ToString(value);
					}
				}
			}
			

			private esFtpSentLog entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(FtpSentLogQuery query)
		{
			// Loaded rows are passed back through OnQueryLoaded to fill this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		#region QueryObjectProperty
		public FtpSentLogQuery Query
		{
		  get
		  {   
			 // Created on first access with the entity's connection name, so a query built here
			 // targets the same database as the entity.
			 if (this.query is null)
			 {
				 this.query = new FtpSentLogQuery();
				 this.query.es2.Connection.Name = this.es.Connection.Name;
				 InitQuery(this.query);
			 }
			return this.query;
		  }
		}
		#endregion
			
		
		public bool Load(FtpSentLogQuery query)
		{
		    DateTime startQuery = DateTime.UtcNow;

			// The supplied query replaces any stored one, so the Query property below returns it
			// and later reads see it.
			this.query = query;
			
			InitQuery(this.query);
			
			bool success = this.Query.Load();
		
		    DateTime endQuery = DateTime.UtcNow;

		    // The row count is logged as 1 whatever the query returned.
		    FtpSentLog.LogDatabasePerformance(startQuery, endQuery, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return success;
		}

		private FtpSentLogQuery query;
		#endregion
		
		#region IMetadata

		protected override IMetadata Meta
		{
			get { return BusinessObjects.FtpSentLogMetadata.Meta(); }
		}
		
		#endregion

		#region GetQueryWidget

		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 for a property name the metadata does not know.
			if (col != null) return (int)col.CharacterMaxLength;
			return 0;
		}
		#endregion GetQueryWidget
	}
}
