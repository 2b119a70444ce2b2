/*
 * Abstract EntitySpaces entity for one CustomerServiceTicketCategory row, holding typed properties
 * over the base column storage, a lazily created string view (str), and primary-key loading
 * through either a dynamic query or a stored procedure. The connection name comes from SessionData
 * using forceDatabaseGroup, both at construction and whenever ForceDataBaseGroup is called, and a
 * query created afterwards copies that name. SetProperty sends null and string values through the
 * esStrings converters and other values to the typed setters. Load stores the given query, wires
 * it to this entity with InitQuery, runs it and logs how long it took.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable entity base; the string wrapper field is marked NonSerialized and is rebuilt on
	/// demand after deserialization.
	/// </summary>
	[Serializable]
	abstract public class esCustomerServiceTicketCategory : esEntity
	{
		/// <summary>
		/// forceDatabaseGroup has not been assigned yet, so the connection name is resolved with
		/// the int default 0 until ForceDataBaseGroup is called.
		/// </summary>
		public esCustomerServiceTicketCategory()
		{

			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketCategory", "Constructor");
		}

        /// <summary>
		/// Overrides the database group used for this entity's connection.
		/// </summary>
		/// <param name="databaseGroupEnumVal"> Specifies the database group to switch to.
		///</param>
		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			// The field must be assigned before the name is recomputed, because GetSqlConnName is
			// passed this field.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "CustomerServiceTicketCategory", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Database group passed to every connection-name lookup in this class and forwarded to the
		/// query in LoadByPrimaryKeyDynamic; defaults to 0.
		/// </summary>
		internal int forceDatabaseGroup;

		public object GetColumn(string columnName)
		{
			// Returns whatever GlobalMetadata.GetColumnCheck makes of the base column value for
			// this name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Chooses the load path from the connection's own SqlAccessType; every value other than
		/// DynamicSQL takes the stored-procedure path.
		/// </summary>
		virtual public bool LoadByPrimaryKey(long idCustomerServiceTicketCategory)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			return LoadByPrimaryKeyDynamic(idCustomerServiceTicketCategory);
			else
			return LoadByPrimaryKeyStoredProcedure(idCustomerServiceTicketCategory);
		}

		/// <summary>
		/// Same as the overload above, but the caller's access type decides the path instead of the
		/// connection setting.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idCustomerServiceTicketCategory)
        {
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idCustomerServiceTicketCategory);
			else
				return LoadByPrimaryKeyStoredProcedure(idCustomerServiceTicketCategory);
        }

		private bool LoadByPrimaryKeyDynamic(long idCustomerServiceTicketCategory)
		{
			// A new query is built for each call, so filters left on the cached Query do not
			// affect this lookup.
			CustomerServiceTicketCategoryQuery q = new CustomerServiceTicketCategoryQuery();
			// After the query's connection name is set by ForceDataBaseGroup and ReadWriteDb, it
			// is copied to the entity so both share it; InitQuery later keeps the query's
			// connection because it already has one.
			q.ForceDataBaseGroup(this.forceDatabaseGroup); q.ReadWriteDb(); this.es.Connection.Name = q.es2.Connection.Name;
			q.Where(q.IdCustomerServiceTicketCategory == idCustomerServiceTicketCategory);
			// Load makes this query the cached one and returns whatever its Load reports.
			return Load(q);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idCustomerServiceTicketCategory)
		{
			esParameters parms = new esParameters();
			// The key must match the parameter name the stored procedure named by
			// es.spLoadByPrimaryKey expects.
			parms.Add("IdCustomerServiceTicketCategory",idCustomerServiceTicketCategory);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Keys are applied one at a time, so an unknown name throws after earlier keys have
		/// already been set; a key that is not a string throws an InvalidCastException in the loop.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Names that are not metadata properties may still be extra columns on the loaded row,
			// which are set directly; anything else throws.
			if (CustomerServiceTicketCategoryMetadata.Meta().Columns.FindByPropertyName(name) == null)
			{
				if (this.ContainsColumn(name))
				{
					this.SetColumn(name, value);
				}
				else
				{
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
			else
			{
				// Null and string values go through the esStrings setters, which parse text; for
				// example "42" for IdClient becomes 42L, while null or "" for IdClient clears it
				// to null.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdCustomerServiceTicketCategory": this.str.IdCustomerServiceTicketCategory = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "CustomerServiceTicketCategoryTitle": this.str.CustomerServiceTicketCategoryTitle = (string)value; break;
						case "CustomerServiceTicketCategoryCreatedDate": this.str.CustomerServiceTicketCategoryCreatedDate = (string)value; break;
						case "CustomerServiceTicketCategoryCreatedIdUser": this.str.CustomerServiceTicketCategoryCreatedIdUser = (string)value; break;
						case "CustomerServiceTicketCategoryIssueBlame": this.str.CustomerServiceTicketCategoryIssueBlame = (string)value; break;
						case "CustomerServiceTicketCategoryStatus": this.str.CustomerServiceTicketCategoryStatus = (string)value; break;
						case "CustomerServiceTicketCategorySystemStartup": this.str.CustomerServiceTicketCategorySystemStartup = (string)value; break;
						case "CustomerServiceTicketCategoryAka": this.str.CustomerServiceTicketCategoryAka = (string)value; break;
						case "CustomerServiceTicketCategoryDefaultOnFreightReport": this.str.CustomerServiceTicketCategoryDefaultOnFreightReport = (string)value; break;
					}
				}
				else
				{
					// Reached only with a non-null, non-string value; Title and Aka have no case
					// here, so such values for them fall to default and are ignored.
					switch (name)
					{
						case "IdCustomerServiceTicketCategory":
							if (value == null || value is System.Int64)
								this.IdCustomerServiceTicketCategory = (System.Int64)value;
							OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.IdCustomerServiceTicketCategory);
							break;

						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.IdClient);
							break;

						case "CustomerServiceTicketCategoryCreatedDate":
							if (value == null || value is System.DateTime)
								this.CustomerServiceTicketCategoryCreatedDate = (System.DateTime)value;
							OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryCreatedDate);
							break;

						case "CustomerServiceTicketCategoryCreatedIdUser":
							if (value == null || value is System.Int64)
								this.CustomerServiceTicketCategoryCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryCreatedIdUser);
							break;

						case "CustomerServiceTicketCategoryIssueBlame":
							if (value == null || value is System.Int32)
								this.CustomerServiceTicketCategoryIssueBlame = (System.Int32)value;
							OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryIssueBlame);
							break;

						case "CustomerServiceTicketCategoryStatus":
							if (value == null || value is System.Int32)
								this.CustomerServiceTicketCategoryStatus = (System.Int32)value;
							OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryStatus);
							break;

						case "CustomerServiceTicketCategorySystemStartup":
							if (value == null || value is System.Int32)
								this.CustomerServiceTicketCategorySystemStartup = (System.Int32?)value;
							OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategorySystemStartup);
							break;

						case "CustomerServiceTicketCategoryDefaultOnFreightReport":
							if (value == null || value is System.Boolean)
								this.CustomerServiceTicketCategoryDefaultOnFreightReport = (System.Boolean?)value;
							OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryDefaultOnFreightReport);
							break;

						default:
							break;
					}
				}
			}
        } 


		#region Properties

		/// <summary>
		/// Maps to CustomerServiceTicketCategory.IdCustomerServiceTicketCategory
		/// </summary>
		virtual public long IdCustomerServiceTicketCategory
		{
			get
			{
				// Nullable.Value throws InvalidOperationException when the column holds no value,
				// for example on a new entity before the key is set.
				return base.GetSystemInt64(CustomerServiceTicketCategoryMetadata.ColumnNames.IdCustomerServiceTicketCategory).Value;
			}

			set
			{
				// OnPropertyChanged is raised only when the base setter reports that the stored
				// value changed.
				if(base.SetSystemInt64(CustomerServiceTicketCategoryMetadata.ColumnNames.IdCustomerServiceTicketCategory, value))
				{
					this.OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.IdCustomerServiceTicketCategory);
				}
			}
		}

		/// <summary>
		/// Maps to CustomerServiceTicketCategory.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(CustomerServiceTicketCategoryMetadata.ColumnNames.IdClient);
			}

			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketCategoryMetadata.ColumnNames.IdClient, value))
				{
					this.OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.IdClient);
				}
			}
		}

		/// <summary>
		/// Maps to CustomerServiceTicketCategory.CustomerServiceTicketCategoryTitle
		/// </summary>
		virtual public System.String CustomerServiceTicketCategoryTitle
		{
			get
			{
				System.String data = base.GetSystemString(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryTitle);
				// A null column is returned as an empty string, so callers cannot tell null from
				// "" through this property.
				return data == null ? String.Empty : data;
			}

			set
			{
				// Values longer than the column's CharacterMaxLength are cut; for example with a
				// limit of 50, a 60-character title keeps its first 50 characters, and a limit of
				// 0 or less leaves the value untouched.
				esColumnMetadata column = Meta.Columns.FindByPropertyName(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryTitle);
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryTitle, value))
				{
					this.OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryTitle);
				}
			}
		}

		/// <summary>
		/// Maps to CustomerServiceTicketCategory.CustomerServiceTicketCategoryCreatedDate
		/// </summary>
		virtual public System.DateTime CustomerServiceTicketCategoryCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryCreatedDate);
				// A stored SqlDateTime.MinValue is read back as DateTime.MinValue; a null column
				// is not equal to it and reaches data.Value, which throws.
				return data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data.Value;
			}

			set
			{
				// Dates earlier than SqlDateTime.MinValue, such as DateTime.MinValue, are raised
				// to that minimum, and the getter maps it back to DateTime.MinValue.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryCreatedDate, value))
				{
					this.OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryCreatedDate);
				}
			}
		}

		/// <summary>
		/// Maps to CustomerServiceTicketCategory.CustomerServiceTicketCategoryCreatedIdUser
		/// </summary>
		virtual public System.Int64? CustomerServiceTicketCategoryCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryCreatedIdUser);
			}

			set
			{
				if(base.SetSystemInt64(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryCreatedIdUser, value))
				{
					this.OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryCreatedIdUser);
				}
			}
		}

		/// <summary>
		/// Maps to CustomerServiceTicketCategory.CustomerServiceTicketCategoryIssueBlame
		/// </summary>
		virtual public System.Int32 CustomerServiceTicketCategoryIssueBlame
		{
			get
			{
				// Throws InvalidOperationException through Nullable.Value when the column is null.
				return base.GetSystemInt32(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryIssueBlame).Value;
			}

			set
			{
				if(base.SetSystemInt32(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryIssueBlame, value))
				{
					this.OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryIssueBlame);
				}
			}
		}

		/// <summary>
		/// Maps to CustomerServiceTicketCategory.CustomerServiceTicketCategoryStatus
		/// </summary>
		virtual public System.Int32 CustomerServiceTicketCategoryStatus
		{
			get
			{
				// Throws InvalidOperationException through Nullable.Value when the column is null.
				return base.GetSystemInt32(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryStatus).Value;
			}

			set
			{
				if(base.SetSystemInt32(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryStatus, value))
				{
					this.OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryStatus);
				}
			}
		}

		/// <summary>
		/// Maps to CustomerServiceTicketCategory.CustomerServiceTicketCategorySystemStartup
		/// </summary>
		virtual public System.Int32? CustomerServiceTicketCategorySystemStartup
		{
			get
			{
				return base.GetSystemInt32(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategorySystemStartup);
			}

			set
			{
				if(base.SetSystemInt32(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategorySystemStartup, value))
				{
					this.OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategorySystemStartup);
				}
			}
		}

		/// <summary>
		/// Maps to CustomerServiceTicketCategory.CustomerServiceTicketCategoryAka
		/// </summary>
		virtual public System.String CustomerServiceTicketCategoryAkaOrDefaultValue(string defaultValue)
		{
			// Tests the raw column rather than the property, which turns null into ""; a null
			// column yields defaultValue, while a stored "" is returned as "".
			if (this.GetSystemString(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryAka) == null)
				return defaultValue;
			else
				return CustomerServiceTicketCategoryAka;
		}
		virtual public System.Boolean CustomerServiceTicketCategoryAkaIsNull
		{
			get
			{
				// The only way to detect null here, because the CustomerServiceTicketCategoryAka
				// getter hides null as an empty string.
				return base.GetSystemString(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryAka) == null;
			}
		}	
		virtual public System.String CustomerServiceTicketCategoryAka
		{
			get
			{
				System.String data = base.GetSystemString(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryAka);
				return data == null ? String.Empty : data;
			}

			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryAka);
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					// Same truncation rule as the title: cut to CharacterMaxLength when that limit
					// is positive.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryAka, value))
				{
					this.OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryAka);
				}
			}
		}

		/// <summary>
		/// Maps to CustomerServiceTicketCategory.CustomerServiceTicketCategoryDefaultOnFreightReport
		/// </summary>
		virtual public System.Boolean? CustomerServiceTicketCategoryDefaultOnFreightReport
		{
			get
			{
				return base.GetSystemBoolean(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryDefaultOnFreightReport);
			}

			set
			{
				if(base.SetSystemBoolean(CustomerServiceTicketCategoryMetadata.ColumnNames.CustomerServiceTicketCategoryDefaultOnFreightReport, value))
				{
					this.OnPropertyChanged(CustomerServiceTicketCategoryMetadata.PropertyNames.CustomerServiceTicketCategoryDefaultOnFreightReport);
				}
			}
		}
		#endregion
		
		#region String Properties

		/// <summary>
		/// Not serialized; the str getter recreates it after deserialization because it checks for
		/// null.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		[Browsable(false)]
		public esStrings str
		{
			get
			{
				// Created on first use and kept for the life of the entity.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}

		/// <summary>
		/// String-typed view used by SetProperty and data binding; each member reads and writes the
		/// entity property, converting with Convert.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esCustomerServiceTicketCategory entity)
			{
				this.entity = entity;
			}

			public System.String IdCustomerServiceTicketCategory
			{
				get
				{
					// The entity property is non-nullable, so a null column throws in its getter
					// before this null check is reached.
					System.Int64? data = entity.IdCustomerServiceTicketCategory;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// For non-nullable columns, null or "" is ignored and the current value stays;
					// text that is not a number, such as "abc", makes Convert.ToInt64 throw
					// FormatException.
					if(value != null && value.Length > 0)
						entity.IdCustomerServiceTicketCategory = Convert.ToInt64(value);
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
					// For nullable columns an empty string clears the value to null instead of
					// being ignored.
					if( value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}

			public System.String CustomerServiceTicketCategoryTitle
			{
				get
				{
					System.String data = entity.CustomerServiceTicketCategoryTitle;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// An empty string is stored as null, which the entity getter then reads back
					// as "".
					if( value == null || value.Length == 0)
						entity.CustomerServiceTicketCategoryTitle = null;
					else
						entity.CustomerServiceTicketCategoryTitle = Convert.ToString(value);
				}
			}

			public System.String CustomerServiceTicketCategoryCreatedDate
			{
				get
				{
					System.DateTime? data = entity.CustomerServiceTicketCategoryCreatedDate;
					// Convert.ToString formats with the current culture, and the setter parses
					// with Convert.ToDateTime in the current culture, so text round-trips only
					// under the same culture.
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Null or "" leaves the date unchanged; parsed dates still pass through the
					// SqlDateTime.MinValue clamp in the entity setter.
					if(value != null && value.Length > 0)
						entity.CustomerServiceTicketCategoryCreatedDate = Convert.ToDateTime(value);
				}
			}

			public System.String CustomerServiceTicketCategoryCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.CustomerServiceTicketCategoryCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0)
						entity.CustomerServiceTicketCategoryCreatedIdUser = null;
					else
						entity.CustomerServiceTicketCategoryCreatedIdUser = Convert.ToInt64(value);
				}
			}

			public System.String CustomerServiceTicketCategoryIssueBlame
			{
				get
				{
					System.Int32? data = entity.CustomerServiceTicketCategoryIssueBlame;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Null or "" leaves the value unchanged; text outside the Int32 range makes
					// Convert.ToInt32 throw OverflowException.
					if(value != null && value.Length > 0)
						entity.CustomerServiceTicketCategoryIssueBlame = Convert.ToInt32(value);
				}
			}

			public System.String CustomerServiceTicketCategoryStatus
			{
				get
				{
					System.Int32? data = entity.CustomerServiceTicketCategoryStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value != null && value.Length > 0)
						entity.CustomerServiceTicketCategoryStatus = Convert.ToInt32(value);
				}
			}

			public System.String CustomerServiceTicketCategorySystemStartup
			{
				get
				{
					System.Int32? data = entity.CustomerServiceTicketCategorySystemStartup;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty text clears this nullable column to null.
					if( value == null || value.Length == 0)
						entity.CustomerServiceTicketCategorySystemStartup = null;
					else
						entity.CustomerServiceTicketCategorySystemStartup = Convert.ToInt32(value);
				}
			}

			public System.String CustomerServiceTicketCategoryAka
			{
				get
				{
					System.String data = entity.CustomerServiceTicketCategoryAka;
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0)
						entity.CustomerServiceTicketCategoryAka = null;
					else
						entity.CustomerServiceTicketCategoryAka = Convert.ToString(value);
				}
			}

			public System.String CustomerServiceTicketCategoryDefaultOnFreightReport
			{
				get
				{
					System.Boolean? data = entity.CustomerServiceTicketCategoryDefaultOnFreightReport;
					// Convert.ToString yields "True" or "False"; on write, Convert.ToBoolean
					// accepts "true" or "false" in any case and throws FormatException on text
					// such as "1".
					return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if( value == null || value.Length == 0)
						entity.CustomerServiceTicketCategoryDefaultOnFreightReport = null;
					else
						entity.CustomerServiceTicketCategoryDefaultOnFreightReport = Convert.ToBoolean(value);
				}
			}
			/// <summary>
			/// Back reference to the owning entity that every conversion reads and writes.
			/// </summary>
			private esCustomerServiceTicketCategory entity;
		}
		#endregion
		
    	#region Query Logic

		/// <summary>
		/// Cached query returned by Query; Load replaces it with the query it is given.
		/// </summary>
		private CustomerServiceTicketCategoryQuery query;
		protected override IMetadata Meta
		{
			// Shared metadata used for property lookups, length limits and GetColumnLength.
			get { return CustomerServiceTicketCategoryMetadata.Meta(); }
		}	
		
		/// <summary>
		/// Get or Initialize the CustomerServiceTicketCategoryQuery instance field
		/// </summary>
		public CustomerServiceTicketCategoryQuery Query
		{
			get
			{ 
				// The query is built once; the entity's connection name at that moment is copied
				// to it, so a later ForceDataBaseGroup call does not rename a query that already
				// exists.
				if(query == null)
				{
					query = new CustomerServiceTicketCategoryQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}

				return query; 
			}
		}
		
		public bool Load(CustomerServiceTicketCategoryQuery query)
		{
			// Elapsed time is measured in UTC around the query run and passed to the performance
			// log with a count of 1 and the SQL text from LastQuery.
			DateTime dtStart = DateTime.UtcNow;
			// Storing the query first means the Query getter below returns this same instance
			// instead of creating a new one.
			this.query = query;
			InitQuery(this.query);
			bool retVal = Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			CustomerServiceTicketCategory.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return retVal;
		}

		protected void InitQuery(CustomerServiceTicketCategoryQuery query)
		{
			// Sends the loaded results back through this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			// A connection the query already has, like the one set up in LoadByPrimaryKeyDynamic,
			// is kept; only a query without one borrows the entity's connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = this.es.Connection;
			}
		}

		
		#endregion

		/// <summary>
		/// Gets the length of the particular columns from the metadata.
		/// </summary>
		/// <param name="columnName">Column to find length for</param>
		/// <returns></returns>
		public int GetColumnLength(string columnName)
		{
			// Despite the parameter name, the lookup is by property name; an unknown name returns
			// 0, the same value the string setters treat as having no length limit.
			esColumnMetadata column = Meta.Columns.FindByPropertyName(columnName);
			 
			return column == null ? 0 : (int) column.CharacterMaxLength;
		}

	}
}
