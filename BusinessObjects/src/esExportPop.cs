/*
 * Base entity for one ExportPop row on EntitySpaces. Typed properties read and write column
 * values, a nested esStrings view converts those values to and from text, and SetProperty routes
 * name/value pairs to one view or the other. Loading goes through an ExportPopQuery in one of two
 * ways: by primary key, choosing dynamic SQL or a stored procedure from the connection's access
 * mode, or through Load(query), which wires the query to this entity, runs it and logs its timing.
 * Connection names come from the session data's SQL1 setting plus a database group, which
 * ForceDataBaseGroup changes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportPop : esEntity
	{
		/// <summary>
		/// Database group used when naming connections. It stays zero unless ForceDataBaseGroup
		/// sets it, so the constructor always names the connection with group zero.
		/// </summary>
		internal int forceDatabaseGroup;
		public esExportPop() { es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportPop", "Constructor"); }
		public void ForceDataBaseGroup(int databaseGroupEnumVal) { forceDatabaseGroup = databaseGroupEnumVal; es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportPop", "ForceDataBaseGroup"); }
		/// <summary>
		/// Reads the column through the base class and returns whatever
		/// GlobalMetadata.GetColumnCheck makes of that value and the column name.
		/// </summary>
		public object GetColumn(string columnName) { return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName); }
		
		public virtual bool LoadByPrimaryKey(long idExportPop)
		{	
			// The entity's connection decides the path: dynamic SQL builds a where clause, and any
			// other access type calls the stored procedure.
			if(es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportPop);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportPop);
		}
		
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idExportPop)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportPop);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportPop);
		}

		private bool LoadByPrimaryKeyDynamic(long idExportPop)
		{
			ExportPopQuery query = new ExportPopQuery();
			// The group must be set before ReadWriteDb runs, because ReadWriteDb reads
			// forceDatabaseGroup when it names the connection. A new query starts on the read-only
			// connection, so ReadWriteDb moves this lookup to the read-write one.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity adopts the query's connection name, so later work on this entity uses the
			// same database.
			es.Connection.Name = query.es2.Connection.Name;		
			query.Where(query.IdExportPop == idExportPop);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idExportPop)
		{
			esParameters parms = new esParameters();
			// Passes the key as parameter IdExportPop to the procedure named by spLoadByPrimaryKey
			// in the provider metadata.
			parms.Add("IdExportPop", idExportPop);
			return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		
		public override void SetProperties(IDictionary values)
		{
			// Each entry goes through SetProperty in turn, so an unknown key throws partway
			// through and leaves the earlier entries applied.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Names known to the metadata take the typed path, and names present only as extra
			// columns in loaded data go to SetColumn; any other name throws.
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings view, which parses the text. For
				// example, "42" for IdConsignmentPod becomes 42, and null or "" sets it to null.
				if(value == null || value is string)
				{
					switch(name)
					{
						case "IdExportPop": this.str.IdExportPop = (string)value; break;
						case "IdConsignmentPod": this.str.IdConsignmentPod = (string)value; break;
						case "IdExportRule": this.str.IdExportRule = (string)value; break;
						case "ExportPopCompleted": this.str.ExportPopCompleted = (string)value; break;
						case "ExportPopCreatedDate": this.str.ExportPopCreatedDate = (string)value; break;
						case "ExportPopSuccessDate": this.str.ExportPopSuccessDate = (string)value; break;
						case "ExportPopCancelledReason": this.str.ExportPopCancelledReason = (string)value; break;
					}
				}
				else
				{
					// Other values are assigned only when their runtime type matches the column,
					// but OnPropertyChanged is raised in each of these cases either way.
					switch (name)
					{
						case "IdExportPop":
						
							if (value == null || value is System.Int64)
								this.IdExportPop = (System.Int64)value;
							OnPropertyChanged("IdExportPop");						
							break;
						case "IdConsignmentPod":
						
							if (value == null || value is System.Int64)
								this.IdConsignmentPod = (Nullable<System.Int64>)value;
							OnPropertyChanged("IdConsignmentPod");						
							break;
						case "IdExportRule":
						
							if (value == null || value is System.Int64)
								this.IdExportRule = (Nullable<System.Int64>)value;
							OnPropertyChanged("IdExportRule");						
							break;
						case "ExportPopCompleted":
						
							if (value == null || value is System.Boolean)
								this.ExportPopCompleted = (System.Boolean)value;
							OnPropertyChanged("ExportPopCompleted");						
							break;
						case "ExportPopCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.ExportPopCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ExportPopCreatedDate");						
							break;
						case "ExportPopSuccessDate":
						
							if (value == null || value is System.DateTime)
								this.ExportPopSuccessDate = (Nullable<System.DateTime>)value;
							OnPropertyChanged("ExportPopSuccessDate");						
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
				this.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}
		
		
		/// <summary>
		/// Maps to ExportPop.IdExportPop
		/// </summary>
		virtual public System.Int64 IdExportPop
		{
			get
			{
				// The getter reads .Value from the nullable result, so the column must hold a
				// value when it is read.
				return base.GetSystemInt64("IdExportPop").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdExportPop", value))
					OnPropertyChanged("IdExportPop");
			}
		}
		
		/// <summary>
		/// Maps to ExportPop.IdConsignmentPod
		/// </summary>
		virtual public System.Int64? IdConsignmentPod
		{
			get
			{
				return base.GetSystemInt64("IdConsignmentPod");
			}
			
			set
			{
				if(base.SetSystemInt64("IdConsignmentPod", value))
					OnPropertyChanged("IdConsignmentPod");
			}
		}
		
		/// <summary>
		/// Maps to ExportPop.IdExportRule
		/// </summary>
		virtual public System.Int64? IdExportRule
		{
			get
			{
				return base.GetSystemInt64("IdExportRule");
			}
			
			set
			{
				if(base.SetSystemInt64("IdExportRule", value))
					OnPropertyChanged("IdExportRule");
			}
		}
		
		/// <summary>
		/// Maps to ExportPop.ExportPopCompleted
		/// </summary>
		virtual public System.Boolean ExportPopCompleted
		{
			get
			{
				return base.GetSystemBoolean("ExportPopCompleted").Value;
			}
			
			set
			{
				if(base.SetSystemBoolean("ExportPopCompleted", value))
					OnPropertyChanged("ExportPopCompleted");
			}
		}
		
		/// <summary>
		/// Maps to ExportPop.ExportPopCreatedDate
		/// </summary>
		virtual public System.DateTime ExportPopCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime("ExportPopCreatedDate").Value;
				// Maps the earliest SQL Server datetime back to DateTime.MinValue, which undoes
				// the clamp applied in the setter.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data);
			}
			
			set
			{
				// Values earlier than the start of SQL Server's datetime range are raised to its
				// minimum so the column can store them. For example, DateTime.MinValue is stored
				// as that minimum and reads back as DateTime.MinValue.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				if(base.SetSystemDateTime("ExportPopCreatedDate", value))
					OnPropertyChanged("ExportPopCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to ExportPop.ExportPopSuccessDate
		/// </summary>
		virtual public System.DateTime? ExportPopSuccessDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("ExportPopSuccessDate");
				// A null value compares unequal to the minimum, so it is returned as null.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data);
			}
			
			set
			{
				// A null value compares false here, so null passes through without clamping and
				// clears the column.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				if(base.SetSystemDateTime("ExportPopSuccessDate", value))
					OnPropertyChanged("ExportPopSuccessDate");
			}
		}
		
		/// <summary>
		/// Maps to ExportPop.ExportPopCancelledReason
		/// </summary>
		virtual public System.String ExportPopCancelledReason
		{
			get
			{
				// Null comes back as an empty string; use ExportPopCancelledReasonIsNull or
				// ExportPopCancelledReasonOrDefaultValue to tell null apart from empty.
				if (base.GetSystemString("ExportPopCancelledReason") == null)
					return System.String.Empty;
				return base.GetSystemString("ExportPopCancelledReason");
			}
			
			set
			{
				// Truncates the text to the metadata's CharacterMaxLength when that limit is
				// positive. With a limit of 100, a 120-character value keeps its first 100
				// characters. A missing column entry or a zero length leaves the value untouched.
				esColumnMetadata attr = this.Meta.Columns.FindByPropertyName("ExportPopCancelledReason");
				if(attr != null)
				{
					int len = (int)attr.CharacterMaxLength;
					if(value != null && value.Length > len && len > 0)
						value = value.Substring(0, len);
				}
				
				if(base.SetSystemString("ExportPopCancelledReason", value))
					OnPropertyChanged("ExportPopCancelledReason");
			}
		}
		
		/// <summary>
		/// Maps to ExportPop.ExportPopCancelledReason This is for when you are binding a non-nullable to a database defined default value.
		/// </summary>
		virtual public System.String ExportPopCancelledReasonOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw value, because the property itself turns null into an empty string.
			if (base.GetSystemString("ExportPopCancelledReason") == null)
				return defaultValue;
			else
				return this.ExportPopCancelledReason;
		}
		
		/// <summary>
		/// Tests to see if the database value is null
		/// </summary>
		virtual public System.Boolean ExportPopCancelledReasonIsNull
		{
			get
			{
				return base.GetSystemString("ExportPopCancelledReason") == null;
			}
		}
		
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The view is created on first use; the backing field is NonSerialized, so after
				// deserialization the view is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		#region String Properties

		/// <summary>
		/// Text view of the entity. Getters format values with Convert.ToString and return empty
		/// text for null, and setters parse with Convert, so formats follow the current culture and
		/// text that cannot be parsed throws FormatException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esExportPop entity)
			{
				this.entity = entity;
			}
			public System.String IdExportPop
			{
				get
				{
					System.Int64? data = entity.IdExportPop;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The key is not nullable, so null or empty text is ignored and the current
					// value is kept.
					if(value != null && value.Length > 0)
						entity.IdExportPop = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdConsignmentPod
			{
				get
				{
					System.Int64? data = entity.IdConsignmentPod;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For nullable columns, null or empty text clears the value instead of being
					// ignored.
					if(value == null || value.Length == 0)
						entity.IdConsignmentPod = null;
					else
						entity.IdConsignmentPod = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdExportRule
			{
				get
				{
					System.Int64? data = entity.IdExportRule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdExportRule = null;
					else
						entity.IdExportRule = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ExportPopCompleted
			{
				get
				{
					// The property is non-nullable, so this value is never null and always formats
					// as True or False.
					System.Boolean? data = entity.ExportPopCompleted;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case.
					if(value != null && value.Length > 0)
						entity.ExportPopCompleted = System.Convert.ToBoolean(value);
				}
			}
			
			public System.String ExportPopCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ExportPopCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed dates still pass through the entity setter, which clamps them to SQL
					// Server's minimum.
					if(value != null && value.Length > 0)
						entity.ExportPopCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ExportPopSuccessDate
			{
				get
				{
					System.DateTime? data = entity.ExportPopSuccessDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ExportPopSuccessDate = null;
					else
						entity.ExportPopSuccessDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String ExportPopCancelledReason
			{
				get
				{
					System.String data = entity.ExportPopCancelledReason;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ExportPopCancelledReason = null;
					else
						entity.ExportPopCancelledReason = System.Convert.ToString(value);
				}
			}
			private esExportPop entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Routes loaded rows into this entity through OnQueryLoaded, and lends the entity's
		/// connection only to a query that has none.
		/// </summary>
		protected void InitQuery(ExportPopQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = this.es.Connection;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings;
		
		public bool Load(ExportPopQuery query)
		{	
			// The timing covers both setup and the load. It is logged with a row count of 1,
			// together with the SQL the query last ran.
			DateTime t1 = DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
			
			// Query returns the query just stored, so the load runs with the caller's query.
			bool success = Query.Load();
			DateTime t2 = DateTime.UtcNow;
			ExportPop.LogDatabasePerformance(t1, t2, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return success;
		}
		
		protected override IMetadata Meta
		{
			get
			{
				return ExportPopMetadata.Meta();
			}
		}
		
		public ExportPopQuery Query
		{
			get
			{
				// The query is built on first access and given the entity's connection name, so
				// where clauses added through it target the same database.
				if (query == null)
				{
					query = new ExportPopQuery();
			
					query.es2.Connection.Name = es.Connection.Name;
					InitQuery(query);
				}
				
				return query;
			}
		}
	
		private ExportPopQuery query;
		
		
		
		/// <summary>
		/// Returns the metadata's character limit for a property name, or 0 when the name is
		/// unknown.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if(col != null)
				return (int)col.CharacterMaxLength;
			
			return 0;
		}
	}

}
