/*
 * Defines an abstract EntitySpaces entity for one ExportImage row, with typed column properties,
 * load-by-key logic and a string-conversion wrapper. The connection name comes from SessionData,
 * once at construction and again when ForceDataBaseGroup is called. LoadByPrimaryKey either builds
 * a dynamic ExportImageQuery or calls a stored procedure, depending on the SQL access type.
 * SetProperty sends null and string values through the nested esStrings converters and typed
 * values through the typed setters. The typed setters raise change notifications only when the
 * base setter reports a change, and changing a foreign key clears the cached related object. Load
 * times each query and logs it through ExportImage.LogDatabasePerformance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportImage : esEntity
	{
		#region forceDatabaseGroup code

		/// <summary>
		/// Group number passed to GetSqlConnName. It has no initializer, so it is 0 when the
		/// constructor runs and changes only through ForceDataBaseGroup.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esExportImage()
		{
			// Resolves the connection name with group 0. ForceDataBaseGroup repeats this lookup
			// with the chosen group, so anything done before forcing uses this first name.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1,
				this.forceDatabaseGroup,
				"ExportImage",
				"Constructor");
			
		}

		/// <summary>
		/// Force this entity to use the Database Group specified in the
		/// optional enumeration that was passed.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{

			// Stored before the lookup because LoadByPrimaryKeyDynamic also passes this field to
			// its query, so later dynamic loads follow the forced group.
			this.forceDatabaseGroup = databaseGroupEnumVal;

			// Optimization of the es.Connection.Name
			this.es.Connection.Name = 
				DataAccess.SessionData.Instance.GetSqlConnName(
				DataAccess.SessionData.SQL1,
				this.forceDatabaseGroup,
				"ExportImage",
				"ForceDataBaseGroup");

		}
		#endregion
		
		#region esFill Methods
		
		#region GetColumn
		/// <summary>
		/// Declared without override, so it hides the base GetColumn. Callers holding a base-typed
		/// reference get the value without the GetColumnCheck step.
		/// </summary>
		public object GetColumn(string columnName)
		{
			object o = base.GetColumn(columnName);
			
			return GlobalMetadata.GetColumnCheck(o, columnName);
		}
		#endregion
	override protected IMetadata Meta
		{
			get
			{
				return BusinessObjects.ExportImageMetadata.Meta();
			}
		}	
		

	#region Query Logic
		/// <summary>
		/// Routes the query's load callback to this entity's OnQueryLoaded. The entity's connection
		/// is given only when the query has none, so a connection already set on the query is kept.
		/// </summary>
		protected void InitQuery(ExportImageQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}	
		
		#region Dynamic
		private bool LoadByPrimaryKeyDynamic(System.Int64 idExportImage)
		{
			ExportImageQuery query = new ExportImageQuery();
			// The query resolves its own connection from the forced group and ReadWriteDb. The
			// entity then adopts that connection name, so its later work targets the same
			// database.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdExportImage == idExportImage);

			
			// Load stores this query as the entity's Query and logs its timing.
			return this.Load(query);
		}

		#endregion
		
		#region StoredProcedure
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idExportImage)
		{
			esParameters parms = new esParameters();
			// The key is passed under the name IdExportImage to the procedure named by
			// es.spLoadByPrimaryKey.
			parms.Add("IdExportImage",idExportImage);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		
		#region LoadByPrimaryKey
		public virtual bool LoadByPrimaryKey(System.Int64 idExportImage)
		{
			// Any access type other than DynamicSQL takes the stored-procedure path.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportImage);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportImage);
		}
		#endregion
		
		#region LoadByPrimaryKey using esSqlAccessType
		/// <summary>
		/// Same dispatch as the overload above, but the caller chooses the access type instead of
		/// the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idExportImage)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportImage);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportImage);
		}
		#endregion
		
		#endregion

		#endregion

		#region Properties


		public override void SetProperties(IDictionary values)
		{
			// Keys are cast to string, so a non-string key throws. An unknown name throws from
			// SetProperty and stops the loop, leaving the keys handled before it already applied.
			foreach (string propertyName in values.Keys)
			this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// A name that is not a mapped property but exists as a column is set as a raw column.
			// If it is neither, an Exception is thrown.
			if(this.Meta.Columns.FindByPropertyName(name) == null) {
				if(this.ContainsColumn(name))
					this.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
			else
			{
				// Null and string values go through the esStrings converters, so "42" for
				// IdExportImage becomes Int64 42. Null clears the nullable columns but is ignored
				// for IdExportImage, ExportImageCompleted and ExportImageCreatedDate, whose
				// converters skip null.
				if(value == null || value is System.String)
				{
					switch(name)
					{
						case "IdExportImage": this.str.IdExportImage = (string)value; break;							
						case "IdConsignmentImage": this.str.IdConsignmentImage = (string)value; break;
						case "IdExportRule": this.str.IdExportRule = (string)value; break;
						case "ExportImageCompleted": this.str.ExportImageCompleted = (string)value; break;
						case "ExportImageCreatedDate": this.str.ExportImageCreatedDate = (string)value; break;
						case "ExportImageSuccessDate": this.str.ExportImageSuccessDate = (string)value; break;
						case "ExportImageCancelledReason": this.str.ExportImageCancelledReason = (string)value; break;
						
						default:
							break;
					}
				}
				else
				{
					// Only non-null, non-string values reach here. A value of the wrong type, such
					// as Int32 5 for IdExportImage, is not assigned, but OnPropertyChanged still
					// fires. A non-string ExportImageCancelledReason falls to default and is
					// ignored.
					switch(name)
					{
						case "IdExportImage":
							if(value == null || value is System.Int64)
								this.IdExportImage = (System.Int64)value;
							OnPropertyChanged("IdExportImage");
							break;
						
						case "IdConsignmentImage":
							if(value == null || value is System.Int64)
								this.IdConsignmentImage = (System.Int64?)value;
							OnPropertyChanged("IdConsignmentImage");
							break;
						
						case "IdExportRule":
							if(value == null || value is System.Int64)
								this.IdExportRule = (System.Int64?)value;
							OnPropertyChanged("IdExportRule");
							break;
						
						case "ExportImageCompleted":
							if(value == null || value is System.Boolean)
								this.ExportImageCompleted = (System.Boolean)value;
							OnPropertyChanged("ExportImageCompleted");
							break;
						
						case "ExportImageCreatedDate":
							if(value == null || value is System.DateTime)
								this.ExportImageCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ExportImageCreatedDate");
							break;
						
						case "ExportImageSuccessDate":
							if(value == null || value is System.DateTime)
								this.ExportImageSuccessDate = (System.DateTime?)value;
							OnPropertyChanged("ExportImageSuccessDate");
							break;
						
						default:
							break;
					}
				}
			}
		}
		
		/// <summary>
		/// Maps to ExportImage.IdExportImage
		/// </summary>
		virtual public System.Int64 IdExportImage
		{
			get
			{
				// GetSystemInt64 returns a nullable, so .Value throws InvalidOperationException
				// when the column holds no value.
				return base.GetSystemInt64(ExportImageMetadata.ColumnNames.IdExportImage).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ExportImageMetadata.ColumnNames.IdExportImage, value))
				{
					OnPropertyChanged("IdExportImage");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ExportImage.IdConsignmentImage
		/// </summary>
		virtual public System.Int64? IdConsignmentImage
		{
			get
			{
				return base.GetSystemInt64(ExportImageMetadata.ColumnNames.IdConsignmentImage);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportImageMetadata.ColumnNames.IdConsignmentImage, value))
				{
					// A new key drops the cached ConsignmentImage so an object for the old key is
					// not kept, and notifies listeners of the relationship property as well.
					this._UpToConsignmentImageByIdConsignmentImage = null;
					this.OnPropertyChanged("UpToConsignmentImageByIdConsignmentImage");
					OnPropertyChanged("IdConsignmentImage");
				}
			}
		}
		
		/// <summary>
		/// Maps to ExportImage.IdExportRule
		/// </summary>
		virtual public System.Int64? IdExportRule
		{
			get
			{
				return base.GetSystemInt64(ExportImageMetadata.ColumnNames.IdExportRule);
			}
			
			set
			{
				if(base.SetSystemInt64(ExportImageMetadata.ColumnNames.IdExportRule, value))
				{
					// Same reasoning as IdConsignmentImage, here for the cached ExportRule.
					this._UpToExportRuleByIdExportRule = null;
					this.OnPropertyChanged("UpToExportRuleByIdExportRule");
					OnPropertyChanged("IdExportRule");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ExportImage.ExportImageCompleted
		/// </summary>
		virtual public System.Boolean ExportImageCompleted
		{
			get
			{
				return base.GetSystemBoolean(ExportImageMetadata.ColumnNames.ExportImageCompleted).Value;
			}
			
			set
			{
				if(base.SetSystemBoolean(ExportImageMetadata.ColumnNames.ExportImageCompleted, value))
				{
					OnPropertyChanged("ExportImageCompleted");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ExportImage.ExportImageCreatedDate
		/// </summary>
		virtual public System.DateTime ExportImageCreatedDate
		{
			get
			{
				System.DateTime data = base.GetSystemDateTime(ExportImageMetadata.ColumnNames.ExportImageCreatedDate).Value;
				// The smallest SQL Server datetime, which the setter stores in place of earlier
				// values, is read back as DateTime.MinValue. This way default(DateTime) survives a
				// write and read.
				return (data == SqlDateTime.MinValue.Value) ? DateTime.MinValue : data;
			}
			
			set
			{
				DateTime val = value;
				// Anything earlier than SqlDateTime.MinValue, such as DateTime.MinValue, is raised
				// to that minimum so the SQL datetime column accepts it.
				if(val < SqlDateTime.MinValue.Value) 
				{
					val = SqlDateTime.MinValue.Value;
				}
	
				if(base.SetSystemDateTime(ExportImageMetadata.ColumnNames.ExportImageCreatedDate, val))
				{
					OnPropertyChanged("ExportImageCreatedDate");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ExportImage.ExportImageSuccessDate
		/// </summary>
		virtual public System.DateTime? ExportImageSuccessDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(ExportImageMetadata.ColumnNames.ExportImageSuccessDate);
				// Same mapping as ExportImageCreatedDate; a null column stays null.
				return (data != null && data.Value == SqlDateTime.MinValue.Value) ? DateTime.MinValue : data;
			}
			
			set
			{
				// Null skips the clamp and clears the column.
				if(value != null)
				{
					DateTime? val = value;
					if(val < SqlDateTime.MinValue.Value) 
					{
						val = SqlDateTime.MinValue.Value;
					}
					value = val;
				}
	
				if(base.SetSystemDateTime(ExportImageMetadata.ColumnNames.ExportImageSuccessDate, value))
				{
					OnPropertyChanged("ExportImageSuccessDate");
				}
			}
		}

		virtual public string ExportImageCancelledReasonOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue only for a null column. A stored empty string comes back as
			// empty, not as the default.
			if(base.GetSystemString(ExportImageMetadata.ColumnNames.ExportImageCancelledReason) == null)
				return defaultValue;

			return this.ExportImageCancelledReason;
		}

		virtual public System.Boolean ExportImageCancelledReasonIsNull
		{
			get { return (base.GetSystemString(ExportImageMetadata.ColumnNames.ExportImageCancelledReason) == null); }
		}
		/// <summary>
		/// Maps to ExportImage.ExportImageCancelledReason
		/// </summary>
		virtual public System.String ExportImageCancelledReason
		{
			get
			{
				// Null reads as string.Empty, so use ExportImageCancelledReasonIsNull to tell null
				// from empty.
				if(base.GetSystemString(ExportImageMetadata.ColumnNames.ExportImageCancelledReason) == null)
					return string.Empty;
				return (System.String)base.GetSystemString(ExportImageMetadata.ColumnNames.ExportImageCancelledReason);
			}
			
			set
			{
				// Use the MaxLength property to ensure we trim the string down if it's too large
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ExportImageMetadata.PropertyNames.ExportImageCancelledReason);
				if(colmeta != null)
				{		
					// A CharacterMaxLength of 0 or less disables trimming. With 50, an
					// 80-character reason is stored as its first 50 characters.
					int mlWanted = (int)colmeta.CharacterMaxLength;
					if(value != null && value.Length > mlWanted && mlWanted > 0)
					{
						value = value.Substring(0, mlWanted);
					}		
				}
	
				if(base.SetSystemString(ExportImageMetadata.ColumnNames.ExportImageCancelledReason, value))
				{
					OnPropertyChanged("ExportImageCancelledReason");
				}
			}
		}
			
		#endregion


		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created on first use. Being NonSerialized, it is rebuilt the same way after
				// deserialization.
				if(esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}

		[NonSerialized]
		private esStrings esstrings;

		#region Query Properties

		/// <summary>
		/// Cached query, created by the Query getter or replaced by Load.
		/// </summary>
		private ExportImageQuery query;

		public ExportImageQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new ExportImageQuery();
					// Copies the entity's current connection name. A later ForceDataBaseGroup does
					// not update a query that was already created.
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				return this.query;
			}
		}

		public bool Load(ExportImageQuery query)
		{
			// Only the Load call sits between the two timestamps. A null argument throws inside
			// InitQuery before any timing is logged.
			DateTime databasePerformanceStartTime = DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
			// Query returns the query just stored, because this.query is now non-null.
			bool tmpResult =  this.Query.Load();
			DateTime databasePerformanceEndTime = DateTime.UtcNow;
			// Logs the load with a count of 1 and the SQL text from the query's LastQuery.
			ExportImage.LogDatabasePerformance(databasePerformanceStartTime, databasePerformanceEndTime, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return tmpResult;
		}
		#endregion	
			
		#region esStrings
		[Serializable]
		public sealed class esStrings
		{
			#region Constructors
			/// <summary>
			/// Holds no values of its own; every read and write goes straight through to the
			/// entity's typed properties.
			/// </summary>
			public esStrings(esExportImage entity)
			{
				this.entity = entity;
			}
			#endregion
		
	
			#region Properties
		
			public System.String IdExportImage
			{
				get
				{
					System.Int64? data = entity.IdExportImage;
					// Convert.ToString formats with the current culture. data is never null here,
					// because the typed getter throws first.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty input is ignored, since the key cannot be null. Non-numeric
					// text throws FormatException.
					if(value != null && value.Length > 0) 
					{
						entity.IdExportImage = System.Convert.ToInt64(value);
					}
				}
			}
				
			public System.String IdConsignmentImage
			{
				get
				{
					System.Int64? data = entity.IdConsignmentImage;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			  
					// Empty text clears the column to null, which the getter shows as string.Empty
					// again.
					if(value == null || value.Length == 0) 
					{
						entity.IdConsignmentImage = null;
					}
					else
					{
						entity.IdConsignmentImage = Convert.ToInt64(value);
					}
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
					{
						entity.IdExportRule = null;
					}
					else
					{
						entity.IdExportRule = Convert.ToInt64(value);
					}
				}
			}
				
			public System.String ExportImageCompleted
			{
				get
				{
					System.Boolean? data = entity.ExportImageCompleted;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
					{
						// Convert.ToBoolean accepts "True" or "False" in any case. Other text,
						// including "1", throws FormatException.
						entity.ExportImageCompleted = System.Convert.ToBoolean(value);
					}
				}
			}
				
			public System.String ExportImageCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ExportImageCreatedDate;
					// The clamped minimum reads as DateTime.MinValue and is formatted in the
					// current culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0) 
					{
						// Parsed with the current culture, so a text date round-trips only under
						// the same culture.
						entity.ExportImageCreatedDate = Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String ExportImageSuccessDate
			{
				get
				{
					System.DateTime? data = entity.ExportImageSuccessDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			  
					if(value == null || value.Length == 0) 
					{
						entity.ExportImageSuccessDate = null;
					}
					else
					{
						entity.ExportImageSuccessDate = Convert.ToDateTime(value);
					}
				}
			}
				
			public System.String ExportImageCancelledReason
			{
				get
				{
					System.String data = entity.ExportImageCancelledReason;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{			  
					if(value == null || value.Length == 0) 
					{
						// An empty string is stored as null. Because the typed getter maps null to
						// empty, both cases read back as "".
						entity.ExportImageCancelledReason = null;
					}
					else
					{
						entity.ExportImageCancelledReason = Convert.ToString(value);
					}
				}
			}
			

			private esExportImage entity;
			#endregion
		}
		#endregion
		
		#region Foreign Keys

		/// <summary>
		/// Cached related entities; the IdConsignmentImage and IdExportRule setters clear them when
		/// the key changes.
		/// </summary>
		[CLSCompliant(false)]
        protected internal ConsignmentImage _UpToConsignmentImageByIdConsignmentImage;

		[CLSCompliant(false)]
        protected internal ExportRule _UpToExportRuleByIdExportRule;

		#endregion
				
		#region Helper Methods
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name despite the parameter name. An unknown name gives 0.
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			return col != null ? (int)col.CharacterMaxLength : 0;
		}
		#endregion
	}
	
}
