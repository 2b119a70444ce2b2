/*
 * Base entity for one row of the ExportConsignmentStatusUpdate table. It picks a read-write
 * connection when constructed and loads a row by primary key, either through a dynamic query or
 * through the stored procedure named in the table metadata. Typed properties read and write the
 * row's columns, and the nested esStrings wrapper parses text into them. SetProperty sends each
 * name and value to the matching setter. A lazily created query shares the entity's connection
 * name, and Load times each query run and logs it.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;


using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{	
	[Serializable]
	abstract public class esExportConsignmentStatusUpdate : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Defaults to 0; ForceDataBaseGroup changes it, and LoadByPrimaryKeyDynamic copies it into
		/// the query it builds.
		/// </summary>
		internal int forceDatabaseGroup;
 
		public esExportConsignmentStatusUpdate()
		{
			// Uses the read-write SQL1 selector from the start, whereas the query types start on a
			// read-only selector.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportConsignmentStatusUpdate", "Constructor");
		}
 
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportConsignmentStatusUpdate", "ForceDataBaseGroup");			
		}
		
		#region LoadByPrimaryKey

		/// <summary>
		/// Passes the raw column value and its name to GlobalMetadata.GetColumnCheck and returns
		/// whatever that gives back.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Picks the load path from the access type of the current connection; either path returns
		/// the result of the underlying Load.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idExportConsignmentStatusUpdates)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportConsignmentStatusUpdates);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportConsignmentStatusUpdates);
		}
		
		/// <summary>
		/// Same dispatch as above, but the caller supplies the access type instead of taking it
		/// from the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idExportConsignmentStatusUpdates)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportConsignmentStatusUpdates);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportConsignmentStatusUpdates);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idExportConsignmentStatusUpdates)
		{
			ExportConsignmentStatusUpdateQuery query = new ExportConsignmentStatusUpdateQuery();
			// Order matters: the group is stored first so that ReadWriteDb passes it on. The
			// resulting connection name is then copied onto the entity, so later work on this
			// entity uses the same database.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb(); this.es.Connection.Name = query.es2.Connection.Name;

			
			// The == on a query item builds a WHERE condition; it does not compare values here.
			query.Where(query.IdExportConsignmentStatusUpdates == idExportConsignmentStatusUpdates);
			
			// Load also keeps this query as the entity's Query.
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idExportConsignmentStatusUpdates)
		{
		    EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
		    // The parameter name has to match the one the stored procedure declares;
		    // es.spLoadByPrimaryKey comes from the table's provider metadata.
		    parms.Add("IdExportConsignmentStatusUpdates", idExportConsignmentStatusUpdates);
		    return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion
		
		#region Properties

		public override void SetProperties(IDictionary values)
		{
			// The string loop variable casts each key, so a non-string key throws
			// InvalidCastException. Entries are applied in the dictionary's enumeration order.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// There are three routes. A mapped property name goes to the switches below, any other
			// column the entity holds goes to SetColumn, and an unknown name throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{		
				// Null and string values both go through esStrings, which parses the text, so null
				// never reaches the typed switch below. For example, "42" for IdExportRule stores
				// 42. Null or empty clears IdExportRule but leaves the non-nullable
				// IdExportConsignmentStatusUpdates unchanged.
				if (value == null || value is string)
				{ 
					switch (name)
					{
						case "IdExportConsignmentStatusUpdates": this.str.IdExportConsignmentStatusUpdates = (string)value; break;															
						case "IdExportRule": this.str.IdExportRule = (string)value; break;															
						case "IdConsignmentStatusChange": this.str.IdConsignmentStatusChange = (string)value; break;															
						case "ExportConsignmentStatusUpdateComplete": this.str.ExportConsignmentStatusUpdateComplete = (string)value; break;															
						case "ExportConsignmentStatusUpdateCreatedDate": this.str.ExportConsignmentStatusUpdateCreatedDate = (string)value; break;															
						case "ExportConsignmentStatusUpdateSuccessDate": this.str.ExportConsignmentStatusUpdateSuccessDate = (string)value; break;															
						case "ExportConsignmentStatusUpdateCancelledReason": this.str.ExportConsignmentStatusUpdateCancelledReason = (string)value; break;															
					}
				}
				else
				{
					// A typed value is assigned only when its runtime type matches exactly, e.g. a
					// boxed long for IdExportRule; a boxed int skips the assignment yet still
					// raises OnPropertyChanged. A non-string value for
					// ExportConsignmentStatusUpdateCancelledReason matches no case and is ignored.
					switch (name)
					{
						
						case "IdExportConsignmentStatusUpdates":
						
							if (value == null || value is System.Int64)
								this.IdExportConsignmentStatusUpdates = (System.Int64)value;
							// Raised every time, even though the setter already raises the event
							// when the value changes.
							OnPropertyChanged("IdExportConsignmentStatusUpdates");
							break;
						
						case "IdExportRule":
						
							if (value == null || value is System.Int64)
								this.IdExportRule = (System.Int64?)value;
							OnPropertyChanged("IdExportRule");
							break;
						
						case "IdConsignmentStatusChange":
						
							if (value == null || value is System.Int64)
								this.IdConsignmentStatusChange = (System.Int64?)value;
							OnPropertyChanged("IdConsignmentStatusChange");
							break;
						
						case "ExportConsignmentStatusUpdateComplete":
						
							if (value == null || value is System.Boolean)
								this.ExportConsignmentStatusUpdateComplete = (System.Boolean)value;
							OnPropertyChanged("ExportConsignmentStatusUpdateComplete");
							break;
						
						case "ExportConsignmentStatusUpdateCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.ExportConsignmentStatusUpdateCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ExportConsignmentStatusUpdateCreatedDate");
							break;
						
						case "ExportConsignmentStatusUpdateSuccessDate":
						
							if (value == null || value is System.DateTime)
								this.ExportConsignmentStatusUpdateSuccessDate = (System.DateTime?)value;
							OnPropertyChanged("ExportConsignmentStatusUpdateSuccessDate");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns the entity holds that have no mapped property; the value is
				// stored as given.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
	
		virtual public System.Int64 IdExportConsignmentStatusUpdates
		{
			get
			{
				// .Value throws InvalidOperationException when the column is null, for instance on
				// an entity whose key has been neither set nor loaded.
				return base.GetSystemInt64(ExportConsignmentStatusUpdateMetadata.ColumnNames.IdExportConsignmentStatusUpdates).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ExportConsignmentStatusUpdateMetadata.ColumnNames.IdExportConsignmentStatusUpdates, value))
					OnPropertyChanged("IdExportConsignmentStatusUpdates");
			}
		}
		
	
		/// <summary>
		/// Nullable column: null passes straight through on both get and set.
		/// </summary>
		virtual public System.Int64? IdExportRule
		{
			get
			{
				return base.GetSystemInt64(ExportConsignmentStatusUpdateMetadata.ColumnNames.IdExportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportConsignmentStatusUpdateMetadata.ColumnNames.IdExportRule, value))
					OnPropertyChanged("IdExportRule");
			}
		}
		
	
		virtual public System.Int64? IdConsignmentStatusChange
		{
			get
			{
				return base.GetSystemInt64(ExportConsignmentStatusUpdateMetadata.ColumnNames.IdConsignmentStatusChange);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportConsignmentStatusUpdateMetadata.ColumnNames.IdConsignmentStatusChange, value))
					OnPropertyChanged("IdConsignmentStatusChange");
			}
		}
		
	
		virtual public System.Boolean ExportConsignmentStatusUpdateComplete
		{
			get
			{
				// As with the key, .Value throws when the column is null.
				return base.GetSystemBoolean(ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateComplete).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateComplete, value))
					OnPropertyChanged("ExportConsignmentStatusUpdateComplete");
			}
		}
		
	
		virtual public System.DateTime ExportConsignmentStatusUpdateCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateCreatedDate);
				// Reads SqlDateTime.MinValue back as DateTime.MinValue, undoing the setter's
				// clamp, so setting DateTime.MinValue and reading it returns DateTime.MinValue; a
				// null column throws in data.Value.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				// Values at or below SqlDateTime.MinValue, the earliest value a SQL datetime
				// column holds, are raised to it before they are stored.
				if (value <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if(base.SetSystemDateTime(ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateCreatedDate, value))
					OnPropertyChanged("ExportConsignmentStatusUpdateCreatedDate");
			}
		}
		
	
		virtual public System.DateTime? ExportConsignmentStatusUpdateSuccessDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateSuccessDate);
				// A null column stays null: comparing a null DateTime? with a value yields false,
				// so data is returned unchanged.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? (System.DateTime?)System.DateTime.MinValue : data;
			}
			
			set
			{
				// Null skips the clamp and is stored as null.
				if (value != null) if (value <= System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if(base.SetSystemDateTime(ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateSuccessDate, value))
					OnPropertyChanged("ExportConsignmentStatusUpdateSuccessDate");
			}
		}
		
		/// <summary>
		/// Maps to ExportConsignmentStatusUpdate.ExportConsignmentStatusUpdateCancelledReason
		/// </summary>
		virtual public System.String ExportConsignmentStatusUpdateCancelledReasonOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue only when the column is null; a stored empty string comes back
			// as empty and is not replaced.
			if(base.GetSystemString(ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateCancelledReason) == null)
				return defaultValue;
			else
				return this.ExportConsignmentStatusUpdateCancelledReason;
		}	
				
		/// <summary>
		/// Gets a value indicating if ExportConsignmentStatusUpdateCancelledReason has been assigned.
		/// Maps to ExportConsignmentStatusUpdate.ExportConsignmentStatusUpdateCancelledReason
		/// </summary>
		virtual public bool ExportConsignmentStatusUpdateCancelledReasonIsNull
		{
			// Tells null apart from empty, which the property getter cannot do because it maps
			// null to String.Empty.
			get { return base.GetSystemString(ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateCancelledReason) == null; }
		}
		
		/// <summary>
		/// Maps to ExportConsignmentStatusUpdate.ExportConsignmentStatusUpdateCancelledReason
		/// </summary>
		virtual public System.String ExportConsignmentStatusUpdateCancelledReason
		{
			get
			{
				if(base.GetSystemString(ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateCancelledReason) == null)
					return String.Empty;
				else
					return (System.String)base.GetSystemString(ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateCancelledReason);
			}
			
			set
			{			
				esColumnMetadata mapInfo = this.Meta.Columns.FindByPropertyName(ExportConsignmentStatusUpdateMetadata.PropertyNames.ExportConsignmentStatusUpdateCancelledReason);
				
				if (value != null && mapInfo != null) 
				{
					// A limit of 0 or less turns truncation off, and so does a missing column
					// entry. With a limit of 100, a 120-character value keeps its first 100
					// characters.
					int truncateLength = (int) mapInfo.CharacterMaxLength;
					if (value.Length > truncateLength && truncateLength > 0) value = value.Substring(0, truncateLength);
				}

				// The event is raised only when SetSystemString returns true.
				if(base.SetSystemString(ExportConsignmentStatusUpdateMetadata.ColumnNames.ExportConsignmentStatusUpdateCancelledReason, value))
					OnPropertyChanged("ExportConsignmentStatusUpdateCancelledReason");
			}
		}
		
		#endregion		

		[BrowsableAttribute( false )]
		public esExportConsignmentStatusUpdate.esStrings str
		{
			get
			{
				// Created on first access and then cached. The field is NonSerialized, so after
				// deserialization it is null and a new wrapper is built on the next access.
				if (esstrings == null)
				{
					esstrings = new esExportConsignmentStatusUpdate.esStrings(this);
				}
				return esstrings;
			}
		}
		
		[NonSerialized]
		private esExportConsignmentStatusUpdate.esStrings esstrings;
		
		/// <summary>
		/// Text view of the entity: getters format the typed values with Convert.ToString, and
		/// setters parse with Convert under the current culture. Empty input clears nullable
		/// columns and is ignored for non-nullable ones.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esExportConsignmentStatusUpdate entity)
			{
				this.entity = entity;
			}
			
			public System.String IdExportConsignmentStatusUpdates 
			{
				get
				{
					// Widened to Int64? but never null here; a null column throws in the entity
					// getter first.
					System.Int64? data = entity.IdExportConsignmentStatusUpdates;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Non-nullable column, so empty input is ignored rather than clearing it;
					// non-numeric text throws FormatException from Convert.ToInt64.
					if (!string.IsNullOrEmpty(value))
						entity.IdExportConsignmentStatusUpdates = Convert.ToInt64(value);
				}
			}
			
			public System.String IdExportRule 
			{
				get
				{
					System.Int64? data = entity.IdExportRule;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{ 
					// Nullable column, so null or empty text clears it to null.
					if (string.IsNullOrEmpty(value))
						entity.IdExportRule = null;
					else
						entity.IdExportRule = Convert.ToInt64(value);
				}
			}
			
			public System.String IdConsignmentStatusChange 
			{
				get
				{
					System.Int64? data = entity.IdConsignmentStatusChange;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{ 
					if (string.IsNullOrEmpty(value))
						entity.IdConsignmentStatusChange = null;
					else
						entity.IdConsignmentStatusChange = Convert.ToInt64(value);
				}
			}
			
			public System.String ExportConsignmentStatusUpdateComplete 
			{
				get
				{
					System.Boolean? data = entity.ExportConsignmentStatusUpdateComplete;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.ExportConsignmentStatusUpdateComplete = Convert.ToBoolean(value);
				}
			}
			
			public System.String ExportConsignmentStatusUpdateCreatedDate 
			{
				get
				{
					// Formatted with the current culture, so the text parses back through
					// Convert.ToDateTime only under the same culture.
					System.DateTime? data = entity.ExportConsignmentStatusUpdateCreatedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (!string.IsNullOrEmpty(value))
						entity.ExportConsignmentStatusUpdateCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ExportConsignmentStatusUpdateSuccessDate 
			{
				get
				{
					System.DateTime? data = entity.ExportConsignmentStatusUpdateSuccessDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{ 
					if (string.IsNullOrEmpty(value))
						entity.ExportConsignmentStatusUpdateSuccessDate = null;
					else
						entity.ExportConsignmentStatusUpdateSuccessDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ExportConsignmentStatusUpdateCancelledReason 
			{
				get
				{
					// The entity getter already maps null to String.Empty, so a null column yields
					// empty here as well.
					System.String data = entity.ExportConsignmentStatusUpdateCancelledReason;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{ 
					// Null or empty text clears the column to null; any other text goes through
					// the entity setter, which cuts it to the column length.
					if (string.IsNullOrEmpty(value))
						entity.ExportConsignmentStatusUpdateCancelledReason = null;
					else
						entity.ExportConsignmentStatusUpdateCancelledReason = Convert.ToString(value);
				}
			}
			private esExportConsignmentStatusUpdate entity;
		}
		
		#region Query Logic
		protected void InitQuery(ExportConsignmentStatusUpdateQuery query)
		{
			// Sends the data the query loads back to this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A query that already has a connection keeps it; only a query without one gets the
			// entity's connection.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}

		[System.Xml.Serialization.XmlIgnore]
		public ExportConsignmentStatusUpdateQuery Query
		{
			get
			{
				if (query == null)
				{
					query = new ExportConsignmentStatusUpdateQuery();
					// The name is copied before InitQuery, so the new query targets the same
					// database as the entity.
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}

				return query;
			}
		}

		public bool Load(ExportConsignmentStatusUpdateQuery query)
		{		
			System.DateTime queryStart = System.DateTime.UtcNow;
 
			// Stored first so that the Query property returns this query instead of building a new
			// one.
			this.query = query;
			this.InitQuery(query);
			bool val = this.Query.Load();
			
			System.DateTime queryStop = System.DateTime.UtcNow;
 
			// Logs a count of 1 whatever the load result, along with the SQL text the query ran.
			ExportConsignmentStatusUpdate.LogDatabasePerformance(queryStart, queryStop, QueryTypes.Load, 1, this.Query.es.LastQuery);
 
			return val;
		}
		#endregion

		#region Linq Load Methods
		
		private ExportConsignmentStatusUpdateQuery query;
		#endregion
		
		public int GetColumnLength(string columnName)
		{
			// Looks the column up by property name and returns its CharacterMaxLength, or 0 when
			// no column matches.
			esColumnMetadata mapInfo = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (mapInfo != null)
				return (int)mapInfo.CharacterMaxLength;
			else
				return 0;
		}

		override protected IMetadata Meta
		{
			// Every instance returns the shared metadata singleton for the status-update table.
			get { return ExportConsignmentStatusUpdateMetadata.Meta(); }
		}		
    }
}
