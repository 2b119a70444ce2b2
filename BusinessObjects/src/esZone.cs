/*
 * Maps one row of a zone table onto a serializable EntitySpaces entity, with typed,
 * change-notifying properties over the base column store. The connection name comes from the
 * session's SQL1 setting plus a database group: it is resolved for group 0 at construction and
 * again whenever ForceDataBaseGroup is called. Primary-key loads either build a ZoneQuery on that
 * same group or call the stored procedure, and dynamic loads end in Load, which times and logs the
 * query. String columns are cut to their metadata length on write, and the creation date is kept
 * within the SQL date range. The nested esStrings view reads and writes every column as text, and
 * SetProperty uses it for null or string input.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects {

	/// <summary>
	/// Abstract, so it is only ever used through a derived type. Its own state is the group number,
	/// the cached parent, the cached query and the lazily built text view.
	/// </summary>
	[Serializable]
	abstract public class esZone : esEntity {
		/// <summary>
		/// Database group passed to GetSqlConnName. It is 0 until ForceDataBaseGroup sets it, and
		/// LoadByPrimaryKeyDynamic copies it onto each query it builds, so the load targets the
		/// same group.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Cached related ZoneMaster. The IdZoneMaster setter sets it to null whenever the key
		/// actually changes, so a parent fetched for the old key is not kept.
		/// </summary>
		[System.CLSCompliant(false)]
		protected internal ZoneMaster _UpToZoneMasterByIdZoneMaster;
		/// <summary>
		/// Query shared by the Query property and Load. Load overwrites it with whatever query it
		/// is given.
		/// </summary>
		ZoneQuery query;

		public esZone() {
			// No caller can have set forceDatabaseGroup yet, so this always resolves the name for
			// group 0.
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Zone", "Constructor");
		}

		/// <summary>
		/// Updates both the stored group, which later dynamic loads copy, and the entity's current
		/// connection name. A query already cached by the Query property keeps the name it was
		/// built with.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal) {
			this.forceDatabaseGroup = databaseGroupEnumVal;
			base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "Zone", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Declared without override, so this method hides the base GetColumn. Only calls made
		/// through an esZone-typed reference pass the base result and column name through
		/// GlobalMetadata.GetColumnCheck.
		/// </summary>
		public object GetColumn(string columnName) {
			object theObject = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(theObject, columnName);
		}

		#region LoadByPrimaryKey
		/// <summary>
		/// Picks the loader from the connection's configured access type. Every value other than
		/// DynamicSQL goes to the stored procedure, and the result of that loader's Load is
		/// returned.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idZone) {
			if (base.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idZone);
			else
				return LoadByPrimaryKeyStoredProcedure(idZone);
		}

		/// <summary>
		/// Same dispatch as the overload above, but the caller chooses the access type instead of
		/// the connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idZone) {
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idZone);
			else
				return LoadByPrimaryKeyStoredProcedure(idZone);
		}

		/// <summary>
		/// The local query hides the field of the same name. Load, called at the end, stores it
		/// into the field.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idZone) {
			ZoneQuery query = new ZoneQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			// ReadWriteDb runs before the name is copied on the next line, so the entity's
			// connection name follows whatever connection the query selected rather than the one
			// resolved in the constructor.
			query.ReadWriteDb();
			base.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdZone == idZone);
			return Load(query);
		}

		/// <summary>
		/// The parameter name "IdZone" is what the procedure named by es.spLoadByPrimaryKey
		/// receives. This path skips the timing and logging done by Load(ZoneQuery).
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idZone) {
			esParameters parms = new esParameters();
			parms.Add("IdZone", idZone);
			return Load(esQueryType.StoredProcedure, es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties
		/// <summary>
		/// Applies each entry through SetProperty in the dictionary's enumeration order. A key that
		/// is neither a property nor a column throws, leaving the keys already applied in place.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values) {
			foreach (string key in values.Keys) {
				this.SetProperty(key, values[key]);
			}
		}
		public override void SetProperty(string name, object value) {
			// Three routes: a property known to the metadata, a column the entity holds outside
			// the metadata, or an exception.
			if (Meta.Columns.FindByPropertyName(name) != null) {
				// Null and string input are parsed by the esStrings view. For example,
				// SetProperty("ZoneStatus", "3") ends in Convert.ToInt32 and sets ZoneStatus to 3,
				// and null clears the column. The exception is IdZone, whose text setter ignores
				// null.
				if ((null == value) || (value is string))
				{
					switch (name)
					{
						case "IdZone":
							this.str.IdZone = (string)value;
							break;
						case "IdZoneMaster":
							this.str.IdZoneMaster = (string)value;
							break;
						case "ZoneTitle":
							this.str.ZoneTitle = (string)value;
							break;
						case "ZoneTimeZone":
							this.str.ZoneTimeZone = (string)value;
							break;
						case "ZoneCreatedDate":
							this.str.ZoneCreatedDate = (string)value;
							break;
						case "ZoneCreatedIdUser":
							this.str.ZoneCreatedIdUser = (string)value;
							break;
						case "ZoneStatus":
							this.str.ZoneStatus = (string)value;
							break;
						case "IdClient":
							this.str.IdClient = (string)value;
							break;
						case "LocationIdAddressPoint":
							this.str.LocationIdAddressPoint = (string)value;
							break;
						case "ZoneTitleAka":
							this.str.ZoneTitleAka = (string)value;
							break;
						case "ZoneShortName":
							this.str.ZoneShortName = (string)value;
							break;
						case "ZoneMapColor":
							this.str.ZoneMapColor = (string)value;
							break;
						case "ZoneBinLocationList":
							this.str.ZoneBinLocationList = (string)value;
							break;
						case "ZoneLimitedServiceComment":
							this.str.ZoneLimitedServiceComment = (string)value;
							break;
						case "ZoneNoServiceComment":
							this.str.ZoneNoServiceComment = (string)value;
							break;
					}
				}
				else
				{
					// Typed input must already be the column's exact CLR type.
					// SetProperty("ZoneStatus", 3L) passes an Int64, fails the Int32 test and
					// assigns nothing, yet OnPropertyChanged still runs. The string columns have
					// no case here, so a non-string value for them is ignored.
					switch (name)
					{
						case "IdZone":
							if (value == null || value is System.Int64)
								this.IdZone = (System.Int64)value;
							OnPropertyChanged("IdZone");
							break;
						case "IdZoneMaster":
							if (value == null || value is System.Int64)
								this.IdZoneMaster = (System.Int64?)value;
							OnPropertyChanged("IdZoneMaster");
							break;
						case "ZoneCreatedDate":
							if (value == null || value is System.DateTime)
								this.ZoneCreatedDate = (System.DateTime?)value;
							OnPropertyChanged("ZoneCreatedDate");
							break;
						case "ZoneCreatedIdUser":
							if (value == null || value is System.Int64)
								this.ZoneCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("ZoneCreatedIdUser");
							break;
						case "ZoneStatus":
							if (value == null || value is System.Int32)
								this.ZoneStatus = (System.Int32?)value;
							OnPropertyChanged("ZoneStatus");
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "LocationIdAddressPoint":
							if (value == null || value is System.Int64)
								this.LocationIdAddressPoint = (System.Int64?)value;
							OnPropertyChanged("LocationIdAddressPoint");
							break;
					}
				}
			} else if (this.ContainsColumn(name)) {
				// Names the metadata lacks but the entity holds as a column are written straight
				// to the column store, with no type check or notification.
				base.SetColumn(name, value);
			} else {					
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}	
		}
		#endregion
	
		#region Properties

		public virtual System.Int64 IdZone {
			get {
				return base.GetSystemInt64("IdZone").Value;
			}
			
			set {
				// The notification is raised only when the base setter returns true.
				if(base.SetSystemInt64("IdZone", value))
					OnPropertyChanged("IdZone");
			}
		}
		
		public virtual System.Int64? IdZoneMaster {
			get {
				return base.GetSystemInt64("IdZoneMaster");
			}
			
			// Changing the foreign key drops the cached ZoneMaster and notifies both the
			// navigation property and the key, in that order.
			set {
				if(base.SetSystemInt64("IdZoneMaster", value))
				{
					this._UpToZoneMasterByIdZoneMaster = null;
					OnPropertyChanged("UpToZoneMasterByIdZoneMaster");
					OnPropertyChanged("IdZoneMaster");
				}
			}
		}
		
		public virtual System.String ZoneTitle {
			get {
				// A null column reads as an empty string.
				return base.GetSystemString("ZoneTitle") ?? string.Empty;
			}
			
			set {
				if (value != null) {
					// Text longer than the column's CharacterMaxLength is cut before storing. For
					// example, 60 characters with a maximum of 50 keep the first 50. A maximum of
					// 0 or less, or no metadata for the column, leaves the text whole.
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ZoneTitle");
					if (col != null)
					{
						Int32 maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen);
					}
				}
				
				if(base.SetSystemString("ZoneTitle", value))
					OnPropertyChanged("ZoneTitle");
			}
		}

		/// <summary>
		/// Returns defaultValue only when the column is null. Stored empty text comes back as an
		/// empty string, not the default.
		/// </summary>
		public virtual string ZoneTimeZoneOrDefaultValue(string defaultValue) {
			string raw = base.GetSystemString("ZoneTimeZone");
			if (raw == null)
				return defaultValue;
			else
				return this.ZoneTimeZone;
		}

		/// <summary>
		/// Needed because the ZoneTimeZone getter turns null into an empty string and hides the
		/// difference.
		/// </summary>
		public virtual bool ZoneTimeZoneIsNull {
			get {
				string raw = base.GetSystemString("ZoneTimeZone");
				return (raw == null);
			}
		}

		public virtual System.String ZoneTimeZone {
			get {
				return base.GetSystemString("ZoneTimeZone") ?? string.Empty;
			}
			
			set {
				if (value != null) {
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ZoneTimeZone");
					if (col != null)
					{
						Int32 maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen);
					}
				}
				
				if(base.SetSystemString("ZoneTimeZone", value))
					OnPropertyChanged("ZoneTimeZone");
			}
		}
		
		public virtual System.DateTime? ZoneCreatedDate {
			get {
				System.DateTime? _dt = base.GetSystemDateTime("ZoneCreatedDate");

						// Turns SqlDateTime.MinValue back into DateTime.MinValue, undoing the
						// setter's clamp. Setting DateTime.MinValue stores SqlDateTime.MinValue,
						// which reads back as DateTime.MinValue.
						if (_dt.HasValue && _dt.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					return DateTime.MinValue;
				else
					return _dt;

			}
			
			set {
						
				// Any date earlier than SqlDateTime.MinValue is raised to it before storing. Null
				// passes through and clears the column.
				if (value != null && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("ZoneCreatedDate", value))
					OnPropertyChanged("ZoneCreatedDate");
			}
		}
		
		public virtual System.Int64? ZoneCreatedIdUser {
			get {
				return base.GetSystemInt64("ZoneCreatedIdUser");
			}
			
			set {
				if(base.SetSystemInt64("ZoneCreatedIdUser", value))
					OnPropertyChanged("ZoneCreatedIdUser");
			}
		}
		
		public virtual System.Int32? ZoneStatus {
			get {
				return base.GetSystemInt32("ZoneStatus");
			}
			
			set {
				if(base.SetSystemInt32("ZoneStatus", value))
					OnPropertyChanged("ZoneStatus");
			}
		}
		
		public virtual System.Int64? IdClient {
			get {
				return base.GetSystemInt64("IdClient");
			}
			
			set {
				if(base.SetSystemInt64("IdClient", value))
					OnPropertyChanged("IdClient");
			}
		}
		
		public virtual System.Int64? LocationIdAddressPoint {
			get {
				return base.GetSystemInt64("LocationIdAddressPoint");
			}
			
			set {
				if(base.SetSystemInt64("LocationIdAddressPoint", value))
					OnPropertyChanged("LocationIdAddressPoint");
			}
		}

		/// <summary>
		/// Follows the same null-versus-empty rule as ZoneTimeZoneOrDefaultValue. The property is
		/// read only after the null test, so a non-null value is the stored text unchanged.
		/// </summary>
		public virtual string ZoneTitleAkaOrDefaultValue(string defaultValue) {
			string raw = base.GetSystemString("ZoneTitleAka");
			if (raw == null)
				return defaultValue;
			else
				return this.ZoneTitleAka;
		}

		public virtual bool ZoneTitleAkaIsNull {
			get {
				string raw = base.GetSystemString("ZoneTitleAka");
				return (raw == null);
			}
		}

		public virtual System.String ZoneTitleAka {
			get {
				return base.GetSystemString("ZoneTitleAka") ?? string.Empty;
			}
			
			set {
				if (value != null) {
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ZoneTitleAka");
					if (col != null)
					{
						Int32 maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen);
					}
				}
				
				if(base.SetSystemString("ZoneTitleAka", value))
					OnPropertyChanged("ZoneTitleAka");
			}
		}

		public virtual string ZoneShortNameOrDefaultValue(string defaultValue) {
			string raw = base.GetSystemString("ZoneShortName");
			if (raw == null)
				return defaultValue;
			else
				return this.ZoneShortName;
		}

		/// <summary>
		/// True only for a null column; an empty string stored in the column gives false.
		/// </summary>
		public virtual bool ZoneShortNameIsNull {
			get {
				string raw = base.GetSystemString("ZoneShortName");
				return (raw == null);
			}
		}

		public virtual System.String ZoneShortName {
			get {
				return base.GetSystemString("ZoneShortName") ?? string.Empty;
			}
			
			set {
				if (value != null) {
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ZoneShortName");
					if (col != null)
					{
						Int32 maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen);
					}
				}
				
				if(base.SetSystemString("ZoneShortName", value))
					OnPropertyChanged("ZoneShortName");
			}
		}

		public virtual string ZoneMapColorOrDefaultValue(string defaultValue) {
			string raw = base.GetSystemString("ZoneMapColor");
			if (raw == null)
				return defaultValue;
			else
				return this.ZoneMapColor;
		}

		public virtual bool ZoneMapColorIsNull {
			get {
				string raw = base.GetSystemString("ZoneMapColor");
				return (raw == null);
			}
		}

		public virtual System.String ZoneMapColor {
			get {
				return base.GetSystemString("ZoneMapColor") ?? string.Empty;
			}
			
			set {
				if (value != null) {
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ZoneMapColor");
					if (col != null)
					{
						Int32 maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen);
					}
				}
				
				if(base.SetSystemString("ZoneMapColor", value))
					OnPropertyChanged("ZoneMapColor");
			}
		}

		/// <summary>
		/// Same pattern as the other ...OrDefaultValue members. The caller's default replaces only
		/// null, never empty text.
		/// </summary>
		public virtual string ZoneBinLocationListOrDefaultValue(string defaultValue) {
			string raw = base.GetSystemString("ZoneBinLocationList");
			if (raw == null)
				return defaultValue;
			else
				return this.ZoneBinLocationList;
		}

		public virtual bool ZoneBinLocationListIsNull {
			get {
				string raw = base.GetSystemString("ZoneBinLocationList");
				return (raw == null);
			}
		}

		public virtual System.String ZoneBinLocationList {
			get {
				return base.GetSystemString("ZoneBinLocationList") ?? string.Empty;
			}
			
			set {
				if (value != null) {
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ZoneBinLocationList");
					if (col != null)
					{
						Int32 maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen);
					}
				}
				
				if(base.SetSystemString("ZoneBinLocationList", value))
					OnPropertyChanged("ZoneBinLocationList");
			}
		}

		public virtual string ZoneLimitedServiceCommentOrDefaultValue(string defaultValue) {
			string raw = base.GetSystemString("ZoneLimitedServiceComment");
			if (raw == null)
				return defaultValue;
			else
				return this.ZoneLimitedServiceComment;
		}

		public virtual bool ZoneLimitedServiceCommentIsNull {
			get {
				string raw = base.GetSystemString("ZoneLimitedServiceComment");
				return (raw == null);
			}
		}

		public virtual System.String ZoneLimitedServiceComment {
			get {
				return base.GetSystemString("ZoneLimitedServiceComment") ?? string.Empty;
			}
			
			set {
				if (value != null) {
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ZoneLimitedServiceComment");
					if (col != null)
					{
						Int32 maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen);
					}
				}
				
				if(base.SetSystemString("ZoneLimitedServiceComment", value))
					OnPropertyChanged("ZoneLimitedServiceComment");
			}
		}

		/// <summary>
		/// The last of the null-aware readers. Each of these pairs reads the raw column directly
		/// rather than through its property, because the property has already mapped null to empty.
		/// </summary>
		public virtual string ZoneNoServiceCommentOrDefaultValue(string defaultValue) {
			string raw = base.GetSystemString("ZoneNoServiceComment");
			if (raw == null)
				return defaultValue;
			else
				return this.ZoneNoServiceComment;
		}

		public virtual bool ZoneNoServiceCommentIsNull {
			get {
				string raw = base.GetSystemString("ZoneNoServiceComment");
				return (raw == null);
			}
		}

		public virtual System.String ZoneNoServiceComment {
			get {
				return base.GetSystemString("ZoneNoServiceComment") ?? string.Empty;
			}
			
			set {
				if (value != null) {
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("ZoneNoServiceComment");
					if (col != null)
					{
						Int32 maxLen = col.CharacterMaxLength;
						if (value.Length > maxLen && maxLen > 0)
							value = value.Substring(0, maxLen);
					}
				}
				
				if(base.SetSystemString("ZoneNoServiceComment", value))
					OnPropertyChanged("ZoneNoServiceComment");
			}
		}
		#endregion

		#region String Properties

		/// <summary>
		/// The text view is created on first use. Because the backing field is NonSerialized, a
		/// deserialized entity builds a fresh view here.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str {
			get {
				if (esstrings == null) {
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion

		[NonSerialized]
		esStrings esstrings;
		
		[Serializable]
		sealed public class esStrings {
			/// <summary>
			/// Holds only a back-reference to the entity. Every read and write goes through the
			/// entity's typed properties, so truncation, date clamping and change notification
			/// still apply.
			/// </summary>
			public esStrings(esZone entity) {
				this.entity = entity;
			}
			
			
			public System.String IdZone {
				get {
					System.Int64? data = entity.IdZone;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					// Null or empty text is ignored rather than clearing the key. Non-numeric text
					// makes Convert.ToInt64 throw a FormatException.
					if(value != null && value.Length > 0)
						entity.IdZone = System.Convert.ToInt64(value);
				}
			}
				
			public System.String IdZoneMaster {
				get {
					System.Int64? data = entity.IdZoneMaster;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					// Empty text clears the key to null, which also drops the cached ZoneMaster.
					// Any other text must parse as an Int64; for example, "42" sets 42.
					if(value == null || value.Length == 0)
						entity.IdZoneMaster = null;
					else
						entity.IdZoneMaster = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ZoneTitle {
				get {
					System.String data = entity.ZoneTitle;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					// Empty text is stored as null, not as an empty string. After str.ZoneTitle =
					// "", ZoneTitleIsNull-style checks on such columns report true.
					if(value == null || value.Length == 0)
						entity.ZoneTitle = null;
					else
						entity.ZoneTitle = System.Convert.ToString(value);
				}
			}
				
			public System.String ZoneTimeZone {
				get {
					System.String data = entity.ZoneTimeZone;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					if(value == null || value.Length == 0)
						entity.ZoneTimeZone = null;
					else
						entity.ZoneTimeZone = System.Convert.ToString(value);
				}
			}
				
			public System.String ZoneCreatedDate {
				get {
					System.DateTime? data = entity.ZoneCreatedDate;
					// Both directions use the current culture: Convert.ToString formats with it
					// and Convert.ToDateTime parses with it. Text written under one culture may
					// therefore not parse under another.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					if(value == null || value.Length == 0)
						entity.ZoneCreatedDate = null;
					else
						entity.ZoneCreatedDate = System.Convert.ToDateTime(value);
				}
			}
				
			public System.String ZoneCreatedIdUser {
				get {
					System.Int64? data = entity.ZoneCreatedIdUser;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					if(value == null || value.Length == 0)
						entity.ZoneCreatedIdUser = null;
					else
						entity.ZoneCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ZoneStatus {
				get {
					System.Int32? data = entity.ZoneStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					// Text outside the Int32 range, such as "3000000000", makes Convert.ToInt32
					// throw an OverflowException.
					if(value == null || value.Length == 0)
						entity.ZoneStatus = null;
					else
						entity.ZoneStatus = System.Convert.ToInt32(value);
				}
			}
				
			public System.String IdClient {
				get {
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = System.Convert.ToInt64(value);
				}
			}
				
			public System.String LocationIdAddressPoint {
				get {
					System.Int64? data = entity.LocationIdAddressPoint;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					if(value == null || value.Length == 0)
						entity.LocationIdAddressPoint = null;
					else
						entity.LocationIdAddressPoint = System.Convert.ToInt64(value);
				}
			}
				
			public System.String ZoneTitleAka {
				get {
					System.String data = entity.ZoneTitleAka;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					if(value == null || value.Length == 0)
						entity.ZoneTitleAka = null;
					else
						entity.ZoneTitleAka = System.Convert.ToString(value);
				}
			}
				
			public System.String ZoneShortName {
				get {
					System.String data = entity.ZoneShortName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					if(value == null || value.Length == 0)
						entity.ZoneShortName = null;
					else
						entity.ZoneShortName = System.Convert.ToString(value);
				}
			}
				
			public System.String ZoneMapColor {
				get {
					System.String data = entity.ZoneMapColor;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					if(value == null || value.Length == 0)
						entity.ZoneMapColor = null;
					else
						entity.ZoneMapColor = System.Convert.ToString(value);
				}
			}
				
			public System.String ZoneBinLocationList {
				get {
					System.String data = entity.ZoneBinLocationList;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					if(value == null || value.Length == 0)
						entity.ZoneBinLocationList = null;
					else
						entity.ZoneBinLocationList = System.Convert.ToString(value);
				}
			}
				
			public System.String ZoneLimitedServiceComment {
				get {
					System.String data = entity.ZoneLimitedServiceComment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					if(value == null || value.Length == 0)
						entity.ZoneLimitedServiceComment = null;
					else
						entity.ZoneLimitedServiceComment = System.Convert.ToString(value);
				}
			}
				
			public System.String ZoneNoServiceComment {
				get {
					System.String data = entity.ZoneNoServiceComment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set {
					if(value == null || value.Length == 0)
						entity.ZoneNoServiceComment = null;
					else
						entity.ZoneNoServiceComment = System.Convert.ToString(value);
				}
			}
						/// <summary>
						/// The entity this view reads and writes, set once by the constructor.
						/// </summary>
						private esZone entity;
		}

		#region IMetadata Members

		/// <summary>
		/// Metadata is fetched from ZoneMetadata.Meta() on each access. The setters, SetProperty
		/// and GetColumnLength all look up columns through it.
		/// </summary>
		protected override IMetadata Meta {
			get {
				return ZoneMetadata.Meta();
			}
		}
		#endregion

		#region Query Logic
		
		/// <summary>
		/// Built lazily, copying the entity's connection name at that moment and hooking the load
		/// callback. Later changes to the entity's connection name do not reach a query already
		/// built.
		/// </summary>
		public ZoneQuery Query{
			get {
				if (query == null) {
					query = new ZoneQuery();
					query.es2.Connection.Name = base.es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}

		/// <summary>
		/// Adopts the given query as the entity's query, so later reads of Query return it. UTC
		/// timestamps taken around the load go, with the last query text, to
		/// Zone.LogDatabasePerformance. Returns Query.Load's result.
		/// </summary>
		public bool Load(ZoneQuery query) {
			System.DateTime start = System.DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			// Query reads the field set above, so this runs the query that was passed in, not a
			// newly built one.
			bool returnValue = Query.Load();
			System.DateTime end = System.DateTime.UtcNow;
			Zone.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return returnValue;
		}

		/// <summary>
		/// Sends loaded data to this entity's OnQueryLoaded. The entity's connection is supplied
		/// only when the query has none of its own, so a connection already set on the query is
		/// kept.
		/// </summary>
		protected void InitQuery(ZoneQuery query) {
			query.OnLoadDelegate = this.OnQueryLoaded;
			if (!query.es2.HasConnection)
				query.es2.Connection = this.Connection;
		}
		#endregion
		
		#region GetColumnLength
		/// <summary>
		/// Returns the metadata's CharacterMaxLength, or 0 for a name the metadata does not know.
		/// The string setters treat 0 as no limit.
		/// </summary>
		public int GetColumnLength(string columnName) {
			EntitySpaces.Interfaces.esColumnMetadata _columnMetadata = this.Meta.Columns.FindByPropertyName(columnName);
			
			int cml = 0;
			if (_columnMetadata != null)
				cml = _columnMetadata.CharacterMaxLength;
			
			return cml;

		}
		#endregion
	}
}
