/*
 * Maps one ClientBookingRule row onto typed properties over EntitySpaces column storage, takes its
 * SQL connection name from SessionData for a database group, and loads itself by primary key
 * through a dynamic query or a stored procedure. Typed setters write through the base Set calls
 * and raise OnPropertyChanged only when those calls return true. The nested esStrings view
 * converts each column to and from text and feeds the same typed setters. SetProperty dispatches
 * by name to one view or the other, and every dynamic load goes through Load, which binds the
 * query to this entity, runs it and logs its timing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using BusinessObjects;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


				
	
namespace BusinessObjects
{
	[Serializable]
	abstract public class esClientBookingRule : esEntity
	{		
		/// <summary>
		/// Database group passed to SessionData when naming the connection. It stays 0 until
		/// ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic copies it into the query it
		/// builds.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esClientBookingRule()
		{

			// This runs before any caller can force a group, so the first connection name is
			// always chosen with group 0.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientBookingRule", "Constructor");
		}
		
		/// <summary>
		/// Call this before a load or save that should use the group, because it only changes the
		/// connection name from that point on.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, this.forceDatabaseGroup, "ClientBookingRule", "ForceDataBaseGroup");
		}
		
		#region Object Oriented Helper Methods



		
		public object GetColumn(string columnName)
		{
			// Callers get whatever GlobalMetadata.GetColumnCheck makes of the base value for that
			// column, not the raw base value.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}	
		#endregion	
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// DynamicSQL on the connection builds a query, and any other access type uses the stored
		/// procedure named by es.spLoadByPrimaryKey. The result is whatever Load returns.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idClientBookingRule)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientBookingRule);
			else
			return LoadByPrimaryKeyStoredProcedure(idClientBookingRule);
		}
		
		/// <summary>
		/// Same dispatch, except that the caller's sqlAccessType replaces the connection's setting
		/// for this one call.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idClientBookingRule)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idClientBookingRule);
			else
			return LoadByPrimaryKeyStoredProcedure(idClientBookingRule);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idClientBookingRule)
		{
			ClientBookingRuleQuery query = new ClientBookingRuleQuery();
			// The group must be set before ReadWriteDb and before the connection name is read
			// back, so the query's connection reflects both.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			query.ReadWriteDb();
			
			// The entity takes the query's connection name, so its own later calls use the same
			// connection the load used.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdClientBookingRule.Equal(idClientBookingRule));
			
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idClientBookingRule)
		{
			esParameters parms = new esParameters();
			parms.Add("IdClientBookingRule",idClientBookingRule);
			
			// The key is sent as the IdClientBookingRule parameter.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties
		
		/// <summary>
		/// Keys are applied one at a time through SetProperty. An unknown key throws, and keys
		/// applied before it stay set. A non-string key makes the foreach cast throw
		/// InvalidCastException.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Dispatch depends on the value's runtime type. Null or string values go to the esStrings
		/// view, which parses the text into the typed setters. Other values are assigned only when
		/// their type matches the column exactly, so an Int32 given for IdClientBookingRule skips
		/// the assignment. Names that are columns but not mapped property names fall back to
		/// SetColumn, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch(name)
					{					
					
						case "IdClientBookingRule":				
							// Null or empty text leaves this non-nullable column unchanged,
							// because the esStrings setter only parses non-empty text.
							this.str.IdClientBookingRule = (string)value; break;							
							
						case "IdClient":				
							// Because IdClient is nullable, null or empty text clears it to null
							// instead.
							this.str.IdClient = (string)value; break;							
							
						case "ClientBookingRuleStatus":				
							this.str.ClientBookingRuleStatus = (string)value; break;							
							
						case "ClientBookingCreatedDate":				
							this.str.ClientBookingCreatedDate = (string)value; break;							
							
						case "ClientBookingRuleLogic":				
							this.str.ClientBookingRuleLogic = (string)value; break;							
							
						case "ClientBookingRuleApplyPickup":				
							this.str.ClientBookingRuleApplyPickup = (string)value; break;							
							
						case "ClientBookingRuleApplyDelivery":				
							this.str.ClientBookingRuleApplyDelivery = (string)value; break;							
							
						case "ClientBookingRuleCreatedIdUser":				
							this.str.ClientBookingRuleCreatedIdUser = (string)value; break;							
							
						case "ClientBookingTitle":				
							this.str.ClientBookingTitle = (string)value; break;							
					}
				}
				else
				{
					switch(name)
					{
						case "IdClientBookingRule":
							if (value == null || value is System.Int64)
								this.IdClientBookingRule = (System.Int64)value;
							// Raised even when the type check above skipped the assignment.
							this.OnPropertyChanged("IdClientBookingRule");
							break;
							
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Nullable<System.Int64>)value;
							this.OnPropertyChanged("IdClient");
							break;
							
						case "ClientBookingRuleStatus":
							if (value == null || value is System.Int32)
								this.ClientBookingRuleStatus = (System.Int32)value;
							this.OnPropertyChanged("ClientBookingRuleStatus");
							break;
							
						case "ClientBookingCreatedDate":
							if (value == null || value is System.DateTime)
								this.ClientBookingCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("ClientBookingCreatedDate");
							break;
							
						case "ClientBookingRuleApplyPickup":
							if (value == null || value is System.Boolean)
								this.ClientBookingRuleApplyPickup = (System.Boolean)value;
							this.OnPropertyChanged("ClientBookingRuleApplyPickup");
							break;
							
						case "ClientBookingRuleApplyDelivery":
							if (value == null || value is System.Boolean)
								this.ClientBookingRuleApplyDelivery = (System.Boolean)value;
							this.OnPropertyChanged("ClientBookingRuleApplyDelivery");
							break;
							
						case "ClientBookingRuleCreatedIdUser":
							if (value == null || value is System.Int64)
								this.ClientBookingRuleCreatedIdUser = (System.Int64)value;
							this.OnPropertyChanged("ClientBookingRuleCreatedIdUser");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Reached when the name matches a column but no property name in the metadata. The
				// value is passed to SetColumn without the type checks above.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion

		#region Properties

		public virtual System.Int64 IdClientBookingRule
		{
			get
			{
				// Reads .Value without checking, so this throws InvalidOperationException if the
				// base getter returns null. IdClient below returns the nullable directly instead.
				return base.GetSystemInt64("IdClientBookingRule").Value;
			}
			
			set
			{
				// The notification fires only when SetSystemInt64 returns true.
				if(base.SetSystemInt64("IdClientBookingRule", value))
				{
					this.OnPropertyChanged("IdClientBookingRule");
				}
			}
		}		
		
		public virtual System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
				{
					this.OnPropertyChanged("IdClient");
				}
			}
		}		
		
		public virtual System.Int32 ClientBookingRuleStatus
		{
			get
			{
				return base.GetSystemInt32("ClientBookingRuleStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ClientBookingRuleStatus", value))
				{
					this.OnPropertyChanged("ClientBookingRuleStatus");
				}
			}
		}		
		
		public virtual System.DateTime ClientBookingCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("ClientBookingCreatedDate");
				// The SQL minimum date reads back as DateTime.MinValue, so a date clamped by the
				// setter round-trips to DateTime.MinValue. A null column throws on .Value.
				return data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data.Value;
			}
			
			set
			{
				// SQL datetime cannot hold dates earlier than SqlDateTime.MinValue, so such dates
				// are raised to it. For example, setting DateTime.MinValue stores the SQL minimum,
				// and the getter then returns DateTime.MinValue again.
				if (value < SqlDateTime.MinValue.Value)
				{
					value = SqlDateTime.MinValue.Value;
				}

				if(base.SetSystemDateTime("ClientBookingCreatedDate", value))
				{
					this.OnPropertyChanged("ClientBookingCreatedDate");
				}
			}
		}		


		virtual public string ClientBookingRuleLogicOrDefaultValue(string defaultValue)
		{   
			// Tests the raw column, because the property getter turns null into String.Empty and
			// would hide the null.
			if (this.GetSystemString("ClientBookingRuleLogic") == null)
			{
				return defaultValue;
			}
			return this.ClientBookingRuleLogic;
		}
    
    	virtual public System.Boolean ClientBookingRuleLogicIsNull
    	{
	    	get
    		{
				return this.GetSystemString("ClientBookingRuleLogic") == null;
			}
		}

		public virtual System.String ClientBookingRuleLogic
		{
			get
			{
				// Null comes back as String.Empty, so use ClientBookingRuleLogicIsNull to tell
				// null from empty.
				if (this.GetSystemString("ClientBookingRuleLogic") == null)
					return String.Empty;
				return this.GetSystemString("ClientBookingRuleLogic");		
			}
			
			set
			{
				esColumnMetadata linkMeta = this.Meta.Columns.FindByPropertyName("ClientBookingRuleLogic");
				if (linkMeta != null)
				{
					// Text longer than the column's CharacterMaxLength is cut to that length. A
					// limit of 0 or less, or missing metadata, means no cut. For example, with a
					// limit of 50, a 60-character value stores its first 50 characters.
					int limit = linkMeta.CharacterMaxLength;
					if (value != null && value.Length > limit && limit > 0)
					{
						value = value.Substring(0, limit);
					}
				}

				if(this.SetSystemString("ClientBookingRuleLogic", value))
				{
					this.OnPropertyChanged("ClientBookingRuleLogic");
				}
			}
		}		
		
		public virtual System.Boolean ClientBookingRuleApplyPickup
		{
			get
			{
				return base.GetSystemBoolean("ClientBookingRuleApplyPickup").Value;
			}
			
			set
			{
				if(base.SetSystemBoolean("ClientBookingRuleApplyPickup", value))
				{
					this.OnPropertyChanged("ClientBookingRuleApplyPickup");
				}
			}
		}		
		
		public virtual System.Boolean ClientBookingRuleApplyDelivery
		{
			get
			{
				return base.GetSystemBoolean("ClientBookingRuleApplyDelivery").Value;
			}
			
			set
			{
				if(base.SetSystemBoolean("ClientBookingRuleApplyDelivery", value))
				{
					this.OnPropertyChanged("ClientBookingRuleApplyDelivery");
				}
			}
		}		
		
		public virtual System.Int64 ClientBookingRuleCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("ClientBookingRuleCreatedIdUser").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("ClientBookingRuleCreatedIdUser", value))
				{
					this.OnPropertyChanged("ClientBookingRuleCreatedIdUser");
				}
			}
		}		
		
		public virtual System.String ClientBookingTitle
		{
			get
			{
				if (this.GetSystemString("ClientBookingTitle") == null)
					return String.Empty;
				return this.GetSystemString("ClientBookingTitle");		
			}
			
			set
			{
				esColumnMetadata linkMeta = this.Meta.Columns.FindByPropertyName("ClientBookingTitle");
				if (linkMeta != null)
				{
					// Same truncation rule as ClientBookingRuleLogic, using this column's own
					// length.
					int limit = linkMeta.CharacterMaxLength;
					if (value != null && value.Length > limit && limit > 0)
					{
						value = value.Substring(0, limit);
					}
				}

				if(this.SetSystemString("ClientBookingTitle", value))
				{
					this.OnPropertyChanged("ClientBookingTitle");
				}
			}
		}		

		/// <summary>
		/// This field is not serialized; the str getter rebuilds the view on first use after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esClientBookingRule.esStrings esstrings;
	
		/// <summary>
		/// Creates one esStrings view bound to this entity on first use and returns that same view
		/// afterwards.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esClientBookingRule.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esClientBookingRule.esStrings(this);
				}
				return esstrings;
			}
		}
		
		[Serializable]
		public sealed class esStrings
		{			
			public esStrings(esClientBookingRule entity)
			{
				this.entity = entity;
			}
			
	
			public System.String IdClientBookingRule
			{
				get
				{
					System.Int64? data = entity.IdClientBookingRule;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						entity.IdClientBookingRule = System.Convert.ToInt64(value);
					}
				}		
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.IdClient = null;
					}
					else
					{
						entity.IdClient = System.Convert.ToInt64(value);
					}
				}		
			}
			
			public System.String ClientBookingRuleStatus
			{
				get
				{
					System.Int32? data = entity.ClientBookingRuleStatus;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						entity.ClientBookingRuleStatus = System.Convert.ToInt32(value);
					}
				}		
			}
			
			public System.String ClientBookingCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ClientBookingCreatedDate;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						// Convert.ToDateTime parses with the current culture, so the same text can
						// give different dates under different cultures.
						entity.ClientBookingCreatedDate = System.Convert.ToDateTime(value);
					}
				}		
			}
			
			public System.String ClientBookingRuleLogic
			{
				get
				{
					System.String data = entity.ClientBookingRuleLogic;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						// Null reaches the entity setter, which skips truncation for null and
						// stores it. The entity getter then returns String.Empty.
						entity.ClientBookingRuleLogic = null;
					}
					else
					{
						entity.ClientBookingRuleLogic = System.Convert.ToString(value);
					}
				}		
			}
			
			public System.String ClientBookingRuleApplyPickup
			{
				get
				{
					System.Boolean? data = entity.ClientBookingRuleApplyPickup;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						entity.ClientBookingRuleApplyPickup = System.Convert.ToBoolean(value);
					}
				}		
			}
			
			public System.String ClientBookingRuleApplyDelivery
			{
				get
				{
					System.Boolean? data = entity.ClientBookingRuleApplyDelivery;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						entity.ClientBookingRuleApplyDelivery = System.Convert.ToBoolean(value);
					}
				}		
			}
			
			public System.String ClientBookingRuleCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ClientBookingRuleCreatedIdUser;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value != null && value.Length > 0)
					{
						entity.ClientBookingRuleCreatedIdUser = System.Convert.ToInt64(value);
					}
				}		
			}
			
			public System.String ClientBookingTitle
			{
				get
				{
					System.String data = entity.ClientBookingTitle;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
					{
						entity.ClientBookingTitle = null;
					}
					else
					{
						entity.ClientBookingTitle = System.Convert.ToString(value);
					}
				}		
			}			
						
			private esClientBookingRule entity;
		}
		#endregion
		
		#region IMetadata Members

		/// <summary>
		/// SetProperty, the truncating setters and GetColumnLength all look up columns in this
		/// metadata.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ClientBookingRuleMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Rows the query loads reach this entity through OnLoadDelegate. The entity's connection
		/// is attached only when the query has none, so a connection already set on the query is
		/// kept.
		/// </summary>
		protected void InitQuery(ClientBookingRuleQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}			
		}
		
		#region Properties
	
		/// <summary>
		/// Created on first use, with the entity's connection name copied in before InitQuery runs.
		/// </summary>
		public ClientBookingRuleQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ClientBookingRuleQuery();
		            this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		#endregion
		
		/// <summary>
		/// Replaces any existing query with the given one, so Query returns it afterwards and its
		/// LastQuery feeds the performance log. The load is timed with UtcNow and logged with a row
		/// count of 1.
		/// </summary>
		public bool Load(ClientBookingRuleQuery query)
		{
			DateTime qsStart = DateTime.UtcNow;

			this.query = query;

			this.InitQuery(this.query);
			bool result = this.Query.Load();

			DateTime qsStop = DateTime.UtcNow;

			ClientBookingRule.LogDatabasePerformance(qsStart, qsStop, QueryTypes.Load, 1, this.Query.es.LastQuery);

			return result;
		}

		#endregion
		
		
		#region esDynamicQuery Members		
		
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata c = Meta.Columns.FindByPropertyName(columnName);			
			// Returns 0 when the property name is not in the metadata.
			return (c != null) ? c.CharacterMaxLength : 0;
		}
		
		#endregion

		
		
		
		/// <summary>
		/// Shared by Query and Load: Load overwrites it, and Query creates it only when it is null.
		/// </summary>
		private ClientBookingRuleQuery query;		
	}
}
