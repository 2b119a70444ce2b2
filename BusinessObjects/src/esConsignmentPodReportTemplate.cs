using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentPodReportTemplate : esEntity
	{
		/// <summary>
		/// Database group handed to SessionData when naming connections; it stays 0 until
		/// ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic copies it onto its query.
		/// </summary>
		internal Int32 forceDatabaseGroup;
		public esConsignmentPodReportTemplate()
		{
		
			// Runs before any caller can set forceDatabaseGroup, so the group passed here is
			// always 0; the last two arguments are the table name and this method's name.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentPodReportTemplate", "Constructor");
			
		}
		
		/// <summary>
		/// Call this before LoadByPrimaryKey so the dynamic path builds its query for the same
		/// group; the stored-procedure path uses the connection name set here directly.
		/// </summary>
		public void ForceDataBaseGroup(Int32 databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ConsignmentPodReportTemplate", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			// The raw base value and the column name both go through
			// GlobalMetadata.GetColumnCheck, and its result is what callers receive.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads an entity by hydrating its properties via LoadByPrimaryKeyDynamic or LoadByPrimaryKeyStoredProcedure
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Int64 idConsignmentPodReportTemplate)
		{
			// Only DynamicSQL takes the dynamic path; any other access type on the connection
			// falls through to the stored procedure.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentPodReportTemplate);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentPodReportTemplate);
		}

		/// <summary>
		/// Loads an entity by hydrating its properties via LoadByPrimaryKeyDynamic or LoadByPrimaryKeyStoredProcedure
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idConsignmentPodReportTemplate)
		{
			// The caller's access type decides the path here, and the connection's own
			// SqlAccessType setting is ignored.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentPodReportTemplate);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentPodReportTemplate);
		}

		/// <summary>
		/// Loads an entity by its primary key through a dynamic query on the read/write database.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idConsignmentPodReportTemplate)
		{
            // The query constructor names a read-only connection, so the next two calls are needed
            // to point it at the read-write database for this entity's group.
            ConsignmentPodReportTemplateQuery query = new ConsignmentPodReportTemplateQuery();
			// Must come before ReadWriteDb, which reads the group this call stores on the query.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
            // Copies the query's connection name back so the entity and its query name the same
            // connection.
            this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdConsignmentPodReportTemplate == idConsignmentPodReportTemplate);
			
			// The result is whatever the query's Load reports, which is how callers learn whether
			// a row matched.
			return this.Load(query);
			
			
		}
		
		/// <summary>
		/// Loads an entity by its primary key through the load-by-primary-key stored procedure.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idConsignmentPodReportTemplate)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter; no read-write switch
			// happens on this path, so the connection name from the constructor or
			// ForceDataBaseGroup is used.
			parms.Add("IdConsignmentPodReportTemplate", idConsignmentPodReportTemplate);
				
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}

		public override void SetProperties(System.Collections.IDictionary values) 
		{
			// Keys are applied one by one, so an unknown key throws after the earlier keys have
			// already been set.
			foreach(string key in values.Keys)
			{
				SetProperty(key, values[key]);
			}
		}

		/// <summary>
		/// Known property names take string or null input through the esStrings converters and
		/// other values through the typed setters; names only present as columns go to SetColumn
		/// raw, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value) 
		{
			bool found = false;
			
			if (Meta.Columns.FindByPropertyName(name) != null) 
			{
				found = true;
				
				// Null lands in this branch too, so it reaches the string setters: for example
				// null for IdClient clears it, while null for IdConsignmentPodReportTemplate is
				// ignored. SetProperty("IdClient", "42") becomes IdClient = 42 through
				// Convert.ToInt64.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdConsignmentPodReportTemplate":
							this.str.IdConsignmentPodReportTemplate = (System.String)value;
							break;
						case "IdReportTemplate":
							this.str.IdReportTemplate = (System.String)value;
							break;
						case "ConsignmentPodReportTemplateCreatedIdUser":
							this.str.ConsignmentPodReportTemplateCreatedIdUser = (System.String)value;
							break;
						case "ConsignmentPodReportTemplateCreatedDate":
							this.str.ConsignmentPodReportTemplateCreatedDate = (System.String)value;
							break;
						case "ConsignmentPodReportTemplateName":
							this.str.ConsignmentPodReportTemplateName = (System.String)value;
							break;
						case "IdClient":
							this.str.IdClient = (System.String)value;
							break;
						case "ConsignmentPodReportTemplateStatus":
							this.str.ConsignmentPodReportTemplateStatus = (System.String)value;
							break;
						case "ConsignmentPodReportLogic":
							this.str.ConsignmentPodReportLogic = (System.String)value;
							break;
					}
				}
				else
				{
					// Only an exact runtime type passes the is test: an Int32 for IdClient assigns
					// nothing, yet OnPropertyChanged still fires. The two string columns have no
					// case here, so a non-string value for them is ignored without an exception.
					switch (name) 
					{
						case "IdConsignmentPodReportTemplate": 
							if (value == null || value is System.Int64)
								this.IdConsignmentPodReportTemplate = (System.Int64)value;
							OnPropertyChanged("IdConsignmentPodReportTemplate");
							break;
						case "IdReportTemplate": 
							if (value == null || value is System.Int64)
								this.IdReportTemplate = (System.Int64?)value;
							OnPropertyChanged("IdReportTemplate");
							break;
						case "ConsignmentPodReportTemplateCreatedIdUser": 
							if (value == null || value is System.Int64)
								this.ConsignmentPodReportTemplateCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("ConsignmentPodReportTemplateCreatedIdUser");
							break;
						case "ConsignmentPodReportTemplateCreatedDate": 
							if (value == null || value is System.DateTime)
								this.ConsignmentPodReportTemplateCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ConsignmentPodReportTemplateCreatedDate");
							break;
						case "IdClient": 
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "ConsignmentPodReportTemplateStatus": 
							if (value == null || value is System.Int32)
								this.ConsignmentPodReportTemplateStatus = (System.Int32)value;
							OnPropertyChanged("ConsignmentPodReportTemplateStatus");
							break;
					}
				}
			}
			
			// found stays false only when Meta has no property of that name.
			if (!found)
			{
				if (this.ContainsColumn(name))
				{
					base.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
		}

	
		/// <summary>
		/// Maps to ConsignmentPodReportTemplate.idConsignmentPodReportTemplate
		/// </summary>
		virtual public System.Int64 IdConsignmentPodReportTemplate
		{
			get
			{
				// Value on the nullable result throws InvalidOperationException when the column
				// holds null, such as on an entity that has not been loaded.
				return base.GetSystemInt64("IdConsignmentPodReportTemplate").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdConsignmentPodReportTemplate", value))
					this.OnPropertyChanged("IdConsignmentPodReportTemplate");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentPodReportTemplate.IdReportTemplate
		/// </summary>
		virtual public System.Int64? IdReportTemplate
		{
			get
			{
				return base.GetSystemInt64("IdReportTemplate");
			}
			
			set
			{
				if(base.SetSystemInt64("IdReportTemplate", value))
					this.OnPropertyChanged("IdReportTemplate");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentPodReportTemplate.ConsignmentPodReportTemplateCreatedIdUser
		/// </summary>
		virtual public System.Int64? ConsignmentPodReportTemplateCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("ConsignmentPodReportTemplateCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentPodReportTemplateCreatedIdUser", value))
					this.OnPropertyChanged("ConsignmentPodReportTemplateCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentPodReportTemplate.ConsignmentPodReportTemplateCreatedDate
		/// </summary>
		virtual public System.DateTime ConsignmentPodReportTemplateCreatedDate
		{
			get
			{
			    // Value throws when the column is null; a stored SqlDateTime.MinValue is reported
			    // as DateTime.MinValue.
			    System.DateTime data = base.GetSystemDateTime("ConsignmentPodReportTemplateCreatedDate").Value;
		            
				if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;
                
                return data;
                
				
			}
			
			set
			{
                // Anything earlier than SqlDateTime.MinValue is raised to it, so writing
                // DateTime.MinValue stores SqlDateTime.MinValue and reads back as
                // DateTime.MinValue.
                if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				    
				if(base.SetSystemDateTime("ConsignmentPodReportTemplateCreatedDate", value))
					this.OnPropertyChanged("ConsignmentPodReportTemplateCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentPodReportTemplate.ConsignmentPodReportTemplateName
		/// </summary>
		virtual public System.String ConsignmentPodReportTemplateName
		{
			get
			{
				// A null column reads as String.Empty, so null and empty can't be told apart
				// through this getter.
				if(base.GetSystemString("ConsignmentPodReportTemplateName") == null)	// Use Coalesce
					return String.Empty;
				
				return base.GetSystemString("ConsignmentPodReportTemplateName");
			}
			
			set
			{
				// Values longer than the column's CharacterMaxLength are cut: with a maximum of
				// 50, a 60-character name keeps its first 50. A non-positive maximum or missing
				// metadata leaves the value whole.
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodReportTemplateName");
				if(column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
			
				if(base.SetSystemString("ConsignmentPodReportTemplateName", value))
					this.OnPropertyChanged("ConsignmentPodReportTemplateName");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentPodReportTemplate.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentPodReportTemplate.ConsignmentPodReportTemplateStatus
		/// </summary>
		virtual public System.Int32 ConsignmentPodReportTemplateStatus
		{
			get
			{
				// Value throws when the status column is null.
				return base.GetSystemInt32("ConsignmentPodReportTemplateStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentPodReportTemplateStatus", value))
					this.OnPropertyChanged("ConsignmentPodReportTemplateStatus");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentPodReportTemplate.ConsignmentPodReportLogic
		/// </summary>
		virtual public System.String ConsignmentPodReportLogic
		{
			get
			{
				// Null reads as String.Empty here; use ConsignmentPodReportLogicIsNull or
				// ConsignmentPodReportLogicOrDefaultValue to tell null from empty.
				if(base.GetSystemString("ConsignmentPodReportLogic") == null)	// Use Coalesce
					return String.Empty;
				
				return base.GetSystemString("ConsignmentPodReportLogic");
			}
			
			set
			{
				// Same truncation rule as ConsignmentPodReportTemplateName, using this column's
				// own maximum length.
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodReportLogic");
				if(column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if(value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
			
				if(base.SetSystemString("ConsignmentPodReportLogic", value))
					this.OnPropertyChanged("ConsignmentPodReportLogic");
			}
		}
		
		/// <summary>
		/// Helper method that returns ConsignmentPodReportLogic or a Default Value if null
		/// </summary>
		virtual public System.String ConsignmentPodReportLogicOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw value, so a stored null returns defaultValue while a stored empty
			// string returns "".
			if (base.GetSystemString("ConsignmentPodReportLogic") == null)
			{
				return defaultValue;
			}
			else
			{
				return ConsignmentPodReportLogic;
			}
		}
		
		virtual public bool ConsignmentPodReportLogicIsNull
		{
			// True only for null; an empty string gives false.
			get {return (base.GetSystemString("ConsignmentPodReportLogic") == null); }
		}
		

		#region String Properties
		
		/// <summary>
		/// Creates a single esStrings per entity on first use; because esstrings is not serialized,
		/// a deserialized entity builds a new one on next access.
		/// </summary>
		[BrowsableAttribute( false )]
		public esConsignmentPodReportTemplate.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esConsignmentPodReportTemplate.esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Converts between text and the owning entity's typed properties. Getters give
		/// String.Empty for null. For nullable columns, setters turn null or empty into null. For
		/// the id, created date and status, empty input leaves the value unchanged. Unparsable text
		/// throws from Convert.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esConsignmentPodReportTemplate entity)
			{
				this.entity = entity;
			}
			
			public System.String IdConsignmentPodReportTemplate
			{
				get
				{
					// Reads through the typed property, so a null column throws from its getter
					// instead of giving String.Empty.
					System.Int64? data = entity.IdConsignmentPodReportTemplate;
					return data == null ? String.Empty : (System.String)data.ToString();
				}
				
				set
				{
					// Null or empty input is skipped, so the key keeps its current value.
					if (value != null && value.Length > 0)
						entity.IdConsignmentPodReportTemplate = Convert.ToInt64(value);
				}
			}
				
			public System.String IdReportTemplate
			{
				get
				{
					System.Int64? data = entity.IdReportTemplate;
					return data == null ? String.Empty : (System.String)data.ToString();
				}
				
				set
				{
					// Empty text clears the column to null rather than throwing from
					// Convert.ToInt64.
					if (value == null || value.Length == 0)
						entity.IdReportTemplate = null;
					else
						entity.IdReportTemplate = Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentPodReportTemplateCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ConsignmentPodReportTemplateCreatedIdUser;
					return data == null ? String.Empty : (System.String)data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentPodReportTemplateCreatedIdUser = null;
					else
						entity.ConsignmentPodReportTemplateCreatedIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentPodReportTemplateCreatedDate
			{
				get
				{
					// Reads through the typed getter, so SqlDateTime.MinValue shows as
					// DateTime.MinValue text; DateTime.ToString and Convert.ToDateTime both follow
					// the current culture.
					System.DateTime? data = entity.ConsignmentPodReportTemplateCreatedDate;
					return data == null ? String.Empty : (System.String)data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.ConsignmentPodReportTemplateCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String ConsignmentPodReportTemplateName
			{
				get
				{
					System.String data = entity.ConsignmentPodReportTemplateName;
					return data == null ? String.Empty : (System.String)data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentPodReportTemplateName = null;
					else
						entity.ConsignmentPodReportTemplateName = Convert.ToString(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : (System.String)data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentPodReportTemplateStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentPodReportTemplateStatus;
					return data == null ? String.Empty : (System.String)data.ToString();
				}
				
				set
				{
					// Empty input keeps the current status; text beyond the Int32 range, such as
					// "3000000000", makes Convert.ToInt32 throw OverflowException.
					if (value != null && value.Length > 0)
						entity.ConsignmentPodReportTemplateStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String ConsignmentPodReportLogic
			{
				get
				{
					System.String data = entity.ConsignmentPodReportLogic;
					return data == null ? String.Empty : (System.String)data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ConsignmentPodReportLogic = null;
					else
						entity.ConsignmentPodReportLogic = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// The entity whose properties these strings read and write, set once by the
			/// constructor.
			/// </summary>
			private esConsignmentPodReportTemplate entity;
		}
		#endregion
		
		#region Query Logic
		protected override IMetadata Meta
		{
			// Column metadata used by SetProperty, the string truncation setters and
			// GetColumnLength.
			get{ return ConsignmentPodReportTemplateMetadata.Meta(); }
		}
		
		
		
		public ConsignmentPodReportTemplateQuery Query
		{ 
			get
			{ 
				// Built once and cached; it takes the entity's connection name before InitQuery
				// wires it up.
				if(this.query == null)
				{
					this.query = new ConsignmentPodReportTemplateQuery();
					this.query.es2.Connection.Name = base.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		public bool Load(ConsignmentPodReportTemplateQuery query)
		{
			// Replaces the cached query with the caller's, so Query returns it from now on; the
			// start time is taken before setup so the logged time includes it.
			var startTime = DateTime.UtcNow; this.query = query;
			this.InitQuery(this.query);
			var result = Query.Load();

			var now = DateTime.UtcNow;
			// Always logs a row count of 1, whether or not a row was found.
			ConsignmentPodReportTemplate.LogDatabasePerformance(startTime, now, QueryTypes.Load, 1, Query.es.LastQuery);
			return result;

		}

		protected void InitQuery(ConsignmentPodReportTemplateQuery query)
		{
			// The loaded result is handed to the base OnQueryLoaded; a query that already has a
			// connection keeps it, so the read-write connection chosen in LoadByPrimaryKeyDynamic
			// survives.
			query.OnLoadDelegate = base.OnQueryLoaded;

			if(!query.es2.HasConnection)
				query.es2.Connection  = this.es.Connection;
		}

		public int GetColumnLength(string columnName)
		{
			// Returns the same maximum length the string setters truncate to, or 0 when the
			// property name is unknown.
			var column = Meta.Columns.FindByPropertyName(columnName);
			if(column != null)
				return (int)column.CharacterMaxLength;
			return 0;
		}


		#endregion

		[NonSerialized]
		private esConsignmentPodReportTemplate.esStrings esstrings = null;
		/// <summary>
		/// Query cache shared by Query, Load and InitQuery.
		/// </summary>
		private ConsignmentPodReportTemplateQuery query = null;
	};
}
