/*
 * Holds one row of the PositionLatLong table as an EntitySpaces entity: location strings, a
 * timestamp, accuracy, altitude, bearing and speed figures with their flags, and several id
 * columns. On construction it resolves a connection name through SessionData for database group 0.
 * ForceDataBaseGroup can switch the group, and that choice is carried into primary-key loads. A
 * load runs either a dynamic query or a stored procedure. Typed properties read and write column
 * values through the base class and raise a change notice only when the base setter returns true.
 * The nested esStrings exposes every column as text, and SetProperty sends string or null input
 * through it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Being abstract, this class is only instantiated through a derived class. It carries the
	/// column values, the cached query and the string view for one row.
	/// </summary>
	[Serializable]
	abstract public class esPositionLatLong : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName. It stays 0 until ForceDataBaseGroup is called.
		/// LoadByPrimaryKeyDynamic also hands it to the query it builds, so the query resolves the
		/// same group as the entity.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Field initializers run before this body, so the name is resolved for group 0. The table
		/// name and "Constructor" are passed as labels alongside SQL2.
		/// </summary>
		public esPositionLatLong()
		{

			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2, this.forceDatabaseGroup, "PositionLatLong",
				"Constructor");
		}

		/// <summary>
		/// Stores the group and re-resolves the entity's connection name at once. Call it before
		/// Query is first read: Query copies the connection name only when it creates its query, so
		/// a query that already exists keeps the old name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL2,
				this.forceDatabaseGroup, "PositionLatLong", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			// The base column value and its name both go through GlobalMetadata.GetColumnCheck,
			// and its result is returned unchanged.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads an entity from the database based on its primary key.
		/// If the primary key is not found in the database the entity object
		/// will contain no data.
		/// </summary>
		/// <param name="idPositionLatLong"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(Int64 idPositionLatLong)
		{
			// Only DynamicSQL takes the query path. Any other access type on the connection falls
			// through to the stored procedure.
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idPositionLatLong);
			else
				return LoadByPrimaryKeyStoredProcedure(idPositionLatLong);
		}

		/// <summary>
		/// Loads an entity from the database based on its primary key.
		/// If the primary key is not found in the database the entity object
		/// will contain no data.
		/// </summary>
		/// <param name="sqlAccessType">An enum that specifies how to access the data, either Stored Procedures or Direct SQL.</param>
		/// <param name="idPositionLatLong"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idPositionLatLong)
		{
			// Same dispatch as the other overload, but the caller's access type decides instead of
			// the connection's setting.
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idPositionLatLong);
			else 
				return LoadByPrimaryKeyStoredProcedure(idPositionLatLong);
		}

		/// <summary>
		/// Builds a fresh query for this key rather than reusing the cached one. Because it goes
		/// through Load, that query replaces the entity's cached query and the load is timed and
		/// logged.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(Int64 idPositionLatLong)
		{
			PositionLatLongQuery query = new PositionLatLongQuery();
			// Passing the entity's group keeps the query on the same database group the entity was
			// forced to.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// Called before the copy on the next line, so the entity takes the connection name as
			// the query holds it after this call. From here on the entity's own name may differ
			// from the one set in the constructor.
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdPositionLatLong == idPositionLatLong);
			return this.Load(query);
		}

		/// <summary>
		/// This path does not go through Load(query). It neither replaces the cached query nor logs
		/// performance.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idPositionLatLong)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter for
			// spLoadByPrimaryKey to bind the key.
			parms.Add("IdPositionLatLong",idPositionLatLong);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties

		/// <summary>
		/// Each key is cast to string by the foreach, so a non-string key throws
		/// InvalidCastException. Names are applied in key order. An unknown name throws partway
		/// through, and values already set stay set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
				this.SetProperty(propertyName, values[propertyName]);
		}

		public override void SetProperty(string name, object value)
		{
			// Routing has three steps. A property name known to the metadata goes to the typed
			// switches. A name the entity holds only as a raw column goes to SetColumn. Anything
			// else throws.
			if(Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string input always takes this branch and is converted by esStrings.
				// For example, "42" for IdUser becomes 42 through Convert.ToInt64, and "" sets
				// IdUser to null. For IdPositionLatLong and PositionDateTime, null or "" leaves
				// the value untouched.
				if(value == null || value is System.String)
				{
					switch (name)
					{
					case "IdPositionLatLong":
							this.str.IdPositionLatLong = (string)value;
							break;
					case "IdUser":
							this.str.IdUser = (string)value;
							break;
					case "PositionLat":
							this.str.PositionLat = (string)value;
							break;
					case "PositionLong":
							this.str.PositionLong = (string)value;
							break;
					case "PositionDateTime":
							this.str.PositionDateTime = (string)value;
							break;
					case "IdDevice":
							this.str.IdDevice = (string)value;
							break;
					case "PositionAccuracy":
							this.str.PositionAccuracy = (string)value;
							break;
					case "PositionAltitude":
							this.str.PositionAltitude = (string)value;
							break;
					case "PositionBearing":
							this.str.PositionBearing = (string)value;
							break;
					case "PositionSpeed":
							this.str.PositionSpeed = (string)value;
							break;
					case "PositionProvider":
							this.str.PositionProvider = (string)value;
							break;
					case "PositionHasSpeed":
							this.str.PositionHasSpeed = (string)value;
							break;
					case "PositionHasBearing":
							this.str.PositionHasBearing = (string)value;
							break;
					case "PositionHasAltitude":
							this.str.PositionHasAltitude = (string)value;
							break;
					case "PositionHasAccuracy":
							this.str.PositionHasAccuracy = (string)value;
							break;
					case "IdVehicle":
							this.str.IdVehicle = (string)value;
							break;
					case "IdGpsDevice":
							this.str.IdGpsDevice = (string)value;
							break;
						// A name found in the metadata but not listed here is ignored without
						// error.
						default:
							break;
					}
				}
				else
				{
					// A value is assigned only when its runtime type matches exactly. An Int32 5
					// for IdUser is not Int64, so nothing is assigned, yet the change notice below
					// is still raised. PositionLat, PositionLong and PositionProvider have no case
					// here, so non-string values for them are dropped.
					switch (name)
					{
					case "IdPositionLatLong":

							// The target is a non-nullable Int64, so only a boxed Int64 is
							// accepted; null never reaches here.
							if(value == null || value is System.Int64)
								this.IdPositionLatLong = (System.Int64)value;
							OnPropertyChanged("IdPositionLatLong");
							break;
					case "IdUser":

							if(value == null || value is System.Int64)
								this.IdUser = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdUser");
							break;
					case "PositionDateTime":

							// The typed setter clamps dates earlier than SqlDateTime.MinValue
							// before storing them.
							if(value == null || value is System.DateTime)
								this.PositionDateTime = (System.DateTime)value;
							OnPropertyChanged("PositionDateTime");
							break;
					case "IdDevice":

							if(value == null || value is System.Int64)
								this.IdDevice = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdDevice");
							break;
					case "PositionAccuracy":

							// Decimal columns accept only a boxed Decimal. A double such as 1.5
							// fails the type test and is not stored.
							if(value == null || value is System.Decimal)
								this.PositionAccuracy = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("PositionAccuracy");
							break;
					case "PositionAltitude":

							if(value == null || value is System.Decimal)
								this.PositionAltitude = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("PositionAltitude");
							break;
					case "PositionBearing":

							if(value == null || value is System.Decimal)
								this.PositionBearing = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("PositionBearing");
							break;
					case "PositionSpeed":

							if(value == null || value is System.Decimal)
								this.PositionSpeed = (System.Nullable<System.Decimal>)value;
							OnPropertyChanged("PositionSpeed");
							break;
					case "PositionHasSpeed":

							// Flag columns accept only a boxed Boolean here. Text such as "true"
							// arrives through the string branch instead.
							if(value == null || value is System.Boolean)
								this.PositionHasSpeed = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("PositionHasSpeed");
							break;
					case "PositionHasBearing":

							if(value == null || value is System.Boolean)
								this.PositionHasBearing = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("PositionHasBearing");
							break;
					case "PositionHasAltitude":

							if(value == null || value is System.Boolean)
								this.PositionHasAltitude = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("PositionHasAltitude");
							break;
					case "PositionHasAccuracy":

							if(value == null || value is System.Boolean)
								this.PositionHasAccuracy = (System.Nullable<System.Boolean>)value;
							OnPropertyChanged("PositionHasAccuracy");
							break;
					case "IdVehicle":

							if(value == null || value is System.Int64)
								this.IdVehicle = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdVehicle");
							break;
					case "IdGpsDevice":

							if(value == null || value is System.Int64)
								this.IdGpsDevice = (System.Nullable<System.Int64>)value;
							OnPropertyChanged("IdGpsDevice");
							break;
						default:
							break;
					}
				}
			}
			else if(this.ContainsColumn(name))
			{
				// Used for columns that exist in the entity's data but have no property in the
				// metadata. The value is stored as given, with no type check or notice.
				this.SetColumn(name, value);
			}
			else
			{
				// A plain Exception carrying the unknown name in its message.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.IdPositionLatLong
		/// </summary>
		virtual public Int64 IdPositionLatLong
		{
			get
			{
				// The primary key is read through Nullable.Value, so reading it while the column
				// is null throws InvalidOperationException.
				return base.GetSystemInt64(PositionLatLongMetadata.ColumnNames.IdPositionLatLong).Value;
			}
			
			set
			{
				// The notice is raised only when SetSystemInt64 returns true. The other typed
				// setters follow the same pattern.
				if(base.SetSystemInt64(PositionLatLongMetadata.ColumnNames.IdPositionLatLong, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.IdPositionLatLong);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.IdUser
		/// </summary>
		virtual public Int64? IdUser
		{
			get
			{
				// Null columns come back as a null Int64?, unlike the key getter, which throws.
				return base.GetSystemInt64(PositionLatLongMetadata.ColumnNames.IdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(PositionLatLongMetadata.ColumnNames.IdUser, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.IdUser);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionLat
		/// </summary>
		virtual public System.String PositionLat
		{
			get
			{
				// Null is mapped to String.Empty, so this getter never returns null and cannot
				// tell a null column from an empty one.
				if (base.GetSystemString(PositionLatLongMetadata.ColumnNames.PositionLat) == null)
					return System.String.Empty;
				return base.GetSystemString(PositionLatLongMetadata.ColumnNames.PositionLat);
			}
			
			set
			{
				// Truncation uses the metadata's CharacterMaxLength. A length of 0 or less means
				// no cut. With a maximum of 20, a 25-character value keeps its first 20
				// characters. If the column is not in the metadata, no truncation happens.
				esColumnMetadata col = Meta.Columns.FindByPropertyName(PositionLatLongMetadata.PropertyNames.PositionLat);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				// The possibly truncated value is what gets stored and compared by
				// SetSystemString.
				if(base.SetSystemString(PositionLatLongMetadata.ColumnNames.PositionLat, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.PositionLat);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionLong
		/// </summary>
		virtual public System.String PositionLong
		{
			get
			{
				// Same null-to-empty mapping as PositionLat.
				if (base.GetSystemString(PositionLatLongMetadata.ColumnNames.PositionLong) == null)
					return System.String.Empty;
				return base.GetSystemString(PositionLatLongMetadata.ColumnNames.PositionLong);
			}
			
			set
			{
				// Same truncation rule as PositionLat, using this column's own maximum length.
				esColumnMetadata col = Meta.Columns.FindByPropertyName(PositionLatLongMetadata.PropertyNames.PositionLong);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(PositionLatLongMetadata.ColumnNames.PositionLong, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.PositionLong);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionDateTime
		/// </summary>
		virtual public System.DateTime PositionDateTime
		{
			get
			{
				// A null column makes Nullable.Value throw InvalidOperationException.
				System.DateTime data = base.GetSystemDateTime(PositionLatLongMetadata.ColumnNames.PositionDateTime).Value;
				// Pairs with the setter's clamp. SqlDateTime.MinValue is read back as
				// DateTime.MinValue, so DateTime.MinValue round-trips, but any stored date before
				// SqlDateTime.MinValue also reads back as DateTime.MinValue.
				return (data == SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data;
			}
			
			set
			{
				// Values below the SQL datetime range are raised to SqlDateTime.MinValue before
				// storing, so the column never receives a date it cannot hold.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				} 
				if(base.SetSystemDateTime(PositionLatLongMetadata.ColumnNames.PositionDateTime, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.PositionDateTime);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.IdDevice
		/// </summary>
		virtual public Int64? IdDevice
		{
			get
			{
				return base.GetSystemInt64(PositionLatLongMetadata.ColumnNames.IdDevice);
			}
			
			set
			{
				if(base.SetSystemInt64(PositionLatLongMetadata.ColumnNames.IdDevice, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.IdDevice);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionAccuracy
		/// </summary>
		virtual public Decimal? PositionAccuracy
		{
			get
			{
				// Null stays null. No rounding or range check is done here.
				return base.GetSystemDecimal(PositionLatLongMetadata.ColumnNames.PositionAccuracy);
			}
			
			set
			{
				if(base.SetSystemDecimal(PositionLatLongMetadata.ColumnNames.PositionAccuracy, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.PositionAccuracy);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionAltitude
		/// </summary>
		virtual public Decimal? PositionAltitude
		{
			get
			{
				return base.GetSystemDecimal(PositionLatLongMetadata.ColumnNames.PositionAltitude);
			}
			
			set
			{
				if(base.SetSystemDecimal(PositionLatLongMetadata.ColumnNames.PositionAltitude, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.PositionAltitude);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionBearing
		/// </summary>
		virtual public Decimal? PositionBearing
		{
			get
			{
				return base.GetSystemDecimal(PositionLatLongMetadata.ColumnNames.PositionBearing);
			}
			
			set
			{
				if(base.SetSystemDecimal(PositionLatLongMetadata.ColumnNames.PositionBearing, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.PositionBearing);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionSpeed
		/// </summary>
		virtual public Decimal? PositionSpeed
		{
			get
			{
				return base.GetSystemDecimal(PositionLatLongMetadata.ColumnNames.PositionSpeed);
			}
			
			set
			{
				if(base.SetSystemDecimal(PositionLatLongMetadata.ColumnNames.PositionSpeed, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.PositionSpeed);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionProvider
		/// </summary>
		virtual public System.String PositionProvider
		{
			get
			{
				// Null is mapped to String.Empty; use PositionProviderIsNull to tell the two
				// apart.
				if (base.GetSystemString(PositionLatLongMetadata.ColumnNames.PositionProvider) == null)
					return System.String.Empty;
				return base.GetSystemString(PositionLatLongMetadata.ColumnNames.PositionProvider);
			}
			
			set
			{
				// Same truncation rule as PositionLat.
				esColumnMetadata col = Meta.Columns.FindByPropertyName(PositionLatLongMetadata.PropertyNames.PositionProvider);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(PositionLatLongMetadata.ColumnNames.PositionProvider, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.PositionProvider);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionProvider. If the value in the database is null, 
		/// the property will return the value specified.
		/// </summary>
		/// <param name="defaultValue">The value to return if the column in the database contains null.</param> 
		/// <returns>The value of dbo.PositionLatLong.PositionProvider or the specified value if the column is null.</returns> 
		virtual public System.String PositionProviderOrDefaultValue(string defaultValue) 
		{ 
			// Only a null column yields defaultValue. A stored empty string is returned as empty,
			// not replaced.
			if (base.GetSystemString(PositionLatLongMetadata.ColumnNames.PositionProvider) == null)
				return defaultValue; 
			else
				return this.PositionProvider; 
		}

		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionProvider. If the value in the database is null, 
		/// the property will return true.
		/// If you subsequently assign a value to this property, we automatically change
		/// PositionProviderIsNull to return false.
		/// </summary>
		virtual public System.Boolean PositionProviderIsNull 
		{ 
			get
			{
				// Checks the raw column value, so an empty string gives false.
				return base.GetSystemString(PositionLatLongMetadata.ColumnNames.PositionProvider) == null;
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionHasSpeed
		/// </summary>
		virtual public System.Boolean? PositionHasSpeed
		{
			get
			{
				// Returns null when the flag column is null, so callers see three states.
				return base.GetSystemBoolean(PositionLatLongMetadata.ColumnNames.PositionHasSpeed);
			}
			
			set
			{
				if(base.SetSystemBoolean(PositionLatLongMetadata.ColumnNames.PositionHasSpeed, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.PositionHasSpeed);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionHasBearing
		/// </summary>
		virtual public System.Boolean? PositionHasBearing
		{
			get
			{
				return base.GetSystemBoolean(PositionLatLongMetadata.ColumnNames.PositionHasBearing);
			}
			
			set
			{
				if(base.SetSystemBoolean(PositionLatLongMetadata.ColumnNames.PositionHasBearing, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.PositionHasBearing);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionHasAltitude
		/// </summary>
		virtual public System.Boolean? PositionHasAltitude
		{
			get
			{
				return base.GetSystemBoolean(PositionLatLongMetadata.ColumnNames.PositionHasAltitude);
			}
			
			set
			{
				if(base.SetSystemBoolean(PositionLatLongMetadata.ColumnNames.PositionHasAltitude, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.PositionHasAltitude);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.PositionHasAccuracy
		/// </summary>
		virtual public System.Boolean? PositionHasAccuracy
		{
			get
			{
				return base.GetSystemBoolean(PositionLatLongMetadata.ColumnNames.PositionHasAccuracy);
			}
			
			set
			{
				if(base.SetSystemBoolean(PositionLatLongMetadata.ColumnNames.PositionHasAccuracy, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.PositionHasAccuracy);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.IdVehicle
		/// </summary>
		virtual public Int64? IdVehicle
		{
			get
			{
				return base.GetSystemInt64(PositionLatLongMetadata.ColumnNames.IdVehicle);
			}
			
			set
			{
				if(base.SetSystemInt64(PositionLatLongMetadata.ColumnNames.IdVehicle, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.IdVehicle);
			}
		}
		
		/// <summary>
		/// Maps to dbo.PositionLatLong.IdGpsDevice
		/// </summary>
		virtual public Int64? IdGpsDevice
		{
			get
			{
				return base.GetSystemInt64(PositionLatLongMetadata.ColumnNames.IdGpsDevice);
			}
			
			set
			{
				if(base.SetSystemInt64(PositionLatLongMetadata.ColumnNames.IdGpsDevice, value))
					this.OnPropertyChanged(PositionLatLongMetadata.PropertyNames.IdGpsDevice);
			}
		}
		#endregion
		
		#region String Properties

		/// <summary>
		/// Converts all of the SQL datatypes into the string Primitives, this is generally helpful for serialization purposes.
		/// </summary>
		/// <value>You can use it in a property grid to display all properties of type string.</value>
		[BrowsableAttribute(false)]
		public esStrings str
		{
			get
			{
				// Created on first access and then reused. The backing field is NonSerialized, so
				// after deserialization it is null and gets rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Every property reads and writes through the entity's typed properties, so truncation,
		/// date clamping and change notices all still apply.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{		
			public esStrings(esPositionLatLong entity)
			{ 
				// Keeps a back-reference to the owning entity; the wrapper holds no values of its
				// own.
				this.entity = entity;
			}
			public System.String IdPositionLatLong
			{
				get
				{
					System.Int64? data = entity.IdPositionLatLong;
					// Convert.ToString(object) formats with the current culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or "" is ignored, so the key cannot be cleared through text.
					// Non-numeric input such as "abc" throws FormatException, and out-of-range
					// input throws OverflowException.
					if(value != null && value.Length > 0)
						entity.IdPositionLatLong = System.Convert.ToInt64(value);
				}
			}
	
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or "" clears the column to null. Any other text is parsed, so bad text
					// throws instead of clearing.
					if(value == null || value.Length == 0)
						entity.IdUser = null;
					else
						entity.IdUser = System.Convert.ToInt64(value);
				}
			}
	
			public System.String PositionLat
			{
				get
				{
					// The entity getter already maps null to String.Empty, so this returns "" for
					// a null column.
					System.String data = entity.PositionLat;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// "" is stored as null, so clearing through text yields a null column rather
					// than an empty one.
					if(value == null || value.Length == 0)
						entity.PositionLat = null;
					else
						entity.PositionLat = System.Convert.ToString(value);
				}
			}
	
			public System.String PositionLong
			{
				get
				{
					System.String data = entity.PositionLong;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PositionLong = null;
					else
						entity.PositionLong = System.Convert.ToString(value);
				}
			}
	
			public System.String PositionDateTime
			{
				get
				{
					System.DateTime? data = entity.PositionDateTime;
					// Formats with the current culture, and the setter parses with it too. A text
					// round-trip holds only when both run under the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or "" leaves the date unchanged. Unparseable text throws
					// FormatException.
					if(value != null && value.Length > 0)
						entity.PositionDateTime = System.Convert.ToDateTime(value);
				}
			}
	
			public System.String IdDevice
			{
				get
				{
					System.Int64? data = entity.IdDevice;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdDevice = null;
					else
						entity.IdDevice = System.Convert.ToInt64(value);
				}
			}
	
			public System.String PositionAccuracy
			{
				get
				{
					System.Decimal? data = entity.PositionAccuracy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsing follows the current culture, so "1.5" and "1,5" may read differently
					// or throw, depending on it.
					if(value == null || value.Length == 0)
						entity.PositionAccuracy = null;
					else
						entity.PositionAccuracy = System.Convert.ToDecimal(value);
				}
			}
	
			public System.String PositionAltitude
			{
				get
				{
					System.Decimal? data = entity.PositionAltitude;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PositionAltitude = null;
					else
						entity.PositionAltitude = System.Convert.ToDecimal(value);
				}
			}
	
			public System.String PositionBearing
			{
				get
				{
					System.Decimal? data = entity.PositionBearing;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PositionBearing = null;
					else
						entity.PositionBearing = System.Convert.ToDecimal(value);
				}
			}
	
			public System.String PositionSpeed
			{
				get
				{
					System.Decimal? data = entity.PositionSpeed;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PositionSpeed = null;
					else
						entity.PositionSpeed = System.Convert.ToDecimal(value);
				}
			}
	
			public System.String PositionProvider
			{
				get
				{
					System.String data = entity.PositionProvider;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PositionProvider = null;
					else
						entity.PositionProvider = System.Convert.ToString(value);
				}
			}
	
			public System.String PositionHasSpeed
			{
				get
				{
					System.Boolean? data = entity.PositionHasSpeed;
					// Produces "True" or "False", which the setter accepts back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean(string) accepts "true" or "false" in any case. Text such
					// as "1" or "yes" throws FormatException.
					if(value == null || value.Length == 0)
						entity.PositionHasSpeed = null;
					else
						entity.PositionHasSpeed = System.Convert.ToBoolean(value);
				}
			}
	
			public System.String PositionHasBearing
			{
				get
				{
					System.Boolean? data = entity.PositionHasBearing;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PositionHasBearing = null;
					else
						entity.PositionHasBearing = System.Convert.ToBoolean(value);
				}
			}
	
			public System.String PositionHasAltitude
			{
				get
				{
					System.Boolean? data = entity.PositionHasAltitude;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PositionHasAltitude = null;
					else
						entity.PositionHasAltitude = System.Convert.ToBoolean(value);
				}
			}
	
			public System.String PositionHasAccuracy
			{
				get
				{
					System.Boolean? data = entity.PositionHasAccuracy;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.PositionHasAccuracy = null;
					else
						entity.PositionHasAccuracy = System.Convert.ToBoolean(value);
				}
			}
	
			public System.String IdVehicle
			{
				get
				{
					System.Int64? data = entity.IdVehicle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same rules as IdUser: "" clears the column, other text must parse as Int64.
					if(value == null || value.Length == 0)
						entity.IdVehicle = null;
					else
						entity.IdVehicle = System.Convert.ToInt64(value);
				}
			}
	
			public System.String IdGpsDevice
			{
				get
				{
					System.Int64? data = entity.IdGpsDevice;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdGpsDevice = null;
					else
						entity.IdGpsDevice = System.Convert.ToInt64(value);
				}
			}
			
			/// <summary>
			/// Serialized along with the wrapper, since esStrings is marked Serializable.
			/// </summary>
			private esPositionLatLong entity;
		}
		#endregion
	
		#region Query Logic
		protected override IMetadata Meta
		{
			// A metadata instance is fetched on every access. It drives name lookup in
			// SetProperty, string truncation and GetColumnLength.
			get { return PositionLatLongMetadata.Meta(); }
		}

		public PositionLatLongQuery Query
		{
			get
			{
				// The query is built once, and the entity's connection name is copied only at
				// creation. A later ForceDataBaseGroup does not reach an already-built query.
				if (this.query == null)
				{
					query = new PositionLatLongQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					// Hooks the load callback and fills in a connection only if the query lacks
					// one.
					InitQuery(query);
				}
				
				return query;
			}
		}

		/// <summary>
		/// Replaces the cached query with the given one, so later Query reads return it. The load
		/// is timed in UTC and logged with a count of 1 and the query's LastQuery.
		/// </summary>
		public bool Load(PositionLatLongQuery query)
		{
			DateTime timeStart = DateTime.UtcNow;
			this.query = query;
			InitQuery(this.query);
			// Query is read after the field was set, so this loads the query that was just passed
			// in.
			bool success = Query.Load();
			DateTime timeEnd = DateTime.UtcNow;
			PositionLatLong.LogDatabasePerformance(timeStart, timeEnd, QueryTypes.Load, 1, Query.es.LastQuery);
			return success;
		}
		
		protected void InitQuery(PositionLatLongQuery query)
		{
			// Registers this entity's OnQueryLoaded as the query's load callback.
			query.OnLoadDelegate = OnQueryLoaded;
			// An existing connection is kept, so a query prepared with ForceDataBaseGroup and
			// ReadWriteDb keeps its own connection.
			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}		
		}
	#endregion
		
		/// <summary>
		/// Looks up by property name. It returns 0 both for an unknown name and for a column whose
		/// metadata length is 0, so the result alone cannot tell these apart.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			return 0;
		}
		
		#region Protected
		/// <summary>
		/// Excluded from serialization; the str getter rebuilds it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;
		/// <summary>
		/// Cached query, set either by the Query getter or by Load. It is not marked NonSerialized.
		/// </summary>
		private PositionLatLongQuery query = null;
		#endregion
	};
}
