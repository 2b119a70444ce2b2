using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.CodeDom.Compiler;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentItem : EntitySpaces.Core.esEntity
	{		
	 	public esConsignmentItem()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentItem", "Constructor");
		}
		
		internal int forceDatabaseGroup = 0;
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentItem", "ForceDataBaseGroup");
		}
		
	
		/// <summary>
		/// Added to support serialization.
		/// </summary>
		/// <returns>Returns the value of the column or null if the value is DBNull.</returns>
		public object GetColumn(string columnName)
		{					
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
	
		/// <summary>
		/// Loads a single row of entity data from the database using the 
		/// passed in IdConsignmentItem value.
		/// </summary>
		/// <param name="idConsignmentItem">the IdConsignmentItem value to search on.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idConsignmentItem)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentItem);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentItem);
		}
		
	
		/// <summary>
		/// Loads a single row of entity data from the database using the 
		/// passed in IdConsignmentItem value.
		/// </summary>
		/// <param name="sqlAccessType">Break the injection, to force Dynamic or StoredProcedure.</param>
		/// <param name="idConsignmentItem">the IdConsignmentItem value to search on.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		virtual public bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idConsignmentItem)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentItem);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentItem);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idConsignmentItem)
		{
			BusinessObjects.ConsignmentItemQuery query = new BusinessObjects.ConsignmentItemQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdConsignmentItem == idConsignmentItem);
			
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idConsignmentItem)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdConsignmentItem",idConsignmentItem);

			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		/// <summary>
		/// Sets the esConsignmentItem object's property data from values in an IDictionary instance  
		/// and calls OnPropertyChanged when properly set. The IDictionary keys must be the same as 
		/// the esConsignmentItemMetadata.PropertyNames values.
		/// </summary>
		/// <param name="values">An IDictionary that has key string value pairs</param>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets an esConsignmentItem object's property data utilizing the passed in property name and object value
		/// and calls OnPropertyChanged when properly set. The property should be named the same as 
		/// the esConsignmentItemMetadata.PropertyNames value.
		/// </summary>
		/// <param name="name">The esConsignmentItemMetadata.PropertyNames value to set. Must match.</param>
		/// <param name="value">The object which holds the value to assign.</param>		
		/// <remarks>
		/// Please use the strongly typed properties! They are the preferred way! Thanks!
		/// 
		/// The passed in property should be named exactly the same as the esConsignmentItemMetadata.PropertyNames values. 
		/// </remarks>
		override public void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdConsignmentItem":
							this.str.IdConsignmentItem = (string)value;
							break;
						case "IdConsignment":
							this.str.IdConsignment = (string)value;
							break;
						case "IdConsignmentRowSummary":
							this.str.IdConsignmentRowSummary = (string)value;
							break;
						case "ConsignmentScanCode":
							this.str.ConsignmentScanCode = (string)value;
							break;
						case "ConsignmentScanItemStatus":
							this.str.ConsignmentScanItemStatus = (string)value;
							break;
						case "ConsignmentScanStatusLastSet":
							this.str.ConsignmentScanStatusLastSet = (string)value;
							break;
						case "ConsignmentBarcodeSetViaImport":
							this.str.ConsignmentBarcodeSetViaImport = (string)value;
							break;
						case "ConsignmentItemStatus":
							this.str.ConsignmentItemStatus = (string)value;
							break;
						case "ConsignmentItemLastScanTime":
							this.str.ConsignmentItemLastScanTime = (string)value;
							break;
						case "ConsignmentItemLastScanType":
							this.str.ConsignmentItemLastScanType = (string)value;
							break;
						case "ConsginmentItemLastScanLoc1":
							this.str.ConsginmentItemLastScanLoc1 = (string)value;
							break;
						case "ConsignmentItemLastScanLoc2":
							this.str.ConsignmentItemLastScanLoc2 = (string)value;
							break;
						case "ConsignmentAlternateScanCode":
							this.str.ConsignmentAlternateScanCode = (string)value;
							break;
						case "ConsignmentStockServiceName":
							this.str.ConsignmentStockServiceName = (string)value;
							break;
						case "ConsignmentItemOtherRef":
							this.str.ConsignmentItemOtherRef = (string)value;
							break;
						
						default:
							break;
					}
				}
				else
				{
					switch (name)
					{				
						case "IdConsignmentItem":					
							if (value == null || value is System.Int64)
								this.IdConsignmentItem = (System.Int64)value;
							OnPropertyChanged("IdConsignmentItem");
							break;										
						case "IdConsignment":					
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdConsignment");
							break;										
						case "IdConsignmentRowSummary":					
							if (value == null || value is System.Int64)
								this.IdConsignmentRowSummary = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdConsignmentRowSummary");
							break;										
						case "ConsignmentScanStatusLastSet":					
							if (value == null || value is System.DateTime)
								this.ConsignmentScanStatusLastSet = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("ConsignmentScanStatusLastSet");
							break;										
						case "ConsignmentBarcodeSetViaImport":					
							if (value == null || value is System.Boolean)
								this.ConsignmentBarcodeSetViaImport = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("ConsignmentBarcodeSetViaImport");
							break;										
						case "ConsignmentItemStatus":					
							if (value == null || value is System.Int32)
								this.ConsignmentItemStatus = (System.Nullable<System.Int32>)value;
							OnPropertyChanged("ConsignmentItemStatus");
							break;										
						case "ConsignmentItemLastScanTime":					
							if (value == null || value is System.DateTime)
								this.ConsignmentItemLastScanTime = (System.Nullable<System.DateTime>)value;
							OnPropertyChanged("ConsignmentItemLastScanTime");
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
		/// Maps to ConsignmentItem.IdConsignmentItem
		/// </summary>
		virtual public System.Int64 IdConsignmentItem
		{
			get
			{
				return base.GetSystemInt64(ConsignmentItemMetadata.ColumnNames.IdConsignmentItem).Value;
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentItemMetadata.ColumnNames.IdConsignmentItem, value))
				{
					OnPropertyChanged("IdConsignmentItem");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentItem.IdConsignment
		/// </summary>
		virtual public System.Nullable<System.Int64> IdConsignment
		{
			get
			{
				return base.GetSystemInt64(ConsignmentItemMetadata.ColumnNames.IdConsignment);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentItemMetadata.ColumnNames.IdConsignment, value))
				{
					this._UpToConsignmentByIdConsignment = null;
					this.OnPropertyChanged("UpToConsignmentByIdConsignment");
					OnPropertyChanged("IdConsignment");
				}
			}
		}
		
		[CLSCompliant(false)]		
		internal protected BusinessObjects.Consignment _UpToConsignmentByIdConsignment;
		/// <summary>
		/// Maps to ConsignmentItem.IdConsignmentRowSummary
		/// </summary>
		virtual public System.Nullable<System.Int64> IdConsignmentRowSummary
		{
			get
			{
				return base.GetSystemInt64(ConsignmentItemMetadata.ColumnNames.IdConsignmentRowSummary);
			}
			
			set
			{
				if(base.SetSystemInt64(ConsignmentItemMetadata.ColumnNames.IdConsignmentRowSummary, value))
				{
					this._UpToConsignmentRowSummaryByIdConsignmentRowSummary = null;
					this.OnPropertyChanged("UpToConsignmentRowSummaryByIdConsignmentRowSummary");
					OnPropertyChanged("IdConsignmentRowSummary");
				}
			}
		}
		
		[CLSCompliant(false)]		
		internal protected BusinessObjects.ConsignmentRowSummary _UpToConsignmentRowSummaryByIdConsignmentRowSummary;
		/// <summary>
		/// Maps to ConsignmentItem.ConsignmentScanCode
		/// </summary>
		virtual public System.String ConsignmentScanCode
		{
			get
			{
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentScanCode) ?? string.Empty;
			}
			
			set
			{
				int maxLength = this.GetColumnLength("ConsignmentScanCode");
				if (value != null && maxLength > 0 && value.Length > maxLength)
					value = value.Substring(0, maxLength);
				
				if(base.SetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentScanCode, value))
				{
					OnPropertyChanged("ConsignmentScanCode");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentItem.ConsignmentScanItemStatus
		/// </summary>
		virtual public System.String ConsignmentScanItemStatus
		{
			get
			{
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentScanItemStatus) ?? string.Empty;
			}
			
			set
			{
				int maxLength = this.GetColumnLength("ConsignmentScanItemStatus");
				if (value != null && maxLength > 0 && value.Length > maxLength)
					value = value.Substring(0, maxLength);
				
				if(base.SetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentScanItemStatus, value))
				{
					OnPropertyChanged("ConsignmentScanItemStatus");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentItem.ConsignmentScanStatusLastSet
		/// </summary>
		virtual public System.Nullable<System.DateTime> ConsignmentScanStatusLastSet
		{
			get
			{
				System.DateTime? nullableValue = base.GetSystemDateTime(ConsignmentItemMetadata.ColumnNames.ConsignmentScanStatusLastSet);
				if (nullableValue != null && nullableValue == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					return System.DateTime.MinValue;
				}
				return nullableValue;
			}
			
			set
			{
				// SQL Valid Date Range Enforcement By Default
	#if (!ALLOW_DATE_OUTSIDE_SQL_RANGE)
				if (value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
	#endif
				
				if(base.SetSystemDateTime(ConsignmentItemMetadata.ColumnNames.ConsignmentScanStatusLastSet, value))
				{
					OnPropertyChanged("ConsignmentScanStatusLastSet");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentItem.ConsignmentBarcodeSetViaImport
		/// </summary>
		virtual public System.Nullable<System.Boolean> ConsignmentBarcodeSetViaImport
		{
			get
			{
				return base.GetSystemBoolean(ConsignmentItemMetadata.ColumnNames.ConsignmentBarcodeSetViaImport);
			}
			
			set
			{
				if(base.SetSystemBoolean(ConsignmentItemMetadata.ColumnNames.ConsignmentBarcodeSetViaImport, value))
				{
					OnPropertyChanged("ConsignmentBarcodeSetViaImport");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentItem.ConsignmentItemStatus
		/// </summary>
		virtual public System.Nullable<System.Int32> ConsignmentItemStatus
		{
			get
			{
				return base.GetSystemInt32(ConsignmentItemMetadata.ColumnNames.ConsignmentItemStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(ConsignmentItemMetadata.ColumnNames.ConsignmentItemStatus, value))
				{
					OnPropertyChanged("ConsignmentItemStatus");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentItem.ConsignmentItemLastScanTime
		/// </summary>
		virtual public System.Nullable<System.DateTime> ConsignmentItemLastScanTime
		{
			get
			{
				System.DateTime? nullableValue = base.GetSystemDateTime(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanTime);
				if (nullableValue != null && nullableValue == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					return System.DateTime.MinValue;
				}
				return nullableValue;
			}
			
			set
			{
				// SQL Valid Date Range Enforcement By Default
	#if (!ALLOW_DATE_OUTSIDE_SQL_RANGE)
				if (value != null && value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
	#endif
				
				if(base.SetSystemDateTime(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanTime, value))
				{
					OnPropertyChanged("ConsignmentItemLastScanTime");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentItem.ConsignmentItemLastScanType
		/// </summary>
		virtual public System.String ConsignmentItemLastScanType
		{
			get
			{
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanType) ?? string.Empty;
			}
			
			set
			{
				int maxLength = this.GetColumnLength("ConsignmentItemLastScanType");
				if (value != null && maxLength > 0 && value.Length > maxLength)
					value = value.Substring(0, maxLength);
				
				if(base.SetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanType, value))
				{
					OnPropertyChanged("ConsignmentItemLastScanType");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentItem.ConsginmentItemLastScanLoc1
		/// </summary>
		virtual public System.String ConsginmentItemLastScanLoc1
		{
			get
			{
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsginmentItemLastScanLoc1) ?? string.Empty;
			}
			
			set
			{
				int maxLength = this.GetColumnLength("ConsginmentItemLastScanLoc1");
				if (value != null && maxLength > 0 && value.Length > maxLength)
					value = value.Substring(0, maxLength);
				
				if(base.SetSystemString(ConsignmentItemMetadata.ColumnNames.ConsginmentItemLastScanLoc1, value))
				{
					OnPropertyChanged("ConsginmentItemLastScanLoc1");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentItem.ConsignmentItemLastScanLoc2
		/// </summary>
		virtual public System.String ConsignmentItemLastScanLoc2
		{
			get
			{
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanLoc2) ?? string.Empty;
			}
			
			set
			{
				int maxLength = this.GetColumnLength("ConsignmentItemLastScanLoc2");
				if (value != null && maxLength > 0 && value.Length > maxLength)
					value = value.Substring(0, maxLength);
				
				if(base.SetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanLoc2, value))
				{
					OnPropertyChanged("ConsignmentItemLastScanLoc2");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentItem.ConsignmentAlternateScanCode
		/// </summary>
		virtual public System.String ConsignmentAlternateScanCode
		{
			get
			{
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentAlternateScanCode) ?? string.Empty;
			}
			
			set
			{
				int maxLength = this.GetColumnLength("ConsignmentAlternateScanCode");
				if (value != null && maxLength > 0 && value.Length > maxLength)
					value = value.Substring(0, maxLength);
				
				if(base.SetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentAlternateScanCode, value))
				{
					OnPropertyChanged("ConsignmentAlternateScanCode");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentItem.ConsignmentStockServiceName
		/// </summary>
		virtual public System.String ConsignmentStockServiceName
		{
			get
			{
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentStockServiceName) ?? string.Empty;
			}
			
			set
			{
				int maxLength = this.GetColumnLength("ConsignmentStockServiceName");
				if (value != null && maxLength > 0 && value.Length > maxLength)
					value = value.Substring(0, maxLength);
				
				if(base.SetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentStockServiceName, value))
				{
					OnPropertyChanged("ConsignmentStockServiceName");
				}
			}
		}		
		
		/// <summary>
		/// Maps to ConsignmentItem.ConsignmentItemOtherRef
		/// </summary>
		virtual public System.String ConsignmentItemOtherRef
		{
			get
			{
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentItemOtherRef) ?? string.Empty;
			}
			
			set
			{
				int maxLength = this.GetColumnLength("ConsignmentItemOtherRef");
				if (value != null && maxLength > 0 && value.Length > maxLength)
					value = value.Substring(0, maxLength);
				
				if(base.SetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentItemOtherRef, value))
				{
					OnPropertyChanged("ConsignmentItemOtherRef");
				}
			}
		}		
		
		/// <summary>
		/// Gets the value of the column or default if the value is null.
		/// </summary>
		/// <param name="defaultValue">The value to return if the property data is null.</param>
		/// <returns>Returns the value of the column or default if the value is null.</returns>
		virtual public System.String ConsignmentScanCodeOrDefaultValue(string defaultValue)
		{
			if(base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentScanCode) == null)
			{
				return defaultValue;
			}
			
			return this.ConsignmentScanCode;
		}
		
		/// <summary>
		/// If the value is null this property will return true;
		/// </summary>
		/// <value>true if the value is null, false if not</value>
		virtual public bool ConsignmentScanCodeIsNull
		{
			get 
			{ 
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentScanCode) == null; 
			}
		}
		
		/// <summary>
		/// Gets the value of the column or default if the value is null.
		/// </summary>
		/// <param name="defaultValue">The value to return if the property data is null.</param>
		/// <returns>Returns the value of the column or default if the value is null.</returns>
		virtual public System.String ConsignmentScanItemStatusOrDefaultValue(string defaultValue)
		{
			if(base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentScanItemStatus) == null)
			{
				return defaultValue;
			}
			
			return this.ConsignmentScanItemStatus;
		}
		
		/// <summary>
		/// If the value is null this property will return true;
		/// </summary>
		/// <value>true if the value is null, false if not</value>
		virtual public bool ConsignmentScanItemStatusIsNull
		{
			get 
			{ 
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentScanItemStatus) == null; 
			}
		}
		
		
		
		/// <summary>
		/// Gets the value of the column or default if the value is null.
		/// </summary>
		/// <param name="defaultValue">The value to return if the property data is null.</param>
		/// <returns>Returns the value of the column or default if the value is null.</returns>
		virtual public System.String ConsignmentItemLastScanTypeOrDefaultValue(string defaultValue)
		{
			if(base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanType) == null)
			{
				return defaultValue;
			}
			
			return this.ConsignmentItemLastScanType;
		}
		
		/// <summary>
		/// If the value is null this property will return true;
		/// </summary>
		/// <value>true if the value is null, false if not</value>
		virtual public bool ConsignmentItemLastScanTypeIsNull
		{
			get 
			{ 
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanType) == null; 
			}
		}
		
		/// <summary>
		/// Gets the value of the column or default if the value is null.
		/// </summary>
		/// <param name="defaultValue">The value to return if the property data is null.</param>
		/// <returns>Returns the value of the column or default if the value is null.</returns>
		virtual public System.String ConsginmentItemLastScanLoc1OrDefaultValue(string defaultValue)
		{
			if(base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsginmentItemLastScanLoc1) == null)
			{
				return defaultValue;
			}
			
			return this.ConsginmentItemLastScanLoc1;
		}
		
		/// <summary>
		/// If the value is null this property will return true;
		/// </summary>
		/// <value>true if the value is null, false if not</value>
		virtual public bool ConsginmentItemLastScanLoc1IsNull
		{
			get 
			{ 
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsginmentItemLastScanLoc1) == null; 
			}
		}
		
		/// <summary>
		/// Gets the value of the column or default if the value is null.
		/// </summary>
		/// <param name="defaultValue">The value to return if the property data is null.</param>
		/// <returns>Returns the value of the column or default if the value is null.</returns>
		virtual public System.String ConsignmentItemLastScanLoc2OrDefaultValue(string defaultValue)
		{
			if(base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanLoc2) == null)
			{
				return defaultValue;
			}
			
			return this.ConsignmentItemLastScanLoc2;
		}
		
		/// <summary>
		/// If the value is null this property will return true;
		/// </summary>
		/// <value>true if the value is null, false if not</value>
		virtual public bool ConsignmentItemLastScanLoc2IsNull
		{
			get 
			{ 
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentItemLastScanLoc2) == null; 
			}
		}
		
		/// <summary>
		/// Gets the value of the column or default if the value is null.
		/// </summary>
		/// <param name="defaultValue">The value to return if the property data is null.</param>
		/// <returns>Returns the value of the column or default if the value is null.</returns>
		virtual public System.String ConsignmentAlternateScanCodeOrDefaultValue(string defaultValue)
		{
			if(base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentAlternateScanCode) == null)
			{
				return defaultValue;
			}
			
			return this.ConsignmentAlternateScanCode;
		}
		
		/// <summary>
		/// If the value is null this property will return true;
		/// </summary>
		/// <value>true if the value is null, false if not</value>
		virtual public bool ConsignmentAlternateScanCodeIsNull
		{
			get 
			{ 
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentAlternateScanCode) == null; 
			}
		}
		
		/// <summary>
		/// Gets the value of the column or default if the value is null.
		/// </summary>
		/// <param name="defaultValue">The value to return if the property data is null.</param>
		/// <returns>Returns the value of the column or default if the value is null.</returns>
		virtual public System.String ConsignmentStockServiceNameOrDefaultValue(string defaultValue)
		{
			if(base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentStockServiceName) == null)
			{
				return defaultValue;
			}
			
			return this.ConsignmentStockServiceName;
		}
		
		/// <summary>
		/// If the value is null this property will return true;
		/// </summary>
		/// <value>true if the value is null, false if not</value>
		virtual public bool ConsignmentStockServiceNameIsNull
		{
			get 
			{ 
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentStockServiceName) == null; 
			}
		}
		
		/// <summary>
		/// Gets the value of the column or default if the value is null.
		/// </summary>
		/// <param name="defaultValue">The value to return if the property data is null.</param>
		/// <returns>Returns the value of the column or default if the value is null.</returns>
		virtual public System.String ConsignmentItemOtherRefOrDefaultValue(string defaultValue)
		{
			if(base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentItemOtherRef) == null)
			{
				return defaultValue;
			}
			
			return this.ConsignmentItemOtherRef;
		}
		
		/// <summary>
		/// If the value is null this property will return true;
		/// </summary>
		/// <value>true if the value is null, false if not</value>
		virtual public bool ConsignmentItemOtherRefIsNull
		{
			get 
			{ 
				return base.GetSystemString(ConsignmentItemMetadata.ColumnNames.ConsignmentItemOtherRef) == null; 
			}
		}
		
		[BrowsableAttribute( false )]
		public esConsignmentItem.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esConsignmentItem.esStrings(this);
				}
				
				return esstrings;
			}
		}		
		
		[Serializable]
		public sealed class esStrings
		{        
			public esStrings(esConsignmentItem entity)
			{
				this.entity = entity;
			}
	
			
			public System.String IdConsignmentItem
			{
				get
				{
					System.Int64? data = entity.IdConsignmentItem;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) 
					    entity.IdConsignmentItem = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.IdConsignment = null;
					else entity.IdConsignment = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdConsignmentRowSummary
			{
				get
				{
					System.Int64? data = entity.IdConsignmentRowSummary;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.IdConsignmentRowSummary = null;
					else entity.IdConsignmentRowSummary = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ConsignmentScanCode
			{
				get
				{
					System.String data = entity.ConsignmentScanCode;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ConsignmentScanCode = null;
					else entity.ConsignmentScanCode = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentScanItemStatus
			{
				get
				{
					System.String data = entity.ConsignmentScanItemStatus;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ConsignmentScanItemStatus = null;
					else entity.ConsignmentScanItemStatus = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentScanStatusLastSet
			{
				get
				{
					System.DateTime? data = entity.ConsignmentScanStatusLastSet;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ConsignmentScanStatusLastSet = null;
					else entity.ConsignmentScanStatusLastSet = Convert.ToDateTime(value);
				}
			}
			
			public System.String ConsignmentBarcodeSetViaImport
			{
				get
				{
					System.Boolean? data = entity.ConsignmentBarcodeSetViaImport;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ConsignmentBarcodeSetViaImport = null;
					else entity.ConsignmentBarcodeSetViaImport = Convert.ToBoolean(value);
				}
			}
			
			public System.String ConsignmentItemStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentItemStatus;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ConsignmentItemStatus = null;
					else entity.ConsignmentItemStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String ConsignmentItemLastScanTime
			{
				get
				{
					System.DateTime? data = entity.ConsignmentItemLastScanTime;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ConsignmentItemLastScanTime = null;
					else entity.ConsignmentItemLastScanTime = Convert.ToDateTime(value);
				}
			}
			
			public System.String ConsignmentItemLastScanType
			{
				get
				{
					System.String data = entity.ConsignmentItemLastScanType;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ConsignmentItemLastScanType = null;
					else entity.ConsignmentItemLastScanType = Convert.ToString(value);
				}
			}
			
			public System.String ConsginmentItemLastScanLoc1
			{
				get
				{
					System.String data = entity.ConsginmentItemLastScanLoc1;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ConsginmentItemLastScanLoc1 = null;
					else entity.ConsginmentItemLastScanLoc1 = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentItemLastScanLoc2
			{
				get
				{
					System.String data = entity.ConsignmentItemLastScanLoc2;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ConsignmentItemLastScanLoc2 = null;
					else entity.ConsignmentItemLastScanLoc2 = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentAlternateScanCode
			{
				get
				{
					System.String data = entity.ConsignmentAlternateScanCode;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ConsignmentAlternateScanCode = null;
					else entity.ConsignmentAlternateScanCode = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentStockServiceName
			{
				get
				{
					System.String data = entity.ConsignmentStockServiceName;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ConsignmentStockServiceName = null;
					else entity.ConsignmentStockServiceName = Convert.ToString(value);
				}
			}
			
			public System.String ConsignmentItemOtherRef
			{
				get
				{
					System.String data = entity.ConsignmentItemOtherRef;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) entity.ConsignmentItemOtherRef = null;
					else entity.ConsignmentItemOtherRef = Convert.ToString(value);
				}
			}
			

			private esConsignmentItem entity;
		}
		
		[NonSerialized]
		private esConsignmentItem.esStrings esstrings;
	
		protected override IMetadata Meta
		{
			get { return ConsignmentItemMetadata.Meta(); }
		}
		
		
		#region QUERY LOGIC
		private ConsignmentItemQuery query;		
				
		public ConsignmentItemQuery Query
		{
			get
			{
			
				if (this.query == null)
				{
					this.query = new ConsignmentItemQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return this.query;
			} 
		}
		
		public bool Load(ConsignmentItemQuery query)
		{
			DateTime start = DateTime.UtcNow;
			
			this.query = query;
			this.InitQuery(this.query);
						
			bool retVal = Query.Load();

			DateTime end = DateTime.UtcNow;

			ConsignmentItem.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 
			             1,
			             Query.es.LastQuery);
			return retVal;
		}		
		
		protected void InitQuery(ConsignmentItemQuery query)
		{
	    	query.OnLoadDelegate = OnQueryLoaded;
			if (!query.es2.HasConnection)
			{
		    	query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			return (col != null) ? 
				(int)col.CharacterMaxLength : 0;
		}		
	}
}
