/*
 * Defines the abstract base entity for a warehouse stock movement row and maps each column to a
 * typed property, a string view and a name-driven setter. The constructor and ForceDataBaseGroup
 * derive the connection name from SessionData, and LoadByPrimaryKey copies that choice onto a
 * fresh query before loading through Load. Load stores the query it is given, so the Query
 * property and the logged LastQuery refer to that query afterwards. Typed properties read and
 * write through the esEntity getters and setters and raise OnPropertyChanged only when the setter
 * reports true. The nested esStrings class converts each column to and from text, and SetProperty
 * forwards string or null values to it.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Serializable, but the cached esStrings instance is marked NonSerialized and is rebuilt on
	/// first use after deserialization.
	/// </summary>
	[Serializable]
	abstract public class esWarehouseStockMovement : esEntity
	{
		/// <summary>
		/// Database group passed to SessionData.GetSqlConnName and to the primary-key query. It is
		/// 0 until ForceDataBaseGroup sets it.
		/// </summary>
		internal int forceDatabaseGroup;
		
    	/// <summary>
    	/// Cached related StockServiceItem. The IdStockServiceItem setter resets it to null
    	/// whenever the key setter returns true, so it cannot keep pointing at an item for an
    	/// earlier key.
    	/// </summary>
    	[System.CLSCompliant(false)]
    	protected internal StockServiceItem _UpToStockServiceItemByIdStockServiceItem = null;
	
		override protected IMetadata Meta
		{
			get
			{
				return WarehouseStockMovementMetadata.Meta();
			}
		}
		
		#region LoadByPrimaryKey
		/// <summary>
		/// forceDatabaseGroup is still its default 0 here, so the constructor always requests the
		/// connection name for group 0. Callers who need another group must call ForceDataBaseGroup
		/// afterwards.
		/// </summary>
		public esWarehouseStockMovement()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,
				this.forceDatabaseGroup, "WarehouseStockMovement", "Constructor");
		}
		
		/// <summary>
		/// Call this before LoadByPrimaryKey: it stores the group and recomputes the connection
		/// name, and LoadByPrimaryKeyDynamic passes the stored group on to its query.
		/// </summary>
		public void ForceDataBaseGroup (int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name =  DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, 
				this.forceDatabaseGroup, "WarehouseStockMovement", "ForceDataBaseGroup");
		}
			    	
		///this accessor will automatically check if requested column name exists, 
		///if not it will throw an exception
		///This can be used for user driven queries
		/// WARNING: use this feature only remote client calls, 
		///			on secure systems this can create SQL-INJECTION vulnerabilities
		public object GetColumn(string columnName)
		{
			// Fetches the raw value from the base entity and hands it, with the requested name, to
			// GlobalMetadata.GetColumnCheck, whose result is returned as is.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// This method is for advanced users and can be called to take 
		/// responsibility of the underlying connection
		/// </remarks>
		/// <param name="sqlAccessType">Dynamic SQL or Stored Procedure</param>
		/// <param name="idWarehouseStockMovement">value of the primary key</param>
		/// <returns>true if succesful</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, 
			System.Int64 idWarehouseStockMovement)
		{
			// The explicit argument decides the path here. The other overload reads the access
			// type from the entity's connection instead.
			if( sqlAccessType == esSqlAccessType.DynamicSQL )
			{
				return LoadByPrimaryKeyDynamic(
					idWarehouseStockMovement);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(
					idWarehouseStockMovement);
			}
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// This method is for advanced users and can be called to take 
		/// responsibility of the underlying connection
		/// </remarks>
		/// <param name="idWarehouseStockMovement">value of the primary key</param>
		/// <returns>true if succesful</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idWarehouseStockMovement)
		{
			// Dynamic SQL is chosen only when the connection reports DynamicSQL. Any other value
			// takes the stored-procedure path.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idWarehouseStockMovement);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idWarehouseStockMovement);
			}
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idWarehouseStockMovement)
		{
			// A new query is built for each call rather than reusing the cached Query property, so
			// earlier filters on that query do not leak into the key lookup.
			WarehouseStockMovementQuery query = new WarehouseStockMovementQuery();
			// The group must be set before ReadWriteDb and before the connection name is copied
			// back, so that the entity ends up on the same connection as the query.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's resolved connection name onto the entity, replacing the one
			// chosen in the constructor.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdWarehouseStockMovement == idWarehouseStockMovement);
			// Goes through Load, which assigns this query to the entity, wires OnQueryLoaded and
			// logs timing with a count of 1.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWarehouseStockMovement)
		{
			// The parameter name must match the one expected by the procedure named in
			// es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("IdWarehouseStockMovement",idWarehouseStockMovement);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion		
		
		
		#region Properties	
		
		/// <summary>
		/// Applies entries in the dictionary's enumeration order, one SetProperty call each. A key
		/// that is not a string makes the foreach cast throw, and an unknown name throws from
		/// SetProperty, leaving earlier entries already applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Three outcomes. A mapped property name is set through esStrings when the value is null
		/// or a string, and directly through the typed property otherwise. An unmapped name that is
		/// still a column goes to SetColumn. Anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null is routed here too, so a null value goes through the string setters.
				// Nullable columns become null. IdWarehouseStockMovement,
				// WarehouseStockMovementCreatedDate, Status and Type ignore null or empty text and
				// stay unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockMovement:
							this.str.IdWarehouseStockMovement = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.IdClient:
							this.str.IdClient = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockMovementBatch:
							this.str.IdWarehouseStockMovementBatch = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.IdStockServiceItem:
							this.str.IdStockServiceItem = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.IdOrder:
							this.str.IdOrder = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockBinFrom:
							this.str.IdWarehouseStockBinFrom = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockBinTo:
							this.str.IdWarehouseStockBinTo = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementCreatedBy:
							this.str.WarehouseStockMovementCreatedBy = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementCreatedDate:
							this.str.WarehouseStockMovementCreatedDate = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementStatus:
							this.str.WarehouseStockMovementStatus = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementType:
							this.str.WarehouseStockMovementType = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementUnitQuanity:
							this.str.WarehouseStockMovementUnitQuanity = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementComment:
							this.str.WarehouseStockMovementComment = (string)value;
							break;

						case WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementBarcode:
							this.str.WarehouseStockMovementBarcode = (string)value;
							break;
					}
				}
				else
				{
					// Only the string branch handles WarehouseStockMovementComment and
					// WarehouseStockMovementBarcode, so a non-string value for them matches no
					// case and changes nothing.
					switch (name)
					{					 
						case WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockMovement:
						
								// The is test matches only the exact boxed type. A boxed Int32 for
								// this Int64 column skips the assignment, yet the change
								// notification on the next line is still raised.
								if (value == null || value is System.Int64)
									this.IdWarehouseStockMovement = (System.Int64)value;
								OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockMovement);
								break;

						case WarehouseStockMovementMetadata.PropertyNames.IdClient:
						
								if (value == null || value is System.Int64)
									this.IdClient = (System.Nullable<System.Int64>)value;
								OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdClient);
								break;

						case WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockMovementBatch:
						
								if (value == null || value is System.Int64)
									this.IdWarehouseStockMovementBatch = (System.Nullable<System.Int64>)value;
								OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockMovementBatch);
								break;

						case WarehouseStockMovementMetadata.PropertyNames.IdStockServiceItem:
						
								if (value == null || value is System.Int64)
									this.IdStockServiceItem = (System.Nullable<System.Int64>)value;
								OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdStockServiceItem);
								break;

						case WarehouseStockMovementMetadata.PropertyNames.IdOrder:
						
								if (value == null || value is System.Int64)
									this.IdOrder = (System.Nullable<System.Int64>)value;
								OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdOrder);
								break;

						case WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockBinFrom:
						
								if (value == null || value is System.Int64)
									this.IdWarehouseStockBinFrom = (System.Nullable<System.Int64>)value;
								OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockBinFrom);
								break;

						case WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockBinTo:
						
								if (value == null || value is System.Int64)
									this.IdWarehouseStockBinTo = (System.Nullable<System.Int64>)value;
								OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockBinTo);
								break;

						case WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementCreatedBy:
						
								if (value == null || value is System.Int64)
									this.WarehouseStockMovementCreatedBy = (System.Nullable<System.Int64>)value;
								OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementCreatedBy);
								break;

						case WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementCreatedDate:
						
								// WarehouseStockMovementCreatedDate accepts only a boxed DateTime.
								// A DateTime goes through the property setter, which clamps values
								// below the SQL minimum.
								if (value == null || value is System.DateTime)
									this.WarehouseStockMovementCreatedDate = (System.DateTime)value;
								OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementCreatedDate);
								break;

						case WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementStatus:
						
								if (value == null || value is System.Int32)
									this.WarehouseStockMovementStatus = (System.Int32)value;
								OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementStatus);
								break;

						case WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementType:
						
								if (value == null || value is System.Int32)
									this.WarehouseStockMovementType = (System.Int32)value;
								OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementType);
								break;

						case WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementUnitQuanity:
						
								// Only a boxed Decimal is accepted here. A double such as 2.5 is
								// not converted and leaves the quantity unchanged.
								if (value == null || value is System.Decimal)
									this.WarehouseStockMovementUnitQuanity = (System.Nullable<System.Decimal>)value;
								OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementUnitQuanity);
								break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers names that are columns of the entity without being mapped to a property
				// in WarehouseStockMovementMetadata. The value is stored without type checks or
				// notifications.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
	
		/// <summary>
		/// Maps to WarehouseStockMovement.IdWarehouseStockMovement
		/// </summary>
		virtual public System.Int64 IdWarehouseStockMovement
		{
			get
			{
				// This column is exposed as non-nullable, so reading it while the stored value is
				// null throws InvalidOperationException from Nullable.Value.
				return base.GetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockMovement).Value;
			}
			
			set
			{
				// Notification depends on the bool returned by SetSystemInt64. When it returns
				// false, no PropertyChanged event is raised.
				if(base.SetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockMovement, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockMovement);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockMovement.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				return base.GetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdClient);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockMovement.IdWarehouseStockMovementBatch
		/// </summary>
		virtual public System.Nullable<System.Int64> IdWarehouseStockMovementBatch
		{
			get
			{
				return base.GetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockMovementBatch);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockMovementBatch, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockMovementBatch);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockMovement.IdStockServiceItem
		/// </summary>
		virtual public System.Nullable<System.Int64> IdStockServiceItem
		{
			get
			{
				return base.GetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdStockServiceItem);
			}
			
			set
			{
				// When the key setter returns true, the cached item is dropped and two
				// notifications follow: first the navigation property name, then the key itself.
				if(base.SetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdStockServiceItem, value))
				{
					this._UpToStockServiceItemByIdStockServiceItem = null;
					this.OnPropertyChanged("UpToStockServiceItemByIdStockServiceItem");
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdStockServiceItem);
				}
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockMovement.IdOrder
		/// </summary>
		virtual public System.Nullable<System.Int64> IdOrder
		{
			get
			{
				return base.GetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdOrder);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdOrder, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdOrder);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockMovement.IdWarehouseStockBinFrom
		/// </summary>
		virtual public System.Nullable<System.Int64> IdWarehouseStockBinFrom
		{
			get
			{
				return base.GetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockBinFrom);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockBinFrom, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockBinFrom);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockMovement.IdWarehouseStockBinTo
		/// </summary>
		virtual public System.Nullable<System.Int64> IdWarehouseStockBinTo
		{
			get
			{
				return base.GetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockBinTo);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.IdWarehouseStockBinTo, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.IdWarehouseStockBinTo);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockMovement.WarehouseStockMovementCreatedBy
		/// </summary>
		virtual public System.Nullable<System.Int64> WarehouseStockMovementCreatedBy
		{
			get
			{
				return base.GetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementCreatedBy);
			}
			
			set
			{
				if(base.SetSystemInt64(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementCreatedBy, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementCreatedBy);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockMovement.WarehouseStockMovementCreatedDate
		/// </summary>
		virtual public System.DateTime WarehouseStockMovementCreatedDate
		{
			get
			{
				// Like the other non-nullable columns, this read throws when the stored value is
				// null.
				System.DateTime data = base.GetSystemDateTime(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementCreatedDate).Value;
				// SqlDateTime.MinValue, the smallest value SQL Server datetime holds, is reported
				// as DateTime.MinValue. This pairs with the clamp in the setter: setting
				// DateTime.MinValue stores the SQL minimum and reads back as DateTime.MinValue.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Dates earlier than the SQL datetime range are raised to SqlDateTime.MinValue
				// before storing. Later dates are stored unchanged.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementCreatedDate, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementCreatedDate);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockMovement.WarehouseStockMovementStatus
		/// </summary>
		virtual public System.Int32 WarehouseStockMovementStatus
		{
			get
			{
				// Throws InvalidOperationException when the column holds null, because the
				// nullable result is unwrapped with Value.
				return base.GetSystemInt32(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementStatus, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementStatus);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockMovement.WarehouseStockMovementType
		/// </summary>
		virtual public System.Int32 WarehouseStockMovementType
		{
			get
			{
				// Same unwrapping as WarehouseStockMovementStatus: a null column makes this getter
				// throw.
				return base.GetSystemInt32(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementType, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementType);
			}
		}		
		
		/// <summary>
		/// Maps to WarehouseStockMovement.WarehouseStockMovementUnitQuanity
		/// </summary>
		virtual public System.Nullable<System.Decimal> WarehouseStockMovementUnitQuanity
		{
			get
			{
				// Nullable decimal, so a missing quantity reads as null rather than zero.
				return base.GetSystemDecimal(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementUnitQuanity);
			}
			
			set
			{
				if(base.SetSystemDecimal(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementUnitQuanity, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementUnitQuanity);
			}
		}		
		
		/// <summary>
		/// Returns defaultValue only when the stored comment is null. A stored empty string is
		/// returned as empty.
		/// </summary>
		virtual public System.String WarehouseStockMovementCommentOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementComment) == null)
				return defaultValue;
			return this.WarehouseStockMovementComment;
		}
		
		/// <summary>
		/// Needed because the WarehouseStockMovementComment getter maps null to an empty string,
		/// which hides the difference between the two.
		/// </summary>
		virtual public bool WarehouseStockMovementCommentIsNull
		{
			get
			{
				return base.GetSystemString(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementComment) == null;
			}
		}
		
		/// <summary>
		/// Maps to WarehouseStockMovement.WarehouseStockMovementComment
		/// </summary>
		virtual public System.String WarehouseStockMovementComment
		{
			get
			{
				System.String data = base.GetSystemString(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementComment);
				// Null is surfaced as String.Empty. Use WarehouseStockMovementCommentIsNull to
				// tell an empty comment from a missing one.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Truncates to the column's CharacterMaxLength before storing. With a maximum of
				// 50, a 60-character value keeps its first 50 characters. A maximum of 0 or less,
				// or no metadata for the column, leaves the value untouched.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementComment);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementComment, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementComment);
			}
		}		
		
		/// <summary>
		/// Same rule as WarehouseStockMovementCommentOrDefaultValue: the default replaces only a
		/// null barcode, not an empty one.
		/// </summary>
		virtual public System.String WarehouseStockMovementBarcodeOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementBarcode) == null)
				return defaultValue;
			return this.WarehouseStockMovementBarcode;
		}
		
		virtual public bool WarehouseStockMovementBarcodeIsNull
		{
			get
			{
				return base.GetSystemString(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementBarcode) == null;
			}
		}
		
		/// <summary>
		/// Maps to WarehouseStockMovement.WarehouseStockMovementBarcode
		/// </summary>
		virtual public System.String WarehouseStockMovementBarcode
		{
			get
			{
				System.String data = base.GetSystemString(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementBarcode);
				// A null barcode reads as String.Empty. WarehouseStockMovementBarcodeIsNull is the
				// way to detect null.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Same truncation as the comment setter. For example, if CharacterMaxLength is 20,
				// a 25-character barcode is stored as its first 20 characters.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementBarcode);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(WarehouseStockMovementMetadata.ColumnNames.WarehouseStockMovementBarcode, value))
					OnPropertyChanged(WarehouseStockMovementMetadata.PropertyNames.WarehouseStockMovementBarcode);
			}
		}		
		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Created lazily and cached in esstrings. Hidden from property browsers by the
		/// Browsable(false) attribute.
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
        #endregion
        
	
		#region Query Logic
		/// <summary>
		/// Created on first access with the entity's connection name. Once Load has run, this
		/// returns the query passed to Load instead.
		/// </summary>
		public WarehouseStockMovementQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new WarehouseStockMovementQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}
				return this.query;
			}
		}

		/// <summary>
		/// Routes the query's load callback to OnQueryLoaded. It also supplies the entity's
		/// connection, but only when the query has none of its own, so a connection set earlier on
		/// the query is kept.
		/// </summary>
		protected void InitQuery(WarehouseStockMovementQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		#region Source Loading
		public bool Load(WarehouseStockMovementQuery query)
		{
			// The start time is taken before anything else so the logged duration covers the
			// initialisation as well. Assigning this.query first makes the Query property used in
			// the log call return this same query.
			DateTime performanceInstance1 = System.DateTime.UtcNow; this.query = query; 
			this.InitQuery(query);

			// The query's own Load does the database work. Its bool result is passed back
			// unchanged after logging.
			bool retVal = query.Load();
			DateTime performanceInstance2 = System.DateTime.UtcNow; 
			// Logs start and end times, the load query type, a row count of 1 and the last SQL
			// text taken from the query just loaded.
			WarehouseStockMovement.LogDatabasePerformance(performanceInstance1, performanceInstance2, 
				DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)Query).es.LastQuery); 

			return retVal;
		}
		#endregion

		/// <summary>
		/// Backing field for Query. Load overwrites it with each query it receives.
		/// </summary>
		private WarehouseStockMovementQuery query;
		
		#region esGetColumnLength
		
		/// <summary>
		/// Despite its parameter name, the lookup is by property name. It returns 0 for an unknown
		/// name, and also when the column reports a length of 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			return 0;
		}
		#endregion

		#region esStrings
		/// <summary>
		/// String view over one entity. Every getter and setter forwards to the typed properties of
		/// the entity it was built for.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esWarehouseStockMovement entity)
			{
				this.entity = entity;
			}
	
		
			public System.String IdWarehouseStockMovement
			{
				get
				{
					// The source property is a non-nullable Int64, so data is never null here. A
					// null column throws in the entity getter before reaching the empty-string
					// branch.
					System.Int64? data = entity.IdWarehouseStockMovement;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored and the key stays as it was. Non-numeric text
					// throws FormatException, and values outside the Int64 range throw
					// OverflowException from Convert.ToInt64.
					if(value != null && value.Length > 0)
					{
						entity.IdWarehouseStockMovement = System.Convert.ToInt64(value);
					}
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
					// For nullable columns, null or empty text clears the value. For example, ""
					// sets IdClient to null, while "42" sets it to 42.
					if(value == null || value.Length == 0)
					{
						entity.IdClient = null;
					}
					else 
					{
						entity.IdClient = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdWarehouseStockMovementBatch
			{
				get
				{
					System.Int64? data = entity.IdWarehouseStockMovementBatch;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdWarehouseStockMovementBatch = null;
					}
					else 
					{
						entity.IdWarehouseStockMovementBatch = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdStockServiceItem
			{
				get
				{
					System.Int64? data = entity.IdStockServiceItem;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdStockServiceItem = null;
					}
					else 
					{
						entity.IdStockServiceItem = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdOrder
			{
				get
				{
					System.Int64? data = entity.IdOrder;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdOrder = null;
					}
					else 
					{
						entity.IdOrder = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdWarehouseStockBinFrom
			{
				get
				{
					System.Int64? data = entity.IdWarehouseStockBinFrom;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdWarehouseStockBinFrom = null;
					}
					else 
					{
						entity.IdWarehouseStockBinFrom = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdWarehouseStockBinTo
			{
				get
				{
					System.Int64? data = entity.IdWarehouseStockBinTo;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdWarehouseStockBinTo = null;
					}
					else 
					{
						entity.IdWarehouseStockBinTo = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String WarehouseStockMovementCreatedBy
			{
				get
				{
					System.Int64? data = entity.WarehouseStockMovementCreatedBy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.WarehouseStockMovementCreatedBy = null;
					}
					else 
					{
						entity.WarehouseStockMovementCreatedBy = System.Convert.ToInt64(value);
					}
				}
			}
			
			public System.String WarehouseStockMovementCreatedDate
			{
				get
				{
					// The entity getter returns a plain DateTime, so this string is never empty. A
					// stored SQL minimum comes back as the text of DateTime.MinValue.
					System.DateTime? data = entity.WarehouseStockMovementCreatedDate;
					// Convert.ToString formats the date with the current culture, so the text and
					// the parsing in the setter depend on the culture in force.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text leaves the date unchanged. Parsed dates still pass through the
					// entity setter's clamp to the SQL minimum.
					if(value != null && value.Length > 0)
					{
						entity.WarehouseStockMovementCreatedDate = System.Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String WarehouseStockMovementStatus
			{
				get
				{
					System.Int32? data = entity.WarehouseStockMovementStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored because the column is non-nullable. "3" sets
					// the status to 3, and "3.5" throws FormatException.
					if(value != null && value.Length > 0)
					{
						entity.WarehouseStockMovementStatus = System.Convert.ToInt32(value);
					}
				}
			}
			
			public System.String WarehouseStockMovementType
			{
				get
				{
					System.Int32? data = entity.WarehouseStockMovementType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
					{
						entity.WarehouseStockMovementType = System.Convert.ToInt32(value);
					}
				}
			}
			
			public System.String WarehouseStockMovementUnitQuanity
			{
				get
				{
					// The result is formatted with the current culture, so the decimal separator
					// in this text follows that culture.
					System.Decimal? data = entity.WarehouseStockMovementUnitQuanity;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the quantity to null. Other text is parsed by
					// Convert.ToDecimal using the current culture, so "1,5" and "1.5" can parse
					// differently depending on that culture.
					if(value == null || value.Length == 0)
					{
						entity.WarehouseStockMovementUnitQuanity = null;
					}
					else 
					{
						entity.WarehouseStockMovementUnitQuanity = System.Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String WarehouseStockMovementComment
			{
				get
				{
					System.String data = entity.WarehouseStockMovementComment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Through this view an empty comment is stored as null, so
					// WarehouseStockMovementCommentIsNull then returns true. Longer text is still
					// truncated by the entity setter.
					if(value == null || value.Length == 0)
					{
						entity.WarehouseStockMovementComment = null;
					}
					else 
					{
						entity.WarehouseStockMovementComment = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String WarehouseStockMovementBarcode
			{
				get
				{
					System.String data = entity.WarehouseStockMovementBarcode;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes null here, unlike assigning "" to the entity property
					// directly, which passes the empty string on to SetSystemString.
					if(value == null || value.Length == 0)
					{
						entity.WarehouseStockMovementBarcode = null;
					}
					else 
					{
						entity.WarehouseStockMovementBarcode = System.Convert.ToString(value);
					}
				}
			}
			
			/// <summary>
			/// Entity set by the constructor. Every property of this view forwards to it.
			/// </summary>
			private esWarehouseStockMovement entity;
		}
		#endregion
		
		/// <summary>
		/// Excluded from serialization so the view is not written out with the entity. The str
		/// getter rebuilds it when it is found null.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
