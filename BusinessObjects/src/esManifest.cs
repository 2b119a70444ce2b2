/*
 * Maps one row of the Manifest table onto an abstract EntitySpaces entity. Each column is exposed
 * as a typed property, as a text twin in the nested esStrings class, and through a by-name setter
 * used for dictionary-driven updates. The connection name comes from a database group kept in
 * forceDatabaseGroup: the constructor resolves it while the group is still 0, ForceDataBaseGroup
 * resolves it again, and the dynamic key loader passes the group on to its own query. Loads by key
 * go either through a new ManifestQuery on the group's read-write database or through the load
 * stored procedure, and query loads pass through Load(ManifestQuery), which caches the query,
 * hooks it back to this entity and logs timing. Changing IdClient, IdRunsheet or IdDevice clears
 * the matching cached related entity, and ForceDataBaseGroup must run before Query is first read,
 * because the cached query keeps the name it was created with.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'Manifest' table
	/// </summary>

	[Serializable]
	public abstract class esManifest : EntitySpaces.Core.esEntity
	{	

		#region Relationships

		/// <summary>
		/// This holds the database group passed to ForceDataBaseGroup and is read again by
		/// LoadByPrimaryKeyDynamic. It is 0 until that method is called.
		/// </summary>
		internal int forceDatabaseGroup;
		

		/// <summary>
		/// These cached related entities are cleared whenever the matching foreign key changes.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;
		/// <summary>
		/// Paired with IdDevice. When the device id changes, that setter nulls this field and
		/// raises PropertyChanged for UpToDeviceByIdDevice, so bound views re-read the related
		/// device.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Device _UpToDeviceByIdDevice;
		/// <summary>
		/// Paired with IdRunsheet in the same way. Being protected internal, it can also be reached
		/// from derived entities and from other code in the same assembly.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Runsheet _UpToRunsheetByIdRunsheet;

		#endregion		
		#region Constructor
		
		/// <summary>
		/// This runs before any caller can reach ForceDataBaseGroup. A caller that needs a group
		/// other than 0 must call that method right after construction, before reading Query or
		/// loading, so that both the entity and any query it builds use the new group.
		/// </summary>
		public esManifest()
		{
  			// This resolves the connection name when the entity is built. forceDatabaseGroup is
  			// still its default of 0 here, so the name comes from the default group until
  			// ForceDataBaseGroup is called.
  			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "Constructor");
		}
		#endregion

		/// <summary>
		/// Call this before loading or building Query. The cached query copies the connection name
		/// only when it is first created, so a query that already exists keeps the old name.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored first because LoadByPrimaryKeyDynamic passes this field to its
			// own new query. The connection name set on the next line is the one the stored
			// procedure path uses, and the one Query copies if it has not been created yet.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// This is the same lookup the constructor makes, with the same table name, but now
			// with the forced group and this method's name as the last argument, so the entity's
			// connection name follows the new group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Manifest", "ForceDataBaseGroup");
		}
	
		#region Dynamic_Query

		/// <summary>
		/// Backing field for Query. It stays null until Query is first read or Load(ManifestQuery)
		/// stores a query, and each call to Load replaces it, so the entity holds only the last
		/// query it loaded through.
		/// </summary>
		private ManifestQuery query;

		#endregion
		
		#region GetColumn
		
		/// <summary>
		/// Passes the base value through GlobalMetadata.GetColumnCheck together with the column
		/// name, so callers get the checked result instead of the raw value.
		/// </summary>
		new public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#endregion

		#region LoadByPrimaryKey

		/// <summary>
		/// Returns false when no row has the given id. The route depends on the connection's access
		/// type: DynamicSQL builds a query, and any other value calls the load stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idManifest)
		{
		
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idManifest);
			else
				return LoadByPrimaryKeyStoredProcedure(idManifest);
		}

		/// <summary>
		/// Same as the overload above, but the caller picks the route per call instead of taking it
		/// from the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idManifest)
		{
			// Both overloads lead to the same two private loaders, so a route behaves the same
			// whichever overload picks it. Any value other than DynamicSQL goes to the stored
			// procedure, including values that are not StoredProcedure.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idManifest);
			else
				return LoadByPrimaryKeyStoredProcedure(idManifest);		
		}

		/// <summary>
		/// Builds the query on the read-write database of the forced group and moves this entity's
		/// connection name onto it. Later loads and saves through this entity then use the same
		/// database as this lookup.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idManifest)
		{
			// A new local query is built on each call instead of reusing the cached Query. Where
			// clauses already on the cached query therefore do not mix into this key lookup. The
			// local name hides the query field, so this.query stays unchanged until Load stores
			// this new query in it.
			ManifestQuery query = new ManifestQuery();
			// The group must be set before ReadWriteDb, so the connection name that ReadWriteDb
			// picks belongs to the forced group.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();

			// This copies the query's connection name onto the entity before Load. InitQuery only
			// assigns a connection when the query has none, so the entity and the query end up
			// agreeing on the target.
			this.es.Connection.Name = query.es2.Connection.Name;
			// This filters on the key column with equality and nothing else. For id 42, the query
			// selects only rows whose IdManifest is 42, and Load reports false when no such row
			// exists.
			query.Where(query.IdManifest == idManifest);

			// Load stores this filtered query in the cached field. After the call, Query returns
			// this same query, so a later Query.Load() repeats the same key lookup instead of
			// running a blank query.
			return this.Load(query);
		}
		
		/// <summary>
		/// The stored procedure path runs on whatever connection name the entity already holds,
		/// which is the one set by the constructor or by ForceDataBaseGroup. The parameter name
		/// must match the procedure's parameter, without the @ prefix.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idManifest)
		{
			// A new parameter set is built on each call, so no parameter values carry over from
			// one load to the next.
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			// The id goes in as an Int64, the same type as the IdManifest property and the key
			// compared in the dynamic route.
			parms.Add("IdManifest", idManifest);

			// This calls base.Load directly, not this.Load(ManifestQuery). This route therefore
			// neither replaces the cached query nor writes a performance log entry, unlike the
			// dynamic route.
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion

		#region SetProperties
		
		/// <summary>
		/// Applies each key in the order the dictionary enumerates them. Any unknown key throws
		/// partway through, so the keys set before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values) 
		{
			// The foreach casts each key to string. A dictionary that holds a non-string key
			// throws InvalidCastException when that key is reached, after the earlier keys have
			// already been applied.
			foreach (string propertyName in values.Keys) 
			{ 
				// Each value passes through SetProperty with its own rules. For example,
				// {IdClient: "7", ManifestType: 3} parses IdClient from text and assigns
				// ManifestType as a typed Int32, while a boxed 3L for ManifestType would be
				// skipped.
				this.SetProperty(propertyName, values[propertyName]); 
			} 
		} 
		
		/// <summary>
		/// Names that are not mapped properties but do exist as columns, such as extra columns from
		/// a join, are set directly as columns. Names found in neither place throw.
		/// </summary>
		public override void SetProperty(string name, object value) 
		{ 
			// A name is first looked up among the mapped property names from Meta. Only when that
			// lookup fails is it tried as a raw column of the current row.
			if (this.Meta.Columns.FindByPropertyName(name) == null)
			{
				if (this.ContainsColumn(name))
				{
					// SetColumn takes the value as given. None of the text parsing, exact-type
					// checks, length cuts, date clamping or cache clearing that the mapped
					// properties apply happens here.
					this.SetColumn(name, value);
				}
				else
				{
					// This throws the plain System.Exception type, so a caller that only catches
					// FormatException or ArgumentException will not catch an unknown-name error.
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
			else
			{ 
				// Null and string values are routed through the str accessors, which parse the
				// text. Converting text such as "abc" into a numeric or date field throws a
				// FormatException there. A null clears nullable fields and leaves non-nullable
				// ones unchanged.
				if (value == null || value is System.String)
				{
					// The switch compares names with ordinal, case-sensitive equality. A name in
					// different letter case, such as "manifestmemo", matches no case here even if
					// the metadata lookup above accepted it. A null value is cast to a null
					// string, which each str setter treats like empty text.
					switch (name)
					{
						// Key text must parse as an Int64. "abc" throws FormatException from the
						// str setter, and null leaves the key unchanged.
						case "IdManifest": this.str.IdManifest = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						// Text for this non-nullable date goes through Convert.ToDateTime in the
						// current culture and is then clamped by the entity setter. Null is
						// ignored, not stored.
						case "ManifestCreatedDate": this.str.ManifestCreatedDate = (string)value; break;
						case "ManifestCreatedIdUser": this.str.ManifestCreatedIdUser = (string)value; break;
						case "ManifestNumber": this.str.ManifestNumber = (string)value; break;
						case "ManifestDate": this.str.ManifestDate = (string)value; break;
						case "IdVehicle": this.str.IdVehicle = (string)value; break;
						case "VehicleName": this.str.VehicleName = (string)value; break;
						case "ManifestType": this.str.ManifestType = (string)value; break;
						case "ManifestTitle": this.str.ManifestTitle = (string)value; break;
						case "ManifestScanType": this.str.ManifestScanType = (string)value; break;
						case "ManifestScanLocation": this.str.ManifestScanLocation = (string)value; break;
						case "ManifestScanLocation2": this.str.ManifestScanLocation2 = (string)value; break;
						case "IdRunsheet": this.str.IdRunsheet = (string)value; break;
						case "IdDevice": this.str.IdDevice = (string)value; break;
						case "ManifestBookingDate": this.str.ManifestBookingDate = (string)value; break;
						case "ManifestBookingReference": this.str.ManifestBookingReference = (string)value; break;
						case "ManifestStatus": this.str.ManifestStatus = (string)value; break;
						case "ManifestDepartureTime": this.str.ManifestDepartureTime = (string)value; break;
						case "ManifestArrivalTime": this.str.ManifestArrivalTime = (string)value; break;
						case "CustomerIdClient": this.str.CustomerIdClient = (string)value; break;
						case "ManifestOverrideScanType": this.str.ManifestOverrideScanType = (string)value; break;
						case "ManifestScanEventTag": this.str.ManifestScanEventTag = (string)value; break;
						case "ManifestCreatedDateIdTimeZone": this.str.ManifestCreatedDateIdTimeZone = (string)value; break;
						case "ManifestBookingDateIdTimeZone": this.str.ManifestBookingDateIdTimeZone = (string)value; break;
						case "ManifestIdConsignmentLink": this.str.ManifestIdConsignmentLink = (string)value; break;
						case "AgentIdClient": this.str.AgentIdClient = (string)value; break;
						case "ManifestPickupCloseTime": this.str.ManifestPickupCloseTime = (string)value; break;
						case "ManifestReferenceNumber": this.str.ManifestReferenceNumber = (string)value; break;
						case "IdVehicle2": this.str.IdVehicle2 = (string)value; break;
						case "IdVehicle3": this.str.IdVehicle3 = (string)value; break;
						case "ManifestTotalWeight": this.str.ManifestTotalWeight = (string)value; break;
						// The case label uses the property's own spelling, ManifesetTotalCubic, so
						// callers must pass that exact name for both the metadata lookup and this
						// switch to match.
						case "ManifesetTotalCubic": this.str.ManifesetTotalCubic = (string)value; break;
						case "ManifestTotalQty": this.str.ManifestTotalQty = (string)value; break;
						case "ManifestTotalPallets": this.str.ManifestTotalPallets = (string)value; break;
						case "ManifestTotalSkids": this.str.ManifestTotalSkids = (string)value; break;
						case "ManifestTotalNonPalletSkids": this.str.ManifestTotalNonPalletSkids = (string)value; break;
						case "ManifestTotalConCount": this.str.ManifestTotalConCount = (string)value; break;
						case "ManifestMemo": this.str.ManifestMemo = (string)value; break;
						case "ManifestLinehaulDriverName": this.str.ManifestLinehaulDriverName = (string)value; break;
						case "ManifestCreatedViaLinehaulController": this.str.ManifestCreatedViaLinehaulController = (string)value; break;
						case "ManifestRunsheetReportableCost": this.str.ManifestRunsheetReportableCost = (string)value; break;
						case "ManifestCalculateReportableCost": this.str.ManifestCalculateReportableCost = (string)value; break;
						case "IdVehicle4": this.str.IdVehicle4 = (string)value; break;
						case "IdVehicle5": this.str.IdVehicle5 = (string)value; break;
						case "ManifestBiCrc": this.str.ManifestBiCrc = (string)value; break;
						case "ManifestClosedTime": this.str.ManifestClosedTime = (string)value; break;
						case "ManifestPickupReadyTime": this.str.ManifestPickupReadyTime = (string)value; break;
						// Any text for the notes goes through the str setter and then through the
						// entity property, so it is cut to the column's length like any direct
						// assignment.
						case "ManifestSystemNotes": this.str.ManifestSystemNotes = (string)value; break;
						// Mapped properties that have no case here are ignored without error.
						default: break;
					}
				}
				else
				{
					// Typed values are assigned only when their runtime type matches exactly. For
					// example, an Int32 passed for IdManifest is not assigned, because it is not
					// an Int64.
					switch (name)
					{
						case "IdManifest":
							if (value is System.Int64)
								this.IdManifest = (System.Int64)value;
							// This event is raised whenever the name matches, even when the type
							// check above failed and nothing was assigned. When the assignment
							// went through and the base setter returned true, the property setter
							// has already raised the same event, so listeners can receive it
							// twice.
							OnPropertyChanged("IdManifest");
							break;
						case "IdClient":
							if (value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "ManifestCreatedDate":
							// A boxed DateTimeOffset fails this check and is skipped. Strings
							// never reach this branch, because the text branch above already
							// handled them.
							if (value is System.DateTime)
								this.ManifestCreatedDate = (System.DateTime)value;
							OnPropertyChanged("ManifestCreatedDate");
							break;
						case "ManifestCreatedIdUser":
							if (value is System.Int64)
								this.ManifestCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("ManifestCreatedIdUser");
							break;
						case "ManifestDate":
							if (value is System.DateTime)
								this.ManifestDate = (System.DateTime)value;
							OnPropertyChanged("ManifestDate");
							break;
						case "IdVehicle":
							if (value is System.Int64)
								this.IdVehicle = (System.Int64?)value;
							OnPropertyChanged("IdVehicle");
							break;
						case "ManifestType":
							// An Int16 or Int64 passed for this Int32 field is skipped, not
							// converted. For example, a boxed 3L leaves ManifestType unchanged,
							// although PropertyChanged is still raised below.
							if (value is System.Int32)
								this.ManifestType = (System.Int32)value;
							OnPropertyChanged("ManifestType");
							break;
						case "IdRunsheet":
							// Going through the IdRunsheet property, not SetColumn, keeps its side
							// effect: a new runsheet id also clears the cached Runsheet.
							if (value is System.Int64)
								this.IdRunsheet = (System.Int64?)value;
							OnPropertyChanged("IdRunsheet");
							break;
						case "IdDevice":
							// Likewise, a new device id assigned here clears the cached Device
							// through the IdDevice setter.
							if (value is System.Int64)
								this.IdDevice = (System.Int64?)value;
							OnPropertyChanged("IdDevice");
							break;
						case "ManifestBookingDate":
							// A typed DateTime always carries a value, so this branch cannot clear
							// the booking date. Only a null value, which goes through the text
							// branch, sets it back to null.
							if (value is System.DateTime)
								this.ManifestBookingDate = (System.DateTime?)value;
							OnPropertyChanged("ManifestBookingDate");
							break;
						case "ManifestStatus":
							if (value is System.Int32)
								this.ManifestStatus = (System.Int32)value;
							OnPropertyChanged("ManifestStatus");
							break;
						case "ManifestDepartureTime":
							if (value is System.DateTime)
								this.ManifestDepartureTime = (System.DateTime?)value;
							OnPropertyChanged("ManifestDepartureTime");
							break;
						case "ManifestArrivalTime":
							if (value is System.DateTime)
								this.ManifestArrivalTime = (System.DateTime?)value;
							OnPropertyChanged("ManifestArrivalTime");
							break;
						case "CustomerIdClient":
							if (value is System.Int64)
								this.CustomerIdClient = (System.Int64?)value;
							OnPropertyChanged("CustomerIdClient");
							break;
						case "ManifestCreatedDateIdTimeZone":
							if (value is System.Int64)
								this.ManifestCreatedDateIdTimeZone = (System.Int64?)value;
							OnPropertyChanged("ManifestCreatedDateIdTimeZone");
							break;
						case "ManifestBookingDateIdTimeZone":
							if (value is System.Int64)
								this.ManifestBookingDateIdTimeZone = (System.Int64?)value;
							OnPropertyChanged("ManifestBookingDateIdTimeZone");
							break;
						case "ManifestIdConsignmentLink":
							if (value is System.Int64)
								this.ManifestIdConsignmentLink = (System.Int64?)value;
							OnPropertyChanged("ManifestIdConsignmentLink");
							break;
						case "AgentIdClient":
							if (value is System.Int64)
								this.AgentIdClient = (System.Int64?)value;
							OnPropertyChanged("AgentIdClient");
							break;
						case "ManifestPickupCloseTime":
							if (value is System.DateTime)
								this.ManifestPickupCloseTime = (System.DateTime?)value;
							OnPropertyChanged("ManifestPickupCloseTime");
							break;
						case "IdVehicle2":
							if (value is System.Int64)
								this.IdVehicle2 = (System.Int64?)value;
							OnPropertyChanged("IdVehicle2");
							break;
						case "IdVehicle3":
							if (value is System.Int64)
								this.IdVehicle3 = (System.Int64?)value;
							OnPropertyChanged("IdVehicle3");
							break;
						case "ManifestTotalWeight":
							// Only System.Decimal passes this check. A double such as 12.5 is
							// skipped, so callers must pass a decimal such as 12.5m to set the
							// weight.
							if (value is System.Decimal)
								this.ManifestTotalWeight = (System.Decimal?)value;
							OnPropertyChanged("ManifestTotalWeight");
							break;
						case "ManifesetTotalCubic":
							if (value is System.Decimal)
								this.ManifesetTotalCubic = (System.Decimal?)value;
							OnPropertyChanged("ManifesetTotalCubic");
							break;
						case "ManifestTotalQty":
							if (value is System.Int32)
								this.ManifestTotalQty = (System.Int32?)value;
							OnPropertyChanged("ManifestTotalQty");
							break;
						case "ManifestTotalPallets":
							if (value is System.Int32)
								this.ManifestTotalPallets = (System.Int32?)value;
							OnPropertyChanged("ManifestTotalPallets");
							break;
						case "ManifestTotalSkids":
							if (value is System.Int32)
								this.ManifestTotalSkids = (System.Int32?)value;
							OnPropertyChanged("ManifestTotalSkids");
							break;
						case "ManifestTotalNonPalletSkids":
							if (value is System.Int32)
								this.ManifestTotalNonPalletSkids = (System.Int32?)value;
							OnPropertyChanged("ManifestTotalNonPalletSkids");
							break;
						case "ManifestTotalConCount":
							if (value is System.Int32)
								this.ManifestTotalConCount = (System.Int32?)value;
							OnPropertyChanged("ManifestTotalConCount");
							break;
						case "ManifestCreatedViaLinehaulController":
							// A boxed bool is the only accepted type. An integer 1 or 0 is skipped
							// rather than read as true or false.
							if (value is System.Boolean)
								this.ManifestCreatedViaLinehaulController = (System.Boolean?)value;
							OnPropertyChanged("ManifestCreatedViaLinehaulController");
							break;
						case "ManifestRunsheetReportableCost":
							if (value is System.Decimal)
								this.ManifestRunsheetReportableCost = (System.Decimal?)value;
							OnPropertyChanged("ManifestRunsheetReportableCost");
							break;
						case "ManifestCalculateReportableCost":
							if (value is System.Boolean)
								this.ManifestCalculateReportableCost = (System.Boolean?)value;
							OnPropertyChanged("ManifestCalculateReportableCost");
							break;
						case "IdVehicle4":
							if (value is System.Int64)
								this.IdVehicle4 = (System.Int64?)value;
							OnPropertyChanged("IdVehicle4");
							break;
						case "IdVehicle5":
							if (value is System.Int64)
								this.IdVehicle5 = (System.Int64?)value;
							OnPropertyChanged("IdVehicle5");
							break;
						case "ManifestClosedTime":
							if (value is System.DateTime)
								this.ManifestClosedTime = (System.DateTime?)value;
							OnPropertyChanged("ManifestClosedTime");
							break;
						case "ManifestPickupReadyTime":
							if (value is System.DateTime)
								this.ManifestPickupReadyTime = (System.DateTime?)value;
							OnPropertyChanged("ManifestPickupReadyTime");
							break;
						// Mapped properties that have no case here are ignored without error.
						default: break;
					}
				}
			}
		}
		#endregion

		#region Properties
		
		#region IdManifest

		public virtual System.Int64 IdManifest
		{
			get
			{
				// .Value throws InvalidOperationException when the column is null, for example on
				// a new entity before an id has been assigned.
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.IdManifest).Value;
			}
			
			set
			{
				// Setting the key clears no cached related entity. Only IdClient, IdRunsheet and
				// IdDevice do that.
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.IdManifest, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.IdManifest);
				}
			}
		}
		#endregion
		

		#region IdClient

		public virtual System.Int64? IdClient
		{
			get
			{
				// This getter returns the column as Int64? without calling .Value, so a null
				// column reads as null instead of throwing as IdManifest does.
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				// A changed client id clears the cached related Client, so the next access reloads
				// it for the new id. The cache is not cleared when the value is unchanged.
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.IdClient, value))
				{
					this._UpToClientByIdClient = null;
					// Both events fire after the field has been nulled, so a handler for either
					// one finds no cached Client left over from the old id.
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.IdClient);
				}
			}
		}
		#endregion
		

		#region ManifestCreatedDate

		public virtual System.DateTime ManifestCreatedDate
		{
			get
			{
				// SQL Server's datetime minimum is mapped back to DateTime.MinValue, so a value
				// clamped on write reads back as MinValue. .Value throws when the column is null.
				System.Nullable<System.DateTime> data = base.GetSystemDateTime(ManifestMetadata.ColumnNames.ManifestCreatedDate);
				DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
				if (data == datetimeMinValue) data = DateTime.MinValue;
				return data.Value;
			}
			
			set
			{
				// Values below the SQL datetime minimum are raised to that minimum, because SQL
				// datetime cannot store earlier dates. DateTime.MinValue, for example, is stored
				// as the SQL minimum.
				DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
				// The getter maps the stored minimum back to DateTime.MinValue. Setting
				// DateTime.MinValue and reading it back therefore returns DateTime.MinValue, and
				// so does any date between DateTime.MinValue and the SQL minimum.
				if (value < datetimeMinValue) value = datetimeMinValue;
				if(base.SetSystemDateTime(ManifestMetadata.ColumnNames.ManifestCreatedDate, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestCreatedDate);
				}
			}
		}
		#endregion
		

		#region ManifestCreatedIdUser

		public virtual System.Int64? ManifestCreatedIdUser
		{
			get
			{
				// A plain nullable user id. Null clears it, and no related entity is cached for it
				// in this class.
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.ManifestCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.ManifestCreatedIdUser, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestCreatedIdUser);
				}
			}
		}
		#endregion
		

		#region ManifestNumber

		public virtual System.String ManifestNumber
		{
			get
			{
				// A null column reads as an empty string, so use the IsNull or OrDefaultValue
				// members to tell null apart from empty.
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestNumber) == null)
					return String.Empty;
					
				// The column is read a second time here. A non-null value is returned as stored,
				// so a stored empty string and a null column look the same through this getter.
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestNumber);
			}
			
			set
			{
				// Text longer than the column's maximum length is cut to that length, for example
				// 60 characters into a 50-character column keeps the first 50. A length of 0 or
				// less, as with max-length columns, means no cut.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestNumber);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					// With a column length of 20, "ABC" is kept as it is and a 25-character value
					// keeps its first 20 characters. A null value skips the check and goes to the
					// base setter as null.
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				// The base setter receives the cut value, and PropertyChanged fires only when the
				// base call returns true.
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestNumber, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestNumber);
				}
			}
		}
		#endregion
		

		#region ManifestDate

		public virtual System.DateTime ManifestDate
		{
			get
			{
				// SQL Server's datetime minimum reads back as DateTime.MinValue. .Value throws
				// when the column is null.
				System.Nullable<System.DateTime> data = base.GetSystemDateTime(ManifestMetadata.ColumnNames.ManifestDate);
				DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
				if (data == datetimeMinValue) data = DateTime.MinValue;
				return data.Value;
			}
			
			set
			{
				// Values below the SQL datetime minimum are raised to that minimum before storing.
				DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
				if (value < datetimeMinValue) value = datetimeMinValue;
				if(base.SetSystemDateTime(ManifestMetadata.ColumnNames.ManifestDate, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestDate);
				}
			}
		}
		#endregion
		

		#region IdVehicle

		public virtual System.Int64? IdVehicle
		{
			get
			{
				// No related-entity cache is kept for vehicles, so changing this id raises only
				// its own PropertyChanged.
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.IdVehicle);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.IdVehicle, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.IdVehicle);
				}
			}
		}
		#endregion
		

		#region VehicleName

		/// <summary>
		/// This is stored next to IdVehicle but set on its own. Changing either one leaves the
		/// other unchanged.
		/// </summary>
		public virtual System.String VehicleName
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.VehicleName) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.VehicleName);
			}
			
			set
			{
				// The column metadata is looked up by property name on each set, so the length
				// limit comes from the current metadata, not from a fixed number. If the lookup
				// returns null, no cut is made.
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.VehicleName);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.VehicleName, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.VehicleName);
				}
			}
		}
		#endregion
		

		#region ManifestType

		/// <summary>
		/// Non-nullable Int32. SetProperty accepts it only as a boxed Int32 or as text, and null
		/// text leaves it unchanged.
		/// </summary>
		public virtual System.Int32 ManifestType
		{
			get
			{
				// .Value throws when the column is null.
				return base.GetSystemInt32(ManifestMetadata.ColumnNames.ManifestType).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ManifestMetadata.ColumnNames.ManifestType, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestType);
				}
			}
		}
		#endregion
		

		#region ManifestTitle

		public virtual System.String ManifestTitle
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestTitle) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestTitle);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestTitle);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestTitle, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestTitle);
				}
			}
		}
		#endregion
		
		/// <summary>
		/// Returns the default only when the column is null. A stored empty string is returned as
		/// it is.
		/// </summary>
		public virtual string ManifestScanTypeOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanType) == null)
				return defaultValue;

			// Null has already been handled above, so this path returns the stored text through
			// the property getter, including a stored empty string.
			return this.ManifestScanType;
		}

		/// <summary>
		/// Gets a value indicating whether ManifestScanType's value is null.
		/// </summary>
		public virtual bool ManifestScanTypeIsNull
		{
			get { return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanType) == null; }
		}

		
		#region ManifestScanType

		public virtual System.String ManifestScanType
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanType) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanType);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestScanType);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestScanType, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestScanType);
				}
			}
		}
		#endregion
		
		/// <summary>
		/// This follows the same null-only default rule as ManifestScanTypeOrDefaultValue, here for
		/// ManifestScanLocation. Called with "UNKNOWN", it returns "UNKNOWN" for a null column and
		/// "" for a stored empty string.
		/// </summary>
		public virtual string ManifestScanLocationOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanLocation) == null)
				return defaultValue;

			return this.ManifestScanLocation;
		}

		/// <summary>
		/// Gets a value indicating whether ManifestScanLocation's value is null.
		/// </summary>
		public virtual bool ManifestScanLocationIsNull
		{
			get { return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanLocation) == null; }
		}

		
		#region ManifestScanLocation

		public virtual System.String ManifestScanLocation
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanLocation) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanLocation);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestScanLocation);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestScanLocation, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestScanLocation);
				}
			}
		}
		#endregion
		
		/// <summary>
		/// The same rule applies to the second scan location. A null column yields defaultValue as
		/// given, which may itself be null.
		/// </summary>
		public virtual string ManifestScanLocation2OrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanLocation2) == null)
				return defaultValue;

			return this.ManifestScanLocation2;
		}

		/// <summary>
		/// Gets a value indicating whether ManifestScanLocation2's value is null.
		/// </summary>
		public virtual bool ManifestScanLocation2IsNull
		{
			get { return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanLocation2) == null; }
		}

		
		#region ManifestScanLocation2

		public virtual System.String ManifestScanLocation2
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanLocation2) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanLocation2);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestScanLocation2);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestScanLocation2, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestScanLocation2);
				}
			}
		}
		#endregion
		

		#region IdRunsheet

		public virtual System.Int64? IdRunsheet
		{
			get
			{
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.IdRunsheet);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.IdRunsheet, value))
				{
					// A changed runsheet id clears the cached related Runsheet, so it is reloaded
					// on next access.
					this._UpToRunsheetByIdRunsheet = null;
					// PropertyChanged for the relationship fires before the event for IdRunsheet
					// itself, and both fire only after the cached Runsheet has been cleared.
					this.OnPropertyChanged("UpToRunsheetByIdRunsheet");
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.IdRunsheet);
				}
			}
		}
		#endregion
		

		#region IdDevice

		public virtual System.Int64? IdDevice
		{
			get
			{
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.IdDevice);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.IdDevice, value))
				{
					// A changed device id clears the cached related Device, so it is reloaded on
					// next access.
					this._UpToDeviceByIdDevice = null;
					this.OnPropertyChanged("UpToDeviceByIdDevice");
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.IdDevice);
				}
			}
		}
		#endregion
		

		#region ManifestBookingDate

		public virtual System.DateTime? ManifestBookingDate
		{
			get
			{
				// A null value stays null. Only the SQL datetime minimum is mapped to
				// DateTime.MinValue.
				System.Nullable<System.DateTime> data = base.GetSystemDateTime(ManifestMetadata.ColumnNames.ManifestBookingDate);
				DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
				if (data == datetimeMinValue) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Null is stored as null, and only values that are present are raised to the SQL
				// datetime minimum.
				if ( value != null)
				{
					DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
					// For example, a booking date of DateTime.MinValue is stored as the SQL
					// minimum and read back as DateTime.MinValue by the getter above.
					if (value < datetimeMinValue) value = datetimeMinValue;
				}				
				if(base.SetSystemDateTime(ManifestMetadata.ColumnNames.ManifestBookingDate, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestBookingDate);
				}
			}
		}
		#endregion

		/// <summary>
		/// This is the null-only default for the booking reference. A stored empty reference is
		/// returned as "", not replaced by defaultValue.
		/// </summary>
		public virtual string ManifestBookingReferenceOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestBookingReference) == null)
				return defaultValue;

			return this.ManifestBookingReference;
		}

		/// <summary>
		/// Gets a value indicating whether ManifestBookingReference's value is null.
		/// </summary>
		public virtual bool ManifestBookingReferenceIsNull
		{
			get { return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestBookingReference) == null; }
		}

		
		#region ManifestBookingReference

		public virtual System.String ManifestBookingReference
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestBookingReference) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestBookingReference);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestBookingReference);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestBookingReference, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestBookingReference);
				}
			}
		}
		#endregion
		

		#region ManifestStatus

		public virtual System.Int32 ManifestStatus
		{
			get
			{
				// .Value throws when the column is null.
				return base.GetSystemInt32(ManifestMetadata.ColumnNames.ManifestStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ManifestMetadata.ColumnNames.ManifestStatus, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestStatus);
				}
			}
		}
		#endregion
		

		#region ManifestDepartureTime

		/// <summary>
		/// Follows the same nullable date rules as ManifestBookingDate: null stays null, dates
		/// below the SQL minimum are raised to it, and that minimum reads back as
		/// DateTime.MinValue.
		/// </summary>
		public virtual System.DateTime? ManifestDepartureTime
		{
			get
			{
				System.Nullable<System.DateTime> data = base.GetSystemDateTime(ManifestMetadata.ColumnNames.ManifestDepartureTime);
				DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
				if (data == datetimeMinValue) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				if ( value != null)
				{
					DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
					if (value < datetimeMinValue) value = datetimeMinValue;
				}				
				if(base.SetSystemDateTime(ManifestMetadata.ColumnNames.ManifestDepartureTime, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestDepartureTime);
				}
			}
		}
		#endregion
		

		#region ManifestArrivalTime

		/// <summary>
		/// Arrival and departure are stored separately, and this class makes no comparison between
		/// them.
		/// </summary>
		public virtual System.DateTime? ManifestArrivalTime
		{
			get
			{
				System.Nullable<System.DateTime> data = base.GetSystemDateTime(ManifestMetadata.ColumnNames.ManifestArrivalTime);
				DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
				if (data == datetimeMinValue) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				if ( value != null)
				{
					DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
					if (value < datetimeMinValue) value = datetimeMinValue;
				}				
				if(base.SetSystemDateTime(ManifestMetadata.ColumnNames.ManifestArrivalTime, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestArrivalTime);
				}
			}
		}
		#endregion
		

		#region CustomerIdClient

		/// <summary>
		/// This holds a client id but, unlike IdClient, has no cached related entity, so setting it
		/// clears nothing.
		/// </summary>
		public virtual System.Int64? CustomerIdClient
		{
			get
			{
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.CustomerIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.CustomerIdClient, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.CustomerIdClient);
				}
			}
		}
		#endregion

		/// <summary>
		/// This is the null-only default for the override scan type. It reads the raw column, so an
		/// empty override is told apart from a missing one.
		/// </summary>
		public virtual string ManifestOverrideScanTypeOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestOverrideScanType) == null)
				return defaultValue;

			return this.ManifestOverrideScanType;
		}

		/// <summary>
		/// Gets a value indicating whether ManifestOverrideScanType's value is null.
		/// </summary>
		public virtual bool ManifestOverrideScanTypeIsNull
		{
			get { return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestOverrideScanType) == null; }
		}

		
		#region ManifestOverrideScanType

		public virtual System.String ManifestOverrideScanType
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestOverrideScanType) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestOverrideScanType);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestOverrideScanType);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestOverrideScanType, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestOverrideScanType);
				}
			}
		}
		#endregion

		/// <summary>
		/// This is the null-only default for the scan event tag, following the same rule as the
		/// other OrDefaultValue methods.
		/// </summary>
		public virtual string ManifestScanEventTagOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanEventTag) == null)
				return defaultValue;

			return this.ManifestScanEventTag;
		}

		/// <summary>
		/// Gets a value indicating whether ManifestScanEventTag's value is null.
		/// </summary>
		public virtual bool ManifestScanEventTagIsNull
		{
			get { return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanEventTag) == null; }
		}

		
		#region ManifestScanEventTag

		public virtual System.String ManifestScanEventTag
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanEventTag) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestScanEventTag);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestScanEventTag);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestScanEventTag, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestScanEventTag);
				}
			}
		}
		#endregion
		

		#region ManifestCreatedDateIdTimeZone

		/// <summary>
		/// A plain nullable Int64. Setting ManifestCreatedDate neither sets nor checks it, so
		/// callers keep the two in step themselves.
		/// </summary>
		public virtual System.Int64? ManifestCreatedDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.ManifestCreatedDateIdTimeZone);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.ManifestCreatedDateIdTimeZone, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestCreatedDateIdTimeZone);
				}
			}
		}
		#endregion
		

		#region ManifestBookingDateIdTimeZone

		/// <summary>
		/// Likewise, this is independent of ManifestBookingDate and is not changed when that date
		/// changes.
		/// </summary>
		public virtual System.Int64? ManifestBookingDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.ManifestBookingDateIdTimeZone);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.ManifestBookingDateIdTimeZone, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestBookingDateIdTimeZone);
				}
			}
		}
		#endregion
		

		#region ManifestIdConsignmentLink

		public virtual System.Int64? ManifestIdConsignmentLink
		{
			get
			{
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.ManifestIdConsignmentLink);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.ManifestIdConsignmentLink, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestIdConsignmentLink);
				}
			}
		}
		#endregion
		

		#region AgentIdClient

		/// <summary>
		/// This is another client id without a cached entity. Only IdClient clears
		/// UpToClientByIdClient.
		/// </summary>
		public virtual System.Int64? AgentIdClient
		{
			get
			{
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.AgentIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.AgentIdClient, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.AgentIdClient);
				}
			}
		}
		#endregion
		

		#region ManifestPickupCloseTime

		/// <summary>
		/// Same nullable date handling as the other event times: null is kept, and early dates are
		/// raised to the SQL minimum.
		/// </summary>
		public virtual System.DateTime? ManifestPickupCloseTime
		{
			get
			{
				System.Nullable<System.DateTime> data = base.GetSystemDateTime(ManifestMetadata.ColumnNames.ManifestPickupCloseTime);
				DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
				if (data == datetimeMinValue) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				if ( value != null)
				{
					DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
					if (value < datetimeMinValue) value = datetimeMinValue;
				}				
				if(base.SetSystemDateTime(ManifestMetadata.ColumnNames.ManifestPickupCloseTime, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestPickupCloseTime);
				}
			}
		}
		#endregion

		/// <summary>
		/// This is the null-only default for the reference number. A stored empty string is
		/// returned as "".
		/// </summary>
		public virtual string ManifestReferenceNumberOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestReferenceNumber) == null)
				return defaultValue;

			return this.ManifestReferenceNumber;
		}

		/// <summary>
		/// Gets a value indicating whether ManifestReferenceNumber's value is null.
		/// </summary>
		public virtual bool ManifestReferenceNumberIsNull
		{
			get { return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestReferenceNumber) == null; }
		}

		
		#region ManifestReferenceNumber

		public virtual System.String ManifestReferenceNumber
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestReferenceNumber) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestReferenceNumber);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestReferenceNumber);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestReferenceNumber, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestReferenceNumber);
				}
			}
		}
		#endregion
		

		#region IdVehicle2

		/// <summary>
		/// The extra vehicle ids IdVehicle2 to IdVehicle5 are independent nullable columns. None of
		/// them is tied to VehicleName or to a cached related entity.
		/// </summary>
		public virtual System.Int64? IdVehicle2
		{
			get
			{
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.IdVehicle2);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.IdVehicle2, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.IdVehicle2);
				}
			}
		}
		#endregion
		

		#region IdVehicle3

		public virtual System.Int64? IdVehicle3
		{
			get
			{
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.IdVehicle3);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.IdVehicle3, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.IdVehicle3);
				}
			}
		}
		#endregion
		

		#region ManifestTotalWeight

		/// <summary>
		/// No rounding or range check is applied here, so the value goes to the base setter as
		/// given.
		/// </summary>
		public virtual System.Decimal? ManifestTotalWeight
		{
			get
			{
				return base.GetSystemDecimal(ManifestMetadata.ColumnNames.ManifestTotalWeight);
			}
			
			set
			{
				if(base.SetSystemDecimal(ManifestMetadata.ColumnNames.ManifestTotalWeight, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestTotalWeight);
				}
			}
		}
		#endregion
		

		#region ManifesetTotalCubic

		/// <summary>
		/// The same ManifesetTotalCubic spelling is used for the column name constant, the property
		/// name constant, the esStrings member and the SetProperty cases. These lookups only line
		/// up while all of them keep that one spelling.
		/// </summary>
		public virtual System.Decimal? ManifesetTotalCubic
		{
			get
			{
				return base.GetSystemDecimal(ManifestMetadata.ColumnNames.ManifesetTotalCubic);
			}
			
			set
			{
				if(base.SetSystemDecimal(ManifestMetadata.ColumnNames.ManifesetTotalCubic, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifesetTotalCubic);
				}
			}
		}
		#endregion
		

		#region ManifestTotalQty

		/// <summary>
		/// The totals are stored as given. Nothing in this class works them out from other rows or
		/// checks them against each other.
		/// </summary>
		public virtual System.Int32? ManifestTotalQty
		{
			get
			{
				return base.GetSystemInt32(ManifestMetadata.ColumnNames.ManifestTotalQty);
			}
			
			set
			{
				if(base.SetSystemInt32(ManifestMetadata.ColumnNames.ManifestTotalQty, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestTotalQty);
				}
			}
		}
		#endregion
		

		#region ManifestTotalPallets

		public virtual System.Int32? ManifestTotalPallets
		{
			get
			{
				return base.GetSystemInt32(ManifestMetadata.ColumnNames.ManifestTotalPallets);
			}
			
			set
			{
				if(base.SetSystemInt32(ManifestMetadata.ColumnNames.ManifestTotalPallets, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestTotalPallets);
				}
			}
		}
		#endregion
		

		#region ManifestTotalSkids

		public virtual System.Int32? ManifestTotalSkids
		{
			get
			{
				return base.GetSystemInt32(ManifestMetadata.ColumnNames.ManifestTotalSkids);
			}
			
			set
			{
				if(base.SetSystemInt32(ManifestMetadata.ColumnNames.ManifestTotalSkids, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestTotalSkids);
				}
			}
		}
		#endregion
		

		#region ManifestTotalNonPalletSkids

		public virtual System.Int32? ManifestTotalNonPalletSkids
		{
			get
			{
				return base.GetSystemInt32(ManifestMetadata.ColumnNames.ManifestTotalNonPalletSkids);
			}
			
			set
			{
				if(base.SetSystemInt32(ManifestMetadata.ColumnNames.ManifestTotalNonPalletSkids, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestTotalNonPalletSkids);
				}
			}
		}
		#endregion
		

		#region ManifestTotalConCount

		public virtual System.Int32? ManifestTotalConCount
		{
			get
			{
				return base.GetSystemInt32(ManifestMetadata.ColumnNames.ManifestTotalConCount);
			}
			
			set
			{
				if(base.SetSystemInt32(ManifestMetadata.ColumnNames.ManifestTotalConCount, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestTotalConCount);
				}
			}
		}
		#endregion
		
		/// <summary>
		/// This is the null-only default for the memo. The memo setter still cuts text to the
		/// column length when the column reports a positive length.
		/// </summary>
		public virtual string ManifestMemoOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestMemo) == null)
				return defaultValue;

			return this.ManifestMemo;
		}

		/// <summary>
		/// Gets a value indicating whether ManifestMemo's value is null.
		/// </summary>
		public virtual bool ManifestMemoIsNull
		{
			get { return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestMemo) == null; }
		}

		
		#region ManifestMemo

		public virtual System.String ManifestMemo
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestMemo) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestMemo);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestMemo);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestMemo, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestMemo);
				}
			}
		}
		#endregion

		/// <summary>
		/// This is the null-only default for the linehaul driver name, following the same rule as
		/// the other text fields.
		/// </summary>
		public virtual string ManifestLinehaulDriverNameOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestLinehaulDriverName) == null)
				return defaultValue;

			return this.ManifestLinehaulDriverName;
		}

		/// <summary>
		/// Gets a value indicating whether ManifestLinehaulDriverName's value is null.
		/// </summary>
		public virtual bool ManifestLinehaulDriverNameIsNull
		{
			get { return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestLinehaulDriverName) == null; }
		}

		
		#region ManifestLinehaulDriverName

		public virtual System.String ManifestLinehaulDriverName
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestLinehaulDriverName) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestLinehaulDriverName);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestLinehaulDriverName);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestLinehaulDriverName, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestLinehaulDriverName);
				}
			}
		}
		#endregion
		

		#region ManifestCreatedViaLinehaulController

		/// <summary>
		/// This field has three states: true, false and null. Null stays distinct from false in
		/// both views, because the text view shows "" for null and "True" or "False" otherwise.
		/// </summary>
		public virtual System.Boolean? ManifestCreatedViaLinehaulController
		{
			get
			{
				return base.GetSystemBoolean(ManifestMetadata.ColumnNames.ManifestCreatedViaLinehaulController);
			}
			
			set
			{
				if(base.SetSystemBoolean(ManifestMetadata.ColumnNames.ManifestCreatedViaLinehaulController, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestCreatedViaLinehaulController);
				}
			}
		}
		#endregion
		

		#region ManifestRunsheetReportableCost

		public virtual System.Decimal? ManifestRunsheetReportableCost
		{
			get
			{
				return base.GetSystemDecimal(ManifestMetadata.ColumnNames.ManifestRunsheetReportableCost);
			}
			
			set
			{
				if(base.SetSystemDecimal(ManifestMetadata.ColumnNames.ManifestRunsheetReportableCost, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestRunsheetReportableCost);
				}
			}
		}
		#endregion
		

		#region ManifestCalculateReportableCost

		/// <summary>
		/// Stored independently of ManifestRunsheetReportableCost, so setting either one leaves the
		/// other unchanged.
		/// </summary>
		public virtual System.Boolean? ManifestCalculateReportableCost
		{
			get
			{
				return base.GetSystemBoolean(ManifestMetadata.ColumnNames.ManifestCalculateReportableCost);
			}
			
			set
			{
				if(base.SetSystemBoolean(ManifestMetadata.ColumnNames.ManifestCalculateReportableCost, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestCalculateReportableCost);
				}
			}
		}
		#endregion
		

		#region IdVehicle4

		public virtual System.Int64? IdVehicle4
		{
			get
			{
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.IdVehicle4);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.IdVehicle4, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.IdVehicle4);
				}
			}
		}
		#endregion
		

		#region IdVehicle5

		public virtual System.Int64? IdVehicle5
		{
			get
			{
				return base.GetSystemInt64(ManifestMetadata.ColumnNames.IdVehicle5);
			}
			
			set
			{
				if(base.SetSystemInt64(ManifestMetadata.ColumnNames.IdVehicle5, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.IdVehicle5);
				}
			}
		}
		#endregion

		/// <summary>
		/// This is the null-only default for ManifestBiCrc, with the same rule as the other text
		/// fields.
		/// </summary>
		public virtual string ManifestBiCrcOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestBiCrc) == null)
				return defaultValue;

			return this.ManifestBiCrc;
		}

		/// <summary>
		/// Gets a value indicating whether ManifestBiCrc's value is null.
		/// </summary>
		public virtual bool ManifestBiCrcIsNull
		{
			get { return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestBiCrc) == null; }
		}

		
		#region ManifestBiCrc

		/// <summary>
		/// Handled as ordinary text with the same cut-to-length rule. Nothing in this class
		/// computes it from other fields.
		/// </summary>
		public virtual System.String ManifestBiCrc
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestBiCrc) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestBiCrc);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestBiCrc);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestBiCrc, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestBiCrc);
				}
			}
		}
		#endregion
		

		#region ManifestClosedTime

		/// <summary>
		/// Nullable like the other event times. Setting it changes no other field, ManifestStatus
		/// included.
		/// </summary>
		public virtual System.DateTime? ManifestClosedTime
		{
			get
			{
				System.Nullable<System.DateTime> data = base.GetSystemDateTime(ManifestMetadata.ColumnNames.ManifestClosedTime);
				DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
				if (data == datetimeMinValue) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				if ( value != null)
				{
					DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
					if (value < datetimeMinValue) value = datetimeMinValue;
				}				
				if(base.SetSystemDateTime(ManifestMetadata.ColumnNames.ManifestClosedTime, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestClosedTime);
				}
			}
		}
		#endregion
		

		#region ManifestPickupReadyTime

		public virtual System.DateTime? ManifestPickupReadyTime
		{
			get
			{
				System.Nullable<System.DateTime> data = base.GetSystemDateTime(ManifestMetadata.ColumnNames.ManifestPickupReadyTime);
				DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
				if (data == datetimeMinValue) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				if ( value != null)
				{
					DateTime datetimeMinValue = SqlDateTime.MinValue.Value;
					if (value < datetimeMinValue) value = datetimeMinValue;
				}				
				if(base.SetSystemDateTime(ManifestMetadata.ColumnNames.ManifestPickupReadyTime, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestPickupReadyTime);
				}
			}
		}
		#endregion

		/// <summary>
		/// This is the null-only default for the system notes. A stored empty string is returned as
		/// "", not as defaultValue.
		/// </summary>
		public virtual string ManifestSystemNotesOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestSystemNotes) == null)
				return defaultValue;

			return this.ManifestSystemNotes;
		}

		/// <summary>
		/// Gets a value indicating whether ManifestSystemNotes's value is null.
		/// </summary>
		public virtual bool ManifestSystemNotesIsNull
		{
			get { return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestSystemNotes) == null; }
		}

		
		#region ManifestSystemNotes

		public virtual System.String ManifestSystemNotes
		{
			get
			{
				if (base.GetSystemString(ManifestMetadata.ColumnNames.ManifestSystemNotes) == null)
					return String.Empty;
					
				return base.GetSystemString(ManifestMetadata.ColumnNames.ManifestSystemNotes);
			}
			
			set
			{
				esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(ManifestMetadata.PropertyNames.ManifestSystemNotes);
				if (colmeta != null)
				{
					int clen = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > clen && clen > 0)
						value = value.Substring(0, clen);
				}
				
				if(base.SetSystemString(ManifestMetadata.ColumnNames.ManifestSystemNotes, value))
				{
					this.OnPropertyChanged(ManifestMetadata.PropertyNames.ManifestSystemNotes);
				}
			}
		}
		#endregion
		
		#endregion	
		
		#region String Properties
		
		/// <summary>
		/// Hidden from property grids. The wrapper is created on first use, and it is not
		/// serialized, so it is rebuilt after deserialization.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get 
			{
				if (esstrings == null)
				{
					// The wrapper keeps a reference to this entity and reads it on each access, so
					// its text always shows the entity's current values.
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Text view of each field. Getters return an empty string for null. Setters parse using
		/// the current culture, so the text format of dates and decimals depends on the thread
		/// culture.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// The entity is fixed at construction, so each wrapper serves only the manifest it was
			/// created with.
			/// </summary>
			public esStrings(esManifest entity)
			{
				this.entity = entity;
			}
			
			
		public System.String IdManifest
			{
				get
				{
					// entity.IdManifest throws when the key column is null, so reading this text
					// on a new entity without an id throws instead of returning "".
					System.Int64? data = entity.IdManifest;
					// Convert.ToString formats with the current culture. An id of 1234 gives
					// "1234", with no group separators.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				// An empty or null value is ignored, because the key column cannot be null.
				set
				{
					if(value != null && value.Length > 0)
						entity.IdManifest = System.Convert.ToInt64(value);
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
					// Empty or null text clears the field to null, while other text must parse as
					// Int64 or the setter throws.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
		public System.String ManifestCreatedDate
			{
				get
				{
					// The non-nullable ManifestCreatedDate is lifted into DateTime? here. Its
					// getter throws on a null column before this line finishes, and a stored SQL
					// minimum comes back as the text of DateTime.MinValue.
					System.DateTime? data = entity.ManifestCreatedDate;
					// The text uses the current culture's general date and time format, so it may
					// not parse back under another culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				// An empty value is ignored, because this date is not nullable. Other text must
				// parse as a date.
				set
				{
					if(value != null && value.Length > 0)
						entity.ManifestCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
		public System.String ManifestCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.ManifestCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestCreatedIdUser = null;
					else
						entity.ManifestCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			
		public System.String ManifestNumber
			{
				get
				{
					// entity.ManifestNumber already turns null into "", so this getter returns ""
					// for both a null and an empty column.
					System.String data = entity.ManifestNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, not as an empty string.
					if(value == null || value.Length == 0)
						entity.ManifestNumber = null;
					else
						entity.ManifestNumber = System.Convert.ToString(value);
				}
			}
			
		public System.String ManifestDate
			{
				get
				{
					// As with ManifestCreatedDate, a null column makes entity.ManifestDate throw
					// before any text is produced.
					System.DateTime? data = entity.ManifestDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime throws FormatException for text that is not a date in the
					// current culture. A parsed date is then clamped by the entity setter.
					if(value != null && value.Length > 0)
						entity.ManifestDate = System.Convert.ToDateTime(value);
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
					// Text must be a whole number within Int64's range. "12" sets 12, "12.0"
					// throws FormatException, and "99999999999999999999" throws OverflowException.
					if(value == null || value.Length == 0)
						entity.IdVehicle = null;
					else
						entity.IdVehicle = System.Convert.ToInt64(value);
				}
			}
			
		public System.String VehicleName
			{
				get
				{
					System.String data = entity.VehicleName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// The value is set through the entity property, so text longer than the column
					// is still cut to the column's length.
					if(value == null || value.Length == 0)
						entity.VehicleName = null;
					else
						entity.VehicleName = System.Convert.ToString(value);
				}
			}
			
		public System.String ManifestType
			{
				get
				{
					// entity.ManifestType is non-nullable and throws on a null column, so this
					// text view throws as well in that case.
					System.Int32? data = entity.ManifestType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				// An empty value is ignored, because this field is not nullable.
				set
				{
					// Text such as "3" sets 3. Text outside Int32's range throws
					// OverflowException, and a single space throws FormatException.
					if(value != null && value.Length > 0)
						entity.ManifestType = System.Convert.ToInt32(value);
				}
			}
			
		public System.String ManifestTitle
			{
				get
				{
					System.String data = entity.ManifestTitle;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestTitle = null;
					else
						entity.ManifestTitle = System.Convert.ToString(value);
				}
			}
			
		public System.String ManifestScanType
			{
				get
				{
					System.String data = entity.ManifestScanType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// A single space is non-empty text and is stored as a space, not as null. Only
					// zero-length text clears the field.
					if(value == null || value.Length == 0)
						entity.ManifestScanType = null;
					else
						entity.ManifestScanType = System.Convert.ToString(value);
				}
			}
			
		public System.String ManifestScanLocation
			{
				get
				{
					System.String data = entity.ManifestScanLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestScanLocation = null;
					else
						entity.ManifestScanLocation = System.Convert.ToString(value);
				}
			}
			
		public System.String ManifestScanLocation2
			{
				get
				{
					System.String data = entity.ManifestScanLocation2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestScanLocation2 = null;
					else
						entity.ManifestScanLocation2 = System.Convert.ToString(value);
				}
			}
			
		public System.String IdRunsheet
			{
				get
				{
					System.Int64? data = entity.IdRunsheet;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// A new runsheet id set from text also clears the cached Runsheet, through the
					// entity setter.
					if(value == null || value.Length == 0)
						entity.IdRunsheet = null;
					else
						entity.IdRunsheet = System.Convert.ToInt64(value);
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
					// Likewise, a changed device id given as text clears the cached Device.
					if(value == null || value.Length == 0)
						entity.IdDevice = null;
					else
						entity.IdDevice = System.Convert.ToInt64(value);
				}
			}
			
		public System.String ManifestBookingDate
			{
				get
				{
					// A null booking date gives "". Any other value gives the date and time in the
					// current culture's format.
					System.DateTime? data = entity.ManifestBookingDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the date to null.
					if(value == null || value.Length == 0)
						entity.ManifestBookingDate = null;
					else
						entity.ManifestBookingDate = System.Convert.ToDateTime(value);
				}
			}
			
		public System.String ManifestBookingReference
			{
				get
				{
					System.String data = entity.ManifestBookingReference;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestBookingReference = null;
					else
						entity.ManifestBookingReference = System.Convert.ToString(value);
				}
			}
			
		public System.String ManifestStatus
			{
				get
				{
					// entity.ManifestStatus throws on a null column, so this text view throws too
					// rather than returning "".
					System.Int32? data = entity.ManifestStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty value is ignored, because this field is not nullable.
					if(value != null && value.Length > 0)
						entity.ManifestStatus = System.Convert.ToInt32(value);
				}
			}
			
		public System.String ManifestDepartureTime
			{
				get
				{
					System.DateTime? data = entity.ManifestDepartureTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Text is parsed by Convert.ToDateTime in the current culture, so the same
					// digits can give a different day and month under another culture.
					if(value == null || value.Length == 0)
						entity.ManifestDepartureTime = null;
					else
						entity.ManifestDepartureTime = System.Convert.ToDateTime(value);
				}
			}
			
		public System.String ManifestArrivalTime
			{
				get
				{
					System.DateTime? data = entity.ManifestArrivalTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestArrivalTime = null;
					else
						entity.ManifestArrivalTime = System.Convert.ToDateTime(value);
				}
			}
			
		public System.String CustomerIdClient
			{
				get
				{
					System.Int64? data = entity.CustomerIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CustomerIdClient = null;
					else
						entity.CustomerIdClient = System.Convert.ToInt64(value);
				}
			}
			
		public System.String ManifestOverrideScanType
			{
				get
				{
					System.String data = entity.ManifestOverrideScanType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestOverrideScanType = null;
					else
						entity.ManifestOverrideScanType = System.Convert.ToString(value);
				}
			}
			
		public System.String ManifestScanEventTag
			{
				get
				{
					System.String data = entity.ManifestScanEventTag;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestScanEventTag = null;
					else
						entity.ManifestScanEventTag = System.Convert.ToString(value);
				}
			}
			
		public System.String ManifestCreatedDateIdTimeZone
			{
				get
				{
					System.Int64? data = entity.ManifestCreatedDateIdTimeZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestCreatedDateIdTimeZone = null;
					else
						entity.ManifestCreatedDateIdTimeZone = System.Convert.ToInt64(value);
				}
			}
			
		public System.String ManifestBookingDateIdTimeZone
			{
				get
				{
					System.Int64? data = entity.ManifestBookingDateIdTimeZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestBookingDateIdTimeZone = null;
					else
						entity.ManifestBookingDateIdTimeZone = System.Convert.ToInt64(value);
				}
			}
			
		public System.String ManifestIdConsignmentLink
			{
				get
				{
					System.Int64? data = entity.ManifestIdConsignmentLink;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestIdConsignmentLink = null;
					else
						entity.ManifestIdConsignmentLink = System.Convert.ToInt64(value);
				}
			}
			
		public System.String AgentIdClient
			{
				get
				{
					System.Int64? data = entity.AgentIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.AgentIdClient = null;
					else
						entity.AgentIdClient = System.Convert.ToInt64(value);
				}
			}
			
		public System.String ManifestPickupCloseTime
			{
				get
				{
					System.DateTime? data = entity.ManifestPickupCloseTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestPickupCloseTime = null;
					else
						entity.ManifestPickupCloseTime = System.Convert.ToDateTime(value);
				}
			}
			
		public System.String ManifestReferenceNumber
			{
				get
				{
					System.String data = entity.ManifestReferenceNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestReferenceNumber = null;
					else
						entity.ManifestReferenceNumber = System.Convert.ToString(value);
				}
			}
			
		public System.String IdVehicle2
			{
				get
				{
					System.Int64? data = entity.IdVehicle2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdVehicle2 = null;
					else
						entity.IdVehicle2 = System.Convert.ToInt64(value);
				}
			}
			
		public System.String IdVehicle3
			{
				get
				{
					System.Int64? data = entity.IdVehicle3;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdVehicle3 = null;
					else
						entity.IdVehicle3 = System.Convert.ToInt64(value);
				}
			}
			
		public System.String ManifestTotalWeight
			{
				get
				{
					System.Decimal? data = entity.ManifestTotalWeight;
					// Decimal text uses the current culture's separator, so a weight of 1234.5 may
					// read back as "1234,5".
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the field, while other text is parsed as a decimal in the
					// current culture, for example "1,5" under a comma-decimal culture.
					if(value == null || value.Length == 0)
						entity.ManifestTotalWeight = null;
					else
						entity.ManifestTotalWeight = System.Convert.ToDecimal(value);
				}
			}
			
		public System.String ManifesetTotalCubic
			{
				get
				{
					System.Decimal? data = entity.ManifesetTotalCubic;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsing follows the same culture rules as ManifestTotalWeight. Empty text
					// clears the field.
					if(value == null || value.Length == 0)
						entity.ManifesetTotalCubic = null;
					else
						entity.ManifesetTotalCubic = System.Convert.ToDecimal(value);
				}
			}
			
		public System.String ManifestTotalQty
			{
				get
				{
					System.Int32? data = entity.ManifestTotalQty;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Text such as "5" sets 5. "5.5" throws FormatException, because
					// Convert.ToInt32 accepts only whole numbers.
					if(value == null || value.Length == 0)
						entity.ManifestTotalQty = null;
					else
						entity.ManifestTotalQty = System.Convert.ToInt32(value);
				}
			}
			
		public System.String ManifestTotalPallets
			{
				get
				{
					System.Int32? data = entity.ManifestTotalPallets;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestTotalPallets = null;
					else
						entity.ManifestTotalPallets = System.Convert.ToInt32(value);
				}
			}
			
		public System.String ManifestTotalSkids
			{
				get
				{
					System.Int32? data = entity.ManifestTotalSkids;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestTotalSkids = null;
					else
						entity.ManifestTotalSkids = System.Convert.ToInt32(value);
				}
			}
			
		public System.String ManifestTotalNonPalletSkids
			{
				get
				{
					System.Int32? data = entity.ManifestTotalNonPalletSkids;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestTotalNonPalletSkids = null;
					else
						entity.ManifestTotalNonPalletSkids = System.Convert.ToInt32(value);
				}
			}
			
		public System.String ManifestTotalConCount
			{
				get
				{
					System.Int32? data = entity.ManifestTotalConCount;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestTotalConCount = null;
					else
						entity.ManifestTotalConCount = System.Convert.ToInt32(value);
				}
			}
			
		public System.String ManifestMemo
			{
				get
				{
					System.String data = entity.ManifestMemo;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestMemo = null;
					else
						entity.ManifestMemo = System.Convert.ToString(value);
				}
			}
			
		public System.String ManifestLinehaulDriverName
			{
				get
				{
					System.String data = entity.ManifestLinehaulDriverName;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestLinehaulDriverName = null;
					else
						entity.ManifestLinehaulDriverName = System.Convert.ToString(value);
				}
			}
			
		public System.String ManifestCreatedViaLinehaulController
			{
				get
				{
					System.Boolean? data = entity.ManifestCreatedViaLinehaulController;
					// Convert.ToString on a bool gives "True" or "False", which the setter below
					// accepts back.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Only "True" or "False" are accepted, in any letter case. Other text such as
					// "1" throws.
					if(value == null || value.Length == 0)
						entity.ManifestCreatedViaLinehaulController = null;
					else
						entity.ManifestCreatedViaLinehaulController = System.Convert.ToBoolean(value);
				}
			}
			
		public System.String ManifestRunsheetReportableCost
			{
				get
				{
					System.Decimal? data = entity.ManifestRunsheetReportableCost;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestRunsheetReportableCost = null;
					else
						entity.ManifestRunsheetReportableCost = System.Convert.ToDecimal(value);
				}
			}
			
		public System.String ManifestCalculateReportableCost
			{
				get
				{
					System.Boolean? data = entity.ManifestCalculateReportableCost;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Accepts the same "True" or "False" text as
					// ManifestCreatedViaLinehaulController. Leading and trailing white space is
					// allowed, but "yes" or "1" throws FormatException.
					if(value == null || value.Length == 0)
						entity.ManifestCalculateReportableCost = null;
					else
						entity.ManifestCalculateReportableCost = System.Convert.ToBoolean(value);
				}
			}
			
		public System.String IdVehicle4
			{
				get
				{
					System.Int64? data = entity.IdVehicle4;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdVehicle4 = null;
					else
						entity.IdVehicle4 = System.Convert.ToInt64(value);
				}
			}
			
		public System.String IdVehicle5
			{
				get
				{
					System.Int64? data = entity.IdVehicle5;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdVehicle5 = null;
					else
						entity.IdVehicle5 = System.Convert.ToInt64(value);
				}
			}
			
		public System.String ManifestBiCrc
			{
				get
				{
					System.String data = entity.ManifestBiCrc;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestBiCrc = null;
					else
						entity.ManifestBiCrc = System.Convert.ToString(value);
				}
			}
			
		public System.String ManifestClosedTime
			{
				get
				{
					System.DateTime? data = entity.ManifestClosedTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestClosedTime = null;
					else
						entity.ManifestClosedTime = System.Convert.ToDateTime(value);
				}
			}
			
		public System.String ManifestPickupReadyTime
			{
				get
				{
					System.DateTime? data = entity.ManifestPickupReadyTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestPickupReadyTime = null;
					else
						entity.ManifestPickupReadyTime = System.Convert.ToDateTime(value);
				}
			}
			
		public System.String ManifestSystemNotes
			{
				get
				{
					System.String data = entity.ManifestSystemNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ManifestSystemNotes = null;
					else
						entity.ManifestSystemNotes = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Set once in the constructor and never reassigned here, so the wrapper stays bound to
			/// the entity that was passed in.
			/// </summary>
			private esManifest entity;
		}
		
		/// <summary>
		/// This is excluded from serialization, and the str getter recreates it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
	   	#region IHierarchical Members

		/// <summary>
		/// Column metadata comes from the shared ManifestMetadata, which drives property lookup and
		/// the length limits.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			// Returns ManifestMetadata.Meta() on each read. FindByPropertyName in SetProperty, in
			// the string setters and in GetColumnLength all use what that method returns.
			get { return ManifestMetadata.Meta(); }
		}
	    #endregion		
		
	
		#region Query Logic
		/// <summary>
		/// The query is created lazily, once per entity, and takes the entity's connection name as
		/// it stands at that moment. Later changes to es.Connection.Name do not reach a query that
		/// already exists.
		/// </summary>
		public ManifestQuery Query
		{
			get
			{
				
				if (this.query == null)
				{
					this.query = new ManifestQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}
		
		/// <summary>
		/// Loads through the given query and logs how long it took, using UTC timestamps taken
		/// before and after the load. The given query replaces any cached one, so later reads of
		/// Query return this same instance. The logged row count is always 1, whatever the load
		/// returned.
		/// </summary>
		public bool Load(ManifestQuery query)
		{
			// Timing starts before the query is stored and initialized, so the logged time covers
			// that setup as well as the load.
			DateTime qStart = DateTime.UtcNow;
			// The query must be stored before InitQuery and Query.Load run, because Query returns
			// the cached field and would otherwise build a fresh query with no Where clause.
			this.query = query;
			// InitQuery runs again even for a query that Query already set up. It assigns the same
			// callback and keeps an existing connection, so running it twice leaves the query as
			// it was.
			this.InitQuery(this.query);
			// this.Query returns the query stored above, because the field is no longer null, so
			// this runs the caller's query with its filters.
			bool retVal = this.Query.Load();
			DateTime qStop = DateTime.UtcNow;

			// This reads LastQuery from the stored query after the load, so the log records the
			// SQL that actually ran on this entity's query.
			Manifest.LogDatabasePerformance(qStart, qStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			// If the logging call above throws, the exception reaches the caller and this result
			// is not returned, even though the load already ran.
			return retVal;
		}
		
		/// <summary>
		/// Wires the query's load callback back into this entity, so loaded rows fill this object.
		/// </summary>
		protected void InitQuery(ManifestQuery query)
		{
			// Loaded rows go to this entity's OnQueryLoaded. If one query is given to two
			// entities, only the entity that last ran InitQuery on it is filled.
			query.OnLoadDelegate = base.OnQueryLoaded;
			
			// An existing connection on the query is kept. The entity's connection is used only as
			// a fallback.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((EntitySpaces.Core.IEntity)this).Connection;
			}		
		}
		#endregion
		
		#region GetColumnLength
		
		/// <summary>
		/// Returns the maximum character length for a property name, not a column name, because the
		/// lookup is by property name. Unknown names give 0, and so do columns with no character
		/// length, for example numeric ones.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (colmeta != null)
			{
				// For a text property such as ManifestNumber, this returns the column's declared
				// maximum, the same value the setter uses to cut input.
				return (int)colmeta.CharacterMaxLength;
			}
			
			return 0;
		}
		
		#endregion
		
	}
}
