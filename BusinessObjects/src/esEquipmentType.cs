using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esEquipmentType : esEntity
	{
		/// <summary>
		/// Intended to force EntitySpaces to use a particular named database connection to the database. 
		/// Typically this method would not be called unless you are working with temporary tables. As temporary
		/// tables are only visible to the connection that created them. A forced database connection is often necessary
		/// for temporary table to work properly.
		/// </summary>
		/// <param name="databaseGroupEnumVal">taken from DataAccess.DatabaseGroups enum.  Pass in a value of DefaultDatabaseGroup
		/// to stop forcing database connection groups.</param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Stored before the name lookup because GetSqlConnName takes the new group. Later
			// dynamic key loads also pass this value to their query.
			this.forceDatabaseGroup = databaseGroupEnumVal;

			// Now we need to update the meta data connection
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
				"EquipmentType", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Starts at 0. The constructor reads it while it is still 0, so only ForceDataBaseGroup
		/// changes the connection to another group.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Cached related Client; the IdClient setter sets this to null whenever the id actually
		/// changes, so it cannot outlive the key it belongs to.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Client _UpToClientByIdClient;

		/// <summary>
		/// Constructor
		/// </summary>
		public esEquipmentType()
		{
			// As soon as an esEntity is constructed we need to tell the meta data the entity is connecting to
			// There is the possibility that someone will later call ForceDatabaseGroupMethod and at that time
			// we want them to force then meta data object to use the alternate database as well.
			base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup,
				"EquipmentType", "Constructor");
		}

		
		
		/// <summary>
		/// Declared without override or new, so it hides the base method. The GlobalMetadata check
		/// applies only when the call is made through this type, not through an esEntity reference.
		/// </summary>
		public object GetColumn(string columnName)
		{
			object val = base.GetColumn(columnName);
			return GlobalMetadata.GetColumnCheck(val, columnName);
            	
		}
		

		/// <summary>
		/// Loads an instance of EquipmentType from the Sql database connection table: EquipmentType
		/// </summary>
		/// <returns>Returns true on success, false on failure.</returns>
		public virtual bool LoadByPrimaryKey(Int64 idEquipmentType)
		{
			// The connection's configured access type decides the path. The overload below lets
			// the caller choose instead.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEquipmentType);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEquipmentType);
		}

        /// <summary>
        /// Loads an instance of EquipmentType from the Sql database connection table: EquipmentType
        /// </summary>
        /// <param name="sqlAccessType">An enum used to determine if you are using 
        /// dynamic sql or a stored procedure.</param>
        /// <returns>Returns true on success, false on failure.</returns>
        public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idEquipmentType)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idEquipmentType);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idEquipmentType);
		}

		/// <summary>
		/// Loads an instance of EquipmentType from the Sql database connection table: EquipmentType
		/// </summary>
		/// <returns>Returns true on success, false on failure.</returns>
		private bool LoadByPrimaryKeyDynamic(Int64 idEquipmentType)
		{
			// A fresh query rather than the Query property, so it carries only the forced group
			// and this key condition.
			EquipmentTypeQuery query = new EquipmentTypeQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);

			// The entity's connection name is copied from the query after ReadWriteDb, so both use
			// the same connection choice.
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;

			// A single equality on the key, so at most one row can match.
			query.Where(query.IdEquipmentType.Equal(idEquipmentType));
			
			// Routed through Load(EquipmentTypeQuery), which remembers this query, sets up its
			// load delegate and connection, and logs its timing.
			return this.Load(query);
		}
		
		/// <summary>
		/// Loads an instance of EquipmentType from the Sql database connection table: EquipmentType
		/// </summary>
		/// <returns>Returns true on success, false on failure.</returns>
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idEquipmentType)
		{
			// The parameter name must match what the stored procedure in spLoadByPrimaryKey
			// expects. Unlike the dynamic path, no query object or timing log is involved.
			esParameters parms = new esParameters();
			parms.Add("IdEquipmentType",idEquipmentType);

			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		
		#region Set Methods

		/// <summary>
		/// Each key must name a property or column, or SetProperty throws. The foreach casts each
		/// key to string, so a non-string key raises InvalidCastException.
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
			// There are three routes: a known property, a raw column of the underlying data, or an
			// exception.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Text and null go through esStrings, which parses them. A null or empty value
				// clears the nullable fields and leaves the non-nullable ones (IdEquipmentType,
				// EquipmentCreatedDate, EquipmentRequiresRefNumber, EquipmentTypeStatus)
				// unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdEquipmentType": this.str.IdEquipmentType = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "EquipmentName": this.str.EquipmentName = (string)value; break;
						case "EquipmentCreatedDate": this.str.EquipmentCreatedDate = (string)value; break;
						case "EquipmentCreatedIdUser": this.str.EquipmentCreatedIdUser = (string)value; break;
						case "EquipmentRequiresRefNumber": this.str.EquipmentRequiresRefNumber = (string)value; break;
						case "EquipmentTypeStatus": this.str.EquipmentTypeStatus = (string)value; break;
						case "EquipmentTypeCrc": this.str.EquipmentTypeCrc = (string)value; break;
						case "EquipmentNameShort": this.str.EquipmentNameShort = (string)value; break;
						case "EquipmentNameAka": this.str.EquipmentNameAka = (string)value; break;
						case "EquipmentForceCountIfZeroLogic": this.str.EquipmentForceCountIfZeroLogic = (string)value; break;
					}
				}
				else
				{
					// Non-null, non-string values land here. The string-only columns have no case,
					// so for example an integer given for EquipmentName is silently ignored. In
					// each case the event fires even when a type mismatch skips the assignment;
					// for example, an Int32 5 for IdEquipmentType leaves the value but still
					// raises the event.
					switch (name)
					{
						case "IdEquipmentType":
							if (value == null || value is System.Int64)
								this.IdEquipmentType = (System.Int64)value;
							OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.IdEquipmentType);
							break;
						case "IdClient":
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.IdClient);
							break;
						case "EquipmentCreatedDate":
							if (value == null || value is System.DateTime)
								this.EquipmentCreatedDate = (System.DateTime)value;
							OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedDate);
							break;
						case "EquipmentCreatedIdUser":
							if (value == null || value is System.Int64)
								this.EquipmentCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedIdUser);
							break;
						case "EquipmentRequiresRefNumber":
							if (value == null || value is System.Boolean)
								this.EquipmentRequiresRefNumber = (System.Boolean)value;
							OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentRequiresRefNumber);
							break;
						case "EquipmentTypeStatus":
							if (value == null || value is System.Int32)
								this.EquipmentTypeStatus = (System.Int32)value;
							OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentTypeStatus);
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Lets extra columns not in the metadata, such as ones brought in by a query,
				// still be written by name.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		#region Properties		
		
		public virtual System.Int64 IdEquipmentType
		{
			get
            {
                // Nullable.Value throws InvalidOperationException if the column is null, for
                // example on a new entity whose key is not yet set.
                return base.GetSystemInt64(EquipmentTypeMetadata.ColumnNames.IdEquipmentType).Value;
            }
			
			set
			{	
			    // SetSystemInt64 reports whether the stored value changed, so assigning the same
			    // value raises no notification.
			    if (base.SetSystemInt64(EquipmentTypeMetadata.ColumnNames.IdEquipmentType, value))
			    
					this.OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.IdEquipmentType);
			}
		}
		
		public virtual System.Int64? IdClient
		{
			get
            {
                return base.GetSystemInt64(EquipmentTypeMetadata.ColumnNames.IdClient);
            }
			
			set
			{	
			    if (base.SetSystemInt64(EquipmentTypeMetadata.ColumnNames.IdClient, value))
                {
			    
					// Only on a real change: the stale cached Client is dropped, and both the
					// navigation name and the column name are announced.
					this._UpToClientByIdClient = null;
					this.OnPropertyChanged("UpToClientByIdClient");
					this.OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.IdClient);
				}				
			}
		}
          
		public virtual System.String EquipmentName
		{
			get
            {
                // A database null reads back as an empty string, and no IsNull helper exists for
                // this column to tell the two apart.
                if (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentName) == null)
                {
                    return string.Empty;
                }
				
                return base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentName);
            }
			
			set
			{
				// Values longer than the column limit are cut rather than rejected. For example,
				// with a limit of 50, a 60-character name is stored as its first 50 characters; a
				// limit of 0 or less disables cutting.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(EquipmentTypeMetadata.PropertyNames.EquipmentName);
				if (colmeta != null)
				{
					int characterLimit = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > characterLimit && characterLimit > 0)
					{
						value = value.Substring(0, characterLimit);
					}
				}

			    if (base.SetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentName, value))
			    
					this.OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentName);
			}
		}
          
		public virtual System.DateTime EquipmentCreatedDate
		{
			get
            {
                // Throws if the column is null. The SQL minimum date that the setter stores for
                // too-early values reads back as DateTime.MinValue, so a DateTime.MinValue
                // survives the round trip.
                System.DateTime data = base.GetSystemDateTime(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedDate).Value;

                if (data == SqlDateTime.MinValue.Value)
                {
                    data = DateTime.MinValue;
                }
				
                return data;
            }
			
			set
			{
				// DateTime values earlier than the SQL Server datetime range, such as
				// default(DateTime), are raised to SqlDateTime.MinValue so the database accepts
				// them.
				if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				    value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;				    

			    if (base.SetSystemDateTime(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedDate, value))
			    
					this.OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedDate);
			}
		}
          
		public virtual System.Int64? EquipmentCreatedIdUser
		{
			get
            {
                return base.GetSystemInt64(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedIdUser);
            }
			
			set
			{	
			    if (base.SetSystemInt64(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedIdUser, value))
			    
					this.OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentCreatedIdUser);
			}
		}
		
		public virtual System.Boolean EquipmentRequiresRefNumber
		{
			get
            {
                // Like the other non-nullable getters, Value throws when the column holds null.
                return base.GetSystemBoolean(EquipmentTypeMetadata.ColumnNames.EquipmentRequiresRefNumber).Value;
            }
			
			set
			{	
			    if (base.SetSystemBoolean(EquipmentTypeMetadata.ColumnNames.EquipmentRequiresRefNumber, value))
			    
					this.OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentRequiresRefNumber);
			}
		}
		
		public virtual System.Int32 EquipmentTypeStatus
		{
			get
            {
                return base.GetSystemInt32(EquipmentTypeMetadata.ColumnNames.EquipmentTypeStatus).Value;
            }
			
			set
			{	
			    if (base.SetSystemInt32(EquipmentTypeMetadata.ColumnNames.EquipmentTypeStatus, value))
			    
					this.OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentTypeStatus);
			}
		}
		
		/// <summary>
		/// Returns defaultValue only when the column is truly null. A stored empty string comes
		/// back as empty, not as the default.
		/// </summary>
		public virtual System.String EquipmentTypeCrcOrDefaultValue(string defaultValue)
		{
			return (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentTypeCrc) != null) ? EquipmentTypeCrc : defaultValue;
		}
		
		/// <summary>
		/// This is the only way to detect null, since the EquipmentTypeCrc getter turns null into
		/// an empty string.
		/// </summary>
		public virtual bool EquipmentTypeCrcIsNull
		{
			get
			{
				return (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentTypeCrc) == null);
			}
		}
		
		public virtual System.String EquipmentTypeCrc
		{
			get
            {
                if (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentTypeCrc) == null)
                {
                    return string.Empty;
                }
				
                return base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentTypeCrc);
            }
			
			set
			{
				// Same length rule as EquipmentName, using this column's own CharacterMaxLength.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(EquipmentTypeMetadata.PropertyNames.EquipmentTypeCrc);
				if (colmeta != null)
				{
					int characterLimit = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > characterLimit && characterLimit > 0)
					{
						value = value.Substring(0, characterLimit);
					}
				}

			    if (base.SetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentTypeCrc, value))
			    
					this.OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentTypeCrc);
			}
		}
		
		/// <summary>
		/// Falls back to defaultValue only for a null column, not for an empty one.
		/// </summary>
		public virtual System.String EquipmentNameShortOrDefaultValue(string defaultValue)
		{
			return (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentNameShort) != null) ? EquipmentNameShort : defaultValue;
		}
		
		/// <summary>
		/// Distinguishes null from empty, which the getter below cannot.
		/// </summary>
		public virtual bool EquipmentNameShortIsNull
		{
			get
			{
				return (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentNameShort) == null);
			}
		}
		
		public virtual System.String EquipmentNameShort
		{
			get
            {
                if (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentNameShort) == null)
                {
                    return string.Empty;
                }
				
                return base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentNameShort);
            }
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(EquipmentTypeMetadata.PropertyNames.EquipmentNameShort);
				if (colmeta != null)
				{
					int characterLimit = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > characterLimit && characterLimit > 0)
					{
						value = value.Substring(0, characterLimit);
					}
				}

			    if (base.SetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentNameShort, value))
			    
					this.OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentNameShort);
			}
		}
		
		/// <summary>
		/// Falls back to defaultValue only for a null column, not for an empty one.
		/// </summary>
		public virtual System.String EquipmentNameAkaOrDefaultValue(string defaultValue)
		{
			return (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentNameAka) != null) ? EquipmentNameAka : defaultValue;
		}
		
		public virtual bool EquipmentNameAkaIsNull
		{
			get
			{
				return (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentNameAka) == null);
			}
		}
		
		public virtual System.String EquipmentNameAka
		{
			get
            {
                if (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentNameAka) == null)
                {
                    return string.Empty;
                }
				
                return base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentNameAka);
            }
			
			set
			{
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(EquipmentTypeMetadata.PropertyNames.EquipmentNameAka);
				if (colmeta != null)
				{
					int characterLimit = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > characterLimit && characterLimit > 0)
					{
						value = value.Substring(0, characterLimit);
					}
				}

			    if (base.SetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentNameAka, value))
			    
					this.OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentNameAka);
			}
		}
		
		/// <summary>
		/// Falls back to defaultValue only for a null column, not for an empty one.
		/// </summary>
		public virtual System.String EquipmentForceCountIfZeroLogicOrDefaultValue(string defaultValue)
		{
			return (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentForceCountIfZeroLogic) != null) ? EquipmentForceCountIfZeroLogic : defaultValue;
		}
		
		public virtual bool EquipmentForceCountIfZeroLogicIsNull
		{
			get
			{
				return (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentForceCountIfZeroLogic) == null);
			}
		}
		
		public virtual System.String EquipmentForceCountIfZeroLogic
		{
			get
            {
                if (base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentForceCountIfZeroLogic) == null)
                {
                    return string.Empty;
                }
				
                return base.GetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentForceCountIfZeroLogic);
            }
			
			set
			{
				// Same length rule as EquipmentName, using this column's own CharacterMaxLength.
				EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(EquipmentTypeMetadata.PropertyNames.EquipmentForceCountIfZeroLogic);
				if (colmeta != null)
				{
					int characterLimit = (int)colmeta.CharacterMaxLength;
					
					if (value != null && value.Length > characterLimit && characterLimit > 0)
					{
						value = value.Substring(0, characterLimit);
					}
				}

			    if (base.SetSystemString(EquipmentTypeMetadata.ColumnNames.EquipmentForceCountIfZeroLogic, value))
			    
					this.OnPropertyChanged(EquipmentTypeMetadata.ColumnNames.EquipmentForceCountIfZeroLogic);
			}
		}
		
		#endregion
	
		#region String Properties
		
		/// <summary>
		/// Created lazily on first access. Because the backing field is NonSerialized, a
		/// deserialized entity rebuilds the wrapper the next time it is used.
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
		
		[NonSerialized]
		private esStrings esstrings;
		
		/// <summary>
		/// Text view over the entity. Getters format the typed property, or return empty; setters
		/// parse with Convert and write back through the typed property, so truncation and change
		/// notification still apply.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
		
		#region IdEquipmentType
				
			public string IdEquipmentType
			{
				get
				{
					// The property is non-nullable, so data is never null here. An unset key
					// throws in the entity getter instead of giving an empty string.
					System.Int64? data = entity.IdEquipmentType;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{			
					// Null or empty text is ignored because the key cannot be null. Non-numeric
					// text makes Convert.ToInt64 throw FormatException.
					if (value != null && value.Length > 0) 
						entity.IdEquipmentType = Convert.ToInt64(value);
				}
			}
		#endregion
		
		#region IdClient
				
			public string IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{			
					// Empty text clears the nullable foreign key to null.
					if (value == null || value.Length == 0) 
						entity.IdClient = null;
					else 
						entity.IdClient = Convert.ToInt64(value);
				}
			}
		#endregion
		
		#region EquipmentName
				
			public string EquipmentName
			{
				get
				{
					System.String data = entity.EquipmentName;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{			
					// Empty text stores null, which the entity getter then reads back as an empty
					// string.
					if (value == null || value.Length == 0) 
						entity.EquipmentName = null;
					else 
						entity.EquipmentName = Convert.ToString(value);
				}
			}
		#endregion
		
		#region EquipmentCreatedDate
				
			public string EquipmentCreatedDate
			{
				get
				{
					System.DateTime? data = entity.EquipmentCreatedDate;
					// Both formatting here and Convert.ToDateTime in the setter use the current
					// culture, so the text round trip depends on it.
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{			
					if (value != null && value.Length > 0) 
						entity.EquipmentCreatedDate = Convert.ToDateTime(value);
				}
			}
		#endregion
		
		#region EquipmentCreatedIdUser
				
			public string EquipmentCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.EquipmentCreatedIdUser;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{			
					if (value == null || value.Length == 0) 
						entity.EquipmentCreatedIdUser = null;
					else 
						entity.EquipmentCreatedIdUser = Convert.ToInt64(value);
				}
			}
		#endregion
		
		#region EquipmentRequiresRefNumber
				
			public string EquipmentRequiresRefNumber
			{
				get
				{
					System.Boolean? data = entity.EquipmentRequiresRefNumber;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{			
					// Convert.ToBoolean accepts "True" or "False" in any case. Text such as "1"
					// throws FormatException.
					if (value != null && value.Length > 0) 
						entity.EquipmentRequiresRefNumber = Convert.ToBoolean(value);
				}
			}
		#endregion
		
		#region EquipmentTypeStatus
				
			public string EquipmentTypeStatus
			{
				get
				{
					System.Int32? data = entity.EquipmentTypeStatus;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{			
					// Null or empty is ignored because the status column is non-nullable.
					if (value != null && value.Length > 0) 
						entity.EquipmentTypeStatus = Convert.ToInt32(value);
				}
			}
		#endregion
		
		#region EquipmentTypeCrc
				
			public string EquipmentTypeCrc
			{
				get
				{
					System.String data = entity.EquipmentTypeCrc;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{			
					if (value == null || value.Length == 0) 
						entity.EquipmentTypeCrc = null;
					else 
						entity.EquipmentTypeCrc = Convert.ToString(value);
				}
			}
		#endregion
		
		#region EquipmentNameShort
				
			public string EquipmentNameShort
			{
				get
				{
					System.String data = entity.EquipmentNameShort;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{			
					if (value == null || value.Length == 0) 
						entity.EquipmentNameShort = null;
					else 
						entity.EquipmentNameShort = Convert.ToString(value);
				}
			}
		#endregion
		
		#region EquipmentNameAka
				
			public string EquipmentNameAka
			{
				get
				{
					System.String data = entity.EquipmentNameAka;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{			
					if (value == null || value.Length == 0) 
						entity.EquipmentNameAka = null;
					else 
						entity.EquipmentNameAka = Convert.ToString(value);
				}
			}
		#endregion
		
		#region EquipmentForceCountIfZeroLogic
				
			public string EquipmentForceCountIfZeroLogic
			{
				get
				{
					System.String data = entity.EquipmentForceCountIfZeroLogic;
					return (data == null) ? String.Empty : data.ToString();
				}
				
				set
				{			
					if (value == null || value.Length == 0) 
						entity.EquipmentForceCountIfZeroLogic = null;
					else 
						entity.EquipmentForceCountIfZeroLogic = Convert.ToString(value);
				}
			}
		#endregion
		


			/// <summary>
			/// Back-reference set once by the constructor; every accessor reads and writes through
			/// it.
			/// </summary>
			private esEquipmentType entity;
			public esStrings(esEquipmentType entity)
			{
				this.entity = entity;
			}
		}
		#endregion
		
		/// <summary>
		/// Every property lookup in this class, including the length checks, uses the
		/// EquipmentTypeMetadata singleton.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{				
				return BusinessObjects.EquipmentTypeMetadata.Meta();
			}
		}
		
		#region Query Logic
		/// <summary>
		/// The load delegate lets the query hand its results back to this entity. A connection is
		/// copied only if the query has none, so one already chosen, for example by
		/// ForceDataBaseGroup, is kept.
		/// </summary>
		protected void InitQuery(EquipmentTypeQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// Keeps the query so the Query property returns it afterwards, then times the load in UTC.
		/// Timing is logged with a count of 1 and the last SQL text whether the load returns true
		/// or false, but not if it throws.
		/// </summary>
		public bool Load(EquipmentTypeQuery query)
		{
            System.DateTime dtStart = System.DateTime.UtcNow;

			this.query = query;
			this.InitQuery(query);			
			bool retVal = query.Load();
           
            System.DateTime dtEnd = System.DateTime.UtcNow;

            EquipmentType.LogDatabasePerformance(dtStart, dtEnd, QueryTypes.Load, 
              1, query.es.LastQuery);
		
			return retVal;
		}

		private EquipmentTypeQuery query;
		
		/// <summary>
		/// Built lazily on first use. The entity's connection name is copied before InitQuery,
		/// which then attaches the load delegate.
		/// </summary>
		public EquipmentTypeQuery Query
		{
			get
			{
			
				if (query == null)
				{
					query = new EquipmentTypeQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				
				return query;
			}
		}

		#endregion

		
		
		/// <summary>
		/// The lenght of a string field in the database table.
		/// </summary>
		/// <param name="columnName">The table's column name to query.</param>
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name even though the parameter is called columnName. The result
			// is 0 when nothing matches.
			EntitySpaces.Interfaces.esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			if (colmeta != null)
			{
				return (int)colmeta.CharacterMaxLength;
			}

			return 0;
		}
		
	}
}
