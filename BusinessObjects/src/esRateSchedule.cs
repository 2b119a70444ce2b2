/*
 * Wraps one row of the RateSchedule table as an EntitySpaces entity, with typed properties over
 * its columns, primary-key loading and a text view of every column. The connection name comes from
 * DataAccess.SessionData: first for the default database group in the constructor, then again
 * whenever ForceDataBaseGroup changes the group. Queries built here copy that name. A load runs
 * either as a dynamic RateScheduleQuery, which Load times and logs, or as a stored procedure call.
 * SetProperty sends null or string values through the nested esStrings class, which parses text
 * into the typed properties, and sends other values straight to the typed setters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Base entity for one RateSchedule row. Being abstract, instances come from a derived class,
	/// and the nested esStrings reads and writes the same column values as text.
	/// </summary>
	[Serializable]
	abstract public class esRateSchedule : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group handed to SessionData when a connection name is picked. It keeps its
		/// default of 0 until ForceDataBaseGroup sets it, and the dynamic primary-key load passes
		/// it on to its own query.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Cached Client related through IdClient. The IdClient setter clears it whenever the
		/// column value changes, so the next access cannot return the client of the old id.
		/// </summary>
		[global::System.CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		/// <summary>
		/// Cached Rate related through IdRate. The IdRate setter clears it on change, the same way
		/// as the client cache.
		/// </summary>
		[global::System.CLSCompliant(false)]
		protected internal Rate _UpToRateByIdRate;
		
		/// <summary>
		/// Picks the connection name when the entity is built. forceDatabaseGroup still holds 0
		/// here, so the default group applies until ForceDataBaseGroup is called.
		/// </summary>
		public esRateSchedule()
		{
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "Constructor");
		}

		/// <summary>
		/// Stores the group and at once recomputes the entity's connection name. A query already
		/// cached by the Query property keeps the name it copied earlier, so call this before Query
		/// is first used if that query must use the new group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "RateSchedule", "ForceDataBaseGroup");

		}

		/// <summary>
		/// Reads the raw column value from the base entity and returns whatever
		/// GlobalMetadata.GetColumnCheck gives back for that value and column name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
	
		/// <summary>
		/// Chooses the load path from the access type set on the entity's connection. DynamicSQL
		/// builds a query; any other value calls the stored procedure. The bool result is whatever
		/// the chosen load reports.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idRateSchedule)
		{
			if(base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateSchedule);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateSchedule);
		}
		
		/// <summary>
		/// Same as the overload above, except that the caller's access type decides the path
		/// instead of the connection's setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idRateSchedule)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateSchedule);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateSchedule);
		}

		/// <summary>
		/// Builds a one-row query on the primary key, using the forced database group and the
		/// read-write database. It then copies that query's connection name onto the entity, so the
		/// entity and the load share one connection. Load then runs, times and logs the query.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idRateSchedule)
		{
			RateScheduleQuery query = new RateScheduleQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			base.es.Connection.Name = query.es2.Connection.Name;
			// The == between a query column and the key builds a WHERE condition for the query,
			// not a bool.
			query.Where(query.IdRateSchedule == idRateSchedule);
			return Load(query);
		}
		
		/// <summary>
		/// Passes the key, as a parameter named IdRateSchedule, to the stored procedure named by
		/// es.spLoadByPrimaryKey. This path does not use forceDatabaseGroup and skips the timing
		/// log that Load writes.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idRateSchedule)
		{
			esParameters parms = new esParameters();
			parms.Add("IdRateSchedule",idRateSchedule);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Applies each dictionary key in turn through SetProperty. An unknown key throws and stops
		/// the loop, and the keys applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// A known property takes one of two routes. A null or string value goes to the esStrings
		/// view, which parses the text: "42" for IdClient becomes 42. Any other value goes to the
		/// matching typed setter when its runtime type fits. A name that is not a property but
		/// exists as a column in the loaded data is set raw through SetColumn. Any other name
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null also takes the string route. For nullable columns the esStrings setter
				// turns null into a null column. For IdRateSchedule, the three dates and
				// RateScheduleStatus, the esStrings setters ignore null and empty text and leave
				// the value as it is.
				if (value == null || value is System.String)
				{
					switch (name)
					{					
						case "IdRateSchedule": str.IdRateSchedule = (string)value; break; 							
						case "IdClient": str.IdClient = (string)value; break; 							
						case "RateScheduleCreatedDate": str.RateScheduleCreatedDate = (string)value; break; 							
						case "RateScheduleCreatedIdUser": str.RateScheduleCreatedIdUser = (string)value; break; 							
						case "RateScheduleStartDate": str.RateScheduleStartDate = (string)value; break; 							
						case "RateScheduleEndDate": str.RateScheduleEndDate = (string)value; break; 							
						case "RateScheduleStatus": str.RateScheduleStatus = (string)value; break; 							
						case "IdRate": str.IdRate = (string)value; break; 							
						case "RateScheduleShadowIdRate": str.RateScheduleShadowIdRate = (string)value; break; 							
						case "RateScheduleShadowDefaultMargin": str.RateScheduleShadowDefaultMargin = (string)value; break; 							
						case "RateScheduleIsDefault": str.RateScheduleIsDefault = (string)value; break; 							
						case "RateScheduleShadowEnableBaseRate": str.RateScheduleShadowEnableBaseRate = (string)value; break; 							
						case "RateScheduleShadowBaseRateAddition": str.RateScheduleShadowBaseRateAddition = (string)value; break; 							
						case "RateScheduleShadowBaseRateMarginLast": str.RateScheduleShadowBaseRateMarginLast = (string)value; break; 													
						case "RateScheduleFilter": str.RateScheduleFilter = (string)value; break; 							
						case "RateScheduleMarginAgainstRateType": str.RateScheduleMarginAgainstRateType = (string)value; break; 							
						case "RateShadowLinkedRate": str.RateShadowLinkedRate = (string)value; break; 							
						case "RateShadowLinkedRateType": str.RateShadowLinkedRateType = (string)value; break; 							
						case "RateScheduleApiPriceIdExportRule": str.RateScheduleApiPriceIdExportRule = (string)value; break; 							
						case "RateScheduleTransLinkedIdRate": str.RateScheduleTransLinkedIdRate = (string)value; break; 							
						case "RateScheduleMarginCalculation": str.RateScheduleMarginCalculation = (string)value; break; 						
					}
				}
				else
				{
					// The type checks are exact: a boxed Int32 given for an Int64 column fails the
					// is test, so no value is assigned. RateScheduleFilter has no case here, so a
					// non-string value for it assigns nothing.
					switch (name)
					{
			            case "IdRateSchedule":
	                        if (value == null || value is System.Int64)
					
								this.IdRateSchedule = (long)value;
								OnPropertyChanged("IdRateSchedule");	
							break;   		  
			            case "IdClient":
	                        if (value == null || value is System.Int64)
					
								this.IdClient = (System.Int64?)value;
								OnPropertyChanged("IdClient");	
							break;   		  
			            case "RateScheduleCreatedDate":
	                        if (value == null || value is System.DateTime)
					
								this.RateScheduleCreatedDate = (System.DateTime)value;
								OnPropertyChanged("RateScheduleCreatedDate");	
							break;   		  
			            case "RateScheduleCreatedIdUser":
	                        if (value == null || value is System.Int64)
					
								this.RateScheduleCreatedIdUser = (System.Int64?)value;
								OnPropertyChanged("RateScheduleCreatedIdUser");	
							break;   		  
			            case "RateScheduleStartDate":
	                        if (value == null || value is System.DateTime)
					
								this.RateScheduleStartDate = (System.DateTime)value;
								OnPropertyChanged("RateScheduleStartDate");	
							break;   		  
			            case "RateScheduleEndDate":
	                        if (value == null || value is System.DateTime)
					
								this.RateScheduleEndDate = (System.DateTime)value;
								OnPropertyChanged("RateScheduleEndDate");	
							break;   		  
			            case "RateScheduleStatus":
	                        if (value == null || value is System.Int32)
					
								this.RateScheduleStatus = (System.Int32)value;
								OnPropertyChanged("RateScheduleStatus");	
							break;   		  
			            case "IdRate":
	                        if (value == null || value is System.Int64)
					
								this.IdRate = (System.Int64?)value;
								OnPropertyChanged("IdRate");	
							break;   		  
			            case "RateScheduleShadowIdRate":
	                        if (value == null || value is System.Int64)
					
								this.RateScheduleShadowIdRate = (System.Int64?)value;
								OnPropertyChanged("RateScheduleShadowIdRate");	
							break;   		  
			            case "RateScheduleShadowDefaultMargin":
	                        if (value == null || value is System.Decimal)
					
								this.RateScheduleShadowDefaultMargin = (System.Decimal?)value;
								OnPropertyChanged("RateScheduleShadowDefaultMargin");	
							break;   		  
			            case "RateScheduleIsDefault":
	                        if (value == null || value is System.Boolean)
					
								this.RateScheduleIsDefault = (System.Boolean?)value;
								OnPropertyChanged("RateScheduleIsDefault");	
							break;   		  
			            case "RateScheduleShadowEnableBaseRate":
	                        if (value == null || value is System.Boolean)
					
								this.RateScheduleShadowEnableBaseRate = (System.Boolean?)value;
								OnPropertyChanged("RateScheduleShadowEnableBaseRate");	
							break;   		  
			            case "RateScheduleShadowBaseRateAddition":
	                        if (value == null || value is System.Boolean)
					
								this.RateScheduleShadowBaseRateAddition = (System.Boolean?)value;
								OnPropertyChanged("RateScheduleShadowBaseRateAddition");	
							break;   		  
			            case "RateScheduleShadowBaseRateMarginLast":
	                        if (value == null || value is System.Boolean)
					
								this.RateScheduleShadowBaseRateMarginLast = (System.Boolean?)value;
								OnPropertyChanged("RateScheduleShadowBaseRateMarginLast");	
							break;   												
			            case "RateScheduleMarginAgainstRateType":
	                        if (value == null || value is System.Int32)
					
								this.RateScheduleMarginAgainstRateType = (System.Int32?)value;
								OnPropertyChanged("RateScheduleMarginAgainstRateType");	
							break;   		  
			            case "RateShadowLinkedRate":
	                        if (value == null || value is System.Boolean)
					
								this.RateShadowLinkedRate = (System.Boolean?)value;
								OnPropertyChanged("RateShadowLinkedRate");	
							break;   		  
			            case "RateShadowLinkedRateType":
	                        if (value == null || value is System.Int32)
					
								this.RateShadowLinkedRateType = (System.Int32?)value;
								OnPropertyChanged("RateShadowLinkedRateType");	
							break;   		  
			            case "RateScheduleApiPriceIdExportRule":
	                        if (value == null || value is System.Int64)
					
								this.RateScheduleApiPriceIdExportRule = (System.Int64?)value;
								OnPropertyChanged("RateScheduleApiPriceIdExportRule");	
							break;   		  
			            case "RateScheduleTransLinkedIdRate":
	                        if (value == null || value is System.Int64)
					
								this.RateScheduleTransLinkedIdRate = (System.Int64?)value;
								OnPropertyChanged("RateScheduleTransLinkedIdRate");	
							break;   		  
			            case "RateScheduleMarginCalculation":
	                        if (value == null || value is System.Boolean)
					
								this.RateScheduleMarginCalculation = (System.Boolean?)value;
								OnPropertyChanged("RateScheduleMarginCalculation");	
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
		/// Maps to RateSchedule.IdRateSchedule
		/// </summary>
		virtual public long IdRateSchedule
		{
			get
			{
				// The base returns a nullable Int64; .Value unwraps it, so the key is exposed as a
				// plain long.
				return base.GetSystemInt64(RateScheduleMetadata.ColumnNames.IdRateSchedule).Value;
			}
			
			set
			{
				// The base setter returns true only when it reports a change, and only then is the
				// change event raised.
				if(base.SetSystemInt64(RateScheduleMetadata.ColumnNames.IdRateSchedule, value))
				{
					OnPropertyChanged("IdRateSchedule");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(RateScheduleMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				// When the base setter reports a change, the cached Client is dropped and
				// listeners are told about both the related object and the id, so anything bound
				// to the client re-reads it.
				if(base.SetSystemInt64(RateScheduleMetadata.ColumnNames.IdClient, value))
				{
					this._UpToClientByIdClient = null;
					OnPropertyChanged("UpToClientByIdClient");
					OnPropertyChanged("IdClient");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.RateScheduleCreatedDate
		/// </summary>
		virtual public System.DateTime RateScheduleCreatedDate
		{
			get
			{
				// A stored value equal to SqlDateTime.MinValue comes back as DateTime.MinValue.
				// Callers therefore see the .NET minimum in place of the placeholder that the
				// setter writes.
				System.DateTime result = base.GetSystemDateTime(RateScheduleMetadata.ColumnNames.RateScheduleCreatedDate).Value;
				if (result == (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
					result = System.DateTime.MinValue;
				return result;
			}
			
			set
			{
				// A date earlier than SqlDateTime.MinValue, including DateTime.MinValue, is raised
				// to SqlDateTime.MinValue before it is stored, because SQL Server datetime columns
				// cannot hold earlier dates. Together with the getter, setting DateTime.MinValue
				// reads back as DateTime.MinValue.
				if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
					value = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
					
				if(base.SetSystemDateTime(RateScheduleMetadata.ColumnNames.RateScheduleCreatedDate, value))
				{
					OnPropertyChanged("RateScheduleCreatedDate");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.RateScheduleCreatedIdUser
		/// </summary>
		virtual public System.Int64? RateScheduleCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(RateScheduleMetadata.ColumnNames.RateScheduleCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(RateScheduleMetadata.ColumnNames.RateScheduleCreatedIdUser, value))
				{
					OnPropertyChanged("RateScheduleCreatedIdUser");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.RateScheduleStartDate
		/// </summary>
		virtual public System.DateTime RateScheduleStartDate
		{
			get
			{
				// Same mapping as RateScheduleCreatedDate: the SQL minimum reads back as
				// DateTime.MinValue.
				System.DateTime result = base.GetSystemDateTime(RateScheduleMetadata.ColumnNames.RateScheduleStartDate).Value;
				if (result == (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
					result = System.DateTime.MinValue;
				return result;
			}
			
			set
			{
				// Dates below the SQL minimum are raised to it, as for the created date, so the
				// column never receives a value SQL Server would reject.
				if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
					value = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
					
				if(base.SetSystemDateTime(RateScheduleMetadata.ColumnNames.RateScheduleStartDate, value))
				{
					OnPropertyChanged("RateScheduleStartDate");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.RateScheduleEndDate
		/// </summary>
		virtual public System.DateTime RateScheduleEndDate
		{
			get
			{
				// Same mapping as the other dates: a stored SqlDateTime.MinValue reads back as
				// DateTime.MinValue.
				System.DateTime result = base.GetSystemDateTime(RateScheduleMetadata.ColumnNames.RateScheduleEndDate).Value;
				if (result == (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
					result = System.DateTime.MinValue;
				return result;
			}
			
			set
			{
				// Dates below the SQL minimum are raised to it before storing, as in the other
				// date setters.
				if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)
					value = (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
					
				if(base.SetSystemDateTime(RateScheduleMetadata.ColumnNames.RateScheduleEndDate, value))
				{
					OnPropertyChanged("RateScheduleEndDate");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.RateScheduleStatus
		/// </summary>
		virtual public System.Int32 RateScheduleStatus
		{
			get
			{
				// The status is exposed as a plain Int32 by unwrapping the base's nullable value.
				return base.GetSystemInt32(RateScheduleMetadata.ColumnNames.RateScheduleStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(RateScheduleMetadata.ColumnNames.RateScheduleStatus, value))
				{
					OnPropertyChanged("RateScheduleStatus");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.IdRate
		/// </summary>
		virtual public System.Int64? IdRate
		{
			get
			{
				return base.GetSystemInt64(RateScheduleMetadata.ColumnNames.IdRate);
			}
			
			set
			{
				// Same cache rule as IdClient: a changed IdRate drops the cached Rate and raises
				// change events for UpToRateByIdRate and IdRate.
				if(base.SetSystemInt64(RateScheduleMetadata.ColumnNames.IdRate, value))
				{
					this._UpToRateByIdRate = null;
					OnPropertyChanged("UpToRateByIdRate");
					OnPropertyChanged("IdRate");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.RateScheduleShadowIdRate
		/// </summary>
		virtual public System.Int64? RateScheduleShadowIdRate
		{
			get
			{
				return base.GetSystemInt64(RateScheduleMetadata.ColumnNames.RateScheduleShadowIdRate);
			}
			
			set
			{
				if(base.SetSystemInt64(RateScheduleMetadata.ColumnNames.RateScheduleShadowIdRate, value))
				{
					OnPropertyChanged("RateScheduleShadowIdRate");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.RateScheduleShadowDefaultMargin
		/// </summary>
		virtual public System.Decimal? RateScheduleShadowDefaultMargin
		{
			get
			{
				return base.GetSystemDecimal(RateScheduleMetadata.ColumnNames.RateScheduleShadowDefaultMargin);
			}
			
			set
			{
				// The decimal is stored as given; no rounding or scale check happens here.
				if(base.SetSystemDecimal(RateScheduleMetadata.ColumnNames.RateScheduleShadowDefaultMargin, value))
				{
					OnPropertyChanged("RateScheduleShadowDefaultMargin");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.RateScheduleIsDefault
		/// </summary>
		virtual public System.Boolean? RateScheduleIsDefault
		{
			get
			{
				return base.GetSystemBoolean(RateScheduleMetadata.ColumnNames.RateScheduleIsDefault);
			}
			
			set
			{
				if(base.SetSystemBoolean(RateScheduleMetadata.ColumnNames.RateScheduleIsDefault, value))
				{
					OnPropertyChanged("RateScheduleIsDefault");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.RateScheduleShadowEnableBaseRate
		/// </summary>
		virtual public System.Boolean? RateScheduleShadowEnableBaseRate
		{
			get
			{
				return base.GetSystemBoolean(RateScheduleMetadata.ColumnNames.RateScheduleShadowEnableBaseRate);
			}
			
			set
			{
				if(base.SetSystemBoolean(RateScheduleMetadata.ColumnNames.RateScheduleShadowEnableBaseRate, value))
				{
					OnPropertyChanged("RateScheduleShadowEnableBaseRate");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.RateScheduleShadowBaseRateAddition
		/// </summary>
		virtual public System.Boolean? RateScheduleShadowBaseRateAddition
		{
			get
			{
				return base.GetSystemBoolean(RateScheduleMetadata.ColumnNames.RateScheduleShadowBaseRateAddition);
			}
			
			set
			{
				if(base.SetSystemBoolean(RateScheduleMetadata.ColumnNames.RateScheduleShadowBaseRateAddition, value))
				{
					OnPropertyChanged("RateScheduleShadowBaseRateAddition");
				}
			}
		}		
		
		/// <summary> 
		/// Maps to RateSchedule.RateScheduleShadowBaseRateMarginLast
		/// </summary>
		virtual public System.Boolean? RateScheduleShadowBaseRateMarginLast
		{
			get
			{
				return base.GetSystemBoolean(RateScheduleMetadata.ColumnNames.RateScheduleShadowBaseRateMarginLast);
			}
			
			set
			{
				if(base.SetSystemBoolean(RateScheduleMetadata.ColumnNames.RateScheduleShadowBaseRateMarginLast, value))
				{
					OnPropertyChanged("RateScheduleShadowBaseRateMarginLast");
				}
			}
		}		
		
		/// <summary>
		/// Returns defaultValue only when the column is null. An empty string stored in the column
		/// is returned as it is, not replaced by the default.
		/// </summary>
		virtual public System.String RateScheduleFilterOrDefaultValue(System.String defaultValue)
		{
			if(base.GetSystemString(RateScheduleMetadata.ColumnNames.RateScheduleFilter) == null)
				return defaultValue;
			
			return this.RateScheduleFilter;
		}
		
		/// <summary>
		/// Needed because the RateScheduleFilter getter turns null into an empty string, which
		/// hides the difference between the two.
		/// </summary>
		virtual public bool RateScheduleFilterIsNull
		{
			get
			{
				return base.GetSystemString(RateScheduleMetadata.ColumnNames.RateScheduleFilter) == null;
			}
		}
			
		/// <summary>
		/// Maps to RateSchedule.RateScheduleFilter
		/// </summary>
		virtual public System.String RateScheduleFilter
		{
			get
			{
				// Null is read as String.Empty, so code that must tell null from empty uses
				// RateScheduleFilterIsNull instead.
				if(base.GetSystemString(RateScheduleMetadata.ColumnNames.RateScheduleFilter) == null)
					return String.Empty;
		           
				return base.GetSystemString(RateScheduleMetadata.ColumnNames.RateScheduleFilter);
			}
			
			set
			{
		        // Cuts the text to the column's CharacterMaxLength from metadata. For example,
		        // with a maximum of 10, a 15-character value stores its first 10 characters. A
		        // maximum of 0 or less, or a null value, skips the cut.
		        if (Meta.Columns.FindByPropertyName("RateScheduleFilter") is EntitySpaces.Interfaces.esColumnMetadata col)
		        {
		          int colMaximumLength = (int)col.CharacterMaxLength;
                    if (value != null && value.Length > colMaximumLength && colMaximumLength > 0)
                    {
                      value = value.Substring(0, colMaximumLength);
                    }
                }

				// The change event fires only when the base setter reports a change, so assigning
				// the same (possibly cut) text raises nothing.
				if(base.SetSystemString(RateScheduleMetadata.ColumnNames.RateScheduleFilter, value))
				{
					OnPropertyChanged("RateScheduleFilter");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateSchedule.RateScheduleMarginAgainstRateType
		/// </summary>
		virtual public System.Int32? RateScheduleMarginAgainstRateType
		{
			get
			{
				return base.GetSystemInt32(RateScheduleMetadata.ColumnNames.RateScheduleMarginAgainstRateType);
			}
			
			set
			{
				// Null is allowed and stored as a null column; the change event follows the base
				// setter's result as elsewhere.
				if(base.SetSystemInt32(RateScheduleMetadata.ColumnNames.RateScheduleMarginAgainstRateType, value))
				{
					OnPropertyChanged("RateScheduleMarginAgainstRateType");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateSchedule.RateShadowLinkedRate
		/// </summary>
		virtual public System.Boolean? RateShadowLinkedRate
		{
			get
			{
				return base.GetSystemBoolean(RateScheduleMetadata.ColumnNames.RateShadowLinkedRate);
			}
			
			set
			{
				if(base.SetSystemBoolean(RateScheduleMetadata.ColumnNames.RateShadowLinkedRate, value))
				{
					OnPropertyChanged("RateShadowLinkedRate");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateSchedule.RateShadowLinkedRateType
		/// </summary>
		virtual public System.Int32? RateShadowLinkedRateType
		{
			get
			{
				return base.GetSystemInt32(RateScheduleMetadata.ColumnNames.RateShadowLinkedRateType);
			}
			
			set
			{
				if(base.SetSystemInt32(RateScheduleMetadata.ColumnNames.RateShadowLinkedRateType, value))
				{
					OnPropertyChanged("RateShadowLinkedRateType");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateSchedule.RateScheduleApiPriceIdExportRule
		/// </summary>
		virtual public System.Int64? RateScheduleApiPriceIdExportRule
		{
			get
			{
				return base.GetSystemInt64(RateScheduleMetadata.ColumnNames.RateScheduleApiPriceIdExportRule);
			}
			
			set
			{
				// Nullable id stored as given; unlike IdClient and IdRate there is no cached
				// related object to clear.
				if(base.SetSystemInt64(RateScheduleMetadata.ColumnNames.RateScheduleApiPriceIdExportRule, value))
				{
					OnPropertyChanged("RateScheduleApiPriceIdExportRule");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateSchedule.RateScheduleTransLinkedIdRate
		/// </summary>
		virtual public System.Int64? RateScheduleTransLinkedIdRate
		{
			get
			{
				return base.GetSystemInt64(RateScheduleMetadata.ColumnNames.RateScheduleTransLinkedIdRate);
			}
			
			set
			{
				if(base.SetSystemInt64(RateScheduleMetadata.ColumnNames.RateScheduleTransLinkedIdRate, value))
				{
					OnPropertyChanged("RateScheduleTransLinkedIdRate");
				}
			}
		}
		
		/// <summary>
		/// Maps to RateSchedule.RateScheduleMarginCalculation
		/// </summary>
		virtual public System.Boolean? RateScheduleMarginCalculation
		{
			get
			{
				return base.GetSystemBoolean(RateScheduleMetadata.ColumnNames.RateScheduleMarginCalculation);
			}
			
			set
			{
				if(base.SetSystemBoolean(RateScheduleMetadata.ColumnNames.RateScheduleMarginCalculation, value))
				{
					OnPropertyChanged("RateScheduleMarginCalculation");
				}
			}
		}
		
		#region Query Logic
		protected void InitQuery(RateScheduleQuery query)
		{
			// Sends the query's loaded results back into this entity through OnQueryLoaded. It
			// lends the query the entity's connection only if the query has none, so a query set
			// up with its own connection keeps it.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
				
		/// <summary>
		/// Query last created for, or handed to, this entity. Load replaces it with the caller's
		/// query.
		/// </summary>
		private RateScheduleQuery query;		
		#endregion
				
		public RateScheduleQuery Query
		{
			get
			{
				// Created on first use, with the entity's current connection name copied in before
				// InitQuery runs. Later changes to the entity's connection name do not reach a
				// query already cached here.
				if(this.query == null)
				{
					this.query = new RateScheduleQuery();
					this.query.es2.Connection.Name = base.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Makes the given query this entity's current query and wires it with InitQuery. It then
		/// runs it through Query, which now returns that same object. Start and end times are taken
		/// in UTC and logged with the query's last SQL text and a count of 1.
		/// </summary>
		public bool Load(RateScheduleQuery query)
		{
            System.DateTime start = System.DateTime.UtcNow;
      this.query = query;
			this.InitQuery(this.query);
			bool result = this.Query.Load();
            System.DateTime end = System.DateTime.UtcNow;
            BusinessObjects.RateSchedule.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, this.query.es.LastQuery);
			return result;
		}
		
		
		#region Indexers
		
		/// <summary>
		/// Hidden from property grids. The view is created lazily and bound to this entity, so
		/// reads and writes through it go straight to the typed properties.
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
		/// Not serialized. After deserialization the field is null and the str getter builds a new
		/// view on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
        #endregion


#region Properties
/// <summary>
/// Column metadata used by SetProperty, the RateScheduleFilter length cut and GetColumnLength.
/// </summary>
protected override IMetadata Meta
{
	get { return RateScheduleMetadata.Meta(); }
}
#endregion


		/// <summary>
		/// Returns the column's CharacterMaxLength for a known property name and 0 for an unknown
		/// one. Callers therefore cannot tell an unknown name from a column that reports a length
		/// of 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (col != null)
                return (int)col.CharacterMaxLength;
			
            return 0;
		}


		/// <summary>
		/// Text view of the entity. Getters format values with Convert.ToString under the current
		/// culture, and setters parse with Convert. Text that does not parse makes Convert throw,
		/// for example a FormatException for "abc" given to a numeric column.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esRateSchedule entity)
			{
				this.entity = entity;
			}
			
			public System.String IdRateSchedule
			{
				get
				{
					// The entity property is a plain long, so data is never null here and the
					// getter always returns the number as text.
					System.Int64? data = entity.IdRateSchedule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the key unchanged rather than clearing it, because
					// the entity property cannot hold null.
					if(value != null && value.Length > 0)
						entity.IdRateSchedule = Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the id: "" sets IdClient to null, which also drops the
					// cached Client through the entity setter.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String RateScheduleCreatedDate
			{
				get
				{
					// The non-nullable date is wrapped, so data is never null here. A stored SQL
					// minimum shows as the text of DateTime.MinValue.
					System.DateTime? data = entity.RateScheduleCreatedDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is ignored. Other text is parsed with the current culture's date
					// format, so the same string can parse differently under another culture.
					if(value != null && value.Length > 0)
						entity.RateScheduleCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String RateScheduleCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RateScheduleCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateScheduleCreatedIdUser = null;
					else
						entity.RateScheduleCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String RateScheduleStartDate
			{
				get
				{
					System.DateTime? data = entity.RateScheduleStartDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same rule as the created date: empty text keeps the current start date.
					if(value != null && value.Length > 0)
						entity.RateScheduleStartDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String RateScheduleEndDate
			{
				get
				{
					System.DateTime? data = entity.RateScheduleEndDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same rule as the other dates: empty text keeps the current end date.
					if(value != null && value.Length > 0)
						entity.RateScheduleEndDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String RateScheduleStatus
			{
				get
				{
					// The status is never null on the entity side, so this always returns a number
					// as text.
					System.Int32? data = entity.RateScheduleStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the status unchanged, because the entity property cannot
					// hold null.
					if(value != null && value.Length > 0)
						entity.RateScheduleStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String IdRate
			{
				get
				{
					System.Int64? data = entity.IdRate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text sets IdRate to null, which also drops the cached Rate through the
					// entity setter.
					if(value == null || value.Length == 0)
						entity.IdRate = null;
					else
						entity.IdRate = Convert.ToInt64(value);
				}
			}
			
			public System.String RateScheduleShadowIdRate
			{
				get
				{
					System.Int64? data = entity.RateScheduleShadowIdRate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateScheduleShadowIdRate = null;
					else
						entity.RateScheduleShadowIdRate = Convert.ToInt64(value);
				}
			}
			
			public System.String RateScheduleShadowDefaultMargin
			{
				get
				{
					System.Decimal? data = entity.RateScheduleShadowDefaultMargin;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDecimal follows the current culture, so "1,5" and "1.5" can parse
					// differently depending on the thread's culture.
					if(value == null || value.Length == 0)
						entity.RateScheduleShadowDefaultMargin = null;
					else
						entity.RateScheduleShadowDefaultMargin = Convert.ToDecimal(value);
				}
			}
			
			public System.String RateScheduleIsDefault
			{
				get
				{
					System.Boolean? data = entity.RateScheduleIsDefault;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts only the words true or false, ignoring case and
					// surrounding spaces. Text such as "1" throws a FormatException.
					if(value == null || value.Length == 0)
						entity.RateScheduleIsDefault = null;
					else
						entity.RateScheduleIsDefault = Convert.ToBoolean(value);
				}
			}
			
			public System.String RateScheduleShadowEnableBaseRate
			{
				get
				{
					System.Boolean? data = entity.RateScheduleShadowEnableBaseRate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateScheduleShadowEnableBaseRate = null;
					else
						entity.RateScheduleShadowEnableBaseRate = Convert.ToBoolean(value);
				}
			}
			
			public System.String RateScheduleShadowBaseRateAddition
			{
				get
				{
					System.Boolean? data = entity.RateScheduleShadowBaseRateAddition;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateScheduleShadowBaseRateAddition = null;
					else
						entity.RateScheduleShadowBaseRateAddition = Convert.ToBoolean(value);
				}
			}
			
			public System.String RateScheduleShadowBaseRateMarginLast
			{
				get
				{
					System.Boolean? data = entity.RateScheduleShadowBaseRateMarginLast;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateScheduleShadowBaseRateMarginLast = null;
					else
						entity.RateScheduleShadowBaseRateMarginLast = Convert.ToBoolean(value);
				}
			}
				
			public System.String RateScheduleFilter
			{
				get
				{
					// The entity getter never returns null for this column, so data is the stored
					// text or an empty string.
					System.String data = entity.RateScheduleFilter;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null, so writing "" through this view makes
					// RateScheduleFilterIsNull true. Longer text still passes through the entity's
					// length cut.
					if(value == null || value.Length == 0)
						entity.RateScheduleFilter = null;
					else
						entity.RateScheduleFilter = Convert.ToString(value);
				}
			}
			
			public System.String RateScheduleMarginAgainstRateType
			{
				get
				{
					System.Int32? data = entity.RateScheduleMarginAgainstRateType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column to null; other text must parse as a 32-bit
					// integer, or Convert throws an OverflowException for values beyond its range.
					if(value == null || value.Length == 0)
						entity.RateScheduleMarginAgainstRateType = null;
					else
						entity.RateScheduleMarginAgainstRateType = Convert.ToInt32(value);
				}
			}
			
			public System.String RateShadowLinkedRate
			{
				get
				{
					System.Boolean? data = entity.RateShadowLinkedRate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateShadowLinkedRate = null;
					else
						entity.RateShadowLinkedRate = Convert.ToBoolean(value);
				}
			}
			
			public System.String RateShadowLinkedRateType
			{
				get
				{
					System.Int32? data = entity.RateShadowLinkedRateType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateShadowLinkedRateType = null;
					else
						entity.RateShadowLinkedRateType = Convert.ToInt32(value);
				}
			}
			
			public System.String RateScheduleApiPriceIdExportRule
			{
				get
				{
					System.Int64? data = entity.RateScheduleApiPriceIdExportRule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column to null; other text must parse as a 64-bit
					// integer.
					if(value == null || value.Length == 0)
						entity.RateScheduleApiPriceIdExportRule = null;
					else
						entity.RateScheduleApiPriceIdExportRule = Convert.ToInt64(value);
				}
			}
			
			public System.String RateScheduleTransLinkedIdRate
			{
				get
				{
					System.Int64? data = entity.RateScheduleTransLinkedIdRate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.RateScheduleTransLinkedIdRate = null;
					else
						entity.RateScheduleTransLinkedIdRate = Convert.ToInt64(value);
				}
			}
			
			public System.String RateScheduleMarginCalculation
			{
				get
				{
					System.Boolean? data = entity.RateScheduleMarginCalculation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the flag to null; other text is parsed by
					// Convert.ToBoolean under the same rules as the other boolean columns.
					if(value == null || value.Length == 0)
						entity.RateScheduleMarginCalculation = null;
					else
						entity.RateScheduleMarginCalculation = Convert.ToBoolean(value);
				}
			}
			

			/// <summary>
			/// The entity this view reads and writes; it is set once in the constructor.
			/// </summary>
			private esRateSchedule entity;
		}
	}
}
