/*
 * Holds one ConsignmentOnDevice row for the EntitySpaces esEntity base, with a typed property per
 * column and a nested esStrings wrapper that shows the same columns as text. The entity's
 * connection name comes from SessionData for a database group, which is 0 at construction and
 * changed by ForceDataBaseGroup; queries built here copy that name. LoadByPrimaryKey runs either a
 * dynamic query or a stored procedure. The dynamic path goes through Load, which adopts the query,
 * attaches the entity's load callback through InitQuery and logs the elapsed time. SetProperty
 * routes loosely typed values either straight to a typed property or, for strings and null,
 * through esStrings for parsing. The setters of the three foreign-key columns drop the matching
 * cached related object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;





namespace BusinessObjects
{
	[Serializable]
	abstract public class esConsignmentOnDevice : esEntity
	{
		#region Variable Declaration

		/// <summary>
		/// Database group used to pick the connection name. It stays 0 until ForceDataBaseGroup
		/// changes it, and LoadByPrimaryKeyDynamic passes it to each query it builds.
		/// </summary>
		internal int forceDatabaseGroup;

		#endregion

		/// <summary>
		/// Cached related rows for the three foreign keys. The IdClient, IdConsignment and IdUser
		/// setters set the matching field to null whenever SetSystemInt64 reports a change, so a
		/// cached object is not kept for a key it was not read for.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		[CLSCompliant(false)]
		protected internal Consignment _UpToConsignmentByIdConsignment;
		[CLSCompliant(false)]
		protected internal User _UpToUserByIdUser;

		#region Dynamic Query Reference

		
		/// <summary>
		/// Query held by the entity. Query creates it lazily, Load replaces it, and later Query
		/// reads return it until it is replaced.
		/// </summary>
		private ConsignmentOnDeviceQuery query;

		#endregion

		#region esConsignmentOnDevice Constructors
		/// <summary>
		/// Runs before any derived constructor body or ForceDataBaseGroup call, so
		/// forceDatabaseGroup is still 0 here. The first connection name is therefore the one for
		/// group 0 with this table name.
		/// </summary>
		public esConsignmentOnDevice()
		{
			((IEntity)this).Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "Constructor");
		}
		#endregion

		#region esLoad DataBase Related
		/// <summary>
		/// Call methods like Def(), Query, Save, Load, Delete, LoadAll, etc. from esConsignmentOnDevice for the needed 
		/// database
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored first because LoadByPrimaryKeyDynamic reads the field later. The
			// connection name is then recomputed at once, so a query created by Query after this
			// call copies the new name. A query that Query had already cached keeps the old name.
			forceDatabaseGroup = (int)databaseGroupEnumVal;
			((IEntity)this).Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentOnDevice", "ForceDataBaseGroup");
		}
		#endregion

		#region esGetColumn
		/// <summary>
		/// Hides esEntity.GetColumn rather than overriding it. Only calls made through this type or
		/// a derived type pass the raw value and the column name through
		/// GlobalMetadata.GetColumnCheck; a call through an esEntity reference reaches the base
		/// method directly.
		/// </summary>
		new public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		#endregion

		#region LoadByPrimaryKey

		public virtual bool LoadByPrimaryKey(long idConsignmentOnDevice)
		{
			// The load path follows the access type set on the entity's own connection. DynamicSQL
			// builds a WHERE query, and every other value runs the stored procedure named by
			// es.spLoadByPrimaryKey. The result is whatever the chosen Load returns.
			if (((IEntity)this).Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentOnDevice);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentOnDevice);
		}

		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idConsignmentOnDevice)
		{
			// Makes the same choice as the other overload, but from the caller's argument. One
			// call can therefore take either path without changing the connection's own setting.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentOnDevice);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentOnDevice);
		}

		private bool LoadByPrimaryKeyDynamic(long idConsignmentOnDevice)
		{
			// A fresh query is built on each call instead of reusing the cached one, so conditions
			// already placed on Query do not narrow this lookup.
			ConsignmentOnDeviceQuery query = new ConsignmentOnDeviceQuery();
			// The group is applied before ReadWriteDb and before the connection name is read. The
			// name copied onto the entity on the next lines is therefore whatever both calls leave
			// on the query.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			((IEntity)this).Connection.Name = query.es2.Connection.Name;
			// Filters on the key alone. Load then makes this query the entity's cached Query, so
			// later reads of Query return this filtered query.
			query.Where(query.IdConsignmentOnDevice == idConsignmentOnDevice);
			bool retVal = Load(query);
			return retVal;
		}

		private bool LoadByPrimaryKeyStoredProcedure(long idConsignmentOnDevice)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter; the id is passed as
			// a long.
			parms.Add("IdConsignmentOnDevice", idConsignmentOnDevice);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region Properties


		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. A key that
		/// is not a string makes the foreach cast throw InvalidCastException, and an unknown name
		/// throws from SetProperty. Either way, the entries applied before the failure stay
		/// applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Names known to the metadata go through the switch, and a known name that no case
			// matches is ignored. In each case, null or a string goes through the esStrings
			// setter, which parses text and maps empty text to null on nullable columns. A value
			// of the column's exact CLR type is assigned directly, and a value of any other type
			// is not assigned and raises no exception.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				switch (name)
				{
					case "IdConsignmentOnDevice":

						// For the key column the string setter ignores null and empty text, so
						// passing null leaves the key unchanged, while "42" is parsed to 42L.
						if (value == null || value.GetType().ToString() == "System.String")
							this.str.IdConsignmentOnDevice = (string)value;
						else
						{
							// The is test needs an exact boxed Int64, so a boxed int 42 skips the
							// assignment.
							if (value is System.Int64)
								this.IdConsignmentOnDevice = (System.Int64)value;

							this.OnPropertyChanged("IdConsignmentOnDevice");
						}
						break;

					case "IdConsignment":

						// Here null or empty text sets IdConsignment to null, which also clears
						// the cached Consignment through the property setter.
						if (value == null || value.GetType().ToString() == "System.String")
							this.str.IdConsignment = (string)value;
						else
						{
							if (value is System.Int64)
								this.IdConsignment = (System.Nullable<System.Int64>)value;

							this.OnPropertyChanged("IdConsignment");
						}
						break;

					case "IdClient":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.IdClient = (string)value;
						else
						{
							if (value is System.Int64)
								this.IdClient = (System.Nullable<System.Int64>)value;

							this.OnPropertyChanged("IdClient");
						}
						break;

					case "IdUser":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.IdUser = (string)value;
						else
						{
							if (value is System.Int64)
								this.IdUser = (System.Nullable<System.Int64>)value;

							this.OnPropertyChanged("IdUser");
						}
						break;

					case "DateCreated":

						// Text is converted with Convert.ToDateTime under the current culture, so
						// the same string can give different dates under different regional
						// settings.
						if (value == null || value.GetType().ToString() == "System.String")
							this.str.DateCreated = (string)value;
						else
						{
							if (value is System.DateTime)
								this.DateCreated = (System.DateTime)value;

							this.OnPropertyChanged("DateCreated");
						}
						break;

					case "Status":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.Status = (string)value;
						else
						{
							// Status accepts only a boxed Int32; a long or a short is not
							// assigned.
							if (value is System.Int32)
								this.Status = (System.Int32)value;

							this.OnPropertyChanged("Status");
						}
						break;

					case "SortIndex":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.SortIndex = (string)value;
						else
						{
							if (value is System.Int32)
								this.SortIndex = (System.Nullable<System.Int32>)value;

							this.OnPropertyChanged("SortIndex");
						}
						break;

					case "AssignedByIdUser":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.AssignedByIdUser = (string)value;
						else
						{
							if (value is System.Int64)
								this.AssignedByIdUser = (System.Nullable<System.Int64>)value;

							this.OnPropertyChanged("AssignedByIdUser");
						}
						break;

					case "FirstSyncTime":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.FirstSyncTime = (string)value;
						else
						{
							if (value is System.DateTime)
								this.FirstSyncTime = (System.Nullable<System.DateTime>)value;

							this.OnPropertyChanged("FirstSyncTime");
						}
						break;

					case "ConsignmentOnDevicePickupReq":

						// Boolean text goes through Convert.ToBoolean, which accepts "True" or
						// "False" in any letter case with surrounding spaces. Text such as "1"
						// throws FormatException.
						if (value == null || value.GetType().ToString() == "System.String")
							this.str.ConsignmentOnDevicePickupReq = (string)value;
						else
						{
							if (value is System.Boolean)
								this.ConsignmentOnDevicePickupReq = (System.Nullable<System.Boolean>)value;

							this.OnPropertyChanged("ConsignmentOnDevicePickupReq");
						}
						break;

					case "DateCreatedIdTimeZone":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.DateCreatedIdTimeZone = (string)value;
						else
						{
							if (value is System.Int64)
								this.DateCreatedIdTimeZone = (System.Nullable<System.Int64>)value;

							this.OnPropertyChanged("DateCreatedIdTimeZone");
						}
						break;

					case "ConsignmentOnDeviceApproxArrivalTime":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.ConsignmentOnDeviceApproxArrivalTime = (string)value;
						else
						{
							if (value is System.DateTime)
								this.ConsignmentOnDeviceApproxArrivalTime = (System.Nullable<System.DateTime>)value;

							this.OnPropertyChanged("ConsignmentOnDeviceApproxArrivalTime");
						}
						break;

					case "ConsignmentOnDeviceApproxDistance":

						// Decimal text is parsed with the current culture's separators, so "1.5"
						// can parse differently or fail where the decimal separator is a comma.
						if (value == null || value.GetType().ToString() == "System.String")
							this.str.ConsignmentOnDeviceApproxDistance = (string)value;
						else
						{
							if (value is System.Decimal)
								this.ConsignmentOnDeviceApproxDistance = (System.Nullable<System.Decimal>)value;

							this.OnPropertyChanged("ConsignmentOnDeviceApproxDistance");
						}
						break;

					case "ConsignmentOnDeviceArrivalMins":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.ConsignmentOnDeviceArrivalMins = (string)value;
						else
						{
							if (value is System.Int32)
								this.ConsignmentOnDeviceArrivalMins = (System.Nullable<System.Int32>)value;

							this.OnPropertyChanged("ConsignmentOnDeviceArrivalMins");
						}
						break;

					case "ConsignmentOnDeviceBaseArrivalMins":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.ConsignmentOnDeviceBaseArrivalMins = (string)value;
						else
						{
							// This column holds a DateTime, so only a boxed DateTime is assigned
							// directly.
							if (value is System.DateTime)
								this.ConsignmentOnDeviceBaseArrivalMins = (System.Nullable<System.DateTime>)value;

							this.OnPropertyChanged("ConsignmentOnDeviceBaseArrivalMins");
						}
						break;

					case "ConsignmentOnDeviceServiceStatus":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.ConsignmentOnDeviceServiceStatus = (string)value;
						else
						{
							if (value is System.Int32)
								this.ConsignmentOnDeviceServiceStatus = (System.Nullable<System.Int32>)value;

							this.OnPropertyChanged("ConsignmentOnDeviceServiceStatus");
						}
						break;

					case "ConsignmentOnDeviceDriverCompleted":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.ConsignmentOnDeviceDriverCompleted = (string)value;
						else
						{
							if (value is System.Boolean)
								this.ConsignmentOnDeviceDriverCompleted = (System.Nullable<System.Boolean>)value;

							this.OnPropertyChanged("ConsignmentOnDeviceDriverCompleted");
						}
						break;

					case "ConsignmentOnDeviceExportCheckRequired":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.ConsignmentOnDeviceExportCheckRequired = (string)value;
						else
						{
							if (value is System.Boolean)
								this.ConsignmentOnDeviceExportCheckRequired = (System.Nullable<System.Boolean>)value;

							this.OnPropertyChanged("ConsignmentOnDeviceExportCheckRequired");
						}
						break;

					case "RunsheetTempComment":

						// Only null or a string is handled for this text column. Any other type is
						// ignored and raises no notification.
						if (value == null || value.GetType().ToString() == "System.String")
							this.str.RunsheetTempComment = (string)value;
						break;

					case "ConsignmentOnDeviceAssignedVia":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.ConsignmentOnDeviceAssignedVia = (string)value;
						else
						{
							if (value is System.Int32)
								this.ConsignmentOnDeviceAssignedVia = (System.Nullable<System.Int32>)value;

							this.OnPropertyChanged("ConsignmentOnDeviceAssignedVia");
						}
						break;

					case "ConsignmentOnDeviceParentPickupIdCon":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.ConsignmentOnDeviceParentPickupIdCon = (string)value;
						else
						{
							if (value is System.Int64)
								this.ConsignmentOnDeviceParentPickupIdCon = (System.Nullable<System.Int64>)value;

							this.OnPropertyChanged("ConsignmentOnDeviceParentPickupIdCon");
						}
						break;

					case "ConsignmentOnDeviceLastActive":

						if (value == null || value.GetType().ToString() == "System.String")
							this.str.ConsignmentOnDeviceLastActive = (string)value;
						else
						{
							if (value is System.Boolean)
								this.ConsignmentOnDeviceLastActive = (System.Nullable<System.Boolean>)value;

							this.OnPropertyChanged("ConsignmentOnDeviceLastActive");
						}
						break;
				}
			}
			else
			{
				// A name missing from the typed metadata may still be a column in the entity's
				// data, and is then set raw with SetColumn. Otherwise an exception naming the
				// property is thrown.
				if (this.ContainsColumn(name))
					base.SetColumn(name, value);
				else
					throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}


		/// <summary>
		/// Maps to ConsignmentOnDevice.IdConsignmentOnDevice
		/// </summary>
		virtual public System.Int64 IdConsignmentOnDevice
		{
			get
			{
				// Non-nullable view of the key. If the stored value is null, .Value throws
				// InvalidOperationException instead of returning 0.
				return base.GetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.IdConsignmentOnDevice).Value;
			}

			set
			{
				// The change notification fires only when SetSystemInt64 returns true.
				if (base.SetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.IdConsignmentOnDevice, value))
					this.OnPropertyChanged("IdConsignmentOnDevice");
			}
		}

		/// <summary>
		/// Maps to ConsignmentOnDevice.IdConsignment
		/// </summary>
		virtual public System.Nullable<System.Int64> IdConsignment
		{
			get
			{
				
				// Returns null when the column holds no value.
				return base.GetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.IdConsignment);
			}

			set
			{
			
					// When the base setter reports a change, the cached Consignment is cleared
					// first. Then the related-object notification fires, followed by the key
					// notification, so bindings on both see the new key.
					if (base.SetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.IdConsignment, value))
					{
						this._UpToConsignmentByIdConsignment = null;

						this.OnPropertyChanged("UpToConsignmentByIdConsignment");
 						this.OnPropertyChanged("IdConsignment");
					}
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.IdClient
		/// </summary>
		virtual public System.Nullable<System.Int64> IdClient
		{
			get
			{
				
				return base.GetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.IdClient);
			}

			set
			{
			
					if (base.SetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.IdClient, value))
					{
						// Same pattern as IdConsignment, applied to the cached Client.
						this._UpToClientByIdClient = null;

						this.OnPropertyChanged("UpToClientByIdClient");
 						this.OnPropertyChanged("IdClient");
					}
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.IdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> IdUser
		{
			get
			{
				
				return base.GetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.IdUser);
			}

			set
			{
			
					if (base.SetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.IdUser, value))
					{
						// Same pattern again, applied to the cached User.
						this._UpToUserByIdUser = null;

						this.OnPropertyChanged("UpToUserByIdUser");
 						this.OnPropertyChanged("IdUser");
					}
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.DateCreated
		/// </summary>
		virtual public System.DateTime DateCreated
		{
			get
			{
				// A value equal to SqlDateTime.MinValue (1753-01-01 00:00:00) is mapped back to
				// DateTime.MinValue, which undoes the setter's floor. A null column makes .Value
				// throw InvalidOperationException.
				System.DateTime retVal = base.GetSystemDateTime(ConsignmentOnDeviceMetadata.ColumnNames.DateCreated).Value;

				if (retVal == SqlDateTime.MinValue.Value)
					retVal = System.DateTime.MinValue;

				return retVal;
			}
			
			set
			{
				// SqlDateTime cannot represent dates before 1753-01-01, so earlier values are
				// raised to that floor. For example, DateTime.MinValue is stored as 1753-01-01 and
				// read back as DateTime.MinValue. A real value of 1753-01-01 00:00 also reads back
				// as DateTime.MinValue.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				
				if (base.SetSystemDateTime(ConsignmentOnDeviceMetadata.ColumnNames.DateCreated, value))
					this.OnPropertyChanged("DateCreated");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.Status
		/// </summary>
		virtual public System.Int32 Status
		{
			get
			{
				// Non-nullable, like the key, so a null Status makes .Value throw.
				return base.GetSystemInt32(ConsignmentOnDeviceMetadata.ColumnNames.Status).Value;
			}

			set
			{
				if (base.SetSystemInt32(ConsignmentOnDeviceMetadata.ColumnNames.Status, value))
					this.OnPropertyChanged("Status");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.SortIndex
		/// </summary>
		virtual public System.Nullable<System.Int32> SortIndex
		{
			get
			{
				
				return base.GetSystemInt32(ConsignmentOnDeviceMetadata.ColumnNames.SortIndex);
			}

			set
			{
				if (base.SetSystemInt32(ConsignmentOnDeviceMetadata.ColumnNames.SortIndex, value))
					this.OnPropertyChanged("SortIndex");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.AssignedByIdUser
		/// </summary>
		virtual public System.Nullable<System.Int64> AssignedByIdUser
		{
			get
			{
				
				return base.GetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.AssignedByIdUser);
			}

			set
			{
				if (base.SetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.AssignedByIdUser, value))
					this.OnPropertyChanged("AssignedByIdUser");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.FirstSyncTime
		/// </summary>
		virtual public System.Nullable<System.DateTime> FirstSyncTime
		{
			get
			{
				System.Nullable<System.DateTime> retVal = base.GetSystemDateTime(ConsignmentOnDeviceMetadata.ColumnNames.FirstSyncTime);

				// Uses the same floor mapping as DateCreated, but a null column stays null.
				if (retVal.HasValue && retVal.Value == SqlDateTime.MinValue.Value)
					retVal = System.DateTime.MinValue;

				return retVal;
			}
			
			set
			{

				// Null skips the floor check and is passed on, which clears the column.
				if (value != null)
				{
					if (value.Value < SqlDateTime.MinValue.Value) 
						value = SqlDateTime.MinValue.Value;
				}
				
				if (base.SetSystemDateTime(ConsignmentOnDeviceMetadata.ColumnNames.FirstSyncTime, value))
					this.OnPropertyChanged("FirstSyncTime");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.ConsignmentOnDevicePickupReq
		/// </summary>
		virtual public System.Nullable<System.Boolean> ConsignmentOnDevicePickupReq
		{
			get
			{
				return base.GetSystemBoolean(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDevicePickupReq);
			}

			set
			{
				if (base.SetSystemBoolean(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDevicePickupReq, value))
					this.OnPropertyChanged("ConsignmentOnDevicePickupReq");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.DateCreatedIdTimeZone
		/// </summary>
		virtual public System.Nullable<System.Int64> DateCreatedIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.DateCreatedIdTimeZone);
			}

			set
			{
				if (base.SetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.DateCreatedIdTimeZone, value))
					this.OnPropertyChanged("DateCreatedIdTimeZone");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.ConsignmentOnDeviceApproxArrivalTime
		/// </summary>
		virtual public System.Nullable<System.DateTime> ConsignmentOnDeviceApproxArrivalTime
		{
			get
			{
				System.Nullable<System.DateTime> retVal = base.GetSystemDateTime(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceApproxArrivalTime);

				// Same floor mapping; 1753-01-01 00:00 is reported as DateTime.MinValue.
				if (retVal.HasValue && retVal.Value == SqlDateTime.MinValue.Value)
					retVal = System.DateTime.MinValue;

				return retVal;
			}
			
			set
			{

				if (value != null)
				{
					if (value.Value < SqlDateTime.MinValue.Value) 
						value = SqlDateTime.MinValue.Value;
				}
				
				if (base.SetSystemDateTime(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceApproxArrivalTime, value))
					this.OnPropertyChanged("ConsignmentOnDeviceApproxArrivalTime");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.ConsignmentOnDeviceApproxDistance
		/// </summary>
		virtual public System.Nullable<System.Decimal> ConsignmentOnDeviceApproxDistance
		{
			get
			{
				return base.GetSystemDecimal(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceApproxDistance);
			}

			set
			{
				if (base.SetSystemDecimal(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceApproxDistance, value))
					this.OnPropertyChanged("ConsignmentOnDeviceApproxDistance");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.ConsignmentOnDeviceArrivalMins
		/// </summary>
		virtual public System.Nullable<System.Int32> ConsignmentOnDeviceArrivalMins
		{
			get
			{
				return base.GetSystemInt32(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceArrivalMins);
			}

			set
			{
				if (base.SetSystemInt32(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceArrivalMins, value))
					this.OnPropertyChanged("ConsignmentOnDeviceArrivalMins");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.ConsignmentOnDeviceBaseArrivalMins
		/// </summary>
		virtual public System.Nullable<System.DateTime> ConsignmentOnDeviceBaseArrivalMins
		{
			get
			{
				System.Nullable<System.DateTime> retVal = base.GetSystemDateTime(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceBaseArrivalMins);

				// Same mapping for this DateTime column.
				if (retVal.HasValue && retVal.Value == SqlDateTime.MinValue.Value)
					retVal = System.DateTime.MinValue;

				return retVal;
			}
			
			set
			{

				// Null clears the column, and earlier dates are raised to the SqlDateTime floor.
				if (value != null)
				{
					if (value.Value < SqlDateTime.MinValue.Value) 
						value = SqlDateTime.MinValue.Value;
				}
				
				if (base.SetSystemDateTime(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceBaseArrivalMins, value))
					this.OnPropertyChanged("ConsignmentOnDeviceBaseArrivalMins");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.ConsignmentOnDeviceServiceStatus
		/// </summary>
		virtual public System.Nullable<System.Int32> ConsignmentOnDeviceServiceStatus
		{
			get
			{
				return base.GetSystemInt32(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceServiceStatus);
			}

			set
			{
				if (base.SetSystemInt32(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceServiceStatus, value))
					this.OnPropertyChanged("ConsignmentOnDeviceServiceStatus");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.ConsignmentOnDeviceDriverCompleted
		/// </summary>
		virtual public System.Nullable<System.Boolean> ConsignmentOnDeviceDriverCompleted
		{
			get
			{
				return base.GetSystemBoolean(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceDriverCompleted);
			}

			set
			{
				if (base.SetSystemBoolean(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceDriverCompleted, value))
					this.OnPropertyChanged("ConsignmentOnDeviceDriverCompleted");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.ConsignmentOnDeviceExportCheckRequired
		/// </summary>
		virtual public System.Nullable<System.Boolean> ConsignmentOnDeviceExportCheckRequired
		{
			get
			{
				return base.GetSystemBoolean(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceExportCheckRequired);
			}

			set
			{
				if (base.SetSystemBoolean(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceExportCheckRequired, value))
					this.OnPropertyChanged("ConsignmentOnDeviceExportCheckRequired");
			}
		}

		/// <summary>
		/// Returns ConsignmentOnDevice.RunsheetTempComment, or the given default value when it is null
		/// </summary>
		virtual public System.String RunsheetTempCommentOrDefaultValue(System.String defaultValue)
		{
			// Checks the raw column instead of RunsheetTempComment, because that getter turns null
			// into an empty string. Stored empty text is returned as empty, not as defaultValue.
			if (base.GetSystemString(ConsignmentOnDeviceMetadata.ColumnNames.RunsheetTempComment) == null)
				return defaultValue;

			return this.RunsheetTempComment;
		}

		/// <summary>
		/// True when ConsignmentOnDevice.RunsheetTempComment is null
		/// </summary>
		virtual public bool RunsheetTempCommentIsNull
		{
			get
			{
				// This is the only way to tell a null comment from an empty one, since the getter
				// below returns string.Empty for both.
				return base.GetSystemString(ConsignmentOnDeviceMetadata.ColumnNames.RunsheetTempComment) == null;
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.RunsheetTempComment
		/// </summary>
		virtual public System.String RunsheetTempComment
		{
			get
			{
				// Null is reported as string.Empty, so this getter never returns null.
				if (base.GetSystemString(ConsignmentOnDeviceMetadata.ColumnNames.RunsheetTempComment) == null)
					return string.Empty;

				return base.GetSystemString(ConsignmentOnDeviceMetadata.ColumnNames.RunsheetTempComment);
			}
			
			set
			{
				// The length limit is read from column metadata on each assignment, and a limit of
				// 0 or less applies no truncation. With a limit of 50, an 80-character value is
				// stored as its first 50 characters and no error is raised. Null passes through
				// untouched.
				esColumnMetadata colmeta = Meta.Columns.FindByPropertyName("RunsheetTempComment");

				if (colmeta != null)
				{
					int maxLength = colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}

				if (base.SetSystemString(ConsignmentOnDeviceMetadata.ColumnNames.RunsheetTempComment, value))
					this.OnPropertyChanged("RunsheetTempComment");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.ConsignmentOnDeviceAssignedVia
		/// </summary>
		virtual public System.Nullable<System.Int32> ConsignmentOnDeviceAssignedVia
		{
			get
			{
				return base.GetSystemInt32(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceAssignedVia);
			}

			set
			{
				if (base.SetSystemInt32(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceAssignedVia, value))
					this.OnPropertyChanged("ConsignmentOnDeviceAssignedVia");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.ConsignmentOnDeviceParentPickupIdCon
		/// </summary>
		virtual public System.Nullable<System.Int64> ConsignmentOnDeviceParentPickupIdCon
		{
			get
			{
				return base.GetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceParentPickupIdCon);
			}

			set
			{
				if (base.SetSystemInt64(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceParentPickupIdCon, value))
					this.OnPropertyChanged("ConsignmentOnDeviceParentPickupIdCon");
			}
		}
		
		/// <summary>
		/// Maps to ConsignmentOnDevice.ConsignmentOnDeviceLastActive
		/// </summary>
		virtual public System.Nullable<System.Boolean> ConsignmentOnDeviceLastActive
		{
			get
			{
				return base.GetSystemBoolean(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceLastActive);
			}

			set
			{
				if (base.SetSystemBoolean(ConsignmentOnDeviceMetadata.ColumnNames.ConsignmentOnDeviceLastActive, value))
					this.OnPropertyChanged("ConsignmentOnDeviceLastActive");
			}
		}

		#endregion
		
		#region String Properties

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and then reused. Because esstrings is NonSerialized, it is
				// null again after deserialization and is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		#endregion

		#region esEntity Members
		
		protected override IMetadata Meta
		{
			// Every metadata lookup in this class reads the object returned here, including
			// FindByPropertyName in SetProperty and GetColumnLength and the length check on
			// RunsheetTempComment.
			get { return ConsignmentOnDeviceMetadata.Meta(); }
		}
		
		#endregion		
		
		
		
		#region esQueryItems

		public ConsignmentOnDeviceQuery Query
		{
			get
			{
				// Built once and cached, copying the entity's connection name as it is at that
				// moment. Later changes to the entity's connection name do not reach a query that
				// is already cached.
				if (this.query == null)
				{
					this.query = new ConsignmentOnDeviceQuery();
					this.query.es2.Connection.Name = ((IEntity)this).Connection.Name;
					// Runs after the name is copied, so the load callback and the connection
					// fallback apply to a query that is already named.
					InitQuery(query);
				}

				return this.query;
			}
		}

		#region Load Method
		
		public bool Load(ConsignmentOnDeviceQuery query)
		{
			// The clock starts before the query is adopted, so the logged span covers setup as
			// well as the database call.
			DateTime startTime = DateTime.UtcNow;
			
			// The passed query replaces any cached one, so Query returns it afterwards. A null
			// argument makes InitQuery throw NullReferenceException.
			this.query = query;

			InitQuery(this.query);

			// Reads through the Query property, which returns the query just stored because the
			// field is no longer null.
			bool retVal = this.Query.Load();
			
			DateTime endTime = DateTime.UtcNow;
			// Logs the start, the end, the load kind, a fixed count of 1 and the query's
			// LastQuery.
			ConsignmentOnDevice.LogDatabasePerformance(startTime, endTime, QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return retVal;
		}
		#endregion

		protected void InitQuery(ConsignmentOnDeviceQuery query)
		{
			// Sets OnQueryLoaded as the query's load callback, replacing any delegate set on the
			// query earlier.
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already has a connection keeps it. Only a query without one is given
			// the entity's own connection object.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
	
		#region GetColumnCharacterLength
		/// <summary>
		/// Returns the Column's maximum allowed character length
		/// </summary>
		/// <param name="columnName">Valid column name from generated object.</param>
		/// <returns>Returns the column&#39;s maximum allowed character length.</returns>		
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name; an unknown name returns 0.
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			return (colmeta != null) ? colmeta.CharacterMaxLength : 0;
		}
		#endregion		

		#region esStrings
		/// <summary>
		/// Text view of the entity's columns. Each getter formats the typed value with
		/// Convert.ToString and returns string.Empty for null. Each setter parses text back, and
		/// null or empty text sets nullable columns to null. Conversion failures reach the caller
		/// as FormatException or OverflowException.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			#region esStrings
			
			/// <summary>
			/// Keeps a reference to the owning entity, so every read and write goes straight to its
			/// columns.
			/// </summary>
			public esStrings(esConsignmentOnDevice entity)
			{
				this.entity = entity;
			}
	
			public System.String IdConsignmentOnDevice
			{
					get
					{
						// The long is lifted to long?, so data is never null here. A null column
						// throws in the entity getter before this point.
						System.Int64? data = entity.IdConsignmentOnDevice;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
						// Null or empty text is ignored rather than clearing the key. "123" sets
						// 123L, while "12x" throws FormatException.
						if(!String.IsNullOrEmpty(value)) entity.IdConsignmentOnDevice = Convert.ToInt64(value);
					}
			}

			public System.String IdConsignment
			{
					get
					{
						System.Int64? data = entity.IdConsignment;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				// Empty text sets the foreign key to null, which through the entity setter
		 				// also clears the cached Consignment.
		 				if (string.IsNullOrEmpty(value))
						 	entity.IdConsignment = null;
		 				else
						 	entity.IdConsignment = Convert.ToInt64(value);
					}
			}

			public System.String IdClient
			{
					get
					{
						System.Int64? data = entity.IdClient;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.IdClient = null;
		 				else
						 	entity.IdClient = Convert.ToInt64(value);
					}
			}

			public System.String IdUser
			{
					get
					{
						System.Int64? data = entity.IdUser;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.IdUser = null;
		 				else
						 	entity.IdUser = Convert.ToInt64(value);
					}
			}

			public System.String DateCreated
			{
					get
					{
						System.DateTime? data = entity.DateCreated;
						// Formatted with the current culture, so the text depends on regional
						// settings. A column holding the 1753-01-01 floor comes back as the text
						// of DateTime.MinValue.
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
						if(!String.IsNullOrEmpty(value)) entity.DateCreated = Convert.ToDateTime(value);
					}
			}

			public System.String Status
			{
					get
					{
						System.Int32? data = entity.Status;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
						// Empty text leaves Status unchanged because this column is not nullable
						// here. "3000000000" exceeds Int32 and throws OverflowException.
						if(!String.IsNullOrEmpty(value)) entity.Status = Convert.ToInt32(value);
					}
			}

			public System.String SortIndex
			{
					get
					{
						System.Int32? data = entity.SortIndex;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.SortIndex = null;
		 				else
						 	entity.SortIndex = Convert.ToInt32(value);
					}
			}

			public System.String AssignedByIdUser
			{
					get
					{
						System.Int64? data = entity.AssignedByIdUser;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.AssignedByIdUser = null;
		 				else
						 	entity.AssignedByIdUser = Convert.ToInt64(value);
					}
			}

			public System.String FirstSyncTime
			{
					get
					{
						System.DateTime? data = entity.FirstSyncTime;
						// A null time gives string.Empty, which the setter below turns back into
						// null, so the round trip keeps null.
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.FirstSyncTime = null;
		 				else
						 	entity.FirstSyncTime = Convert.ToDateTime(value);
					}
			}

			public System.String ConsignmentOnDevicePickupReq
			{
					get
					{
						System.Boolean? data = entity.ConsignmentOnDevicePickupReq;
						// Booleans format as "True" or "False", which Convert.ToBoolean accepts
						// when the text is written back.
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.ConsignmentOnDevicePickupReq = null;
		 				else
						 	entity.ConsignmentOnDevicePickupReq = Convert.ToBoolean(value);
					}
			}

			public System.String DateCreatedIdTimeZone
			{
					get
					{
						System.Int64? data = entity.DateCreatedIdTimeZone;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.DateCreatedIdTimeZone = null;
		 				else
						 	entity.DateCreatedIdTimeZone = Convert.ToInt64(value);
					}
			}

			public System.String ConsignmentOnDeviceApproxArrivalTime
			{
					get
					{
						System.DateTime? data = entity.ConsignmentOnDeviceApproxArrivalTime;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.ConsignmentOnDeviceApproxArrivalTime = null;
		 				else
						 	entity.ConsignmentOnDeviceApproxArrivalTime = Convert.ToDateTime(value);
					}
			}

			public System.String ConsignmentOnDeviceApproxDistance
			{
					get
					{
						System.Decimal? data = entity.ConsignmentOnDeviceApproxDistance;
						// Written back with the same culture it was formatted in, so a value read
						// and then reassigned on one machine keeps its number.
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.ConsignmentOnDeviceApproxDistance = null;
		 				else
						 	entity.ConsignmentOnDeviceApproxDistance = Convert.ToDecimal(value);
					}
			}

			public System.String ConsignmentOnDeviceArrivalMins
			{
					get
					{
						System.Int32? data = entity.ConsignmentOnDeviceArrivalMins;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				// Empty text sets the column to null; text outside the Int32 range throws
		 				// OverflowException.
		 				if (string.IsNullOrEmpty(value))
						 	entity.ConsignmentOnDeviceArrivalMins = null;
		 				else
						 	entity.ConsignmentOnDeviceArrivalMins = Convert.ToInt32(value);
					}
			}

			public System.String ConsignmentOnDeviceBaseArrivalMins
			{
					get
					{
						System.DateTime? data = entity.ConsignmentOnDeviceBaseArrivalMins;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.ConsignmentOnDeviceBaseArrivalMins = null;
		 				else
						 	entity.ConsignmentOnDeviceBaseArrivalMins = Convert.ToDateTime(value);
					}
			}

			public System.String ConsignmentOnDeviceServiceStatus
			{
					get
					{
						System.Int32? data = entity.ConsignmentOnDeviceServiceStatus;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.ConsignmentOnDeviceServiceStatus = null;
		 				else
						 	entity.ConsignmentOnDeviceServiceStatus = Convert.ToInt32(value);
					}
			}

			public System.String ConsignmentOnDeviceDriverCompleted
			{
					get
					{
						System.Boolean? data = entity.ConsignmentOnDeviceDriverCompleted;
						// Null gives string.Empty, which the setter maps back to null rather than
						// to false.
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.ConsignmentOnDeviceDriverCompleted = null;
		 				else
						 	entity.ConsignmentOnDeviceDriverCompleted = Convert.ToBoolean(value);
					}
			}

			public System.String ConsignmentOnDeviceExportCheckRequired
			{
					get
					{
						System.Boolean? data = entity.ConsignmentOnDeviceExportCheckRequired;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.ConsignmentOnDeviceExportCheckRequired = null;
		 				else
						 	entity.ConsignmentOnDeviceExportCheckRequired = Convert.ToBoolean(value);
					}
			}

			public System.String RunsheetTempComment
			{
					get
					{
						// The entity getter already maps null to empty, so this returns either the
						// stored text or string.Empty.
						System.String data = entity.RunsheetTempComment;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				// Empty text is stored as null, so writing "" here makes
		 				// RunsheetTempCommentIsNull true. Non-empty text is truncated by the
		 				// entity setter to the column's length limit.
		 				if (string.IsNullOrEmpty(value))
						 	entity.RunsheetTempComment = null;
		 				else
						 	entity.RunsheetTempComment = Convert.ToString(value);
					}
			}

			public System.String ConsignmentOnDeviceAssignedVia
			{
					get
					{
						System.Int32? data = entity.ConsignmentOnDeviceAssignedVia;
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.ConsignmentOnDeviceAssignedVia = null;
		 				else
						 	entity.ConsignmentOnDeviceAssignedVia = Convert.ToInt32(value);
					}
			}

			public System.String ConsignmentOnDeviceParentPickupIdCon
			{
					get
					{
						System.Int64? data = entity.ConsignmentOnDeviceParentPickupIdCon;
						// Same Int64 conversion as the other foreign-key style columns; the entity
						// setter here clears no cached object.
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.ConsignmentOnDeviceParentPickupIdCon = null;
		 				else
						 	entity.ConsignmentOnDeviceParentPickupIdCon = Convert.ToInt64(value);
					}
			}

			public System.String ConsignmentOnDeviceLastActive
			{
					get
					{
						System.Boolean? data = entity.ConsignmentOnDeviceLastActive;
						// Formats as "True", "False" or string.Empty for null.
						return data == null ? string.Empty : Convert.ToString(data);
					}

					set
					{
		 				if (string.IsNullOrEmpty(value))
						 	entity.ConsignmentOnDeviceLastActive = null;
		 				else
						 	entity.ConsignmentOnDeviceLastActive = Convert.ToBoolean(value);
					}
			}

			/// <summary>
			/// Back-reference to the owning entity, fixed at construction.
			/// </summary>
			private esConsignmentOnDevice entity;
			#endregion
		}
		#endregion
		
		/// <summary>
		/// Kept out of serialized state; the str property rebuilds it when it is next read.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
	}
}
