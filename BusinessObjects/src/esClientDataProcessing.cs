/*
 * Provides the typed base entity for one ClientDataProcessing row. Construction and
 * ForceDataBaseGroup resolve the connection name through SessionData from the forced database
 * group. LoadByPrimaryKey chooses dynamic SQL or a stored procedure; the dynamic path builds a
 * ClientDataProcessingQuery, and Load wires that query to this entity and logs how long the load
 * took. The typed properties read and write columns through the esEntity getters and setters:
 * dates are clamped to the SQL range and strings are cut to the column length. The nested
 * esStrings class, reached through str, converts every column to and from text, and SetProperty
 * uses it for string and null input.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.ComponentModel;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientDataProcessing : esEntity
	{
		/// <summary>
		/// Database group that is passed to SessionData when the connection name is resolved. It is
		/// 0 until ForceDataBaseGroup sets it, so the constructor always resolves with 0.
		/// </summary>
		internal int forceDatabaseGroup;

		public esClientDataProcessing()
		{
			// The last two arguments name the entity and the calling step. The connection choice
			// itself depends on SQL1 and forceDatabaseGroup.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientDataProcessing", "Constructor");
		}

		/// <summary>
		/// Stores the group and resolves the connection name again at once. Call it before Query is
		/// first read, because Query copies the connection name only when it creates the query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{ 
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ClientDataProcessing", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The raw column value goes through GlobalMetadata.GetColumnCheck together with its
			// name before it is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);			
		}

		
		/// <summary>
		/// Loads a single row from the database.
		/// </summary>
		/// <param name="idClientDataProcessing"></param>
		/// <returns>Returns true on success, false if row not found.</returns>
		virtual public bool LoadByPrimaryKey(long idClientDataProcessing)
		{
			// Anything other than DynamicSQL takes the stored-procedure path.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientDataProcessing);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientDataProcessing);

		}

		/// <summary>
		/// Loads a single row from the database.
		/// </summary>
		/// <param name="sqlAccessType">Enum used to determine access</param>
		/// <param name="idClientDataProcessing"></param>
		/// <returns>Returns true on success, false if row not found.</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idClientDataProcessing)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientDataProcessing);
			else
				return LoadByPrimaryKeyStoredProcedure(idClientDataProcessing);

		}

		#region Private Methods

		private bool LoadByPrimaryKeyDynamic(long idClientDataProcessing)
		{
			ClientDataProcessingQuery query = new ClientDataProcessingQuery();
			// The query gets this entity's forced group and then ReadWriteDb, and this entity
			// adopts the connection name the query resolves. Loading and later saving therefore
			// use the same database.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdClientDataProcessing == idClientDataProcessing);
			// Through Load, this query replaces any query the entity held before.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idClientDataProcessing)
		{
		    esParameters parms = new esParameters();
			// The parameter name must match the key parameter of the stored procedure named in the
			// provider metadata.
			parms.Add("IdClientDataProcessing", idClientDataProcessing);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		/// <summary>
		/// Sets each key in turn through SetProperty, so an unknown key throws partway through and
		/// the keys already set stay set.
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

			esColumnMetadata mdSet;
			// Names found in the metadata are handled by the switches below. Other columns of the
			// row go to SetColumn, and anything else throws.
			if ((mdSet = this.Meta.Columns.FindByPropertyName(name)) != null)
			{
				// Null and string values go through the str wrapper, which parses text. On
				// non-nullable columns an empty string is ignored; on nullable ones it sets the
				// column to null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdClientDataProcessing" :
							this.str.IdClientDataProcessing = (string)value;
							break;
						case "IdClient" :
							this.str.IdClient = (string)value;
							break;
						case "ClientDataProcessingStatus" :
							this.str.ClientDataProcessingStatus = (string)value;
							break;
						case "ClientDataProcessingCreatedDate" :
							this.str.ClientDataProcessingCreatedDate = (string)value;
							break;
						case "ClientDataProcessingIdUser" :
							this.str.ClientDataProcessingIdUser = (string)value;
							break;
						case "ClientDataProcessingType" :
							this.str.ClientDataProcessingType = (string)value;
							break;
						case "ClientDataProcessingDto" :
							this.str.ClientDataProcessingDto = (string)value;
							break;
						case "ClientDataProcessingResult" :
							this.str.ClientDataProcessingResult = (string)value;
							break;
						case "ClientDataProcessCompletedDate" :
							this.str.ClientDataProcessCompletedDate = (string)value;
							break;
						default:
							break;
					}
				}
				else
				{
					// A non-string value is assigned only when its runtime type matches the
					// column. Either way OnPropertyChanged is raised for the name, and
					// ClientDataProcessingDto and ClientDataProcessingResult have no case here, so
					// nothing happens for them.
					switch (name)
					{
						case "IdClientDataProcessing" : 
							if(value == null || value is System.Int64)
								this.IdClientDataProcessing = (System.Int64)value;
							OnPropertyChanged("IdClientDataProcessing");
							break; 
						case "IdClient" : 
							if(value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break; 
						case "ClientDataProcessingStatus" : 
							if(value == null || value is System.Int32)
								this.ClientDataProcessingStatus = (System.Int32)value;
							OnPropertyChanged("ClientDataProcessingStatus");
							break; 
						case "ClientDataProcessingCreatedDate" : 
							if(value == null || value is System.DateTime)
								this.ClientDataProcessingCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ClientDataProcessingCreatedDate");
							break; 
						case "ClientDataProcessingIdUser" : 
							if(value == null || value is System.Int64)
								this.ClientDataProcessingIdUser = (System.Int64?)value;
							OnPropertyChanged("ClientDataProcessingIdUser");
							break; 
						case "ClientDataProcessingType" : 
							if(value == null || value is System.Int32)
								this.ClientDataProcessingType = (System.Int32)value;
							OnPropertyChanged("ClientDataProcessingType");
							break; 
						case "ClientDataProcessCompletedDate" : 
							if(value == null || value is System.DateTime)
								this.ClientDataProcessCompletedDate = (System.DateTime?)value;
							OnPropertyChanged("ClientDataProcessCompletedDate");
							break; 
						default:
							break;
					}
				}
			}			
			else if(this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				// Names that are neither mapped properties nor columns of the row are rejected.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
    
    /// <summary>
		/// Maps to ClientDataProcessing.IdClientDataProcessing
		/// </summary>
		virtual public System.Int64 IdClientDataProcessing
		{
			get
			{
				// Nullable.Value throws InvalidOperationException when the column is null, for
				// example on a new row whose key is not yet set.
				return base.GetSystemInt64(ClientDataProcessingMetadata.ColumnNames.IdClientDataProcessing).Value;
			}
			
			set
			{
				// The setter returns true only when the stored value changes, so change
				// notifications fire only on real edits.
				if(base.SetSystemInt64(ClientDataProcessingMetadata.ColumnNames.IdClientDataProcessing, value))
					this.OnPropertyChanged("IdClientDataProcessing");
			}
		}
		
		/// <summary>
		/// Maps to ClientDataProcessing.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(ClientDataProcessingMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientDataProcessingMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}

		/// <summary>
		/// Maps to ClientDataProcessing.ClientDataProcessingStatus
		/// </summary>
		virtual public System.Int32 ClientDataProcessingStatus
		{
			get
			{
				return base.GetSystemInt32(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingStatus, value))
					this.OnPropertyChanged("ClientDataProcessingStatus");
			}
		}
		
		/// <summary>
		/// Maps to ClientDataProcessing.ClientDataProcessingCreatedDate
		/// </summary>
		virtual public System.DateTime ClientDataProcessingCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingCreatedDate).Value;
				return (data == (System.Data.SqlTypes.SqlDateTime.MinValue).Value) ? DateTime.MinValue : data;
			}
			set
			{
				// Dates earlier than SQL Server's datetime range are clamped to its lowest value
				// before they are stored.
				if ( value < (System.Data.SqlTypes.SqlDateTime.MinValue).Value)
					value = (System.Data.SqlTypes.SqlDateTime.MinValue).Value;
			
				if(base.SetSystemDateTime(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingCreatedDate, value))
					this.OnPropertyChanged("ClientDataProcessingCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to ClientDataProcessing.ClientDataProcessingIdUser
		/// </summary>
		virtual public System.Int64? ClientDataProcessingIdUser
		{
			get
			{
				return base.GetSystemInt64(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingIdUser, value))
					this.OnPropertyChanged("ClientDataProcessingIdUser");
			}
		}

		/// <summary>
		/// Maps to ClientDataProcessing.ClientDataProcessingType
		/// </summary>
		virtual public System.Int32 ClientDataProcessingType
		{
			get
			{
				return base.GetSystemInt32(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingType, value))
					this.OnPropertyChanged("ClientDataProcessingType");
			}
		}
		
		/// <summary>
		/// Maps to ClientDataProcessing.ClientDataProcessingDto
		/// </summary>
		virtual public System.String ClientDataProcessingDto
		{
			get
			{
				// A null column reads as an empty string. Use the column-level getter when you
				// need to tell null apart from empty.
				return base.GetSystemString(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingDto) == null ? String.Empty : base.GetSystemString(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingDto);
			}
			
			set
			{
				esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(ClientDataProcessingMetadata.PropertyNames.ClientDataProcessingDto);
				if (colMetadata != null)
				{
					// Truncation applies only to a positive length: with a length of 10, a
					// 15-character value keeps its first 10 characters, while a length of 0 or
					// below leaves the value whole.
					int columnDbLength = (int) colMetadata.CharacterMaxLength;
					if (value != null && value.Length > columnDbLength && columnDbLength > 0)
						value = value.Substring(0, columnDbLength);
				}
				
				if(base.SetSystemString(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingDto, value))
					this.OnPropertyChanged("ClientDataProcessingDto");
			}
		}

		/// <summary>
		/// Returns ClientDataProcessing.ClientDataProcessingResult, or the given default when the column is null.
		/// </summary>
		virtual public System.String ClientDataProcessingResultOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw column, because the ClientDataProcessingResult getter turns null into
			// an empty string.
			if (base.GetSystemString(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingResult) == null)
				return defaultValue;
			return this.ClientDataProcessingResult;
		}

		/// <summary>
		/// True when ClientDataProcessing.ClientDataProcessingResult is null.
		/// </summary>
		virtual public bool ClientDataProcessingResultIsNull
		{
			get
			{
				return base.GetSystemString(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingResult) == null;
			}
		}

		/// <summary>
		/// Maps to ClientDataProcessing.ClientDataProcessingResult
		/// </summary>
		virtual public System.String ClientDataProcessingResult
		{
			get
			{
				return base.GetSystemString(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingResult) == null ? String.Empty : base.GetSystemString(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingResult);
			}
			
			set
			{
				esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(ClientDataProcessingMetadata.PropertyNames.ClientDataProcessingResult);
				if (colMetadata != null)
				{
					int columnDbLength = (int) colMetadata.CharacterMaxLength;
					if (value != null && value.Length > columnDbLength && columnDbLength > 0)
						value = value.Substring(0, columnDbLength);
				}
				
				if(base.SetSystemString(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessingResult, value))
					this.OnPropertyChanged("ClientDataProcessingResult");
			}
		}

		/// <summary>
		/// Maps to ClientDataProcessing.ClientDataProcessCompletedDate
		/// </summary>
		virtual public System.DateTime? ClientDataProcessCompletedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessCompletedDate);
				// Null passes through unchanged. Only a stored SqlDateTime.MinValue is turned back
				// into DateTime.MinValue.
				return (data != null && data == (System.Data.SqlTypes.SqlDateTime.MinValue).Value) ? DateTime.MinValue : data;
			}
			set
			{
				// Null skips the clamp, so the column can be cleared.
				if ( value != null && value < (System.Data.SqlTypes.SqlDateTime.MinValue).Value)
					value = (System.Data.SqlTypes.SqlDateTime.MinValue).Value;
			
				if(base.SetSystemDateTime(ClientDataProcessingMetadata.ColumnNames.ClientDataProcessCompletedDate, value))
					this.OnPropertyChanged("ClientDataProcessCompletedDate");
			}
		}

		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The backing field is NonSerialized, so after
				// deserialization the wrapper is created again here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion
		protected override IMetadata Meta
		{
			// Every instance shares the singleton metadata held by ClientDataProcessingMetadata.
			get { return ClientDataProcessingMetadata.Meta(); }
		}
		
		
		/// <summary>
		/// Query Factory for ClientDataProcessing.
		/// </summary>
		public ClientDataProcessingQuery Query
		{
			get
			{
				// The connection name is copied only when the query is created. Later connection
				// changes on the entity do not reach an existing query unless Load replaces it.
				if (query == null)
				{
					query = new ClientDataProcessingQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				return query;
			}
		}
		
		
		/// <summary>
		/// 	Used internally by EntitySpaces.
		/// </summary>
		/// <param name="query"></param>
		/// <returns>True if the entity is successfully loaded from the database.</returns>
		public bool Load(ClientDataProcessingQuery query)
		{
			// The elapsed time from this point to the end of the load is logged with a row count
			// of 1 and the last SQL text.
			DateTime queryStart = DateTime.UtcNow;
			
			this.query = query;
			InitQuery(this.query);
			// Query now returns the query just stored, so the load runs on the caller's query.
			bool success = this.Query.Load();
			
			DateTime queryEnd = DateTime.UtcNow;
			ClientDataProcessing.LogDatabasePerformance(queryStart, queryEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;
		}
		
		
		#region Utilty methods

		protected void InitQuery(ClientDataProcessingQuery query)
		{
			// Rows the query loads are handed to OnQueryLoaded, which ties the query's results to
			// this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection the query already has is kept, so a query set up by ForceDataBaseGroup
			// and ReadWriteDb keeps its database.
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;		
		}
		
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata md = this.Meta.Columns.FindByPropertyName(columnName);
			// Returns 0 for an unknown property name. The lookup is by property name, despite the
			// parameter name.
			return md == null? 0 : (int) md.CharacterMaxLength;
		}
		#endregion
		
		private ClientDataProcessingQuery query;
        [NonSerialized]
        private esStrings esstrings;
		
		#region Strings Class (Subclass)

		/// <summary>
		/// Within this class is a property for each column in the
		/// ClientDataProcessing table. It is used to automatically handle
		/// the formatting problems associated with setting foreign DB data type
		/// into an strongly typed DataTable. This class should never be
		/// accessed directly.
		/// </summary>
        [Serializable]
		public sealed class esStrings
		{
			#region Private Methods

			/// <summary>
			/// The entity whose typed properties every conversion reads and writes.
			/// </summary>
			private esClientDataProcessing entity;

			public esStrings(esClientDataProcessing entity)
			{
				this.entity = entity;
			}

			#endregion

			#region Public Properties

			
			
			public string IdClientDataProcessing
			{
				get
				{ 
					System.Int64? data = entity.IdClientDataProcessing;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the non-nullable key unchanged. Text that is not a
					// number makes Convert.ToInt64 throw FormatException.
					if(value != null && value.Length > 0)
						entity.IdClientDataProcessing = Convert.ToInt64(value); 
				}
			}
			
			public string IdClient
			{
				get
				{ 
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Nullable columns treat null or empty text as a request to store null.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public string ClientDataProcessingStatus
			{
				get
				{ 
					System.Int32? data = entity.ClientDataProcessingStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.ClientDataProcessingStatus = Convert.ToInt32(value); 
				}
			}
			
			public string ClientDataProcessingCreatedDate
			{
				get
				{ 
					System.DateTime? data = entity.ClientDataProcessingCreatedDate;
					// Convert.ToString formats the date with the current culture, and the setter
					// parses with the current culture as well.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Parsed dates still pass through the entity setter, so values before
					// SqlDateTime.MinValue are clamped.
					if(value != null && value.Length > 0)
						entity.ClientDataProcessingCreatedDate = Convert.ToDateTime(value); 
				}
			}
			
			public string ClientDataProcessingIdUser
			{
				get
				{ 
					System.Int64? data = entity.ClientDataProcessingIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ClientDataProcessingIdUser = null;
					else
						entity.ClientDataProcessingIdUser = Convert.ToInt64(value);
				}
			}
			
			public string ClientDataProcessingType
			{
				get
				{ 
					System.Int32? data = entity.ClientDataProcessingType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.ClientDataProcessingType = Convert.ToInt32(value); 
				}
			}
			
			public string ClientDataProcessingDto
			{
				get
				{ 
					System.String data = entity.ClientDataProcessingDto;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, and the entity setter then truncates longer
					// text to the column length.
					if(value == null || value.Length == 0)
						entity.ClientDataProcessingDto = null;
					else
						entity.ClientDataProcessingDto = Convert.ToString(value); 
				}
			}
			
			public string ClientDataProcessingResult
			{
				get
				{ 
					System.String data = entity.ClientDataProcessingResult;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ClientDataProcessingResult = null;
					else
						entity.ClientDataProcessingResult = Convert.ToString(value); 
				}
			}
			
			public string ClientDataProcessCompletedDate
			{
				get
				{ 
					System.DateTime? data = entity.ClientDataProcessCompletedDate;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Clearing the text clears the completed date. Any other text must parse as a
					// date.
					if(value == null || value.Length == 0)
						entity.ClientDataProcessCompletedDate = null;
					else
						entity.ClientDataProcessCompletedDate = Convert.ToDateTime(value);
				}
			}			
			
			#endregion
		
		}

		#endregion

	}
}
