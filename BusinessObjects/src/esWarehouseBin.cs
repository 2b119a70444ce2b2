using System;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esWarehouseBin : esEntity
	{
		internal int forceDatabaseGroup;
		
		public esWarehouseBin()
		{
			// forceDatabaseGroup has not been set yet at this point, so it is still 0. The
			// connection picked here is for the default group until ForceDataBaseGroup is called.
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseBin", "Constructor");
			
		}
		
		/// <summary>
		/// Sets the database group for this entity and updates the connection name accordingly.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "WarehouseBin", "ForceDataBaseGroup");
			
		}
		
		/// <summary>
		/// 	Returns the column's value, special case, does real time verification of the 
		/// 	name of the column being passed in vs the name in the database. Added this
		///  case as the extended meta data only gets generated once and we should make
		///  sure it's correct at all times.
		/// </summary>
		/// <param name="columnName"></param>
		/// <returns></returns>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadBy... Functions
		/// <summary> 
		/// 	Loads an entity by its primary key. 
		/// 	If an entity is not found, new one will be created.
		/// </summary>
		/// <param name="idWarehouseBin"> 
		/// 	<list type="bullet">
		///		<item>
		///			<term>A 'System.Int64' type value.</term>		
		///		</item>
		/// 	</list>
		///  </param>
		/// <returns> 
		///  <list type="table">
		///  	<listheader>
		/// 		<term>true</term>
		/// 		<description>Entity found by primary key.</description>	
		/// 	</listheader>
		/// 	<listheader>
		/// 		<term>false</term>
		/// 		<description>
		/// Entity not found in database. A new 'default' entity has been created.
		/// The non-primary key field values will be set to their default values.
		/// </description>	
		/// 	</listheader>
		/// 	</list>
		/// </returns> 
		public virtual bool LoadByPrimaryKey(System.Int64 idWarehouseBin)
		{
			// Dynamic SQL is used only when the connection is set for it. Every other access type
			// goes to the stored procedure.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseBin); 
			else
				return LoadByPrimaryKeyStoredProcedure(idWarehouseBin);
		}

		/// <summary>
		/// 	Loads an entity by its primary key. 
		/// 	If an entity is not found, new one will be created.
		/// </summary>
		/// <param name="sqlAccessType">An enum that indicates if the query should be executed with a dynamic query or a stored procedure.</param>
		/// <param name="idWarehouseBin"> 
		/// 	<list type="bullet">
		///		<item>
		///			<term>A 'System.Int64' type value.</term>		
		///		</item>
		/// 	</list>
		/// </param>
		/// <returns>
		///  <list type="table">
		///  	<listheader>
		/// 		<term>true</term>
		/// 		<description>Entity found by Primary Key.</description>	
		/// 	</listheader>
		/// 	<listheader>
		/// 		<term>false</term>
		/// 		<description>
		/// 			Entity not found in database. A new 'default' entity has been created.
		/// 			The non-primary key field values will be set to their default values.
		/// 		</description>	
		/// 	</listheader>
		/// 	</list>
		/// </returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idWarehouseBin)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWarehouseBin); 
			else
				return LoadByPrimaryKeyStoredProcedure(idWarehouseBin);
		}
		
		private bool LoadByPrimaryKeyDynamic(System.Int64 idWarehouseBin)
		{
			WarehouseBinQuery query = new WarehouseBinQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			
			// The key lookup reads from the read-write database. The entity then adopts that
			// query's connection name, so later work on the entity uses the same connection.
			query.ReadWriteDb();
			
			
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdWarehouseBin.Equal(idWarehouseBin));
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWarehouseBin)
		{
			esParameters parms = new esParameters();
			parms.Add("IdWarehouseBin", idWarehouseBin);
			// The parameter name must match the one the stored procedure declares.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties
		
		/// <summary>
		/// Set the value for the specified property.
		/// </summary>
		/// <param name="name"> 
		///  Valid name values are:
		/// 	<code>
		/// 	IdWarehouseBin
		/// 	IdClient
		/// 	IdWarehouse
		/// 	WarehouseBinCreatedDate
		/// 	WarehouseBinCreatedBy
		/// 	WarehouseBinAisle
		/// 	WarehouseBinPosition
		/// 	WarehouseBinHeight
		/// 	WarehouseBinTitle
		/// 	WarehouseBinStatus
		/// 	IdWarehouseBinType
		/// 	WarehouseBinAutoCreated
		/// 	WarehouseBinCode
		/// 	IdWarehouseZone
		/// 	WarehouseBinOriginalTitle
		/// 	</code>
		///  </param>
		/// <param name="value">The new value</param>
		public override void SetProperty(string name, object value)
		{
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// A null or string value goes through the text accessors, which parse it into the
				// typed column. A null or empty string clears a nullable column and is ignored for
				// a non-nullable one.
				if(value == null || value is System.String)
				{
					switch(name)
					{
						case "IdWarehouseBin": this.str.IdWarehouseBin = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "IdWarehouse": this.str.IdWarehouse = (string)value; break;
						case "WarehouseBinCreatedDate": this.str.WarehouseBinCreatedDate = (string)value; break;
						case "WarehouseBinCreatedBy": this.str.WarehouseBinCreatedBy = (string)value; break;
						case "WarehouseBinAisle": this.str.WarehouseBinAisle = (string)value; break;
						case "WarehouseBinPosition": this.str.WarehouseBinPosition = (string)value; break;
						case "WarehouseBinHeight": this.str.WarehouseBinHeight = (string)value; break;
						case "WarehouseBinTitle": this.str.WarehouseBinTitle = (string)value; break;
						case "WarehouseBinStatus": this.str.WarehouseBinStatus = (string)value; break;
						case "IdWarehouseBinType": this.str.IdWarehouseBinType = (string)value; break;
						case "WarehouseBinAutoCreated": this.str.WarehouseBinAutoCreated = (string)value; break;
						case "WarehouseBinCode": this.str.WarehouseBinCode = (string)value; break;
						case "IdWarehouseZone": this.str.IdWarehouseZone = (string)value; break;
						case "WarehouseBinOriginalTitle": this.str.WarehouseBinOriginalTitle = (string)value; break;
					}
				}
				else
				{
					// A value of the wrong type is not stored, yet the change notification is
					// still raised. Columns with no case here, such as the text columns, are
					// skipped without error.
					switch(name)
					{
						case "IdWarehouseBin":
							if(value is System.Int64)
								this.IdWarehouseBin = (System.Int64)value;
							OnPropertyChanged(WarehouseBinMetadata.PropertyNames.IdWarehouseBin);
							break;
						case "IdClient":
							if(value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged(WarehouseBinMetadata.PropertyNames.IdClient);
							break;
						case "IdWarehouse":
							if(value is System.Int64)
								this.IdWarehouse = (System.Int64?)value;
							OnPropertyChanged(WarehouseBinMetadata.PropertyNames.IdWarehouse);
							break;
						case "WarehouseBinCreatedDate":
							if(value is System.DateTime)
								this.WarehouseBinCreatedDate = (System.DateTime)value;
							OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinCreatedDate);
							break;
						case "WarehouseBinCreatedBy":
							if(value is System.Int64)
								this.WarehouseBinCreatedBy = (System.Int64?)value;
							OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinCreatedBy);
							break;
						case "WarehouseBinPosition":
							if(value is System.Int32)
								this.WarehouseBinPosition = (System.Int32?)value;
							OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinPosition);
							break;
						case "WarehouseBinHeight":
							if(value is System.Int32)
								this.WarehouseBinHeight = (System.Int32?)value;
							OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinHeight);
							break;
						case "WarehouseBinStatus":
							if(value is System.Int32)
								this.WarehouseBinStatus = (System.Int32)value;
							OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinStatus);
							break;
						case "IdWarehouseBinType":
							if(value is System.Int64)
								this.IdWarehouseBinType = (System.Int64?)value;
							OnPropertyChanged(WarehouseBinMetadata.PropertyNames.IdWarehouseBinType);
							break;
						case "WarehouseBinAutoCreated":
							if(value is System.Boolean)
								this.WarehouseBinAutoCreated = (System.Boolean?)value;
							OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinAutoCreated);
							break;
						case "IdWarehouseZone":
							if(value is System.Int64)
								this.IdWarehouseZone = (System.Int64?)value;
							OnPropertyChanged(WarehouseBinMetadata.PropertyNames.IdWarehouseZone);
							break;
						default:
							break;
					}
				}
			}
			else if(base.ContainsColumn(name))
			{
				base.SetColumn(name, value);
			}
			else
				throw new Exception("SetProperty Error: '" + name + "' not found");
		}

		/// <summary>
		/// Sets multiple properties at once via a Dictionary
		/// </summary>
		/// <param name="values">A Hashtable containing property keys and values</param>
		/// <returns></returns>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Keys are applied in the dictionary's own order. The keys must be strings, or the
			// loop throws on the cast.
			foreach(string key in values.Keys)
			{
				SetProperty(key, values[key]);
			}
		}

		#endregion
		
		#region Properties
		
		public virtual System.Int64 IdWarehouseBin
		{
			get // Getter	Column: [IdWarehouseBin] PK: True 
			{
				// .Value throws when the key column holds no value, for example on a new row
				// before the key is set.
				return this.GetSystemInt64(WarehouseBinMetadata.ColumnNames.IdWarehouseBin).Value;
			}
			set // Setter	Column: [IdWarehouseBin] PK: True 
			{
				if(base.SetSystemInt64(WarehouseBinMetadata.ColumnNames.IdWarehouseBin, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.IdWarehouseBin);
			}
		}		
		
		public virtual System.Int64? IdClient
		{
			get // Getter	Column: [IdClient] PK: False 
			{
				return this.GetSystemInt64(WarehouseBinMetadata.ColumnNames.IdClient);
			}
			set // Setter	Column: [IdClient] PK: False 
			{
				if(base.SetSystemInt64(WarehouseBinMetadata.ColumnNames.IdClient, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.IdClient);
			}
		}		
		
		public virtual System.Int64? IdWarehouse
		{
			get // Getter	Column: [IdWarehouse] PK: False 
			{
				return this.GetSystemInt64(WarehouseBinMetadata.ColumnNames.IdWarehouse);
			}
			set // Setter	Column: [IdWarehouse] PK: False 
			{
				if(base.SetSystemInt64(WarehouseBinMetadata.ColumnNames.IdWarehouse, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.IdWarehouse);
			}
		}		
		
		public virtual System.DateTime WarehouseBinCreatedDate
		{
			get // Getter	Column: [WarehouseBinCreatedDate] PK: False 
		    {
				System.DateTime data = this.GetSystemDateTime(WarehouseBinMetadata.ColumnNames.WarehouseBinCreatedDate).Value;
		        // Reverses the setter's clamp: a stored SQL minimum date is handed back as
		        // DateTime.MinValue. Other dates pass through unchanged; .Value throws when the
		        // column is null.
		        return ( data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ) ? System.DateTime.MinValue : data;
		    }
			set // Setter	Column: [WarehouseBinCreatedDate] PK: False 
        	{
		        // Values earlier than the smallest SQL datetime are raised to that minimum before
		        // storing, so a default DateTime.MinValue becomes the SQL minimum rather than
		        // failing on save.
		        if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
		        }
				
				if(base.SetSystemDateTime(WarehouseBinMetadata.ColumnNames.WarehouseBinCreatedDate, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinCreatedDate);
			}
		}		
		
		public virtual System.Int64? WarehouseBinCreatedBy
		{
			get // Getter	Column: [WarehouseBinCreatedBy] PK: False 
			{
				return this.GetSystemInt64(WarehouseBinMetadata.ColumnNames.WarehouseBinCreatedBy);
			}
			set // Setter	Column: [WarehouseBinCreatedBy] PK: False 
			{
				if(base.SetSystemInt64(WarehouseBinMetadata.ColumnNames.WarehouseBinCreatedBy, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinCreatedBy);
			}
		}		

		
		/// <summary>
		/// Gets and sets the property with special case code 
		/// 	if the value is null in the database the
		/// 	defaultValue parameter is returned, otherwise
		/// 	the database value is returned.
		/// </summary>
		/// <param name="defaultValue">The value to return if null</param>
		/// <returns>
		/// /// 	A <c>String</c>.
		/// </returns>
		public virtual System.String WarehouseBinAisleOrDefaultValue(string defaultValue)
		{
			// Only a null column gives the default. An empty string is returned as it is.
			if(this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinAisle) == null)
				return (System.String)defaultValue;
				
			return WarehouseBinAisle;
		}
		
        public virtual bool WarehouseBinAisleIsNull
        {
           	get
			{
				// This checks the raw column. The WarehouseBinAisle getter turns null into an
				// empty string, so this property is the only way to tell null from empty.
				return (this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinAisle) == null) ? true : false;
			}
        }
		
		public virtual System.String WarehouseBinAisle
		{
		 	        
			get // Getter	Column: [WarehouseBinAisle] PK: False 
		    {
				// Null is returned as an empty string, never as null.
				if(this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinAisle) == null)
					return String.Empty;
					
				return this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinAisle);
			}
			set // Setter	Column: [WarehouseBinAisle] PK: False 
        	{
		        
				// If the property is not in the metadata, the value is stored uncut.
				esColumnMetadata colDef = this.Meta.Columns.FindByPropertyName("WarehouseBinAisle");
				if (colDef != null)
				{
			        int max = (int) colDef.CharacterMaxLength;
			        // The length is taken from the metadata, not the database. A max of zero or
			        // less means no known limit, so nothing is cut. Example: max 10 and a
			        // 14-character value keeps the first 10 characters.
			        if (value != null && value.Length > max && max > 0)
			        {
			            value = value.Substring(0, max);
			        }
				}
				
				if(base.SetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinAisle, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinAisle);
			}
		}		
		
		public virtual System.Int32? WarehouseBinPosition
		{
			get // Getter	Column: [WarehouseBinPosition] PK: False 
			{
				return this.GetSystemInt32(WarehouseBinMetadata.ColumnNames.WarehouseBinPosition);
			}
			set // Setter	Column: [WarehouseBinPosition] PK: False 
			{
				if(base.SetSystemInt32(WarehouseBinMetadata.ColumnNames.WarehouseBinPosition, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinPosition);
			}
		}		
		
		public virtual System.Int32? WarehouseBinHeight
		{
			get // Getter	Column: [WarehouseBinHeight] PK: False 
			{
				return this.GetSystemInt32(WarehouseBinMetadata.ColumnNames.WarehouseBinHeight);
			}
			set // Setter	Column: [WarehouseBinHeight] PK: False 
			{
				if(base.SetSystemInt32(WarehouseBinMetadata.ColumnNames.WarehouseBinHeight, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinHeight);
			}
		}		

		
		/// <summary>
		/// Gets and sets the property with special case code 
		/// 	if the value is null in the database the
		/// 	defaultValue parameter is returned, otherwise
		/// 	the database value is returned.
		/// </summary>
		/// <param name="defaultValue">The value to return if null</param>
		/// <returns>
		/// /// 	A <c>String</c>.
		/// </returns>
		public virtual System.String WarehouseBinTitleOrDefaultValue(string defaultValue)
		{
			if(this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinTitle) == null)
				return (System.String)defaultValue;
				
			return WarehouseBinTitle;
		}
		
        public virtual bool WarehouseBinTitleIsNull
        {
           	get
			{
				return (this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinTitle) == null) ? true : false;
			}
        }
		
		public virtual System.String WarehouseBinTitle
		{
		 	        
			get // Getter	Column: [WarehouseBinTitle] PK: False 
		    {
				if(this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinTitle) == null)
					return String.Empty;
					
				return this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinTitle);
			}
			set // Setter	Column: [WarehouseBinTitle] PK: False 
        	{
		        
				esColumnMetadata colDef = this.Meta.Columns.FindByPropertyName("WarehouseBinTitle");
				if (colDef != null)
				{
			        int max = (int) colDef.CharacterMaxLength;
			        if (value != null && value.Length > max && max > 0)
			        {
			            value = value.Substring(0, max);
			        }
				}
				
				if(base.SetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinTitle, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinTitle);
			}
		}		
		
		public virtual System.Int32 WarehouseBinStatus
		{
			get // Getter	Column: [WarehouseBinStatus] PK: False 
			{
				// Status is non-nullable, so reading it throws while the column is null.
				return this.GetSystemInt32(WarehouseBinMetadata.ColumnNames.WarehouseBinStatus).Value;
			}
			set // Setter	Column: [WarehouseBinStatus] PK: False 
			{
				if(base.SetSystemInt32(WarehouseBinMetadata.ColumnNames.WarehouseBinStatus, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinStatus);
			}
		}		
		
		public virtual System.Int64? IdWarehouseBinType
		{
			get // Getter	Column: [IdWarehouseBinType] PK: False 
			{
				return this.GetSystemInt64(WarehouseBinMetadata.ColumnNames.IdWarehouseBinType);
			}
			set // Setter	Column: [IdWarehouseBinType] PK: False 
			{
				if(base.SetSystemInt64(WarehouseBinMetadata.ColumnNames.IdWarehouseBinType, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.IdWarehouseBinType);
			}
		}		
		
		public virtual System.Boolean? WarehouseBinAutoCreated
		{
			get // Getter	Column: [WarehouseBinAutoCreated] PK: False 
			{
				return this.GetSystemBoolean(WarehouseBinMetadata.ColumnNames.WarehouseBinAutoCreated);
			}
			set // Setter	Column: [WarehouseBinAutoCreated] PK: False 
			{
				if(base.SetSystemBoolean(WarehouseBinMetadata.ColumnNames.WarehouseBinAutoCreated, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinAutoCreated);
			}
		}		

		
		/// <summary>
		/// Gets and sets the property with special case code 
		/// 	if the value is null in the database the
		/// 	defaultValue parameter is returned, otherwise
		/// 	the database value is returned.
		/// </summary>
		/// <param name="defaultValue">The value to return if null</param>
		/// <returns>
		/// /// 	A <c>String</c>.
		/// </returns>
		public virtual System.String WarehouseBinCodeOrDefaultValue(string defaultValue)
		{
			if(this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinCode) == null)
				return (System.String)defaultValue;
				
			return WarehouseBinCode;
		}
		
        public virtual bool WarehouseBinCodeIsNull
        {
           	get
			{
				return (this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinCode) == null) ? true : false;
			}
        }
		
		public virtual System.String WarehouseBinCode
		{
		 	        
			get // Getter	Column: [WarehouseBinCode] PK: False 
		    {
				if(this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinCode) == null)
					return String.Empty;
					
				return this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinCode);
			}
			set // Setter	Column: [WarehouseBinCode] PK: False 
        	{
		        
				esColumnMetadata colDef = this.Meta.Columns.FindByPropertyName("WarehouseBinCode");
				if (colDef != null)
				{
			        int max = (int) colDef.CharacterMaxLength;
			        if (value != null && value.Length > max && max > 0)
			        {
			            value = value.Substring(0, max);
			        }
				}
				
				if(base.SetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinCode, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinCode);
			}
		}		
		
		public virtual System.Int64? IdWarehouseZone
		{
			get // Getter	Column: [IdWarehouseZone] PK: False 
			{
				return this.GetSystemInt64(WarehouseBinMetadata.ColumnNames.IdWarehouseZone);
			}
			set // Setter	Column: [IdWarehouseZone] PK: False 
			{
				if(base.SetSystemInt64(WarehouseBinMetadata.ColumnNames.IdWarehouseZone, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.IdWarehouseZone);
			}
		}		

		
		/// <summary>
		/// Gets and sets the property with special case code 
		/// 	if the value is null in the database the
		/// 	defaultValue parameter is returned, otherwise
		/// 	the database value is returned.
		/// </summary>
		/// <param name="defaultValue">The value to return if null</param>
		/// <returns>
		/// /// 	A <c>String</c>.
		/// </returns>
		public virtual System.String WarehouseBinOriginalTitleOrDefaultValue(string defaultValue)
		{
			if(this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinOriginalTitle) == null)
				return (System.String)defaultValue;
				
			return WarehouseBinOriginalTitle;
		}
		
        public virtual bool WarehouseBinOriginalTitleIsNull
        {
           	get
			{
				return (this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinOriginalTitle) == null) ? true : false;
			}
        }
		
		public virtual System.String WarehouseBinOriginalTitle
		{
		 	        
			get // Getter	Column: [WarehouseBinOriginalTitle] PK: False 
		    {
				if(this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinOriginalTitle) == null)
					return String.Empty;
					
				return this.GetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinOriginalTitle);
			}
			set // Setter	Column: [WarehouseBinOriginalTitle] PK: False 
        	{
		        
				esColumnMetadata colDef = this.Meta.Columns.FindByPropertyName("WarehouseBinOriginalTitle");
				if (colDef != null)
				{
			        int max = (int) colDef.CharacterMaxLength;
			        if (value != null && value.Length > max && max > 0)
			        {
			            value = value.Substring(0, max);
			        }
				}
				
				if(base.SetSystemString(WarehouseBinMetadata.ColumnNames.WarehouseBinOriginalTitle, value))
        			OnPropertyChanged(WarehouseBinMetadata.PropertyNames.WarehouseBinOriginalTitle);
			}
		}		
		
        /// <summary>
        /// Text view of the columns, created on first use. It is not serialized, so after
        /// deserialization it is built again on the next access.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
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
        [NonSerialized] private esStrings esstrings;
        
		protected override IMetadata Meta
		{
			get
			{
				return WarehouseBinMetadata.Meta();
			}
		}		
		
		#endregion
		
		#region Query Logic
		
		private WarehouseBinQuery query;
		
		public WarehouseBinQuery Query
		{
			get
			{
				// The query is built once and cached. It copies the entity's connection name at
				// that moment.
				if(this.query == null)
				{
					this.query = new WarehouseBinQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}

		public bool Load(WarehouseBinQuery query)
		{
			// The elapsed time is measured from UTC timestamps taken around the load. It is logged
			// with a row count of 1 and the last SQL text. The log call is skipped if Load throws.
			DateTime dt1 = DateTime.UtcNow;
			// The query passed in replaces the cached one. InitQuery keeps any connection the
			// query already has.
			this.query = query;
			this.InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime dt2 = DateTime.UtcNow;
			BusinessObjects.WarehouseBin.LogDatabasePerformance(dt1, dt2, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return val;
		}
			
	    protected void InitQuery(WarehouseBinQuery query)
		{
			// Loaded rows are passed back to this entity through the delegate.
			query.OnLoadDelegate = this.OnQueryLoaded;	
			// The entity's connection is assigned only when the query does not already have one of
			// its own.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		#endregion

        /// <summary>
        /// Gets the column length from meta data.
        /// This is not 'entity column length',
        /// so it may differ from the actual database column length.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <returns>
        /// Length of a column, accordign to meta data, or 0 if the column is not found.
        /// </returns>
		public int GetColumnLength(string columnName)
		{
			// This looks up the property name, not the column name, and returns 0 when it is not
			// found. Columns that are not text may also give 0 or less.
			esColumnMetadata colDef = this.Meta.Columns.FindByPropertyName(columnName);
			if (colDef != null)
			{
				return (int) colDef.CharacterMaxLength;
			}
			return 0;
		}
		

		#region Nested Classes
			
		/// <summary>
		/// Parses and formats each column as text. Parse errors, such as FormatException or
		/// OverflowException, reach the caller. Formatting and parsing use the current culture.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esWarehouseBin entity)
			{
				this.entity = entity;
			}
			public System.String IdWarehouseBin
			{
				get
				{
					System.Int64? data = entity.IdWarehouseBin;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// The key cannot be null, so an empty string leaves it unchanged.
					if(value == null || value.Length == 0)
					{
						return;
					}
					else 
					{
						entity.IdWarehouseBin = System.Int64.Parse(value);
					}
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// For nullable columns, an empty string clears the value to null.
					if(value == null || value.Length == 0)
					{
						entity.IdClient = null;
					}
					else 
					{
						entity.IdClient = Int64.Parse(value);
					}
				}
			}
			
			public System.String IdWarehouse
			{
				get
				{
					System.Int64? data = entity.IdWarehouse;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdWarehouse = null;
					}
					else 
					{
						entity.IdWarehouse = Int64.Parse(value);
					}
				}
			}
			
			public System.String WarehouseBinCreatedDate
			{
				get
				{
					System.DateTime? data = entity.WarehouseBinCreatedDate;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// The created date is non-nullable, so an empty string leaves it unchanged.
					// The parsed value is then clamped by the entity setter.
					if(value == null || value.Length == 0)
					{
						return;
					}
					else 
					{
						entity.WarehouseBinCreatedDate = System.DateTime.Parse(value);
					}
				}
			}
			
			public System.String WarehouseBinCreatedBy
			{
				get
				{
					System.Int64? data = entity.WarehouseBinCreatedBy;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.WarehouseBinCreatedBy = null;
					}
					else 
					{
						entity.WarehouseBinCreatedBy = Int64.Parse(value);
					}
				}
			}
			
			public System.String WarehouseBinAisle
			{
				get
				{
					System.String data = entity.WarehouseBinAisle;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						// Empty text is stored as null. The entity setter then cuts any longer
						// text to the metadata length.
						entity.WarehouseBinAisle = null;
					}
					else 
					{
						entity.WarehouseBinAisle = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String WarehouseBinPosition
			{
				get
				{
					System.Int32? data = entity.WarehouseBinPosition;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.WarehouseBinPosition = null;
					}
					else 
					{
						entity.WarehouseBinPosition = Int32.Parse(value);
					}
				}
			}
			
			public System.String WarehouseBinHeight
			{
				get
				{
					System.Int32? data = entity.WarehouseBinHeight;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.WarehouseBinHeight = null;
					}
					else 
					{
						entity.WarehouseBinHeight = Int32.Parse(value);
					}
				}
			}
			
			public System.String WarehouseBinTitle
			{
				get
				{
					System.String data = entity.WarehouseBinTitle;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.WarehouseBinTitle = null;
					}
					else 
					{
						entity.WarehouseBinTitle = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String WarehouseBinStatus
			{
				get
				{
					System.Int32? data = entity.WarehouseBinStatus;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					// An empty string leaves the status unchanged.
					if(value == null || value.Length == 0)
					{
						return;
					}
					else 
					{
						entity.WarehouseBinStatus = System.Int32.Parse(value);
					}
				}
			}
			
			public System.String IdWarehouseBinType
			{
				get
				{
					System.Int64? data = entity.IdWarehouseBinType;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdWarehouseBinType = null;
					}
					else 
					{
						entity.IdWarehouseBinType = Int64.Parse(value);
					}
				}
			}
			
			public System.String WarehouseBinAutoCreated
			{
				get
				{
					System.Boolean? data = entity.WarehouseBinAutoCreated;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.WarehouseBinAutoCreated = null;
					}
					else 
					{
						// Accepts only "True" or "False", in any letter case. Other text throws.
						entity.WarehouseBinAutoCreated = System.Boolean.Parse(value);
					}
				}
			}
			
			public System.String WarehouseBinCode
			{
				get
				{
					System.String data = entity.WarehouseBinCode;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.WarehouseBinCode = null;
					}
					else 
					{
						entity.WarehouseBinCode = System.Convert.ToString(value);
					}
				}
			}
			
			public System.String IdWarehouseZone
			{
				get
				{
					System.Int64? data = entity.IdWarehouseZone;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.IdWarehouseZone = null;
					}
					else 
					{
						entity.IdWarehouseZone = Int64.Parse(value);
					}
				}
			}
			
			public System.String WarehouseBinOriginalTitle
			{
				get
				{
					System.String data = entity.WarehouseBinOriginalTitle;
					return data == null ? System.String.Empty : data.ToString();
				}
				
				set
				{
					if(value == null || value.Length == 0)
					{
						entity.WarehouseBinOriginalTitle = null;
					}
					else 
					{
						entity.WarehouseBinOriginalTitle = System.Convert.ToString(value);
					}
				}
			}
			

			private esWarehouseBin entity;
		}
		#endregion
		
	}
}
