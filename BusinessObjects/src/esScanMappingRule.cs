using System;
using System.Data;
using System.Collections;
using System.ComponentModel;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

using DataAccess;




namespace BusinessObjects
{
	/// <summary>
	/// Abstract entity for one stb_ScanMappingRule row. Every instance starts on the SQL1
	/// connection for database group 0, and the group can be changed later with ForceDataBaseGroup.
	/// </summary>
	[Serializable]
	abstract public class esScanMappingRule : esEntity
	{
	internal int forceDatabaseGroup = 0;
	public esScanMappingRule()
	{

		// The field initializer has already run, so forceDatabaseGroup is always 0 here. A
		// non-default group is only applied by calling ForceDataBaseGroup afterwards.
		this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanMappingRule", "Constructor");

	}

	/// <summary>
	/// The connection name must be rebuilt here as well as stored. Queries made later by
	/// LoadByPrimaryKey read forceDatabaseGroup, but the Query property copies
	/// this.es.Connection.Name.
	/// </summary>
	public void ForceDataBaseGroup(int databaseGroupEnumVal)
	{
		this.forceDatabaseGroup = databaseGroupEnumVal;
        this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ScanMappingRule", "ForceDataBaseGroup");
	}

	public object GetColumn(string columnName)
	{
		// Every column read is routed through GlobalMetadata.GetColumnCheck along with the column
		// name. This hides the base GetColumn rather than overriding it, so a call made through an
		// esEntity reference skips the check.
		return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
	}

	#region LoadByPrimaryKey

	/// <summary>
	/// The access type of the current connection decides between dynamic SQL and the stored
	/// procedure. Both paths return false when no row matches the key.
	/// </summary>
	public virtual bool LoadByPrimaryKey(System.Int64 idScanMappingRule)
	{
		if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
		{
			return this.LoadByPrimaryKeyDynamic(idScanMappingRule);
		}
		else
		{
			return this.LoadByPrimaryKeyStoredProcedure(idScanMappingRule);
		}
	}

	/// <summary>
	/// Same as the overload above, but the caller picks the access type instead of the connection.
	/// </summary>
	public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idScanMappingRule)
	{
		if (sqlAccessType == esSqlAccessType.DynamicSQL)
		{
			return this.LoadByPrimaryKeyDynamic(idScanMappingRule);
		}
		else
		{
			return this.LoadByPrimaryKeyStoredProcedure(idScanMappingRule);
		}
	}

	/// <summary>
	/// The primary-key load goes to the read-write database, because a new query otherwise defaults
	/// to the read-only connection. The entity then adopts that connection name, so later saves use
	/// the same database.
	/// </summary>
	private bool LoadByPrimaryKeyDynamic(System.Int64 idScanMappingRule)
	{
        ScanMappingRuleQuery query = new ScanMappingRuleQuery();
		// The group must be applied before ReadWriteDb, because ReadWriteDb builds the name from
		// the query's own forceDatabaseGroup.
		query.ForceDataBaseGroup(forceDatabaseGroup);

		query.ReadWriteDb();

		this.es.Connection.Name = query.es2.Connection.Name;

		query.Where(query.IdScanMappingRule == idScanMappingRule);

		return this.Load(query);
	}

	private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idScanMappingRule)
	{
		esParameters parms = new esParameters();
		parms.Add("IdScanMappingRule",idScanMappingRule);

		// The parameter name must match what es.spLoadByPrimaryKey expects.
		return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
	}

	#endregion

	#region ILoadEntity Members

	#region SetProperties

	/// <summary>
	/// Sets each property named in the dictionary to its value.
	/// </summary>
	/// <param name="values">The values.</param>
	public override void SetProperties(IDictionary values)
	{
		// Iterate through each entry in the dictionary and set the 
		// associated esColumnMetadata item.  If the key is invalid
		// an Exception will be thrown!
		foreach (string propertyName in values.Keys)
		{
			this.SetProperty(propertyName, values[propertyName]);
		}
	}

	/// <summary>
	/// Sets a single property by name; string values go through the string properties.
	/// </summary>
	/// <param name="name">The name of the property to set.</param>
	/// <param name="value">The value to set the property to.</param>
	/// <exception cref="Exception">Thrown when the name is neither a property nor a column.</exception>
	public override void SetProperty(string name, object value)
	{
		// Known property names come first, then raw columns such as extra columns from a join. Any
		// other name throws.
		if (Meta.Columns.FindByPropertyName(name) != null)
		{
			// A null or string value goes through str, so text such as "12" or "true" is
			// converted. A null or empty string clears nullable columns but leaves
			// IdScanMappingRule and ScanMappingRuleEnabled unchanged.
			if (value == null || value is System.String)
			{
				switch (name)
				{
					case "IdScanMappingRule": this.str.IdScanMappingRule = (string)value; break;
					case "LimitCustomerName": this.str.LimitCustomerName = (string)value; break;
					case "LimitSenderName": this.str.LimitSenderName = (string)value; break;
					case "ScanMappingRule": this.str.ScanMappingRule = (string)value; break;
					case "ScanMappingRuleEnabled": this.str.ScanMappingRuleEnabled = (string)value; break;
					case "LimitIdClient": this.str.LimitIdClient = (string)value; break;
					case "ScanMappingCrc": this.str.ScanMappingCrc = (string)value; break;
					case "ScanQrCode": this.str.ScanQrCode = (string)value; break;
					case "ScanQrCodeIdImportRule": this.str.ScanQrCodeIdImportRule = (string)value; break;
					case "ScanQrCodeCreateTypeIfNoExist": this.str.ScanQrCodeCreateTypeIfNoExist = (string)value; break;
					default:
						break;
				}
			}
			else
			{
				// Only an exact CLR type is assigned. For example, an Int32 passed for
				// LimitIdClient is silently ignored, but OnPropertyChanged still fires.
				switch (name)
				{
					case "IdScanMappingRule":
							// A null reaching this branch is impossible, because null is handled
							// above, so the cast to a non-nullable type never sees null here.
							if (value == null || value is System.Int64)
								this.IdScanMappingRule = (System.Int64)value;
							OnPropertyChanged("IdScanMappingRule");
							break;
					case "ScanMappingRuleEnabled":
							if (value == null || value is System.Boolean)
								this.ScanMappingRuleEnabled = (System.Boolean)value;
							OnPropertyChanged("ScanMappingRuleEnabled");
							break;
					case "LimitIdClient":
							if (value == null || value is System.Int64)
								this.LimitIdClient = (System.Int64?)value;
							OnPropertyChanged("LimitIdClient");
							break;
					case "ScanQrCode":
							if (value == null || value is System.Boolean)
								this.ScanQrCode = (System.Boolean?)value;
							OnPropertyChanged("ScanQrCode");
							break;
					case "ScanQrCodeIdImportRule":
							if (value == null || value is System.Int64)
								this.ScanQrCodeIdImportRule = (System.Int64?)value;
							OnPropertyChanged("ScanQrCodeIdImportRule");
							break;
					case "ScanQrCodeCreateTypeIfNoExist":
							if (value == null || value is System.Int32)
								this.ScanQrCodeCreateTypeIfNoExist = (System.Int32?)value;
							OnPropertyChanged("ScanQrCodeCreateTypeIfNoExist");
							break;
					default:
						break;
				}
			}
		}
		else if (this.ContainsColumn(name))
		{
			// Falls back to storing the value untyped under the column name.
			this.SetColumn(name, value);
		}
		else
		{
			throw new Exception("SetProperty Error: '" + name + "' not found");
		}
	}
	#endregion

	#endregion

	#region Properties

#region IdScanMappingRule

	/// <summary>
	/// <para>Maps to stb_ScanMappingRule.IdScanMappingRule</para>
	/// <para>Table: stb_ScanMappingRule - PrimaryKey: IdScanMappingRule</para>
	/// </summary>
	virtual public System.Int64 IdScanMappingRule
	{
		get
		{
			// .Value throws InvalidOperationException if the column is null, for example on a new
			// entity before the key is assigned.
			return base.GetSystemInt64(ScanMappingRuleMetadata.ColumnNames.IdScanMappingRule).Value;
		}

		set
		{
			if(base.SetSystemInt64(ScanMappingRuleMetadata.ColumnNames.IdScanMappingRule, value))
			{
				this.OnPropertyChanged("IdScanMappingRule");
			}
		}
	}
	
#endregion

#region LimitCustomerName

	/// <summary>
	/// 
	/// 	/// <para> If set then this Rule ONLY is used if the customer name is found in this string.</para>
	/// 	/// <para> Maps to stb_ScanMappingRule.LimitCustomerName</para>
	///    /// <para> Table: stb_ScanMappingRule - Char</para>
	/// </summary>
	virtual public System.String LimitCustomerName
	{
		get
		{
			// A database null reads as "", so use LimitCustomerNameIsNull to tell "no limit set"
			// apart from an empty string.
			return base.GetSystemString(ScanMappingRuleMetadata.ColumnNames.LimitCustomerName) ?? string.Empty;
		}

		set
		{
			if (value != null)
			{
				var m = Meta.Columns.FindByPropertyName(ScanMappingRuleMetadata.PropertyNames.LimitCustomerName);

				if (m != null)
				{
					// Values longer than the column width are cut to fit rather than rejected. For
					// example, a width of 50 and a 60-character name stores the first 50
					// characters. A width of 0 or less means no truncation.
					int max = (int)m.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			}

			// The change event fires only when the stored value actually changes.
			if (base.SetSystemString(ScanMappingRuleMetadata.ColumnNames.LimitCustomerName, value))
			{
				this.OnPropertyChanged("LimitCustomerName");
			}
		}
	}
	/// <summary>
	/// Used to return the datasource value or the logical default value if the datasource is null.
	/// </summary>
	/// <returns>Returns the datasource value or defaultValue if it is null.</returns>
    public virtual string LimitCustomerNameOrDefaultValue( string defaultValue )
    {
        // This tests the raw column, not the getter, because the getter never returns null.
        return this.LimitCustomerNameIsNull ? defaultValue : this.LimitCustomerName;
    }
	
	/// <summary>
	/// True when the datasource value is null.
	/// </summary>
	public virtual bool LimitCustomerNameIsNull
	{
		get
		{
			return (base.GetSystemString(ScanMappingRuleMetadata.ColumnNames.LimitCustomerName) == null);
		}
	}
	
#endregion

#region LimitSenderName

	/// <summary>
	/// 
	/// 	/// <para> The curient rule ONLY applies if the sender name is found in this string.</para>
	/// 	/// <para> Maps to stb_ScanMappingRule.LimitSenderName</para>
	///    /// <para> Table: stb_ScanMappingRule - Char</para>
	/// </summary>
	virtual public System.String LimitSenderName
	{
		get
		{
			// Same rules as LimitCustomerName: null reads as "", and writes are cut to the column
			// width.
			return base.GetSystemString(ScanMappingRuleMetadata.ColumnNames.LimitSenderName) ?? string.Empty;
		}

		set
		{
			if (value != null)
			{
				var m = Meta.Columns.FindByPropertyName(ScanMappingRuleMetadata.PropertyNames.LimitSenderName);

				if (m != null)
				{
					int max = (int)m.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			}

			if (base.SetSystemString(ScanMappingRuleMetadata.ColumnNames.LimitSenderName, value))
			{
				this.OnPropertyChanged("LimitSenderName");
			}
		}
	}
	/// <summary>
	/// Used to return the datasource value or the logical default value if the datasource is null.
	/// </summary>
	/// <returns>Returns the datasource value or defaultValue if it is null.</returns>
    public virtual string LimitSenderNameOrDefaultValue( string defaultValue )
    {
        return this.LimitSenderNameIsNull ? defaultValue : this.LimitSenderName;
    }
	
	/// <summary>
	/// True when the datasource value is null.
	/// </summary>
	public virtual bool LimitSenderNameIsNull
	{
		get
		{
			return (base.GetSystemString(ScanMappingRuleMetadata.ColumnNames.LimitSenderName) == null);
		}
	}
	
#endregion

#region ScanMappingRule

	/// <summary>
	/// 
	/// 	/// <para> Maps to stb_ScanMappingRule.ScanMappingRule</para>
	///    /// <para> Table: stb_ScanMappingRule - Char</para>
	/// </summary>
	virtual public System.String ScanMappingRule
	{
		get
		{
			// Null reads as "". There is no IsNull helper for this column, so null and empty
			// cannot be told apart through this property.
			return base.GetSystemString(ScanMappingRuleMetadata.ColumnNames.ScanMappingRule) ?? string.Empty;
		}

		set
		{
			if (value != null)
			{
				var m = Meta.Columns.FindByPropertyName(ScanMappingRuleMetadata.PropertyNames.ScanMappingRule);

				if (m != null)
				{
					int max = (int)m.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			}

			if (base.SetSystemString(ScanMappingRuleMetadata.ColumnNames.ScanMappingRule, value))
			{
				this.OnPropertyChanged("ScanMappingRule");
			}
		}
	}
	
#endregion

#region ScanMappingRuleEnabled

	/// <summary>
	/// 
	/// 	/// <para> If false then the row is disabled.</para>
	/// 	/// <para> Maps to stb_ScanMappingRule.ScanMappingRuleEnabled</para>
	/// </summary>
	virtual public System.Boolean ScanMappingRuleEnabled
	{
		get
		{
			// .Value throws if the column is null, for example on an unsaved new row where the
			// flag was never set.
			return base.GetSystemBoolean(ScanMappingRuleMetadata.ColumnNames.ScanMappingRuleEnabled).Value;
		}

		set
		{
			if(base.SetSystemBoolean(ScanMappingRuleMetadata.ColumnNames.ScanMappingRuleEnabled, value))
			{
				this.OnPropertyChanged("ScanMappingRuleEnabled");
			}
		}
	}
	
#endregion

#region LimitIdClient

	/// <summary>
	/// 
	/// 	/// <para> If object is present then this import rule is for the client id in this field ONLY.</para>
	/// 	/// <para> Maps to stb_ScanMappingRule.LimitIdClient</para>
	/// </summary>
	virtual public System.Int64? LimitIdClient
	{
		get
		{
			// Null means the rule is not tied to one client.
			return base.GetSystemInt64(ScanMappingRuleMetadata.ColumnNames.LimitIdClient);
		}

		set
		{
			if(base.SetSystemInt64(ScanMappingRuleMetadata.ColumnNames.LimitIdClient, value))
			{
				this.OnPropertyChanged("LimitIdClient");
			}
		}
	}
	
#endregion

#region ScanMappingCrc

	/// <summary>
	/// 
	/// 	/// <para> This is the key used after the check sum is run</para>
	/// 	/// <para> Maps to stb_ScanMappingRule.ScanMappingCrc</para>
	///    /// <para> Table: stb_ScanMappingRule - Char</para>
	/// </summary>
	virtual public System.String ScanMappingCrc
	{
		get
		{
			// Same rules as the other string columns: null reads as "", and writes are cut to the
			// column width.
			return base.GetSystemString(ScanMappingRuleMetadata.ColumnNames.ScanMappingCrc) ?? string.Empty;
		}

		set
		{
			if (value != null)
			{
				var m = Meta.Columns.FindByPropertyName(ScanMappingRuleMetadata.PropertyNames.ScanMappingCrc);

				if (m != null)
				{
					int max = (int)m.CharacterMaxLength;
					if (value != null && value.Length > max && max > 0)
						value = value.Substring(0, max);
				}
			}

			if (base.SetSystemString(ScanMappingRuleMetadata.ColumnNames.ScanMappingCrc, value))
			{
				this.OnPropertyChanged("ScanMappingCrc");
			}
		}
	}
	/// <summary>
	/// Used to return the datasource value or the logical default value if the datasource is null.
	/// </summary>
	/// <returns>Returns the datasource value or defaultValue if it is null.</returns>
    public virtual string ScanMappingCrcOrDefaultValue( string defaultValue )
    {
        return this.ScanMappingCrcIsNull ? defaultValue : this.ScanMappingCrc;
    }
	
	/// <summary>
	/// True when the datasource value is null.
	/// </summary>
	public virtual bool ScanMappingCrcIsNull
	{
		get
		{
			return (base.GetSystemString(ScanMappingRuleMetadata.ColumnNames.ScanMappingCrc) == null);
		}
	}
	
#endregion

#region ScanQrCode

	/// <summary>
	/// 
	/// 	/// <para> Maps to stb_ScanMappingRule.ScanQrCode</para>
	/// </summary>
	virtual public System.Boolean? ScanQrCode
	{
		get
		{
			// Null is a third state, separate from false, and is kept as-is.
			return base.GetSystemBoolean(ScanMappingRuleMetadata.ColumnNames.ScanQrCode);
		}

		set
		{
			if(base.SetSystemBoolean(ScanMappingRuleMetadata.ColumnNames.ScanQrCode, value))
			{
				this.OnPropertyChanged("ScanQrCode");
			}
		}
	}
	
#endregion

#region ScanQrCodeIdImportRule

	/// <summary>
	/// 
	/// 	/// <para> The Import Rule to find the data within the qrcode and import it.</para>
	/// 	/// <para> Maps to stb_ScanMappingRule.ScanQrCodeIdImportRule</para>
	/// </summary>
	virtual public System.Int64? ScanQrCodeIdImportRule
	{
		get
		{
			return base.GetSystemInt64(ScanMappingRuleMetadata.ColumnNames.ScanQrCodeIdImportRule);
		}

		set
		{
			if(base.SetSystemInt64(ScanMappingRuleMetadata.ColumnNames.ScanQrCodeIdImportRule, value))
			{
				this.OnPropertyChanged("ScanQrCodeIdImportRule");
			}
		}
	}
	
#endregion

#region ScanQrCodeCreateTypeIfNoExist

	/// <summary>
	/// 
	/// 	/// <para> If this is set then type_code, type_man, and type_model are taken from the data recovered from
	///            the Qrcode and imported from the files. Then if this type (or one as
	///            close as possible to it) does not exist THIS code is used to try and
	///            create the type for use with the contract.</para>
	/// 	/// <para> Maps to stb_ScanMappingRule.ScanQrCodeCreateTypeIfNoExist</para>
	/// </summary>
	virtual public System.Int32? ScanQrCodeCreateTypeIfNoExist
	{
		get
		{
			return base.GetSystemInt32(ScanMappingRuleMetadata.ColumnNames.ScanQrCodeCreateTypeIfNoExist);
		}

		set
		{
			if(base.SetSystemInt32(ScanMappingRuleMetadata.ColumnNames.ScanQrCodeCreateTypeIfNoExist, value))
			{
				this.OnPropertyChanged("ScanQrCodeCreateTypeIfNoExist");
			}
		}
	}
	
#endregion	
	
	#endregion

	#region String Properties
	
	#region esStrings
	
	/// <summary>
	/// Lazily created string view of the columns. It is rebuilt after deserialization, because the
	/// backing field is not serialized.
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
	
	[Serializable]
	public sealed class esStrings
	{
		public esStrings(esScanMappingRule entity)
		{
			this.entity = entity;
		}
		
	
		public System.String IdScanMappingRule
		{
			get
			{
				System.Int64? data = entity.IdScanMappingRule;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				// An empty or null string is ignored rather than clearing the column, because the
				// key column is non-nullable.
				if (value != null && value.Length > 0)
					this.entity.IdScanMappingRule = Convert.ToInt64(value);
			}
		}
		
		public System.String LimitCustomerName
		{
			get
			{
				System.String data = entity.LimitCustomerName;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				// An empty string is stored as database null, not "". After that,
				// LimitCustomerNameIsNull is true.
				if(value == null || value.Length == 0) 
					this.entity.LimitCustomerName = null;
				else
				{
					this.entity.LimitCustomerName = Convert.ToString(value);
				}
			}
		}
		
		public System.String LimitSenderName
		{
			get
			{
				System.String data = entity.LimitSenderName;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0) 
					this.entity.LimitSenderName = null;
				else
				{
					this.entity.LimitSenderName = Convert.ToString(value);
				}
			}
		}
		
		public System.String ScanMappingRule
		{
			get
			{
				System.String data = entity.ScanMappingRule;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0) 
					this.entity.ScanMappingRule = null;
				else
				{
					this.entity.ScanMappingRule = Convert.ToString(value);
				}
			}
		}
		
		public System.String ScanMappingRuleEnabled
		{
			get
			{
				System.Boolean? data = entity.ScanMappingRuleEnabled;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				// An empty string leaves the flag unchanged. Otherwise Convert.ToBoolean accepts
				// only "True" or "False" in any letter case.
				if (value != null && value.Length > 0)
					this.entity.ScanMappingRuleEnabled = Convert.ToBoolean(value);
			}
		}
		
		public System.String LimitIdClient
		{
			get
			{
				System.Int64? data = entity.LimitIdClient;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				// An empty string clears the client limit to null. "abc" throws FormatException.
				if(value == null || value.Length == 0) 
					this.entity.LimitIdClient = null;
				else
				{
					this.entity.LimitIdClient = Convert.ToInt64(value);
				}
			}
		}
		
		public System.String ScanMappingCrc
		{
			get
			{
				System.String data = entity.ScanMappingCrc;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0) 
					this.entity.ScanMappingCrc = null;
				else
				{
					this.entity.ScanMappingCrc = Convert.ToString(value);
				}
			}
		}
		
		public System.String ScanQrCode
		{
			get
			{
				System.Boolean? data = entity.ScanQrCode;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0) 
					this.entity.ScanQrCode = null;
				else
				{
					this.entity.ScanQrCode = Convert.ToBoolean(value);
				}
			}
		}
		
		public System.String ScanQrCodeIdImportRule
		{
			get
			{
				System.Int64? data = entity.ScanQrCodeIdImportRule;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0) 
					this.entity.ScanQrCodeIdImportRule = null;
				else
				{
					this.entity.ScanQrCodeIdImportRule = Convert.ToInt64(value);
				}
			}
		}
		
		public System.String ScanQrCodeCreateTypeIfNoExist
		{
			get
			{
				System.Int32? data = entity.ScanQrCodeCreateTypeIfNoExist;
				return data == null ? string.Empty : Convert.ToString(data);
			}
			
			set
			{
				if(value == null || value.Length == 0) 
					this.entity.ScanQrCodeCreateTypeIfNoExist = null;
				else
				{
					this.entity.ScanQrCodeCreateTypeIfNoExist = Convert.ToInt32(value);
				}
			}
		}
		

		private esScanMappingRule entity;
	}
	#endregion
	
	#endregion
	
	#region Query Logic
		/// <summary>
		/// Hooks the load callback into the query. The entity's own connection is used only if the
		/// query has none yet.
		/// </summary>
		protected void InitQuery(ScanMappingRuleQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
	#endregion
		
	private ScanMappingRuleQuery query;

	[NonSerialized]
	private esScanMappingRule.esStrings esstrings;
		
	#region Footer

	/// <summary>
	/// Gets the Query object for the current business object.
	/// </summary>
	/// <returns>The query results from the class ScanMappingRuleQuery</returns>
	public ScanMappingRuleQuery Query
	{
		// Created on first use on this entity's connection name. Load replaces it with the query
		// that was passed in.
		get
		{
			if (query == null)
			{
				query = new ScanMappingRuleQuery();
				this.query.es2.Connection.Name = this.es.Connection.Name;
				this.InitQuery(query);
			}

			return query;
		}
	}

    #region Latest Pattern
    /// <summary>
    /// Allows you to query for and load this object efficiently using the passed in query object.
    /// </summary>
    /// <param name="query">ScanMappingRuleQuery</param>
    /// <returns>Returns true on success, false on failure or no rows found</returns>
    public bool Load(ScanMappingRuleQuery query)
    {
        DateTime S = DateTime.UtcNow;
        
        // The query passed in is kept, so Query and LastQuery reflect it afterwards.
        this.query = query;

		this.InitQuery(this.query);

        bool LoadResult = this.Query.Load();
            
        
        DateTime E = DateTime.UtcNow;

        // The log always records a row count of 1, whatever the load returned.
        BusinessObjects.ScanMappingRule.LogDatabasePerformance(S, E, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
        
        return LoadResult;
    }
    #endregion

    #region GetColumnLength
	public int GetColumnLength(string columnName)
	{
        // Returns 0 for unknown property names, and also for columns without a length. Lookup is
        // by property name, not by column name.
        var m = Meta.Columns.FindByPropertyName(columnName);

        if (m != null)
            return (int)m.CharacterMaxLength;
        else
            return 0;
	}
    #endregion


	protected override IMetadata Meta
	{
		get
		{
			return ScanMappingRuleMetadata.Meta();
		}
	}



	#endregion
	}
}
