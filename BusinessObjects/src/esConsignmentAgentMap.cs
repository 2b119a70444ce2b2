/*
 * Maps one ConsignmentAgentMap row onto an EntitySpaces esEntity. Typed properties read and write
 * columns through the base getters and setters. They raise property-changed notifications only
 * when a value actually changes, and they drop the cached Consignment or User object whose key
 * column changed. The connection name comes from SessionData at construction and again in
 * ForceDataBaseGroup. Loading by primary key takes a dynamic query or a stored procedure depending
 * on the access type. SetProperty sends text and null values through the nested esStrings, which
 * parses them, and sends typed values straight to the typed properties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentAgentMap : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData.GetSqlConnName and to each query built by
		/// LoadByPrimaryKeyDynamic; it holds the int default until ForceDataBaseGroup assigns it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		/// <summary>
		/// Cached parent Consignment; the ParentIdConsignment setter resets it to null whenever
		/// that column changes, so it cannot point at the old key.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Consignment _UpToConsignmentByParentIdConsignment;
		
		/// <summary>
		/// Cached child Consignment, reset by the ChildIdConsignment setter on change for the same
		/// reason.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Consignment _UpToConsignmentByChildIdConsignment;
		
		/// <summary>
		/// Cached User, reset by the ConsignmentAgentMapIdUser setter on change.
		/// </summary>
		[CLSCompliant(false)]
		protected internal User _UpToUserByConsignmentAgentMapIdUser;

		#region Class Constructors
		
		public esConsignmentAgentMap()
		{
			// No group can have been set yet, so the default forceDatabaseGroup picks the
			// connection; the two strings pass the entity name and this method's name.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentAgentMap", "Constructor");
		}
		#endregion
			
		/// <summary>
		/// This function only needs to be called when a specific connection group is required
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group must be stored before LoadByPrimaryKeyDynamic runs, because that method
			// copies it onto each new query.
			forceDatabaseGroup = databaseGroupEnumVal;
			// Only the entity's own connection name is recomputed; a query already cached by Query
			// keeps the name it was given when created.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentAgentMap", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// To get the database column value. Throws exception if the column doesn't exist.
		/// </summary>
		public object GetColumn(string columnName)
		{
			// The raw base value and the column name both go to GlobalMetadata.GetColumnCheck, and
			// its result is what the caller gets.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
			
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idConsignmentAgentMap)
		{
			// The choice follows the connection's configured access type; any value other than
			// DynamicSQL goes to the stored procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentAgentMap);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentAgentMap);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idConsignmentAgentMap)
		{
			// Same branching as the overload above, but the caller chooses the access type instead
			// of the connection.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentAgentMap);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentAgentMap);
		}
		
		/// <summary>
		/// Loads an entity by primary key using Dynamic SQL
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idConsignmentAgentMap)
		{
			// A fresh query is built rather than reusing Query, so an earlier filter does not leak
			// into this lookup.
			ConsignmentAgentMapQuery query = new ConsignmentAgentMapQuery();
			// Carries this entity's database group onto the query so it resolves the same
			// connection group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb(); // default to read write server.
			// Copies the query's resolved connection name back to the entity so the entity and the
			// query agree on the server.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdConsignmentAgentMap == idConsignmentAgentMap);

			// Load replaces the cached query with this one, so Query afterwards returns this
			// primary-key query.
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an entity by primary key using the stored procedure
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idConsignmentAgentMap)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter name.
			parms.Add("IdConsignmentAgentMap", idConsignmentAgentMap);

			// The procedure name comes from es.spLoadByPrimaryKey rather than from this class.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
		#endregion

		#region Properties

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time, so an unknown name throws partway through and leaves
			// the earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{  
			// Names are looked up as property names in the metadata; a name that fails there falls
			// back to a raw column, and otherwise SetProperty throws.
			if (((IMetadata) Meta).Columns.FindByPropertyName(name) != null)
			{
			  // Null and string values go through esStrings, which parses text. For example, "42"
			  // for ParentIdConsignment becomes 42 through Convert.ToInt64. Null or empty text
			  // clears nullable columns but is ignored for IdConsignmentAgentMap,
			  // ConsignmentAgentMapStatus and ConsignmentAgentMapCreated.
			  if (value == null || value is System.String)
			  {
			  switch (name)
			  {
				case "IdConsignmentAgentMap":
					this.str.IdConsignmentAgentMap = (string)value;
					break;
					
				case "ParentIdConsignment":
					this.str.ParentIdConsignment = (string)value;
					break;
					
				case "ChildIdConsignment":
					this.str.ChildIdConsignment = (string)value;
					break;
					
				case "ConsignmentAgentMapStatus":
					this.str.ConsignmentAgentMapStatus = (string)value;
					break;
					
				case "ConsignmentAgentMapCreated":
					this.str.ConsignmentAgentMapCreated = (string)value;
					break;
					
				case "ConsignmentAgentMapIdUser":
					this.str.ConsignmentAgentMapIdUser = (string)value;
					break;
					
				case "AgentIdClient":
					this.str.AgentIdClient = (string)value;
					break;
					
				case "ConsignmentAgentMapPickupReq":
					this.str.ConsignmentAgentMapPickupReq = (string)value;
					break;
					
				case "IdClientParent":
					this.str.IdClientParent = (string)value;
					break;
					
				case "CustomerIdClient":
					this.str.CustomerIdClient = (string)value;
					break;
					
				case "IdClientChild":
					this.str.IdClientChild = (string)value;
					break;
					
				case "ConsignmentExportCheckRequired":
					this.str.ConsignmentExportCheckRequired = (string)value;
					break;
					
				case "RunsheetTempComment":
					this.str.RunsheetTempComment = (string)value;
					break;
			  }
			  }
			  else
			  {
			  // A typed value is assigned only when its runtime type matches exactly. For example,
			  // an Int32 5 for ParentIdConsignment is not Int64, so nothing is assigned, yet the
			  // notification below still fires. RunsheetTempComment has no case here, so a
			  // non-string value for it is ignored.
			  switch (name)
			  {
				case "IdConsignmentAgentMap":
					if (value is System.Int64)
						this.IdConsignmentAgentMap = (System.Int64)value;
					// This notification is raised in addition to any raised by the property
					// setter, so listeners can see it twice for one change.
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.IdConsignmentAgentMap);
					break;
					
				case "ParentIdConsignment":
					if (value is System.Int64)
						this.ParentIdConsignment = (System.Int64?)value;
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ParentIdConsignment);
					break;
					
				case "ChildIdConsignment":
					if (value is System.Int64)
						this.ChildIdConsignment = (System.Int64?)value;
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ChildIdConsignment);
					break;
					
				case "ConsignmentAgentMapStatus":
					if (value is System.Int32)
						this.ConsignmentAgentMapStatus = (System.Int32)value;
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ConsignmentAgentMapStatus);
					break;
					
				case "ConsignmentAgentMapCreated":
					if (value is System.DateTime)
						this.ConsignmentAgentMapCreated = (System.DateTime)value;
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ConsignmentAgentMapCreated);
					break;
					
				case "ConsignmentAgentMapIdUser":
					if (value is System.Int64)
						this.ConsignmentAgentMapIdUser = (System.Int64?)value;
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ConsignmentAgentMapIdUser);
					break;
					
				case "AgentIdClient":
					if (value is System.Int64)
						this.AgentIdClient = (System.Int64?)value;
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.AgentIdClient);
					break;
					
				case "ConsignmentAgentMapPickupReq":
					if (value is System.Boolean)
						this.ConsignmentAgentMapPickupReq = (System.Boolean?)value;
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ConsignmentAgentMapPickupReq);
					break;
					
				case "IdClientParent":
					if (value is System.Int64)
						this.IdClientParent = (System.Int64?)value;
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.IdClientParent);
					break;
					
				case "CustomerIdClient":
					if (value is System.Int64)
						this.CustomerIdClient = (System.Int64?)value;
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.CustomerIdClient);
					break;
					
				case "IdClientChild":
					if (value is System.Int64)
						this.IdClientChild = (System.Int64?)value;
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.IdClientChild);
					break;
					
				case "ConsignmentExportCheckRequired":
					if (value is System.Boolean)
						this.ConsignmentExportCheckRequired = (System.Boolean?)value;
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ConsignmentExportCheckRequired);
					break;
			  }
			  }
			}
			else if (base.ContainsColumn(name))
			{
				// Covers columns present in the row but not known by property name in the
				// metadata.
				base.SetColumn(name, value);
			}
			else
			  throw new Exception("SetProperty Error: '" + name + "' not found");
		}		
		
		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the IdConsignmentAgentMap.
		/// </summary>
		virtual public System.Int64 IdConsignmentAgentMap
		{
			get
			{
				// Nullable .Value throws InvalidOperationException when the column holds null, for
				// example on a new row before the key is assigned.
				return base.GetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.IdConsignmentAgentMap).Value;
			}
			
			set
			{
				// SetSystemInt64 returns true only when the stored value changed, so setting an
				// equal value raises no notification.
				if(base.SetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.IdConsignmentAgentMap, value))
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.IdConsignmentAgentMap);
			}
		}		

		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the ParentIdConsignment.
		/// </summary>
		virtual public System.Int64? ParentIdConsignment
		{
			get
			{
				return base.GetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.ParentIdConsignment);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.ParentIdConsignment, value))
				{
					// The cached parent consignment belongs to the old key, so it is dropped and
					// both the navigation property and the column are announced.
					this._UpToConsignmentByParentIdConsignment = null;
					this.OnPropertyChanged("UpToConsignmentByParentIdConsignment");
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ParentIdConsignment);
				}
			}
		}		

		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the ChildIdConsignment.
		/// </summary>
		virtual public System.Int64? ChildIdConsignment
		{
			get
			{
				return base.GetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.ChildIdConsignment);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.ChildIdConsignment, value))
				{
					this._UpToConsignmentByChildIdConsignment = null;
					this.OnPropertyChanged("UpToConsignmentByChildIdConsignment");
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ChildIdConsignment);
				}
			}
		}		

		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the ConsignmentAgentMapStatus.
		/// </summary>
		virtual public System.Int32 ConsignmentAgentMapStatus
		{
			get
			{
				// As with the key, a null status column makes .Value throw.
				return base.GetSystemInt32(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapStatus, value))
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ConsignmentAgentMapStatus);
			}
		}		

		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the ConsignmentAgentMapCreated.
		/// </summary>
		virtual public System.DateTime ConsignmentAgentMapCreated
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapCreated);
				// SqlDateTime.MinValue, the smallest SQL Server datetime, is reported as
				// DateTime.MinValue. This mirrors the setter's clamp, so DateTime.MinValue
				// survives a round trip.
				return (data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data).Value;
			}
			
			set
			{
				// Values below the SQL datetime range, such as DateTime.MinValue, are raised to
				// SqlDateTime.MinValue before storing. The getter then maps that value back to
				// DateTime.MinValue.
				if (value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapCreated, value))
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ConsignmentAgentMapCreated);
			}
		}		

		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the ConsignmentAgentMapIdUser.
		/// </summary>
		virtual public System.Int64? ConsignmentAgentMapIdUser
		{
			get
			{
				return base.GetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapIdUser, value))
				{
					// The cached User belongs to the old id, so it is dropped before both
					// notifications.
					this._UpToUserByConsignmentAgentMapIdUser = null;
					this.OnPropertyChanged("UpToUserByConsignmentAgentMapIdUser");
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ConsignmentAgentMapIdUser);
				}
			}
		}		

		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the AgentIdClient.
		/// </summary>
		virtual public System.Int64? AgentIdClient
		{
			get
			{
				return base.GetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.AgentIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.AgentIdClient, value))
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.AgentIdClient);
			}
		}		

		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the ConsignmentAgentMapPickupReq.
		/// </summary>
		virtual public System.Boolean? ConsignmentAgentMapPickupReq
		{
			get
			{
				return base.GetSystemBoolean(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapPickupReq);
			}
			
			set
			{
				if(base.SetSystemBoolean(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentAgentMapPickupReq, value))
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ConsignmentAgentMapPickupReq);
			}
		}		

		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the IdClientParent.
		/// </summary>
		virtual public System.Int64? IdClientParent
		{
			get
			{
				return base.GetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.IdClientParent);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.IdClientParent, value))
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.IdClientParent);
			}
		}		

		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the CustomerIdClient.
		/// </summary>
		virtual public System.Int64? CustomerIdClient
		{
			get
			{
				return base.GetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.CustomerIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.CustomerIdClient, value))
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.CustomerIdClient);
			}
		}		

		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the IdClientChild.
		/// </summary>
		virtual public System.Int64? IdClientChild
		{
			get
			{
				return base.GetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.IdClientChild);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentAgentMapMetadata.ColumnNames.IdClientChild, value))
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.IdClientChild);
			}
		}		

		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the ConsignmentExportCheckRequired.
		/// </summary>
		virtual public System.Boolean? ConsignmentExportCheckRequired
		{
			get
			{
				return base.GetSystemBoolean(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentExportCheckRequired);
			}
			
			set
			{
				if(base.SetSystemBoolean(ConsignmentAgentMapMetadata.ColumnNames.ConsignmentExportCheckRequired, value))
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.ConsignmentExportCheckRequired);
			}
		}		
		
		/// <summary>
		/// Returns RunsheetTempComment, or the given default value when it is null.
		/// </summary>
		virtual public System.String RunsheetTempCommentOrDefaultValue(string defaultValue)
		{
			// Checks the raw column, because the RunsheetTempComment getter turns null into an
			// empty string and so cannot show null.
			if(GetSystemString(ConsignmentAgentMapMetadata.ColumnNames.RunsheetTempComment) == null)
				return defaultValue;
			else
				return RunsheetTempComment;
		}

		/// <summary>
		/// Returns true if RunsheetTempComment is null.
		/// </summary>
		virtual public System.Boolean RunsheetTempCommentIsNull => GetSystemString(ConsignmentAgentMapMetadata.ColumnNames.RunsheetTempComment) == null;

		/// <summary>
		/// If non null when mapped to a SQL column of the same name
		/// will store the RunsheetTempComment.
		/// </summary>
		virtual public System.String RunsheetTempComment
		{
			get
			{
				// Null is reported as string.Empty, so callers who need to tell the two apart use
				// RunsheetTempCommentIsNull.
				if(GetSystemString(ConsignmentAgentMapMetadata.ColumnNames.RunsheetTempComment) == null)
					return string.Empty;
				else
					return (string)GetSystemString(ConsignmentAgentMapMetadata.ColumnNames.RunsheetTempComment);
			}
			set
			{
				// Truncation uses the column's metadata length. With a maximum of 50, a
				// 60-character value keeps its first 50 characters. A length of 0 or less, a null
				// value, or missing metadata skips truncation.
				esColumnMetadata data = Meta.Columns.FindByPropertyName(ConsignmentAgentMapMetadata.PropertyNames.RunsheetTempComment);
				if(data != null)
				{
					int maxLength = (int)data.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				// Notification fires only when SetSystemString reports a change.
				if(base.SetSystemString(ConsignmentAgentMapMetadata.ColumnNames.RunsheetTempComment, value))
					this.OnPropertyChanged(ConsignmentAgentMapMetadata.PropertyNames.RunsheetTempComment);
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created lazily. The backing field is NonSerialized, so after deserialization it
				// is null and gets rebuilt here with a reference to this entity.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}
		
		[NonSerialized]
		private esStrings esstrings;


		/// <summary>
		/// Cached query shared by Query and Load; Load overwrites it with whatever query it is
		/// given.
		/// </summary>
		private ConsignmentAgentMapQuery query;		
		#endregion
		
		protected override IMetadata Meta
		{
			get
			{
				// Metadata comes from ConsignmentAgentMapMetadata.Meta() rather than being held
				// per entity.
				return ConsignmentAgentMapMetadata.Meta();
			}
		}
		
		#region esQueryItem
		
		public ConsignmentAgentMapQuery Query
		{
			get
			{
				if (this.query == null)
				{
					// Built once with the entity's connection name as it stands now; later
					// connection changes do not reach this cached query.
					this.query = new ConsignmentAgentMapQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);							
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Used internally by the entity's hierarchical properties.
		/// </summary>
		public bool Load(ConsignmentAgentMapQuery query)
		{
		    // The timing brackets the whole Query.Load call.
		    DateTime start = DateTime.UtcNow;
			// After this assignment Query returns the passed query, so InitQuery, Load and the log
			// all act on that one object.
			this.query = query;
			this.InitQuery(this.query);
			bool res = Query.Load();
		    DateTime stop = DateTime.UtcNow;
			// Logged as one Load operation, together with the query's last executed text.
			ConsignmentAgentMap.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
            return res;
		}		
		
		protected void InitQuery(ConsignmentAgentMapQuery query)
		{
			// Routes loaded data back into this entity through the base OnQueryLoaded.
			query.OnLoadDelegate = base.OnQueryLoaded;
		
			// An existing connection on the query is kept; only a query without one borrows the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}		
		
		#endregion

		public int GetColumnLength(string columnName)
		{
			// Looks up by property name. An unknown name returns 0, which callers cannot tell
			// apart from a metadata length of 0.
			esColumnMetadata info = Meta.Columns.FindByPropertyName(columnName);
			if(info != null)
				return (int)info.CharacterMaxLength;
			return 0;
		}
		
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esConsignmentAgentMap entity)
			{
				// Every property here reads and writes through this entity, so values stay in one
				// place.
				this.entity = entity;
			}
			
			public System.String IdConsignmentAgentMap
			{
				get
				{
					// The non-nullable key is widened to Int64?; reading a null key column throws
					// in the entity getter before this check.
					System.Int64? data = entity.IdConsignmentAgentMap;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged. Text that is not a number makes
					// Convert.ToInt64 throw FormatException.
					if (value != null && value.Length > 0)
						entity.IdConsignmentAgentMap = Convert.ToInt64(value);
				}
			}
			
			public System.String ParentIdConsignment
			{
				get
				{
					System.Int64? data = entity.ParentIdConsignment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty or null text clears the column, which through the entity setter also
					// drops the cached parent Consignment.
					if(string.IsNullOrEmpty(value))
						entity.ParentIdConsignment = null;
					else
						entity.ParentIdConsignment = Convert.ToInt64(value);
				}
			}
			
			public System.String ChildIdConsignment
			{
				get
				{
					System.Int64? data = entity.ChildIdConsignment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column and, through the entity setter, the cached
					// child Consignment.
					if(string.IsNullOrEmpty(value))
						entity.ChildIdConsignment = null;
					else
						entity.ChildIdConsignment = Convert.ToInt64(value);
				}
			}
			
			public System.String ConsignmentAgentMapStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentAgentMapStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is ignored because the status property is not nullable;
					// non-numeric text makes Convert.ToInt32 throw.
					if (value != null && value.Length > 0)
						entity.ConsignmentAgentMapStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String ConsignmentAgentMapCreated
			{
				get
				{
					System.DateTime? data = entity.ConsignmentAgentMapCreated;
					// Convert.ToString formats the date with the current culture, so the text
					// differs between cultures.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsing also uses the current culture. Empty text is ignored, and dates
					// below the SQL range are clamped by the entity setter.
					if (value != null && value.Length > 0)
						entity.ConsignmentAgentMapCreated = Convert.ToDateTime(value);
				}
			}
			
			public System.String ConsignmentAgentMapIdUser
			{
				get
				{
					System.Int64? data = entity.ConsignmentAgentMapIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the user id and, through the entity setter, the cached
					// User.
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentAgentMapIdUser = null;
					else
						entity.ConsignmentAgentMapIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String AgentIdClient
			{
				get
				{
					System.Int64? data = entity.AgentIdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.AgentIdClient = null;
					else
						entity.AgentIdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String ConsignmentAgentMapPickupReq
			{
				get
				{
					System.Boolean? data = entity.ConsignmentAgentMapPickupReq;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case and throws
					// FormatException for other text such as "1".
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentAgentMapPickupReq = null;
					else
						entity.ConsignmentAgentMapPickupReq = Convert.ToBoolean(value);
				}
			}
			
			public System.String IdClientParent
			{
				get
				{
					System.Int64? data = entity.IdClientParent;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdClientParent = null;
					else
						entity.IdClientParent = Convert.ToInt64(value);
				}
			}
			
			public System.String CustomerIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerIdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.CustomerIdClient = null;
					else
						entity.CustomerIdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String IdClientChild
			{
				get
				{
					System.Int64? data = entity.IdClientChild;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(string.IsNullOrEmpty(value))
						entity.IdClientChild = null;
					else
						entity.IdClientChild = Convert.ToInt64(value);
				}
			}
			
			public System.String ConsignmentExportCheckRequired
			{
				get
				{
					System.Boolean? data = entity.ConsignmentExportCheckRequired;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same rules as ConsignmentAgentMapPickupReq: empty text stores null, and
					// other text must parse as a boolean.
					if(string.IsNullOrEmpty(value))
						entity.ConsignmentExportCheckRequired = null;
					else
						entity.ConsignmentExportCheckRequired = Convert.ToBoolean(value);
				}
			}
			
			public System.String RunsheetTempComment
			{
				get
				{
					// The entity getter already turns null into an empty string, so this property
					// never returns null.
					System.String data = entity.RunsheetTempComment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null. Other text passes through the entity setter,
					// which may truncate it to the column length.
					if(string.IsNullOrEmpty(value))
						entity.RunsheetTempComment = null;
					else
						entity.RunsheetTempComment = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Back reference set once in the constructor and used by every property here.
			/// </summary>
			private esConsignmentAgentMap entity;
		}
	}
}
