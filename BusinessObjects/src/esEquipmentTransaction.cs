/*
 * Maps one row of the EquipmentTransaction table onto an EntitySpaces entity, with typed
 * properties that read and write named columns through the esEntity base. Rows load by primary key
 * either with a dynamic query or with the entity's primary-key stored procedure, chosen by the
 * connection's SqlAccessType or by the caller. The connection name comes from
 * DataAccess.SessionData for a database group, first in the constructor and again in
 * ForceDataBaseGroup. The dynamic path also passes that group to its query, so the group has to be
 * forced before loading. The instance also holds a lazily built esStrings wrapper for text-based
 * access, a cached query that Load replaces and times, and a cached Client that changing IdClient
 * clears.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base for the entity. It is marked Serializable, but the esStrings wrapper field
	/// below is NonSerialized and is rebuilt on first use after deserialization.
	/// </summary>
	[Serializable]
	abstract public class esEquipmentTransaction : esEntity
	{
		/// <summary>
		/// Database group handed to GetSqlConnName. Field initializers run before the constructor
		/// body, so the constructor always resolves the name with 0; only ForceDataBaseGroup
		/// changes it, and LoadByPrimaryKeyDynamic passes the current value on to its query.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		/// <summary>
		/// Cached related Client. The IdClient setter sets it to null whenever the key actually
		/// changes, so the cache cannot keep pointing at the client of an earlier key.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Client _UpToClientByIdClient;

		public esEquipmentTransaction()
		{
			// Resolves the connection name for SQL1 with group 0. The two trailing strings name
			// this entity and the calling context for GetSqlConnName.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EquipmentTransaction", "Constructor");
		}
	
		/// <summary>
		/// Forces the entity onto another database group. Call it before LoadByPrimaryKey, because
		/// the dynamic loader reads forceDatabaseGroup when it builds its query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)  
		{
			// The field must be assigned before the name is recomputed, because the next line
			// passes the field, not the argument, to GetSqlConnName.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "EquipmentTransaction", "ForceDataBaseGroup");
		}
	
		/// <summary>
		/// Reads the raw column value from the base entity and returns whatever
		/// GlobalMetadata.GetColumnCheck makes of that value and the column name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Uses the access type configured on the entity's connection. Any value other than
		/// DynamicSQL takes the stored-procedure route. Returns the load result from the chosen
		/// path.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idEquipmentTransaction)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEquipmentTransaction);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEquipmentTransaction);
		}

		/// <summary>
		/// Same as the overload above, but the caller's sqlAccessType decides the route, whatever
		/// the connection is set to.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idEquipmentTransaction)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEquipmentTransaction);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEquipmentTransaction);
		}

		/// <summary>
		/// Builds an EquipmentTransactionQuery filtered on the key and loads it through
		/// Load(EquipmentTransactionQuery), so this path is timed and logged.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idEquipmentTransaction)
		{
			EquipmentTransactionQuery query = new EquipmentTransactionQuery();
			// The group and read-write selection are applied to the query before its connection
			// name is read back, so the name copied on the next line already reflects both.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copies the query's resolved connection name onto the entity, so the entity and the
			// query it loads from name the same connection.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdEquipmentTransaction == idEquipmentTransaction);
			// Goes through the Load override further down, which replaces the cached query, wires
			// it with InitQuery, and logs the elapsed time.
			return this.Load(query);
		}
		
		/// <summary>
		/// Passes the key as a parameter named IdEquipmentTransaction to the procedure named by
		/// es.spLoadByPrimaryKey. This calls the base Load overload, so unlike the dynamic path
		/// nothing is timed or logged, and forceDatabaseGroup is not reapplied beyond the
		/// connection name already set.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idEquipmentTransaction)
		{
			esParameters parms = new esParameters();
			parms.Add("IdEquipmentTransaction",idEquipmentTransaction);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		

		#region SetProperties
		
		/// <summary>
		/// Applies each dictionary entry through SetProperty. A bad name therefore throws partway
		/// through and leaves the earlier entries applied.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			// The foreach casts each key to string, so a non-string key throws
			// InvalidCastException.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		/// <summary>
		/// Sets a column by property name in three tiers. Names known to the metadata are handled
		/// by the two switches, other columns the entity holds go to SetColumn, and anything else
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{ 
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings are routed through the str wrapper, which parses text into the
				// column's type. A null therefore never reaches the typed switch below.
				if (value == null || value is System.String)
				{
					// String-path examples: "IdUser" with "" becomes null;
					// "EquipmentTransactionCount" with "" is ignored and keeps its old value; "7"
					// becomes 7. Non-numeric text such as "abc" makes the Convert call in
					// esStrings throw FormatException.
					switch (name)
					{
						case "IdEquipmentTransaction": 
							this.str.IdEquipmentTransaction = (string)value; 
							break;
						case "EquipmentTransactionType": 
							this.str.EquipmentTransactionType = (string)value; 
							break;
						case "IdEquipmentType": 
							this.str.IdEquipmentType = (string)value; 
							break;
						case "EquipmentTransactionStatus": 
							this.str.EquipmentTransactionStatus = (string)value; 
							break;
						case "EquipmentTransactionExportCheckType": 
							this.str.EquipmentTransactionExportCheckType = (string)value; 
							break;
						case "EquipmentTransactionAssignmentType": 
							this.str.EquipmentTransactionAssignmentType = (string)value; 
							break;
						// For the non-nullable int columns, such as this count, the esStrings
						// setter skips null and empty text, so neither can clear the value.
						case "EquipmentTransactionCount": 
							this.str.EquipmentTransactionCount = (string)value; 
							break;
						case "EquipmentTransactionExchangeDocketNumber": 
							this.str.EquipmentTransactionExchangeDocketNumber = (string)value; 
							break;
						case "EquipmentTransactionClosingBalance": 
							this.str.EquipmentTransactionClosingBalance = (string)value; 
							break;
						// The text is parsed by Convert.ToDateTime and then clamped by the
						// property setter, so a very early date is stored as SqlDateTime.MinValue.
						case "EquipmentTransactionCreatedDate": 
							this.str.EquipmentTransactionCreatedDate = (string)value; 
							break;
						case "EquipmentTransactionCreatedDateIdTimeZone": 
							this.str.EquipmentTransactionCreatedDateIdTimeZone = (string)value; 
							break;
						case "EquipmentTransactionCreatedBy": 
							this.str.EquipmentTransactionCreatedBy = (string)value; 
							break;
						case "IdUser": 
							this.str.IdUser = (string)value; 
							break;
						case "IdDevice": 
							this.str.IdDevice = (string)value; 
							break;
						case "EquipmentTransactionLat": 
							this.str.EquipmentTransactionLat = (string)value; 
							break;
						case "EquipmentTransactionLong": 
							this.str.EquipmentTransactionLong = (string)value; 
							break;
						case "EquipmentTransactionLatLongReadTime": 
							this.str.EquipmentTransactionLatLongReadTime = (string)value; 
							break;
						case "EquipmentTransactionOrginalQty": 
							this.str.EquipmentTransactionOrginalQty = (string)value; 
							break;
						case "EquipmentTransactionDriverComment": 
							this.str.EquipmentTransactionDriverComment = (string)value; 
							break;
						case "EquipmentTransactionIdAddressPoint": 
							this.str.EquipmentTransactionIdAddressPoint = (string)value; 
							break;
						// Routed through the IdClient property, so a change also clears the cached
						// Client.
						case "IdClient": 
							this.str.IdClient = (string)value; 
							break;
						case "EquipmentTransactionReceiverName": 
							this.str.EquipmentTransactionReceiverName = (string)value; 
							break;
						case "EquipmentTransactionRefNumbers": 
							this.str.EquipmentTransactionRefNumbers = (string)value; 
							break;
						case "EquipmentTransactionSystemNote": 
							this.str.EquipmentTransactionSystemNote = (string)value; 
							break;
						case "EquipmentTransactionNumber": 
							this.str.EquipmentTransactionNumber = (string)value; 
							break;
						case "EquipmentTransactionOrginalIdAddressPoint": 
							this.str.EquipmentTransactionOrginalIdAddressPoint = (string)value; 
							break;
						case "EquipmentTransactionDeliveryGroupTag": 
							this.str.EquipmentTransactionDeliveryGroupTag = (string)value; 
							break;
						case "EquipmentTransactionSignatureCoords": 
							this.str.EquipmentTransactionSignatureCoords = (string)value; 
							break;
						case "SignatureIdFileLocation": 
							this.str.SignatureIdFileLocation = (string)value; 
							break;
					}
				}
				else
				{
					// The typed branch needs an exact boxed type match for each column. Text
					// columns such as EquipmentTransactionLat have no case here, so a non-string
					// value for them is silently dropped.
					switch (name)
					{
						case "IdEquipmentTransaction":
							// A value of another boxed type, for instance an Int32 for this Int64
							// column, skips the assignment but still raises the notification
							// below. A successful assignment also raises one from the property
							// setter, so a real change notifies twice.
							if (value == null || value is System.Int64)
								this.IdEquipmentTransaction = (long)value;
							this.OnPropertyChanged("IdEquipmentTransaction");
							break;
						case "EquipmentTransactionType":
							if (value == null || value is System.Int32)
								this.EquipmentTransactionType = (int)value;
							this.OnPropertyChanged("EquipmentTransactionType");
							break;
						case "IdEquipmentType":
							if (value == null || value is System.Int64)
								this.IdEquipmentType = (System.Int64?)value;
							this.OnPropertyChanged("IdEquipmentType");
							break;
						case "EquipmentTransactionStatus":
							if (value == null || value is System.Int32)
								this.EquipmentTransactionStatus = (int)value;
							this.OnPropertyChanged("EquipmentTransactionStatus");
							break;
						case "EquipmentTransactionExportCheckType":
							if (value == null || value is System.Int32)
								this.EquipmentTransactionExportCheckType = (int)value;
							this.OnPropertyChanged("EquipmentTransactionExportCheckType");
							break;
						case "EquipmentTransactionAssignmentType":
							if (value == null || value is System.Int32)
								this.EquipmentTransactionAssignmentType = (int)value;
							this.OnPropertyChanged("EquipmentTransactionAssignmentType");
							break;
						case "EquipmentTransactionCount":
							if (value == null || value is System.Int32)
								this.EquipmentTransactionCount = (int)value;
							this.OnPropertyChanged("EquipmentTransactionCount");
							break;
						case "EquipmentTransactionClosingBalance":
							if (value == null || value is System.Int32)
								this.EquipmentTransactionClosingBalance = (int)value;
							this.OnPropertyChanged("EquipmentTransactionClosingBalance");
							break;
						case "EquipmentTransactionCreatedDate":
							// Assigning through the property applies its clamp to
							// SqlDateTime.MinValue.
							if (value == null || value is System.DateTime)
								this.EquipmentTransactionCreatedDate = (DateTime)value;
							this.OnPropertyChanged("EquipmentTransactionCreatedDate");
							break;
						case "EquipmentTransactionCreatedDateIdTimeZone":
							if (value == null || value is System.Int64)
								this.EquipmentTransactionCreatedDateIdTimeZone = (System.Int64?)value;
							this.OnPropertyChanged("EquipmentTransactionCreatedDateIdTimeZone");
							break;
						case "IdUser":
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							this.OnPropertyChanged("IdUser");
							break;
						case "IdDevice":
							if (value == null || value is System.Int64)
								this.IdDevice = (System.Int64?)value;
							this.OnPropertyChanged("IdDevice");
							break;
						case "EquipmentTransactionLatLongReadTime":
							if (value == null || value is System.DateTime)
								this.EquipmentTransactionLatLongReadTime = (System.DateTime?)value;
							this.OnPropertyChanged("EquipmentTransactionLatLongReadTime");
							break;
						case "EquipmentTransactionOrginalQty":
							if (value == null || value is System.Int32)
								this.EquipmentTransactionOrginalQty = (int)value;
							this.OnPropertyChanged("EquipmentTransactionOrginalQty");
							break;
						case "EquipmentTransactionIdAddressPoint":
							if (value == null || value is System.Int64)
								this.EquipmentTransactionIdAddressPoint = (System.Int64?)value;
							this.OnPropertyChanged("EquipmentTransactionIdAddressPoint");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							this.OnPropertyChanged("IdClient");
							break;
						case "EquipmentTransactionOrginalIdAddressPoint":
							if (value == null || value is System.Int64)
								this.EquipmentTransactionOrginalIdAddressPoint = (System.Int64?)value;
							this.OnPropertyChanged("EquipmentTransactionOrginalIdAddressPoint");
							break;
						case "SignatureIdFileLocation":
							if (value == null || value is System.Int64)
								this.SignatureIdFileLocation = (System.Int64?)value;
							this.OnPropertyChanged("SignatureIdFileLocation");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Reached for names that have no property in the metadata but that ContainsColumn
				// reports the entity holds. The value is stored as given, without conversion.
				this.SetColumn(name, value);
			}
			else
			{
				// Unknown names throw a plain Exception whose message carries the name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region IdEquipmentTransaction
		/// <summary>
		/// Maps to EquipmentTransaction.IdEquipmentTransaction
		/// </summary>
		virtual public long IdEquipmentTransaction
		{
			get
			{
				// GetSystemInt64 returns a nullable. Reading .Value throws
				// InvalidOperationException when the column holds no value, so this getter fails
				// on a null key.
				return base.GetSystemInt64("IdEquipmentTransaction").Value;
			}
			
			set
			{
				// A notification is raised only when the base setter returns true.
				if(base.SetSystemInt64("IdEquipmentTransaction", value))
					this.OnPropertyChanged("IdEquipmentTransaction");
			}
		}		
		#endregion
		
		#region EquipmentTransactionType
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionType
		/// </summary>
		virtual public int EquipmentTransactionType
		{
			get
			{
				// Throws InvalidOperationException like the key getter if the column is null;
				// there is no IsNull helper for int columns.
				return base.GetSystemInt32("EquipmentTransactionType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("EquipmentTransactionType", value))
					this.OnPropertyChanged("EquipmentTransactionType");
			}
		}		
		#endregion
		
		#region IdEquipmentType
		/// <summary>
		/// Maps to EquipmentTransaction.IdEquipmentType
		/// </summary>
		virtual public System.Int64? IdEquipmentType
		{
			get
			{
				// Nullable column: the base value, null included, is returned unchanged.
				return base.GetSystemInt64("IdEquipmentType");
			}
			
			set
			{
				if(base.SetSystemInt64("IdEquipmentType", value))
					this.OnPropertyChanged("IdEquipmentType");
			}
		}		
		#endregion
		
		#region EquipmentTransactionStatus
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionStatus
		/// </summary>
		virtual public int EquipmentTransactionStatus
		{
			get
			{
				// Same non-nullable pattern: a null status column makes .Value throw.
				return base.GetSystemInt32("EquipmentTransactionStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("EquipmentTransactionStatus", value))
					this.OnPropertyChanged("EquipmentTransactionStatus");
			}
		}		
		#endregion
		
		#region EquipmentTransactionExportCheckType
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionExportCheckType
		/// </summary>
		virtual public int EquipmentTransactionExportCheckType
		{
			get
			{
				return base.GetSystemInt32("EquipmentTransactionExportCheckType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("EquipmentTransactionExportCheckType", value))
					this.OnPropertyChanged("EquipmentTransactionExportCheckType");
			}
		}		
		#endregion
		
		#region EquipmentTransactionAssignmentType
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionAssignmentType
		/// </summary>
		virtual public int EquipmentTransactionAssignmentType
		{
			get
			{
				return base.GetSystemInt32("EquipmentTransactionAssignmentType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("EquipmentTransactionAssignmentType", value))
					this.OnPropertyChanged("EquipmentTransactionAssignmentType");
			}
		}		
		#endregion
		
		#region EquipmentTransactionCount
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionCount
		/// </summary>
		virtual public int EquipmentTransactionCount
		{
			get
			{
				// A null count throws here. Use GetColumn to look at the raw value without the
				// throw.
				return base.GetSystemInt32("EquipmentTransactionCount").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("EquipmentTransactionCount", value))
					this.OnPropertyChanged("EquipmentTransactionCount");
			}
		}		
		#endregion
		
		#region EquipmentTransactionExchangeDocketNumber
		/// <summary>
		/// Tells a null column apart from an empty one. A null column returns defaultValue, for
		/// example "n/a". A stored "" is returned as "", because only a true null falls back.
		/// </summary>
		public virtual string EquipmentTransactionExchangeDocketNumberOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("EquipmentTransactionExchangeDocketNumber") == null)
				return defaultValue;
			return this.EquipmentTransactionExchangeDocketNumber;
		}

		/// <summary>
		/// True only when the stored value is null. The string getter maps null to "", so check
		/// this property when null and empty must be told apart.
		/// </summary>
		virtual public bool EquipmentTransactionExchangeDocketNumberIsNull
		{
			get
			{
				return base.GetSystemString("EquipmentTransactionExchangeDocketNumber") == null;
			}
		}

		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionExchangeDocketNumber
		/// </summary>
		virtual public System.String EquipmentTransactionExchangeDocketNumber
		{
			get
			{
				System.String data = base.GetSystemString("EquipmentTransactionExchangeDocketNumber");
				// Null is returned as string.Empty, so callers never get null from this getter.
				return data == null ? string.Empty : data;
			}
			
			set
			{
				// The column's metadata supplies the maximum length used to truncate the value
				// before it is stored.
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EquipmentTransactionExchangeDocketNumber");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					// Truncation example: with a CharacterMaxLength of 20, a 25-character value
					// keeps its first 20 characters. A max of 0 or less leaves the value whole,
					// and null is stored as null.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				
				// A notification is raised only when the base setter reports a change to the
				// stored text.
				if(base.SetSystemString("EquipmentTransactionExchangeDocketNumber", value))
					this.OnPropertyChanged("EquipmentTransactionExchangeDocketNumber");
			}
		}		
		#endregion	
		
		#region EquipmentTransactionClosingBalance
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionClosingBalance
		/// </summary>
		virtual public int EquipmentTransactionClosingBalance
		{
			get
			{
				// Non-nullable like the other int columns; a null balance makes .Value throw.
				return base.GetSystemInt32("EquipmentTransactionClosingBalance").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("EquipmentTransactionClosingBalance", value))
					this.OnPropertyChanged("EquipmentTransactionClosingBalance");
			}
		}		
		#endregion
		
		#region EquipmentTransactionCreatedDate
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionCreatedDate
		/// </summary>
		virtual public DateTime EquipmentTransactionCreatedDate
		{
			get
			{
				// .Value throws if the date column is null.
				DateTime data = base.GetSystemDateTime("EquipmentTransactionCreatedDate").Value;
				// SqlDateTime.MinValue is read back as DateTime.MinValue, so a DateTime.MinValue
				// written through the setter comes back as DateTime.MinValue, even though the row
				// holds the SQL minimum.
				return (data == SqlDateTime.MinValue.Value) ? DateTime.MinValue : data;
			}
			
			set
			{
				// Dates below the SQL datetime range are raised to SqlDateTime.MinValue, the
				// reverse of the mapping in the getter.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("EquipmentTransactionCreatedDate", value))
					this.OnPropertyChanged("EquipmentTransactionCreatedDate");
			}
		}		
		#endregion
		
		#region EquipmentTransactionCreatedDateIdTimeZone
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionCreatedDateIdTimeZone
		/// </summary>
		virtual public System.Int64? EquipmentTransactionCreatedDateIdTimeZone
		{
			get
			{
				// Nullable time-zone key, returned as stored.
				return base.GetSystemInt64("EquipmentTransactionCreatedDateIdTimeZone");
			}
			
			set
			{
				if(base.SetSystemInt64("EquipmentTransactionCreatedDateIdTimeZone", value))
					this.OnPropertyChanged("EquipmentTransactionCreatedDateIdTimeZone");
			}
		}		
		#endregion
		
		#region EquipmentTransactionCreatedBy
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionCreatedBy
		/// </summary>
		virtual public System.String EquipmentTransactionCreatedBy
		{
			get
			{
				System.String data = base.GetSystemString("EquipmentTransactionCreatedBy");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EquipmentTransactionCreatedBy");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					// Same truncation rule: the length limit comes from the column metadata, and a
					// value that fits is stored as given.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString("EquipmentTransactionCreatedBy", value))
					this.OnPropertyChanged("EquipmentTransactionCreatedBy");
			}
		}		
		#endregion	
		
		#region IdUser
		/// <summary>
		/// Maps to EquipmentTransaction.IdUser
		/// </summary>
		virtual public System.Int64? IdUser
		{
			get
			{
				// Nullable user key; there is no cached related object for it, unlike IdClient.
				return base.GetSystemInt64("IdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("IdUser", value))
					this.OnPropertyChanged("IdUser");
			}
		}		
		#endregion
		
		#region IdDevice
		/// <summary>
		/// Maps to EquipmentTransaction.IdDevice
		/// </summary>
		virtual public System.Int64? IdDevice
		{
			get
			{
				return base.GetSystemInt64("IdDevice");
			}
			
			set
			{
				if(base.SetSystemInt64("IdDevice", value))
					this.OnPropertyChanged("IdDevice");
			}
		}		
		#endregion
		
		#region EquipmentTransactionLat
		public virtual string EquipmentTransactionLatOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("EquipmentTransactionLat") == null)
				return defaultValue;
			return this.EquipmentTransactionLat;
		}

		virtual public bool EquipmentTransactionLatIsNull
		{
			get
			{
				// The coordinate is stored as text, so null and "" differ only through this check.
				return base.GetSystemString("EquipmentTransactionLat") == null;
			}
		}

		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionLat
		/// </summary>
		virtual public System.String EquipmentTransactionLat
		{
			get
			{
				System.String data = base.GetSystemString("EquipmentTransactionLat");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EquipmentTransactionLat");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					// The latitude text is cut to the column length, so long decimal strings can
					// lose trailing digits.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString("EquipmentTransactionLat", value))
					this.OnPropertyChanged("EquipmentTransactionLat");
			}
		}		
		#endregion	
		
		#region EquipmentTransactionLong
		public virtual string EquipmentTransactionLongOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("EquipmentTransactionLong") == null)
				return defaultValue;
			return this.EquipmentTransactionLong;
		}

		virtual public bool EquipmentTransactionLongIsNull
		{
			get
			{
				// Same null test for the longitude text column.
				return base.GetSystemString("EquipmentTransactionLong") == null;
			}
		}

		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionLong
		/// </summary>
		virtual public System.String EquipmentTransactionLong
		{
			get
			{
				System.String data = base.GetSystemString("EquipmentTransactionLong");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EquipmentTransactionLong");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					// Longitude text is truncated the same way as latitude.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString("EquipmentTransactionLong", value))
					this.OnPropertyChanged("EquipmentTransactionLong");
			}
		}		
		#endregion	
		
		#region EquipmentTransactionLatLongReadTime
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionLatLongReadTime
		/// </summary>
		virtual public System.DateTime? EquipmentTransactionLatLongReadTime
		{
			get
			{
				DateTime? data = base.GetSystemDateTime("EquipmentTransactionLatLongReadTime");
				// The HasValue guard keeps a null read time null; only a stored SQL minimum is
				// mapped to DateTime.MinValue.
				if (data.HasValue && data.Value == SqlDateTime.MinValue.Value) data = DateTime.MinValue;
				return data;
			}
			
			set
			{
				// A lifted comparison with a null operand is false, so a null read time skips the
				// clamp and is stored as null.
				if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("EquipmentTransactionLatLongReadTime", value))
					this.OnPropertyChanged("EquipmentTransactionLatLongReadTime");
			}
		}		
		#endregion
		
		#region EquipmentTransactionOrginalQty
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionOrginalQty
		/// </summary>
		virtual public int EquipmentTransactionOrginalQty
		{
			get
			{
				// Non-nullable quantity; .Value throws when the column is null.
				return base.GetSystemInt32("EquipmentTransactionOrginalQty").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("EquipmentTransactionOrginalQty", value))
					this.OnPropertyChanged("EquipmentTransactionOrginalQty");
			}
		}		
		#endregion
		
		#region EquipmentTransactionDriverComment
		public virtual string EquipmentTransactionDriverCommentOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("EquipmentTransactionDriverComment") == null)
				return defaultValue;
			return this.EquipmentTransactionDriverComment;
		}

		virtual public bool EquipmentTransactionDriverCommentIsNull
		{
			get
			{
				return base.GetSystemString("EquipmentTransactionDriverComment") == null;
			}
		}

		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionDriverComment
		/// </summary>
		virtual public System.String EquipmentTransactionDriverComment
		{
			get
			{
				System.String data = base.GetSystemString("EquipmentTransactionDriverComment");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EquipmentTransactionDriverComment");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					// A long driver comment is cut to the column length without any notice.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString("EquipmentTransactionDriverComment", value))
					this.OnPropertyChanged("EquipmentTransactionDriverComment");
			}
		}		
		#endregion	
		
		#region EquipmentTransactionIdAddressPoint
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionIdAddressPoint
		/// </summary>
		virtual public System.Int64? EquipmentTransactionIdAddressPoint
		{
			get
			{
				return base.GetSystemInt64("EquipmentTransactionIdAddressPoint");
			}
			
			set
			{
				// Nullable address-point key; setting null clears it.
				if(base.SetSystemInt64("EquipmentTransactionIdAddressPoint", value))
					this.OnPropertyChanged("EquipmentTransactionIdAddressPoint");
			}
		}		
		#endregion
		
		#region IdClient
		/// <summary>
		/// Maps to EquipmentTransaction.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
				{
					// Drops the cached Client and notifies for it before IdClient. This runs only
					// when the base setter reports a change, so assigning the same key keeps the
					// cache.
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged("IdClient");
				}
			}
		}		
		#endregion
		
		#region EquipmentTransactionReceiverName
		public virtual string EquipmentTransactionReceiverNameOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("EquipmentTransactionReceiverName") == null)
				return defaultValue;
			return this.EquipmentTransactionReceiverName;
		}

		virtual public bool EquipmentTransactionReceiverNameIsNull
		{
			get
			{
				// Null test for the receiver name.
				return base.GetSystemString("EquipmentTransactionReceiverName") == null;
			}
		}

		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionReceiverName
		/// </summary>
		virtual public System.String EquipmentTransactionReceiverName
		{
			get
			{
				System.String data = base.GetSystemString("EquipmentTransactionReceiverName");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EquipmentTransactionReceiverName");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					// A receiver name longer than the column allows is shortened to the limit.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString("EquipmentTransactionReceiverName", value))
					this.OnPropertyChanged("EquipmentTransactionReceiverName");
			}
		}		
		#endregion
		
		#region EquipmentTransactionRefNumbers
		public virtual string EquipmentTransactionRefNumbersOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("EquipmentTransactionRefNumbers") == null)
				return defaultValue;
			return this.EquipmentTransactionRefNumbers;
		}

		virtual public bool EquipmentTransactionRefNumbersIsNull
		{
			get
			{
				return base.GetSystemString("EquipmentTransactionRefNumbers") == null;
			}
		}

		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionRefNumbers
		/// </summary>
		virtual public System.String EquipmentTransactionRefNumbers
		{
			get
			{
				System.String data = base.GetSystemString("EquipmentTransactionRefNumbers");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EquipmentTransactionRefNumbers");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					// Reference-number text is truncated to the column length like the other text
					// columns.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString("EquipmentTransactionRefNumbers", value))
					this.OnPropertyChanged("EquipmentTransactionRefNumbers");
			}
		}		
		#endregion	
		
		#region EquipmentTransactionSystemNote
		public virtual string EquipmentTransactionSystemNoteOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("EquipmentTransactionSystemNote") == null)
				return defaultValue;
			return this.EquipmentTransactionSystemNote;
		}

		virtual public bool EquipmentTransactionSystemNoteIsNull
		{
			get
			{
				return base.GetSystemString("EquipmentTransactionSystemNote") == null;
			}
		}

		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionSystemNote
		/// </summary>
		virtual public System.String EquipmentTransactionSystemNote
		{
			get
			{
				System.String data = base.GetSystemString("EquipmentTransactionSystemNote");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EquipmentTransactionSystemNote");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					// The system note follows the same truncation rule.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString("EquipmentTransactionSystemNote", value))
					this.OnPropertyChanged("EquipmentTransactionSystemNote");
			}
		}		
		#endregion	
		
		#region EquipmentTransactionNumber
		public virtual string EquipmentTransactionNumberOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("EquipmentTransactionNumber") == null)
				return defaultValue;
			return this.EquipmentTransactionNumber;
		}

		virtual public bool EquipmentTransactionNumberIsNull
		{
			get
			{
				// True only for a stored null transaction number; an empty number returns false.
				return base.GetSystemString("EquipmentTransactionNumber") == null;
			}
		}

		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionNumber
		/// </summary>
		virtual public System.String EquipmentTransactionNumber
		{
			get
			{
				System.String data = base.GetSystemString("EquipmentTransactionNumber");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EquipmentTransactionNumber");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					// Transaction numbers longer than the column allows are cut to the limit.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString("EquipmentTransactionNumber", value))
					this.OnPropertyChanged("EquipmentTransactionNumber");
			}
		}		
		#endregion	
		
		#region EquipmentTransactionOrginalIdAddressPoint
		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionOrginalIdAddressPoint
		/// </summary>
		virtual public System.Int64? EquipmentTransactionOrginalIdAddressPoint
		{
			get
			{
				return base.GetSystemInt64("EquipmentTransactionOrginalIdAddressPoint");
			}
			
			set
			{
				if(base.SetSystemInt64("EquipmentTransactionOrginalIdAddressPoint", value))
					this.OnPropertyChanged("EquipmentTransactionOrginalIdAddressPoint");
			}
		}		
		#endregion
		
		#region EquipmentTransactionDeliveryGroupTag
		public virtual string EquipmentTransactionDeliveryGroupTagOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("EquipmentTransactionDeliveryGroupTag") == null)
				return defaultValue;
			return this.EquipmentTransactionDeliveryGroupTag;
		}

		virtual public bool EquipmentTransactionDeliveryGroupTagIsNull
		{
			get
			{
				// Null test for the delivery group tag.
				return base.GetSystemString("EquipmentTransactionDeliveryGroupTag") == null;
			}
		}

		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionDeliveryGroupTag
		/// </summary>
		virtual public System.String EquipmentTransactionDeliveryGroupTag
		{
			get
			{
				System.String data = base.GetSystemString("EquipmentTransactionDeliveryGroupTag");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EquipmentTransactionDeliveryGroupTag");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString("EquipmentTransactionDeliveryGroupTag", value))
					this.OnPropertyChanged("EquipmentTransactionDeliveryGroupTag");
			}
		}		
		#endregion	
		
		#region EquipmentTransactionSignatureCoords
		public virtual string EquipmentTransactionSignatureCoordsOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("EquipmentTransactionSignatureCoords") == null)
				return defaultValue;
			return this.EquipmentTransactionSignatureCoords;
		}

		virtual public bool EquipmentTransactionSignatureCoordsIsNull
		{
			get
			{
				return base.GetSystemString("EquipmentTransactionSignatureCoords") == null;
			}
		}

		/// <summary>
		/// Maps to EquipmentTransaction.EquipmentTransactionSignatureCoords
		/// </summary>
		virtual public System.String EquipmentTransactionSignatureCoords
		{
			get
			{
				System.String data = base.GetSystemString("EquipmentTransactionSignatureCoords");
				return data == null ? string.Empty : data;
			}
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("EquipmentTransactionSignatureCoords");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					// Signature coordinate text is truncated to the column length.
					if (value != null && value.Length > max && max > 0) value = value.Substring(0, max);
				}
				
				if(base.SetSystemString("EquipmentTransactionSignatureCoords", value))
					this.OnPropertyChanged("EquipmentTransactionSignatureCoords");
			}
		}		
		#endregion	
		
		#region SignatureIdFileLocation
		/// <summary>
		/// Maps to EquipmentTransaction.SignatureIdFileLocation
		/// </summary>
		virtual public System.Int64? SignatureIdFileLocation
		{
			get
			{
				// Nullable file-location key, returned as stored.
				return base.GetSystemInt64("SignatureIdFileLocation");
			}
			
			set
			{
				if(base.SetSystemInt64("SignatureIdFileLocation", value))
					this.OnPropertyChanged("SignatureIdFileLocation");
			}
		}		
		#endregion
		
		#region Strings
		/// <summary>
		/// Builds the esStrings wrapper on first access and reuses it afterwards. Browsable(false)
		/// hides it from property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]		
		public esEquipmentTransaction.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esEquipmentTransaction.esStrings(this);
				}
				return esstrings;
			}
		}
		
		/// <summary>
		/// Text view over the entity. Each getter formats the typed property, and each setter
		/// parses text and assigns through the typed property, so truncation, clamping and
		/// notifications still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esEquipmentTransaction entity)
			{
				this.entity = entity;
			}
			
			public System.String IdEquipmentTransaction
			{
				get
				{
					// The non-nullable long widens to a nullable that is never null, so this
					// always returns the number as text. The property read itself throws if the
					// column is null.
					System.Int64? data = entity.IdEquipmentTransaction;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For a non-nullable column, null or empty text is ignored and the old value
					// stays. Overflowing text such as "99999999999999999999" makes Convert.ToInt64
					// throw OverflowException.
					if(value != null && value.Length > 0)
						entity.IdEquipmentTransaction = System.Convert.ToInt64(value);
				}
			}
			
			public System.String EquipmentTransactionType
			{
				get
				{
					System.Int32? data = entity.EquipmentTransactionType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.EquipmentTransactionType = System.Convert.ToInt32(value);
				}
			}
			
			public System.String IdEquipmentType
			{
				get
				{
					System.Int64? data = entity.IdEquipmentType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For nullable columns, null or empty text clears the value instead of being
					// ignored.
					if(value == null || value.Length == 0)
						entity.IdEquipmentType = null;
					else
						entity.IdEquipmentType = System.Convert.ToInt64(value);
				}
			}
			
			public System.String EquipmentTransactionStatus
			{
				get
				{
					System.Int32? data = entity.EquipmentTransactionStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.EquipmentTransactionStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentTransactionExportCheckType
			{
				get
				{
					System.Int32? data = entity.EquipmentTransactionExportCheckType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.EquipmentTransactionExportCheckType = System.Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentTransactionAssignmentType
			{
				get
				{
					System.Int32? data = entity.EquipmentTransactionAssignmentType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.EquipmentTransactionAssignmentType = System.Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentTransactionCount
			{
				get
				{
					System.Int32? data = entity.EquipmentTransactionCount;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.EquipmentTransactionCount = System.Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentTransactionExchangeDocketNumber
			{
				get
				{
					System.String data = entity.EquipmentTransactionExchangeDocketNumber;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text becomes null before it reaches the entity, so the str path cannot
					// store "" in a text column.
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionExchangeDocketNumber = null;
					else
						entity.EquipmentTransactionExchangeDocketNumber = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentTransactionClosingBalance
			{
				get
				{
					System.Int32? data = entity.EquipmentTransactionClosingBalance;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value != null && value.Length > 0)
						entity.EquipmentTransactionClosingBalance = System.Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentTransactionCreatedDate
			{
				get
				{
					DateTime? data = entity.EquipmentTransactionCreatedDate;
					// Convert.ToString formats the date with the current culture, so the text
					// varies between machines.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToDateTime parses with the current culture. Text that does not parse
					// throws FormatException.
					if(value != null && value.Length > 0)
						entity.EquipmentTransactionCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String EquipmentTransactionCreatedDateIdTimeZone
			{
				get
				{
					System.Int64? data = entity.EquipmentTransactionCreatedDateIdTimeZone;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionCreatedDateIdTimeZone = null;
					else
						entity.EquipmentTransactionCreatedDateIdTimeZone = System.Convert.ToInt64(value);
				}
			}
			
			public System.String EquipmentTransactionCreatedBy
			{
				get
				{
					System.String data = entity.EquipmentTransactionCreatedBy;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionCreatedBy = null;
					else
						entity.EquipmentTransactionCreatedBy = System.Convert.ToString(value);
				}
			}
			
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdUser = null;
					else
						entity.IdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdDevice
			{
				get
				{
					System.Int64? data = entity.IdDevice;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.IdDevice = null;
					else
						entity.IdDevice = System.Convert.ToInt64(value);
				}
			}
			
			public System.String EquipmentTransactionLat
			{
				get
				{
					System.String data = entity.EquipmentTransactionLat;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionLat = null;
					else
						entity.EquipmentTransactionLat = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentTransactionLong
			{
				get
				{
					System.String data = entity.EquipmentTransactionLong;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionLong = null;
					else
						entity.EquipmentTransactionLong = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentTransactionLatLongReadTime
			{
				get
				{
					System.DateTime? data = entity.EquipmentTransactionLatLongReadTime;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the read time. Any other text is parsed and passed through
					// the nullable date setter.
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionLatLongReadTime = null;
					else
						entity.EquipmentTransactionLatLongReadTime = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String EquipmentTransactionOrginalQty
			{
				get
				{
					System.Int32? data = entity.EquipmentTransactionOrginalQty;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// As with the other int columns, empty text cannot clear the original
					// quantity.
					if(value != null && value.Length > 0)
						entity.EquipmentTransactionOrginalQty = System.Convert.ToInt32(value);
				}
			}
			
			public System.String EquipmentTransactionDriverComment
			{
				get
				{
					System.String data = entity.EquipmentTransactionDriverComment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionDriverComment = null;
					else
						entity.EquipmentTransactionDriverComment = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentTransactionIdAddressPoint
			{
				get
				{
					System.Int64? data = entity.EquipmentTransactionIdAddressPoint;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionIdAddressPoint = null;
					else
						entity.EquipmentTransactionIdAddressPoint = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Assigning through IdClient means a change made via text also clears the
					// cached Client.
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String EquipmentTransactionReceiverName
			{
				get
				{
					System.String data = entity.EquipmentTransactionReceiverName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionReceiverName = null;
					else
						entity.EquipmentTransactionReceiverName = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentTransactionRefNumbers
			{
				get
				{
					System.String data = entity.EquipmentTransactionRefNumbers;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionRefNumbers = null;
					else
						entity.EquipmentTransactionRefNumbers = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentTransactionSystemNote
			{
				get
				{
					System.String data = entity.EquipmentTransactionSystemNote;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionSystemNote = null;
					else
						entity.EquipmentTransactionSystemNote = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentTransactionNumber
			{
				get
				{
					System.String data = entity.EquipmentTransactionNumber;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionNumber = null;
					else
						entity.EquipmentTransactionNumber = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentTransactionOrginalIdAddressPoint
			{
				get
				{
					System.Int64? data = entity.EquipmentTransactionOrginalIdAddressPoint;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionOrginalIdAddressPoint = null;
					else
						entity.EquipmentTransactionOrginalIdAddressPoint = System.Convert.ToInt64(value);
				}
			}
			
			public System.String EquipmentTransactionDeliveryGroupTag
			{
				get
				{
					System.String data = entity.EquipmentTransactionDeliveryGroupTag;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionDeliveryGroupTag = null;
					else
						entity.EquipmentTransactionDeliveryGroupTag = System.Convert.ToString(value);
				}
			}
			
			public System.String EquipmentTransactionSignatureCoords
			{
				get
				{
					System.String data = entity.EquipmentTransactionSignatureCoords;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.EquipmentTransactionSignatureCoords = null;
					else
						entity.EquipmentTransactionSignatureCoords = System.Convert.ToString(value);
				}
			}
			
			public System.String SignatureIdFileLocation
			{
				get
				{
					System.Int64? data = entity.SignatureIdFileLocation;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.SignatureIdFileLocation = null;
					else
						entity.SignatureIdFileLocation = System.Convert.ToInt64(value);
				}
			}
			

			/// <summary>
			/// Back-reference to the owning entity, set once in the constructor.
			/// </summary>
			private esEquipmentTransaction entity;
		}

		/// <summary>
		/// Excluded from serialization, so the str getter rebuilds the wrapper on first use after
		/// deserialization.
		/// </summary>
		[NonSerialized]
		private esEquipmentTransaction.esStrings esstrings;
		#endregion
		
		protected override IMetadata Meta
		{
			// Column metadata comes from EquipmentTransactionMetadata.Meta(). SetProperty, the
			// text setters and GetColumnLength all look up columns through it.
			get { return EquipmentTransactionMetadata.Meta(); }
		}
		
		#region Query Logic
		/// <summary>
		/// Routes the query's load callback to this entity's OnQueryLoaded. The entity's connection
		/// is given to the query only when the query has none, so a connection already chosen on
		/// the query is kept.
		/// </summary>
		protected void InitQuery(EquipmentTransactionQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
				
		/// <summary>
		/// Creates the cached query on first use, copies the entity's connection name onto it, and
		/// then wires it through InitQuery.
		/// </summary>
		public EquipmentTransactionQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new EquipmentTransactionQuery();
					this.query.es2.Connection.Name = base.es.Connection.Name;
					this.InitQuery(this.query);
				}
			
				return this.query;
			}
		}
		
		/// <summary>
		/// Shared by Query and Load. Load replaces it with the caller's query, so later Query reads
		/// return that query.
		/// </summary>
		private EquipmentTransactionQuery query;
		#endregion
		
		#region Load Override
		/// <summary>
		/// Loads through the given query and logs how long it took. The caller's query becomes the
		/// entity's cached Query.
		/// </summary>
		public bool Load(EquipmentTransactionQuery query)
		{
			// UTC timestamps taken on both sides of the load give the elapsed time passed to the
			// performance log.
			DateTime startDate = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			// Because the field was just assigned, Query returns the caller's query here rather
			// than building a new one.
			bool loadedResult = this.Query.Load();
			DateTime finishedDate = DateTime.UtcNow;
			// Logs a Load of one entity together with the last executed query text. If Load
			// throws, this line is never reached and nothing is logged.
			EquipmentTransaction.LogDatabasePerformance(startDate, finishedDate, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return loadedResult;
		}
		#endregion
		
		#region GetColumnLength
		/// <summary>
		/// Returns the CharacterMaxLength from metadata, the same limit the text setters truncate
		/// to. A property name the metadata does not know gives 0.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return col.CharacterMaxLength;
			
			return 0;
		}
		#endregion
	}
}
