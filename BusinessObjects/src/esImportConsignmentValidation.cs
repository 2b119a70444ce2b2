/*
 * Maps one row of the ImportConsignmentValidation table onto typed properties, on top of the
 * EntitySpaces entity base. The connection name comes from SessionData, using the database group
 * held in forceDatabaseGroup. LoadByPrimaryKey picks either a dynamic query or a stored procedure.
 * The dynamic path builds a query on the same group, copies that query's connection name onto the
 * entity, and loads through Load, which also logs timing. SetProperty routes values by name,
 * either straight to the typed properties or to the nested esStrings view, which parses text. The
 * typed setters raise change notifications, and the two text setters also truncate values to the
 * column's length.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Data.SqlClient;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ImportConsignmentValidation' table
	/// </summary>

	[Serializable]
	public abstract class esImportConsignmentValidation : EntitySpaces.Core.esEntity
	{
		public esImportConsignmentValidation()
		{
			// forceDatabaseGroup still holds its default of 0 here, so the connection name is
			// resolved for group 0 until ForceDataBaseGroup is called.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "ImportConsignmentValidation", "Constructor");
		}

		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// The group is stored before the name is resolved, so a later dynamic primary-key load
			// passes this same group to its query.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, forceDatabaseGroup, "ImportConsignmentValidation", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The raw base value and the column name both go through
			// GlobalMetadata.GetColumnCheck, and its result is returned instead of the raw value.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idImportValidation)
		{
			// The path follows the access type set on the current connection.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idImportValidation);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idImportValidation);
		}

        /// <summary>
        /// This overload lets the caller choose the path whatever the connection is set to.
        /// </summary>
        public  virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idImportValidation)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idImportValidation);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idImportValidation);
        }

		#endregion
		


		#region LoadByPrimaryKeyDynamic

        /// <summary>
		/// Loads an entity by primary key
		/// </summary>
        /// <returns>bool</returns>
		private bool LoadByPrimaryKeyDynamic(long idImportValidation)
		{
			ImportConsignmentValidationQuery query = new ImportConsignmentValidationQuery();
			// The query gets the entity's group and is switched to the read-write database before
			// its connection name is copied, so the entity and the query point at the same
			// connection.
			query.ForceDataBaseGroup (forceDatabaseGroup);
			query.ReadWriteDb ();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdImportValidation == idImportValidation);
			return this.Load(query);
		}
		
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		
        /// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <returns>bool</returns>
		private bool LoadByPrimaryKeyStoredProcedure(long idImportValidation)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The parameter name must match the one expected by the procedure named in
			// es.spLoadByPrimaryKey.
			parms.Add("IdImportValidation", idImportValidation);

			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time, so if a later key is not found and throws, the
			// earlier keys stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// A name not in the metadata can still be set if the loaded row holds a column of that
			// name; otherwise an exception is thrown.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
					return;
				}
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}

			// Null and string values go through the esStrings setters, which parse the text; for
			// example, "42" for IdClient becomes 42. The typed branch below has no cases for
			// ImportValidationBroken or ImportValidationSystemNotes.
			if (value == null || value is string)
			{
				switch (name)
				{
					case "IdImportValidation": this.str.IdImportValidation = (string)value; break;							
					case "IdConsignment": this.str.IdConsignment = (string)value; break;							
					case "ImportValidationBroken": this.str.ImportValidationBroken = (string)value; break;							
					case "ImportValidationSystemNotes": this.str.ImportValidationSystemNotes = (string)value; break;							
					case "ImportValidationStatus": this.str.ImportValidationStatus = (string)value; break;							
					case "IdClient": this.str.IdClient = (string)value; break;							
					case "IdImportFile": this.str.IdImportFile = (string)value; break;							
					case "IdFk": this.str.IdFk = (string)value; break;							
					case "ImportRuleType": this.str.ImportRuleType = (string)value; break;							
				}
			}
			else
			{
				switch (name)
				{
					case "IdImportValidation":
						// The type check guards the cast. A boxed int such as 5 is not a long, so
						// it is not assigned, but OnPropertyChanged is still raised.
						if (value == null || value is long)
							this.IdImportValidation = (long)value;
						this.OnPropertyChanged("IdImportValidation");
						break;
					case "IdConsignment":
						if (value == null || value is long)
							this.IdConsignment = (System.Int64?)value;
						this.OnPropertyChanged("IdConsignment");
						break;
					case "ImportValidationStatus":
						if (value == null || value is int)
							this.ImportValidationStatus = (int)value;
						this.OnPropertyChanged("ImportValidationStatus");
						break;
					case "IdClient":
						if (value == null || value is long)
							this.IdClient = (System.Int64?)value;
						this.OnPropertyChanged("IdClient");
						break;
					case "IdImportFile":
						if (value == null || value is long)
							this.IdImportFile = (System.Int64?)value;
						this.OnPropertyChanged("IdImportFile");
						break;
					case "IdFk":
						if (value == null || value is long)
							this.IdFk = (System.Int64?)value;
						this.OnPropertyChanged("IdFk");
						break;
					case "ImportRuleType":
						if (value == null || value is int)
							this.ImportRuleType = (System.Int32?)value;
						this.OnPropertyChanged("ImportRuleType");
						break;
				}
			}
		}
		
		#region Properties
	
		public virtual long IdImportValidation
		{
			get
			{
				// .Value requires the column to hold a value; when it is null, an
				// InvalidOperationException is thrown.
				return base.GetSystemInt64("IdImportValidation").Value;
			}
			
			set
			{
				// The change event is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64("IdImportValidation", value))
					this.OnPropertyChanged("IdImportValidation");
			}
		}
		
		public virtual System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64("IdConsignment");
			}
			
			set
			{
				if(base.SetSystemInt64("IdConsignment", value))
				{
					// The cached related Consignment is dropped so that it matches the new key,
					// and both property names are announced.
					this._UpToConsignmentByIdConsignment = null;
					this.OnPropertyChanged("UpToConsignmentByIdConsignment");
					this.OnPropertyChanged("IdConsignment");
				}
			}
		}
		
		public virtual string ImportValidationBroken
		{
			get
			{
				// A null column is read as an empty string.
				return base.GetSystemString("ImportValidationBroken") ?? string.Empty;
			}
			
			set
			{
				if (value != null) {
					EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName ("ImportValidationBroken");

					if (colMetadata != null) {
						// For example, with a maximum length of 50, a 60-character value keeps its
						// first 50 characters; a length of 0 or less leaves the value unchanged.
						int resultLength = (int)colMetadata.CharacterMaxLength;
						if ((value.Length > resultLength) && (resultLength > 0))
							value = value.Substring (0, resultLength);
					}
				}
		    	if(base.SetSystemString("ImportValidationBroken", value))
					this.OnPropertyChanged("ImportValidationBroken");
			}
		}
		
		public virtual string ImportValidationSystemNotes
		{
			get
			{
				return base.GetSystemString("ImportValidationSystemNotes") ?? string.Empty;
			}
			
			set
			{
				if (value != null) {
					EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName ("ImportValidationSystemNotes");

					if (colMetadata != null) {
						int resultLength = (int)colMetadata.CharacterMaxLength;
						if ((value.Length > resultLength) && (resultLength > 0))
							value = value.Substring (0, resultLength);
					}
				}
		    	if(base.SetSystemString("ImportValidationSystemNotes", value))
					this.OnPropertyChanged("ImportValidationSystemNotes");
			}
		}
		
		public virtual int ImportValidationStatus
		{
			get
			{
				// As with IdImportValidation, a null column makes .Value throw.
				return base.GetSystemInt32("ImportValidationStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ImportValidationStatus", value))
					this.OnPropertyChanged("ImportValidationStatus");
			}
		}
		
		public virtual System.Int64? IdClient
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
		
		public virtual System.Int64? IdImportFile
		{
			get
			{
				return base.GetSystemInt64("IdImportFile");
			}
			
			set
			{
				if(base.SetSystemInt64("IdImportFile", value))
					this.OnPropertyChanged("IdImportFile");
			}
		}
		
		public virtual System.Int64? IdFk
		{
			get
			{
				return base.GetSystemInt64("IdFk");
			}
			
			set
			{
				if(base.SetSystemInt64("IdFk", value))
					this.OnPropertyChanged("IdFk");
			}
		}
		
		public virtual System.Int32? ImportRuleType
		{
			get
			{
				return base.GetSystemInt32("ImportRuleType");
			}
			
			set
			{
				if(base.SetSystemInt32("ImportRuleType", value))
					this.OnPropertyChanged("ImportRuleType");
			}
		}

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The wrapper is created lazily; the field is not serialized, so after
				// deserialization it is rebuilt here on first use.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}
		#endregion	
		
		#region String Properties
		
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Reads and writes go through the entity's typed properties, so truncation and change
			/// events still apply.
			/// </summary>
			public esStrings(esImportConsignmentValidation entity)
			{
				this.entity = entity;
			}
			

			public System.String IdImportValidation
			{
				get
				{
					System.Int64? data = entity.IdImportValidation;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is ignored because this property cannot be null; text that is not
					// a number makes Convert.ToInt64 throw a FormatException.
					if (!string.IsNullOrEmpty(value))
						entity.IdImportValidation = Convert.ToInt64(value);
				}
			}
				
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
		    		// Null or empty text clears the nullable column.
		    		if (!string.IsNullOrEmpty(value))
						entity.IdConsignment = Convert.ToInt64(value);
					else
						entity.IdConsignment = null;
				}
			}
				
			public System.String ImportValidationBroken
			{
				get
				{
					System.String data = entity.ImportValidationBroken;
					return data == null ? String.Empty : data;
				}
				
				set
				{
					// Null or empty text stores null, which the entity getter returns as an empty
					// string.
					if (!string.IsNullOrEmpty(value))
						entity.ImportValidationBroken = Convert.ToString(value);
					else
						entity.ImportValidationBroken = null;
				}
			}
				
			public System.String ImportValidationSystemNotes
			{
				get
				{
					System.String data = entity.ImportValidationSystemNotes;
					return data == null ? String.Empty : data;
				}
				
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.ImportValidationSystemNotes = Convert.ToString(value);
					else
						entity.ImportValidationSystemNotes = null;
				}
			}
				
			public System.String ImportValidationStatus
			{
				get
				{
					System.Int32? data = entity.ImportValidationStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
		    		// Empty text is ignored because the status cannot be null.
		    		if (!string.IsNullOrEmpty(value))
						entity.ImportValidationStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
		    		if (!string.IsNullOrEmpty(value))
						entity.IdClient = Convert.ToInt64(value);
					else
						entity.IdClient = null;
				}
			}
				
			public System.String IdImportFile
			{
				get
				{
					System.Int64? data = entity.IdImportFile;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
		    		if (!string.IsNullOrEmpty(value))
						entity.IdImportFile = Convert.ToInt64(value);
					else
						entity.IdImportFile = null;
				}
			}
				
			public System.String IdFk
			{
				get
				{
					System.Int64? data = entity.IdFk;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
		    		if (!string.IsNullOrEmpty(value))
						entity.IdFk = Convert.ToInt64(value);
					else
						entity.IdFk = null;
				}
			}
				
			public System.String ImportRuleType
			{
				get
				{
					System.Int32? data = entity.ImportRuleType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
		    		if (!string.IsNullOrEmpty(value))
						entity.ImportRuleType = Convert.ToInt32(value);
					else
						entity.ImportRuleType = null;
				}
			}
			/// <summary>
			/// This back reference is where every wrapper property reads and writes.
			/// </summary>
			private esImportConsignmentValidation entity;
		}
		#endregion
		
		#region Query Logic
		
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			// SetProperty, the text truncation and GetColumnLength all look up columns in this
			// metadata.
			get { return ImportConsignmentValidationMetadata.Meta(); }
		}
        
		public ImportConsignmentValidationQuery Query
		{
			get
			{
				// The query is created once, given the entity's connection name, and wired to this
				// entity.
				if (query == null)
				{
					query = new ImportConsignmentValidationQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return query;
			}
		}

		public bool Load(ImportConsignmentValidationQuery query)
		{
			DateTime startWhen = DateTime.UtcNow;
			// Whatever query was cached is replaced by the caller's query, so this.Query below
			// refers to the same object.
			this.query = query;
			this.InitQuery(this.query);
			bool results = this.Query.Load();
			DateTime endWhen = DateTime.UtcNow;
			// The elapsed UTC time is logged with a row count of 1 and the text of the last query.
			ImportConsignmentValidation.LogDatabasePerformance (startWhen, endWhen, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return results;
		}
		
		protected void InitQuery(ImportConsignmentValidationQuery query)
		{
			// Loaded results are delivered back into this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// This uses this.Query rather than the parameter. The cached field is already assigned
			// when this runs from Load or from the Query getter, so the getter does not recurse,
			// and the two refer to the same query.
			if (!this.Query.es2.HasConnection)
				this.Query.es2.Connection = this.es.Connection;


		}
		#endregion
        
		/// <summary>
		/// Given a valid column, returns the column's max allowable string length
		/// or 0 if the column is not a string or unlimited length.
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns>int</returns>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata theColumn = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (theColumn != null)
			{
 				// Returns 0 when the name is not a known property.
 				return (int)theColumn.CharacterMaxLength;
			}
			
 			return 0;                                            
		}
		

		
		#region Protected Members

		// Protected & Private Members
		internal int forceDatabaseGroup;
				
		/// <summary>
		/// This related Consignment is cached, and the IdConsignment setter clears it whenever the
		/// key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal BusinessObjects.Consignment _UpToConsignmentByIdConsignment;
		
		/// <summary>
		/// Load replaces this query, and the Query getter creates one lazily.
		/// </summary>
		private ImportConsignmentValidationQuery	query;
				        
		[NonSerialized]
		private esImportConsignmentValidation.esStrings	esstrings;
        
		#endregion	
	}
}
