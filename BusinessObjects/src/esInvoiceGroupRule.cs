/*
 * Holds one InvoiceGroupRule row as an abstract EntitySpaces entity, with typed properties, a
 * string view of every column (esStrings), name-based setters and load-by-key methods. The
 * connection name comes from SessionData.GetSqlConnName using SQL1 and forceDatabaseGroup. It is
 * computed in the constructor and again in ForceDataBaseGroup, so that call must come before
 * loading for the group to apply. LoadByPrimaryKey sends the key either to a stored procedure or
 * to a dynamic InvoiceGroupRuleQuery. The dynamic path runs through Load, which times and logs the
 * query. Typed properties read and write through the base Get/Set calls. SetProperty and esStrings
 * parse strings into those same properties.
 */
using System;
using BusinessObjects;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esInvoiceGroupRule : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName and to every key-lookup query; it is 0 until
		/// ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// The field is still 0 when this runs, so the first connection name is always resolved for
		/// group 0.
		/// </summary>
		public esInvoiceGroupRule()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName
			(
				 DataAccess.SessionData.SQL1, 
				 this.forceDatabaseGroup, 
				 "InvoiceGroupRule", 
				 "Constructor"
			);
		}
	  
		/// <summary>
		/// Stores the group and re-resolves the connection name. A query already cached by the
		/// Query property keeps the name it copied when it was created, so call this before first
		/// touching Query or loading.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;		 
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName
			(
				DataAccess.SessionData.SQL1, 
				this.forceDatabaseGroup, 
				"InvoiceGroupRule", 
				"ForceDataBaseGroup"
			);
		}	  
		
		/// <summary>
		/// 	Allows you to get a column by its friendly name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			// Passes the base column value and its name through GlobalMetadata.GetColumnCheck and
			// returns that result.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName),columnName);
		}	
			
		#region LoadByPrimaryKey
		/// <summary>
		/// 	Loads an entity by primary key.
		/// </summary>
		/// <remarks>Loads using Dynamic SQL or a Stored Procedure, depending on the connection's access type.</remarks>
		/// <param name="idInvoiceGroupRule">IdInvoiceGroupRule.</param>
		/// <returns>Returns true on success, false on failure or no rows loaded.</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idInvoiceGroupRule)
		{
			
			// Only DynamicSQL takes the query path; every other access type goes to the stored
			// procedure.
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idInvoiceGroupRule);
			else
				return LoadByPrimaryKeyStoredProcedure(idInvoiceGroupRule);
		
		}	
	
		/// <summary>
		/// 	Loads an entity by primary key.
		/// </summary>
		/// <remarks>Loads using Dynamic SQL or a Stored Procedure, depending on the sqlAccessType parameter.</remarks>
		/// <param name="idInvoiceGroupRule">IdInvoiceGroupRule.</param>
		/// <returns>Returns true on success, false on failure or no rows loaded.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idInvoiceGroupRule)
		{
			
			// Same choice as above, but the caller's sqlAccessType decides and the connection's
			// own setting is ignored.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idInvoiceGroupRule);
			else
				return LoadByPrimaryKeyStoredProcedure(idInvoiceGroupRule);
		
		}
	
		/// <summary>
		/// Called by LoadByPrimaryKey(), loads the entity by primary key.
		/// </summary>
		/// <param name="idInvoiceGroupRule">IdInvoiceGroupRule.</param>
		/// <returns>Returns true on success, false on failure or no rows loaded.</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idInvoiceGroupRule)
		{
			InvoiceGroupRuleQuery query = new InvoiceGroupRuleQuery();		
			// The query gets the same database group as the entity, so both resolve the same
			// connection.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
				
			// The entity's connection name is overwritten with the query's, so both point at the
			// same database after this load.
			base.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdInvoiceGroupRule == idInvoiceGroupRule);
			
			// Load replaces the cached query with this one and logs its timing.
			return Load(query);
		}
		
		/// <summary>
		/// Called by LoadByPrimaryKey(), loads the entity by primary key using a stored procedure.
		/// </summary>
		/// <param name="idInvoiceGroupRule">IdInvoiceGroupRule.</param>
		/// <returns>Returns true on success, false on failure or no rows loaded.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idInvoiceGroupRule)
		{
			// The parameter name must match the stored procedure's parameter. This path bypasses
			// Load(query), so no performance log is written.
			esParameters parms = new esParameters();
			parms.Add("IdInvoiceGroupRule", idInvoiceGroupRule);
		
			return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		/// <summary>
		/// Keys are cast to string as they are enumerated, so a non-string key throws. Names are
		/// applied in dictionary order, and values set before a failing name stay set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

		/// <summary>
		/// Known columns take one of two routes. A null or string value goes through str and is
		/// parsed there, so SetProperty("CustomerAgentLimit", "12") stores 12. Any other value must
		/// already be the exact CLR type. Names the metadata lacks fall back to SetColumn, or else
		/// throw.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// For a non-nullable column such as IdInvoiceGroupRule, null reaches an esStrings
				// setter that ignores null. For a nullable one such as IdClient, null clears the
				// column.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdInvoiceGroupRule": this.str.IdInvoiceGroupRule = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "InvoiceGroupRuleCreatedDate": this.str.InvoiceGroupRuleCreatedDate = (string)value; break;							
						case "InvoiceGroupRuleCreatedIdUser": this.str.InvoiceGroupRuleCreatedIdUser = (string)value; break;							
						case "InvoiceGroupRuleTitle": this.str.InvoiceGroupRuleTitle = (string)value; break;							
						case "InvoiceGroupRuleLogicFilter": this.str.InvoiceGroupRuleLogicFilter = (string)value; break;							
						case "CustomerAgentIdClient": this.str.CustomerAgentIdClient = (string)value; break;							
						case "CustomerAgentLimit": this.str.CustomerAgentLimit = (string)value; break;							
						case "InvoiceGroupRulePriority": this.str.InvoiceGroupRulePriority = (string)value; break;							
						case "InvoiceGroupRuleDateCreatedType": this.str.InvoiceGroupRuleDateCreatedType = (string)value; break;							
						case "InvoiceGroupRuleStatus": this.str.InvoiceGroupRuleStatus = (string)value; break;							
						case "InvoiceProcessType": this.str.InvoiceProcessType = (string)value; break;							
						case "InvoiceGroupRuleDateCloseType": this.str.InvoiceGroupRuleDateCloseType = (string)value; break;							
						case "InvoiceGroupRuleInvoiceDueDateType": this.str.InvoiceGroupRuleInvoiceDueDateType = (string)value; break;							
						case "InvoiceGroupRuleDateCreatedTypeAdditional": this.str.InvoiceGroupRuleDateCreatedTypeAdditional = (string)value; break;							
					}
				}
				else
				{
					// The types are checked exactly, so a boxed Int32 given for IdClient fails the
					// Int64 test and is skipped. OnPropertyChanged is still raised here whether or
					// not anything was assigned. The two string columns have no case, so a
					// non-string value for them does nothing.
					switch (name)
					{
						case "IdInvoiceGroupRule":
							if (value is System.Int64)
								this.IdInvoiceGroupRule = (System.Int64)value;
							OnPropertyChanged("IdInvoiceGroupRule");
							break;
						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "InvoiceGroupRuleCreatedDate":
							if (value is System.DateTime)
								this.InvoiceGroupRuleCreatedDate = (System.DateTime)value;
							OnPropertyChanged("InvoiceGroupRuleCreatedDate");
							break;
						case "InvoiceGroupRuleCreatedIdUser":
							if (value is System.Int64)
								this.InvoiceGroupRuleCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("InvoiceGroupRuleCreatedIdUser");
							break;
						case "CustomerAgentIdClient":
							if (value is System.Int64)
								this.CustomerAgentIdClient = (System.Int64?)value;
							OnPropertyChanged("CustomerAgentIdClient");
							break;
						case "CustomerAgentLimit":
							if (value is System.Int32)
								this.CustomerAgentLimit = (System.Int32)value;
							OnPropertyChanged("CustomerAgentLimit");
							break;
						case "InvoiceGroupRulePriority":
							if (value is System.Int32)
								this.InvoiceGroupRulePriority = (System.Int32)value;
							OnPropertyChanged("InvoiceGroupRulePriority");
							break;
						case "InvoiceGroupRuleDateCreatedType":
							if (value is System.Int32)
								this.InvoiceGroupRuleDateCreatedType = (System.Int32)value;
							OnPropertyChanged("InvoiceGroupRuleDateCreatedType");
							break;
						case "InvoiceGroupRuleStatus":
							if (value is System.Int32)
								this.InvoiceGroupRuleStatus = (System.Int32)value;
							OnPropertyChanged("InvoiceGroupRuleStatus");
							break;
						case "InvoiceProcessType":
							if (value is System.Int32)
								this.InvoiceProcessType = (System.Int32)value;
							OnPropertyChanged("InvoiceProcessType");
							break;
						case "InvoiceGroupRuleDateCloseType":
							if (value is System.Int32)
								this.InvoiceGroupRuleDateCloseType = (System.Int32)value;
							OnPropertyChanged("InvoiceGroupRuleDateCloseType");
							break;
						case "InvoiceGroupRuleInvoiceDueDateType":
							if (value is System.Int32)
								this.InvoiceGroupRuleInvoiceDueDateType = (System.Int32)value;
							OnPropertyChanged("InvoiceGroupRuleInvoiceDueDateType");
							break;
						case "InvoiceGroupRuleDateCreatedTypeAdditional":
							if (value is System.Int32)
								this.InvoiceGroupRuleDateCreatedTypeAdditional = (System.Int32?)value;
							OnPropertyChanged("InvoiceGroupRuleDateCreatedTypeAdditional");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// The name is not a mapped property but the entity reports a column by that name,
				// so the value is stored raw with no type conversion.
				this.SetColumn(name, value);
			}
			else
			{
				// Unknown names fail loudly instead of being dropped.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
				  	
		}
	
		/// <summary>
		/// Maps to InvoiceGroupRule.IdInvoiceGroupRule
		/// </summary>
		virtual public System.Int64 IdInvoiceGroupRule
		{
			get
			{
				// Value throws InvalidOperationException when the stored column is null, as on a
				// new entity before the key is assigned.
				return base.GetSystemInt64("IdInvoiceGroupRule").Value;
			}
			
			set
			{
				// PropertyChanged fires only when SetSystemInt64 returns true.
				if(base.SetSystemInt64("IdInvoiceGroupRule", value))
					this.OnPropertyChanged("IdInvoiceGroupRule");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.IdClient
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
		/// Maps to InvoiceGroupRule.InvoiceGroupRuleCreatedDate
		/// </summary>
		virtual public System.DateTime InvoiceGroupRuleCreatedDate
		{
			get
			{
				// The getter maps SQL Server's smallest datetime back to DateTime.MinValue.
				// Together with the setter's clamp, this lets DateTime.MinValue round-trip.
				// Setting it stores the SQL minimum, and reading returns DateTime.MinValue again.
				System.DateTime data = base.GetSystemDateTime("InvoiceGroupRuleCreatedDate").Value;
				if (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) return DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Values earlier than the SQL Server datetime minimum are raised to that minimum
				// before storing.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("InvoiceGroupRuleCreatedDate", value))
					this.OnPropertyChanged("InvoiceGroupRuleCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.InvoiceGroupRuleCreatedIdUser
		/// </summary>
		virtual public System.Int64? InvoiceGroupRuleCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("InvoiceGroupRuleCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("InvoiceGroupRuleCreatedIdUser", value))
					this.OnPropertyChanged("InvoiceGroupRuleCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.InvoiceGroupRuleTitle
		/// </summary>
		virtual public System.String InvoiceGroupRuleTitle
		{
			get
			{
				// A null column reads as an empty string, so callers never get null from this
				// property.
				return base.GetSystemString("InvoiceGroupRuleTitle") ?? String.Empty;
			}
			
			set
			{
				// The string is cut to the metadata's CharacterMaxLength. With a limit of 50, a
				// 60-character title keeps its first 50 characters. A limit of 0 or less means no
				// truncation.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("InvoiceGroupRuleTitle");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("InvoiceGroupRuleTitle", value))
					this.OnPropertyChanged("InvoiceGroupRuleTitle");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.InvoiceGroupRuleLogicFilter
		/// </summary>
		virtual public System.String InvoiceGroupRuleLogicFilter
		{
			get
			{
				return base.GetSystemString("InvoiceGroupRuleLogicFilter") ?? String.Empty;
			}
			
			set
			{
				// Same truncation rule as the title, using this column's own CharacterMaxLength.
				esColumnMetadata column = this.Meta.Columns.FindByPropertyName("InvoiceGroupRuleLogicFilter");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("InvoiceGroupRuleLogicFilter", value))
					this.OnPropertyChanged("InvoiceGroupRuleLogicFilter");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.CustomerAgentIdClient
		/// </summary>
		virtual public System.Int64? CustomerAgentIdClient
		{
			get
			{
				return base.GetSystemInt64("CustomerAgentIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("CustomerAgentIdClient", value))
					this.OnPropertyChanged("CustomerAgentIdClient");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.CustomerAgentLimit
		/// </summary>
		virtual public System.Int32 CustomerAgentLimit
		{
			get
			{
				// Like the other non-nullable Int32 columns below, Value throws
				// InvalidOperationException if the column holds null.
				return base.GetSystemInt32("CustomerAgentLimit").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("CustomerAgentLimit", value))
					this.OnPropertyChanged("CustomerAgentLimit");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.InvoiceGroupRulePriority
		/// </summary>
		virtual public System.Int32 InvoiceGroupRulePriority
		{
			get
			{
				return base.GetSystemInt32("InvoiceGroupRulePriority").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("InvoiceGroupRulePriority", value))
					this.OnPropertyChanged("InvoiceGroupRulePriority");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.InvoiceGroupRuleDateCreatedType
		/// </summary>
		virtual public System.Int32 InvoiceGroupRuleDateCreatedType
		{
			get
			{
				return base.GetSystemInt32("InvoiceGroupRuleDateCreatedType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("InvoiceGroupRuleDateCreatedType", value))
					this.OnPropertyChanged("InvoiceGroupRuleDateCreatedType");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.InvoiceGroupRuleStatus
		/// </summary>
		virtual public System.Int32 InvoiceGroupRuleStatus
		{
			get
			{
				return base.GetSystemInt32("InvoiceGroupRuleStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("InvoiceGroupRuleStatus", value))
					this.OnPropertyChanged("InvoiceGroupRuleStatus");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.InvoiceProcessType
		/// </summary>
		virtual public System.Int32 InvoiceProcessType
		{
			get
			{
				return base.GetSystemInt32("InvoiceProcessType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("InvoiceProcessType", value))
					this.OnPropertyChanged("InvoiceProcessType");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.InvoiceGroupRuleDateCloseType
		/// </summary>
		virtual public System.Int32 InvoiceGroupRuleDateCloseType
		{
			get
			{
				return base.GetSystemInt32("InvoiceGroupRuleDateCloseType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("InvoiceGroupRuleDateCloseType", value))
					this.OnPropertyChanged("InvoiceGroupRuleDateCloseType");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.InvoiceGroupRuleInvoiceDueDateType
		/// </summary>
		virtual public System.Int32 InvoiceGroupRuleInvoiceDueDateType
		{
			get
			{
				return base.GetSystemInt32("InvoiceGroupRuleInvoiceDueDateType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("InvoiceGroupRuleInvoiceDueDateType", value))
					this.OnPropertyChanged("InvoiceGroupRuleInvoiceDueDateType");
			}
		}
		
		/// <summary>
		/// Maps to InvoiceGroupRule.InvoiceGroupRuleDateCreatedTypeAdditional
		/// </summary>
		virtual public System.Int32? InvoiceGroupRuleDateCreatedTypeAdditional
		{
			get
			{
				return base.GetSystemInt32("InvoiceGroupRuleDateCreatedTypeAdditional");
			}
			
			set
			{
				if(base.SetSystemInt32("InvoiceGroupRuleDateCreatedTypeAdditional", value))
					this.OnPropertyChanged("InvoiceGroupRuleDateCreatedTypeAdditional");
			}
		}
		
		/// <summary>
		/// Created on first access and reused. It is not serialized, so after deserialization it is
		/// rebuilt on the next access.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// String view over the entity's typed properties. Getters render null as an empty string.
		/// Setters for non-nullable columns ignore null or empty input, while setters for nullable
		/// columns turn it into null. Convert throws FormatException on text it cannot parse, such
		/// as "abc" for a number.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esInvoiceGroupRule entity)
			{
				this.entity = entity;
			}
			public System.String IdInvoiceGroupRule
			{
				get
				{
					// The non-nullable value is lifted into a nullable, so the null test never
					// succeeds. A null column throws in entity.IdInvoiceGroupRule first.
					System.Int64? data = entity.IdInvoiceGroupRule;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty string leaves the key unchanged rather than clearing it.
					if(value != null && value.Length > 0)
					{
						entity.IdInvoiceGroupRule = Convert.ToInt64(value);
					}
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
					// An empty or null string clears IdClient; "42" stores 42.
					if(value == null || value.Length == 0) entity.IdClient = null;
					else
					{
						entity.IdClient = Convert.ToInt64(value);
					}
				}
			}
						
			public System.String InvoiceGroupRuleCreatedDate
			{
				get
				{
					System.DateTime? data = entity.InvoiceGroupRuleCreatedDate;
					// Convert.ToString formats the date with the current culture, so the text
					// differs between cultures.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						// Parsing also uses the current culture. The entity setter then clamps
						// values below the SQL minimum.
						entity.InvoiceGroupRuleCreatedDate = Convert.ToDateTime(value);
					}
				}
			}
						
			public System.String InvoiceGroupRuleCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.InvoiceGroupRuleCreatedIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.InvoiceGroupRuleCreatedIdUser = null;
					else
					{
						entity.InvoiceGroupRuleCreatedIdUser = Convert.ToInt64(value);
					}
				}
			}
						
			public System.String InvoiceGroupRuleTitle
			{
				get
				{
					System.String data = entity.InvoiceGroupRuleTitle;
					// The entity getter already turns null into an empty string, so this only
					// returns it unchanged.
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Setting an empty string stores null, and the getter shows that as an empty
					// string again.
					if(value == null || value.Length == 0) entity.InvoiceGroupRuleTitle = null;
					else
					{
						entity.InvoiceGroupRuleTitle = Convert.ToString(value);
					}
				}
			}
						
			public System.String InvoiceGroupRuleLogicFilter
			{
				get
				{
					System.String data = entity.InvoiceGroupRuleLogicFilter;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.InvoiceGroupRuleLogicFilter = null;
					else
					{
						entity.InvoiceGroupRuleLogicFilter = Convert.ToString(value);
					}
				}
			}
						
			public System.String CustomerAgentIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerAgentIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.CustomerAgentIdClient = null;
					else
					{
						entity.CustomerAgentIdClient = Convert.ToInt64(value);
					}
				}
			}
						
			public System.String CustomerAgentLimit
			{
				get
				{
					System.Int32? data = entity.CustomerAgentLimit;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty string leaves the existing limit in place. The same rule holds for
					// the other non-nullable Int32 columns below.
					if(value != null && value.Length > 0)
					{
						entity.CustomerAgentLimit = Convert.ToInt32(value);
					}
				}
			}
						
			public System.String InvoiceGroupRulePriority
			{
				get
				{
					System.Int32? data = entity.InvoiceGroupRulePriority;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.InvoiceGroupRulePriority = Convert.ToInt32(value);
					}
				}
			}
						
			public System.String InvoiceGroupRuleDateCreatedType
			{
				get
				{
					System.Int32? data = entity.InvoiceGroupRuleDateCreatedType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.InvoiceGroupRuleDateCreatedType = Convert.ToInt32(value);
					}
				}
			}
						
			public System.String InvoiceGroupRuleStatus
			{
				get
				{
					System.Int32? data = entity.InvoiceGroupRuleStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.InvoiceGroupRuleStatus = Convert.ToInt32(value);
					}
				}
			}
						
			public System.String InvoiceProcessType
			{
				get
				{
					System.Int32? data = entity.InvoiceProcessType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.InvoiceProcessType = Convert.ToInt32(value);
					}
				}
			}
						
			public System.String InvoiceGroupRuleDateCloseType
			{
				get
				{
					System.Int32? data = entity.InvoiceGroupRuleDateCloseType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.InvoiceGroupRuleDateCloseType = Convert.ToInt32(value);
					}
				}
			}
						
			public System.String InvoiceGroupRuleInvoiceDueDateType
			{
				get
				{
					System.Int32? data = entity.InvoiceGroupRuleInvoiceDueDateType;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.InvoiceGroupRuleInvoiceDueDateType = Convert.ToInt32(value);
					}
				}
			}
						
			public System.String InvoiceGroupRuleDateCreatedTypeAdditional
			{
				get
				{
					System.Int32? data = entity.InvoiceGroupRuleDateCreatedTypeAdditional;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// This column is nullable, so empty input clears it, unlike the Int32 columns
					// above.
					if(value == null || value.Length == 0) entity.InvoiceGroupRuleDateCreatedTypeAdditional = null;
					else
					{
						entity.InvoiceGroupRuleDateCreatedTypeAdditional = Convert.ToInt32(value);
					}
				}
			}
			
			/// <summary>
			/// Back-reference through which every getter and setter reads and writes the owning
			/// entity.
			/// </summary>
			private esInvoiceGroupRule entity;
		}
		
		[NonSerialized]
		private esStrings esstrings = null;
		
		/// <summary>
		/// Column metadata used by SetProperty, the string-length truncation and GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return BusinessObjects.InvoiceGroupRuleMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Cached query, created lazily by Query or replaced by Load(query).
		/// </summary>
		private InvoiceGroupRuleQuery query;
		
		public InvoiceGroupRuleQuery Query
		{
			get
			{
				// Built once. The connection name is copied only at creation, so later changes to
				// the entity's connection do not reach it.
				if (this.query == null)
				{
					this.query = new InvoiceGroupRuleQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// InitQuery wires the load callback and fills in a connection only if the
					// query has none.
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}		
		
		/// <summary>
		/// Loads the entity using a dynamic query.
		/// </summary>			
		/// <returns>Returns true on success, false on failure or no rows loaded.</returns>
		public bool Load(InvoiceGroupRuleQuery query)
		{
			// Times the load with UtcNow, unaffected by local clock changes.
			DateTime queryStart = DateTime.UtcNow;
			// The passed query becomes the cached one, so the Query call below returns this same
			// object.
			this.query = query;
			this.InitQuery(this.query);
			
			bool loadResult = this.Query.Load();
			
			DateTime queryStop = DateTime.UtcNow;
			// The log is written after every completed load, including one that found no rows. The
			// row count passed is always 1. If Load throws, nothing is logged.
			InvoiceGroupRule.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			                                 
			return loadResult;
		}
	
		/// <summary>
		/// Convenience method, initializes query for use.
		/// </summary>
		protected void InitQuery(InvoiceGroupRuleQuery query)
		{
			// Rows loaded by the query are handed to this entity through OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already has a connection, such as the one from LoadByPrimaryKeyDynamic,
			// keeps it.
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		/// <summary>
		/// Returns the column's CharacterMaxLength, or 0 for a name not in the metadata. 0 is also
		/// what the setters treat as no limit.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			return this.Meta.Columns.FindByPropertyName(columnName) != null
				? (int)this.Meta.Columns.FindByPropertyName(columnName).CharacterMaxLength
				: 0;
		}
	}
}
