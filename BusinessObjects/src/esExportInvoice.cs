/*
 * Holds one ExportInvoice row as a typed entity on the EntitySpaces base class. Each property
 * reads and writes its column through the base GetSystem and SetSystem helpers, and raises a
 * change notice only when the base setter reports a change. The connection name comes from the
 * session's connection lookup, and ForceDataBaseGroup repoints it at another database group.
 * Loading by primary key takes either dynamic SQL or a stored procedure; the dynamic path builds
 * an ExportInvoiceQuery, hooks it to this entity through InitQuery and times the load for the
 * performance log. A nested esStrings view exposes every column as text for SetProperty and
 * binding.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Linq.Expressions;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable so the entity can be copied as a whole; the esstrings cache is left out and
	/// rebuilt on first use.
	/// </summary>
	[Serializable]
	abstract public class esExportInvoice : esEntity
	{
		/// <summary>
		/// Database group passed to the connection lookup and to the query built by
		/// LoadByPrimaryKeyDynamic; it stays 0 until ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		public esExportInvoice()
		{
			// The field initializer has already run, so this lookup always receives group 0 along
			// with the table and calling method names.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportInvoice", "Constructor");
		}
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			// Recomputes the connection name for the new group; a Query already cached by this
			// entity keeps the name it was created with.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "ExportInvoice", "ForceDataBaseGroup");
		}
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		public virtual bool LoadByPrimaryKey(Int64 idExportInvoice)
		{
			// Any access type other than DynamicSQL takes the stored procedure path.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportInvoice);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportInvoice);
		}

		/// <summary>
		/// Same as the overload above, except the caller's access type overrides the connection's.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idExportInvoice)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportInvoice);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportInvoice);
		}

		private bool LoadByPrimaryKeyDynamic(Int64 idExportInvoice)
		{
			ExportInvoiceQuery query = new ExportInvoiceQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// The query is forced to this entity's group and ReadWriteDb is called before its
			// connection name is read, so the entity adopts the name the query will use.
			query.ReadWriteDb();
			base.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdExportInvoice == idExportInvoice);
			// Returns true only when a row with this key was found; Load also logs the timing.
			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(Int64 idExportInvoice)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the key parameter of the load procedure.
			parms.Add("IdExportInvoice", idExportInvoice);
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}
		public override void SetProperties(IDictionary values)
		{
			// Entries are applied one at a time, so an unknown name throws partway and leaves the
			// earlier entries already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names known to the metadata are set by type; other names fall back to a raw column
			// of the row if one exists, otherwise an exception is thrown.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and text go through the esStrings view, which parses them: "42" on
				// IdInvoice becomes 42, and null or empty clears a nullable column but leaves a
				// non-nullable one unchanged.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdExportInvoice": this.str.IdExportInvoice = (string)value; break;
						case "IdInvoice": this.str.IdInvoice = (string)value; break;
						case "IdExportRule": this.str.IdExportRule = (string)value; break;
						case "ExportInvoiceCompleted": this.str.ExportInvoiceCompleted = (string)value; break;
						case "ExportInvoiceCreatedDate": this.str.ExportInvoiceCreatedDate = (string)value; break;
						case "ExportInvoiceSuccessDate": this.str.ExportInvoiceSuccessDate = (string)value; break;
						case "ExportInvoiceCancelledReason": this.str.ExportInvoiceCancelledReason = (string)value; break;
					}
				}
				else
				{

					// A typed value is assigned only when its runtime type matches the column, and
					// the change notice below is raised whether or not it was assigned.
					switch (name)
					{
						case "IdExportInvoice":

							if (value == null || value is System.Int64)
								this.IdExportInvoice = (Int64)value;
							OnPropertyChanged("IdExportInvoice");
							break;
						case "IdInvoice":

							if (value == null || value is System.Int64)
								this.IdInvoice = (Int64?)value;
							OnPropertyChanged("IdInvoice");
							break;
						case "IdExportRule":

							if (value == null || value is System.Int64)
								this.IdExportRule = (Int64?)value;
							OnPropertyChanged("IdExportRule");
							break;
						case "ExportInvoiceCompleted":

							if (value == null || value is System.Boolean)
								this.ExportInvoiceCompleted = (Boolean)value;
							OnPropertyChanged("ExportInvoiceCompleted");
							break;
						case "ExportInvoiceCreatedDate":

							if (value == null || value is System.DateTime)
								this.ExportInvoiceCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ExportInvoiceCreatedDate");
							break;
						case "ExportInvoiceSuccessDate":

							if (value == null || value is System.DateTime)
								this.ExportInvoiceSuccessDate = (System.DateTime?)value;
							OnPropertyChanged("ExportInvoiceSuccessDate");
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
				base.SetColumn(name, value);
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}

		/// <summary>
		/// Maps to ExportInvoice.IdExportInvoice
		/// </summary>
		virtual public Int64 IdExportInvoice
		{
			get
			{
				// Reading it while the column is null throws, because .Value is taken on the
				// nullable result.
				return base.GetSystemInt64(ExportInvoiceMetadata.ColumnNames.IdExportInvoice).Value;
			}

			set
			{
				if (base.SetSystemInt64(ExportInvoiceMetadata.ColumnNames.IdExportInvoice, value))
					this.OnPropertyChanged("IdExportInvoice");
			}
		}
		/// <summary>
		/// Maps to ExportInvoice.IdInvoice
		/// </summary>
		virtual public Int64? IdInvoice
		{
			get
			{
				return base.GetSystemInt64(ExportInvoiceMetadata.ColumnNames.IdInvoice);
			}

			set
			{

					// A changed key drops the cached related Invoice so it is not reused for the
					// new key, and notices go out for both the relation and the key.
					if (base.SetSystemInt64(ExportInvoiceMetadata.ColumnNames.IdInvoice, value))
					{
						this._UpToInvoiceByIdInvoice = null;
						this.OnPropertyChanged("UpToInvoiceByIdInvoice");
						this.OnPropertyChanged("IdInvoice");
					}
			}
		}
		/// <summary>
		/// Maps to ExportInvoice.IdExportRule
		/// </summary>
		virtual public Int64? IdExportRule
		{
			get
			{
				return base.GetSystemInt64(ExportInvoiceMetadata.ColumnNames.IdExportRule);
			}

			set
			{

					// Same as IdInvoice: a changed key clears the cached ExportRule and notifies
					// both properties.
					if (base.SetSystemInt64(ExportInvoiceMetadata.ColumnNames.IdExportRule, value))
					{
						this._UpToExportRuleByIdExportRule = null;
						this.OnPropertyChanged("UpToExportRuleByIdExportRule");
						this.OnPropertyChanged("IdExportRule");
					}
			}
		}
		/// <summary>
		/// Maps to ExportInvoice.ExportInvoiceCompleted
		/// </summary>
		virtual public Boolean ExportInvoiceCompleted
		{
			get
			{
				return base.GetSystemBoolean(ExportInvoiceMetadata.ColumnNames.ExportInvoiceCompleted).Value;
			}

			set
			{
				if (base.SetSystemBoolean(ExportInvoiceMetadata.ColumnNames.ExportInvoiceCompleted, value))
					this.OnPropertyChanged("ExportInvoiceCompleted");
			}
		}
		/// <summary>
		/// Maps to ExportInvoice.ExportInvoiceCreatedDate
		/// </summary>
		virtual public System.DateTime ExportInvoiceCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(ExportInvoiceMetadata.ColumnNames.ExportInvoiceCreatedDate).Value;
				// A stored SQL Server minimum is handed back as DateTime.MinValue, undoing the
				// clamp in the setter.
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;
				return data;
			}

			set
			{
					// Values below the SQL Server datetime minimum are raised to it, so writing
					// DateTime.MinValue stores that minimum and the getter returns
					// DateTime.MinValue again.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					if (base.SetSystemDateTime(ExportInvoiceMetadata.ColumnNames.ExportInvoiceCreatedDate, value))
						this.OnPropertyChanged("ExportInvoiceCreatedDate");
			}
		}
		/// <summary>
		/// Maps to ExportInvoice.ExportInvoiceSuccessDate
		/// </summary>
		virtual public System.DateTime? ExportInvoiceSuccessDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ExportInvoiceMetadata.ColumnNames.ExportInvoiceSuccessDate);
				// Same mapping as the created date, with null passed through unchanged.
				if (data.HasValue && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;
				return data;
			}

			set
			{
				if (value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if (base.SetSystemDateTime(ExportInvoiceMetadata.ColumnNames.ExportInvoiceSuccessDate, value))
					this.OnPropertyChanged("ExportInvoiceSuccessDate");
			}
		}
		/// <summary>
		/// Tests the raw column, since the property getter turns null into an empty string and
		/// cannot tell null from empty.
		/// </summary>
		virtual public System.String ExportInvoiceCancelledReasonOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(ExportInvoiceMetadata.ColumnNames.ExportInvoiceCancelledReason) == null)
				return defaultValue;
			return ExportInvoiceCancelledReason;
		}
		virtual public bool ExportInvoiceCancelledReasonIsNull
		{
			get
			{
				// True only for a null column; an empty string counts as set.
				return base.GetSystemString(ExportInvoiceMetadata.ColumnNames.ExportInvoiceCancelledReason) == null;
			}
		}
		/// <summary>
		/// Maps to ExportInvoice.ExportInvoiceCancelledReason
		/// </summary>
		virtual public System.String ExportInvoiceCancelledReason
		{
			get
			{
				// Callers never get null from this getter, only string.Empty.
				if (base.GetSystemString(ExportInvoiceMetadata.ColumnNames.ExportInvoiceCancelledReason) == null)
					return string.Empty;

					return base.GetSystemString(ExportInvoiceMetadata.ColumnNames.ExportInvoiceCancelledReason);
			}

			set
			{ EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportInvoiceMetadata.PropertyNames.ExportInvoiceCancelledReason);
				if (colmeta != null)
				{
					// Text longer than the column's CharacterMaxLength is cut to fit: with a
					// maximum of 50, a 60-character reason keeps its first 50 characters; a
					// maximum of 0 or less, or no metadata, leaves it whole.
					int max = (int)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max)
					{
						if (max > 0 && value.Length > max)
							value = value.Substring(0, max);
					}
				}
				if (base.SetSystemString(ExportInvoiceMetadata.ColumnNames.ExportInvoiceCancelledReason, value))
					this.OnPropertyChanged("ExportInvoiceCancelledReason");
			}
		}
		/// <summary>
		/// For internal use only.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Built on first use, which also restores it after deserialization because the
				// field is not serialized.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return ExportInvoiceMetadata.Meta();
			}
		}		
		
		/// <summary>
		/// Provides direct access to the query object that was created when this entity was loaded.
		/// This is useful for instance when you want to update a property and send only that set
		/// of changes to the datasource.  Note: the query object for an Entity is not maintained
		/// after a Save() operation, or if the Query property is set or changed.
		/// </summary>
		public ExportInvoiceQuery Query
		{
			get
			{
				if (query == null)
				{
					// The lazily built query copies the entity's connection name at that moment;
					// InitQuery then attaches the load callback.
					query = new ExportInvoiceQuery();
					query.es2.Connection.Name = base.es.Connection.Name;
					InitQuery(query);
				}
				return this.query;
			}
		}
		
		/// <summary>
		/// Load an object from the database based on a dynamic query.
		/// </summary>
		/// <param name="query">ExportInvoiceQuery accessor class used to load the object.</param>
		/// <returns>Returns true if the query succeeded in finding a record, otherwise false</returns>
		public bool Load(ExportInvoiceQuery query)
		{
			DateTime startime = DateTime.UtcNow;
			// The given query replaces any cached one, so Query returns it afterward; the log
			// always records one row, found or not.
			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load(); 
			DateTime stopTime = DateTime.UtcNow;
			ExportInvoice.LogDatabasePerformance(startime, stopTime, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return success;

		}
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name and returns 0 when no metadata matches.
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
				return (int)colmeta.CharacterMaxLength;
			else
				return 0;
		}
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Query used by the last Load, or one built lazily by Query.
		/// </summary>
		private ExportInvoiceQuery query;

		/// <summary>
		/// Cached related ExportRule, cleared by the IdExportRule setter when the key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected ExportRule _UpToExportRuleByIdExportRule;

		/// <summary>
		/// Cached related Invoice, cleared by the IdInvoice setter when the key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Invoice _UpToInvoiceByIdInvoice;

		#region String Properties

		/// <summary>
		/// Text view over one entity; it holds no values and reads and writes through the entity's
		/// typed properties.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esExportInvoice entity)
			{
				this.entity = entity;
			}
			public System.String IdExportInvoice
			{
				get
				{
					System.Int64? data = entity.IdExportInvoice;

					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input is ignored because the key cannot be null; other text
					// must parse as Int64 or Convert throws.
					if(value!=null && value.Length>0)
						entity.IdExportInvoice = System.Convert.ToInt64(value);
				}
			}
			public System.String IdInvoice
			{
				get
				{
					System.Int64? data = entity.IdInvoice;

					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text clears the nullable column.
					if (value == null || value.Length == 0)
						entity.IdInvoice = null;
					else
						entity.IdInvoice = System.Convert.ToInt64(value);
				}
			}
			public System.String IdExportRule
			{
				get
				{
					System.Int64? data = entity.IdExportRule;

					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.IdExportRule = null;
					else
						entity.IdExportRule = System.Convert.ToInt64(value);
				}
			}
			public System.String ExportInvoiceCompleted
			{
				get
				{
					System.Boolean? data = entity.ExportInvoiceCompleted;

					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case; other text
					// throws.
					if(value!=null && value.Length>0)
						entity.ExportInvoiceCompleted = System.Convert.ToBoolean(value);
				}
			}
			public System.String ExportInvoiceCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ExportInvoiceCreatedDate;

					// Formats with the current culture, and the setter parses with the current
					// culture as well.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value!=null && value.Length>0)
						entity.ExportInvoiceCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			public System.String ExportInvoiceSuccessDate
			{
				get
				{
					System.DateTime? data = entity.ExportInvoiceSuccessDate;

					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.ExportInvoiceSuccessDate = null;
					else
						entity.ExportInvoiceSuccessDate = System.Convert.ToDateTime(value);
				}
			}
			public System.String ExportInvoiceCancelledReason
			{
				get
				{
					System.String data = entity.ExportInvoiceCancelledReason;

					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty stores null; text that is too long is cut by the entity's
					// setter.
					if (value == null || value.Length == 0)
						entity.ExportInvoiceCancelledReason = null;
					else
						entity.ExportInvoiceCancelledReason = System.Convert.ToString(value);
				}
			}
			private esExportInvoice entity;
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(ExportInvoiceQuery query)
		{
			// Points the query's load callback at this entity's OnQueryLoaded and gives it the
			// entity's connection only when it has none of its own.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		#endregion
	}
}
