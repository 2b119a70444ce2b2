/*
 * Maps one row of a quote-wizard price table onto typed properties on top of the EntitySpaces base
 * entity, with loading, text conversion and change notification. A connection name is resolved in
 * the constructor and again by ForceDataBaseGroup, and it is copied into queries this entity
 * builds. The group must therefore be forced before the cached query is first built. Primary-key
 * loads choose dynamic SQL or a stored procedure, and Load keeps the query it runs and logs its
 * timing. SetProperty, the typed properties and the nested esStrings view all write through the
 * same base setters, so the same truncation and change events apply on every path.
 */
using System;
using System.Data.SqlTypes;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace	BusinessObjects
{
	/// <summary>
	/// The entity is marked Serializable, but the cached esStrings view is excluded from
	/// serialization and is rebuilt on first use afterwards.
	/// </summary>
	[Serializable]
	abstract public class esWidgetQuoteWizardPrice : esEntity
	{
		/// <summary>
		/// Cached parent WidgetQuoteWizard for the current IdWidgetQuoteWizard; the
		/// IdWidgetQuoteWizard setter clears it whenever the key actually changes, since the object
		/// belongs to the old key.
		/// </summary>
		[System.CLSCompliant(false)]
		internal protected WidgetQuoteWizard _UpToWidgetQuoteWizardByIdWidgetQuoteWizard;
		/// <summary>
		/// Database group passed to GetSqlConnName and to each dynamic primary-key query. It stays
		/// 0 until ForceDataBaseGroup sets it, so the constructor resolves its name with group 0.
		/// </summary>
		internal int forceDatabaseGroup;
		/// <summary>
		/// Holds either the query built lazily by the Query getter or the one last passed to Load;
		/// Load overwrites it, so Query afterwards returns the loaded query with its conditions.
		/// </summary>
		private WidgetQuoteWizardPriceQuery query;

		public esWidgetQuoteWizardPrice()
		{
			// Resolves the entity's connection name from the SQL1 setting, the group, the table
			// label and a caller label. forceDatabaseGroup is still at its default of 0 here.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardPrice", "Constructor");
		}

		/// <summary>
		/// Stores the group for later dynamic primary-key loads and re-resolves the entity's
		/// connection name at once. A query already built by the Query getter keeps the name it
		/// copied earlier, so call this before first touching Query.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName (DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "WidgetQuoteWizardPrice", "ForceDataBaseGroup");
		}
		/// <summary>
		/// Gets the value of the column.
		/// </summary>
		/// <param name="columnName">columnName.</param>
		/// <returns>The value of the columnName.</returns>
		public object GetColumn(string columnName)
		{
			// Reads the raw value from the base entity and returns whatever
			// GlobalMetadata.GetColumnCheck makes of it for that column name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}	
	
		/// <summary>
		/// Loads this instance from the database using the primary key
		/// Loads on the current data access method.
		/// </summary>
		/// <param name="idWidgetQuoteWizardPrice">Id Widget Quote Wizard Price</param>
		/// <returns>bool</returns>
		public virtual bool LoadByPrimaryKey(System.Int64 idWidgetQuoteWizardPrice)
		{
			// Dispatches on the connection's configured access type. DynamicSQL builds a filtered
			// query, and every other access type runs the stored procedure named by
			// es.spLoadByPrimaryKey.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWidgetQuoteWizardPrice);
			else
				return LoadByPrimaryKeyStoredProcedure(idWidgetQuoteWizardPrice);
		}

		/// <summary>
		/// Same dispatch as the other overload, but the caller chooses the access type, so one
		/// entity can load either way regardless of its connection setting.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idWidgetQuoteWizardPrice)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idWidgetQuoteWizardPrice);
			else
				return LoadByPrimaryKeyStoredProcedure(idWidgetQuoteWizardPrice);
		}
		
		
		/// <summary>
		/// Loads this instance from the database using the primary key
		/// Loads on the SQL DataAccess Layer (DAL)
		/// </summary>
		/// <param name="idWidgetQuoteWizardPrice">Id Widget Quote Wizard Price</param>
		/// <returns>bool</returns>	
		private bool LoadByPrimaryKeyDynamic(System.Int64 idWidgetQuoteWizardPrice)
		{
			// A fresh query is built here, so conditions already added to the cached Query take no
			// part in this load.
			WidgetQuoteWizardPriceQuery widgetQuoteWizardPriceQuery = new WidgetQuoteWizardPriceQuery();
			// The group is applied before ReadWriteDb and before the name is read back, so the
			// connection name copied below reflects both settings.
			widgetQuoteWizardPriceQuery.ForceDataBaseGroup(this.forceDatabaseGroup);
			widgetQuoteWizardPriceQuery.ReadWriteDb();
			// The entity adopts the query's connection name, so a Query built later on this entity
			// copies the same database the row was loaded from.
			this.es.Connection.Name = widgetQuoteWizardPriceQuery.es2.Connection.Name;
			// Equality on the primary-key column, so at most one row can match.
			widgetQuoteWizardPriceQuery.Where(widgetQuoteWizardPriceQuery.IdWidgetQuoteWizardPrice.Equal(idWidgetQuoteWizardPrice));
			// Load replaces the entity's cached query with this one, wires it to the entity and
			// logs how long it took.
			return this.Load(widgetQuoteWizardPriceQuery);
		}


		/// <summary>
		/// Loads this instance from the database using the primary key
		/// Loads on the SQL Stored Procedure Access Layer (SPAL)
		/// </summary>
		/// <param name="idWidgetQuoteWizardPrice">Id Widget Quote Wizard Price</param>
		/// <returns>bool</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idWidgetQuoteWizardPrice)
		{
			// The parameter key must match the stored procedure's parameter name exactly, because
			// the values are bound by that name.
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdWidgetQuoteWizardPrice",idWidgetQuoteWizardPrice);
			// Runs the procedure named by es.spLoadByPrimaryKey through the base loader; this path
			// neither replaces the cached query nor logs timing.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		/// <summary>
		/// Allows the copying of value from one esEntity into this esEntity
		/// </summary>
		/// <param name="values">An IDictionary of key/values to load into this esEntity.</param>
		/// <exception cref="Exception">Thrown when the key index specified not found.</exception>
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time in enumeration order. Each key must be a string or
			// the foreach cast throws InvalidCastException. An unknown name throws from
			// SetProperty after earlier keys were already set, which leaves the entity partly
			// updated.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Sets the esEntity <br/><br/>
		/// 
		/// </summary>
		/// <param name="value">An Object to set.</param>
		/// <param name="name">A string name of the column to set.</param>
		/// <remarks>
		/// Must be an esColumnMetadata static property.<br/>
		/// Allowed values are any string in the <em>PropertyNames</em> sub-class<br/>
		/// found within the Metadata of the esEntity. <br/> <br/>
		/// 
		/// If parameter <em>name</em> passed in does not match an <em>esColumnMetadata</em>.<br/>
		/// PropertyName, the esEntity is checked for a column of that name and will<br/>
		/// set the column if found. 
		/// </remarks>
		override public void SetProperty(string name, object value)
		{
			// Names are first matched against the metadata's property names. A raw column of the
			// same name is tried only when that fails, and anything else throws.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings view, which parses the text into
				// the column's type. For example, SetProperty("WidgetQuoteWizardPriceStatus", "3")
				// calls Convert.ToInt32 and stores 3. Null or empty text clears nullable columns
				// and leaves non-nullable ones unchanged, and unparsable text throws
				// FormatException.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdWidgetQuoteWizardPrice": this.str.IdWidgetQuoteWizardPrice = (string)value; break;
						case "IdWidgetQuoteWizard": this.str.IdWidgetQuoteWizard = (string)value; break;
						case "WidgetQuoteWizardPriceTitle": this.str.WidgetQuoteWizardPriceTitle = (string)value; break;
						case "WidgetQuoteWizardPrice": this.str.WidgetQuoteWizardPrice = (string)value; break;
						case "WidgetQuoteWizardPriceCreatedDate": this.str.WidgetQuoteWizardPriceCreatedDate = (string)value; break;
						case "WidgetQuoteWizardPriceStatus": this.str.WidgetQuoteWizardPriceStatus = (string)value; break;
						case "WidgetQuoteWizardPriceIdRateSchedule": this.str.WidgetQuoteWizardPriceIdRateSchedule = (string)value; break;
						case "WidgetQuoteWIzardPriceServiceLevel": this.str.WidgetQuoteWIzardPriceServiceLevel = (string)value; break;
						case "WidgetQuoteWizardPriceIdRateServiceLevel": this.str.WidgetQuoteWizardPriceIdRateServiceLevel = (string)value; break;
						case "ForcedAgentIdClient": this.str.ForcedAgentIdClient = (string)value; break;
						case "WidgetQuoteWizardBasePrice": this.str.WidgetQuoteWizardBasePrice = (string)value; break;
						case "WidgetQuoteWizardAdditionalPrice": this.str.WidgetQuoteWizardAdditionalPrice = (string)value; break;
						case "WidgetQuoteWizardLevyPrice": this.str.WidgetQuoteWizardLevyPrice = (string)value; break;
						case "WidgetQuoteWizardTaxPrice": this.str.WidgetQuoteWizardTaxPrice = (string)value; break;
						case "WidgetQuoteWizardNotes": this.str.WidgetQuoteWizardNotes = (string)value; break;
						case "WidgetQuoteWizardLevyTitle": this.str.WidgetQuoteWizardLevyTitle = (string)value; break;
						case "WidgetQuoteWizardTaxTitle": this.str.WidgetQuoteWizardTaxTitle = (string)value; break;
					}
				}
				else
				{
					// Typed values are assigned only when their runtime type matches the column
					// exactly. For example, a boxed Int32 given for IdWidgetQuoteWizard is not
					// assigned, yet OnPropertyChanged is still raised for the name. The string
					// columns have no case here, so a non-string value for one of them changes
					// nothing.
					switch (name)
					{
						case "IdWidgetQuoteWizardPrice":
							if (value == null || value is System.Int64)
								this.IdWidgetQuoteWizardPrice = (System.Int64)value;
							this.OnPropertyChanged("IdWidgetQuoteWizardPrice");
							break;
						case "IdWidgetQuoteWizard":
							if (value == null || value is System.Int64)
								this.IdWidgetQuoteWizard = (System.Int64?)value;
							this.OnPropertyChanged("IdWidgetQuoteWizard");
							break;
						case "WidgetQuoteWizardPrice":
							if (value == null || value is System.Decimal)
								this.WidgetQuoteWizardPrice = (System.Decimal)value;
							this.OnPropertyChanged("WidgetQuoteWizardPrice");
							break;
						case "WidgetQuoteWizardPriceCreatedDate":
							if (value == null || value is System.DateTime)
								this.WidgetQuoteWizardPriceCreatedDate = (System.DateTime)value;
							this.OnPropertyChanged("WidgetQuoteWizardPriceCreatedDate");
							break;
						case "WidgetQuoteWizardPriceStatus":
							if (value == null || value is System.Int32)
								this.WidgetQuoteWizardPriceStatus = (System.Int32)value;
							this.OnPropertyChanged("WidgetQuoteWizardPriceStatus");
							break;
						case "WidgetQuoteWizardPriceIdRateSchedule":
							if (value == null || value is System.Int64)
								this.WidgetQuoteWizardPriceIdRateSchedule = (System.Int64?)value;
							this.OnPropertyChanged("WidgetQuoteWizardPriceIdRateSchedule");
							break;
						case "WidgetQuoteWizardPriceIdRateServiceLevel":
							if (value == null || value is System.Int64)
								this.WidgetQuoteWizardPriceIdRateServiceLevel = (System.Int64?)value;
							this.OnPropertyChanged("WidgetQuoteWizardPriceIdRateServiceLevel");
							break;
						case "ForcedAgentIdClient":
							if (value == null || value is System.Int64)
								this.ForcedAgentIdClient = (System.Int64?)value;
							this.OnPropertyChanged("ForcedAgentIdClient");
							break;
						case "WidgetQuoteWizardBasePrice":
							if (value == null || value is System.Decimal)
								this.WidgetQuoteWizardBasePrice = (System.Decimal?)value;
							this.OnPropertyChanged("WidgetQuoteWizardBasePrice");
							break;
						case "WidgetQuoteWizardAdditionalPrice":
							if (value == null || value is System.Decimal)
								this.WidgetQuoteWizardAdditionalPrice = (System.Decimal?)value;
							this.OnPropertyChanged("WidgetQuoteWizardAdditionalPrice");
							break;
						case "WidgetQuoteWizardLevyPrice":
							if (value == null || value is System.Decimal)
								this.WidgetQuoteWizardLevyPrice = (System.Decimal?)value;
							this.OnPropertyChanged("WidgetQuoteWizardLevyPrice");
							break;
						case "WidgetQuoteWizardTaxPrice":
							if (value == null || value is System.Decimal)
								this.WidgetQuoteWizardTaxPrice = (System.Decimal?)value;
							this.OnPropertyChanged("WidgetQuoteWizardTaxPrice");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Falls back to a column that is present in the entity's data but has no metadata
				// property. The value is written through SetColumn without the conversion done
				// above.
				this.SetColumn(name, value);
			}
			else
			{
				// The message quotes the unmatched name; the exception type is the plain Exception
				// class.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		#region Properties

   		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.IdWidgetQuoteWizardPrice</c>
		/// </summary>
		virtual public System.Int64 IdWidgetQuoteWizardPrice
		{
			get
			{
				// Nullable.Value throws InvalidOperationException when the stored key is null.
				return base.GetSystemInt64("IdWidgetQuoteWizardPrice").Value;
			}
			
			set
			{
				// The change event fires only when the base setter returns true; each typed setter
				// below follows the same pattern.
				if(base.SetSystemInt64("IdWidgetQuoteWizardPrice", value))
					this.OnPropertyChanged("IdWidgetQuoteWizardPrice");
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.IdWidgetQuoteWizard</c>
		/// </summary>
		virtual public System.Int64? IdWidgetQuoteWizard
		{
			get
			{
				return base.GetSystemInt64("IdWidgetQuoteWizard");
			}
			
			set
			{
				// Only an actual change clears the cached parent and raises events for both the
				// navigation property and the key. Assigning the same value again leaves the cache
				// intact.
				if(base.SetSystemInt64("IdWidgetQuoteWizard", value))
				{
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard = null;
					this.OnPropertyChanged("UpToWidgetQuoteWizardByIdWidgetQuoteWizard");
					this.OnPropertyChanged("IdWidgetQuoteWizard");
				}
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardPriceTitle</c>
		/// </summary>
		virtual public System.String WidgetQuoteWizardPriceTitle
		{
			get
			{
				// Null is reported as an empty string, and this column has no IsNull member, so
				// callers cannot tell null from empty through this class.
				return base.GetSystemString("WidgetQuoteWizardPriceTitle") ?? string.Empty;
			}
			
			set
			{
				// Truncates to the column's CharacterMaxLength before storing. For example, with a
				// limit of 50, a 60-character title keeps its first 50 characters. A limit of 0 or
				// less, or a missing metadata entry, stores the value untouched.
				esColumnMetadata col = Meta.Columns.FindByPropertyName("WidgetQuoteWizardPriceTitle");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("WidgetQuoteWizardPriceTitle", value))
					this.OnPropertyChanged("WidgetQuoteWizardPriceTitle");
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardPrice</c>
		/// </summary>
		virtual public System.Decimal WidgetQuoteWizardPrice
		{
			get
			{
				// Throws InvalidOperationException when the stored price is null, because the
				// property is non-nullable.
				return base.GetSystemDecimal("WidgetQuoteWizardPrice").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("WidgetQuoteWizardPrice", value))
					this.OnPropertyChanged("WidgetQuoteWizardPrice");
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardPriceCreatedDate</c>
		/// </summary>
		virtual public System.DateTime WidgetQuoteWizardPriceCreatedDate
		{
			get
			{
				// Maps the SqlDateTime.MinValue stored by the setter back to DateTime.MinValue, so
				// an assigned DateTime.MinValue reads back unchanged. As with the other
				// non-nullable getters, .Value throws when the column is null.
				return base.GetSystemDateTime("WidgetQuoteWizardPriceCreatedDate").Value == SqlDateTime.MinValue.Value ? System.DateTime.MinValue : base.GetSystemDateTime("WidgetQuoteWizardPriceCreatedDate").Value;
			}
			
			set
			{
				// Dates earlier than SqlDateTime.MinValue are raised to it, so default(DateTime)
				// can be stored in the database column. Because the getter maps that value back to
				// DateTime.MinValue, any date in that early range reads back as DateTime.MinValue.
				if(value < SqlDateTime.MinValue.Value)
					value = SqlDateTime.MinValue.Value;
			
				if(base.SetSystemDateTime("WidgetQuoteWizardPriceCreatedDate", value))
					this.OnPropertyChanged("WidgetQuoteWizardPriceCreatedDate");
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardPriceStatus</c>
		/// </summary>
		virtual public System.Int32 WidgetQuoteWizardPriceStatus
		{
			get
			{
				// Read as non-nullable; a null status throws from .Value.
				return base.GetSystemInt32("WidgetQuoteWizardPriceStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("WidgetQuoteWizardPriceStatus", value))
					this.OnPropertyChanged("WidgetQuoteWizardPriceStatus");
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardPriceIdRateSchedule</c>
		/// </summary>
		virtual public System.Int64? WidgetQuoteWizardPriceIdRateSchedule
		{
			get
			{
				// Nullable key: null is returned as is and is not turned into 0.
				return base.GetSystemInt64("WidgetQuoteWizardPriceIdRateSchedule");
			}
			
			set
			{
				if(base.SetSystemInt64("WidgetQuoteWizardPriceIdRateSchedule", value))
					this.OnPropertyChanged("WidgetQuoteWizardPriceIdRateSchedule");
			}
		}
		
		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWIzardPriceServiceLevel</c>.
		/// </summary>
		/// <param name="defaultValue">Value to return if the property is null.</param>
		/// <returns>This column can be null: <see cref="WidgetQuoteWIzardPriceServiceLevelIsNull"/></returns>
		virtual public System.String WidgetQuoteWIzardPriceServiceLevelOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only for a null column; a stored empty string is returned as
			// empty.
			return this.GetSystemString("WidgetQuoteWIzardPriceServiceLevel") ?? defaultValue;
		}
		
		/// <summary>
		///	Indicates when the property <c>WidgetQuoteWIzardPriceServiceLevel</c> is null in the database.
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWIzardPriceServiceLevel</c>
		/// </summary>
		virtual public System.Boolean WidgetQuoteWIzardPriceServiceLevelIsNull
		{
			get
			{
				// Tests the raw value, because the property getter turns null into an empty string
				// and hides the difference.
				return this.GetSystemString("WidgetQuoteWIzardPriceServiceLevel") == null;
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWIzardPriceServiceLevel</c>
		/// </summary>
		virtual public System.String WidgetQuoteWIzardPriceServiceLevel
		{
			get
			{
				return base.GetSystemString("WidgetQuoteWIzardPriceServiceLevel") ?? string.Empty;
			}
			
			set
			{
				// Same truncation rule as the title setter, checked against this column's own
				// CharacterMaxLength.
				esColumnMetadata col = Meta.Columns.FindByPropertyName("WidgetQuoteWIzardPriceServiceLevel");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("WidgetQuoteWIzardPriceServiceLevel", value))
					this.OnPropertyChanged("WidgetQuoteWIzardPriceServiceLevel");
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardPriceIdRateServiceLevel</c>
		/// </summary>
		virtual public System.Int64? WidgetQuoteWizardPriceIdRateServiceLevel
		{
			get
			{
				return base.GetSystemInt64("WidgetQuoteWizardPriceIdRateServiceLevel");
			}
			
			set
			{
				// Nullable, so assigning null clears the column and raises the change event if the
				// base setter reports a change.
				if(base.SetSystemInt64("WidgetQuoteWizardPriceIdRateServiceLevel", value))
					this.OnPropertyChanged("WidgetQuoteWizardPriceIdRateServiceLevel");
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.ForcedAgentIdClient</c>
		/// </summary>
		virtual public System.Int64? ForcedAgentIdClient
		{
			get
			{
				return base.GetSystemInt64("ForcedAgentIdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("ForcedAgentIdClient", value))
					this.OnPropertyChanged("ForcedAgentIdClient");
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardBasePrice</c>
		/// </summary>
		virtual public System.Decimal? WidgetQuoteWizardBasePrice
		{
			get
			{
				// Nullable decimal, so an unset amount is null rather than zero; the esStrings
				// view shows it as an empty string.
				return base.GetSystemDecimal("WidgetQuoteWizardBasePrice");
			}
			
			set
			{
				if(base.SetSystemDecimal("WidgetQuoteWizardBasePrice", value))
					this.OnPropertyChanged("WidgetQuoteWizardBasePrice");
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardAdditionalPrice</c>
		/// </summary>
		virtual public System.Decimal? WidgetQuoteWizardAdditionalPrice
		{
			get
			{
				return base.GetSystemDecimal("WidgetQuoteWizardAdditionalPrice");
			}
			
			set
			{
				if(base.SetSystemDecimal("WidgetQuoteWizardAdditionalPrice", value))
					this.OnPropertyChanged("WidgetQuoteWizardAdditionalPrice");
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardLevyPrice</c>
		/// </summary>
		virtual public System.Decimal? WidgetQuoteWizardLevyPrice
		{
			get
			{
				return base.GetSystemDecimal("WidgetQuoteWizardLevyPrice");
			}
			
			set
			{
				if(base.SetSystemDecimal("WidgetQuoteWizardLevyPrice", value))
					this.OnPropertyChanged("WidgetQuoteWizardLevyPrice");
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardTaxPrice</c>
		/// </summary>
		virtual public System.Decimal? WidgetQuoteWizardTaxPrice
		{
			get
			{
				return base.GetSystemDecimal("WidgetQuoteWizardTaxPrice");
			}
			
			set
			{
				if(base.SetSystemDecimal("WidgetQuoteWizardTaxPrice", value))
					this.OnPropertyChanged("WidgetQuoteWizardTaxPrice");
			}
		}
		
		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardNotes</c>.
		/// </summary>
		/// <param name="defaultValue">Value to return if the property is null.</param>
		/// <returns>This column can be null: <see cref="WidgetQuoteWizardNotesIsNull"/></returns>
		virtual public System.String WidgetQuoteWizardNotesOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only when the notes column is null.
			return this.GetSystemString("WidgetQuoteWizardNotes") ?? defaultValue;
		}
		
		/// <summary>
		///	Indicates when the property <c>WidgetQuoteWizardNotes</c> is null in the database.
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardNotes</c>
		/// </summary>
		virtual public System.Boolean WidgetQuoteWizardNotesIsNull
		{
			get
			{
				// Distinguishes null notes from empty notes, which the property getter reports the
				// same way.
				return this.GetSystemString("WidgetQuoteWizardNotes") == null;
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardNotes</c>
		/// </summary>
		virtual public System.String WidgetQuoteWizardNotes
		{
			get
			{
				return base.GetSystemString("WidgetQuoteWizardNotes") ?? string.Empty;
			}
			
			set
			{
				// Notes are truncated to CharacterMaxLength like the other string columns; a limit
				// of 0 or less stores the full text.
				esColumnMetadata col = Meta.Columns.FindByPropertyName("WidgetQuoteWizardNotes");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("WidgetQuoteWizardNotes", value))
					this.OnPropertyChanged("WidgetQuoteWizardNotes");
			}
		}
		
		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardLevyTitle</c>.
		/// </summary>
		/// <param name="defaultValue">Value to return if the property is null.</param>
		/// <returns>This column can be null: <see cref="WidgetQuoteWizardLevyTitleIsNull"/></returns>
		virtual public System.String WidgetQuoteWizardLevyTitleOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only when the levy title column is null.
			return this.GetSystemString("WidgetQuoteWizardLevyTitle") ?? defaultValue;
		}
		
		/// <summary>
		///	Indicates when the property <c>WidgetQuoteWizardLevyTitle</c> is null in the database.
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardLevyTitle</c>
		/// </summary>
		virtual public System.Boolean WidgetQuoteWizardLevyTitleIsNull
		{
			get
			{
				// Tests the raw stored value, because the property getter maps null to empty.
				return this.GetSystemString("WidgetQuoteWizardLevyTitle") == null;
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardLevyTitle</c>
		/// </summary>
		virtual public System.String WidgetQuoteWizardLevyTitle
		{
			get
			{
				return base.GetSystemString("WidgetQuoteWizardLevyTitle") ?? string.Empty;
			}
			
			set
			{
				// Applies the same truncation rule using the levy title's metadata.
				esColumnMetadata col = Meta.Columns.FindByPropertyName("WidgetQuoteWizardLevyTitle");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("WidgetQuoteWizardLevyTitle", value))
					this.OnPropertyChanged("WidgetQuoteWizardLevyTitle");
			}
		}
		
		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardTaxTitle</c>.
		/// </summary>
		/// <param name="defaultValue">Value to return if the property is null.</param>
		/// <returns>This column can be null: <see cref="WidgetQuoteWizardTaxTitleIsNull"/></returns>
		virtual public System.String WidgetQuoteWizardTaxTitleOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only when the tax title column is null.
			return this.GetSystemString("WidgetQuoteWizardTaxTitle") ?? defaultValue;
		}
		
		/// <summary>
		///	Indicates when the property <c>WidgetQuoteWizardTaxTitle</c> is null in the database.
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardTaxTitle</c>
		/// </summary>
		virtual public System.Boolean WidgetQuoteWizardTaxTitleIsNull
		{
			get
			{
				// Tests the raw stored value, because the property getter maps null to empty.
				return this.GetSystemString("WidgetQuoteWizardTaxTitle") == null;
			}
		}
		
  		/// <summary>
		/// Maps to <c>WidgetQuoteWizardPrice.WidgetQuoteWizardTaxTitle</c>
		/// </summary>
		virtual public System.String WidgetQuoteWizardTaxTitle
		{
			get
			{
				return base.GetSystemString("WidgetQuoteWizardTaxTitle") ?? string.Empty;
			}
			
			set
			{
				// Applies the same truncation rule using the tax title's metadata.
				esColumnMetadata col = Meta.Columns.FindByPropertyName("WidgetQuoteWizardTaxTitle");
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString("WidgetQuoteWizardTaxTitle", value))
					this.OnPropertyChanged("WidgetQuoteWizardTaxTitle");
			}
		}
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Hidden from designer property grids. The view is created on first access and reused, and
		/// it is rebuilt after deserialization because its backing field is not serialized.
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
		/// Text view over each column. Getters format the typed value with ToString in the current
		/// culture and return empty for null. Setters parse with System.Convert and write through
		/// the typed properties, so truncation, date clamping and change events still apply.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esWidgetQuoteWizardPrice entity)
			{
				this.entity = entity;
			}
			
			public System.String IdWidgetQuoteWizardPrice
			{
				get
				{
					// The non-nullable value is widened to Int64?, so the null test cannot
					// succeed. A null column throws from the entity getter before reaching it.
					System.Int64? data = entity.IdWidgetQuoteWizardPrice;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Null or empty text leaves the non-nullable key unchanged. Other text must
					// parse as Int64, or Convert throws FormatException, or OverflowException when
					// the number is outside the Int64 range.
					if(value != null && value.Length > 0)
						entity.IdWidgetQuoteWizardPrice = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdWidgetQuoteWizard
			{
				get
				{
					System.Int64? data = entity.IdWidgetQuoteWizard;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the foreign key, which also drops the cached parent
					// through the typed setter.
					if(value == null || value.Length == 0)
						entity.IdWidgetQuoteWizard = null;
					else
						entity.IdWidgetQuoteWizard = System.Convert.ToInt64(value);
				}
			}
			
			public System.String WidgetQuoteWizardPriceTitle
			{
				get
				{
					System.String data =	 entity.WidgetQuoteWizardPriceTitle;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text stores null rather than an empty string, so reading an empty
					// title through this view and writing it back turns empty into null.
					if(value == null || value.Length == 0)
						entity.WidgetQuoteWizardPriceTitle = null;
					else
						entity.WidgetQuoteWizardPriceTitle = System.Convert.ToString(value);
				}
			}
			
			public System.String WidgetQuoteWizardPrice
			{
				get
				{
					System.Decimal? data = entity.WidgetQuoteWizardPrice;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text leaves the price unchanged. Parsing follows the current culture,
					// so "12.50" under a culture that uses a comma as its decimal separator does
					// not yield 12.5.
					if(value != null && value.Length > 0)
						entity.WidgetQuoteWizardPrice = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String WidgetQuoteWizardPriceCreatedDate
			{
				get
				{
					System.DateTime? data = entity.WidgetQuoteWizardPriceCreatedDate;
					// Formatted in the current culture. A date that the setter clamped shows as
					// DateTime.MinValue, because the entity getter maps it back.
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Parsed text goes through the entity setter, so a date before
					// SqlDateTime.MinValue is clamped exactly as with a typed assignment.
					if(value != null && value.Length > 0)
						entity.WidgetQuoteWizardPriceCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String WidgetQuoteWizardPriceStatus
			{
				get
				{
					System.Int32? data = entity.WidgetQuoteWizardPriceStatus;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text leaves the non-nullable status unchanged; other text must parse
					// as Int32.
					if(value != null && value.Length > 0)
						entity.WidgetQuoteWizardPriceStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String WidgetQuoteWizardPriceIdRateSchedule
			{
				get
				{
					System.Int64? data = entity.WidgetQuoteWizardPriceIdRateSchedule;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the nullable schedule id; other text is parsed as Int64.
					if(value == null || value.Length == 0)
						entity.WidgetQuoteWizardPriceIdRateSchedule = null;
					else
						entity.WidgetQuoteWizardPriceIdRateSchedule = System.Convert.ToInt64(value);
				}
			}
			
			public System.String WidgetQuoteWIzardPriceServiceLevel
			{
				get
				{
					System.String data =	 entity.WidgetQuoteWIzardPriceServiceLevel;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text stores null, which the ServiceLevelIsNull property then reports
					// as true.
					if(value == null || value.Length == 0)
						entity.WidgetQuoteWIzardPriceServiceLevel = null;
					else
						entity.WidgetQuoteWIzardPriceServiceLevel = System.Convert.ToString(value);
				}
			}
			
			public System.String WidgetQuoteWizardPriceIdRateServiceLevel
			{
				get
				{
					System.Int64? data = entity.WidgetQuoteWizardPriceIdRateServiceLevel;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the nullable id; other text is parsed as Int64.
					if(value == null || value.Length == 0)
						entity.WidgetQuoteWizardPriceIdRateServiceLevel = null;
					else
						entity.WidgetQuoteWizardPriceIdRateServiceLevel = System.Convert.ToInt64(value);
				}
			}
			
			public System.String ForcedAgentIdClient
			{
				get
				{
					System.Int64? data = entity.ForcedAgentIdClient;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the nullable id; other text is parsed as Int64.
					if(value == null || value.Length == 0)
						entity.ForcedAgentIdClient = null;
					else
						entity.ForcedAgentIdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String WidgetQuoteWizardBasePrice
			{
				get
				{
					System.Decimal? data = entity.WidgetQuoteWizardBasePrice;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text clears the base price; other text is parsed as a decimal in the
					// current culture.
					if(value == null || value.Length == 0)
						entity.WidgetQuoteWizardBasePrice = null;
					else
						entity.WidgetQuoteWizardBasePrice = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String WidgetQuoteWizardAdditionalPrice
			{
				get
				{
					System.Decimal? data = entity.WidgetQuoteWizardAdditionalPrice;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Same nullable decimal handling as the base price.
					if(value == null || value.Length == 0)
						entity.WidgetQuoteWizardAdditionalPrice = null;
					else
						entity.WidgetQuoteWizardAdditionalPrice = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String WidgetQuoteWizardLevyPrice
			{
				get
				{
					System.Decimal? data = entity.WidgetQuoteWizardLevyPrice;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Same nullable decimal handling as the base price.
					if(value == null || value.Length == 0)
						entity.WidgetQuoteWizardLevyPrice = null;
					else
						entity.WidgetQuoteWizardLevyPrice = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String WidgetQuoteWizardTaxPrice
			{
				get
				{
					System.Decimal? data = entity.WidgetQuoteWizardTaxPrice;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Same nullable decimal handling as the base price.
					if(value == null || value.Length == 0)
						entity.WidgetQuoteWizardTaxPrice = null;
					else
						entity.WidgetQuoteWizardTaxPrice = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String WidgetQuoteWizardNotes
			{
				get
				{
					System.String data =	 entity.WidgetQuoteWizardNotes;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text stores null, which WidgetQuoteWizardNotesIsNull then reports as
					// true.
					if(value == null || value.Length == 0)
						entity.WidgetQuoteWizardNotes = null;
					else
						entity.WidgetQuoteWizardNotes = System.Convert.ToString(value);
				}
			}
			
			public System.String WidgetQuoteWizardLevyTitle
			{
				get
				{
					System.String data =	 entity.WidgetQuoteWizardLevyTitle;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text stores null, which WidgetQuoteWizardLevyTitleIsNull then reports
					// as true.
					if(value == null || value.Length == 0)
						entity.WidgetQuoteWizardLevyTitle = null;
					else
						entity.WidgetQuoteWizardLevyTitle = System.Convert.ToString(value);
				}
			}
			
			public System.String WidgetQuoteWizardTaxTitle
			{
				get
				{
					System.String data =	 entity.WidgetQuoteWizardTaxTitle;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty text stores null, which WidgetQuoteWizardTaxTitleIsNull then reports
					// as true.
					if(value == null || value.Length == 0)
						entity.WidgetQuoteWizardTaxTitle = null;
					else
						entity.WidgetQuoteWizardTaxTitle = System.Convert.ToString(value);
				}
			}
			/// <summary>
			/// Back-reference to the owning entity; every property reads and writes through it, so
			/// the view holds no values of its own.
			/// </summary>
			private esWidgetQuoteWizardPrice entity;
		}
		#endregion
		
		/// <summary>
		/// Excluded from serialization; the str getter recreates the view on demand.
		/// </summary>
		[System.NonSerialized]
		private esStrings esstrings = null;
		
		#region Query Logic
		/// <summary>
		/// Shared column metadata, used by SetProperty's name lookup, the string truncation and
		/// GetColumnLength.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return WidgetQuoteWizardPriceMetadata.Meta();
			}
		}
		
		public WidgetQuoteWizardPriceQuery Query
		{
			get
			{
				// Built on first access only. The entity's connection name at that moment is
				// copied into the query, and InitQuery then wires it to this entity.
				if (this.query == null)
				{      
					this.query = new WidgetQuoteWizardPriceQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}
		/// <summary>
		/// Adopts the passed query as this entity's query before loading, so Query afterwards
		/// returns it with its conditions.
		/// </summary>
		public bool Load(WidgetQuoteWizardPriceQuery query) 
		{
			// UTC timestamps taken around the load give the duration passed to
			// LogDatabasePerformance.
			DateTime start = DateTime.UtcNow;
			this.query = query;
			// Attaches the load callback and, if the query has no connection yet, gives it the
			// entity's connection before Load runs.
			InitQuery(this.query);
		
			// this.Query returns the query just stored, because it is no longer null; no new query
			// is built here.
			bool retVal = this.Query.Load();
		
			DateTime stop = DateTime.UtcNow;
			// Logs the timing as a Load with a count of 1, together with the statement text the
			// query recorded as its last query.
			BusinessObjects.WidgetQuoteWizardPrice.LogDatabasePerformance(start, stop, DataAccess.QueryTypes.Load, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery); 
			return retVal;
		}
		protected void InitQuery(WidgetQuoteWizardPriceQuery query)
		{
			// The query reports its load result to this entity through OnQueryLoaded. A connection
			// already set on the query, such as one chosen through ForceDataBaseGroup, is kept.
			query.OnLoadDelegate = this.OnQueryLoaded;
			if(!query.es2.HasConnection)
			{ 
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion

		#region Length Property	
		/// <summary>
		///	Get the length of a string column
		/// <param name="columnName">columnName</param>
		///	<returns>The length of a string column.</returns>		
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			// Unknown property names yield 0, the same value the string setters treat as no length
			// limit.
			esColumnMetadata col = Meta.Columns.FindByPropertyName(columnName);
			return col == null ? 0 : (int)col.CharacterMaxLength;
		}
		#endregion
	}
}
