using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using BusinessObjects;
using DataAccess;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract, so only a derived type can be instantiated. It is marked Serializable, but the
	/// cached esStrings view is kept out of serialization by the NonSerialized field further down.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentPod : esEntity
	{
	
		/// <summary>
		/// Database group passed to SessionData when naming the connection and to every dynamic
		/// primary-key query. It stays 0, the int default, until ForceDataBaseGroup is called, so
		/// the constructor always names the connection for group 0.
		/// </summary>
		internal int forceDatabaseGroup;
		
		public esConsignmentPod()
		{
		
			// Field initialisers are the only thing that runs before this line, and none sets
			// forceDatabaseGroup, so group 0 is used here. The two literal strings name this
			// entity and the calling method for SessionData.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentPod", "Constructor");
		
		}

		/// <summary>
		/// Switches the entity to another database group. It stores the group for later
		/// LoadByPrimaryKeyDynamic calls and recomputes this entity's connection name at once. Call
		/// it before loading, because a row already loaded is not fetched again.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
				
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Recomputed here because the constructor already fixed a name for group 0. Without
			// this line the entity would keep that name even after the field changes.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ConsignmentPod", "ForceDataBaseGroup");

		}
		
		/// <summary>
		/// Declared without override, so it hides the base GetColumn instead of replacing it. Calls
		/// made through an esEntity reference reach the base version and skip
		/// GlobalMetadata.GetColumnCheck, which here receives both the raw value and the column
		/// name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Chooses the load path from the connection's own SqlAccessType. DynamicSQL builds a
		/// ConsignmentPodQuery, and every other access type uses the stored procedure. The bool
		/// from whichever load ran is returned unchanged.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idConsignmentPod)
		{
			// Read from this.es.Connection, whose name may have been replaced by
			// ForceDataBaseGroup. The access type is taken from that connection object at the
			// moment of the call.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentPod);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentPod);
		}

		/// <summary>
		/// Same dispatch, but the caller picks the access type, so the connection's own
		/// SqlAccessType setting is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idConsignmentPod)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idConsignmentPod);
			else
				return LoadByPrimaryKeyStoredProcedure(idConsignmentPod);
		}

		/// <summary>
		/// Builds a query on the same database group, then copies the query's connection name onto
		/// this entity before filtering on the key, so the entity and the query name the same
		/// connection. Load(query) then makes this query the entity's Query and wires its load
		/// callback here.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idConsignmentPod)
		{
			ConsignmentPodQuery query = new ConsignmentPodQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
			// Runs before the name is copied on the next line, so whatever connection choice
			// ReadWriteDb makes on the query is the one the entity adopts.
			query.ReadWriteDb();
		    this.es.Connection.Name = query.es2.Connection.Name;
		    // Filters on the primary key only. For example, an idConsignmentPod of 42 produces a
		    // query restricted to rows whose IdConsignmentPod equals 42.
		    query.Where(query.IdConsignmentPod == idConsignmentPod);
			return this.Load(query);
		}

		/// <summary>
		/// Passes the key under the parameter name IdConsignmentPod to the procedure named by
		/// es.spLoadByPrimaryKey. It uses whatever connection name the entity already holds and
		/// does not consult forceDatabaseGroup again.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idConsignmentPod)
		{
			esParameters parms = new esParameters();
			parms.Add("IdConsignmentPod", idConsignmentPod);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Applies each dictionary key through SetProperty, in the order the dictionary enumerates
		/// its keys. An unknown key throws part-way, and the keys applied before it stay applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}
		
		/// <summary>
		/// Sets a column by property name from a loosely typed value. Mapped names with a null or
		/// string value go through the esStrings text converters, and other values must already
		/// have the column's exact CLR type. A name missing from metadata but present as a column
		/// goes to SetColumn, and anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			esColumnMetadata column = Meta.Columns.FindByPropertyName(name);
			if (column != null)
			{
				// Null also takes this branch, so the typed switch below only ever sees non-null
				// values. Through esStrings, null or empty text clears nullable columns, while
				// IdConsignmentPod and ConsignmentPodDate ignore it and keep their value. Other
				// text is parsed with System.Convert, so "abc" for IdUser raises FormatException.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// The (string) cast cannot fail here, because the value is known to be
						// either null or a string.
						case "IdConsignmentPod": this.str.IdConsignmentPod = (string)value; break;							
						case "IdConsignment": this.str.IdConsignment = (string)value; break;							
						case "IdConsignmentImage": this.str.IdConsignmentImage = (string)value; break;							
						case "ConsignmentPodMergedImageIdFileLocation": this.str.ConsignmentPodMergedImageIdFileLocation = (string)value; break;							
						// Text for the date is parsed with Convert.ToDateTime under the current
						// culture, and the result is then clamped by the typed setter.
						case "ConsignmentPodDate": this.str.ConsignmentPodDate = (string)value; break;							
						case "ConsignmentPodDriver": this.str.ConsignmentPodDriver = (string)value; break;							
						case "IdUser": this.str.IdUser = (string)value; break;							
						case "ConsignmentPodReceivedByFirst": this.str.ConsignmentPodReceivedByFirst = (string)value; break;							
						case "ConsignmentPodReceivedByLast": this.str.ConsignmentPodReceivedByLast = (string)value; break;							
						case "ConsignmentPodRejectedNotes": this.str.ConsignmentPodRejectedNotes = (string)value; break;							
						case "ConsignmentPodDriverNotes": this.str.ConsignmentPodDriverNotes = (string)value; break;							
						case "ConsignmentPodType": this.str.ConsignmentPodType = (string)value; break;							
						case "ConsignmentPodStatus": this.str.ConsignmentPodStatus = (string)value; break;							
						case "ConsignmentPodReplicateStatus": this.str.ConsignmentPodReplicateStatus = (string)value; break;							
						case "ConsignmentPodPickupRelated": this.str.ConsignmentPodPickupRelated = (string)value; break;							
						// A numeric column reached with text, so "7" becomes the int 7, while
						// "7.5" throws FormatException from Convert.ToInt32.
						case "ConsignmentPodQtySignedFor": this.str.ConsignmentPodQtySignedFor = (string)value; break;							
						case "ConsignmentPodSignatureCoords": this.str.ConsignmentPodSignatureCoords = (string)value; break;							
						case "IdDevice": this.str.IdDevice = (string)value; break;							
						case "ConsignmentPodLat": this.str.ConsignmentPodLat = (string)value; break;							
						case "ConsignmentPodLong": this.str.ConsignmentPodLong = (string)value; break;							
						case "ConsignmentPodLatLongReadTime": this.str.ConsignmentPodLatLongReadTime = (string)value; break;							
						case "ConsignmentPodDeliveryGroupTag": this.str.ConsignmentPodDeliveryGroupTag = (string)value; break;							
						case "ConsignmentPodDateIdTimeZone": this.str.ConsignmentPodDateIdTimeZone = (string)value; break;							
						case "ConsignmentPodInternalImport": this.str.ConsignmentPodInternalImport = (string)value; break;							
						case "ConsignmentPodArrivalTime": this.str.ConsignmentPodArrivalTime = (string)value; break;							
						case "ConsignmentPodIdImportRule": this.str.ConsignmentPodIdImportRule = (string)value; break;							
						case "ConsignmentPodApiImportTag": this.str.ConsignmentPodApiImportTag = (string)value; break;							
						case "ConsignmentPodAgentIdClient": this.str.ConsignmentPodAgentIdClient = (string)value; break;							
						case "IdVehicle": this.str.IdVehicle = (string)value; break;							
						case "ConsignmentPodMinutesOnSite": this.str.ConsignmentPodMinutesOnSite = (string)value; break;							
						case "ConsignmentPodTag": this.str.ConsignmentPodTag = (string)value; break;							
						case "ConsignmentPodIdFormCompleted": this.str.ConsignmentPodIdFormCompleted = (string)value; break;							
						case "ConsignmentPodApproxDistFromKnownLocation": this.str.ConsignmentPodApproxDistFromKnownLocation = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "ConsignmentPodMinutesOnSiteGeofence": this.str.ConsignmentPodMinutesOnSiteGeofence = (string)value; break;							
					}
				}
				else
				{
					// Non-string values are matched by exact boxed type. For example, an int 5
					// passed for IdConsignment fails the Int64 test, so nothing is stored, but
					// IdConsignment is still announced as changed.
					switch (name)
					{
						case "IdConsignmentPod":
						
							// IdConsignmentPod is not nullable, and since null never arrives in
							// this branch, only a boxed Int64 is assigned here.
							if (value == null || value is System.Int64)
								this.IdConsignmentPod = (System.Int64)value;
							// Raised unconditionally after the setter's own conditional notice, so
							// a value that actually changes is announced twice and a rejected
							// value is announced once.
							OnPropertyChanged("IdConsignmentPod");
							break;
						
						case "IdConsignment":
						
							// Assigning through the property, and not the column store directly,
							// also discards the cached Consignment for the old key.
							if (value == null || value is System.Int64)
								this.IdConsignment = (System.Int64?)value;
							OnPropertyChanged("IdConsignment");
							break;
						
						case "IdConsignmentImage":
						
							if (value == null || value is System.Int64)
								this.IdConsignmentImage = (System.Int64?)value;
							OnPropertyChanged("IdConsignmentImage");
							break;
						
						case "ConsignmentPodMergedImageIdFileLocation":
						
							if (value == null || value is System.Int64)
								this.ConsignmentPodMergedImageIdFileLocation = (System.Int64?)value;
							OnPropertyChanged("ConsignmentPodMergedImageIdFileLocation");
							break;
						
						case "ConsignmentPodDate":
						
							// Goes through the typed setter, so a DateTime below
							// SqlDateTime.MinValue is raised to that floor before being stored.
							if (value == null || value is System.DateTime)
								this.ConsignmentPodDate = (System.DateTime)value;
							OnPropertyChanged("ConsignmentPodDate");
							break;
						
						case "IdUser":
						
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							OnPropertyChanged("IdUser");
							break;
						
						case "ConsignmentPodReplicateStatus":
						
							if (value == null || value is System.Int32)
								this.ConsignmentPodReplicateStatus = (System.Int32?)value;
							OnPropertyChanged("ConsignmentPodReplicateStatus");
							break;
						
						case "ConsignmentPodPickupRelated":
						
							// Only a boxed bool is accepted; the string "true" never gets here
							// because strings take the esStrings branch above.
							if (value == null || value is System.Boolean)
								this.ConsignmentPodPickupRelated = (System.Boolean?)value;
							OnPropertyChanged("ConsignmentPodPickupRelated");
							break;
						
						case "ConsignmentPodQtySignedFor":
						
							if (value == null || value is System.Int32)
								this.ConsignmentPodQtySignedFor = (System.Int32?)value;
							OnPropertyChanged("ConsignmentPodQtySignedFor");
							break;
						
						case "IdDevice":
						
							if (value == null || value is System.Int64)
								this.IdDevice = (System.Int64?)value;
							OnPropertyChanged("IdDevice");
							break;
						
						case "ConsignmentPodLatLongReadTime":
						
							if (value == null || value is System.DateTime)
								this.ConsignmentPodLatLongReadTime = (System.DateTime?)value;
							OnPropertyChanged("ConsignmentPodLatLongReadTime");
							break;
						
						case "ConsignmentPodDateIdTimeZone":
						
							if (value == null || value is System.Int64)
								this.ConsignmentPodDateIdTimeZone = (System.Int64?)value;
							OnPropertyChanged("ConsignmentPodDateIdTimeZone");
							break;
						
						case "ConsignmentPodInternalImport":
						
							if (value == null || value is System.Boolean)
								this.ConsignmentPodInternalImport = (System.Boolean?)value;
							OnPropertyChanged("ConsignmentPodInternalImport");
							break;
						
						case "ConsignmentPodArrivalTime":
						
							if (value == null || value is System.DateTime)
								this.ConsignmentPodArrivalTime = (System.DateTime?)value;
							OnPropertyChanged("ConsignmentPodArrivalTime");
							break;
						
						case "ConsignmentPodIdImportRule":
						
							if (value == null || value is System.Int64)
								this.ConsignmentPodIdImportRule = (System.Int64?)value;
							OnPropertyChanged("ConsignmentPodIdImportRule");
							break;
						
						case "ConsignmentPodAgentIdClient":
						
							if (value == null || value is System.Int64)
								this.ConsignmentPodAgentIdClient = (System.Int64?)value;
							OnPropertyChanged("ConsignmentPodAgentIdClient");
							break;
						
						case "IdVehicle":
						
							if (value == null || value is System.Int64)
								this.IdVehicle = (System.Int64?)value;
							OnPropertyChanged("IdVehicle");
							break;
						
						case "ConsignmentPodMinutesOnSite":
						
							// Decimal columns accept only a boxed decimal. A double such as 12.5
							// fails the type test and is dropped, although the change notice still
							// fires.
							if (value == null || value is System.Decimal)
								this.ConsignmentPodMinutesOnSite = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentPodMinutesOnSite");
							break;
						
						case "ConsignmentPodIdFormCompleted":
						
							if (value == null || value is System.Int64)
								this.ConsignmentPodIdFormCompleted = (System.Int64?)value;
							OnPropertyChanged("ConsignmentPodIdFormCompleted");
							break;
						
						case "ConsignmentPodApproxDistFromKnownLocation":
						
							if (value == null || value is System.Decimal)
								this.ConsignmentPodApproxDistFromKnownLocation = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentPodApproxDistFromKnownLocation");
							break;
						
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						
						case "ConsignmentPodMinutesOnSiteGeofence":
						
							if (value == null || value is System.Decimal)
								this.ConsignmentPodMinutesOnSiteGeofence = (System.Decimal?)value;
							OnPropertyChanged("ConsignmentPodMinutesOnSiteGeofence");
							break;
						
						// String-typed columns such as ConsignmentPodDriver land here when given a
						// non-string value, which is then ignored without error or notice.
						default:
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// For names absent from the metadata but present in the entity's column set. The
				// value is stored untyped, with no truncation, date clamping or change notice from
				// this class.
				this.SetColumn(name, value);
			}
			else
			{
				// A name known to neither the metadata nor the column set is rejected, with the
				// name included in the message.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Primary key. The getter calls .Value on the nullable result, so reading it while the
		/// column holds null throws InvalidOperationException.
		/// </summary>
		public virtual System.Int64 IdConsignmentPod
		{
			get
			{
				return base.GetSystemInt64("IdConsignmentPod").Value;
			}
			
			set
			{
				// As in every typed setter here, the change notice depends on the bool returned by
				// the base setter; a false result raises no event.
				if(base.SetSystemInt64("IdConsignmentPod", value))
					OnPropertyChanged("IdConsignmentPod");
			}
		}
		
		/// <summary>
		/// Cached related Consignment for IdConsignment. The key's setter nulls it whenever the key
		/// changes, so it cannot keep pointing at the old parent. A protected member name starting
		/// with an underscore is not CLS-compliant, hence the attribute.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Consignment _UpToConsignmentByIdConsignment;
		public virtual System.Int64? IdConsignment
		{
			get
			{
				return base.GetSystemInt64("IdConsignment");
			}
			
			set
			{
				if(base.SetSystemInt64("IdConsignment", value))
				{
					// Drops the cached parent first, then announces both the navigation name and
					// the key, so a listener reacting to either sees the cache already cleared.
					this._UpToConsignmentByIdConsignment = null;
					this.OnPropertyChanged("UpToConsignmentByIdConsignment");
					OnPropertyChanged("IdConsignment");
				}
			}
		}
		
		/// <summary>
		/// Cached related ConsignmentImage for IdConsignmentImage, cleared by that key's setter on
		/// every change, in the same way as the Consignment cache above.
		/// </summary>
		[CLSCompliant(false)]
		protected internal ConsignmentImage _UpToConsignmentImageByIdConsignmentImage;
		public virtual System.Int64? IdConsignmentImage
		{
			get
			{
				return base.GetSystemInt64("IdConsignmentImage");
			}
			
			set
			{
				if(base.SetSystemInt64("IdConsignmentImage", value))
				{
					// Same ordering as IdConsignment: the cache is cleared before either notice
					// fires.
					this._UpToConsignmentImageByIdConsignmentImage = null;
					this.OnPropertyChanged("UpToConsignmentImageByIdConsignmentImage");
					OnPropertyChanged("IdConsignmentImage");
				}
			}
		}
		
		/// <summary>
		/// Plain nullable long with no cached related object, so changing it only raises its own
		/// notice.
		/// </summary>
		public virtual System.Int64? ConsignmentPodMergedImageIdFileLocation
		{
			get
			{
				return base.GetSystemInt64("ConsignmentPodMergedImageIdFileLocation");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentPodMergedImageIdFileLocation", value))
					OnPropertyChanged("ConsignmentPodMergedImageIdFileLocation");
			}
		}
		
		/// <summary>
		/// Non-nullable date. The getter calls .Value, so a null column throws, and a stored
		/// SqlDateTime.MinValue is reported back as DateTime.MinValue.
		/// </summary>
		public virtual System.DateTime ConsignmentPodDate
		{
			get
			{
				System.DateTime date = base.GetSystemDateTime("ConsignmentPodDate").Value;
				// Maps the SQL floor back to the .NET minimum, so callers testing against
				// DateTime.MinValue for "unset" work after a round trip through storage.
				if (date == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					date = System.DateTime.MinValue;
				return date;
			}
			
			set
			{
				// Dates below SqlDateTime.MinValue cannot be held by a SQL Server datetime, so
				// they are raised to that floor. For example, default(DateTime) is stored as
				// SqlDateTime.MinValue, and the getter maps it back, so it round-trips as
				// DateTime.MinValue.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				if(base.SetSystemDateTime("ConsignmentPodDate", value))
					OnPropertyChanged("ConsignmentPodDate");
			}
		}
		
		/// <summary>
		/// Reads as String.Empty when the column is null. This column has no IsNull companion, so
		/// callers cannot tell null from empty through this class.
		/// </summary>
		public virtual System.String ConsignmentPodDriver
		{
			get
			{
				// The column store is read twice, once for the test and once for the result. Both
				// reads return the same value unless something changes the column in between.
				if (base.GetSystemString("ConsignmentPodDriver") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodDriver");
			}
			
			set
			{
				// Truncates to the metadata length before storing. For example, with a
				// CharacterMaxLength of 50, a 60-character value keeps its first 50 characters. A
				// length of 0 or less, or no metadata entry, leaves the value untouched.
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodDriver");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodDriver", value))
					OnPropertyChanged("ConsignmentPodDriver");
			}
		}
		
		/// <summary>
		/// Nullable long with no cached related object, unlike IdConsignment and
		/// IdConsignmentImage.
		/// </summary>
		public virtual System.Int64? IdUser
		{
			get
			{
				return base.GetSystemInt64("IdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("IdUser", value))
					OnPropertyChanged("IdUser");
			}
		}
		
		/// <summary>
		/// Same rules as ConsignmentPodDriver: null reads as empty, and writes are cut to the
		/// metadata length.
		/// </summary>
		public virtual System.String ConsignmentPodReceivedByFirst
		{
			get
			{
				if (base.GetSystemString("ConsignmentPodReceivedByFirst") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodReceivedByFirst");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodReceivedByFirst");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodReceivedByFirst", value))
					OnPropertyChanged("ConsignmentPodReceivedByFirst");
			}
		}
		
		public virtual System.String ConsignmentPodReceivedByLast
		{
			get
			{
				if (base.GetSystemString("ConsignmentPodReceivedByLast") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodReceivedByLast");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodReceivedByLast");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodReceivedByLast", value))
					OnPropertyChanged("ConsignmentPodReceivedByLast");
			}
		}
		
		/// <summary>
		/// Same read-as-empty and truncate-on-write rules. Long notes are cut silently, with no
		/// error and no indication that text was lost.
		/// </summary>
		public virtual System.String ConsignmentPodRejectedNotes
		{
			get
			{
				if (base.GetSystemString("ConsignmentPodRejectedNotes") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodRejectedNotes");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodRejectedNotes");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodRejectedNotes", value))
					OnPropertyChanged("ConsignmentPodRejectedNotes");
			}
		}
		
		public virtual System.String ConsignmentPodDriverNotes
		{
			get
			{
				if (base.GetSystemString("ConsignmentPodDriverNotes") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodDriverNotes");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodDriverNotes");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodDriverNotes", value))
					OnPropertyChanged("ConsignmentPodDriverNotes");
			}
		}
		
		/// <summary>
		/// Free text with no check against a fixed set of values; anything within the metadata
		/// length is stored.
		/// </summary>
		public virtual System.String ConsignmentPodType
		{
			get
			{
				if (base.GetSystemString("ConsignmentPodType") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodType");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodType");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodType", value))
					OnPropertyChanged("ConsignmentPodType");
			}
		}
		
		public virtual System.String ConsignmentPodStatus
		{
			get
			{
				if (base.GetSystemString("ConsignmentPodStatus") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodStatus");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodStatus");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodStatus", value))
					OnPropertyChanged("ConsignmentPodStatus");
			}
		}
		
		/// <summary>
		/// Nullable int, so null is stored as is. Text conversion via esStrings uses
		/// Convert.ToInt32.
		/// </summary>
		public virtual System.Int32? ConsignmentPodReplicateStatus
		{
			get
			{
				return base.GetSystemInt32("ConsignmentPodReplicateStatus");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentPodReplicateStatus", value))
					OnPropertyChanged("ConsignmentPodReplicateStatus");
			}
		}
		
		/// <summary>
		/// Nullable bool, so the three states are true, false and null.
		/// </summary>
		public virtual System.Boolean? ConsignmentPodPickupRelated
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentPodPickupRelated");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentPodPickupRelated", value))
					OnPropertyChanged("ConsignmentPodPickupRelated");
			}
		}
		
		public virtual System.Int32? ConsignmentPodQtySignedFor
		{
			get
			{
				return base.GetSystemInt32("ConsignmentPodQtySignedFor");
			}
			
			set
			{
				if(base.SetSystemInt32("ConsignmentPodQtySignedFor", value))
					OnPropertyChanged("ConsignmentPodQtySignedFor");
			}
		}
		
		/// <summary>
		/// Returns defaultValue only when the column is null. An empty stored string is returned as
		/// empty and not replaced. For example, a null column with "n/a" gives "n/a", while an
		/// empty column gives "".
		/// </summary>
		public virtual System.String ConsignmentPodSignatureCoordsOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("ConsignmentPodSignatureCoords") == null)
				return defaultValue;
			else
				return this.ConsignmentPodSignatureCoords;
		}
		
		/// <summary>
		/// True only for a null column, which the main getter would otherwise report as
		/// String.Empty.
		/// </summary>
		public virtual bool ConsignmentPodSignatureCoordsIsNull
		{
			get
			{
				return base.GetSystemString("ConsignmentPodSignatureCoords") == null;
			}
		}

		/// <summary>
		/// Same read-as-empty and truncate-on-write rules, with the two companion members above for
		/// detecting null.
		/// </summary>
		public virtual System.String ConsignmentPodSignatureCoords
		{
			get
			{
				if (base.GetSystemString("ConsignmentPodSignatureCoords") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodSignatureCoords");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodSignatureCoords");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodSignatureCoords", value))
					OnPropertyChanged("ConsignmentPodSignatureCoords");
			}
		}
		
		public virtual System.Int64? IdDevice
		{
			get
			{
				return base.GetSystemInt64("IdDevice");
			}
			
			set
			{
				if(base.SetSystemInt64("IdDevice", value))
					OnPropertyChanged("IdDevice");
			}
		}
		
		/// <summary>
		/// Same pattern as the signature coordinates: the default is used only when the column is
		/// null.
		/// </summary>
		public virtual System.String ConsignmentPodLatOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("ConsignmentPodLat") == null)
				return defaultValue;
			else
				return this.ConsignmentPodLat;
		}
		
		public virtual bool ConsignmentPodLatIsNull
		{
			get
			{
				return base.GetSystemString("ConsignmentPodLat") == null;
			}
		}

		/// <summary>
		/// Latitude is kept as text. No numeric parsing or range check happens here, only
		/// truncation to the metadata length.
		/// </summary>
		public virtual System.String ConsignmentPodLat
		{
			get
			{
				if (base.GetSystemString("ConsignmentPodLat") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodLat");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodLat");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodLat", value))
					OnPropertyChanged("ConsignmentPodLat");
			}
		}
		
		public virtual System.String ConsignmentPodLongOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("ConsignmentPodLong") == null)
				return defaultValue;
			else
				return this.ConsignmentPodLong;
		}
		
		public virtual bool ConsignmentPodLongIsNull
		{
			get
			{
				return base.GetSystemString("ConsignmentPodLong") == null;
			}
		}

		/// <summary>
		/// Longitude is stored as text under the same rules as ConsignmentPodLat.
		/// </summary>
		public virtual System.String ConsignmentPodLong
		{
			get
			{
				if (base.GetSystemString("ConsignmentPodLong") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodLong");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodLong");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodLong", value))
					OnPropertyChanged("ConsignmentPodLong");
			}
		}
		
		/// <summary>
		/// Nullable date. Null passes through both ways, and only non-null values are clamped on
		/// write or mapped back to DateTime.MinValue on read.
		/// </summary>
		public virtual System.DateTime? ConsignmentPodLatLongReadTime
		{
			get
			{
				System.DateTime? date = base.GetSystemDateTime("ConsignmentPodLatLongReadTime");
				if (date != null && date.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					date = System.DateTime.MinValue;
				return date;
			}
			
			set
			{
				// The null check must come first, because value.Value on a null DateTime? would
				// throw InvalidOperationException.
				if(value != null && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				if(base.SetSystemDateTime("ConsignmentPodLatLongReadTime", value))
					OnPropertyChanged("ConsignmentPodLatLongReadTime");
			}
		}
		
		/// <summary>
		/// Returns defaultValue only for a null column, not for an empty one.
		/// </summary>
		public virtual System.String ConsignmentPodDeliveryGroupTagOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("ConsignmentPodDeliveryGroupTag") == null)
				return defaultValue;
			else
				return this.ConsignmentPodDeliveryGroupTag;
		}
		
		public virtual bool ConsignmentPodDeliveryGroupTagIsNull
		{
			get
			{
				return base.GetSystemString("ConsignmentPodDeliveryGroupTag") == null;
			}
		}

		public virtual System.String ConsignmentPodDeliveryGroupTag
		{
			get
			{
				if (base.GetSystemString("ConsignmentPodDeliveryGroupTag") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodDeliveryGroupTag");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodDeliveryGroupTag");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodDeliveryGroupTag", value))
					OnPropertyChanged("ConsignmentPodDeliveryGroupTag");
			}
		}
		
		/// <summary>
		/// Nullable long with no cached related object, unlike the two keys above that carry one.
		/// </summary>
		public virtual System.Int64? ConsignmentPodDateIdTimeZone
		{
			get
			{
				return base.GetSystemInt64("ConsignmentPodDateIdTimeZone");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentPodDateIdTimeZone", value))
					OnPropertyChanged("ConsignmentPodDateIdTimeZone");
			}
		}
		
		public virtual System.Boolean? ConsignmentPodInternalImport
		{
			get
			{
				return base.GetSystemBoolean("ConsignmentPodInternalImport");
			}
			
			set
			{
				if(base.SetSystemBoolean("ConsignmentPodInternalImport", value))
					OnPropertyChanged("ConsignmentPodInternalImport");
			}
		}
		
		/// <summary>
		/// Same clamping as ConsignmentPodLatLongReadTime: an earlier non-null date is raised to
		/// SqlDateTime.MinValue before storing.
		/// </summary>
		public virtual System.DateTime? ConsignmentPodArrivalTime
		{
			get
			{
				System.DateTime? date = base.GetSystemDateTime("ConsignmentPodArrivalTime");
				if (date != null && date.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					date = System.DateTime.MinValue;
				return date;
			}
			
			set
			{
				if(value != null && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
					
				if(base.SetSystemDateTime("ConsignmentPodArrivalTime", value))
					OnPropertyChanged("ConsignmentPodArrivalTime");
			}
		}
		
		public virtual System.Int64? ConsignmentPodIdImportRule
		{
			get
			{
				return base.GetSystemInt64("ConsignmentPodIdImportRule");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentPodIdImportRule", value))
					OnPropertyChanged("ConsignmentPodIdImportRule");
			}
		}
		
		/// <summary>
		/// Default applies to null only, as with the other OrDefaultValue members.
		/// </summary>
		public virtual System.String ConsignmentPodApiImportTagOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("ConsignmentPodApiImportTag") == null)
				return defaultValue;
			else
				return this.ConsignmentPodApiImportTag;
		}
		
		public virtual bool ConsignmentPodApiImportTagIsNull
		{
			get
			{
				return base.GetSystemString("ConsignmentPodApiImportTag") == null;
			}
		}

		public virtual System.String ConsignmentPodApiImportTag
		{
			get
			{
				if (base.GetSystemString("ConsignmentPodApiImportTag") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodApiImportTag");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodApiImportTag");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodApiImportTag", value))
					OnPropertyChanged("ConsignmentPodApiImportTag");
			}
		}
		
		public virtual System.Int64? ConsignmentPodAgentIdClient
		{
			get
			{
				return base.GetSystemInt64("ConsignmentPodAgentIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentPodAgentIdClient", value))
					OnPropertyChanged("ConsignmentPodAgentIdClient");
			}
		}
		
		public virtual System.Int64? IdVehicle
		{
			get
			{
				return base.GetSystemInt64("IdVehicle");
			}
			
			set
			{
				if(base.SetSystemInt64("IdVehicle", value))
					OnPropertyChanged("IdVehicle");
			}
		}
		
		/// <summary>
		/// Nullable decimal; any precision or scale limit is not checked here.
		/// </summary>
		public virtual System.Decimal? ConsignmentPodMinutesOnSite
		{
			get
			{
				return base.GetSystemDecimal("ConsignmentPodMinutesOnSite");
			}
			
			set
			{
				if(base.SetSystemDecimal("ConsignmentPodMinutesOnSite", value))
					OnPropertyChanged("ConsignmentPodMinutesOnSite");
			}
		}
		
		/// <summary>
		/// Returns defaultValue for a null tag and an empty string for an empty one.
		/// </summary>
		public virtual System.String ConsignmentPodTagOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("ConsignmentPodTag") == null)
				return defaultValue;
			else
				return this.ConsignmentPodTag;
		}
		
		public virtual bool ConsignmentPodTagIsNull
		{
			get
			{
				return base.GetSystemString("ConsignmentPodTag") == null;
			}
		}

		public virtual System.String ConsignmentPodTag
		{
			get
			{
				if (base.GetSystemString("ConsignmentPodTag") == null)
					return System.String.Empty;
				return base.GetSystemString("ConsignmentPodTag");
			}
			
			set
			{
				esColumnMetadata column = Meta.Columns.FindByPropertyName("ConsignmentPodTag");
				if (column != null)
				{
					int maxLength = (int)column.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("ConsignmentPodTag", value))
					OnPropertyChanged("ConsignmentPodTag");
			}
		}
		
		public virtual System.Int64? ConsignmentPodIdFormCompleted
		{
			get
			{
				return base.GetSystemInt64("ConsignmentPodIdFormCompleted");
			}
			
			set
			{
				if(base.SetSystemInt64("ConsignmentPodIdFormCompleted", value))
					OnPropertyChanged("ConsignmentPodIdFormCompleted");
			}
		}
		
		/// <summary>
		/// Nullable decimal with no range check in this class.
		/// </summary>
		public virtual System.Decimal? ConsignmentPodApproxDistFromKnownLocation
		{
			get
			{
				return base.GetSystemDecimal("ConsignmentPodApproxDistFromKnownLocation");
			}
			
			set
			{
				if(base.SetSystemDecimal("ConsignmentPodApproxDistFromKnownLocation", value))
					OnPropertyChanged("ConsignmentPodApproxDistFromKnownLocation");
			}
		}
		
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					OnPropertyChanged("IdClient");
			}
		}
		
		public virtual System.Decimal? ConsignmentPodMinutesOnSiteGeofence
		{
			get
			{
				return base.GetSystemDecimal("ConsignmentPodMinutesOnSiteGeofence");
			}
			
			set
			{
				if(base.SetSystemDecimal("ConsignmentPodMinutesOnSiteGeofence", value))
					OnPropertyChanged("ConsignmentPodMinutesOnSiteGeofence");
			}
		}
		
		/// <summary>
		/// Builds one esStrings view per entity on first use and returns the same view afterwards.
		/// Browsable(false) keeps it out of designers and property grids.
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
		/// Text facade over the entity. Every getter formats the typed value with
		/// System.Convert.ToString, which uses the current culture for dates and decimals. Every
		/// setter parses with System.Convert and writes through the entity's typed property, so
		/// truncation, date clamping and change notices still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{		
			/// <summary>
			/// The wrapped entity must not be null, because every member dereferences it.
			/// </summary>
			public esStrings(esConsignmentPod entity)
			{
				this.entity = entity;
			}
			
	
			/// <summary>
			/// Empty or null text is ignored instead of clearing the key, because the key is not
			/// nullable. For example, "" leaves the current id, "42" sets 42, and "4.2" throws
			/// FormatException.
			/// </summary>
			public System.String IdConsignmentPod
			{
				get
				{
					// Reads the non-nullable property, so data is never null here, and a null
					// column throws from the entity's getter before reaching this view.
					System.Int64? data = entity.IdConsignmentPod;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.IdConsignmentPod = System.Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Empty or null text clears the key to null, which through the entity setter also
			/// drops the cached Consignment.
			/// </summary>
			public System.String IdConsignment
			{
				get
				{
					System.Int64? data = entity.IdConsignment;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdConsignment = null;
					else
						entity.IdConsignment = System.Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Clearing or changing the key through text also discards the cached ConsignmentImage,
			/// because the write goes through the entity property.
			/// </summary>
			public System.String IdConsignmentImage
			{
				get
				{
					System.Int64? data = entity.IdConsignmentImage;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdConsignmentImage = null;
					else
						entity.IdConsignmentImage = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentPodMergedImageIdFileLocation
			{
				get
				{
					System.Int64? data = entity.ConsignmentPodMergedImageIdFileLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodMergedImageIdFileLocation = null;
					else
						entity.ConsignmentPodMergedImageIdFileLocation = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentPodDate
			{
				get
				{
					// entity.ConsignmentPodDate is a non-nullable DateTime, so data is never null
					// and the getter always formats a date, including DateTime.MinValue for the
					// SQL floor.
					System.DateTime? data = entity.ConsignmentPodDate;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is ignored like the primary key. Other text is parsed with
					// Convert.ToDateTime under the current culture and then clamped by the entity
					// setter.
					if(value != null && value.Length > 0)
						entity.ConsignmentPodDate = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ConsignmentPodDriver
			{
				get
				{
					System.String data = entity.ConsignmentPodDriver;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes null, so reading back through either the entity or this
					// view gives String.Empty in both cases.
					if(value == null || value.Length == 0)
						entity.ConsignmentPodDriver = null;
					else
						entity.ConsignmentPodDriver = System.Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// "" clears the user id, "12" sets 12, and text outside the Int64 range throws
			/// OverflowException.
			/// </summary>
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdUser = null;
					else
						entity.IdUser = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentPodReceivedByFirst
			{
				get
				{
					System.String data = entity.ConsignmentPodReceivedByFirst;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodReceivedByFirst = null;
					else
						entity.ConsignmentPodReceivedByFirst = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentPodReceivedByLast
			{
				get
				{
					System.String data = entity.ConsignmentPodReceivedByLast;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodReceivedByLast = null;
					else
						entity.ConsignmentPodReceivedByLast = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentPodRejectedNotes
			{
				get
				{
					System.String data = entity.ConsignmentPodRejectedNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodRejectedNotes = null;
					else
						entity.ConsignmentPodRejectedNotes = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentPodDriverNotes
			{
				get
				{
					System.String data = entity.ConsignmentPodDriverNotes;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodDriverNotes = null;
					else
						entity.ConsignmentPodDriverNotes = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentPodType
			{
				get
				{
					System.String data = entity.ConsignmentPodType;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodType = null;
					else
						entity.ConsignmentPodType = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentPodStatus
			{
				get
				{
					System.String data = entity.ConsignmentPodStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodStatus = null;
					else
						entity.ConsignmentPodStatus = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentPodReplicateStatus
			{
				get
				{
					System.Int32? data = entity.ConsignmentPodReplicateStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToInt32 narrows the range. For example, "3000000000" exceeds Int32
					// and throws OverflowException, while "-1" is accepted.
					if(value == null || value.Length == 0)
						entity.ConsignmentPodReplicateStatus = null;
					else
						entity.ConsignmentPodReplicateStatus = System.Convert.ToInt32(value);
				}
			}
				
			/// <summary>
			/// Convert.ToBoolean accepts only "True" or "False" in any letter case, with
			/// surrounding spaces allowed; "1" or "yes" throws FormatException. The getter writes
			/// back "True" or "False".
			/// </summary>
			public System.String ConsignmentPodPickupRelated
			{
				get
				{
					System.Boolean? data = entity.ConsignmentPodPickupRelated;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodPickupRelated = null;
					else
						entity.ConsignmentPodPickupRelated = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ConsignmentPodQtySignedFor
			{
				get
				{
					// A null quantity formats as an empty string, so 0 and null are
					// distinguishable here: "0" against "".
					System.Int32? data = entity.ConsignmentPodQtySignedFor;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodQtySignedFor = null;
					else
						entity.ConsignmentPodQtySignedFor = System.Convert.ToInt32(value);
				}
			}
				
			public System.String ConsignmentPodSignatureCoords
			{
				get
				{
					System.String data = entity.ConsignmentPodSignatureCoords;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null, so ConsignmentPodSignatureCoordsIsNull becomes true
					// after assigning "".
					if(value == null || value.Length == 0)
						entity.ConsignmentPodSignatureCoords = null;
					else
						entity.ConsignmentPodSignatureCoords = System.Convert.ToString(value);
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
				
			public System.String ConsignmentPodLat
			{
				get
				{
					System.String data = entity.ConsignmentPodLat;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Text is stored as given, apart from truncation by the entity setter. No
					// numeric format is imposed on latitude.
					if(value == null || value.Length == 0)
						entity.ConsignmentPodLat = null;
					else
						entity.ConsignmentPodLat = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentPodLong
			{
				get
				{
					System.String data = entity.ConsignmentPodLong;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodLong = null;
					else
						entity.ConsignmentPodLong = System.Convert.ToString(value);
				}
			}
				
			/// <summary>
			/// The round trip depends on culture. The getter formats with the current culture and
			/// Convert.ToDateTime parses with it, so text produced under one culture may fail or
			/// mean a different date under another.
			/// </summary>
			public System.String ConsignmentPodLatLongReadTime
			{
				get
				{
					System.DateTime? data = entity.ConsignmentPodLatLongReadTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodLatLongReadTime = null;
					else
						entity.ConsignmentPodLatLongReadTime = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ConsignmentPodDeliveryGroupTag
			{
				get
				{
					System.String data = entity.ConsignmentPodDeliveryGroupTag;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodDeliveryGroupTag = null;
					else
						entity.ConsignmentPodDeliveryGroupTag = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentPodDateIdTimeZone
			{
				get
				{
					System.Int64? data = entity.ConsignmentPodDateIdTimeZone;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodDateIdTimeZone = null;
					else
						entity.ConsignmentPodDateIdTimeZone = System.Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Same parsing rules as ConsignmentPodPickupRelated: only true or false words are
			/// accepted, and empty text clears the value to null.
			/// </summary>
			public System.String ConsignmentPodInternalImport
			{
				get
				{
					System.Boolean? data = entity.ConsignmentPodInternalImport;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodInternalImport = null;
					else
						entity.ConsignmentPodInternalImport = System.Convert.ToBoolean(value);
				}
			}
				
			public System.String ConsignmentPodArrivalTime
			{
				get
				{
					System.DateTime? data = entity.ConsignmentPodArrivalTime;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Parsed with the current culture; a parsed date earlier than
					// SqlDateTime.MinValue is raised to it by the entity setter.
					if(value == null || value.Length == 0)
						entity.ConsignmentPodArrivalTime = null;
					else
						entity.ConsignmentPodArrivalTime = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ConsignmentPodIdImportRule
			{
				get
				{
					System.Int64? data = entity.ConsignmentPodIdImportRule;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodIdImportRule = null;
					else
						entity.ConsignmentPodIdImportRule = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentPodApiImportTag
			{
				get
				{
					System.String data = entity.ConsignmentPodApiImportTag;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodApiImportTag = null;
					else
						entity.ConsignmentPodApiImportTag = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentPodAgentIdClient
			{
				get
				{
					System.Int64? data = entity.ConsignmentPodAgentIdClient;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodAgentIdClient = null;
					else
						entity.ConsignmentPodAgentIdClient = System.Convert.ToInt64(value);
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
					if(value == null || value.Length == 0)
						entity.IdVehicle = null;
					else
						entity.IdVehicle = System.Convert.ToInt64(value);
				}
			}
				
			/// <summary>
			/// Decimal text is parsed under the current culture, so "12.5" may read as 12.5 under
			/// one culture and as a different number, or throw, under a culture that uses a comma
			/// as the decimal separator.
			/// </summary>
			public System.String ConsignmentPodMinutesOnSite
			{
				get
				{
					System.Decimal? data = entity.ConsignmentPodMinutesOnSite;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodMinutesOnSite = null;
					else
						entity.ConsignmentPodMinutesOnSite = System.Convert.ToDecimal(value);
				}
			}
				
			public System.String ConsignmentPodTag
			{
				get
				{
					System.String data = entity.ConsignmentPodTag;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ConsignmentPodTag = null;
					else
						entity.ConsignmentPodTag = System.Convert.ToString(value);
				}
			}
				
			public System.String ConsignmentPodIdFormCompleted
			{
				get
				{
					System.Int64? data = entity.ConsignmentPodIdFormCompleted;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// "" clears the form id, and non-numeric text throws FormatException before
					// anything is stored.
					if(value == null || value.Length == 0)
						entity.ConsignmentPodIdFormCompleted = null;
					else
						entity.ConsignmentPodIdFormCompleted = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentPodApproxDistFromKnownLocation
			{
				get
				{
					System.Decimal? data = entity.ConsignmentPodApproxDistFromKnownLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Decimal parse under the current culture; empty text clears the distance to
					// null.
					if(value == null || value.Length == 0)
						entity.ConsignmentPodApproxDistFromKnownLocation = null;
					else
						entity.ConsignmentPodApproxDistFromKnownLocation = System.Convert.ToDecimal(value);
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
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ConsignmentPodMinutesOnSiteGeofence
			{
				get
				{
					System.Decimal? data = entity.ConsignmentPodMinutesOnSiteGeofence;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Same decimal parsing as ConsignmentPodMinutesOnSite; empty text clears the
					// value.
					if(value == null || value.Length == 0)
						entity.ConsignmentPodMinutesOnSiteGeofence = null;
					else
						entity.ConsignmentPodMinutesOnSiteGeofence = System.Convert.ToDecimal(value);
				}
			}
			

			/// <summary>
			/// Wrapped entity. All reads and writes go straight to it, so the view holds no values
			/// of its own.
			/// </summary>
			private esConsignmentPod entity;
		}
		
		/// <summary>
		/// Excluded from serialization. After deserialization it is null, and str rebuilds it on
		/// first use.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Column metadata used by SetProperty, the string setters and GetColumnLength. It is
		/// fetched from ConsignmentPodMetadata.Meta() on each access.
		/// </summary>
		override protected IMetadata Meta
		{
			get
			{
				return ConsignmentPodMetadata.Meta();
			}
		}
		
		
		
		/// <summary>
		/// Created on first access with this entity's current connection name and the load callback
		/// wired in. Later accesses return the same instance, including one installed by
		/// Load(query).
		/// </summary>
		public ConsignmentPodQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new ConsignmentPodQuery();
					// The name is copied only when the query is created, so a later
					// ForceDataBaseGroup changes the entity's connection name but not this cached
					// query's.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}

		/// <summary>
		/// Makes the given query this entity's Query, wires it, loads it, and logs the elapsed UTC
		/// time with a row count of 1 and the query's LastQuery text. It returns the query's Load
		/// result. An exception from Load skips the logging.
		/// </summary>
		public bool Load(ConsignmentPodQuery query)
		{		
			DateTime start = DateTime.UtcNow;
			    this.query = query;
			    this.InitQuery(this.query);
				// Query returns the field assigned just above, so the lazy-creation branch of the
				// Query getter is not taken here.
				bool result = Query.Load();
				DateTime finish = DateTime.UtcNow;
				// The count passed is always 1, whatever the load returned, and LastQuery is read
				// after the load so it holds the text just executed.
				ConsignmentPod.LogDatabasePerformance(start, finish, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
				return result;
		}

	
		/// <summary>
		/// Routes loaded rows to this entity through OnQueryLoaded. Only when the query has no
		/// connection yet does it lend the query this entity's connection, so an existing query
		/// connection is kept.
		/// </summary>
		protected void InitQuery(ConsignmentPodQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
	
		#region GetColumn Helpers
		/// <summary>
		/// Returns the metadata character length for a property name, or 0 when the name is
		/// unknown. A result of 0 is also a length at which the string setters skip truncation.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
				return (int)column.CharacterMaxLength;
			else
				return 0;
		}

		#endregion
		
		
		/// <summary>
		/// Backing field for Query. It is replaced by every Load(query) call, including the one
		/// made by LoadByPrimaryKeyDynamic.
		/// </summary>
		private ConsignmentPodQuery query;
	}
}
