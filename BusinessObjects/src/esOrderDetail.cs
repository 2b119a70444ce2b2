using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'OrderDetail' table
	/// </summary>

	[Serializable]
	abstract public class esOrderDetail : esEntity
	{
		#region Custom esOrderDetail Functions
		
		#endregion
		
		internal int forceDatabaseGroup;
		public esOrderDetail()
		{
			// forceDatabaseGroup is still 0 here, since field initialisers and the constructor run
			// before any call to ForceDataBaseGroup, so the connection comes from the default
			// group for the session.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "OrderDetail","Constructor");
		}
		
		/// <summary>
		/// Forces a user to go to a different database group than defined in frontend code
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The value is kept so that later loads by primary key pass the same group on to their
			// query; the connection name is then recomputed at once.
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup, "OrderDetail","ForceDataBaseGroup");
		}

		#region Column Properties

		//Obtains a column safetly. It always checks first if it exists.  (Useful when you have renamed properities but the columns have not been updated.
		public object GetColumn(string columnName)
		{
			// The base value is passed through a metadata check by column name, so a renamed
			// property whose column is gone is handled there rather than failing in the base
			// lookup.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads a single row from the 'OrderDetail' table via the primary key.
		/// </summary>
		/// <param name="idOrderDetail">The value to search for.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(long idOrderDetail)
		{
			// The access type set on the connection chooses between a dynamic query and the stored
			// procedure; the overload below lets the caller choose instead.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idOrderDetail);
			else
				return LoadByPrimaryKeyStoredProcedure(idOrderDetail);

		}
		
		/// <summary>
		/// Loads a single row from the 'OrderDetail' table via the primary key.
		/// </summary>
		/// <param name="sqlAccessType">utilizes the stored procedure or a dynamic query via the esSqlAccessType enum.</param>	
		/// <param name="idOrderDetail">The value to search for.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idOrderDetail)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idOrderDetail);
			else
				return LoadByPrimaryKeyStoredProcedure(idOrderDetail);
		}
			
		
		/// <summary>
		/// Loads a single row from the 'OrderDetail' table via the primary key using Dynamic SQL.
		/// </summary>
		/// <param name="idOrderDetail">The value to search for.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByPrimaryKeyDynamic(long idOrderDetail)
		{
			OrderDetailQuery query = new OrderDetailQuery();
            // The forced group must be applied to the query before ReadWriteDb, because both steps
            // decide which connection name the query ends up with.
            query.ForceDataBaseGroup(forceDatabaseGroup);
 			// Reads by primary key go to the read-write database, so a row saved a moment earlier
 			// is found even where read replicas lag behind.
 			query.ReadWriteDb();
            // The entity takes the query's connection name so that later saves and lazy queries on
            // this object use the same database group the row was read from.
            this.es.Connection.Name = query.es2.Connection.Name;			
			query.Where(query.IdOrderDetail == idOrderDetail);
			
			return Load(query);
		}
		
		/// <summary>
		/// Executes the stored procedure 'spOrderDetail_LoadByPrimaryKey' to fill the object via the primary key.
		/// </summary>
		/// <param name="idOrderDetail">The value to search for.</param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(long idOrderDetail)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter without its prefix.
			parms.Add("IdOrderDetail",idOrderDetail);

			// Unlike the dynamic path, this keeps the entity's current connection and does not
			// switch to the read-write database.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion


		#region esLoadByDynamic - DEEP LOADS

		/// <summary>
		/// Each key is applied in the dictionary's enumeration order through SetProperty, so one
		/// unknown key throws and leaves earlier keys already applied.
		/// </summary>
		override public void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names that are not mapped properties may still be extra columns of the loaded row,
			// for instance from a join; those are written raw with SetColumn, and anything else
			// throws.
			if (OrderDetailMetadata.Meta().Columns.FindByPropertyName(name) == null) {
				if (this.ContainsColumn(name)){
					this.SetColumn(name, value);
					return;
				}
				
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}

			// Strings, and null, go through the esStrings converters, which parse text into the
			// typed column; an empty or null string clears a nullable column but leaves
			// non-nullable ones such as IdOrderDetail, OrderDetailStatus and
			// OrderDetailCreatedDate unchanged.
			if (value == null || value is System.String)
			{
				switch (name)
				{
					case "IdOrderDetail": this.str.IdOrderDetail = (string)value; break;
					case "IdOrder": this.str.IdOrder = (string)value; break;
					case "IdStockServiceItem": this.str.IdStockServiceItem = (string)value; break;
					case "QuantityOrdered": this.str.QuantityOrdered = (string)value; break;
					case "Weight": this.str.Weight = (string)value; break;
					case "Length": this.str.Length = (string)value; break;
					case "Width": this.str.Width = (string)value; break;
					case "Height": this.str.Height = (string)value; break;
					case "Reference": this.str.Reference = (string)value; break;
					case "OrderDetailDescription": this.str.OrderDetailDescription = (string)value; break;
					case "OrderDetailComments": this.str.OrderDetailComments = (string)value; break;
					case "OrderDetailLocation": this.str.OrderDetailLocation = (string)value; break;
					case "OrderDetailCompleteComments": this.str.OrderDetailCompleteComments = (string)value; break;
					case "OrderDetailStatus": this.str.OrderDetailStatus = (string)value; break;
					case "OrderDetailCreatedDate": this.str.OrderDetailCreatedDate = (string)value; break;
					case "OrderDetailCreatedBy": this.str.OrderDetailCreatedBy = (string)value; break;
					case "OrderDetailCompletedPackedBy": this.str.OrderDetailCompletedPackedBy = (string)value; break;
					case "OrderDetailCompletedPackedDateTime": this.str.OrderDetailCompletedPackedDateTime = (string)value; break;
					case "QuantityCompletedPacked": this.str.QuantityCompletedPacked = (string)value; break;
					case "ParentIdOrderDetail": this.str.ParentIdOrderDetail = (string)value; break;
					case "OrderDetailBaseTotal": this.str.OrderDetailBaseTotal = (string)value; break;
					case "OrderDetailLevyTotal": this.str.OrderDetailLevyTotal = (string)value; break;
					case "OrderDetailAdditionalTotal": this.str.OrderDetailAdditionalTotal = (string)value; break;
					case "OrderDetailTaxTotal": this.str.OrderDetailTaxTotal = (string)value; break;
					case "OrderDetailGrandTotal": this.str.OrderDetailGrandTotal = (string)value; break;
					case "IdWarehouse": this.str.IdWarehouse = (string)value; break;
					case "OrderDetailCrc": this.str.OrderDetailCrc = (string)value; break;
					case "OrderDetailQtyType": this.str.OrderDetailQtyType = (string)value; break;
					case "OrderDetailFreightDescription": this.str.OrderDetailFreightDescription = (string)value; break;
					case "OrderDetailIdDangerousGoods": this.str.OrderDetailIdDangerousGoods = (string)value; break;
					case "OrderDetailUnitPrice": this.str.OrderDetailUnitPrice = (string)value; break;
					case "OrderDetailDiscountRatePerc": this.str.OrderDetailDiscountRatePerc = (string)value; break;
					case "OrderDetailDiscountAmountUnitPrice": this.str.OrderDetailDiscountAmountUnitPrice = (string)value; break;
					// Mapped property names with no string converter fall through silently.
					default:
						break;
				}
				return;
			}

			// Non-string values are stored only when their runtime type matches the column
			// exactly; for example an Int32 passed for IdOrder is not stored, yet
			// OnPropertyChanged is still raised.
			switch (name)
			{
				case "IdOrderDetail": 
					if(value == null || value is System.Int64)
						this.IdOrderDetail = (System.Int64)value;
					OnPropertyChanged("IdOrderDetail");
					break;
				case "IdOrder": 
					if(value == null || value is System.Int64)
						this.IdOrder = (System.Int64?)value;
					OnPropertyChanged("IdOrder");
					break;
				case "IdStockServiceItem": 
					if(value == null || value is System.Int64)
						this.IdStockServiceItem = (System.Int64?)value;
					OnPropertyChanged("IdStockServiceItem");
					break;
				case "QuantityOrdered": 
					if(value == null || value is System.Decimal)
						this.QuantityOrdered = (System.Decimal?)value;
					OnPropertyChanged("QuantityOrdered");
					break;
				case "Weight": 
					if(value == null || value is System.Int32)
						this.Weight = (System.Int32?)value;
					OnPropertyChanged("Weight");
					break;
				case "Length": 
					if(value == null || value is System.Decimal)
						this.Length = (System.Decimal?)value;
					OnPropertyChanged("Length");
					break;
				case "Width": 
					if(value == null || value is System.Decimal)
						this.Width = (System.Decimal?)value;
					OnPropertyChanged("Width");
					break;
				case "Height": 
					if(value == null || value is System.Decimal)
						this.Height = (System.Decimal?)value;
					OnPropertyChanged("Height");
					break;
				case "OrderDetailStatus": 
						if(value == null || value is System.Int32)
							this.OrderDetailStatus = (System.Int32)value;
					OnPropertyChanged("OrderDetailStatus");
					break;
				case "OrderDetailCreatedDate": 
						if(value == null || value is System.DateTime)
							this.OrderDetailCreatedDate = (System.DateTime)value;
					OnPropertyChanged("OrderDetailCreatedDate");
					break;
				case "OrderDetailCreatedBy": 
					if(value == null || value is System.Int64)
						this.OrderDetailCreatedBy = (System.Int64?)value;
					OnPropertyChanged("OrderDetailCreatedBy");
					break;
				case "OrderDetailCompletedPackedBy": 
					if(value == null || value is System.Int64)
						this.OrderDetailCompletedPackedBy = (System.Int64?)value;
					OnPropertyChanged("OrderDetailCompletedPackedBy");
					break;
				case "OrderDetailCompletedPackedDateTime": 
					if(value == null || value is System.DateTime)
						this.OrderDetailCompletedPackedDateTime = (System.DateTime?)value;
					OnPropertyChanged("OrderDetailCompletedPackedDateTime");
					break;
				case "QuantityCompletedPacked": 
					if(value == null || value is System.Decimal)
						this.QuantityCompletedPacked = (System.Decimal?)value;
					OnPropertyChanged("QuantityCompletedPacked");
					break;
				case "ParentIdOrderDetail": 
					if(value == null || value is System.Int64)
						this.ParentIdOrderDetail = (System.Int64?)value;
					OnPropertyChanged("ParentIdOrderDetail");
					break;
				case "OrderDetailBaseTotal": 
					if(value == null || value is System.Decimal)
						this.OrderDetailBaseTotal = (System.Decimal?)value;
					OnPropertyChanged("OrderDetailBaseTotal");
					break;
				case "OrderDetailLevyTotal": 
					if(value == null || value is System.Decimal)
						this.OrderDetailLevyTotal = (System.Decimal?)value;
					OnPropertyChanged("OrderDetailLevyTotal");
					break;
				case "OrderDetailAdditionalTotal": 
					if(value == null || value is System.Decimal)
						this.OrderDetailAdditionalTotal = (System.Decimal?)value;
					OnPropertyChanged("OrderDetailAdditionalTotal");
					break;
				case "OrderDetailTaxTotal": 
					if(value == null || value is System.Decimal)
						this.OrderDetailTaxTotal = (System.Decimal?)value;
					OnPropertyChanged("OrderDetailTaxTotal");
					break;
				case "OrderDetailGrandTotal": 
					if(value == null || value is System.Decimal)
						this.OrderDetailGrandTotal = (System.Decimal?)value;
					OnPropertyChanged("OrderDetailGrandTotal");
					break;
				case "IdWarehouse": 
					if(value == null || value is System.Int64)
						this.IdWarehouse = (System.Int64?)value;
					OnPropertyChanged("IdWarehouse");
					break;
				case "OrderDetailQtyType": 
					if(value == null || value is System.Int32)
						this.OrderDetailQtyType = (System.Int32?)value;
					OnPropertyChanged("OrderDetailQtyType");
					break;
				case "OrderDetailIdDangerousGoods": 
					if(value == null || value is System.Int64)
						this.OrderDetailIdDangerousGoods = (System.Int64?)value;
					OnPropertyChanged("OrderDetailIdDangerousGoods");
					break;
				case "OrderDetailUnitPrice": 
					if(value == null || value is System.Decimal)
						this.OrderDetailUnitPrice = (System.Decimal?)value;
					OnPropertyChanged("OrderDetailUnitPrice");
					break;
				case "OrderDetailDiscountRatePerc": 
					if(value == null || value is System.Decimal)
						this.OrderDetailDiscountRatePerc = (System.Decimal?)value;
					OnPropertyChanged("OrderDetailDiscountRatePerc");
					break;
				case "OrderDetailDiscountAmountUnitPrice": 
					if(value == null || value is System.Decimal)
						this.OrderDetailDiscountAmountUnitPrice = (System.Decimal?)value;
					OnPropertyChanged("OrderDetailDiscountAmountUnitPrice");
					break;
				default:
					break;
			}
		}
		#endregion
		
		#region Query Logic
	
		[CLSCompliant(false)]
		protected internal Order _UpToOrderByIdOrder;
	
		[CLSCompliant(false)]
		protected internal StockServiceItem _UpToStockServiceItemByIdStockServiceItem;
	
		#region IdOrderDetail
		/// <summary>
		/// This property represents the column 'IdOrderDetail' in the database.
		/// </summary>

		public virtual System.Int64 IdOrderDetail
		{
			get
			{
				
				// IdOrderDetail is read with .Value, so reading it before the key is set or loaded
				// throws instead of returning null.
				return base.GetSystemInt64(OrderDetailMetadata.ColumnNames.IdOrderDetail).Value;
			}
			set
			{
				// The setter base returns true only when the stored value changed, so listeners
				// are not told about assignments of the same value.
				if(base.SetSystemInt64(OrderDetailMetadata.ColumnNames.IdOrderDetail, value))
				{
					OnPropertyChanged("IdOrderDetail");
				}
			}
		}
		#endregion
		
		#region IdOrder
		/// <summary>
		/// This property represents the column 'IdOrder' in the database.
		/// </summary>

		public virtual System.Int64? IdOrder
		{
			get
			{
				
				return base.GetSystemInt64(OrderDetailMetadata.ColumnNames.IdOrder);
			}
			set
			{
				if(base.SetSystemInt64(OrderDetailMetadata.ColumnNames.IdOrder, value))
				{
					// The cached parent Order belongs to the old key, so it is dropped and will be
					// fetched again for the new IdOrder.
					this._UpToOrderByIdOrder = null;
					this.OnPropertyChanged("UpToOrderByIdOrder");
					this.OnPropertyChanged("IdOrder");
				}
			}
		}
		#endregion
		
		#region IdStockServiceItem
		/// <summary>
		/// This property represents the column 'IdStockServiceItem' in the database.
		/// </summary>

		public virtual System.Int64? IdStockServiceItem
		{
			get
			{
				
				return base.GetSystemInt64(OrderDetailMetadata.ColumnNames.IdStockServiceItem);
			}
			set
			{
				if(base.SetSystemInt64(OrderDetailMetadata.ColumnNames.IdStockServiceItem, value))
				{
					// The cached StockServiceItem belongs to the old key, so it is dropped and
					// will be fetched again for the new IdStockServiceItem.
					this._UpToStockServiceItemByIdStockServiceItem = null;
					this.OnPropertyChanged("UpToStockServiceItemByIdStockServiceItem");
					this.OnPropertyChanged("IdStockServiceItem");
				}
			}
		}
		#endregion
		
		#region QuantityOrdered
		/// <summary>
		/// This property represents the column 'QuantityOrdered' in the database.
		/// </summary>

		public virtual System.Decimal? QuantityOrdered
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.QuantityOrdered);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.QuantityOrdered, value))
				{
					OnPropertyChanged("QuantityOrdered");
				}
			}
		}
		#endregion
		
		#region Weight
		/// <summary>
		/// This property represents the column 'Weight' in the database.
		/// </summary>
		/// <remarks>
		/// The range of values for this property is between -2,147,483,648 and 
		/// 2,147,483,647.
		/// </remarks>

		public virtual System.Int32? Weight
		{
			get
			{
				
				return base.GetSystemInt32(OrderDetailMetadata.ColumnNames.Weight);
			}
			set
			{
				if(base.SetSystemInt32(OrderDetailMetadata.ColumnNames.Weight, value))
				{
					OnPropertyChanged("Weight");
				}
			}
		}
		#endregion
		
		#region Length
		/// <summary>
		/// This property represents the column 'Length' in the database.
		/// </summary>

		public virtual System.Decimal? Length
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.Length);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.Length, value))
				{
					OnPropertyChanged("Length");
				}
			}
		}
		#endregion
		
		#region Width
		/// <summary>
		/// This property represents the column 'Width' in the database.
		/// </summary>

		public virtual System.Decimal? Width
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.Width);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.Width, value))
				{
					OnPropertyChanged("Width");
				}
			}
		}
		#endregion
		
		#region Height
		/// <summary>
		/// This property represents the column 'Height' in the database.
		/// </summary>

		public virtual System.Decimal? Height
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.Height);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.Height, value))
				{
					OnPropertyChanged("Height");
				}
			}
		}
		#endregion
		
		#region Reference
		/// <summary>
		/// This property provides a simple way to deal with the possibility of null values
		/// in the Reference property.
		/// </summary>
		/// <param name="defaultValue">
		/// Value to use if the Reference property does not contain a value.
		/// </param>
		/// <returns>
		/// The value of the Reference property or the defaultValue if the 
		/// Reference property is null.
		/// </returns>
		public virtual System.String ReferenceOrDefaultValue(System.String defaultValue)
		{
			// The raw column is tested rather than Reference, because Reference turns null into an
			// empty string and would never return the default.
			if (this.GetSystemString(OrderDetailMetadata.ColumnNames.Reference) == null)
			{
				return defaultValue;
			}
			else
			{
				return Reference;				
			}
		}

		/// <summary>
		/// WARNING: This function is not implemented in other strongly typed business object collections.
		/// </summary>
		/// <returns>
		/// True if the column value is null, false if it has a value.
		/// </returns>
		public virtual bool ReferenceIsNull
		{
			get { return (this.GetSystemString(OrderDetailMetadata.ColumnNames.Reference) == null); }
		}

		/// <summary>
		/// This property represents the column 'Reference' in the database.
		/// </summary>
		/// <remarks>
		/// The range of values for this property is between Unicode U+0000 and 
		/// Unicode U+FFFF.  For more information about string (and character) datatypes, check out the 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemStringClassTopic.asp">
		/// string</see> or 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemCharClassTopic.asp">
		/// char</see> datatypes in the 
		/// <a href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfsystem.asp">
		/// System</a> namespace.
		/// </remarks>
		public virtual System.String Reference
		{
			get
			{
				System.String data = this.GetSystemString(OrderDetailMetadata.ColumnNames.Reference);
				// A null column reads as an empty string; use ReferenceIsNull or
				// ReferenceOrDefaultValue to tell null and empty apart.
				return (data == null)?String.Empty:data;
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("Reference");
				if (colmeta != null)
				{
					// Text longer than the column is cut to fit; for example with a limit of 50 a
					// 60 character value keeps its first 50 characters. A limit of 0 or less means
					// no cut, which covers columns reported without a fixed length.
					Int32 max = (Int32)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderDetailMetadata.ColumnNames.Reference, value))
				{
					OnPropertyChanged("Reference");
				}
			}
		}
		#endregion
		
		#region OrderDetailDescription
		/// <summary>
		/// This property provides a simple way to deal with the possibility of null values
		/// in the OrderDetailDescription property.
		/// </summary>
		/// <param name="defaultValue">
		/// Value to use if the OrderDetailDescription property does not contain a value.
		/// </param>
		/// <returns>
		/// The value of the OrderDetailDescription property or the defaultValue if the 
		/// OrderDetailDescription property is null.
		/// </returns>
		public virtual System.String OrderDetailDescriptionOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailDescription) == null)
			{
				return defaultValue;
			}
			else
			{
				return OrderDetailDescription;				
			}
		}

		/// <summary>
		/// WARNING: This function is not implemented in other strongly typed business object collections.
		/// </summary>
		/// <returns>
		/// True if the column value is null, false if it has a value.
		/// </returns>
		public virtual bool OrderDetailDescriptionIsNull
		{
			get { return (this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailDescription) == null); }
		}

		/// <summary>
		/// This property represents the column 'OrderDetailDescription' in the database.
		/// </summary>
		/// <remarks>
		/// The range of values for this property is between Unicode U+0000 and 
		/// Unicode U+FFFF.  For more information about string (and character) datatypes, check out the 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemStringClassTopic.asp">
		/// string</see> or 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemCharClassTopic.asp">
		/// char</see> datatypes in the 
		/// <a href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfsystem.asp">
		/// System</a> namespace.
		/// </remarks>
		public virtual System.String OrderDetailDescription
		{
			get
			{
				System.String data = this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailDescription);
				return (data == null)?String.Empty:data;
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("OrderDetailDescription");
				if (colmeta != null)
				{
					Int32 max = (Int32)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailDescription, value))
				{
					OnPropertyChanged("OrderDetailDescription");
				}
			}
		}
		#endregion
		
		#region OrderDetailComments
		/// <summary>
		/// This property provides a simple way to deal with the possibility of null values
		/// in the OrderDetailComments property.
		/// </summary>
		/// <param name="defaultValue">
		/// Value to use if the OrderDetailComments property does not contain a value.
		/// </param>
		/// <returns>
		/// The value of the OrderDetailComments property or the defaultValue if the 
		/// OrderDetailComments property is null.
		/// </returns>
		public virtual System.String OrderDetailCommentsOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailComments) == null)
			{
				return defaultValue;
			}
			else
			{
				return OrderDetailComments;				
			}
		}

		/// <summary>
		/// WARNING: This function is not implemented in other strongly typed business object collections.
		/// </summary>
		/// <returns>
		/// True if the column value is null, false if it has a value.
		/// </returns>
		public virtual bool OrderDetailCommentsIsNull
		{
			get { return (this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailComments) == null); }
		}

		/// <summary>
		/// This property represents the column 'OrderDetailComments' in the database.
		/// </summary>
		/// <remarks>
		/// The range of values for this property is between Unicode U+0000 and 
		/// Unicode U+FFFF.  For more information about string (and character) datatypes, check out the 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemStringClassTopic.asp">
		/// string</see> or 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemCharClassTopic.asp">
		/// char</see> datatypes in the 
		/// <a href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfsystem.asp">
		/// System</a> namespace.
		/// </remarks>
		public virtual System.String OrderDetailComments
		{
			get
			{
				System.String data = this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailComments);
				return (data == null)?String.Empty:data;
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("OrderDetailComments");
				if (colmeta != null)
				{
					Int32 max = (Int32)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailComments, value))
				{
					OnPropertyChanged("OrderDetailComments");
				}
			}
		}
		#endregion
		
		#region OrderDetailLocation
		/// <summary>
		/// This property provides a simple way to deal with the possibility of null values
		/// in the OrderDetailLocation property.
		/// </summary>
		/// <param name="defaultValue">
		/// Value to use if the OrderDetailLocation property does not contain a value.
		/// </param>
		/// <returns>
		/// The value of the OrderDetailLocation property or the defaultValue if the 
		/// OrderDetailLocation property is null.
		/// </returns>
		public virtual System.String OrderDetailLocationOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailLocation) == null)
			{
				return defaultValue;
			}
			else
			{
				return OrderDetailLocation;				
			}
		}

		/// <summary>
		/// WARNING: This function is not implemented in other strongly typed business object collections.
		/// </summary>
		/// <returns>
		/// True if the column value is null, false if it has a value.
		/// </returns>
		public virtual bool OrderDetailLocationIsNull
		{
			get { return (this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailLocation) == null); }
		}

		/// <summary>
		/// This property represents the column 'OrderDetailLocation' in the database.
		/// </summary>
		/// <remarks>
		/// The range of values for this property is between Unicode U+0000 and 
		/// Unicode U+FFFF.  For more information about string (and character) datatypes, check out the 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemStringClassTopic.asp">
		/// string</see> or 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemCharClassTopic.asp">
		/// char</see> datatypes in the 
		/// <a href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfsystem.asp">
		/// System</a> namespace.
		/// </remarks>
		public virtual System.String OrderDetailLocation
		{
			get
			{
				System.String data = this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailLocation);
				return (data == null)?String.Empty:data;
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("OrderDetailLocation");
				if (colmeta != null)
				{
					Int32 max = (Int32)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailLocation, value))
				{
					OnPropertyChanged("OrderDetailLocation");
				}
			}
		}
		#endregion
		
		#region OrderDetailCompleteComments
		/// <summary>
		/// This property provides a simple way to deal with the possibility of null values
		/// in the OrderDetailCompleteComments property.
		/// </summary>
		/// <param name="defaultValue">
		/// Value to use if the OrderDetailCompleteComments property does not contain a value.
		/// </param>
		/// <returns>
		/// The value of the OrderDetailCompleteComments property or the defaultValue if the 
		/// OrderDetailCompleteComments property is null.
		/// </returns>
		public virtual System.String OrderDetailCompleteCommentsOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailCompleteComments) == null)
			{
				return defaultValue;
			}
			else
			{
				return OrderDetailCompleteComments;				
			}
		}

		/// <summary>
		/// WARNING: This function is not implemented in other strongly typed business object collections.
		/// </summary>
		/// <returns>
		/// True if the column value is null, false if it has a value.
		/// </returns>
		public virtual bool OrderDetailCompleteCommentsIsNull
		{
			get { return (this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailCompleteComments) == null); }
		}

		/// <summary>
		/// This property represents the column 'OrderDetailCompleteComments' in the database.
		/// </summary>
		/// <remarks>
		/// The range of values for this property is between Unicode U+0000 and 
		/// Unicode U+FFFF.  For more information about string (and character) datatypes, check out the 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemStringClassTopic.asp">
		/// string</see> or 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemCharClassTopic.asp">
		/// char</see> datatypes in the 
		/// <a href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfsystem.asp">
		/// System</a> namespace.
		/// </remarks>
		public virtual System.String OrderDetailCompleteComments
		{
			get
			{
				System.String data = this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailCompleteComments);
				return (data == null)?String.Empty:data;
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("OrderDetailCompleteComments");
				if (colmeta != null)
				{
					Int32 max = (Int32)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailCompleteComments, value))
				{
					OnPropertyChanged("OrderDetailCompleteComments");
				}
			}
		}
		#endregion
		
		#region OrderDetailStatus
		/// <summary>
		/// This property represents the column 'OrderDetailStatus' in the database.
		/// </summary>
		/// <remarks>
		/// The range of values for this property is between -2,147,483,648 and 
		/// 2,147,483,647.
		/// </remarks>

		public virtual System.Int32 OrderDetailStatus
		{
			get
			{
				
				// OrderDetailStatus is read with .Value, so a row without a status throws on read.
				return base.GetSystemInt32(OrderDetailMetadata.ColumnNames.OrderDetailStatus).Value;
			}
			set
			{
				if(base.SetSystemInt32(OrderDetailMetadata.ColumnNames.OrderDetailStatus, value))
				{
					OnPropertyChanged("OrderDetailStatus");
				}
			}
		}
		#endregion
		
		#region OrderDetailCreatedDate
		/// <summary>
		/// This property represents the column 'OrderDetailCreatedDate' in the database.
		/// </summary>
		/// <remarks>
		/// The range of values for this property is between January 1, 1753 12:00:00 AM and 
		/// January 1, 9999 12:00:00 AM.
		/// </remarks>

		public virtual System.DateTime OrderDetailCreatedDate
		{
			get
			{
				// A stored SqlDateTime.MinValue reads back as DateTime.MinValue, so callers see
				// the .NET minimum rather than 1 January 1753 for a date written as "no date".
				System.DateTime data = base.GetSystemDateTime(OrderDetailMetadata.ColumnNames.OrderDetailCreatedDate).Value;
				return data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data;
			}
			set
			{
				// SQL Server datetime cannot hold dates before 1 January 1753, so earlier values,
				// including DateTime.MinValue, are raised to SqlDateTime.MinValue before storing;
				// the getter maps that value back to DateTime.MinValue.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(OrderDetailMetadata.ColumnNames.OrderDetailCreatedDate, value))
				{
					OnPropertyChanged("OrderDetailCreatedDate");
				}
			}
		}
		#endregion
		
		#region OrderDetailCreatedBy
		/// <summary>
		/// This property represents the column 'OrderDetailCreatedBy' in the database.
		/// </summary>

		public virtual System.Int64? OrderDetailCreatedBy
		{
			get
			{
				
				return base.GetSystemInt64(OrderDetailMetadata.ColumnNames.OrderDetailCreatedBy);
			}
			set
			{
				if(base.SetSystemInt64(OrderDetailMetadata.ColumnNames.OrderDetailCreatedBy, value))
				{
					OnPropertyChanged("OrderDetailCreatedBy");
				}
			}
		}
		#endregion
		
		#region OrderDetailCompletedPackedBy
		/// <summary>
		/// This property represents the column 'OrderDetailCompletedPackedBy' in the database.
		/// </summary>

		public virtual System.Int64? OrderDetailCompletedPackedBy
		{
			get
			{
				
				return base.GetSystemInt64(OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedBy);
			}
			set
			{
				if(base.SetSystemInt64(OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedBy, value))
				{
					OnPropertyChanged("OrderDetailCompletedPackedBy");
				}
			}
		}
		#endregion
		
		#region OrderDetailCompletedPackedDateTime
		/// <summary>
		/// This property represents the column 'OrderDetailCompletedPackedDateTime' in the database.
		/// </summary>
		/// <remarks>
		/// The range of values for this property is between January 1, 1753 12:00:00 AM and 
		/// January 1, 9999 12:00:00 AM.
		/// </remarks>

		public virtual System.DateTime? OrderDetailCompletedPackedDateTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime(OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedDateTime);
				// Null passes through unchanged; only the SqlDateTime minimum is mapped back to
				// DateTime.MinValue, the same round trip as OrderDetailCreatedDate.
				return data == null ? null : (data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data);
			}
			set
			{
				// A null value compares as false here and is stored as null; only real dates
				// before 1753 are raised to the SQL minimum.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(OrderDetailMetadata.ColumnNames.OrderDetailCompletedPackedDateTime, value))
				{
					OnPropertyChanged("OrderDetailCompletedPackedDateTime");
				}
			}
		}
		#endregion
		
		#region QuantityCompletedPacked
		/// <summary>
		/// This property represents the column 'QuantityCompletedPacked' in the database.
		/// </summary>

		public virtual System.Decimal? QuantityCompletedPacked
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.QuantityCompletedPacked);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.QuantityCompletedPacked, value))
				{
					OnPropertyChanged("QuantityCompletedPacked");
				}
			}
		}
		#endregion
		
		#region ParentIdOrderDetail
		/// <summary>
		/// This property represents the column 'ParentIdOrderDetail' in the database.
		/// </summary>

		public virtual System.Int64? ParentIdOrderDetail
		{
			get
			{
				
				return base.GetSystemInt64(OrderDetailMetadata.ColumnNames.ParentIdOrderDetail);
			}
			set
			{
				if(base.SetSystemInt64(OrderDetailMetadata.ColumnNames.ParentIdOrderDetail, value))
				{
					OnPropertyChanged("ParentIdOrderDetail");
				}
			}
		}
		#endregion
		
		#region OrderDetailBaseTotal
		/// <summary>
		/// This property represents the column 'OrderDetailBaseTotal' in the database.
		/// </summary>

		public virtual System.Decimal? OrderDetailBaseTotal
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailBaseTotal);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailBaseTotal, value))
				{
					OnPropertyChanged("OrderDetailBaseTotal");
				}
			}
		}
		#endregion
		
		#region OrderDetailLevyTotal
		/// <summary>
		/// This property represents the column 'OrderDetailLevyTotal' in the database.
		/// </summary>

		public virtual System.Decimal? OrderDetailLevyTotal
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailLevyTotal);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailLevyTotal, value))
				{
					OnPropertyChanged("OrderDetailLevyTotal");
				}
			}
		}
		#endregion
		
		#region OrderDetailAdditionalTotal
		/// <summary>
		/// This property represents the column 'OrderDetailAdditionalTotal' in the database.
		/// </summary>

		public virtual System.Decimal? OrderDetailAdditionalTotal
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailAdditionalTotal);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailAdditionalTotal, value))
				{
					OnPropertyChanged("OrderDetailAdditionalTotal");
				}
			}
		}
		#endregion
		
		#region OrderDetailTaxTotal
		/// <summary>
		/// This property represents the column 'OrderDetailTaxTotal' in the database.
		/// </summary>

		public virtual System.Decimal? OrderDetailTaxTotal
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailTaxTotal);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailTaxTotal, value))
				{
					OnPropertyChanged("OrderDetailTaxTotal");
				}
			}
		}
		#endregion
		
		#region OrderDetailGrandTotal
		/// <summary>
		/// This property represents the column 'OrderDetailGrandTotal' in the database.
		/// </summary>

		public virtual System.Decimal? OrderDetailGrandTotal
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailGrandTotal);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailGrandTotal, value))
				{
					OnPropertyChanged("OrderDetailGrandTotal");
				}
			}
		}
		#endregion
		
		#region IdWarehouse
		/// <summary>
		/// This property represents the column 'IdWarehouse' in the database.
		/// </summary>

		public virtual System.Int64? IdWarehouse
		{
			get
			{
				
				return base.GetSystemInt64(OrderDetailMetadata.ColumnNames.IdWarehouse);
			}
			set
			{
				if(base.SetSystemInt64(OrderDetailMetadata.ColumnNames.IdWarehouse, value))
				{
					OnPropertyChanged("IdWarehouse");
				}
			}
		}
		#endregion
		
		#region OrderDetailCrc
		/// <summary>
		/// This property provides a simple way to deal with the possibility of null values
		/// in the OrderDetailCrc property.
		/// </summary>
		/// <param name="defaultValue">
		/// Value to use if the OrderDetailCrc property does not contain a value.
		/// </param>
		/// <returns>
		/// The value of the OrderDetailCrc property or the defaultValue if the 
		/// OrderDetailCrc property is null.
		/// </returns>
		public virtual System.String OrderDetailCrcOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailCrc) == null)
			{
				return defaultValue;
			}
			else
			{
				return OrderDetailCrc;				
			}
		}

		/// <summary>
		/// WARNING: This function is not implemented in other strongly typed business object collections.
		/// </summary>
		/// <returns>
		/// True if the column value is null, false if it has a value.
		/// </returns>
		public virtual bool OrderDetailCrcIsNull
		{
			get { return (this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailCrc) == null); }
		}

		/// <summary>
		/// This property represents the column 'OrderDetailCrc' in the database.
		/// </summary>
		/// <remarks>
		/// The range of values for this property is between Unicode U+0000 and 
		/// Unicode U+FFFF.  For more information about string (and character) datatypes, check out the 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemStringClassTopic.asp">
		/// string</see> or 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemCharClassTopic.asp">
		/// char</see> datatypes in the 
		/// <a href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfsystem.asp">
		/// System</a> namespace.
		/// </remarks>
		public virtual System.String OrderDetailCrc
		{
			get
			{
				System.String data = this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailCrc);
				// Null reads as an empty string, like the other text columns.
				return (data == null)?String.Empty:data;
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("OrderDetailCrc");
				if (colmeta != null)
				{
					Int32 max = (Int32)colmeta.CharacterMaxLength;
					// The value is cut to the column length before storing, so a longer text is
					// silently shortened.
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailCrc, value))
				{
					OnPropertyChanged("OrderDetailCrc");
				}
			}
		}
		#endregion
		
		#region OrderDetailQtyType
		/// <summary>
		/// This property represents the column 'OrderDetailQtyType' in the database.
		/// </summary>
		/// <remarks>
		/// The range of values for this property is between -2,147,483,648 and 
		/// 2,147,483,647.
		/// </remarks>

		public virtual System.Int32? OrderDetailQtyType
		{
			get
			{
				
				return base.GetSystemInt32(OrderDetailMetadata.ColumnNames.OrderDetailQtyType);
			}
			set
			{
				if(base.SetSystemInt32(OrderDetailMetadata.ColumnNames.OrderDetailQtyType, value))
				{
					OnPropertyChanged("OrderDetailQtyType");
				}
			}
		}
		#endregion
		
		#region OrderDetailFreightDescription
		/// <summary>
		/// This property provides a simple way to deal with the possibility of null values
		/// in the OrderDetailFreightDescription property.
		/// </summary>
		/// <param name="defaultValue">
		/// Value to use if the OrderDetailFreightDescription property does not contain a value.
		/// </param>
		/// <returns>
		/// The value of the OrderDetailFreightDescription property or the defaultValue if the 
		/// OrderDetailFreightDescription property is null.
		/// </returns>
		public virtual System.String OrderDetailFreightDescriptionOrDefaultValue(System.String defaultValue)
		{
			if (this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailFreightDescription) == null)
			{
				return defaultValue;
			}
			else
			{
				return OrderDetailFreightDescription;				
			}
		}

		/// <summary>
		/// WARNING: This function is not implemented in other strongly typed business object collections.
		/// </summary>
		/// <returns>
		/// True if the column value is null, false if it has a value.
		/// </returns>
		public virtual bool OrderDetailFreightDescriptionIsNull
		{
			get { return (this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailFreightDescription) == null); }
		}

		/// <summary>
		/// This property represents the column 'OrderDetailFreightDescription' in the database.
		/// </summary>
		/// <remarks>
		/// The range of values for this property is between Unicode U+0000 and 
		/// Unicode U+FFFF.  For more information about string (and character) datatypes, check out the 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemStringClassTopic.asp">
		/// string</see> or 
		/// <see href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfSystemCharClassTopic.asp">
		/// char</see> datatypes in the 
		/// <a href="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/cpref/html/frlrfsystem.asp">
		/// System</a> namespace.
		/// </remarks>
		public virtual System.String OrderDetailFreightDescription
		{
			get
			{
				System.String data = this.GetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailFreightDescription);
				return (data == null)?String.Empty:data;
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("OrderDetailFreightDescription");
				if (colmeta != null)
				{
					Int32 max = (Int32)colmeta.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
				
				if(base.SetSystemString(OrderDetailMetadata.ColumnNames.OrderDetailFreightDescription, value))
				{
					OnPropertyChanged("OrderDetailFreightDescription");
				}
			}
		}
		#endregion
		
		#region OrderDetailIdDangerousGoods
		/// <summary>
		/// This property represents the column 'OrderDetailIdDangerousGoods' in the database.
		/// </summary>

		public virtual System.Int64? OrderDetailIdDangerousGoods
		{
			get
			{
				
				return base.GetSystemInt64(OrderDetailMetadata.ColumnNames.OrderDetailIdDangerousGoods);
			}
			set
			{
				if(base.SetSystemInt64(OrderDetailMetadata.ColumnNames.OrderDetailIdDangerousGoods, value))
				{
					OnPropertyChanged("OrderDetailIdDangerousGoods");
				}
			}
		}
		#endregion
		
		#region OrderDetailUnitPrice
		/// <summary>
		/// This property represents the column 'OrderDetailUnitPrice' in the database.
		/// </summary>

		public virtual System.Decimal? OrderDetailUnitPrice
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailUnitPrice);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailUnitPrice, value))
				{
					OnPropertyChanged("OrderDetailUnitPrice");
				}
			}
		}
		#endregion
		
		#region OrderDetailDiscountRatePerc
		/// <summary>
		/// This property represents the column 'OrderDetailDiscountRatePerc' in the database.
		/// </summary>

		public virtual System.Decimal? OrderDetailDiscountRatePerc
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailDiscountRatePerc);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailDiscountRatePerc, value))
				{
					OnPropertyChanged("OrderDetailDiscountRatePerc");
				}
			}
		}
		#endregion
		
		#region OrderDetailDiscountAmountUnitPrice
		/// <summary>
		/// This property represents the column 'OrderDetailDiscountAmountUnitPrice' in the database.
		/// </summary>

		public virtual System.Decimal? OrderDetailDiscountAmountUnitPrice
		{
			get
			{
				
				return base.GetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailDiscountAmountUnitPrice);
			}
			set
			{
				if(base.SetSystemDecimal(OrderDetailMetadata.ColumnNames.OrderDetailDiscountAmountUnitPrice, value))
				{
					OnPropertyChanged("OrderDetailDiscountAmountUnitPrice");
				}
			}
		}
		#endregion
		
		#region String Properties
		
		
		/// <summary>
		/// HEAD(s) UP!  There is no great need to use this strongly typed 
		/// version of the entity.  You just use strings to set and get the properties.  You get 
		/// the whole string enchilada here........Everything is strongly typed as a string.
		/// There are no nulls.  Day-Zuss!
		/// </summary>
		[BrowsableAttribute(false)]
		public esStrings str
		{
			get
			{
				// The string view is created on first use and kept; it is not serialised, so after
				// deserialisation it is rebuilt on demand.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}

				return esstrings;
			}
		}

		[Serializable]
		public sealed class esStrings
		{
			public esStrings (esOrderDetail entity)
			{
				this.entity = entity;
			}
			public System.String IdOrderDetail
			{
				get
				{
					System.Int64? data = entity.IdOrderDetail;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// An empty or null string leaves the key unchanged, since IdOrderDetail cannot
					// be null; text that is not a number makes Convert.ToInt64 throw.
					if (value != null && value.Length > 0)
						entity.IdOrderDetail = Convert.ToInt64(value);
				}
			}
				
			public System.String IdOrder
			{
				get
				{
					System.Int64? data = entity.IdOrder;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty or null text clears the column; other text is parsed with the current
					// culture and throws on a bad format or on overflow.
					if (value == null || value.Length == 0)
						entity.IdOrder = null;
					else 
						entity.IdOrder = Convert.ToInt64(value);
				}
			}
				
			public System.String IdStockServiceItem
			{
				get
				{
					System.Int64? data = entity.IdStockServiceItem;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.IdStockServiceItem = null;
					else 
						entity.IdStockServiceItem = Convert.ToInt64(value);
				}
			}
				
			public System.String QuantityOrdered
			{
				get
				{
					System.Decimal? data = entity.QuantityOrdered;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.QuantityOrdered = null;
					else 
						entity.QuantityOrdered = Convert.ToDecimal(value);
				}
			}
				
			public System.String Weight
			{
				get
				{
					System.Int32? data = entity.Weight;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Weight = null;
					else 
						entity.Weight = Convert.ToInt32(value);
				}
			}
				
			public System.String Length
			{
				get
				{
					System.Decimal? data = entity.Length;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Length = null;
					else 
						entity.Length = Convert.ToDecimal(value);
				}
			}
				
			public System.String Width
			{
				get
				{
					System.Decimal? data = entity.Width;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Width = null;
					else 
						entity.Width = Convert.ToDecimal(value);
				}
			}
				
			public System.String Height
			{
				get
				{
					System.Decimal? data = entity.Height;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.Height = null;
					else 
						entity.Height = Convert.ToDecimal(value);
				}
			}
				
			public System.String Reference
			{
				get
				{
					System.String data = entity.Reference;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text is stored as null, so writing "" through this view and reading it
					// back through ReferenceIsNull gives true.
					if (value == null || value.Length == 0)
						entity.Reference = null;
					else
						entity.Reference = Convert.ToString(value);
				}
			}
				
			public System.String OrderDetailDescription
			{
				get
				{
					System.String data = entity.OrderDetailDescription;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailDescription = null;
					else
						entity.OrderDetailDescription = Convert.ToString(value);
				}
			}
				
			public System.String OrderDetailComments
			{
				get
				{
					System.String data = entity.OrderDetailComments;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailComments = null;
					else
						entity.OrderDetailComments = Convert.ToString(value);
				}
			}
				
			public System.String OrderDetailLocation
			{
				get
				{
					System.String data = entity.OrderDetailLocation;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailLocation = null;
					else
						entity.OrderDetailLocation = Convert.ToString(value);
				}
			}
				
			public System.String OrderDetailCompleteComments
			{
				get
				{
					System.String data = entity.OrderDetailCompleteComments;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailCompleteComments = null;
					else
						entity.OrderDetailCompleteComments = Convert.ToString(value);
				}
			}
				
			public System.String OrderDetailStatus
			{
				get
				{
					System.Int32? data = entity.OrderDetailStatus;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty or null text leaves the status unchanged, because the column cannot be
					// null.
					if (value != null && value.Length > 0)
						entity.OrderDetailStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String OrderDetailCreatedDate
			{
				get
				{
					System.DateTime? data = entity.OrderDetailCreatedDate;
					// The value is never null here, so a stored SQL minimum shows as the text of
					// DateTime.MinValue.
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty or null text leaves the creation date unchanged; a parsed date before
					// 1753 is raised to the SQL minimum by the typed setter.
					if (value != null && value.Length > 0)
						entity.OrderDetailCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String OrderDetailCreatedBy
			{
				get
				{
					System.Int64? data = entity.OrderDetailCreatedBy;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailCreatedBy = null;
					else 
						entity.OrderDetailCreatedBy = Convert.ToInt64(value);
				}
			}
				
			public System.String OrderDetailCompletedPackedBy
			{
				get
				{
					System.Int64? data = entity.OrderDetailCompletedPackedBy;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailCompletedPackedBy = null;
					else 
						entity.OrderDetailCompletedPackedBy = Convert.ToInt64(value);
				}
			}
				
			public System.String OrderDetailCompletedPackedDateTime
			{
				get
				{
					System.DateTime? data = entity.OrderDetailCompletedPackedDateTime;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailCompletedPackedDateTime = null;
					else 
						entity.OrderDetailCompletedPackedDateTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String QuantityCompletedPacked
			{
				get
				{
					System.Decimal? data = entity.QuantityCompletedPacked;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.QuantityCompletedPacked = null;
					else 
						entity.QuantityCompletedPacked = Convert.ToDecimal(value);
				}
			}
				
			public System.String ParentIdOrderDetail
			{
				get
				{
					System.Int64? data = entity.ParentIdOrderDetail;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.ParentIdOrderDetail = null;
					else 
						entity.ParentIdOrderDetail = Convert.ToInt64(value);
				}
			}
				
			public System.String OrderDetailBaseTotal
			{
				get
				{
					System.Decimal? data = entity.OrderDetailBaseTotal;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailBaseTotal = null;
					else 
						entity.OrderDetailBaseTotal = Convert.ToDecimal(value);
				}
			}
				
			public System.String OrderDetailLevyTotal
			{
				get
				{
					System.Decimal? data = entity.OrderDetailLevyTotal;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailLevyTotal = null;
					else 
						entity.OrderDetailLevyTotal = Convert.ToDecimal(value);
				}
			}
				
			public System.String OrderDetailAdditionalTotal
			{
				get
				{
					System.Decimal? data = entity.OrderDetailAdditionalTotal;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailAdditionalTotal = null;
					else 
						entity.OrderDetailAdditionalTotal = Convert.ToDecimal(value);
				}
			}
				
			public System.String OrderDetailTaxTotal
			{
				get
				{
					System.Decimal? data = entity.OrderDetailTaxTotal;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailTaxTotal = null;
					else 
						entity.OrderDetailTaxTotal = Convert.ToDecimal(value);
				}
			}
				
			public System.String OrderDetailGrandTotal
			{
				get
				{
					System.Decimal? data = entity.OrderDetailGrandTotal;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailGrandTotal = null;
					else 
						entity.OrderDetailGrandTotal = Convert.ToDecimal(value);
				}
			}
			
			public System.String IdWarehouse
			{
				get
				{
					System.Int64? data = entity.IdWarehouse;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.IdWarehouse = null;
					else 
						entity.IdWarehouse = Convert.ToInt64(value);
				}
			}
				
			public System.String OrderDetailCrc
			{
				get
				{
					System.String data = entity.OrderDetailCrc;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailCrc = null;
					else
						entity.OrderDetailCrc = Convert.ToString(value);
				}
			}
				
			public System.String OrderDetailQtyType
			{
				get
				{
					System.Int32? data = entity.OrderDetailQtyType;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailQtyType = null;
					else 
						entity.OrderDetailQtyType = Convert.ToInt32(value);
				}
			}
				
			public System.String OrderDetailFreightDescription
			{
				get
				{
					System.String data = entity.OrderDetailFreightDescription;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailFreightDescription = null;
					else
						entity.OrderDetailFreightDescription = Convert.ToString(value);
				}
			}
				
			public System.String OrderDetailIdDangerousGoods
			{
				get
				{
					System.Int64? data = entity.OrderDetailIdDangerousGoods;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailIdDangerousGoods = null;
					else 
						entity.OrderDetailIdDangerousGoods = Convert.ToInt64(value);
				}
			}
				
			public System.String OrderDetailUnitPrice
			{
				get
				{
					System.Decimal? data = entity.OrderDetailUnitPrice;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailUnitPrice = null;
					else 
						entity.OrderDetailUnitPrice = Convert.ToDecimal(value);
				}
			}
				
			public System.String OrderDetailDiscountRatePerc
			{
				get
				{
					System.Decimal? data = entity.OrderDetailDiscountRatePerc;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailDiscountRatePerc = null;
					else 
						entity.OrderDetailDiscountRatePerc = Convert.ToDecimal(value);
				}
			}
				
			public System.String OrderDetailDiscountAmountUnitPrice
			{
				get
				{
					System.Decimal? data = entity.OrderDetailDiscountAmountUnitPrice;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if (value == null || value.Length == 0)
						entity.OrderDetailDiscountAmountUnitPrice = null;
					else 
						entity.OrderDetailDiscountAmountUnitPrice = Convert.ToDecimal(value);
				}
			}
			

			private esOrderDetail entity;
		}
		#endregion

		
		#region Query Accessor

		protected override IMetadata Meta
		{
			get
			{
				// Metadata is shared, so every instance sees the same column list and length
				// limits.
				return OrderDetailMetadata.Meta();
			}
		}
				
		public OrderDetailQuery Query
		{
			get
			{
				if (null == query)
				{
					query = new OrderDetailQuery();
					// The new query inherits the entity's current connection name, so queries
					// built through this property follow any forced database group set earlier.
					query.es2.Connection.Name = this.es.Connection.Name;					
					this.InitQuery(query);
				}					
				

				return query;
			}
		}

		public bool Load(OrderDetailQuery query)
		{
			DateTime DBaccessStart; DateTime DBaccessEnd;
			// UTC timestamps are used so the logged duration is not skewed by a local clock change
			// during the call.
			DBaccessStart = System.DateTime.UtcNow;
			
			// The passed query replaces any cached one, so the Query property and es.LastQuery
			// below refer to this load.
			this.query = query;
			// InitQuery keeps a connection already set on the query and only falls back to the
			// entity's connection when the query has none.
			this.InitQuery(this.query);
			bool returnValue = this.Query.Load();
			
			DBaccessEnd = System.DateTime.UtcNow;
			
			// The row count is always logged as 1, since this entity loads at most one row;
			// LastQuery is the SQL text of the statement just run.
			OrderDetail.LogDatabasePerformance(DBaccessStart, DBaccessEnd, QueryTypes.Load, 1, this.Query.es.LastQuery);
			return returnValue;

		}

		#region Convenience Properties
		
		[NonSerialized]
		private esStrings esstrings;

		private OrderDetailQuery query;

		#endregion	
		


		protected void InitQuery(OrderDetailQuery query)
		{	
			// The load callback is routed to this entity so the rows the query returns populate
			// this object.
			query.OnLoadDelegate = this.OnQueryLoaded;
			// A connection set earlier, for instance by ForceDataBaseGroup on the query, is left
			// in place; only a query without one is given the entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		

		public int GetColumnLength(string columnName)
		{
		   esColumnMetadata colmeta = OrderDetailMetadata.Meta().Columns.FindByPropertyName(columnName);
		   if (colmeta != null)
		   {
			  // CharacterMaxLength is cast to int; a column not found by property name returns 0,
			  // which callers should read as no known limit.
			  return (int)colmeta.CharacterMaxLength;
		   }
		   else
		   {
			  return 0;
		   }
		}
		
		#endregion
		#endregion
	}
}
