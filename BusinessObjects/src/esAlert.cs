/*
 * An abstract EntitySpaces entity holds one Alert row in the base entity's buffer and exposes each
 * column as a typed property. Date properties are clamped to the SQL Server datetime range when
 * written and mapped back to DateTime.MinValue when read. The nested esStrings class reads and
 * writes the same columns as text, and SetProperty sends values to the typed or the text path. A
 * load by primary key runs either a dynamic AlertQuery or a stored procedure. Dynamic loads go
 * through Load(AlertQuery), which times the query and logs it. The connection name comes from
 * SessionData, so ForceDataBaseGroup must be called before a load for that load to use the chosen
 * group.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using BusinessObjects;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Collections;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base for the Alert entity: typed column properties, primary-key loading, a cached AlertQuery
	/// and a text view of the buffer through esStrings.
	/// </summary>
	[Serializable]
	abstract public class esAlert : esEntity
	{
		
	/// <summary>
	/// Used internally by the entity's DataProvider.
	/// </summary>
	internal int forceDatabaseGroup;

		/// <summary>
		/// Cached query shared by the Query getter and Load; Load replaces it with the query passed
		/// in, and the Query getter creates one only while it is null.
		/// </summary>
		private AlertQuery query;

		/// <summary>
		/// Constructor.
		/// </summary>
		public esAlert()
		{
	// No constructor has set forceDatabaseGroup at this point, so it still holds its default of
	// zero and the connection name is picked for group zero.
	this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Alert", "Constructor");
		}
	
/// <summary>
/// Used internally by the entity's DataProvider.
/// </summary>
public void ForceDataBaseGroup(int databaseGroupEnumVal)
{ 
// The field is stored before the lookup below so that GetSqlConnName sees the new group;
// LoadByPrimaryKeyDynamic also passes this field to each query it builds.
forceDatabaseGroup = databaseGroupEnumVal;
	this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "Alert", "ForceDataBaseGroup");
}
		public object GetColumn(string columnName)
		{
			// The base column value and its name are passed through GlobalMetadata.GetColumnCheck,
			// and whatever that returns is handed back unchanged.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads an <see cref="esAlert"/> object.
		/// </summary>
		/// <param name="idAlert">PK value/param.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idAlert)
		{
			// Only DynamicSQL takes the query path; every other access type on the connection runs
			// the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idAlert);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idAlert);
		}

		/// <summary>
		/// The caller chooses the access type here, and the connection's own SqlAccessType setting
		/// is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idAlert)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idAlert);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idAlert);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idAlert)
		{
			AlertQuery query = new AlertQuery();
			// The query gets this entity's database group before ReadWriteDb is called. The
			// entity's connection name is then copied from the query, so both use the same
			// connection.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			
			((esDynamicQuerySerializable)query).Where(query.IdAlert == idAlert);
			
			// Goes through Load(AlertQuery), so this query becomes the cached Query and its run is
			// timed and logged.
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idAlert)
		{
			// The parameter name "IdAlert" must match the stored procedure's parameter; this path
			// skips Load(AlertQuery), so nothing is timed or logged.
			esParameters parms = new esParameters();
			parms.Add("IdAlert", idAlert);
			
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		override public void SetProperties(IDictionary values)
		{
			// Each entry is applied in the dictionary's enumeration order. An unknown name throws
			// partway through and leaves the earlier entries applied.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		/// <summary>
		/// Assigns an <see cref="esEntity"/>'s value by it's property name.
		/// </summary>
		/// <param name="name">A valid property name.</param>
		/// <param name="value">The value to assign.</param>
		public override void SetProperty(string name, object value)
		{
			// Three paths: a known property with a null or string value goes through esStrings, a
			// known property with a typed value goes to the typed setter, and any other name must
			// be an extra column in the buffer or the call throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null takes the text path. For example, SetProperty("IdClient", null) clears
				// IdClient, SetProperty("IdAlert", null) changes nothing because that text setter
				// ignores empty input, and SetProperty("AlertType", "5") parses to 5.
				if (value == null || value is System.String)
				{
					switch (name)
					{
				
						case "IdAlert": this.str.IdAlert = (string)value; break;
						case "AlertType": this.str.AlertType = (string)value; break;
						case "AlertCreatedDateTime": this.str.AlertCreatedDateTime = (string)value; break;
						case "AlertStatus": this.str.AlertStatus = (string)value; break;
						case "AlertNote": this.str.AlertNote = (string)value; break;
						case "AlertTableId": this.str.AlertTableId = (string)value; break;
						case "AlertHideUntil": this.str.AlertHideUntil = (string)value; break;
						case "AlertActionedByIdUser": this.str.AlertActionedByIdUser = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "IdUser": this.str.IdUser = (string)value; break;
						case "AlertClearedByIdUser": this.str.AlertClearedByIdUser = (string)value; break;
						case "AlertClearedDateTime": this.str.AlertClearedDateTime = (string)value; break;
					
						default:
							break;
					}
				}
				else
				{
					// Here the value is neither null nor a string, so each type test decides
					// alone. A value of another type, such as an Int32 given for IdAlert, is not
					// converted and is not assigned. AlertNote has no case here, so a non-string
					// value for it is dropped.
					switch (name)
					{
				
						case "IdAlert":
							if (value == null || value is System.Int64)
								this.IdAlert = (System.Int64)value;
							OnPropertyChanged("IdAlert");
							break; 
						case "AlertType":
							if (value == null || value is System.Int32)
								this.AlertType = (System.Int32)value;
							OnPropertyChanged("AlertType");
							break; 
						case "AlertCreatedDateTime":
							if (value == null || value is System.DateTime)
								this.AlertCreatedDateTime = (System.DateTime)value;
							OnPropertyChanged("AlertCreatedDateTime");
							break; 
						case "AlertStatus":
							if (value == null || value is System.Int32)
								this.AlertStatus = (System.Int32)value;
							OnPropertyChanged("AlertStatus");
							break; 
						case "AlertTableId":
							if (value == null || value is System.Int64)
								this.AlertTableId = (System.Int64?)value;
							OnPropertyChanged("AlertTableId");
							break; 
						case "AlertHideUntil":
							if (value == null || value is System.DateTime)
								this.AlertHideUntil = (System.DateTime?)value;
							OnPropertyChanged("AlertHideUntil");
							break; 
						case "AlertActionedByIdUser":
							if (value == null || value is System.Int64)
								this.AlertActionedByIdUser = (System.Int64?)value;
							OnPropertyChanged("AlertActionedByIdUser");
							break; 
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break; 
						case "IdUser":
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							OnPropertyChanged("IdUser");
							break; 
						case "AlertClearedByIdUser":
							if (value == null || value is System.Int64)
								this.AlertClearedByIdUser = (System.Int64?)value;
							OnPropertyChanged("AlertClearedByIdUser");
							break; 
						case "AlertClearedDateTime":
							if (value == null || value is System.DateTime)
								this.AlertClearedDateTime = (System.DateTime?)value;
							OnPropertyChanged("AlertClearedDateTime");
							break; 
					
						default:
							break;
					}
				}
			}
			else
			{
				// Covers columns that are in the buffer but not in the metadata, which are set by
				// name without type checks.
				if (this.ContainsColumn(name))
					base.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Esential property. The value of IdAlert.
		/// </summary>
		virtual public System.Int64 IdAlert
		{
			get
			{
				// The column is read as Int64? and .Value is taken, so a null column makes this
				// getter throw InvalidOperationException. AlertType, AlertStatus and
				// AlertCreatedDateTime do the same.
				return base.GetSystemInt64(AlertMetadata.ColumnNames.IdAlert).Value;
			}
			
			set
			{
				// The change event is raised only when the base setter returns true; when it
				// returns false, no event is sent.
				if(base.SetSystemInt64(AlertMetadata.ColumnNames.IdAlert, value))
					OnPropertyChanged("IdAlert");
			}
		}
		/// <summary>
		/// Maps to Alert.AlertType
		/// </summary>
		virtual public System.Int32 AlertType
		{
			get
			{
				return base.GetSystemInt32(AlertMetadata.ColumnNames.AlertType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(AlertMetadata.ColumnNames.AlertType, value))
					OnPropertyChanged("AlertType");
			}
		}
		/// <summary>
		/// Maps to Alert.AlertCreatedDateTime
		/// </summary>
		virtual public System.DateTime AlertCreatedDateTime
		{
			get
			{
				System.DateTime dataValue = base.GetSystemDateTime(AlertMetadata.ColumnNames.AlertCreatedDateTime).Value;
				// SQL Server's lowest datetime is reported as DateTime.MinValue, so callers see
				// the .NET minimum and not the SQL one.
				if(dataValue == SqlDateTime.MinValue.Value)
				   dataValue = System.DateTime.MinValue;
				return dataValue;
			}
			
			set
			{
				System.DateTime rangeVal = value;
				// Values below SqlDateTime.MinValue cannot be stored in a SQL datetime, so they
				// are raised to it. Writing DateTime.MinValue stores SqlDateTime.MinValue, and the
				// getter turns that back into DateTime.MinValue, so the value survives a round
				// trip.
				if (rangeVal < SqlDateTime.MinValue.Value)
				{
				   rangeVal = SqlDateTime.MinValue.Value;
				   value = rangeVal;
				}
				if(base.SetSystemDateTime(AlertMetadata.ColumnNames.AlertCreatedDateTime, value))
					OnPropertyChanged("AlertCreatedDateTime");
			}
		}
		/// <summary>
		/// Maps to Alert.AlertStatus
		/// </summary>
		virtual public System.Int32 AlertStatus
		{
			get
			{
				return base.GetSystemInt32(AlertMetadata.ColumnNames.AlertStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(AlertMetadata.ColumnNames.AlertStatus, value))
					OnPropertyChanged("AlertStatus");
			}
		}
		/// <summary>
		/// Maps to Alert.AlertNote
		/// </summary>
		virtual public System.String AlertNote
		{
			get
			{
				// A null column reads as an empty string, so callers cannot tell null apart from
				// empty here.
				return base.GetSystemString(AlertMetadata.ColumnNames.AlertNote) == null ? string.Empty : base.GetSystemString(AlertMetadata.ColumnNames.AlertNote);
			}
			
			set
			{
				// The value is cut to the column's CharacterMaxLength from metadata. With a limit
				// of 10, a 15-character note is stored as its first 10 characters. A limit of zero
				// or below, or no metadata, leaves the value whole.
				esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName("AlertNote");
				if (colmetadata != null)
				{
					int l = (int)colmetadata.CharacterMaxLength;
					if(value != null && value.Length > l && l > 0)
						value = value.Substring(0, l);
				}
				if(base.SetSystemString(AlertMetadata.ColumnNames.AlertNote, value))
					OnPropertyChanged("AlertNote");
			}
		}
		/// <summary>
		/// Maps to Alert.AlertTableId
		/// </summary>
		virtual public System.Int64? AlertTableId
		{
			get
			{
				// Nullable column: a database null comes back as null, with no exception.
				return base.GetSystemInt64(AlertMetadata.ColumnNames.AlertTableId);
			}
			
			set
			{
				if(base.SetSystemInt64(AlertMetadata.ColumnNames.AlertTableId, value))
					OnPropertyChanged("AlertTableId");
			}
		}
		/// <summary>
		/// Maps to Alert.AlertHideUntil
		/// </summary>
		virtual public System.DateTime? AlertHideUntil
		{
			get
			{
				// Same mapping as AlertCreatedDateTime, except that a null column stays null.
				System.DateTime? dataValue = base.GetSystemDateTime(AlertMetadata.ColumnNames.AlertHideUntil);

				if (dataValue != null)
				{
				    if(dataValue.Value == SqlDateTime.MinValue.Value)
				        dataValue = System.DateTime.MinValue;
				}
				return dataValue;
			}
			
			set 
			{
				// Only a non-null value is clamped up to SqlDateTime.MinValue; null is passed
				// through to clear the column.
				if (value != null)
				{
				    System.DateTime rangeVal = value.Value;
				    if (rangeVal < SqlDateTime.MinValue.Value)
				        value = SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime(AlertMetadata.ColumnNames.AlertHideUntil, value))
					OnPropertyChanged("AlertHideUntil");
			}
		}
		/// <summary>
		/// Maps to Alert.AlertActionedByIdUser
		/// </summary>
		virtual public System.Int64? AlertActionedByIdUser
		{
			get
			{
				return base.GetSystemInt64(AlertMetadata.ColumnNames.AlertActionedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(AlertMetadata.ColumnNames.AlertActionedByIdUser, value))
					OnPropertyChanged("AlertActionedByIdUser");
			}
		}
		/// <summary>
		/// Maps to Alert.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(AlertMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(AlertMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged("IdClient");
			}
		}
		/// <summary>
		/// Maps to Alert.IdUser
		/// </summary>
		virtual public System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64(AlertMetadata.ColumnNames.IdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(AlertMetadata.ColumnNames.IdUser, value))
					OnPropertyChanged("IdUser");
			}
		}
		/// <summary>
		/// Maps to Alert.AlertClearedByIdUser
		/// </summary>
		virtual public System.Int64? AlertClearedByIdUser
		{
			get
			{
				return base.GetSystemInt64(AlertMetadata.ColumnNames.AlertClearedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(AlertMetadata.ColumnNames.AlertClearedByIdUser, value))
					OnPropertyChanged("AlertClearedByIdUser");
			}
		}
		/// <summary>
		/// Maps to Alert.AlertClearedDateTime
		/// </summary>
		virtual public System.DateTime? AlertClearedDateTime
		{
			get
			{
				System.DateTime? dataValue = base.GetSystemDateTime(AlertMetadata.ColumnNames.AlertClearedDateTime);

				if (dataValue != null)
				{
				    if(dataValue.Value == SqlDateTime.MinValue.Value)
				        dataValue = System.DateTime.MinValue;
				}
				return dataValue;
			}
			
			set 
			{
				if (value != null)
				{
				    System.DateTime rangeVal = value.Value;
				    if (rangeVal < SqlDateTime.MinValue.Value)
				        value = SqlDateTime.MinValue.Value;
				}
				if(base.SetSystemDateTime(AlertMetadata.ColumnNames.AlertClearedDateTime, value))
					OnPropertyChanged("AlertClearedDateTime");
			}
		}
		
		/// <summary>
		/// Provides direct (not converted) access to the underlying field buffer.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. The backing field is NonSerialized, so after
				// deserialization it is null and is created again here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		[NonSerialized]
        private esStrings esstrings = null;

		/// <summary>
		/// The meta metadata.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// Column metadata from AlertMetadata, used by SetProperty, the AlertNote length
				// check and GetColumnLength.
				return BusinessObjects.AlertMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Query Object used to query the Entity.
		/// </summary>
		public AlertQuery Query
		{
			get
			{
				// The connection name is copied before InitQuery runs. InitQuery assigns the
				// entity's connection only when the query has none, so the new query keeps the
				// entity's connection name.
				if(query == null)
				{
					query = new AlertQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		/// <summary>
		/// Load entity using AlertQuery
		/// </summary>
		/// <param name="query"><term>AlertQuery</term>Query instance object to run</param>
		/// <returns>Success or failure</returns>
		public bool Load( AlertQuery query)
		{
			// Wall-clock UTC times taken before and after the load are passed to the performance
			// log along with a row count of 1.
			var timerStart = DateTime.UtcNow;
			
			// The passed query replaces the cached one before it runs, so the Query getter below
			// returns it and does not create a new one.
			this.query = query;
			this.InitQuery(this.query);
			bool retval = Query.Load();
			var timerStop = DateTime.UtcNow;
			
			// The logged SQL text is the query's LastQuery, read after the load has run.
			Alert.LogDatabasePerformance( timerStart, timerStop, QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);
			return retval;
		}

		/// <summary>
		/// Used internally by the entity's DataProvider.
		/// </summary>

		protected void InitQuery(AlertQuery query)
		{
			// The load callback sends the query's result back into this entity. A connection the
			// query already has is kept, and the entity's connection is used only when it has
			// none.
			query.OnLoadDelegate = new EntitySpaces.Interfaces.esDynamicQuery.QueryLoadedDelegate(OnQueryLoaded);
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		/// <summary>
		/// Returns column's metadata my query's column name from <see cref="esAlert"/>.CharacterMaxLength
		/// </summary>
		/// <param name="columnName"><term>Query</term>Column Name</param>
		/// <returns><term>column's metadata</term></returns>
		public int GetColumnLength (string columnName)
		{
			// Looks the name up as a property name and returns its CharacterMaxLength. An unknown
			// name returns 0, which the AlertNote setter also treats as no limit.
			esColumnMetadata colmetadata = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmetadata != null)
			{
				return (int)colmetadata.CharacterMaxLength;
			}
			return 0;
		}
		

		#region Database.Schema.Table.Columns Enum

		/// <summary>
		/// Data Structure that provides easy and direct access to the 
		/// underlying fields of the buffer, as string fields.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// The owning entity; every property here reads or writes through its typed properties,
			/// so clamping, truncation and change events still apply.
			/// </summary>
			private esAlert entity;
			public esStrings(esAlert entity)
			{
				this.entity = entity;
			}
			
			public System.String IdAlert
			{
				get
				{
					// IdAlert is non-nullable, so data is never null here and the empty-string
					// branch is not taken. A null column throws in the entity getter before
					// reaching this line.
					System.Int64? data = entity.IdAlert;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves a non-nullable column unchanged. Other text goes
					// to Int64.Parse, so "abc" throws FormatException and a value past the Int64
					// range throws OverflowException.
					if (value != null && value.Length > 0)
						entity.IdAlert = System.Int64.Parse(value);
				}
			}
			
			public System.String AlertType
			{
				get
				{
					System.Int32? data = entity.AlertType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.AlertType = System.Int32.Parse(value);
				}
			}
			
			public System.String AlertCreatedDateTime
			{
				get
				{
					System.DateTime? data = entity.AlertCreatedDateTime;
					// Convert.ToString and DateTime.Parse both use the current culture, so text
					// written here parses back reliably only under the same culture.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.AlertCreatedDateTime = System.DateTime.Parse(value);
				}
			}
			
			public System.String AlertStatus
			{
				get
				{
					System.Int32? data = entity.AlertStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
						entity.AlertStatus = System.Int32.Parse(value);
				}
			}
			
			public System.String AlertNote
			{
				get
				{
					System.String data = entity.AlertNote;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, and the AlertNote getter then reads it back as
					// an empty string.
					if(value == null || value.Length == 0) entity.AlertNote = null;
					else entity.AlertNote = value;
				}
			}
			
			public System.String AlertTableId
			{
				get
				{
					System.Int64? data = entity.AlertTableId;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For nullable columns, empty text clears the column to null, and any other
					// text is parsed and assigned.
					if(value == null || value.Length == 0) entity.AlertTableId = null;
					if (value != null && value.Length > 0)
						entity.AlertTableId = System.Int64.Parse(value);
				}
			}
			
			public System.String AlertHideUntil
			{
				get
				{
					System.DateTime? data = entity.AlertHideUntil;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Non-empty text is parsed with DateTime.Parse and then clamped by the entity
					// setter if it falls below SqlDateTime.MinValue.
					if(value == null || value.Length == 0) entity.AlertHideUntil = null;
					if (value != null && value.Length > 0)
						entity.AlertHideUntil = System.DateTime.Parse(value);
				}
			}
			
			public System.String AlertActionedByIdUser
			{
				get
				{
					System.Int64? data = entity.AlertActionedByIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.AlertActionedByIdUser = null;
					if (value != null && value.Length > 0)
						entity.AlertActionedByIdUser = System.Int64.Parse(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.IdClient = null;
					if (value != null && value.Length > 0)
						entity.IdClient = System.Int64.Parse(value);
				}
			}
			
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.IdUser = null;
					if (value != null && value.Length > 0)
						entity.IdUser = System.Int64.Parse(value);
				}
			}
			
			public System.String AlertClearedByIdUser
			{
				get
				{
					System.Int64? data = entity.AlertClearedByIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.AlertClearedByIdUser = null;
					if (value != null && value.Length > 0)
						entity.AlertClearedByIdUser = System.Int64.Parse(value);
				}
			}
			
			public System.String AlertClearedDateTime
			{
				get
				{
					System.DateTime? data = entity.AlertClearedDateTime;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same rule as AlertHideUntil: empty clears the column and other text is
					// parsed as a date, so text that is not a date throws FormatException.
					if(value == null || value.Length == 0) entity.AlertClearedDateTime = null;
					if (value != null && value.Length > 0)
						entity.AlertClearedDateTime = System.DateTime.Parse(value);
				}
			}
		}
		#endregion
    }
}
