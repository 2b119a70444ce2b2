/*
 * Maps one row of the consignment summary report data onto an EntitySpaces entity, with one typed
 * property per column, a string view of the same columns through the nested esStrings class, and
 * loading by primary key. The connection name is set in the constructor and again by
 * ForceDataBaseGroup. It is copied into each query this entity creates, so the database group
 * should be fixed before Query or a load is first used. A load runs either a dynamic query or a
 * stored procedure, depending on the access type. SetProperty sends string input through esStrings
 * for parsing and sends typed input straight to the properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so instances come from a derived class. It is marked Serializable, but the cached
	/// esStrings wrapper is excluded from serialization and is rebuilt on first use afterwards.
	/// </summary>
	[Serializable]
	abstract public class esReportConsignmentSummaryData : esEntity
	{
		/// <summary>
		/// Picks the SQL connection name for this entity before any query is built, so Query and
		/// the loaders inherit it.
		/// </summary>
		public esReportConsignmentSummaryData()
		{
			// No code has set forceDatabaseGroup yet, so it still holds the int default of 0 here;
			// ForceDataBaseGroup recomputes the name once a real group is known.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ReportConsignmentSummaryData", "Constructor");
		}

		/// <summary>
		/// Stores the database group and recomputes the connection name from it. Call this before
		/// the first access to Query, because Query copies the connection name only once, when it
		/// creates its cached query, and never refreshes it.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored so that LoadByPrimaryKeyDynamic can pass the same group on to the query it
			// builds.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The last two arguments give this entity's name and the calling member's name,
			// matching the constructor's call except for the member name.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL2, forceDatabaseGroup, "ReportConsignmentSummaryData", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Database group used when naming the connection; 0 until ForceDataBaseGroup is called.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Reads the raw column value from the base entity and returns whatever
		/// GlobalMetadata.GetColumnCheck makes of that value and the column name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region Load Methods

		/// <summary>
		/// Loads an entity's row from the database by its primary key.
		/// </summary>
		/// <returns>Returns true on success, false on failure, call this.es.LastQuery for debugging information.</returns>
		public virtual bool LoadByPrimaryKey(long idReportSummaryData)
		{
			// The entity's own connection setting decides the route: DynamicSQL builds a query in
			// code, and any other access type calls the pre-built stored procedure.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idReportSummaryData);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idReportSummaryData);
		}

		/// <summary>
		/// Loads an entity's row from the database by its primary key. If the passed in access type is set to esSqlAccessType.DynamicSQL
		/// then the query is performed using DynamicSQL (ADHOC SQL) otherwise the query is performed
		/// using the stored procedures that are pre-built for this entity.
		/// </summary>
		/// <param name="sqlAccessType">An EntitySpaces.esSqlAccessType enumeration. It indicates the type of query behavior the user wants to use.</param>
		/// <returns>Returns true on success, false on failure, call this.es.LastQuery for debugging information.</returns>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idReportSummaryData)
		{
			// Same dispatch as the overload above, but the caller's sqlAccessType overrides the
			// connection's own SqlAccessType for this one call.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idReportSummaryData);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idReportSummaryData);
		}

		/// <summary>
		/// Builds a fresh query, filtered on the primary key, and loads it into this entity through
		/// Load, which also times and logs the call.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idReportSummaryData)
		{
			ReportConsignmentSummaryDataQuery query = new ReportConsignmentSummaryDataQuery();
			// The query gets the same database group as the entity, so both resolve their
			// connection names the same way.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// After the query has picked its connection, the entity adopts that connection name,
			// so that later work through this entity uses the database the row was read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			// Matches exactly one key value; Load returns true when a row is found and false
			// otherwise.
			query.Where(query.IdReportSummaryData == idReportSummaryData);
			// This replaces any query cached in the query field, so Query returns this filtered
			// query from now on.
			return this.Load(query);
		}

		/// <summary>
		/// Loads an entity's row from the database using the stored procedures pre-build for this entity. 
		/// </summary>
		/// <returns></returns>		
		private bool LoadByPrimaryKeyStoredProcedure(long idReportSummaryData)
		{
			// The parameter name has to match the one the stored procedure named by
			// es.spLoadByPrimaryKey expects.
			esParameters parms = new esParameters();
			parms.Add("IdReportSummaryData", idReportSummaryData);

			// Goes to base.Load directly rather than through this class's Load, so this route is
			// neither timed nor logged.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region SetProperties Methods

		/// <summary>
		/// Sets the values of several properties by name.
		/// </summary>
		/// <param name="values">IDictionary - using name value pairs</param>		
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key is cast to string by the foreach, so a non-string key throws
			// InvalidCastException. Properties are set in the dictionary's enumeration order, and
			// a failure part-way leaves the earlier ones already assigned.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets the value of a property by name. Strings are converted through the str accessors,
		/// other values are only assigned when their type matches the property.
		/// </summary>
		/// <param name="name">string - property name</param>
		/// <param name="value">object to set the value to</param>
		public override void SetProperty(string name, object value)
		{
			// Three routes by name: a property described in the metadata is set by type, a column
			// that exists on the row but has no metadata entry is set raw, and any other name
			// throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null goes down the string route, so what null does depends on the esStrings
				// setter. Numeric and date columns ignore it and keep their value,
				// ReportSummaryKey and ReportSummaryMiscTag are set to null, and the three count
				// columns become null.
				if (value == null || value is System.String)
				{
					// Strings are parsed by the esStrings setters. For example, "42" for IdClient
					// becomes 42L, an empty string leaves IdClient unchanged, and "abc" throws
					// FormatException from Convert.ToInt64.
					switch (name)
					{
						case "IdReportSummaryData": this.str.IdReportSummaryData = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ReportSummaryDate": this.str.ReportSummaryDate = (string)value; break;
						case "ReportSummaryDataType": this.str.ReportSummaryDataType = (string)value; break;
						case "ReportSummaryPeriodType": this.str.ReportSummaryPeriodType = (string)value; break;
						// For this text column an empty string stores null, and the entity getter
						// then reads it back as an empty string.
						case "ReportSummaryKey": this.str.ReportSummaryKey = (string)value; break;
						case "ReportSummaryCustomerIdClient": this.str.ReportSummaryCustomerIdClient = (string)value; break;
						case "ReportSummaryPickupAgentIdClient": this.str.ReportSummaryPickupAgentIdClient = (string)value; break;
						case "ReportSummaryDeliveryAgentIdClient": this.str.ReportSummaryDeliveryAgentIdClient = (string)value; break;
						case "ReportSummaryPickupIdUser": this.str.ReportSummaryPickupIdUser = (string)value; break;
						case "ReportSummaryDeliveryIdUser": this.str.ReportSummaryDeliveryIdUser = (string)value; break;
						case "ReportSummarySrcIdZone": this.str.ReportSummarySrcIdZone = (string)value; break;
						case "ReportSummaryDstIdZone": this.str.ReportSummaryDstIdZone = (string)value; break;
						case "ReportSummaryIdItemType": this.str.ReportSummaryIdItemType = (string)value; break;
						case "ReportSummaryConsignmentWeight": this.str.ReportSummaryConsignmentWeight = (string)value; break;
						case "ReportSummaryConsignmentQty": this.str.ReportSummaryConsignmentQty = (string)value; break;
						case "ReportSummaryConsignmentCubic": this.str.ReportSummaryConsignmentCubic = (string)value; break;
						case "ReportSummaryPriceBaseTotal": this.str.ReportSummaryPriceBaseTotal = (string)value; break;
						case "ReportSummaryPriceAdditionalServiceTotal": this.str.ReportSummaryPriceAdditionalServiceTotal = (string)value; break;
						case "ReportSummaryPriceLevyTotal": this.str.ReportSummaryPriceLevyTotal = (string)value; break;
						case "ReportSummaryPriceTaxTotal": this.str.ReportSummaryPriceTaxTotal = (string)value; break;
						case "ReportSummaryPriceGrandTotal": this.str.ReportSummaryPriceGrandTotal = (string)value; break;
						case "ReportSummaryPriceExTaxTotal": this.str.ReportSummaryPriceExTaxTotal = (string)value; break;
						case "ReportSummaryMiscValue": this.str.ReportSummaryMiscValue = (string)value; break;
						case "ReportSummaryMiscValue2": this.str.ReportSummaryMiscValue2 = (string)value; break;
						case "ReportSummaryPricePickupBaseTotal": this.str.ReportSummaryPricePickupBaseTotal = (string)value; break;
						case "ReportSummaryPricePickupAdditionalServiceTotal": this.str.ReportSummaryPricePickupAdditionalServiceTotal = (string)value; break;
						case "ReportSummaryPricePickupLevyTotal": this.str.ReportSummaryPricePickupLevyTotal = (string)value; break;
						case "ReportSummaryPricePickupTaxTotal": this.str.ReportSummaryPricePickupTaxTotal = (string)value; break;
						case "ReportSummaryPricePickupGrandTotal": this.str.ReportSummaryPricePickupGrandTotal = (string)value; break;
						case "ReportSummaryPricePickupExTaxTotal": this.str.ReportSummaryPricePickupExTaxTotal = (string)value; break;
						case "ReportSummaryPriceDeliveryBaseTotal": this.str.ReportSummaryPriceDeliveryBaseTotal = (string)value; break;
						case "ReportSummaryPriceDeliveryAdditionalServiceTotal": this.str.ReportSummaryPriceDeliveryAdditionalServiceTotal = (string)value; break;
						case "ReportSummaryPriceDeliveryLevyTotal": this.str.ReportSummaryPriceDeliveryLevyTotal = (string)value; break;
						case "ReportSummaryPriceDeliveryTaxTotal": this.str.ReportSummaryPriceDeliveryTaxTotal = (string)value; break;
						case "ReportSummaryPriceDeliveryGrandTotal": this.str.ReportSummaryPriceDeliveryGrandTotal = (string)value; break;
						case "ReportSummaryPriceDeliveryExTaxTotal": this.str.ReportSummaryPriceDeliveryExTaxTotal = (string)value; break;
						case "ReportSummaryMiscValue3": this.str.ReportSummaryMiscValue3 = (string)value; break;
						// The three count columns are nullable, so here an empty string or null
						// clears them instead of being ignored.
						case "ReportSummaryMiscValueCount": this.str.ReportSummaryMiscValueCount = (string)value; break;
						case "ReportSummaryMiscValue2Count": this.str.ReportSummaryMiscValue2Count = (string)value; break;
						case "ReportSummaryMiscValue3Count": this.str.ReportSummaryMiscValue3Count = (string)value; break;
						case "ReportSummaryMiscTag": this.str.ReportSummaryMiscTag = (string)value; break;
					}
				}
				else
				{
					// The value is assigned only when its boxed type matches the property type
					// exactly, with no conversion. A boxed int 5 given for IdClient, which is
					// Int64, fails the is-check and leaves IdClient unchanged.
					switch (name)
					{
						// ReportSummaryKey and ReportSummaryMiscTag have no case in this switch,
						// so a non-string value for either of them is ignored without an error.
						case "IdReportSummaryData":
							if (value is System.Int64)
								this.IdReportSummaryData = (System.Int64)value; 
							// OnPropertyChanged is raised here even when the type check skipped
							// the assignment. When the assignment did change the value, the
							// property setter has already raised it once.
							this.OnPropertyChanged("IdReportSummaryData");
							break;
						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64)value; 
							this.OnPropertyChanged("IdClient");
							break;
						case "ReportSummaryDate":
							if (value is System.DateTime)
								this.ReportSummaryDate = (System.DateTime)value; 
							this.OnPropertyChanged("ReportSummaryDate");
							break;
						case "ReportSummaryDataType":
							if (value is System.Int32)
								this.ReportSummaryDataType = (System.Int32)value; 
							this.OnPropertyChanged("ReportSummaryDataType");
							break;
						case "ReportSummaryPeriodType":
							if (value is System.Int32)
								this.ReportSummaryPeriodType = (System.Int32)value; 
							this.OnPropertyChanged("ReportSummaryPeriodType");
							break;
						case "ReportSummaryCustomerIdClient":
							if (value is System.Int64)
								this.ReportSummaryCustomerIdClient = (System.Int64)value; 
							this.OnPropertyChanged("ReportSummaryCustomerIdClient");
							break;
						case "ReportSummaryPickupAgentIdClient":
							if (value is System.Int64)
								this.ReportSummaryPickupAgentIdClient = (System.Int64)value; 
							this.OnPropertyChanged("ReportSummaryPickupAgentIdClient");
							break;
						case "ReportSummaryDeliveryAgentIdClient":
							if (value is System.Int64)
								this.ReportSummaryDeliveryAgentIdClient = (System.Int64)value; 
							this.OnPropertyChanged("ReportSummaryDeliveryAgentIdClient");
							break;
						case "ReportSummaryPickupIdUser":
							if (value is System.Int64)
								this.ReportSummaryPickupIdUser = (System.Int64)value; 
							this.OnPropertyChanged("ReportSummaryPickupIdUser");
							break;
						case "ReportSummaryDeliveryIdUser":
							if (value is System.Int64)
								this.ReportSummaryDeliveryIdUser = (System.Int64)value; 
							this.OnPropertyChanged("ReportSummaryDeliveryIdUser");
							break;
						case "ReportSummarySrcIdZone":
							if (value is System.Int64)
								this.ReportSummarySrcIdZone = (System.Int64)value; 
							this.OnPropertyChanged("ReportSummarySrcIdZone");
							break;
						case "ReportSummaryDstIdZone":
							if (value is System.Int64)
								this.ReportSummaryDstIdZone = (System.Int64)value; 
							this.OnPropertyChanged("ReportSummaryDstIdZone");
							break;
						case "ReportSummaryIdItemType":
							if (value is System.Int64)
								this.ReportSummaryIdItemType = (System.Int64)value; 
							this.OnPropertyChanged("ReportSummaryIdItemType");
							break;
						case "ReportSummaryConsignmentWeight":
							if (value is System.Int32)
								this.ReportSummaryConsignmentWeight = (System.Int32)value; 
							this.OnPropertyChanged("ReportSummaryConsignmentWeight");
							break;
						case "ReportSummaryConsignmentQty":
							if (value is System.Int32)
								this.ReportSummaryConsignmentQty = (System.Int32)value; 
							this.OnPropertyChanged("ReportSummaryConsignmentQty");
							break;
						case "ReportSummaryConsignmentCubic":
							if (value is System.Decimal)
								this.ReportSummaryConsignmentCubic = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryConsignmentCubic");
							break;
						case "ReportSummaryPriceBaseTotal":
							if (value is System.Decimal)
								this.ReportSummaryPriceBaseTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPriceBaseTotal");
							break;
						case "ReportSummaryPriceAdditionalServiceTotal":
							if (value is System.Decimal)
								this.ReportSummaryPriceAdditionalServiceTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPriceAdditionalServiceTotal");
							break;
						case "ReportSummaryPriceLevyTotal":
							if (value is System.Decimal)
								this.ReportSummaryPriceLevyTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPriceLevyTotal");
							break;
						case "ReportSummaryPriceTaxTotal":
							if (value is System.Decimal)
								this.ReportSummaryPriceTaxTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPriceTaxTotal");
							break;
						case "ReportSummaryPriceGrandTotal":
							if (value is System.Decimal)
								this.ReportSummaryPriceGrandTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPriceGrandTotal");
							break;
						case "ReportSummaryPriceExTaxTotal":
							if (value is System.Decimal)
								this.ReportSummaryPriceExTaxTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPriceExTaxTotal");
							break;
						case "ReportSummaryMiscValue":
							if (value is System.Decimal)
								this.ReportSummaryMiscValue = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryMiscValue");
							break;
						case "ReportSummaryMiscValue2":
							if (value is System.Decimal)
								this.ReportSummaryMiscValue2 = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryMiscValue2");
							break;
						case "ReportSummaryPricePickupBaseTotal":
							if (value is System.Decimal)
								this.ReportSummaryPricePickupBaseTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPricePickupBaseTotal");
							break;
						case "ReportSummaryPricePickupAdditionalServiceTotal":
							if (value is System.Decimal)
								this.ReportSummaryPricePickupAdditionalServiceTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPricePickupAdditionalServiceTotal");
							break;
						case "ReportSummaryPricePickupLevyTotal":
							if (value is System.Decimal)
								this.ReportSummaryPricePickupLevyTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPricePickupLevyTotal");
							break;
						case "ReportSummaryPricePickupTaxTotal":
							if (value is System.Decimal)
								this.ReportSummaryPricePickupTaxTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPricePickupTaxTotal");
							break;
						case "ReportSummaryPricePickupGrandTotal":
							if (value is System.Decimal)
								this.ReportSummaryPricePickupGrandTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPricePickupGrandTotal");
							break;
						case "ReportSummaryPricePickupExTaxTotal":
							if (value is System.Decimal)
								this.ReportSummaryPricePickupExTaxTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPricePickupExTaxTotal");
							break;
						case "ReportSummaryPriceDeliveryBaseTotal":
							if (value is System.Decimal)
								this.ReportSummaryPriceDeliveryBaseTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPriceDeliveryBaseTotal");
							break;
						case "ReportSummaryPriceDeliveryAdditionalServiceTotal":
							if (value is System.Decimal)
								this.ReportSummaryPriceDeliveryAdditionalServiceTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPriceDeliveryAdditionalServiceTotal");
							break;
						case "ReportSummaryPriceDeliveryLevyTotal":
							if (value is System.Decimal)
								this.ReportSummaryPriceDeliveryLevyTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPriceDeliveryLevyTotal");
							break;
						case "ReportSummaryPriceDeliveryTaxTotal":
							if (value is System.Decimal)
								this.ReportSummaryPriceDeliveryTaxTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPriceDeliveryTaxTotal");
							break;
						case "ReportSummaryPriceDeliveryGrandTotal":
							if (value is System.Decimal)
								this.ReportSummaryPriceDeliveryGrandTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPriceDeliveryGrandTotal");
							break;
						case "ReportSummaryPriceDeliveryExTaxTotal":
							if (value is System.Decimal)
								this.ReportSummaryPriceDeliveryExTaxTotal = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryPriceDeliveryExTaxTotal");
							break;
						case "ReportSummaryMiscValue3":
							if (value is System.Decimal)
								this.ReportSummaryMiscValue3 = (System.Decimal)value; 
							this.OnPropertyChanged("ReportSummaryMiscValue3");
							break;
						// The count properties are Int32?, so the boxed Int32 is unboxed through a
						// nullable cast. A boxed long still fails the is-check and is skipped.
						case "ReportSummaryMiscValueCount":
							if (value is System.Int32)
								this.ReportSummaryMiscValueCount = (System.Int32?)value; 
							this.OnPropertyChanged("ReportSummaryMiscValueCount");
							break;
						case "ReportSummaryMiscValue2Count":
							if (value is System.Int32)
								this.ReportSummaryMiscValue2Count = (System.Int32?)value; 
							this.OnPropertyChanged("ReportSummaryMiscValue2Count");
							break;
						case "ReportSummaryMiscValue3Count":
							if (value is System.Int32)
								this.ReportSummaryMiscValue3Count = (System.Int32?)value; 
							this.OnPropertyChanged("ReportSummaryMiscValue3Count");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns present on the loaded row but not described in the metadata. The
				// value is stored as given, with no type check or parsing.
				base.SetColumn(name, value);
			}
			else
			{
				// Reached when the name is neither a metadata property nor a column on the row,
				// such as a misspelled property name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Properties
	
		/// <summary>
		/// Primary key column, the one LoadByPrimaryKey filters on.
		/// </summary>
		public virtual System.Int64 IdReportSummaryData
		{
			get
			{
				// GetSystemInt64 returns a nullable, and calling .Value on an empty nullable
				// throws InvalidOperationException. So this getter, like every non-nullable getter
				// below, throws if the stored value is null.
				return base.GetSystemInt64("IdReportSummaryData").Value;
			}
			
			set
			{
				// SetSystemInt64 reports whether it stored the value, and OnPropertyChanged is
				// raised only when it returns true. Every setter below follows the same pattern.
				if(base.SetSystemInt64("IdReportSummaryData", value))
					this.OnPropertyChanged("IdReportSummaryData");
			}
		}
		
		public virtual System.Int64 IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		/// <summary>
		/// Dates before the SQL Server datetime minimum of 1753-01-01 cannot be stored, so the
		/// setter clamps them to it and the getter maps that minimum back to DateTime.MinValue.
		/// </summary>
		public virtual System.DateTime ReportSummaryDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("ReportSummaryDate");
				// Setting DateTime.MinValue stores 1753-01-01, which reads back as
				// DateTime.MinValue again. Setting 1700-06-01 also stores 1753-01-01, so it too
				// reads back as DateTime.MinValue and the original date is lost.
				return data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
			    // Compares against the SqlDateTime minimum as a plain DateTime; any later date
			    // passes through unchanged.
			    if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
                }
				if(base.SetSystemDateTime("ReportSummaryDate", value))
					this.OnPropertyChanged("ReportSummaryDate");
			}
		}
		
		public virtual System.Int32 ReportSummaryDataType
		{
			get
			{
				return base.GetSystemInt32("ReportSummaryDataType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ReportSummaryDataType", value))
					this.OnPropertyChanged("ReportSummaryDataType");
			}
		}
		
		public virtual System.Int32 ReportSummaryPeriodType
		{
			get
			{
				return base.GetSystemInt32("ReportSummaryPeriodType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ReportSummaryPeriodType", value))
					this.OnPropertyChanged("ReportSummaryPeriodType");
			}
		}
		
		/// <summary>
		/// Text column whose getter never returns null: a stored null reads as an empty string.
		/// </summary>
		public virtual System.String ReportSummaryKey
		{
			get
			{
				// Reads the column twice, once for the null check and once for the result.
				if (base.GetSystemString("ReportSummaryKey") == null)
					return string.Empty;
				return base.GetSystemString("ReportSummaryKey");
			}
			
			set
			{
				// The metadata gives the column's maximum character length, used to cut values
				// that are too long before storing them.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ReportSummaryKey");
				if (col != null)
				{
					// Cast to int from the metadata value; a length of 0 or less turns truncation
					// off below.
					int maxLength = (int)col.CharacterMaxLength;
					// With a maximum of 50, a 60-character value keeps only its first 50
					// characters. Null, and any value within the limit, pass through unchanged.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				// The value stored is the possibly truncated one, so reading it back can return
				// less than was assigned.
				if(base.SetSystemString("ReportSummaryKey", value))
					this.OnPropertyChanged("ReportSummaryKey");
			}
		}
		
		public virtual System.Int64 ReportSummaryCustomerIdClient
		{
			get
			{
				return base.GetSystemInt64("ReportSummaryCustomerIdClient").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("ReportSummaryCustomerIdClient", value))
					this.OnPropertyChanged("ReportSummaryCustomerIdClient");
			}
		}
		
		public virtual System.Int64 ReportSummaryPickupAgentIdClient
		{
			get
			{
				return base.GetSystemInt64("ReportSummaryPickupAgentIdClient").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("ReportSummaryPickupAgentIdClient", value))
					this.OnPropertyChanged("ReportSummaryPickupAgentIdClient");
			}
		}
		
		public virtual System.Int64 ReportSummaryDeliveryAgentIdClient
		{
			get
			{
				return base.GetSystemInt64("ReportSummaryDeliveryAgentIdClient").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("ReportSummaryDeliveryAgentIdClient", value))
					this.OnPropertyChanged("ReportSummaryDeliveryAgentIdClient");
			}
		}
		
		public virtual System.Int64 ReportSummaryPickupIdUser
		{
			get
			{
				return base.GetSystemInt64("ReportSummaryPickupIdUser").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("ReportSummaryPickupIdUser", value))
					this.OnPropertyChanged("ReportSummaryPickupIdUser");
			}
		}
		
		public virtual System.Int64 ReportSummaryDeliveryIdUser
		{
			get
			{
				return base.GetSystemInt64("ReportSummaryDeliveryIdUser").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("ReportSummaryDeliveryIdUser", value))
					this.OnPropertyChanged("ReportSummaryDeliveryIdUser");
			}
		}
		
		public virtual System.Int64 ReportSummarySrcIdZone
		{
			get
			{
				return base.GetSystemInt64("ReportSummarySrcIdZone").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("ReportSummarySrcIdZone", value))
					this.OnPropertyChanged("ReportSummarySrcIdZone");
			}
		}
		
		public virtual System.Int64 ReportSummaryDstIdZone
		{
			get
			{
				return base.GetSystemInt64("ReportSummaryDstIdZone").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("ReportSummaryDstIdZone", value))
					this.OnPropertyChanged("ReportSummaryDstIdZone");
			}
		}
		
		public virtual System.Int64 ReportSummaryIdItemType
		{
			get
			{
				return base.GetSystemInt64("ReportSummaryIdItemType").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("ReportSummaryIdItemType", value))
					this.OnPropertyChanged("ReportSummaryIdItemType");
			}
		}
		
		/// <summary>
		/// Weight and quantity are Int32 columns, while the cubic figure and every price column
		/// below are Decimal. SetProperty's typed route needs a boxed value of exactly that type.
		/// </summary>
		public virtual System.Int32 ReportSummaryConsignmentWeight
		{
			get
			{
				return base.GetSystemInt32("ReportSummaryConsignmentWeight").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ReportSummaryConsignmentWeight", value))
					this.OnPropertyChanged("ReportSummaryConsignmentWeight");
			}
		}
		
		public virtual System.Int32 ReportSummaryConsignmentQty
		{
			get
			{
				return base.GetSystemInt32("ReportSummaryConsignmentQty").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("ReportSummaryConsignmentQty", value))
					this.OnPropertyChanged("ReportSummaryConsignmentQty");
			}
		}
		
		public virtual System.Decimal ReportSummaryConsignmentCubic
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryConsignmentCubic").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryConsignmentCubic", value))
					this.OnPropertyChanged("ReportSummaryConsignmentCubic");
			}
		}
		
		/// <summary>
		/// First of the overall price totals: base, additional service, levy, tax, grand and
		/// ex-tax. Nothing here computes one total from the others; each is stored as given.
		/// </summary>
		public virtual System.Decimal ReportSummaryPriceBaseTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPriceBaseTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPriceBaseTotal", value))
					this.OnPropertyChanged("ReportSummaryPriceBaseTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPriceAdditionalServiceTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPriceAdditionalServiceTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPriceAdditionalServiceTotal", value))
					this.OnPropertyChanged("ReportSummaryPriceAdditionalServiceTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPriceLevyTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPriceLevyTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPriceLevyTotal", value))
					this.OnPropertyChanged("ReportSummaryPriceLevyTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPriceTaxTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPriceTaxTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPriceTaxTotal", value))
					this.OnPropertyChanged("ReportSummaryPriceTaxTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPriceGrandTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPriceGrandTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPriceGrandTotal", value))
					this.OnPropertyChanged("ReportSummaryPriceGrandTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPriceExTaxTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPriceExTaxTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPriceExTaxTotal", value))
					this.OnPropertyChanged("ReportSummaryPriceExTaxTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryMiscValue
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryMiscValue").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryMiscValue", value))
					this.OnPropertyChanged("ReportSummaryMiscValue");
			}
		}
		
		public virtual System.Decimal ReportSummaryMiscValue2
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryMiscValue2").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryMiscValue2", value))
					this.OnPropertyChanged("ReportSummaryMiscValue2");
			}
		}
		
		/// <summary>
		/// Pickup price totals follow the same six-column layout as the overall totals and are
		/// stored independently of them.
		/// </summary>
		public virtual System.Decimal ReportSummaryPricePickupBaseTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPricePickupBaseTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPricePickupBaseTotal", value))
					this.OnPropertyChanged("ReportSummaryPricePickupBaseTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPricePickupAdditionalServiceTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPricePickupAdditionalServiceTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPricePickupAdditionalServiceTotal", value))
					this.OnPropertyChanged("ReportSummaryPricePickupAdditionalServiceTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPricePickupLevyTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPricePickupLevyTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPricePickupLevyTotal", value))
					this.OnPropertyChanged("ReportSummaryPricePickupLevyTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPricePickupTaxTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPricePickupTaxTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPricePickupTaxTotal", value))
					this.OnPropertyChanged("ReportSummaryPricePickupTaxTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPricePickupGrandTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPricePickupGrandTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPricePickupGrandTotal", value))
					this.OnPropertyChanged("ReportSummaryPricePickupGrandTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPricePickupExTaxTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPricePickupExTaxTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPricePickupExTaxTotal", value))
					this.OnPropertyChanged("ReportSummaryPricePickupExTaxTotal");
			}
		}
		
		/// <summary>
		/// Delivery price totals repeat the same six-column layout as the pickup totals.
		/// </summary>
		public virtual System.Decimal ReportSummaryPriceDeliveryBaseTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPriceDeliveryBaseTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPriceDeliveryBaseTotal", value))
					this.OnPropertyChanged("ReportSummaryPriceDeliveryBaseTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPriceDeliveryAdditionalServiceTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPriceDeliveryAdditionalServiceTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPriceDeliveryAdditionalServiceTotal", value))
					this.OnPropertyChanged("ReportSummaryPriceDeliveryAdditionalServiceTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPriceDeliveryLevyTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPriceDeliveryLevyTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPriceDeliveryLevyTotal", value))
					this.OnPropertyChanged("ReportSummaryPriceDeliveryLevyTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPriceDeliveryTaxTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPriceDeliveryTaxTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPriceDeliveryTaxTotal", value))
					this.OnPropertyChanged("ReportSummaryPriceDeliveryTaxTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPriceDeliveryGrandTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPriceDeliveryGrandTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPriceDeliveryGrandTotal", value))
					this.OnPropertyChanged("ReportSummaryPriceDeliveryGrandTotal");
			}
		}
		
		public virtual System.Decimal ReportSummaryPriceDeliveryExTaxTotal
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryPriceDeliveryExTaxTotal").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryPriceDeliveryExTaxTotal", value))
					this.OnPropertyChanged("ReportSummaryPriceDeliveryExTaxTotal");
			}
		}
		
		/// <summary>
		/// Together with ReportSummaryMiscValue and ReportSummaryMiscValue2 this forms the third
		/// misc decimal, and each has a matching nullable count column below.
		/// </summary>
		public virtual System.Decimal ReportSummaryMiscValue3
		{
			get
			{
				return base.GetSystemDecimal("ReportSummaryMiscValue3").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("ReportSummaryMiscValue3", value))
					this.OnPropertyChanged("ReportSummaryMiscValue3");
			}
		}
		
		/// <summary>
		/// Unlike the columns above, the three count columns are Int32?, so null is returned and
		/// accepted instead of throwing.
		/// </summary>
		public virtual System.Int32? ReportSummaryMiscValueCount
		{
			get
			{
				// Returns the nullable as is, with no .Value, so an empty column reads as null.
				return base.GetSystemInt32("ReportSummaryMiscValueCount");
			}
			
			set
			{
				// Assigning null is passed to SetSystemInt32 unchanged, which lets a caller clear
				// the count.
				if(base.SetSystemInt32("ReportSummaryMiscValueCount", value))
					this.OnPropertyChanged("ReportSummaryMiscValueCount");
			}
		}
		
		public virtual System.Int32? ReportSummaryMiscValue2Count
		{
			get
			{
				return base.GetSystemInt32("ReportSummaryMiscValue2Count");
			}
			
			set
			{
				if(base.SetSystemInt32("ReportSummaryMiscValue2Count", value))
					this.OnPropertyChanged("ReportSummaryMiscValue2Count");
			}
		}
		
		public virtual System.Int32? ReportSummaryMiscValue3Count
		{
			get
			{
				return base.GetSystemInt32("ReportSummaryMiscValue3Count");
			}
			
			set
			{
				if(base.SetSystemInt32("ReportSummaryMiscValue3Count", value))
					this.OnPropertyChanged("ReportSummaryMiscValue3Count");
			}
		}
		
		/// <summary>
		/// Lets a caller tell a stored null apart from the empty string the ReportSummaryMiscTag
		/// getter would return for it. For example, with a null column and defaultValue "n/a" it
		/// returns "n/a".
		/// </summary>
		public virtual System.String ReportSummaryMiscTagOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("ReportSummaryMiscTag") == null)
				return defaultValue;
			return this.ReportSummaryMiscTag;
		}
		
		/// <summary>
		/// True only for a stored null; an empty string stored in the column gives false.
		/// </summary>
		public virtual bool ReportSummaryMiscTagIsNull
		{
			get
			{
				return base.GetSystemString("ReportSummaryMiscTag") == null;
			}
		}
		
		/// <summary>
		/// Same null-to-empty read and length truncation on write as ReportSummaryKey.
		/// </summary>
		public virtual System.String ReportSummaryMiscTag
		{
			get
			{
				if (base.GetSystemString("ReportSummaryMiscTag") == null)
					return string.Empty;
				return base.GetSystemString("ReportSummaryMiscTag");
			}
			
			set
			{
				// The column metadata is looked up on every set; if no column is found, the value
				// is stored without truncation.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ReportSummaryMiscTag");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Truncation happens only when the metadata gives a positive maximum length
					// and the value is longer than it.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("ReportSummaryMiscTag", value))
					this.OnPropertyChanged("ReportSummaryMiscTag");
			}
		}		
	
		#endregion

		#region String Properties

		/// <summary>
		/// Hidden from designer property grids so that the string view is not shown twice next to
		/// the typed properties.
		/// </summary>
		[BrowsableAttribute( false )]
		public esReportConsignmentSummaryData.esStrings str
		{
			get 
			{ 
				// Created on first use and reused afterwards; each wrapper holds a reference back
				// to this entity and reads it live.
				if (esstrings == null)
				{
					esstrings = new esReportConsignmentSummaryData.esStrings(this);
				}
				return esstrings; 
			}
		}

		/// <summary>
		/// Not serialized, so after deserialization the field is null and the str getter creates a
		/// new wrapper.
		/// </summary>
		[NonSerialized]
		private esReportConsignmentSummaryData.esStrings esstrings;
		#endregion
		
		/// <summary>
		/// Column metadata shared by SetProperty, the text setters and GetColumnLength for name and
		/// length lookups.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return ReportConsignmentSummaryDataMetadata.Meta(); }
		}
		
		
		
		/// <summary>
		/// Creates a query on first access and caches it. Load replaces the cached query with the
		/// one passed in.
		/// </summary>
		public ReportConsignmentSummaryDataQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ReportConsignmentSummaryDataQuery();
					// The entity's connection name at this moment is copied once, so a later
					// ForceDataBaseGroup call does not reach a query already cached here.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// Wires the query's load callback and connection to this entity before it is
					// handed out.
					InitQuery(query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Makes the given query the entity's current query, runs it, and logs how long it took.
		/// Returns the query's own success flag.
		/// </summary>
		public bool Load(ReportConsignmentSummaryDataQuery query)
		{			
			// UTC timestamps before and after the load bound the time passed to the performance
			// log.
			System.DateTime time1 = System.DateTime.UtcNow;
			// Assigned before the Query property is read below, so Query returns this query
			// instead of creating a new one.
			this.query = query;
			InitQuery(this.query);
			// Runs through the Query property, which now returns the query just assigned.
			bool retVal = Query.Load();
			System.DateTime time2 = System.DateTime.UtcNow;
			// Passes the elapsed window, a Load query type, a count of 1 and the SQL the query
			// last ran to the logging method on ReportConsignmentSummaryData.
			ReportConsignmentSummaryData.LogDatabasePerformance(time1, time2, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return retVal;
		}

		/// <summary>
		/// Prepares any query before it runs against this entity: sets its load callback, and gives
		/// it a connection if it has none.
		/// </summary>
		protected void InitQuery(ReportConsignmentSummaryDataQuery query)
		{
			// OnQueryLoaded is the callback the query calls when it loads, which is how the
			// fetched data reaches this entity.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A connection the query already has is kept, so the one set up in
			// LoadByPrimaryKeyDynamic is not overwritten by the entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		private ReportConsignmentSummaryDataQuery query;

		#region Misc Methods

		/// <summary>
		/// Returns the metadata's character maximum for the named property, or 0 when the name is
		/// unknown. Callers cannot tell an unknown name apart from a column whose length is 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				// For non-text columns this is whatever the metadata holds, not necessarily a
				// meaningful length.
				return (int)col.CharacterMaxLength;
			}
			// 0 also means "no limit" to the text setters, which skip truncation when the maximum
			// is not positive.
			return 0;
		}

		#endregion
		
		/// <summary>
		/// Fast access to entity properties. Strongly typed as strings for fast binding
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			/// <summary>
			/// Holds the entity by reference, so every get and set reads or writes the entity's
			/// current values and nothing is copied.
			/// </summary>
			public esStrings(esReportConsignmentSummaryData entity)
			{
				this.entity = entity;
			}
			
			public System.String IdReportSummaryData
			{
				get
				{
					// The non-nullable Int64 is widened to a nullable, so the null branch below is
					// never taken, and an empty column throws in the entity getter first.
					System.Int64? data = entity.IdReportSummaryData;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					// Null or empty input is ignored, leaving the value unchanged. Other text goes
					// through Convert.ToInt64, so "abc" throws FormatException and a number beyond
					// the Int64 range throws OverflowException.
					if (value != null && value.Length > 0) entity.IdReportSummaryData = Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Text form of the date, formatted and parsed with the current culture, so text
			/// written under one culture may not parse under another.
			/// </summary>
			public System.String ReportSummaryDate
			{
				get
				{
					System.DateTime? data = entity.ReportSummaryDate;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					// The parsed date still goes through the entity setter's clamp, so
					// "1700-01-01" is stored as 1753-01-01.
					if (value != null && value.Length > 0) entity.ReportSummaryDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String ReportSummaryDataType
			{
				get
				{
					System.Int32? data = entity.ReportSummaryDataType;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryDataType = Convert.ToInt32(value);
				}
			}
			
			public System.String ReportSummaryPeriodType
			{
				get
				{
					System.Int32? data = entity.ReportSummaryPeriodType;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPeriodType = Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// The entity getter returns an empty string for null, so this getter returns "" rather
			/// than null for an empty column.
			/// </summary>
			public System.String ReportSummaryKey
			{
				get
				{
					System.String data = entity.ReportSummaryKey;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					// An empty string is stored as null, not as "", so a later ReportSummaryKey
					// read gives "" again while the column itself holds null.
					if(value == null || value.Length == 0)
						entity.ReportSummaryKey = null;
					else
						entity.ReportSummaryKey = Convert.ToString(value);
				}
			}
			
			public System.String ReportSummaryCustomerIdClient
			{
				get
				{
					System.Int64? data = entity.ReportSummaryCustomerIdClient;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryCustomerIdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String ReportSummaryPickupAgentIdClient
			{
				get
				{
					System.Int64? data = entity.ReportSummaryPickupAgentIdClient;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPickupAgentIdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String ReportSummaryDeliveryAgentIdClient
			{
				get
				{
					System.Int64? data = entity.ReportSummaryDeliveryAgentIdClient;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryDeliveryAgentIdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String ReportSummaryPickupIdUser
			{
				get
				{
					System.Int64? data = entity.ReportSummaryPickupIdUser;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPickupIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String ReportSummaryDeliveryIdUser
			{
				get
				{
					System.Int64? data = entity.ReportSummaryDeliveryIdUser;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryDeliveryIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String ReportSummarySrcIdZone
			{
				get
				{
					System.Int64? data = entity.ReportSummarySrcIdZone;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummarySrcIdZone = Convert.ToInt64(value);
				}
			}
			
			public System.String ReportSummaryDstIdZone
			{
				get
				{
					System.Int64? data = entity.ReportSummaryDstIdZone;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryDstIdZone = Convert.ToInt64(value);
				}
			}
			
			public System.String ReportSummaryIdItemType
			{
				get
				{
					System.Int64? data = entity.ReportSummaryIdItemType;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryIdItemType = Convert.ToInt64(value);
				}
			}
			
			public System.String ReportSummaryConsignmentWeight
			{
				get
				{
					System.Int32? data = entity.ReportSummaryConsignmentWeight;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryConsignmentWeight = Convert.ToInt32(value);
				}
			}
			
			public System.String ReportSummaryConsignmentQty
			{
				get
				{
					System.Int32? data = entity.ReportSummaryConsignmentQty;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryConsignmentQty = Convert.ToInt32(value);
				}
			}
			
			/// <summary>
			/// Decimal text is parsed by Convert.ToDecimal with the current culture. Under a
			/// culture whose decimal separator is a comma, "12.5" is not read as twelve and a half.
			/// </summary>
			public System.String ReportSummaryConsignmentCubic
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryConsignmentCubic;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					// As with the other non-nullable columns, an empty string leaves the stored
					// value unchanged instead of clearing it.
					if (value != null && value.Length > 0) entity.ReportSummaryConsignmentCubic = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPriceBaseTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPriceBaseTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPriceBaseTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPriceAdditionalServiceTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPriceAdditionalServiceTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPriceAdditionalServiceTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPriceLevyTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPriceLevyTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPriceLevyTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPriceTaxTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPriceTaxTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPriceTaxTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPriceGrandTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPriceGrandTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPriceGrandTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPriceExTaxTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPriceExTaxTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPriceExTaxTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryMiscValue
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryMiscValue;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryMiscValue = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryMiscValue2
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryMiscValue2;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryMiscValue2 = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPricePickupBaseTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPricePickupBaseTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPricePickupBaseTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPricePickupAdditionalServiceTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPricePickupAdditionalServiceTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPricePickupAdditionalServiceTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPricePickupLevyTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPricePickupLevyTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPricePickupLevyTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPricePickupTaxTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPricePickupTaxTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPricePickupTaxTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPricePickupGrandTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPricePickupGrandTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPricePickupGrandTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPricePickupExTaxTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPricePickupExTaxTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPricePickupExTaxTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPriceDeliveryBaseTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPriceDeliveryBaseTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPriceDeliveryBaseTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPriceDeliveryAdditionalServiceTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPriceDeliveryAdditionalServiceTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPriceDeliveryAdditionalServiceTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPriceDeliveryLevyTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPriceDeliveryLevyTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPriceDeliveryLevyTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPriceDeliveryTaxTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPriceDeliveryTaxTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPriceDeliveryTaxTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPriceDeliveryGrandTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPriceDeliveryGrandTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPriceDeliveryGrandTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryPriceDeliveryExTaxTotal
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryPriceDeliveryExTaxTotal;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryPriceDeliveryExTaxTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String ReportSummaryMiscValue3
			{
				get
				{
					System.Decimal? data = entity.ReportSummaryMiscValue3;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) entity.ReportSummaryMiscValue3 = Convert.ToDecimal(value);
				}
			}
			
			/// <summary>
			/// Nullable count: a null column reads as an empty string here, not as null like the
			/// text columns.
			/// </summary>
			public System.String ReportSummaryMiscValueCount
			{
				get
				{
					System.Int32? data = entity.ReportSummaryMiscValueCount;
					// For example, a stored 7 reads as "7" and a stored null reads as "".
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					System.Int32? data = null;
					// Null or empty text clears the count to null; otherwise Convert.ToInt32
					// parses it, so "3000000000" throws OverflowException and leaves the count
					// unchanged.
					if (!string.IsNullOrEmpty(value)) data = Convert.ToInt32(value);
					entity.ReportSummaryMiscValueCount = data;
				}
			}
			
			public System.String ReportSummaryMiscValue2Count
			{
				get
				{
					System.Int32? data = entity.ReportSummaryMiscValue2Count;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					System.Int32? data = null;
					if (!string.IsNullOrEmpty(value)) data = Convert.ToInt32(value);
					entity.ReportSummaryMiscValue2Count = data;
				}
			}
			
			public System.String ReportSummaryMiscValue3Count
			{
				get
				{
					System.Int32? data = entity.ReportSummaryMiscValue3Count;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					System.Int32? data = null;
					if (!string.IsNullOrEmpty(value)) data = Convert.ToInt32(value);
					entity.ReportSummaryMiscValue3Count = data;
				}
			}
			
			/// <summary>
			/// Same empty-to-null write as ReportSummaryKey. Reads never give null, because the
			/// entity getter maps null to "".
			/// </summary>
			public System.String ReportSummaryMiscTag
			{
				get
				{
					System.String data = entity.ReportSummaryMiscTag;
					return data == null ? null : data.ToString();
				}
				
				set
				{
					// An empty string is stored as null, so ReportSummaryMiscTagIsNull is true
					// afterwards.
					if(value == null || value.Length == 0)
						entity.ReportSummaryMiscTag = null;
					else
						entity.ReportSummaryMiscTag = Convert.ToString(value);
				}
			}
			
			/// <summary>
			/// The entity this wrapper reads and writes; it is set once, in the constructor.
			/// </summary>
			private esReportConsignmentSummaryData entity;
		}
		
	}
	
}
