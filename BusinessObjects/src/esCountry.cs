/*
 * Defines the base classes for one Country row and for a collection of Country rows, built on the
 * EntitySpaces entity and collection types. Both get their SQL connection name from SessionData
 * using an optional database group, and ForceDataBaseGroup recomputes that name. Loads go through
 * a CountryQuery that InitQuery wires to the object, and each load is timed and reported to
 * Country.LogDatabasePerformance. The entity offers typed properties that read database nulls as
 * empty strings and trim strings to the column length, plus an esStrings view that reads and
 * writes each column as text, which SetProperty uses for string input. A collection load passes
 * its database group on to every loaded Country.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esCountry : esEntity
	{
		/// <summary>
		/// forceDatabaseGroup is still 0 here, because field initializers run before the
		/// constructor body. ForceDataBaseGroup must be called afterwards to switch to another
		/// group's connection.
		/// </summary>
		public esCountry()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1, this.forceDatabaseGroup, "Country", "Constructor");
		}
			
		internal int forceDatabaseGroup = 0;	
		/// <summary>
		/// Stores the group and recomputes the connection name at once. Call it before loading; a
		/// query later built by LoadByPrimaryKeyDynamic also takes this group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1, this.forceDatabaseGroup, "Country", "ForceDataBaseGroup");
		}
	
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName),columnName);;
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the connection's SqlAccessType. DynamicSQL builds a
		/// CountryQuery; any other value calls the metadata's spLoadByPrimaryKey procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idCountry)
		{
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idCountry); 
			else
				return this.LoadByPrimaryKeyStoredProcedure(idCountry);
		}

		/// <summary>
		/// Same as the overload above, but the caller picks the access type instead of the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idCountry)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idCountry); 
			else
				return this.LoadByPrimaryKeyStoredProcedure(idCountry);
		}

		private bool LoadByPrimaryKeyDynamic(long idCountry)
		{		
			CountryQuery query = new CountryQuery();
			// The entity's group is forced here even when it is 0, whereas the collection's
			// LoadPageBy skips 0.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			
			// Copying the connection name that the query got from ReadWriteDb back to the entity
			// keeps later operations on the connection the row was read through.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			query.Where(query.IdCountry == idCountry);
		    
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idCountry)
		{		
			esParameters parms = new esParameters(); 
			parms.Add("IdCountry", idCountry);		
			// The parameter name must match the stored procedure's parameter; the result is
			// whatever Load reports.
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region Properties

		/// <summary>
		/// Applies the pairs one at a time through SetProperty, so an unknown name throws only
		/// after the earlier pairs are already set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys) 
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value) {

			// There are three cases: a known property name, a column the entity holds that has no
			// matching property, or an unknown name, which throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null) {
				// Null and string values go through the str view, which parses text. For example,
				// "44" for DefaultIdTimeZone stores 44 and "" clears it, while "" or null for
				// IdCountry leaves the id unchanged.
				if (value == null || value is System.String) {
					switch (name) {
						case "IdCountry": this.str.IdCountry = (string)value; break;							
						case "CountryName": this.str.CountryName = (string)value; break;							
						case "CountryShortName": this.str.CountryShortName = (string)value; break;							
						case "DefaultIdTimeZone": this.str.DefaultIdTimeZone = (string)value; break;							
						case "CountryDefaultValues": this.str.CountryDefaultValues = (string)value; break;							
						case "CountryDefaultCulture": this.str.CountryDefaultCulture = (string)value; break;							
						case "CountryGs1Code": this.str.CountryGs1Code = (string)value; break;							
						case "Country3Alpha": this.str.Country3Alpha = (string)value; break;							
						case "CountryNumericCode": this.str.CountryNumericCode = (string)value; break;							
						default: break;
					}
				}
				else
				{
					// Non-string values are handled only for the two Int64 columns; for any string
					// column, a non-string value falls through with no effect.
					switch (name)
					{
						case "IdCountry":
						
							// Only a boxed Int64 is assigned. A boxed Int32 such as 5 fails the
							// type test and is skipped, but OnPropertyChanged below still runs.
							if (value == null || value is System.Int64)
								this.IdCountry = (System.Int64)value;
							OnPropertyChanged("IdCountry");
							break;
						case "DefaultIdTimeZone":
						
							if (value == null || value is System.Int64)
								this.DefaultIdTimeZone = (System.Int64?)value;
							OnPropertyChanged("DefaultIdTimeZone");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers columns present in the entity's data that the metadata has no property
				// for.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		/// <summary>
		/// Maps to Country.IdCountry
		/// </summary>
		virtual public long IdCountry
		{
			get
			{
				// Casting the nullable result to long throws InvalidOperationException when the
				// column holds no value.
				System.Int64? data = base.GetSystemInt64(CountryMetadata.ColumnNames.IdCountry);
				return (long)data;
			}
			
		    set
			{
				if(base.SetSystemInt64(CountryMetadata.ColumnNames.IdCountry, value))
					this.OnPropertyChanged("IdCountry");
			}
		}		
		
		/// <summary>
		/// Maps to Country.CountryName
		/// </summary>
		virtual public System.String CountryName
		{
			get
			{
				// A database null reads as String.Empty, so this getter cannot tell null from
				// empty. The IsNull and OrDefaultValue members of the other string columns exist
				// to make that distinction.
				if (base.GetSystemString(CountryMetadata.ColumnNames.CountryName) == null)
					return String.Empty;
				return base.GetSystemString(CountryMetadata.ColumnNames.CountryName);
			}
			
			set
			{
				 // Trims over-long input to the column's CharacterMaxLength before storing. With a
				 // length of 3, "ABCD" is stored as "ABC"; a length of 0 or less, or no column
				 // metadata, leaves the value as given.
				 esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CountryMetadata.PropertyNames.CountryName);
				 if (colmeta != null)
				 {
					 int charMaxLength    = (int)colmeta.CharacterMaxLength;
					 if (value != null && value.Length > charMaxLength && charMaxLength > 0)
					 	value = value.Substring(0, charMaxLength);
				 }					 				
				// The change event fires only when SetSystemString returns true, and the other
				// setters follow the same rule.
				if(base.SetSystemString(CountryMetadata.ColumnNames.CountryName, value))
					this.OnPropertyChanged("CountryName");
			}
		}		

		/// <summary>
		/// Returns defaultValue only for a database null; an empty string stored in the column is
		/// returned as it is.
		/// </summary>
		virtual public System.String CountryShortNameOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(CountryMetadata.ColumnNames.CountryShortName) == null)
				return defaultValue;
			return this.CountryShortName;
		}

		virtual public bool CountryShortNameIsNull
		{
			get { return base.GetSystemString(CountryMetadata.ColumnNames.CountryShortName) == null; }
		}

		/// <summary>
		/// Maps to Country.CountryShortName
		/// </summary>
		virtual public System.String CountryShortName
		{
			get
			{
				if (base.GetSystemString(CountryMetadata.ColumnNames.CountryShortName) == null)
					return String.Empty;
				return base.GetSystemString(CountryMetadata.ColumnNames.CountryShortName);
			}

			set
			{
				 // Applies the same length trimming as CountryName.
				 esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CountryMetadata.PropertyNames.CountryShortName);
				 if (colmeta != null)
				 {
					 int charMaxLength    = (int)colmeta.CharacterMaxLength;
					 if (value != null && value.Length > charMaxLength && charMaxLength > 0)
					 	value = value.Substring(0, charMaxLength);
				 }					 				
				if(base.SetSystemString(CountryMetadata.ColumnNames.CountryShortName, value))
					this.OnPropertyChanged("CountryShortName");
			}
		}		
		
		/// <summary>
		/// Maps to Country.DefaultIdTimeZone
		/// </summary>
		virtual public System.Int64? DefaultIdTimeZone
		{
			get
			{
				// Unlike IdCountry, a missing value comes back as a null long? instead of
				// throwing.
				return base.GetSystemInt64(CountryMetadata.ColumnNames.DefaultIdTimeZone);
			}
			
			set
			{
				if(base.SetSystemInt64(CountryMetadata.ColumnNames.DefaultIdTimeZone, value))
					this.OnPropertyChanged("DefaultIdTimeZone");
			}
		}		

		virtual public System.String CountryDefaultValuesOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(CountryMetadata.ColumnNames.CountryDefaultValues) == null)
				return defaultValue;
			return this.CountryDefaultValues;
		}

		virtual public bool CountryDefaultValuesIsNull
		{
			get { return base.GetSystemString(CountryMetadata.ColumnNames.CountryDefaultValues) == null; }
		}
		
		/// <summary>
		/// Maps to Country.CountryDefaultValues
		/// </summary>
		virtual public System.String CountryDefaultValues
		{
			get
			{
				if (base.GetSystemString(CountryMetadata.ColumnNames.CountryDefaultValues) == null)
					return String.Empty;
				return base.GetSystemString(CountryMetadata.ColumnNames.CountryDefaultValues);
			}
			
			set
			{
				 esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CountryMetadata.PropertyNames.CountryDefaultValues);
				 if (colmeta != null)
				 {
					 int charMaxLength    = (int)colmeta.CharacterMaxLength;
					 if (value != null && value.Length > charMaxLength && charMaxLength > 0)
					 	value = value.Substring(0, charMaxLength);
				 }					 				
				if(base.SetSystemString(CountryMetadata.ColumnNames.CountryDefaultValues, value))
					this.OnPropertyChanged("CountryDefaultValues");
			}
		}		

		virtual public System.String CountryDefaultCultureOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(CountryMetadata.ColumnNames.CountryDefaultCulture) == null)
				return defaultValue;
			return this.CountryDefaultCulture;
		}

		virtual public bool CountryDefaultCultureIsNull
		{
			get { return base.GetSystemString(CountryMetadata.ColumnNames.CountryDefaultCulture) == null; }
		}
		
		/// <summary>
		/// Maps to Country.CountryDefaultCulture
		/// </summary>
		virtual public System.String CountryDefaultCulture
		{
			get
			{
				if (base.GetSystemString(CountryMetadata.ColumnNames.CountryDefaultCulture) == null)
					return String.Empty;
				return base.GetSystemString(CountryMetadata.ColumnNames.CountryDefaultCulture);
			}
			
			set
			{
				 esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CountryMetadata.PropertyNames.CountryDefaultCulture);
				 if (colmeta != null)
				 {
					 int charMaxLength    = (int)colmeta.CharacterMaxLength;
					 if (value != null && value.Length > charMaxLength && charMaxLength > 0)
					 	value = value.Substring(0, charMaxLength);
				 }					 				
				if(base.SetSystemString(CountryMetadata.ColumnNames.CountryDefaultCulture, value))
					this.OnPropertyChanged("CountryDefaultCulture");
			}
		}		

		virtual public System.String CountryGs1CodeOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(CountryMetadata.ColumnNames.CountryGs1Code) == null)
				return defaultValue;
			return this.CountryGs1Code;
		}

		virtual public bool CountryGs1CodeIsNull
		{
			get { return base.GetSystemString(CountryMetadata.ColumnNames.CountryGs1Code) == null; }
		}
		
		/// <summary>
		/// Maps to Country.CountryGs1Code
		/// </summary>
		virtual public System.String CountryGs1Code
		{
			get
			{
				if (base.GetSystemString(CountryMetadata.ColumnNames.CountryGs1Code) == null)
					return String.Empty;
				return base.GetSystemString(CountryMetadata.ColumnNames.CountryGs1Code);
			}
			
			set
			{
				 esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CountryMetadata.PropertyNames.CountryGs1Code);
				 if (colmeta != null)
				 {
					 int charMaxLength    = (int)colmeta.CharacterMaxLength;
					 if (value != null && value.Length > charMaxLength && charMaxLength > 0)
					 	value = value.Substring(0, charMaxLength);
				 }					 				
				if(base.SetSystemString(CountryMetadata.ColumnNames.CountryGs1Code, value))
					this.OnPropertyChanged("CountryGs1Code");
			}
		}		

		virtual public System.String Country3AlphaOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(CountryMetadata.ColumnNames.Country3Alpha) == null)
				return defaultValue;
			return this.Country3Alpha;
		}

		virtual public bool Country3AlphaIsNull
		{
			get { return base.GetSystemString(CountryMetadata.ColumnNames.Country3Alpha) == null; }
		}
		
		/// <summary>
		/// Maps to Country.Country3Alpha
		/// </summary>
		virtual public System.String Country3Alpha
		{
			get
			{
				if (base.GetSystemString(CountryMetadata.ColumnNames.Country3Alpha) == null)
					return String.Empty;
				return base.GetSystemString(CountryMetadata.ColumnNames.Country3Alpha);
			}
			
			set
			{
				 esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CountryMetadata.PropertyNames.Country3Alpha);
				 if (colmeta != null)
				 {
					 int charMaxLength    = (int)colmeta.CharacterMaxLength;
					 if (value != null && value.Length > charMaxLength && charMaxLength > 0)
					 	value = value.Substring(0, charMaxLength);
				 }					 				
				if(base.SetSystemString(CountryMetadata.ColumnNames.Country3Alpha, value))
					this.OnPropertyChanged("Country3Alpha");
			}
		}		

		virtual public System.String CountryNumericCodeOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString(CountryMetadata.ColumnNames.CountryNumericCode) == null)
				return defaultValue;
			return this.CountryNumericCode;
		}

		virtual public bool CountryNumericCodeIsNull
		{
			get { return base.GetSystemString(CountryMetadata.ColumnNames.CountryNumericCode) == null; }
		}
		
		/// <summary>
		/// Maps to Country.CountryNumericCode
		/// </summary>
		virtual public System.String CountryNumericCode
		{
			get
			{
				if (base.GetSystemString(CountryMetadata.ColumnNames.CountryNumericCode) == null)
					return String.Empty;
				return base.GetSystemString(CountryMetadata.ColumnNames.CountryNumericCode);
			}
			
			set
			{
				 esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(CountryMetadata.PropertyNames.CountryNumericCode);
				 if (colmeta != null)
				 {
					 int charMaxLength    = (int)colmeta.CharacterMaxLength;
					 if (value != null && value.Length > charMaxLength && charMaxLength > 0)
					 	value = value.Substring(0, charMaxLength);
				 }					 				
				if(base.SetSystemString(CountryMetadata.ColumnNames.CountryNumericCode, value))
					this.OnPropertyChanged("CountryNumericCode");
			}
		}
		#endregion
		
		#region String Properties

		/// <summary>
		/// Created on first use and kept for the entity's lifetime. The backing field is
		/// NonSerialized, so after deserialization it is null and gets rebuilt here.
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
		/// Text view of the entity: getters turn values into strings and setters parse them,
		/// writing through the typed properties so trimming and change events still apply.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esCountry entity)
			{
				this.entity = entity;
			}
				
			public System.String IdCountry
			{
				get
				{
					System.Int64? data = entity.IdCountry;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// Empty or null input is ignored and the id keeps its value. Non-numeric text
					// makes Convert.ToInt64 throw FormatException.
					if (value != null && value.Length > 0)
						entity.IdCountry = Convert.ToInt64(value);
				}
			}
				
			public System.String CountryName
			{
				get
				{
					System.String data = entity.CountryName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// An empty string is stored as a database null, the reverse of the getter,
					// which shows a null as empty.
					if (value == null || value.Length == 0)
						entity.CountryName = null;
					else
						entity.CountryName = Convert.ToString(value);
				}
			}
				
			public System.String CountryShortName
			{
				get
				{
					System.String data = entity.CountryShortName;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CountryShortName = null;
					else
						entity.CountryShortName = Convert.ToString(value);
				}
			}
				
			public System.String DefaultIdTimeZone
			{
				get
				{
					System.Int64? data = entity.DefaultIdTimeZone;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					// The two checks are exclusive: empty or null clears the value, and anything
					// else is parsed as Int64, which throws FormatException for text such as
					// "abc".
					if (value == null || value.Length == 0)
						entity.DefaultIdTimeZone = null;
				
					if (value != null && value.Length > 0)
						entity.DefaultIdTimeZone = Convert.ToInt64(value);
				}
			}
				
			public System.String CountryDefaultValues
			{
				get
				{
					System.String data = entity.CountryDefaultValues;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CountryDefaultValues = null;
					else
						entity.CountryDefaultValues = Convert.ToString(value);
				}
			}
				
			public System.String CountryDefaultCulture
			{
				get
				{
					System.String data = entity.CountryDefaultCulture;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CountryDefaultCulture = null;
					else
						entity.CountryDefaultCulture = Convert.ToString(value);
				}
			}
				
			public System.String CountryGs1Code
			{
				get
				{
					System.String data = entity.CountryGs1Code;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CountryGs1Code = null;
					else
						entity.CountryGs1Code = Convert.ToString(value);
				}
			}
				
			public System.String Country3Alpha
			{
				get
				{
					System.String data = entity.Country3Alpha;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.Country3Alpha = null;
					else
						entity.Country3Alpha = Convert.ToString(value);
				}
			}
				
			public System.String CountryNumericCode
			{
				get
				{
					System.String data = entity.CountryNumericCode;
					return data == null ? String.Empty : Convert.ToString(data);
				}
				
				set
				{
					if (value == null || value.Length == 0)
						entity.CountryNumericCode = null;
					else
						entity.CountryNumericCode = Convert.ToString(value);
				}
			}
			

			private esCountry entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion
		
		#region IMetadata Members

		/// <summary>
		/// Every entity shares the single CountryMetadata instance returned by Meta().
		/// </summary>
		protected override IMetadata Meta
		{
			get { return CountryMetadata.Meta(); }
		}
		#endregion
		#region Query Logic
		
		private CountryQuery query;
		
		public CountryQuery Query
		{
			get
			{
				// Built lazily and given the entity's connection name, so it runs against the same
				// database as the entity.
				if (this.query == null)
				{
					this.query = new CountryQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;		 
					this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		/// <summary>
		/// Adopts the given query as this entity's Query, wires it, loads, then logs the elapsed
		/// UTC time with a row count of 1 and the query's last SQL.
		/// </summary>
		public bool Load(CountryQuery query)
		{
			DateTime start = System.DateTime.UtcNow;
		
			this.query = query;
			 
			this.InitQuery(this.query);
			
			
			bool result = this.Query.Load();
			DateTime end = System.DateTime.UtcNow;
			
			Country.LogDatabasePerformance(start, end, QueryTypes.Load, 1, this.Query.es.LastQuery);
			
			return result;
		}
						 
		/// <summary>
		/// Routes load results to OnQueryLoaded. It gives the query the entity's connection only
		/// when the query has none, so a connection already on the query is kept.
		/// </summary>
		protected void InitQuery(CountryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		
		
		/// <summary>
		///  Retrieves the length (int) of a string type column.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
		    // Looks up by property name and returns 0 when no column has that property name.
		    esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (colmeta != null)
				return (int)colmeta.CharacterMaxLength;
			
			return 0;
		}		
		
		#endregion
	}
	
	
	
	/// <summary>
	/// Collection counterpart of esCountry. It holds a forced database group, builds paging and
	/// count queries, and after each load passes the group on to the loaded Country objects.
	/// </summary>
	[Serializable]
	abstract public class esCountryCollection : esEntityCollection<Country>
	{
		public esCountryCollection()
		{
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1, this.forceDatabaseGroup, "Country", "Constructor");
		}
			
		internal int forceDatabaseGroup = 0;	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = SessionData.Instance.GetSqlConnName(
				SessionData.SQL1, this.forceDatabaseGroup, "Country", "ForceDataBaseGroup");
		}

		protected override IMetadata Meta
		{
			get { return CountryMetadata.Meta(); }
		}

		protected override string GetCollectionName()
		{
			return "CountryCollection";
		}
		
		#region LoadPageByWithCount
		
		/// <summary>
		/// Load a page of records identified by pageSize and pageNumber, applying the sort order as necessary
		/// </summary>
		public virtual bool LoadPageBy(int pageSize, int pageNumber, params esOrderByItem[] orderByItem)
		{
			// These paging queries take the collection's database group when one is forced. Load
			// copies the query's group back into forceDatabaseGroup.
			CountryQuery query = new CountryQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;	
			
			// With no order items the page is taken without an OrderBy.
			if (orderByItem.Length > 0)
				query.OrderBy(orderByItem);						
				
			return this.Load(query);
		}
		
		public virtual bool LoadPageBy(int pageSize, int pageNumber, string columnName, esOrderByDirection direction)
		{
			CountryQuery query = new CountryQuery();
			if (this.forceDatabaseGroup > 0) query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.es.PageSize = pageSize;
			query.es.PageNumber = pageNumber;	
			
			// An empty columnName skips ordering.
			if (columnName != string.Empty)
				query.OrderBy(columnName, direction);						
				
			return this.Load(query);
		}
		#endregion
		#region Dynamic Query 

		/// <summary>
		/// Builds a separate CountAll query on the forced group, leaving the collection's own Query
		/// in place, and logs the elapsed time with the count as the row figure.
		/// </summary>
		public virtual int GetRecordCount()
		{
			DateTime start = DateTime.UtcNow;
			
			CountryQuery query = new CountryQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);			
			query.es.CountAll = true;
			int count = (int)query.ExecuteScalar();
			
			DateTime end = System.DateTime.UtcNow;
			
			Country.LogDatabasePerformance(start, end, QueryTypes.RecordCount, count, this.Query.es.LastQuery);
			
			return count;
		}
		
		private CountryQuery query;

		[BrowsableAttribute( false )]
		public CountryQuery Query
		{
			get
			{
				// Unlike the entity's Query, this does not copy a connection name; InitQuery
				// supplies the collection's connection when the query has none.
				if (this.query == null)
				{
					this.query = new CountryQuery();
					this.InitQuery(query);
				}
			
				return this.query;
			}
		}
		
		public bool Load(CountryQuery query)
		{
			DateTime start = System.DateTime.UtcNow;
		
			this.query = query; 
			// The group comes from the query, so a query built by LoadPageBy, or one the caller
			// forced, decides the group used below.
			this.forceDatabaseGroup = this.query.forceDatabaseGroup;
					
			 
			this.InitQuery(this.query);
		
			bool result = this.Query.Load();
						
			DateTime end = System.DateTime.UtcNow;
			
			Country.LogDatabasePerformance(start, end, QueryTypes.Load, this.Count, this.Query.es.LastQuery);
			
			// Only a group above 0 is passed to each loaded Country, which then recomputes its own
			// connection name. With group 0, items keep the connection their constructor chose.
			if (this.forceDatabaseGroup > 0)
			{
				foreach (Country obj in this)
				{									
					obj.ForceDataBaseGroup(this.forceDatabaseGroup);
				}
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Base-class hook for dynamic queries; it creates and wires the same lazily built query
		/// that Query returns.
		/// </summary>
		protected override esDynamicQuery GetDynamicQuery()
		{
			if (this.query == null)
			{
				this.query = new CountryQuery();
				InitQuery(query);
			}

			return this.query;
		}
		
		protected void InitQuery(CountryQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
						 	
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntityCollection)this).Connection;
		}
		
		protected override void HookupQuery(esDynamicQuery query)
		{
			// The cast throws InvalidCastException if the base class passes a query that is not a
			// CountryQuery.
			this.InitQuery((CountryQuery)query);
		}
		#endregion
	}
}
