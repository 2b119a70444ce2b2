/*
 * Abstract EntitySpaces entity base for one linehaul route stop row. It picks a named SQL
 * connection through SessionData when constructed and again when ForceDataBaseGroup is called,
 * then loads a row by its Int64 key through either a dynamic query or a stored procedure. Typed
 * column properties read and write the base entity's column store and raise OnPropertyChanged when
 * the base setter returns true; date setters clamp to the SQL Server datetime minimum and string
 * setters truncate to the column length in metadata. SetProperty routes name/value pairs either to
 * the string wrapper exposed by str or to the typed properties. The Query property and Load share
 * one cached query field, and InitQuery gives each query its load callback and, when it has none,
 * this entity's connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlTypes;
using System.ComponentModel;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esLinehaulRouteStop : esEntity
	{
		/// <summary>
		/// Group number passed to every connection-name lookup in this class and copied onto the
		/// query built for a dynamic key load; it is still 0 when the constructor runs, so the
		/// constructor's lookup uses group 0 until ForceDataBaseGroup is called.
		/// </summary>
		internal int forceDatabaseGroup;
	    public esLinehaulRouteStop()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "LinehaulRouteStop", "Constructor"); 
		}

		/// <summary>
		/// Initializes the EntitySpaces Connection manually by 
		/// using the enum value of the database group.
		/// </summary>
		/// <param name="databaseGroupEnumVal">the enum value of the database group.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The field is stored before the lookup below because that lookup and any later
			// LoadByPrimaryKeyDynamic read it; reversing the order would resolve the name with the
			// previous group.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "LinehaulRouteStop", "ForceDataBaseGroup"); 
		}
	
		public object GetColumn(string columnName)
		{
			// The raw value from the base entity is handed, with the column name, to
			// GlobalMetadata.GetColumnCheck, and whatever that returns is passed back unchanged.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// The path is chosen from the connection's configured SqlAccessType: only DynamicSQL
		/// builds a query, and every other access type goes to the stored procedure path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idLinehaulRouteStop)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idLinehaulRouteStop);
	        else
				return this.LoadByPrimaryKeyStoredProcedure(idLinehaulRouteStop);
		}

	    /// <summary>
	    /// Same dispatch as the one-argument overload, but the caller's access type overrides the
	    /// connection setting, so one load can use a different path without reconfiguring the
	    /// connection.
	    /// </summary>
	    public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idLinehaulRouteStop)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idLinehaulRouteStop);
	        else
				return this.LoadByPrimaryKeyStoredProcedure(idLinehaulRouteStop);
		}

		/// <summary>
		/// Builds a fresh query for this key, and Load then makes it this entity's cached query in
		/// place of any earlier one.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idLinehaulRouteStop)
		{
			LinehaulRouteStopQuery query = new LinehaulRouteStopQuery();
			// The query receives this entity's group so it resolves its connection the same way
			// the entity did.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			// The entity's connection name is overwritten with the one the query ended up with, so
			// that after ReadWriteDb the entity and the query refer to the same connection.
			es.Connection.Name = query.es2.Connection.Name;

            query.Where(query.IdLinehaulRouteStop == idLinehaulRouteStop);
            return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idLinehaulRouteStop)
		{
           		  esParameters parms = new esParameters();
           		  // The parameter name must match the stored procedure's parameter, and the
           		  // procedure name itself comes from es.spLoadByPrimaryKey.
           		  parms.Add("IdLinehaulRouteStop",idLinehaulRouteStop);
            return base.Load(esQueryType.StoredProcedure, base.es.spLoadByPrimaryKey, parms);
        }

		/// <summary>
		/// Each key is cast to string by the foreach, so a non-string key throws
		/// InvalidCastException. Entries go one by one through SetProperty in dictionary order, so
		/// an unknown name throws partway through and leaves the earlier entries applied.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Routes a value in three ways: names known to the metadata get typed handling, names
		/// unknown to the metadata but present as columns are stored untyped, and anything else
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the str wrapper, which parses them. For
				// example, "42" for IdLinehaulRoute becomes 42 through Convert.ToInt64, and null
				// clears it. For IdLinehaulRouteStop and LinehaulRouteStopCreatedDate the wrapper
				// ignores null and empty strings. A metadata name with no case in this switch is
				// silently ignored.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdLinehaulRouteStop": this.str.IdLinehaulRouteStop = (string)value; break;							
						case "IdLinehaulRoute": this.str.IdLinehaulRoute = (string)value; break;							
						case "LinehaulRouteStopCreatedIdUser": this.str.LinehaulRouteStopCreatedIdUser = (string)value; break;							
						case "LinehaulRouteStopCreatedDate": this.str.LinehaulRouteStopCreatedDate = (string)value; break;							
						case "LinkedIdManifest": this.str.LinkedIdManifest = (string)value; break;							
						case "LinehaulRouteStopZone": this.str.LinehaulRouteStopZone = (string)value; break;							
						case "LinehaulRouteStopScheduledArrivalTime": this.str.LinehaulRouteStopScheduledArrivalTime = (string)value; break;							
						case "LinehaulRouteStopActualArrivalTime": this.str.LinehaulRouteStopActualArrivalTime = (string)value; break;							
						case "LinehaulRouteStopScheduledLeaveTime": this.str.LinehaulRouteStopScheduledLeaveTime = (string)value; break;							
						case "LinehaulRouteStopActualLeaveTime": this.str.LinehaulRouteStopActualLeaveTime = (string)value; break;							
						case "LinehaulRouteDangerousGoodsNotes": this.str.LinehaulRouteDangerousGoodsNotes = (string)value; break;							
						case "LinehaulRouteStopTotalQty": this.str.LinehaulRouteStopTotalQty = (string)value; break;							
						case "LinehaulRouteStopTotalCubic": this.str.LinehaulRouteStopTotalCubic = (string)value; break;							
						case "LinehaulRouteStopTotalWeight": this.str.LinehaulRouteStopTotalWeight = (string)value; break;							
						case "LinehaulRouteStopPalletQty": this.str.LinehaulRouteStopPalletQty = (string)value; break;							
						case "LinehaulRouteStopSkidQty": this.str.LinehaulRouteStopSkidQty = (string)value; break;							
						case "LinehaulRouteStopConCount": this.str.LinehaulRouteStopConCount = (string)value; break;							
					}
				}
				else
				{
					// Non-string values are assigned only when their boxed runtime type matches
					// exactly. A boxed Int32 of 5 sent for IdLinehaulRoute fails the Int64 test
					// and is not stored, but OnPropertyChanged below still fires.
					// LinehaulRouteStopZone and LinehaulRouteDangerousGoodsNotes have no case
					// here, so non-string values for them change nothing.
					switch (name)
					{
						case "IdLinehaulRouteStop":
						
							if (value == null || value is System.Int64)
								this.IdLinehaulRouteStop = (System.Int64)value;
							// This notification runs whether or not the assignment happened, so
							// when the typed setter also reports a change, listeners hear about
							// the property twice.
							OnPropertyChanged("IdLinehaulRouteStop");
							break;
						
						case "IdLinehaulRoute":
						
							if (value == null || value is System.Int64)
								this.IdLinehaulRoute = (System.Int64?)value;
							OnPropertyChanged("IdLinehaulRoute");
							break;
						
						case "LinehaulRouteStopCreatedIdUser":
						
							if (value == null || value is System.Int64)
								this.LinehaulRouteStopCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("LinehaulRouteStopCreatedIdUser");
							break;
						
						case "LinehaulRouteStopCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.LinehaulRouteStopCreatedDate = (System.DateTime)value;
							OnPropertyChanged("LinehaulRouteStopCreatedDate");
							break;
						
						case "LinkedIdManifest":
						
							if (value == null || value is System.Int64)
								this.LinkedIdManifest = (System.Int64?)value;
							OnPropertyChanged("LinkedIdManifest");
							break;
						
						case "LinehaulRouteStopScheduledArrivalTime":
						
							if (value == null || value is System.DateTime)
								this.LinehaulRouteStopScheduledArrivalTime = (System.DateTime?)value;
							OnPropertyChanged("LinehaulRouteStopScheduledArrivalTime");
							break;
						
						case "LinehaulRouteStopActualArrivalTime":
						
							if (value == null || value is System.DateTime)
								this.LinehaulRouteStopActualArrivalTime = (System.DateTime?)value;
							OnPropertyChanged("LinehaulRouteStopActualArrivalTime");
							break;
						
						case "LinehaulRouteStopScheduledLeaveTime":
						
							if (value == null || value is System.DateTime)
								this.LinehaulRouteStopScheduledLeaveTime = (System.DateTime?)value;
							OnPropertyChanged("LinehaulRouteStopScheduledLeaveTime");
							break;
						
						case "LinehaulRouteStopActualLeaveTime":
						
							if (value == null || value is System.DateTime)
								this.LinehaulRouteStopActualLeaveTime = (System.DateTime?)value;
							OnPropertyChanged("LinehaulRouteStopActualLeaveTime");
							break;
						
						case "LinehaulRouteStopTotalQty":
						
							if (value == null || value is System.Int32)
								this.LinehaulRouteStopTotalQty = (System.Int32?)value;
							OnPropertyChanged("LinehaulRouteStopTotalQty");
							break;
						
						case "LinehaulRouteStopTotalCubic":
						
							if (value == null || value is System.Decimal)
								this.LinehaulRouteStopTotalCubic = (System.Decimal?)value;
							OnPropertyChanged("LinehaulRouteStopTotalCubic");
							break;
						
						case "LinehaulRouteStopTotalWeight":
						
							if (value == null || value is System.Decimal)
								this.LinehaulRouteStopTotalWeight = (System.Decimal?)value;
							OnPropertyChanged("LinehaulRouteStopTotalWeight");
							break;
						
						case "LinehaulRouteStopPalletQty":
						
							if (value == null || value is System.Int32)
								this.LinehaulRouteStopPalletQty = (System.Int32?)value;
							OnPropertyChanged("LinehaulRouteStopPalletQty");
							break;
						
						case "LinehaulRouteStopSkidQty":
						
							if (value == null || value is System.Int32)
								this.LinehaulRouteStopSkidQty = (System.Int32?)value;
							OnPropertyChanged("LinehaulRouteStopSkidQty");
							break;
						
						case "LinehaulRouteStopConCount":
						
							if (value == null || value is System.Int32)
								this.LinehaulRouteStopConCount = (System.Int32?)value;
							OnPropertyChanged("LinehaulRouteStopConCount");
							break;
					}
				}	
			}
			else if (this.ContainsColumn(name))
			{
				// Columns that the metadata does not list but the entity's data contains are
				// stored as-is through SetColumn, with no type check and no change notification.
				this.SetColumn(name, value);
			}
            else
            {
                // A plain Exception naming the property is thrown, and nothing is stored for it.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
		}
		
		/// <summary>
		/// The key is exposed as non-nullable: the getter calls .Value, so reading it while the
		/// column is null throws InvalidOperationException.
		/// </summary>
		public virtual System.Int64 IdLinehaulRouteStop
		{
			get
			{
				return base.GetSystemInt64("IdLinehaulRouteStop").Value;
			}
			
			set
			{
				// Listeners are notified only when SetSystemInt64 returns true.
				if(base.SetSystemInt64("IdLinehaulRouteStop", value))
					OnPropertyChanged("IdLinehaulRouteStop");
			}
		}
		
		/// <summary>
		/// Nullable numeric columns like this one pass straight through the base typed accessors,
		/// so null reads back as null.
		/// </summary>
		public virtual System.Int64? IdLinehaulRoute
		{
			get
			{
				return base.GetSystemInt64("IdLinehaulRoute");
			}
			
			set
			{
				if(base.SetSystemInt64("IdLinehaulRoute", value))
					OnPropertyChanged("IdLinehaulRoute");
			}
		}
		
		public virtual System.Int64? LinehaulRouteStopCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("LinehaulRouteStopCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("LinehaulRouteStopCreatedIdUser", value))
					OnPropertyChanged("LinehaulRouteStopCreatedIdUser");
			}
		}
		
		/// <summary>
		/// The non-nullable getter maps the stored SQL Server datetime minimum back to
		/// DateTime.MinValue, and it throws through .Value when the column is null.
		/// </summary>
		public virtual System.DateTime LinehaulRouteStopCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("LinehaulRouteStopCreatedDate");
				if (data != null && (DateTime)data== System.Data.SqlTypes.SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data.Value;
			}
			
			set
			{
				// A value earlier than SqlDateTime.MinValue, such as DateTime.MinValue, is raised
				// to SqlDateTime.MinValue before it is stored. The getter then turns it back into
				// DateTime.MinValue, so that value survives a round trip.
				System.DateTime value_ = (System.DateTime)value;

				if(value_ < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime("LinehaulRouteStopCreatedDate", value))
					OnPropertyChanged("LinehaulRouteStopCreatedDate");
			}
			
		}
		
		
		public virtual System.Int64? LinkedIdManifest
		{
			get
			{
				return base.GetSystemInt64("LinkedIdManifest");
			}
			
			set
			{
				if(base.SetSystemInt64("LinkedIdManifest", value))
					OnPropertyChanged("LinkedIdManifest");
			}
		}
		
		public virtual System.String LinehaulRouteStopZone
		{
			get
			{
				// A null column is returned as String.Empty, so this property cannot tell null
				// from empty. The column is read twice when it is not null.
				if(base.GetSystemString("LinehaulRouteStopZone") == null)
					return String.Empty;
				return base.GetSystemString("LinehaulRouteStopZone");
			}
			
			set
			{
				// Use the column's max length if possible
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName("LinehaulRouteStopZone");
				// Truncation happens only when metadata exists for the property and its length is
				// positive. With a maximum of 10, a 15-character value keeps its first 10
				// characters, while a length of 0 or less stores the value whole.
				if (colMetadata != null)
				{
					int maxCharLength = (int)colMetadata.CharacterMaxLength;
					if (value != null && value.Length > maxCharLength && maxCharLength > 0)
						value = value.Substring(0, maxCharLength);		
				}

				if(base.SetSystemString("LinehaulRouteStopZone", value))
					OnPropertyChanged("LinehaulRouteStopZone");
			}
			
		}
		
		/// <summary>
		/// Nullable date columns share the minimum-date mapping of LinehaulRouteStopCreatedDate,
		/// but null is returned and stored as null.
		/// </summary>
		public virtual System.DateTime? LinehaulRouteStopScheduledArrivalTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("LinehaulRouteStopScheduledArrivalTime");
				if (data != null && (DateTime)data== System.Data.SqlTypes.SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// The null test comes first because casting a null DateTime? to DateTime would
				// throw.
				if (value != null)
                {
					System.DateTime value_ = (System.DateTime)value;

					if(value_ < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}

				if(base.SetSystemDateTime("LinehaulRouteStopScheduledArrivalTime", value))
					OnPropertyChanged("LinehaulRouteStopScheduledArrivalTime");
			}
			
		}
		
		public virtual System.DateTime? LinehaulRouteStopActualArrivalTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("LinehaulRouteStopActualArrivalTime");
				if (data != null && (DateTime)data== System.Data.SqlTypes.SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				if (value != null)
                {
					System.DateTime value_ = (System.DateTime)value;

					if(value_ < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}

				if(base.SetSystemDateTime("LinehaulRouteStopActualArrivalTime", value))
					OnPropertyChanged("LinehaulRouteStopActualArrivalTime");
			}
			
		}
		
		public virtual System.DateTime? LinehaulRouteStopScheduledLeaveTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("LinehaulRouteStopScheduledLeaveTime");
				if (data != null && (DateTime)data== System.Data.SqlTypes.SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				if (value != null)
                {
					System.DateTime value_ = (System.DateTime)value;

					if(value_ < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}

				if(base.SetSystemDateTime("LinehaulRouteStopScheduledLeaveTime", value))
					OnPropertyChanged("LinehaulRouteStopScheduledLeaveTime");
			}
			
		}
		
		public virtual System.DateTime? LinehaulRouteStopActualLeaveTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("LinehaulRouteStopActualLeaveTime");
				if (data != null && (DateTime)data== System.Data.SqlTypes.SqlDateTime.MinValue.Value) data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				if (value != null)
                {
					System.DateTime value_ = (System.DateTime)value;

					if(value_ < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
						value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}

				if(base.SetSystemDateTime("LinehaulRouteStopActualLeaveTime", value))
					OnPropertyChanged("LinehaulRouteStopActualLeaveTime");
			}
			
		}
		
		/// <summary>
		/// Returns defaultValue only when the stored value is null; an empty stored string is
		/// returned as empty, not replaced.
		/// </summary>
		public virtual System.String LinehaulRouteDangerousGoodsNotesOrDefaultValue(string defaultValue)
		{
			if(base.GetSystemString("LinehaulRouteDangerousGoodsNotes") == null)
				return defaultValue;
			return  this.LinehaulRouteDangerousGoodsNotes ;
		}
		/// <summary>
		/// The typed getter turns null into String.Empty, so this flag is the way to tell a null
		/// note from an empty one.
		/// </summary>
		public virtual System.Boolean LinehaulRouteDangerousGoodsNotesIsNull
		{
			get
			{
				return base.GetSystemString("LinehaulRouteDangerousGoodsNotes") == null;
			}
		}
		
		public virtual System.String LinehaulRouteDangerousGoodsNotes
		{
			get
			{
				if(base.GetSystemString("LinehaulRouteDangerousGoodsNotes") == null)
					return String.Empty;
				return base.GetSystemString("LinehaulRouteDangerousGoodsNotes");
			}
			
			set
			{
				// Use the column's max length if possible
				EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName("LinehaulRouteDangerousGoodsNotes");
				if (colMetadata != null)
				{
					int maxCharLength = (int)colMetadata.CharacterMaxLength;
					if (value != null && value.Length > maxCharLength && maxCharLength > 0)
						value = value.Substring(0, maxCharLength);		
				}

				if(base.SetSystemString("LinehaulRouteDangerousGoodsNotes", value))
					OnPropertyChanged("LinehaulRouteDangerousGoodsNotes");
			}
			
		}
		
		/// <summary>
		/// Integer count columns are nullable and stored without range checks; whatever
		/// SetSystemInt32 accepts is kept.
		/// </summary>
		public virtual System.Int32? LinehaulRouteStopTotalQty
		{
			get
			{
				return base.GetSystemInt32("LinehaulRouteStopTotalQty");
			}
			
			set
			{
				if(base.SetSystemInt32("LinehaulRouteStopTotalQty", value))
					OnPropertyChanged("LinehaulRouteStopTotalQty");
			}
		}
		
		/// <summary>
		/// Decimal columns are passed through unchanged, and this class applies no rounding or
		/// scale.
		/// </summary>
		public virtual System.Decimal? LinehaulRouteStopTotalCubic
		{
			get
			{
				return base.GetSystemDecimal("LinehaulRouteStopTotalCubic");
			}
			
			set
			{
				if(base.SetSystemDecimal("LinehaulRouteStopTotalCubic", value))
					OnPropertyChanged("LinehaulRouteStopTotalCubic");
			}
		}
		
		public virtual System.Decimal? LinehaulRouteStopTotalWeight
		{
			get
			{
				return base.GetSystemDecimal("LinehaulRouteStopTotalWeight");
			}
			
			set
			{
				if(base.SetSystemDecimal("LinehaulRouteStopTotalWeight", value))
					OnPropertyChanged("LinehaulRouteStopTotalWeight");
			}
		}
		
		public virtual System.Int32? LinehaulRouteStopPalletQty
		{
			get
			{
				return base.GetSystemInt32("LinehaulRouteStopPalletQty");
			}
			
			set
			{
				if(base.SetSystemInt32("LinehaulRouteStopPalletQty", value))
					OnPropertyChanged("LinehaulRouteStopPalletQty");
			}
		}
		
		public virtual System.Int32? LinehaulRouteStopSkidQty
		{
			get
			{
				return base.GetSystemInt32("LinehaulRouteStopSkidQty");
			}
			
			set
			{
				if(base.SetSystemInt32("LinehaulRouteStopSkidQty", value))
					OnPropertyChanged("LinehaulRouteStopSkidQty");
			}
		}
		
		public virtual System.Int32? LinehaulRouteStopConCount
		{
			get
			{
				return base.GetSystemInt32("LinehaulRouteStopConCount");
			}
			
			set
			{
				if(base.SetSystemInt32("LinehaulRouteStopConCount", value))
					OnPropertyChanged("LinehaulRouteStopConCount");
			}
		}
		
		/// <summary>
		/// Created on first use and then reused, so every caller shares one wrapper bound to this
		/// entity; BrowsableAttribute(false) keeps it out of property grids.
		/// </summary>
		[BrowsableAttribute( false )]
		public esLinehaulRouteStop.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esLinehaulRouteStop.esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Metadata used by SetProperty, the string truncation in the setters and GetColumnLength
		/// all comes from this one source.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return LinehaulRouteStopMetadata.Meta();
			}
		}
		
		/// <summary>
		/// Excluded from serialization; because str rebuilds the wrapper whenever this field is
		/// null, a deserialized entity gets a new one on first use.
		/// </summary>
		[NonSerialized]
		esLinehaulRouteStop.esStrings esstrings = null;
		
		/// <summary>
		/// Shared by Query and Load: Load replaces it with the caller's query, and Query creates
		/// one only while it is null.
		/// </summary>
		private LinehaulRouteStopQuery query;
		
		public LinehaulRouteStopQuery Query
		{
			get
			{
				if (query == null)
				{
					// A query created here is given this entity's connection name before InitQuery
					// runs.
					query = new LinehaulRouteStopQuery();
					query.es2.Connection.Name = base.es.Connection.Name;
					InitQuery(query);
				}
				return query;			
			}
		}
		
        /// <summary>
        /// Makes the given query this entity's cached query, runs it, then logs the elapsed UTC
        /// start and end times with the last SQL text. If Load throws, nothing is logged.
        /// </summary>
        public bool Load(LinehaulRouteStopQuery query) 
		{		
			DateTime start = DateTime.UtcNow;
			this.query = query; 
			InitQuery(this.query);
			// Query now returns the instance stored just above, because the field is no longer
			// null, so no new query is built here.
			bool success = Query.Load();
			DateTime end = DateTime.UtcNow;
			LinehaulRouteStop.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return success;
		}
		
		/// <summary>
		/// Hands the query this entity's OnQueryLoaded callback, and gives it the entity's
		/// connection only when it has none, so a connection already set on the query is kept.
		/// </summary>
		protected void InitQuery(LinehaulRouteStopQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
 			if(!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}

		}
		
		/// <summary>
		/// The argument is looked up as a property name. The result is the metadata's
		/// CharacterMaxLength cast to int, or 0 when no such property exists.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata colMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			if (colMetadata != null)
				return (int)colMetadata.CharacterMaxLength;
			else
				return 0;
		}
		
		/// <summary>
		/// String view of the entity. Getters format through Convert.ToString and setters parse
		/// through Convert.ToInt64, ToInt32, ToDecimal or ToDateTime with the current culture, so
		/// badly formed text throws FormatException. For nullable columns, null or empty text
		/// clears the value.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esLinehaulRouteStop entity)
			{
				this.entity = entity;
			}
			public System.String IdLinehaulRouteStop
			{
				get
				{
					System.Int64? data = entity.IdLinehaulRouteStop;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					// Empty or null text leaves the key unchanged instead of clearing it, because
					// the typed key property is not nullable.
					if (value != null && value.Length > 0)
					{
						entity.IdLinehaulRouteStop = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String IdLinehaulRoute
			{
				get
				{
					System.Int64? data = entity.IdLinehaulRoute;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdLinehaulRoute = null;
					else
					{
						entity.IdLinehaulRoute = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.LinehaulRouteStopCreatedIdUser;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinehaulRouteStopCreatedIdUser = null;
					else
					{
						entity.LinehaulRouteStopCreatedIdUser = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopCreatedDate
			{
				get
				{
					System.DateTime? data = entity.LinehaulRouteStopCreatedDate;
					if(data == null)
						return String.Empty;
					// The DateTime is formatted with the current culture's general pattern, which
					// drops fractions of a second, so 10:15:30.250 read here and written back
					// returns as 10:15:30.
					return Convert.ToString(data);
				}
				
				set
				{
					// Like the key, the creation date ignores empty text, since its typed property
					// cannot hold null.
					if (value != null && value.Length > 0)
					{
						entity.LinehaulRouteStopCreatedDate = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String LinkedIdManifest
			{
				get
				{
					System.Int64? data = entity.LinkedIdManifest;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinkedIdManifest = null;
					else
					{
						entity.LinkedIdManifest = Convert.ToInt64(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopZone
			{
				get
				{
					System.String data = entity.LinehaulRouteStopZone;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					// Through the wrapper, empty text stores null; the direct property would store
					// the empty string instead. Non-empty text then goes through the typed
					// setter's truncation.
					if(value == null || value.Length == 0)
						entity.LinehaulRouteStopZone = null;
					else
					{
						entity.LinehaulRouteStopZone = Convert.ToString(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopScheduledArrivalTime
			{
				get
				{
					System.DateTime? data = entity.LinehaulRouteStopScheduledArrivalTime;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinehaulRouteStopScheduledArrivalTime = null;
					else
					{
						entity.LinehaulRouteStopScheduledArrivalTime = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopActualArrivalTime
			{
				get
				{
					System.DateTime? data = entity.LinehaulRouteStopActualArrivalTime;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinehaulRouteStopActualArrivalTime = null;
					else
					{
						entity.LinehaulRouteStopActualArrivalTime = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopScheduledLeaveTime
			{
				get
				{
					System.DateTime? data = entity.LinehaulRouteStopScheduledLeaveTime;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinehaulRouteStopScheduledLeaveTime = null;
					else
					{
						entity.LinehaulRouteStopScheduledLeaveTime = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopActualLeaveTime
			{
				get
				{
					System.DateTime? data = entity.LinehaulRouteStopActualLeaveTime;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinehaulRouteStopActualLeaveTime = null;
					else
					{
						entity.LinehaulRouteStopActualLeaveTime = Convert.ToDateTime(value);
					}
				}
			}
			
			public System.String LinehaulRouteDangerousGoodsNotes
			{
				get
				{
					System.String data = entity.LinehaulRouteDangerousGoodsNotes;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinehaulRouteDangerousGoodsNotes = null;
					else
					{
						entity.LinehaulRouteDangerousGoodsNotes = Convert.ToString(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopTotalQty
			{
				get
				{
					System.Int32? data = entity.LinehaulRouteStopTotalQty;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinehaulRouteStopTotalQty = null;
					else
					{
						entity.LinehaulRouteStopTotalQty = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopTotalCubic
			{
				get
				{
					System.Decimal? data = entity.LinehaulRouteStopTotalCubic;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinehaulRouteStopTotalCubic = null;
					else
					{
						// Decimal text is read with the current culture's separators, so the same
						// string can parse differently on machines with different regional
						// settings.
						entity.LinehaulRouteStopTotalCubic = Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopTotalWeight
			{
				get
				{
					System.Decimal? data = entity.LinehaulRouteStopTotalWeight;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinehaulRouteStopTotalWeight = null;
					else
					{
						entity.LinehaulRouteStopTotalWeight = Convert.ToDecimal(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopPalletQty
			{
				get
				{
					System.Int32? data = entity.LinehaulRouteStopPalletQty;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinehaulRouteStopPalletQty = null;
					else
					{
						entity.LinehaulRouteStopPalletQty = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopSkidQty
			{
				get
				{
					System.Int32? data = entity.LinehaulRouteStopSkidQty;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinehaulRouteStopSkidQty = null;
					else
					{
						entity.LinehaulRouteStopSkidQty = Convert.ToInt32(value);
					}
				}
			}
			
			public System.String LinehaulRouteStopConCount
			{
				get
				{
					System.Int32? data = entity.LinehaulRouteStopConCount;
					if(data == null)
						return String.Empty;
					return Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.LinehaulRouteStopConCount = null;
					else
					{
						entity.LinehaulRouteStopConCount = Convert.ToInt32(value);
					}
				}
			}
			/// <summary>
			/// Back-reference set once by the constructor; every wrapper property reads and writes
			/// through it.
			/// </summary>
			private esLinehaulRouteStop entity;
		}
	}
}
