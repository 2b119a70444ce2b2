/*
 * Maps one RateServicePriceRow database row onto typed properties of an EntitySpaces entity, with
 * a parallel text view (str) and loading by primary key. The connection name comes from
 * SessionData for a database group. It is resolved in the constructor and again by
 * ForceDataBaseGroup, and the group is passed on to the query built for a dynamic-SQL load. Values
 * enter through the typed properties, through the str wrapper (which parses text and forwards to
 * them), or through SetProperty, which routes by name and value type to one of the two. Loads run
 * either through a RateServicePriceRowQuery, timed and logged by Load, or through a stored
 * procedure, depending on the connection's access type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
	/// <summary>
	/// Marked Serializable; the esstrings cache is excluded from serialization and rebuilt on
	/// demand by the str property.
	/// </summary>
	[Serializable]
	abstract public class esRateServicePriceRow : esEntity
	{
		/// <summary>
		/// Database group used to pick the connection name; it stays 0 until ForceDataBaseGroup
		/// sets it, and LoadByPrimaryKeyDynamic hands it to its query.
		/// </summary>
		internal int forceDatabaseGroup;

		/// <summary>
		/// Runs before any caller can set forceDatabaseGroup, so the connection name is always
		/// first resolved for group 0; call ForceDataBaseGroup afterwards to switch groups before
		/// loading.
		/// </summary>
		public esRateServicePriceRow()
		{
            ((IEntity)this).Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServicePriceRow", "Constructor");
        }	

		/// <summary>
		/// Stores the group first and then recomputes the connection name from it; call it before
		/// LoadByPrimaryKey, because the dynamic load copies this group into a new query and then
		/// takes that query's connection name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
            ((IEntity)this).Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "RateServicePriceRow", "ForceDataBaseGroup");
		}
			
		public object GetColumn(string columnName)
		{
			// Reads the raw value from the base entity and hands it, with the column name, to
			// GlobalMetadata.GetColumnCheck, whose result is returned unchanged.
			return (GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName));
		}

		#region Load By Primary Key Methods
					
		/// <summary>
		/// Loads an entity from the database based upon the entity's primary key(s).
		/// This method always loads the entity with a single query, deep loading is
		/// ignored.  Subclasses can override this method to get more rich behavior.
		/// </summary>
		/// <returns>True if the load succeeded, otherwise False</returns>
        public virtual bool LoadByPrimaryKey(Int64 idRateServicePriceRow)
        {
            // Chooses the path from the access type of the entity's own connection: DynamicSQL
            // builds a query, and any other value uses the stored procedure.
            if (((esRateServicePriceRow)this).es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idRateServicePriceRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServicePriceRow);
		}

		/// <summary>
		/// Loads an entity from the database based upon the entity's primary key(s).
		/// This method always loads the entity with a single query, deep loading is
		/// ignored.  Subclasses can override this method to get more rich behavior.
		/// </summary>
		/// <param name="sqlAccessType">An enum designating the access method to use, DynamicSQL or StoredProcedures</param>
		/// <returns>True if the load succeeded, otherwise False</returns>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idRateServicePriceRow)
		{
            // Same routing as the overload above, but the caller picks the access type and the
            // connection's own setting is ignored.
            if (sqlAccessType == esSqlAccessType.DynamicSQL)
                return LoadByPrimaryKeyDynamic(idRateServicePriceRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idRateServicePriceRow);
		}

        private bool LoadByPrimaryKeyDynamic(Int64 idRateServicePriceRow)
        {
            // Builds a fresh query rather than reusing the cached one, so earlier filters on Query
            // do not leak into the key lookup.
            RateServicePriceRowQuery query = new RateServicePriceRowQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
            // Reads the query's connection name only after the two calls above, so the entity
            // takes whatever name they leave on the query and both use the same connection.
            this.es.Connection.Name = query.es2.Connection.Name;
            query.Where(query.IdRateServicePriceRow == idRateServicePriceRow);
            // Goes through the custom Load below, which replaces the cached query with this one
            // and logs the timing.
            return this.Load(query);
		}

        private bool LoadByPrimaryKeyStoredProcedure(Int64 idRateServicePriceRow)
        {
            // Passes the key as a parameter named IdRateServicePriceRow to the procedure named by
            // es.spLoadByPrimaryKey; base.Load is called directly, so unlike the dynamic path no
            // timing is logged.
            esParameters parms = new esParameters();
			parms.Add("IdRateServicePriceRow", idRateServicePriceRow);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
					
		#endregion
        
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts each key to string, so a non-string key throws
			// InvalidCastException. Keys are applied one at a time, so an unknown name throws
			// partway through and leaves the earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		public override void SetProperty(string name, object value)
		{
            // Names found in the metadata are handled by the two switches below; a name known to
            // the metadata but missing from them falls to default and is ignored.
            if (this.Meta.Columns.FindByPropertyName(name) != null)
            {
                // Null and strings go through the str wrapper, which parses text. For example,
                // SetProperty("IdClient", "42") sets IdClient to 42. Null or "" clears a nullable
                // column but leaves IdRateServicePriceRow, RateServicePriceRowCreatedDate and
                // RateServicePriceRowRate unchanged.
                if (value == null || value is System.String)
				{
					switch (name)
					{ 
						case "IdRateServicePriceRow": this.str.IdRateServicePriceRow = (string)value; break;								
						case "IdRateServicePrice": this.str.IdRateServicePrice = (string)value; break;								
						case "IdRateServiceRoute": this.str.IdRateServiceRoute = (string)value; break;								
						case "IdClient": this.str.IdClient = (string)value; break;								
						case "IdRate": this.str.IdRate = (string)value; break;								
						case "IdRateServiceType": this.str.IdRateServiceType = (string)value; break;								
						case "RateServicePriceRowCreatedDate": this.str.RateServicePriceRowCreatedDate = (string)value; break;								
						case "RateServicePriceRowCreatedIdUser": this.str.RateServicePriceRowCreatedIdUser = (string)value; break;								
						case "RateServicePriceRowRate": this.str.RateServicePriceRowRate = (string)value; break;								
						case "RateServicePriceRowStatus": this.str.RateServicePriceRowStatus = (string)value; break;								
						case "RateServicePriceRowRangeFrom": this.str.RateServicePriceRowRangeFrom = (string)value; break;								
						case "RateServicePriceRowRangeTo": this.str.RateServicePriceRowRangeTo = (string)value; break;								
						case "RateServicePriceRowUniqueIdIgnoreSchedule": this.str.RateServicePriceRowUniqueIdIgnoreSchedule = (string)value; break;								
						default: break;
					}
				}
				else
				{
					// Only non-null, non-string values reach here, and each case assigns only when
					// the runtime type matches exactly. Passing an Int32 42 for IdClient fails the
					// Int64 test and leaves the column as it was, yet OnPropertyChanged still
					// fires for that name.
					switch (name)
					{
						case "IdRateServicePriceRow":

							if (value == null || value is System.Int64)
								this.IdRateServicePriceRow = (Int64)value;
                            // Raised whether or not a value was assigned, and in addition to any
                            // notification the property setter already raised.
                            this.OnPropertyChanged("IdRateServicePriceRow");
							break;
						case "IdRateServicePrice":

							if (value == null || value is System.Int64)
								this.IdRateServicePrice = (Int64?)value;
                            this.OnPropertyChanged("IdRateServicePrice");
							break;
						case "IdRateServiceRoute":

							if (value == null || value is System.Int64)
								this.IdRateServiceRoute = (Int64?)value;
                            this.OnPropertyChanged("IdRateServiceRoute");
							break;
						case "IdClient":

							if (value == null || value is System.Int64)
								this.IdClient = (Int64?)value;
                            this.OnPropertyChanged("IdClient");
							break;
						case "IdRate":

							if (value == null || value is System.Int64)
								this.IdRate = (Int64?)value;
                            this.OnPropertyChanged("IdRate");
							break;
						case "IdRateServiceType":

							if (value == null || value is System.Int64)
								this.IdRateServiceType = (Int64?)value;
                            this.OnPropertyChanged("IdRateServiceType");
							break;
						case "RateServicePriceRowCreatedDate":

							if (value == null || value is System.DateTime)
								this.RateServicePriceRowCreatedDate = (DateTime)value;
                            this.OnPropertyChanged("RateServicePriceRowCreatedDate");
							break;
						case "RateServicePriceRowCreatedIdUser":

							if (value == null || value is System.Int64)
								this.RateServicePriceRowCreatedIdUser = (Int64?)value;
                            this.OnPropertyChanged("RateServicePriceRowCreatedIdUser");
							break;
						case "RateServicePriceRowRate":

							if (value == null || value is System.Decimal)
								this.RateServicePriceRowRate = (Decimal)value;
                            this.OnPropertyChanged("RateServicePriceRowRate");
							break;
						case "RateServicePriceRowStatus":

							if (value == null || value is System.Int32)
								this.RateServicePriceRowStatus = (Int32?)value;
                            this.OnPropertyChanged("RateServicePriceRowStatus");
							break;
						case "RateServicePriceRowRangeFrom":

							if (value == null || value is System.Decimal)
								this.RateServicePriceRowRangeFrom = (Decimal?)value;
                            this.OnPropertyChanged("RateServicePriceRowRangeFrom");
							break;
						case "RateServicePriceRowRangeTo":

							if (value == null || value is System.Decimal)
								this.RateServicePriceRowRangeTo = (Decimal?)value;
                            this.OnPropertyChanged("RateServicePriceRowRangeTo");
							break;
						case "RateServicePriceRowUniqueIdIgnoreSchedule":

							// Only a boxed Guid matches here; a Guid in text form takes the string
							// branch and is parsed by new Guid in the str wrapper.
							if (value == null || value is System.Guid)
								this.RateServicePriceRowUniqueIdIgnoreSchedule = (System.Guid?)value;
                            this.OnPropertyChanged("RateServicePriceRowUniqueIdIgnoreSchedule");
							break;
						default:
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Setting an aggregate column, ex: es.Properties["Count"] = 5;
				base.SetColumn(name, value);
			}
			else
			{
				// Reached when the name is neither a property in the metadata nor a column the
				// base entity holds, such as a misspelled name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

        /// <summary>
        /// Maps to RateServicePriceRow.IdRateServicePriceRow
        /// </summary>
        virtual public Int64 IdRateServicePriceRow
        {
            get
            {
                // GetSystemInt64 returns a nullable value, and .Value throws
                // InvalidOperationException while the key column holds null.
                return base.GetSystemInt64(RateServicePriceRowMetadata.ColumnNames.IdRateServicePriceRow).Value;
            }

            set
            {
                if (base.SetSystemInt64(RateServicePriceRowMetadata.ColumnNames.IdRateServicePriceRow, value))
                    this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.IdRateServicePriceRow);
            }
        }

		/// <summary>
		/// Maps to RateServicePriceRow.IdRateServicePrice
		/// </summary>
		virtual public Int64? IdRateServicePrice
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceRowMetadata.ColumnNames.IdRateServicePrice);
			}
			
			set
			{
				// When the foreign key changes, the cached related RateServicePrice is set to null
				// so it is not kept for the old key, and listeners are told that both the related
				// object and the key changed.
				if(base.SetSystemInt64(RateServicePriceRowMetadata.ColumnNames.IdRateServicePrice, value))
				{
					this._UpToRateServicePriceByIdRateServicePrice = null;
					this.OnPropertyChanged("UpToRateServicePriceByIdRateServicePrice");
					this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.IdRateServicePrice);
				}
			}
		}
		/// <summary>
		/// Cache of the related RateServicePrice for IdRateServicePrice; the IdRateServicePrice
		/// setter clears it whenever the key changes.
		/// </summary>
		[CLSCompliant(false)]
		internal protected RateServicePrice _UpToRateServicePriceByIdRateServicePrice;

		/// <summary>
		/// Maps to RateServicePriceRow.IdRateServiceRoute
		/// </summary>
		virtual public Int64? IdRateServiceRoute
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceRowMetadata.ColumnNames.IdRateServiceRoute);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServicePriceRowMetadata.ColumnNames.IdRateServiceRoute, value))
					this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.IdRateServiceRoute);
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePriceRow.IdClient
		/// </summary>
		virtual public Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceRowMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServicePriceRowMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.IdClient);
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePriceRow.IdRate
		/// </summary>
		virtual public Int64? IdRate
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceRowMetadata.ColumnNames.IdRate);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServicePriceRowMetadata.ColumnNames.IdRate, value))
					this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.IdRate);
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePriceRow.IdRateServiceType
		/// </summary>
		virtual public Int64? IdRateServiceType
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceRowMetadata.ColumnNames.IdRateServiceType);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServicePriceRowMetadata.ColumnNames.IdRateServiceType, value))
					this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.IdRateServiceType);
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePriceRow.RateServicePriceRowCreatedDate
		/// </summary>
		virtual public DateTime RateServicePriceRowCreatedDate
		{
			get
			{
				// Converts a stored SqlDateTime.MinValue back to DateTime.MinValue, so a value
				// clamped by the setter reads back as DateTime.MinValue; .Value throws while the
				// column is null.
				DateTime data = base.GetSystemDateTime(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowCreatedDate).Value; if (data == SqlDateTime.MinValue.Value) data = DateTime.MinValue; return data;
			}

			set
			{
                // Clamps anything earlier than SqlDateTime.MinValue, the smallest SQL Server
                // datetime, up to it. Setting DateTime.MinValue stores SqlDateTime.MinValue, and
                // the getter then returns DateTime.MinValue again.
                DateTime value2 = value; if (value2 < SqlDateTime.MinValue.Value) { value = SqlDateTime.MinValue.Value; }
				if(base.SetSystemDateTime(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowCreatedDate, value))
					this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowCreatedDate);
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePriceRow.RateServicePriceRowCreatedIdUser
		/// </summary>
		virtual public Int64? RateServicePriceRowCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowCreatedIdUser, value))
					this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowCreatedIdUser);
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePriceRow.RateServicePriceRowRate
		/// </summary>
		virtual public Decimal RateServicePriceRowRate
		{
			get
			{
				// .Value throws InvalidOperationException while the rate column is null; the
				// nullable range columns below return null instead.
				return base.GetSystemDecimal(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowRate).Value;
			}
			
			set
			{
				if(base.SetSystemDecimal(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowRate, value))
					this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowRate);
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePriceRow.RateServicePriceRowStatus
		/// </summary>
		virtual public Int32? RateServicePriceRowStatus
		{
			get
			{
				return base.GetSystemInt32(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowStatus, value))
					this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowStatus);
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePriceRow.RateServicePriceRowRangeFrom
		/// </summary>
		virtual public Decimal? RateServicePriceRowRangeFrom
		{
			get
			{
				return base.GetSystemDecimal(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowRangeFrom);
			}
			
			set
			{
				if(base.SetSystemDecimal(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowRangeFrom, value))
					this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowRangeFrom);
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePriceRow.RateServicePriceRowRangeTo
		/// </summary>
		virtual public Decimal? RateServicePriceRowRangeTo
		{
			get
			{
				return base.GetSystemDecimal(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowRangeTo);
			}
			
			set
			{
				if(base.SetSystemDecimal(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowRangeTo, value))
					this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowRangeTo);
			}
		}		
		
		/// <summary>
		/// Maps to RateServicePriceRow.RateServicePriceRowUniqueIdIgnoreSchedule
		/// </summary>
		virtual public System.Guid? RateServicePriceRowUniqueIdIgnoreSchedule
		{
			get
			{
				return base.GetSystemGuid(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowUniqueIdIgnoreSchedule);
			}
			
			set
			{
				if(base.SetSystemGuid(RateServicePriceRowMetadata.ColumnNames.RateServicePriceRowUniqueIdIgnoreSchedule, value))
					this.OnPropertyChanged(RateServicePriceRowMetadata.PropertyNames.RateServicePriceRowUniqueIdIgnoreSchedule);
			}
		}		

		#region String Properties

        /// <summary>
        /// Puede ser usado para seter o leer cualquier columna de la tabla en formato String (ej. IdCountry.Text = "123"; )
        /// </summary>
        [BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use and kept. Because the field is NonSerialized, it is null
				// after deserialization and is rebuilt here on the next access.
				if(esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
        /// <summary>
        /// Text view of the entity. Each getter formats the typed property and returns "" for null;
        /// each setter parses text and writes through the typed property, so change checks and
        /// notifications still happen there.
        /// </summary>
        [Serializable]
		sealed public class esStrings
		{
			public esStrings(esRateServicePriceRow entity)
			{
				this.entity = entity;
			}
		
			public System.String IdRateServicePriceRow
			{
				get
				{
					// entity.IdRateServicePriceRow is a non-nullable Int64, so data is never null
					// here; a null column throws inside that getter instead of yielding "".
					System.Int64? data = entity.IdRateServicePriceRow;
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
                    // Null or empty text is ignored rather than clearing the key. Non-numeric text
                    // throws FormatException, and text beyond the Int64 range throws
                    // OverflowException from Convert.ToInt64.
                    if (value != null && value.Length > 0)
						entity.IdRateServicePriceRow = Convert.ToInt64(value);
				}
			}
			
			public System.String IdRateServicePrice
			{
				get
				{
					System.Int64? data = entity.IdRateServicePrice;
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Empty text clears the column: "" sets null, while "17" sets 17.
					if(value == null || value.Length == 0) 
						entity.IdRateServicePrice = null;
					else				
						entity.IdRateServicePrice = Convert.ToInt64(value);
				}
			}
			
			public System.String IdRateServiceRoute
			{
				get
				{
					System.Int64? data = entity.IdRateServiceRoute;
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.IdRateServiceRoute = null;
					else				
						entity.IdRateServiceRoute = Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.IdClient = null;
					else				
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String IdRate
			{
				get
				{
					System.Int64? data = entity.IdRate;
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.IdRate = null;
					else				
						entity.IdRate = Convert.ToInt64(value);
				}
			}
			
			public System.String IdRateServiceType
			{
				get
				{
					System.Int64? data = entity.IdRateServiceType;
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.IdRateServiceType = null;
					else				
						entity.IdRateServiceType = Convert.ToInt64(value);
				}
			}
			
			public System.String RateServicePriceRowCreatedDate
			{
				get
				{
					System.DateTime? data = entity.RateServicePriceRowCreatedDate;
				    // Convert.ToString formats with the current culture, and the setter parses
				    // with the current culture too, so text round trips only hold within one
				    // culture.
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
                    // Null or empty text leaves the date unchanged, since the property is not
                    // nullable; text that Convert.ToDateTime cannot parse throws FormatException.
                    if (value != null && value.Length > 0)
						entity.RateServicePriceRowCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String RateServicePriceRowCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.RateServicePriceRowCreatedIdUser;
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.RateServicePriceRowCreatedIdUser = null;
					else				
						entity.RateServicePriceRowCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String RateServicePriceRowRate
			{
				get
				{
					System.Decimal? data = entity.RateServicePriceRowRate;
				    // Decimal text uses the current culture's separator, for example "12.5" in one
				    // culture and "12,5" in another.
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
                    // Empty text is ignored; parsed values pass through the typed setter, and
                    // unparseable text throws FormatException.
                    if (value != null && value.Length > 0)
						entity.RateServicePriceRowRate = Convert.ToDecimal(value);
				}
			}
			
			public System.String RateServicePriceRowStatus
			{
				get
				{
					System.Int32? data = entity.RateServicePriceRowStatus;
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Convert.ToInt32 accepts only whole numbers in Int32 range, so "1.5" throws
					// FormatException and "3000000000" throws OverflowException.
					if(value == null || value.Length == 0) 
						entity.RateServicePriceRowStatus = null;
					else				
						entity.RateServicePriceRowStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String RateServicePriceRowRangeFrom
			{
				get
				{
					System.Decimal? data = entity.RateServicePriceRowRangeFrom;
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// Parsed with the current culture like the other decimals; "" clears the lower
					// bound to null.
					if(value == null || value.Length == 0) 
						entity.RateServicePriceRowRangeFrom = null;
					else				
						entity.RateServicePriceRowRangeFrom = Convert.ToDecimal(value);
				}
			}
			
			public System.String RateServicePriceRowRangeTo
			{
				get
				{
					System.Decimal? data = entity.RateServicePriceRowRangeTo;
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					if(value == null || value.Length == 0) 
						entity.RateServicePriceRowRangeTo = null;
					else				
						entity.RateServicePriceRowRangeTo = Convert.ToDecimal(value);
				}
			}
			
			public System.String RateServicePriceRowUniqueIdIgnoreSchedule
			{
				get
				{
					System.Guid? data = entity.RateServicePriceRowUniqueIdIgnoreSchedule;
				    return data == null ? String.Empty : Convert.ToString(data);
				}

				set
				{
					// new Guid throws FormatException for text that is not in a recognised Guid
					// format.
					if(value == null || value.Length == 0) 
						entity.RateServicePriceRowUniqueIdIgnoreSchedule = null;
					else				
						entity.RateServicePriceRowUniqueIdIgnoreSchedule = new System.Guid(value);
				}
			}
			

			/// <summary>
			/// Back-reference set once by the constructor; every property of the wrapper reads and
			/// writes through it.
			/// </summary>
			private esRateServicePriceRow entity;
		}
		#endregion
		
		#region Query Logic

		protected override IMetadata Meta
		{
			get
			{
				// Column lookups in SetProperty and GetColumnLength go through this metadata, and
				// they match on property names.
				return RateServicePriceRowMetadata.Meta();
			}
		}

		public RateServicePriceRowQuery Query
		{
			get
			{
				// Built once and cached; its connection name is copied from the entity before
				// InitQuery runs.
				if(this.query == null)
				{
					this.query = new RateServicePriceRowQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
				return this.query;
			}
		}

		protected void InitQuery(RateServicePriceRowQuery query)
		{
			// Routes the query's load callback to this entity's OnQueryLoaded, and gives the query
			// the entity's connection only when it has none of its own.
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if(!query.es2.HasConnection)
                query.es2.Connection = ((IEntity)this).Connection;
		}

		#region Custom Linq Query

		public bool Load(RateServicePriceRowQuery query)
		{
            // Replaces any cached query with the one passed in, so the Query property returns it
            // afterwards. The start time is taken before InitQuery and the load, so both count
            // toward the logged time.
            DateTime utcStart = DateTime.UtcNow; this.query = query;
			InitQuery(this.query);
            bool retVal = this.Query.Load();
            DateTime utcStop = DateTime.UtcNow;
            // Logs the elapsed time as one Load together with the SQL the query last ran. This
            // happens only after the load returns, so a load that throws is not logged.
            RateServicePriceRow.LogDatabasePerformance(utcStart, utcStop, QueryTypes.Load, 1, this.Query.es.LastQuery);
            return retVal;
		}

		#endregion
		#endregion
        
		/// <summary>
		/// Holds either the lazily built query or the last one passed to Load.
		/// </summary>
		private RateServicePriceRowQuery query;
		
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// Returns a database table's fields Maximum Length Size
		/// </summary>
		public int GetColumnLength(string columnName)
		{
            // Looks up by property name, not column name. An unknown name returns 0, so
            // GetColumnLength("NoSuchName") is 0.
            esColumnMetadata mc = this.Meta.Columns.FindByPropertyName(columnName);
			return mc == null ? 0 : (int)mc.CharacterMaxLength;
		}

	}
}
