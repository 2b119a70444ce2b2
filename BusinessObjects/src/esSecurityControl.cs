/*
 * Represents one SecurityControl row with a long key, an int type and two string names. It loads
 * the row by primary key either through a generated query or through a stored procedure, chosen by
 * the connection's access type. Its connection name comes from SessionData.GetSqlConnName and is
 * resolved again when a database group is forced. Typed properties read and write the columns and
 * raise change notifications, while the nested esStrings view exposes the same columns as strings.
 * SetProperty routes each incoming value to one or the other by its runtime type.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using System.Data;
using System.Data.SqlClient;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSecurityControl : esEntity
	{
		/// <summary>
		/// 0 means no forced group; LoadByPrimaryKeyDynamic passes this value on to its query.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		private SecurityControlQuery query;
	
		public esSecurityControl()
		{
			this.es.Connection.Name =
				((string)DataAccess.SessionData.Instance.GetSqlConnName(
					DataAccess.SessionData.SQL1, forceDatabaseGroup, 
				    "SecurityControl", "Constructor"));
		}
			
		public void ForceDataBaseGroup(int databaseGroupEnumVal) 
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name =
				((string)DataAccess.SessionData.Instance.GetSqlConnName(
					DataAccess.SessionData.SQL1, 
				    forceDatabaseGroup, "SecurityControl", "ForceDataBaseGroup"));
		}
		
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		

		

	    #region LoadBy Primary Key Functions


		public virtual bool LoadByPrimaryKey(long idSecurityControl)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idSecurityControl);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idSecurityControl);
			}
		}

		/// <summary>
		/// Lets the caller choose the access type instead of reading it from the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idSecurityControl)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idSecurityControl);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idSecurityControl);
			}
		}
		
		private bool LoadByPrimaryKeyDynamic(long idSecurityControl)
		{
			SecurityControlQuery query = new SecurityControlQuery();
			// The group must be set before ReadWriteDb, because ReadWriteDb resolves the name
			// using the query's stored group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity takes the query's connection name so that its own connection matches the
			// one this load uses.
			base.es.Connection.Name = query.es2.Connection.Name;

			query.Where(query.IdSecurityControl == idSecurityControl);

			return Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idSecurityControl)
		{
			esParameters parms = new esParameters();
			parms.Add("IdSecurityControl", idSecurityControl);
			// Runs the procedure named by es.spLoadByPrimaryKey with the single key parameter.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

	    #endregion
		
		#region Properties

		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
			// Only names found in the column metadata reach the switches. Other names fall back to
			// SetColumn when the entity has such a column, and otherwise an exception is thrown.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// null and strings go through the esStrings view, which parses them. For example,
				// "3" for SecurityControlType becomes 3, and null or "" for a name column stores
				// null.
				if (value == null || value is string)
				{
					switch (name)
					{
						case "IdSecurityControl": this.str.IdSecurityControl = (string)value; break;
						case "SecurityControlType": this.str.SecurityControlType = (string)value; break;
						case "SecurityControlName": this.str.SecurityControlName = (string)value; break;
						case "SecurityControlGroupName": this.str.SecurityControlGroupName = (string)value; break;					
						default: break;
					}
				}
				else
				{
					// Non-string values are assigned only for the two numeric columns; a
					// non-string value for either name column matches no case and is ignored.
					switch (name)
					{
						case "IdSecurityControl": if (value == null || value is long) this.IdSecurityControl = (long)value; this.OnPropertyChanged("IdSecurityControl"); break;							
						case "SecurityControlType": 
						
							if (value == null || value is int)
								this.SecurityControlType = (int)value;

							this.OnPropertyChanged("SecurityControlType");
							break;
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to SecurityControl.IdSecurityControl
		/// </summary>
		virtual public long IdSecurityControl
		{
			get
			{
				// Value throws InvalidOperationException when the column holds null.
				return base.GetSystemInt64("IdSecurityControl").Value;
			}
			
			set
			{
				// The notification is raised only when the base setter returns true.
				if(base.SetSystemInt64("IdSecurityControl", value))
				{
					this.OnPropertyChanged("IdSecurityControl");
				}
			}
		}
		
		/// <summary>
		/// Maps to SecurityControl.SecurityControlType
		/// </summary>
		virtual public int SecurityControlType
		{
			get
			{
				return base.GetSystemInt32("SecurityControlType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("SecurityControlType", value))
				{
					this.OnPropertyChanged("SecurityControlType");
				}
			}
		}
		
		/// <summary>
		/// Maps to SecurityControl.SecurityControlName
		/// </summary>
		virtual public System.String SecurityControlName
		{
			get
			{
				System.String data = base.GetSystemString("SecurityControlName");
				// A null column reads as an empty string, so callers cannot tell null from empty
				// here.
				return (data == null)? String.Empty : data;
			}
			
			set
			{
				System.String converted = value;
				
				
				if (converted != null)
				{
					EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName("SecurityControlName");
					
					if (colMetadata != null)
					{
						// Values longer than a positive CharacterMaxLength are cut to that length.
						// With a limit of 50, a 60-character name keeps its first 50 characters; a
						// limit of 0 leaves the value as it is.
						int charMax = (int)colMetadata.CharacterMaxLength;

						if (converted.Length > charMax && charMax > 0)
						{
							converted = converted.Substring(0, charMax);
						}
					}
				}
				
				if(base.SetSystemString("SecurityControlName", converted))
				{
					this.OnPropertyChanged("SecurityControlName");
				}
			}
		}
		
		/// <summary>
		/// Maps to SecurityControl.SecurityControlGroupName
		/// </summary>
		virtual public System.String SecurityControlGroupName
		{
			get
			{
				System.String data = base.GetSystemString("SecurityControlGroupName");
				return (data == null)? String.Empty : data;
			}
			
			set
			{
				System.String converted = value;
				
				
				if (converted != null)
				{
					// Follows the same truncation rule as SecurityControlName.
					EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName("SecurityControlGroupName");
					
					if (colMetadata != null)
					{
						int charMax = (int)colMetadata.CharacterMaxLength;

						if (converted.Length > charMax && charMax > 0)
						{
							converted = converted.Substring(0, charMax);
						}
					}
				}
				
				if(base.SetSystemString("SecurityControlGroupName", converted))
				{
					this.OnPropertyChanged("SecurityControlGroupName");
				}
			}
		}

		[System.ComponentModel.Browsable(false)]
		public esSecurityControl.esStrings str
		{
			get
			{
				// Created on first use. The backing field is not serialized, so after
				// deserialization it is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esSecurityControl.esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		[NonSerialized]
		private esSecurityControl.esStrings esstrings;
		
		#endregion

		#region IMetadataEntity Members
		protected override IMetadata Meta
		{
			get
			{
				return SecurityControlMetadata.Meta();
			}
		}
		#endregion
		
		#region Query Logic		
		
		public SecurityControlQuery Query
		{
            get
            {
                if(this.query == null)
                {
                    this.query = new SecurityControlQuery();
                    // The new query gets the entity's current connection name before InitQuery
                    // runs.
                    this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
                }
                return this.query;
            }
		}
			
		public bool Load(SecurityControlQuery query)
		{
		
			var logNow = DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
			bool val = Query.Load();
			var logNow2 = DateTime.UtcNow;
			// A count of 1 is logged for every load, whatever the load returned.
			SecurityControl.LogDatabasePerformance(logNow, logNow2, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return val;
		}

		#endregion

		#region Initialize Connection
		protected void InitQuery(SecurityControlQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;	
			// A query that already has a connection keeps it; otherwise it shares the entity's
			// connection object.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = base.es.Connection;
			}
		}
		#endregion

		#region GetColumnLength
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(columnName);
				
			if (colMetadata != null)
			{
				return (int)colMetadata.CharacterMaxLength;
			}
			
			// 0 means the name has no column metadata; the string setters likewise treat 0 as no
			// length limit.
			return 0;
		}
		#endregion

        #region esStrings
        [Serializable]
        public sealed class esStrings
        {
            public esStrings(esSecurityControl entity)
            {
                this.entity = entity;
            }
            
			
			public System.String IdSecurityControl
			{
				get
				{
					System.Nullable<System.Int64> data = entity.GetSystemInt64("IdSecurityControl");
					// A null column reads as ""; otherwise the number's text is returned.
					return (data == null ? String.Empty : Convert.ToString(data));
				}
				
				set
				{
					// null or "" leaves the key unchanged. Text that is not a number makes
					// Convert.ToInt64 throw FormatException, and an out-of-range number throws
					// OverflowException.
					if (value != null && value.Length > 0)
						this.entity.IdSecurityControl = Convert.ToInt64(value);
				}
			}
				
			public System.String SecurityControlType
			{
				get
				{
					System.Nullable<System.Int32> data = entity.GetSystemInt32("SecurityControlType");
					return (data == null ? String.Empty : Convert.ToString(data));
				}
				
				set
				{
					if (value != null && value.Length > 0)
						this.entity.SecurityControlType = Convert.ToInt32(value);
				}
			}
				
			public System.String SecurityControlName
			{
				get
				{
					System.String data = entity.SecurityControlName;
					return (data == null ? String.Empty : Convert.ToString(data));
				}
				
				set
				{
					// Empty input stores null, so a round trip through this view turns null and ""
					// into the same value.
					if(value == null || value.Length == 0) 
					{
						entity.SecurityControlName = null;
					}
					else
					{
						entity.SecurityControlName = Convert.ToString(value);
					}
				}
			}
				
			public System.String SecurityControlGroupName
			{
				get
				{
					System.String data = entity.SecurityControlGroupName;
					return (data == null ? String.Empty : Convert.ToString(data));
				}
				
				set
				{
					if(value == null || value.Length == 0) 
					{
						entity.SecurityControlGroupName = null;
					}
					else
					{
						entity.SecurityControlGroupName = Convert.ToString(value);
					}
				}
			}			


			private esSecurityControl entity;
		}
		#endregion
	}
}
