/*
 * Base entity for one ExportScan row in EntitySpaces. It takes a connection name from SessionData
 * and loads a row by primary key, either through a dynamic ExportScanQuery or through the stored
 * procedure named in metadata. Its typed column setters raise property-change events and drop the
 * cached related ExportRule or ScanEvent when a foreign key changes. A nested esStrings wrapper
 * reads and writes the same columns as text, and SetProperty routes null or string input through
 * it. Query and Load bind an ExportScanQuery to this entity and log the timing of each load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esExportScan : esEntity
	{
		/// <summary>
		/// Database group used for connection names; 0 until ForceDataBaseGroup sets it, and it is
		/// passed on to queries built by LoadByPrimaryKeyDynamic.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Cached related ExportRule; the IdExportRule setter sets it to null when the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ExportRule _UpToExportRuleByIdExportRule;
		/// <summary>
		/// Cached related ScanEvent; the IdScanEvent setter sets it to null when the key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ScanEvent _UpToScanEventByIdScanEvent;
		/// <summary>
		/// Query stored by Load or created lazily by Query, then reused on later accesses.
		/// </summary>
		private ExportScanQuery query;
		/// <summary>
		/// Not serialized, so the str getter builds a new wrapper on first use after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// forceDatabaseGroup is still 0 here, so the initial connection name is the SQL1 name for
		/// group 0.
		/// </summary>
		public esExportScan()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup, "ExportScan", "Constructor");
		}

		/// <summary>
		/// Changes the group and the entity's connection name together; later dynamic primary-key
		/// loads pass the group on to their query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1,forceDatabaseGroup, "ExportScan", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Hides the base GetColumn; the raw value goes through GlobalMetadata.GetColumnCheck,
		/// together with the column name, before it is returned.
		/// </summary>
		public object GetColumn(String columnName)
		{
			object retVal = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(retVal, columnName);

		}
		
		/// <summary>
		/// Chooses dynamic SQL or the stored procedure from the entity's current connection
		/// setting; the overload below takes the mode from the caller instead.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idExportScan)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportScan);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportScan);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idExportScan)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idExportScan);
			else
				return LoadByPrimaryKeyStoredProcedure(idExportScan);
		}

		/// <summary>
		/// The query gets this entity's group and the read-write connection, and the entity takes
		/// the query's connection name so both use the same one. Load then stores this query as the
		/// entity's Query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idExportScan)
		{
			ExportScanQuery query = new ExportScanQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdExportScan == idExportScan);
			return this.Load(query);
		}

		/// <summary>
		/// Runs the stored procedure named in es.spLoadByPrimaryKey with one parameter,
		/// IdExportScan.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idExportScan)
		{
        	esParameters parms = new esParameters();
			parms.Add("IdExportScan",idExportScan);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}		

		#region Properties


		/// <summary>
		/// Applies the entries in the dictionary's own order. The foreach casts each key to string,
		/// so a non-string key throws InvalidCastException.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

	    /// <summary>
	    /// Sets the property of the entity without the type checking performed however.
	    /// </summary>
		public override void SetProperty(string name, object value)
		{
			// A name found in metadata goes down the typed or string path. A name that is only an
			// extra column in the loaded data goes to SetColumn untyped. Any other name throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
			    // Deserialized objects may contain a null value which is
                // not the matching type. Just disregard them because the
                // ORM will pickup on them later.
                if (value == null || value is System.String)
		        {
			        // Null lands here too. The str setters store null for the nullable columns and
			        // leave IdExportScan, ExportScanCompleted and ExportScanCreatedDate unchanged.
			        // Example: ("IdScanEvent", "42") goes through Convert.ToInt64 and sets
			        // IdScanEvent to 42.
			        switch (name)
   			        {
					    case "IdExportScan": this.str.IdExportScan = (string)value; break;
					    case "IdScanEvent": this.str.IdScanEvent = (string)value; break;
					    case "IdExportRule": this.str.IdExportRule = (string)value; break;
					    case "ExportScanCompleted": this.str.ExportScanCompleted = (string)value; break;
					    case "ExportScanCreatedDate": this.str.ExportScanCreatedDate = (string)value; break;
					    case "ExportScanSuccessDate": this.str.ExportScanSuccessDate = (string)value; break;
					    case "ExportScanCancelledReason": this.str.ExportScanCancelledReason = (string)value; break;
				    }
		        }
				else
				{
					// Null never reaches this branch, so each case assigns only when the type
					// matches exactly. A boxed Int32 for IdScanEvent is skipped, yet
					// OnPropertyChanged still fires. ExportScanCancelledReason has no case here,
					// so a non-string value for it has no effect.
					switch (name)
					{
						case "IdExportScan":
							 if(value == null || value is System.Int64)
									this.IdExportScan = (System.Int64)value;
							OnPropertyChanged("IdExportScan");
							break;
						case "IdScanEvent":
							 if(value == null || value is System.Int64)
									this.IdScanEvent = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdScanEvent");
							break;
						case "IdExportRule":
							 if(value == null || value is System.Int64)
									this.IdExportRule = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdExportRule");
							break;
						case "ExportScanCompleted":
							 if(value == null || value is System.Boolean)
									this.ExportScanCompleted = (System.Boolean)value;
							OnPropertyChanged("ExportScanCompleted");
							break;
						case "ExportScanCreatedDate":
							 if(value == null || value is System.DateTime)
									this.ExportScanCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ExportScanCreatedDate");
							break;
						case "ExportScanSuccessDate":
							 if(value == null || value is System.DateTime)
									this.ExportScanSuccessDate = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("ExportScanSuccessDate");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Maps to ExportScan.IdExportScan
		/// </summary>
		virtual public System.Int64 IdExportScan
		{
			get
			{
				// .Value throws InvalidOperationException when the column holds null.
				return base.GetSystemInt64(ExportScanMetadata.ColumnNames.IdExportScan).Value;
			}
			
			set	{ if(base.SetSystemInt64(ExportScanMetadata.ColumnNames.IdExportScan, value)) OnPropertyChanged("IdExportScan"); }
		}		
		
		/// <summary>
		/// Maps to ExportScan.IdScanEvent
		/// </summary>
		virtual public System.Nullable<System.Int64> IdScanEvent
		{
			get
			{
				return base.GetSystemInt64(ExportScanMetadata.ColumnNames.IdScanEvent);
			}
			
			set
			{
				// When SetSystemInt64 reports a change, the cached ScanEvent is cleared so it no
				// longer reflects the old key, and listeners are told about both the relation and
				// the key.
				if(base.SetSystemInt64(ExportScanMetadata.ColumnNames.IdScanEvent, value)) 
				{
					this._UpToScanEventByIdScanEvent = null;
					this.OnPropertyChanged("UpToScanEventByIdScanEvent");
					OnPropertyChanged("IdScanEvent");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ExportScan.IdExportRule
		/// </summary>
		virtual public System.Nullable<System.Int64> IdExportRule
		{
			get
			{
				return base.GetSystemInt64(ExportScanMetadata.ColumnNames.IdExportRule);
			}
			
			set
			{
				// Same pattern as IdScanEvent: a reported change clears the cached ExportRule and
				// raises both notifications.
				if(base.SetSystemInt64(ExportScanMetadata.ColumnNames.IdExportRule, value)) 
				{
					this._UpToExportRuleByIdExportRule = null;
					this.OnPropertyChanged("UpToExportRuleByIdExportRule");
					OnPropertyChanged("IdExportRule");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ExportScan.ExportScanCompleted
		/// </summary>
		virtual public System.Boolean ExportScanCompleted
		{
			get
			{
				// .Value throws InvalidOperationException when the column holds null.
				return base.GetSystemBoolean(ExportScanMetadata.ColumnNames.ExportScanCompleted).Value;
			}
			
			set	{ if(base.SetSystemBoolean(ExportScanMetadata.ColumnNames.ExportScanCompleted, value)) OnPropertyChanged("ExportScanCompleted"); }
		}		
		
		/// <summary>
		/// Maps to ExportScan.ExportScanCreatedDate
		/// </summary>
		virtual public System.DateTime ExportScanCreatedDate
		{
			get
			{
				// Reading reverses the setter's clamp, so a stored SqlDateTime.MinValue comes back
				// as DateTime.MinValue. DateTime.MinValue therefore round-trips, and any other
				// date set below the SQL minimum also reads back as DateTime.MinValue.
				System.DateTime data = base.GetSystemDateTime(ExportScanMetadata.ColumnNames.ExportScanCreatedDate).Value;
				
				// If the data is smaller than the minimum allowed for a SQL datetime, 
				// set it to the minimum
				if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = System.DateTime.MinValue;
				}

				return data;
			}
			
			set
			{
				// Dates below the SQL datetime range are raised to SqlDateTime.MinValue before
				// storing, because the column cannot hold anything earlier.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(ExportScanMetadata.ColumnNames.ExportScanCreatedDate, value)) OnPropertyChanged("ExportScanCreatedDate"); 
			}
		}		
		
		/// <summary>
		/// Maps to ExportScan.ExportScanSuccessDate
		/// </summary>
		virtual public System.Nullable<System.DateTime> ExportScanSuccessDate
		{
			get
			{
				// A null column stays null because comparing null with SqlDateTime.MinValue yields
				// false; only a stored minimum is mapped to DateTime.MinValue.
				System.Nullable<System.DateTime> data = base.GetSystemDateTime(ExportScanMetadata.ColumnNames.ExportScanSuccessDate);
				
				// If the data is smaller than the minimum allowed for a SQL datetime, 
				// set it to the minimum
				if(data == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					data = System.DateTime.MinValue;
				}

				return data;
			}
			
			set
			{
				// The lifted comparison is false for null, so null is stored as is and only
				// non-null dates below the SQL minimum are clamped.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
				
				if(base.SetSystemDateTime(ExportScanMetadata.ColumnNames.ExportScanSuccessDate, value)) OnPropertyChanged("ExportScanSuccessDate"); 
			}
		}		
		
		/// <summary>
		/// Returns ExportScan.ExportScanCancelledReason, or the value passed when it is null.
		/// </summary>
		virtual public System.String ExportScanCancelledReasonOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw column because the ExportScanCancelledReason getter turns null into
			// String.Empty and cannot tell the two apart.
			if(base.GetSystemString(ExportScanMetadata.ColumnNames.ExportScanCancelledReason) == null)
			{
				return defaultValue;
			}

			return this.ExportScanCancelledReason;
		}

		/// <summary>
		/// True when ExportScan.ExportScanCancelledReason is null.
		/// </summary>
		virtual public System.Boolean ExportScanCancelledReasonIsNull
		{
			get
			{
				// Reads the raw column for the same reason, since the property itself never
				// returns null.
				return base.GetSystemString(ExportScanMetadata.ColumnNames.ExportScanCancelledReason) == null;
			}
		}

		/// <summary>
		/// Maps to ExportScan.ExportScanCancelledReason
		/// </summary>
		virtual public System.String ExportScanCancelledReason
		{
			get
			{
				System.String data = base.GetSystemString(ExportScanMetadata.ColumnNames.ExportScanCancelledReason);
				// Null reads as String.Empty; callers that must detect null use
				// ExportScanCancelledReasonIsNull.
				return data == null ? String.Empty : data;
			}
			
			set
			{
				// A non-null value longer than the column's CharacterMaxLength is cut to that
				// length. A maximum of 0 or no metadata entry leaves it whole. Example: with a
				// maximum of 10, a 15-character reason keeps its first 10 characters.
				if(value != null)
				{
                    EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("ExportScanCancelledReason");
					
					if(colmeta != null)
					{
						int maxlen = (int)colmeta.CharacterMaxLength;
						if(value.Length > maxlen && maxlen > 0)
						{
							value = value.Substring(0, maxlen);
						}
					}
				}


				if(base.SetSystemString(ExportScanMetadata.ColumnNames.ExportScanCancelledReason, value)) OnPropertyChanged("ExportScanCancelledReason");
			}
		}		
		
		#endregion
		
		
		#region String Properties

		/// <summary>
		/// Use this object 'str' to set properties that are strongly typed to a 
		/// specific datatype and which have the potential to cause an 
		/// InvalidCastExceptions. Use of this object will convert 
		/// null values to String.Empty and does no range checking which
		/// could cause exceptions as well. 
		/// </summary>
		[Browsable(false)]
		public esStrings str 
		{ 
			// Created on first access and then kept for this entity.
			get 
			{
				if (esstrings == null) 
				{
					esstrings = new esStrings(this);
				}				
				return esstrings;
			} 
		}
		 
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Every property reads and writes through the entity's typed properties, so their
			/// clamping, truncation and change events still apply.
			/// </summary>
			public esStrings(esExportScan entity)
			{
				this.entity = entity;
			}
			

			public System.String IdExportScan
			{
				get
				{
					System.Int64? data = entity.IdExportScan;
					return data == null ? String.Empty : data.ToString();
				}
				
				// Null or empty leaves the key unchanged because the property is not nullable.
				// Other text must parse as Int64, or Convert throws FormatException or
				// OverflowException.
				set
				{
					if (value != null && value != String.Empty)
					{
		                entity.IdExportScan = System.Convert.ToInt64(value);
					}
				}
			}
			
		
			public System.String IdScanEvent
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdScanEvent;
					return data == null ? String.Empty : data.ToString();
				}
				
				// Null or empty clears the foreign key; other text must parse as Int64.
				set
				{
					if (value == null || value == String.Empty)
					{
						entity.IdScanEvent = null;
					}
					else
					{
						entity.IdScanEvent = System.Convert.ToInt64(value);
					}
				}
			}
			
		
			public System.String IdExportRule
			{
				get
				{
					System.Nullable<System.Int64> data = entity.IdExportRule;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value == String.Empty)
					{
						entity.IdExportRule = null;
					}
					else
					{
						entity.IdExportRule = System.Convert.ToInt64(value);
					}
				}
			}
			
		
			public System.String ExportScanCompleted
			{
				get
				{
					// Formats the flag as "True" or "False". A null or empty input to the setter
					// leaves the flag unchanged.
					System.Boolean? data = entity.ExportScanCompleted;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value != String.Empty)
					{
		                entity.ExportScanCompleted = System.Convert.ToBoolean(value);
					}
				}
			}
			
		
			public System.String ExportScanCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ExportScanCreatedDate;
					// The entity getter never yields null, so this returns the date formatted with
					// the current culture, and Convert.ToDateTime parses input the same way.
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value != String.Empty)
					{
		                entity.ExportScanCreatedDate = System.Convert.ToDateTime(value);
					}
				}
			}
			
		
			public System.String ExportScanSuccessDate
			{
				get
				{
					System.Nullable<System.DateTime> data = entity.ExportScanSuccessDate;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty clears the success date; other text is parsed as a date and
					// then clamped by the entity setter.
					if (value == null || value == String.Empty)
					{
						entity.ExportScanSuccessDate = null;
					}
					else
					{
						entity.ExportScanSuccessDate = System.Convert.ToDateTime(value);
					}
				}
			}
			
		
			public System.String ExportScanCancelledReason
			{
				get
				{
					System.String data = entity.ExportScanCancelledReason;
					return data == null ? String.Empty : data.ToString();
				}
				
				set
				{
					// Null and empty both store null, and the entity getter then turns that null
					// back into String.Empty.
					if (value == null || value == String.Empty)
					{
						entity.ExportScanCancelledReason = null;
					}
					else
					{
						entity.ExportScanCancelledReason = System.Convert.ToString(value);
					}
				}
			}
			

			private esExportScan entity;
		}
		#endregion
		
		override protected EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return ExportScanMetadata.Meta();
			}
		}	
		

		#region Query Logic
		/// <summary>
		/// Routes load results to this entity's OnQueryLoaded, and hands the query this entity's
		/// connection unless it already has one.
		/// </summary>
		protected void InitQuery(ExportScanQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// Returns the max length defined in the database for the column
		/// that maps to the propertyName passed.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			// Looks the name up as a property name; an unknown name returns 0.
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
			{
				return (int)colmeta.CharacterMaxLength;
			}
			return 0;
		}

		/// <summary>
		/// Stores the query so that Query returns it afterwards, then logs the timing with a row
		/// count of 1 whether or not a row loaded.
		/// </summary>
		public bool Load(ExportScanQuery query)
		{
			// Useful for performance tuning.
			DateTime queryStart = DateTime.UtcNow; 

			this.query = query;
			this.InitQuery(this.query);
			// Query now returns the query just stored, so this loads through the one passed in.
			bool retVal = Query.Load();
			
			// Useful for performance tuning.
			DateTime queryEnd = DateTime.UtcNow;
			ExportScan.LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Load, 1, this.Query.es.LastQuery);

			return retVal;
		}
		
		public ExportScanQuery Query
		{
			get 
			{
				// Created lazily with this entity's connection name and set up by InitQuery; Load
				// replaces it whenever it is given another query.
				if(this.query == null)
				{
					this.query = new ExportScanQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		#endregion
	}
}
