using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
		
namespace BusinessObjects
{
	/// <summary>
	/// Abstract serializable base for the QuoteRowSummary entity. The esStrings cache is marked
	/// NonSerialized, so after deserialization it starts null and the str getter rebuilds it on
	/// first use.
	/// </summary>
	[Serializable]
	abstract public class esQuoteRowSummary : esEntity
	{
		public esQuoteRowSummary()
		{
			// forceDatabaseGroup still has its default of 0 when the field initializers run, so
			// the constructor asks SessionData for the connection name of group 0 under SQL1. The
			// table name and the "Constructor" label are passed along as well.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteRowSummary", "Constructor");
		}
			
		/// <summary>
		/// Database group index shared by the constructor, ForceDataBaseGroup and
		/// LoadByPrimaryKeyDynamic; it starts at 0 until ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup;
		
		/// <summary>
		/// Force to use the specified EntitySpaces Database Group enum value 
		/// which represent the index of this group in your connection string.
		/// Use this method when you wish to hard code a named connection at 
		/// run time.
		/// </summary>
		/// <param name="databaseGroupEnumVal">the enum value of the database group to use. </param>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// Store the group first, because the connection-name lookup on the next line and any
			// later dynamic load read this field.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Recompute the entity's connection name for the new group. A query already cached by
			// the Query getter keeps the name it copied when it was created, so call this before
			// first touching Query.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "QuoteRowSummary", "ForceDataBaseGroup");
		}
		
		/// <summary>
		/// Get the value of the Column
		/// </summary>
		/// <param name='columnName'>The Column Name, i.e. the name of the column in the DataTable this entity represents</param>
		/// <returns>The value of the Column</returns>
		public object GetColumn(string columnName)
		{
			// Reads the raw value from the base entity and returns whatever
			// GlobalMetadata.GetColumnCheck makes of it for this column name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		/// <summary>
		/// Loads an entity from the database based on its Primary Key.
		/// </summary>
		/// <param name="idQuoteRowSummary">Primary Key Column</param>
 		/// <returns>True if successful</returns> 
		public virtual bool LoadByPrimaryKey(Int64 idQuoteRowSummary) 
		{
			// The connection's configured access type decides the path. DynamicSQL builds a query
			// on the fly; every other access type runs the spLoadByPrimaryKey stored procedure.
			if (es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idQuoteRowSummary);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idQuoteRowSummary);
			}
		}
		
		/// <summary>
		/// This method loads an entity from the database based on its Primary Key.
		/// </summary>
		/// <param name="sqlAccessType">
		/// (This method forces a dynamic load or forces a stored procedure load)
		/// </param>
		/// <param name="idQuoteRowSummary">Primary Key Column</param>
		/// <returns>True if successful</returns> 
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, Int64 idQuoteRowSummary)
		{
			// Same dispatch as the one-argument overload, except that the caller's sqlAccessType
			// replaces the connection setting. This lets one call force a dynamic or a
			// stored-procedure load.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idQuoteRowSummary);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idQuoteRowSummary);
			}
		}

		/// <summary>
		/// Loads an entity from the database using a dynamically generated SQL statement.
		/// </summary>
        /// <param name="idQuoteRowSummary">Primary Key Column</param>
		/// <returns>True if successful</returns>
		private bool LoadByPrimaryKeyDynamic(Int64 idQuoteRowSummary)
		{
			// A fresh query is built for each call, so earlier Where clauses on the cached Query
			// are not carried into this load.
			QuoteRowSummaryQuery query = new QuoteRowSummaryQuery();
			// The query gets the entity's forced group, so both resolve their connection names the
			// same way.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copy the query's connection name back onto the entity after ReadWriteDb has run, so
			// the entity and the query it loads from name the same connection.
			this.es.Connection.Name = query.es2.Connection.Name;
			// Filters on the single primary-key column. Load then swaps this query in as the
			// entity's cached query and runs it.
			query.Where(query.IdQuoteRowSummary == idQuoteRowSummary);
			return Load(query);
		}

        
		/// <summary>
		/// Loads an entity from the database using a stored procedure.
		/// </summary>
        /// <param name="idQuoteRowSummary">Primary Key Column</param>
		/// <returns>True if successful</returns>
		private bool LoadByPrimaryKeyStoredProcedure(Int64 idQuoteRowSummary)
		{
			// The parameter name must match the one the spLoadByPrimaryKey procedure expects for
			// the key.
			esParameters parms = new esParameters();
			parms.Add("IdQuoteRowSummary", idQuoteRowSummary);
			// Stored-procedure loads bypass Load(QuoteRowSummaryQuery), so no performance entry is
			// logged on this path.
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
        
		
				/// <summary>
		/// This overrides IEntity.SetProperties() and sets the property setter values of the
		/// esQuoteRowSummary object using an IDictionary name/value list.
		/// </summary>
		/// <param name="values">
		/// The IDictionary name/value list containing the names of the properties and 
		/// columns to set and the values to set them to.  You can implement and pass in your
		/// own name/values pairs or, more conveniently you can pass in the DataRowView after
		/// you requery an IEntity instance from the database using a dynamic query.
		/// Recognized name/value pairs are
		///  <para>IdQuoteRowSummary - bigint</para>
		///  <para>IdQuote - bigint</para>
		///  <para>Quantity - int</para>
		///  <para>Description - nvarchar"40"</para>
		///  <para>Weight - int</para>
		///  <para>Length - decimal</para>
		///  <para>Width - decimal</para>
		///  <para>Height - decimal</para>
		///  <para>CubicQty - decimal</para>
		///  <para>Cubic - decimal</para>
		///  <para>Reference - nvarchar"50"</para>
		///  <para>Uom - nvarchar"8"</para>
		///  <para>ForceFreightItem - nvarchar"8"</para>
		///  <para>IdDangerousGoods - bigint</para>
		///  <para>QuoteRowStatus - int</para>
		///  <para>DangerousGoodsNote - nvarchar"200"</para>
		///  <para>Price - decimal</para>
		///  <para>QuoteRowExtra1 - nvarchar"100"</para>
		///  <para>QuoteRowExtra2 - nvarchar"100"</para>
		///  <para>ItemContentsDescription - nvarchar"200"</para>
		/// </param>
		public override void SetProperties(IDictionary values)
		{
			// Applies each key in turn through SetProperty, so any unknown key throws partway
			// through and leaves the earlier keys already set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Sets the property of this object.  This method will only set the local
		/// source property or column value, it will not save any changes to the database in
		/// any circumstance.  You can use the esEntity.Save or esEntity.AcceptChanges
		/// methods to save propertyName and column name/value pair changes.  This
		/// method sets the esQuoteRowSummary object's properties using and 
		/// NameValueCollection name/value pairs..
		/// </summary>
		/// <param name="name">
		/// The name of the property or the corresponding table column name to set.  
		/// Use one of the following for the name parameter:
		/// <para/>
		/// First, you can always use the default table column name for the
		/// propertyName value:
		/// <para>IdQuoteRowSummary - bigint</para>
		/// <para>IdQuote - bigint</para>
		/// <para>Quantity - int</para>
		/// <para>Description - nvarchar"40"</para>
		/// <para>Weight - int</para>
		/// <para>Length - decimal</para>
		/// <para>Width - decimal</para>
		/// <para>Height - decimal</para>
		/// <para>CubicQty - decimal</para>
		/// <para>Cubic - decimal</para>
		/// <para>Reference - nvarchar"50"</para>
		/// <para>Uom - nvarchar"8"</para>
		/// <para>ForceFreightItem - nvarchar"8"</para>
		/// <para>IdDangerousGoods - bigint</para>
		/// <para>QuoteRowStatus - int</para>
		/// <para>DangerousGoodsNote - nvarchar"200"</para>
		/// <para>Price - decimal</para>
		/// <para>QuoteRowExtra1 - nvarchar"100"</para>
		/// <para>QuoteRowExtra2 - nvarchar"100"</para>
		/// <para>ItemContentsDescription - nvarchar"200"</para>
		/// <para/>
		/// Next, you can use the aliased name specified for each column in this
		/// business entity.
		/// <para> IdQuoteRowSummary - Int64</para>
		/// <para> IdQuote - Int64</para>
		/// <para> Quantity - Int32</para>
		/// <para> Description - String</para>
		/// <para> Weight - Int32</para>
		/// <para> Length - Decimal</para>
		/// <para> Width - Decimal</para>
		/// <para> Height - Decimal</para>
		/// <para> CubicQty - Decimal</para>
		/// <para> Cubic - Decimal</para>
		/// <para> Reference - String</para>
		/// <para> Uom - String</para>
		/// <para> ForceFreightItem - String</para>
		/// <para> IdDangerousGoods - Int64</para>
		/// <para> QuoteRowStatus - Int32</para>
		/// <para> DangerousGoodsNote - String</para>
		/// <para> Price - Decimal</para>
		/// <para> QuoteRowExtra1 - String</para>
		/// <para> QuoteRowExtra2 - String</para>
		/// <para> ItemContentsDescription - String</para>
		/// </param>
		/// <param name="value">
		/// The value to set the column or property to.
		/// </param>
		/// <seealso cref="SetProperties(IDictionary values)"/>
		public override void SetProperty(string name, object value)
		{
			// Names known to the metadata as property names take the typed path. Otherwise a
			// column that merely exists in the loaded data is set raw, and anything else throws.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string input go through the esStrings converters, so text such as "7"
				// for Quantity becomes the Int32 7 via Convert.ToInt32. A null for
				// IdQuoteRowSummary, Quantity or Weight leaves the value unchanged, while a null
				// for the nullable columns clears them.
				if (value == null || value is string)
				{
					// Each recognized column has a case here. A recognized name without a case
					// would fall through the switch and do nothing.
					switch (name)
					{
						case "IdQuoteRowSummary": 
						
							str.IdQuoteRowSummary = (string)value; 
							
							break;
	 
						case "IdQuote": 
						
							str.IdQuote = (string)value; 
							
							break;
	 
						case "Quantity": 
						
							str.Quantity = (string)value; 
							
							break;
	 
						case "Description": 
						
							str.Description = (string)value; 
							
							break;
	 
						case "Weight": 
						
							str.Weight = (string)value; 
							
							break;
	 
						case "Length": 
						
							str.Length = (string)value; 
							
							break;
	 
						case "Width": 
						
							str.Width = (string)value; 
							
							break;
	 
						case "Height": 
						
							str.Height = (string)value; 
							
							break;
	 
						case "CubicQty": 
						
							str.CubicQty = (string)value; 
							
							break;
	 
						case "Cubic": 
						
							str.Cubic = (string)value; 
							
							break;
	 
						case "Reference": 
						
							str.Reference = (string)value; 
							
							break;
	 
						case "Uom": 
						
							str.Uom = (string)value; 
							
							break;
	 
						case "ForceFreightItem": 
						
							str.ForceFreightItem = (string)value; 
							
							break;
	 
						case "IdDangerousGoods": 
						
							str.IdDangerousGoods = (string)value; 
							
							break;
	 
						case "QuoteRowStatus": 
						
							str.QuoteRowStatus = (string)value; 
							
							break;
	 
						case "DangerousGoodsNote": 
						
							str.DangerousGoodsNote = (string)value; 
							
							break;
	 
						case "Price": 
						
							str.Price = (string)value; 
							
							break;
	 
						case "QuoteRowExtra1": 
						
							str.QuoteRowExtra1 = (string)value; 
							
							break;
	 
						case "QuoteRowExtra2": 
						
							str.QuoteRowExtra2 = (string)value; 
							
							break;
	 
						case "ItemContentsDescription": 
						
							str.ItemContentsDescription = (string)value; 
							
							break;
					}
				}
				else
				{
					// Non-string values must match the column's CLR type exactly. For example,
					// passing the Int64 7L for Quantity fails the Int32 test, so the value stays
					// as it was, but the change notification is still raised.
					switch (name)
					{
						case "IdQuoteRowSummary":
						
							// The property setter raises its own notification on a change, so a
							// matching value can notify twice: once there and once on the next
							// line.
							if (value is Int64)
								this.IdQuoteRowSummary = (Int64)value;
							OnPropertyChanged("IdQuoteRowSummary");
							break;
	 
						case "IdQuote":
						
							// An Int64 is boxed and unboxed as Int64? here. This works because a
							// boxed Int64 unboxes to Int64?.
							if (value is Int64)
								this.IdQuote = (Int64?)value;
							OnPropertyChanged("IdQuote");
							break;
	 
						case "Quantity":
						
							if (value is Int32)
								this.Quantity = (Int32)value;
							OnPropertyChanged("Quantity");
							break;
	 
						case "Weight":
						
							if (value is Int32)
								this.Weight = (Int32)value;
							OnPropertyChanged("Weight");
							break;
	 
						case "Length":
						
							if (value is System.Decimal)
								this.Length = (System.Decimal?)value;
							OnPropertyChanged("Length");
							break;
	 
						case "Width":
						
							if (value is System.Decimal)
								this.Width = (System.Decimal?)value;
							OnPropertyChanged("Width");
							break;
	 
						case "Height":
						
							if (value is System.Decimal)
								this.Height = (System.Decimal?)value;
							OnPropertyChanged("Height");
							break;
	 
						case "CubicQty":
						
							if (value is System.Decimal)
								this.CubicQty = (System.Decimal?)value;
							OnPropertyChanged("CubicQty");
							break;
	 
						case "Cubic":
						
							if (value is System.Decimal)
								this.Cubic = (System.Decimal?)value;
							OnPropertyChanged("Cubic");
							break;
	 
						case "IdDangerousGoods":
						
							if (value is Int64)
								this.IdDangerousGoods = (Int64?)value;
							OnPropertyChanged("IdDangerousGoods");
							break;
	 
						case "QuoteRowStatus":
						
							if (value is Int32)
								this.QuoteRowStatus = (Int32?)value;
							OnPropertyChanged("QuoteRowStatus");
							break;
	 
						case "Price":
						
							if (value is System.Decimal)
								this.Price = (System.Decimal?)value;
							OnPropertyChanged("Price");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Handles columns present in the entity's data but not mapped as properties, such
				// as extra columns a query added. The value is stored without conversion.
				SetColumn(name, value);
			}
			else
			{
				// Neither a mapped property nor a column in the data, so the name is rejected with
				// a plain Exception that names it.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
	
		#region IdQuoteRowSummary

		/// <summary>
		/// Primary key. The getter calls .Value on a nullable, so reading it while the column is
		/// null throws InvalidOperationException.
		/// </summary>
		virtual public Int64 IdQuoteRowSummary
		{
			get
			{
				return base.GetSystemInt64(QuoteRowSummaryMetadata.ColumnNames.IdQuoteRowSummary).Value;
			}
			
			set
			{
				// The notification is raised only when the base setter returns true.
				if(base.SetSystemInt64(QuoteRowSummaryMetadata.ColumnNames.IdQuoteRowSummary, value))
					OnPropertyChanged("IdQuoteRowSummary");
			}
		}		
		#endregion
		
		#region IdQuote

		/// <summary>
		/// Nullable foreign key to Quote; a null column reads as null rather than throwing.
		/// </summary>
		virtual public Int64? IdQuote
		{
			get
			{
				return base.GetSystemInt64(QuoteRowSummaryMetadata.ColumnNames.IdQuote);
			}
			
			set
			{
				// The cached related Quote belongs to the old key, so on a change it is cleared
				// and both the relation and the key raise notifications.
				if(base.SetSystemInt64(QuoteRowSummaryMetadata.ColumnNames.IdQuote, value))
				{
					this._UpToQuoteByIdQuote = null;
					OnPropertyChanged("UpToQuoteByIdQuote");
					OnPropertyChanged("IdQuote");
				}
			}
		}		
		
		/// <summary>
		/// One to One relationship to Quote.
		/// </summary>
		[CLSCompliant(false)]
		internal protected Quote _UpToQuoteByIdQuote;
		#endregion

		#region Quantity

		/// <summary>
		/// Non-nullable view of a column; a null Quantity makes .Value throw
		/// InvalidOperationException.
		/// </summary>
		virtual public Int32 Quantity
		{
			get
			{
				return base.GetSystemInt32(QuoteRowSummaryMetadata.ColumnNames.Quantity).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(QuoteRowSummaryMetadata.ColumnNames.Quantity, value))
					OnPropertyChanged("Quantity");
			}
		}		
		#endregion
		
		#region Description

		virtual public String Description
		{
			get
			{
				// A null column reads as String.Empty, so use the IsNull or OrDefaultValue members
				// when null must be told apart from empty.
				return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.Description) ?? String.Empty;
			}
			
			set
			{
				// The text is cut to the column's metadata length before storing, so an overlong
				// value is shortened without an error.
				value = TrimToColumnLength("Description", value);
				if(base.SetSystemString(QuoteRowSummaryMetadata.ColumnNames.Description, value))
					OnPropertyChanged("Description");
			}
		}		
		#endregion
		
		#region Weight

		/// <summary>
		/// Like Quantity, reading Weight while the column is null throws InvalidOperationException.
		/// </summary>
		virtual public Int32 Weight
		{
			get
			{
				return base.GetSystemInt32(QuoteRowSummaryMetadata.ColumnNames.Weight).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(QuoteRowSummaryMetadata.ColumnNames.Weight, value))
					OnPropertyChanged("Weight");
			}
		}		
		#endregion
		
		#region Length

		/// <summary>
		/// Nullable decimal, so a null column reads as null and assigning null clears it.
		/// </summary>
		virtual public System.Decimal? Length
		{
			get
			{
				return base.GetSystemDecimal(QuoteRowSummaryMetadata.ColumnNames.Length);
			}
			
			set
			{
				if(base.SetSystemDecimal(QuoteRowSummaryMetadata.ColumnNames.Length, value))
					OnPropertyChanged("Length");
			}
		}		
		#endregion
		
		#region Width

		virtual public System.Decimal? Width
		{
			get
			{
				return base.GetSystemDecimal(QuoteRowSummaryMetadata.ColumnNames.Width);
			}
			
			set
			{
				if(base.SetSystemDecimal(QuoteRowSummaryMetadata.ColumnNames.Width, value))
					OnPropertyChanged("Width");
			}
		}		
		#endregion
		
		#region Height

		virtual public System.Decimal? Height
		{
			get
			{
				return base.GetSystemDecimal(QuoteRowSummaryMetadata.ColumnNames.Height);
			}
			
			set
			{
				if(base.SetSystemDecimal(QuoteRowSummaryMetadata.ColumnNames.Height, value))
					OnPropertyChanged("Height");
			}
		}		
		#endregion
		
		#region CubicQty

		virtual public System.Decimal? CubicQty
		{
			get
			{
				return base.GetSystemDecimal(QuoteRowSummaryMetadata.ColumnNames.CubicQty);
			}
			
			set
			{
				if(base.SetSystemDecimal(QuoteRowSummaryMetadata.ColumnNames.CubicQty, value))
					OnPropertyChanged("CubicQty");
			}
		}		
		#endregion
		
		#region Cubic

		virtual public System.Decimal? Cubic
		{
			get
			{
				return base.GetSystemDecimal(QuoteRowSummaryMetadata.ColumnNames.Cubic);
			}
			
			set
			{
				if(base.SetSystemDecimal(QuoteRowSummaryMetadata.ColumnNames.Cubic, value))
					OnPropertyChanged("Cubic");
			}
		}		
		#endregion
		
		/// <summary>
		/// Checks the raw column rather than Reference, because Reference turns null into "". A
		/// null column with "n/a" as the default returns "n/a"; a stored "" returns "".
		/// </summary>
		virtual public System.String ReferenceOrDefaultValue(System.String defaultValue)
		{
			return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.Reference) == null ? defaultValue :
				Reference;
		}
		
		/// <summary>
		/// True only for a database null. An empty stored string gives false, even though Reference
		/// reads as "" in both cases.
		/// </summary>
		virtual public bool ReferenceIsNull
		{
			get
			{
				return this.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.Reference) == null;
			}
		}

		#region Reference

		virtual public String Reference
		{
			get
			{
				return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.Reference) ?? String.Empty;
			}
			
			set
			{
				// Trimmed to the Reference column's length before the base setter compares and
				// stores it.
				value = TrimToColumnLength("Reference", value);
				if(base.SetSystemString(QuoteRowSummaryMetadata.ColumnNames.Reference, value))
					OnPropertyChanged("Reference");
			}
		}		
		#endregion
		
		/// <summary>
		/// Null test on the raw Uom column, for the same reason as ReferenceOrDefaultValue.
		/// </summary>
		virtual public System.String UomOrDefaultValue(System.String defaultValue)
		{
			return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.Uom) == null ? defaultValue :
				Uom;
		}
		
		virtual public bool UomIsNull
		{
			get
			{
				return this.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.Uom) == null;
			}
		}

		#region Uom

		/// <summary>
		/// Uom reads as String.Empty when null and is trimmed to its column length on write.
		/// </summary>
		virtual public String Uom
		{
			get
			{
				return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.Uom) ?? String.Empty;
			}
			
			set
			{
				value = TrimToColumnLength("Uom", value);
				if(base.SetSystemString(QuoteRowSummaryMetadata.ColumnNames.Uom, value))
					OnPropertyChanged("Uom");
			}
		}		
		#endregion
		
		/// <summary>
		/// Returns defaultValue only when the ForceFreightItem column is a database null.
		/// </summary>
		virtual public System.String ForceFreightItemOrDefaultValue(System.String defaultValue)
		{
			return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.ForceFreightItem) == null ? defaultValue :
				ForceFreightItem;
		}
		
		virtual public bool ForceFreightItemIsNull
		{
			get
			{
				return this.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.ForceFreightItem) == null;
			}
		}

		#region ForceFreightItem

		/// <summary>
		/// Like the other text columns, this reads as "" when null and is trimmed on write.
		/// </summary>
		virtual public String ForceFreightItem
		{
			get
			{
				return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.ForceFreightItem) ?? String.Empty;
			}
			
			set
			{
				value = TrimToColumnLength("ForceFreightItem", value);
				if(base.SetSystemString(QuoteRowSummaryMetadata.ColumnNames.ForceFreightItem, value))
					OnPropertyChanged("ForceFreightItem");
			}
		}		
		#endregion
		
		#region IdDangerousGoods

		/// <summary>
		/// Nullable Int64. Unlike IdQuote, setting it clears no cached relation.
		/// </summary>
		virtual public Int64? IdDangerousGoods
		{
			get
			{
				return base.GetSystemInt64(QuoteRowSummaryMetadata.ColumnNames.IdDangerousGoods);
			}
			
			set
			{
				if(base.SetSystemInt64(QuoteRowSummaryMetadata.ColumnNames.IdDangerousGoods, value))
					OnPropertyChanged("IdDangerousGoods");
			}
		}		
		#endregion
		
		#region QuoteRowStatus

		/// <summary>
		/// Nullable Int32, so a null column reads as null and no exception is thrown.
		/// </summary>
		virtual public Int32? QuoteRowStatus
		{
			get
			{
				return base.GetSystemInt32(QuoteRowSummaryMetadata.ColumnNames.QuoteRowStatus);
			}
			
			set
			{
				if(base.SetSystemInt32(QuoteRowSummaryMetadata.ColumnNames.QuoteRowStatus, value))
					OnPropertyChanged("QuoteRowStatus");
			}
		}		
		#endregion
		
		/// <summary>
		/// Null test on the raw DangerousGoodsNote column, so an empty note is returned as "" and
		/// not as the default.
		/// </summary>
		virtual public System.String DangerousGoodsNoteOrDefaultValue(System.String defaultValue)
		{
			return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.DangerousGoodsNote) == null ? defaultValue :
				DangerousGoodsNote;
		}
		
		virtual public bool DangerousGoodsNoteIsNull
		{
			get
			{
				return this.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.DangerousGoodsNote) == null;
			}
		}

		#region DangerousGoodsNote

		/// <summary>
		/// Reads as String.Empty for a null column and trims to the column length on write.
		/// </summary>
		virtual public String DangerousGoodsNote
		{
			get
			{
				return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.DangerousGoodsNote) ?? String.Empty;
			}
			
			set
			{
				value = TrimToColumnLength("DangerousGoodsNote", value);
				if(base.SetSystemString(QuoteRowSummaryMetadata.ColumnNames.DangerousGoodsNote, value))
					OnPropertyChanged("DangerousGoodsNote");
			}
		}		
		#endregion
		
		#region Price

		/// <summary>
		/// Nullable decimal. Text input parsed through str.Price uses Convert.ToDecimal and the
		/// current culture.
		/// </summary>
		virtual public System.Decimal? Price
		{
			get
			{
				return base.GetSystemDecimal(QuoteRowSummaryMetadata.ColumnNames.Price);
			}
			
			set
			{
				if(base.SetSystemDecimal(QuoteRowSummaryMetadata.ColumnNames.Price, value))
					OnPropertyChanged("Price");
			}
		}		
		#endregion
		
		/// <summary>
		/// Returns defaultValue only for a null QuoteRowExtra1 column.
		/// </summary>
		virtual public System.String QuoteRowExtra1OrDefaultValue(System.String defaultValue)
		{
			return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra1) == null ? defaultValue :
				QuoteRowExtra1;
		}
		
		virtual public bool QuoteRowExtra1IsNull
		{
			get
			{
				return this.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra1) == null;
			}
		}

		#region QuoteRowExtra1

		/// <summary>
		/// Same null-to-empty read and trim-on-write handling as the other text columns.
		/// </summary>
		virtual public String QuoteRowExtra1
		{
			get
			{
				return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra1) ?? String.Empty;
			}
			
			set
			{
				value = TrimToColumnLength("QuoteRowExtra1", value);
				if(base.SetSystemString(QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra1, value))
					OnPropertyChanged("QuoteRowExtra1");
			}
		}		
		#endregion
		
		/// <summary>
		/// Returns defaultValue only for a null QuoteRowExtra2 column.
		/// </summary>
		virtual public System.String QuoteRowExtra2OrDefaultValue(System.String defaultValue)
		{
			return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra2) == null ? defaultValue :
				QuoteRowExtra2;
		}
		
		virtual public bool QuoteRowExtra2IsNull
		{
			get
			{
				return this.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra2) == null;
			}
		}

		#region QuoteRowExtra2

		/// <summary>
		/// Reads as "" for a null column and is trimmed on write.
		/// </summary>
		virtual public String QuoteRowExtra2
		{
			get
			{
				return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra2) ?? String.Empty;
			}
			
			set
			{
				value = TrimToColumnLength("QuoteRowExtra2", value);
				if(base.SetSystemString(QuoteRowSummaryMetadata.ColumnNames.QuoteRowExtra2, value))
					OnPropertyChanged("QuoteRowExtra2");
			}
		}		
		#endregion
		
		/// <summary>
		/// Returns defaultValue only for a null ItemContentsDescription column.
		/// </summary>
		virtual public System.String ItemContentsDescriptionOrDefaultValue(System.String defaultValue)
		{
			return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.ItemContentsDescription) == null ? defaultValue :
				ItemContentsDescription;
		}
		
		virtual public bool ItemContentsDescriptionIsNull
		{
			get
			{
				return this.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.ItemContentsDescription) == null;
			}
		}

		#region ItemContentsDescription

		/// <summary>
		/// Reads as "" for a null column and is trimmed to its column length on write.
		/// </summary>
		virtual public String ItemContentsDescription
		{
			get
			{
				return base.GetSystemString(QuoteRowSummaryMetadata.ColumnNames.ItemContentsDescription) ?? String.Empty;
			}
			
			set
			{
				value = TrimToColumnLength("ItemContentsDescription", value);
				if(base.SetSystemString(QuoteRowSummaryMetadata.ColumnNames.ItemContentsDescription, value))
					OnPropertyChanged("ItemContentsDescription");
			}
		}		
		#endregion
		
		/// <summary>
		/// Cuts a text value to the maximum length of the column behind the given property.
		/// </summary>
		private string TrimToColumnLength(string propertyName, string value)
		{
			// The lookup is by property name, which matches the names the setters pass in. An
			// unknown name yields 0.
			int maxLength = GetColumnLength(propertyName);
			// Cuts only when there is a positive limit and the text exceeds it. With a limit of
			// 40, a 45-character value keeps its first 40 characters; null input or a limit of 0
			// returns the value unchanged.
			if (value != null && value.Length > maxLength && maxLength > 0)
				value = value.Substring(0, maxLength);
			return value;
		}
		
		#region String Properties

		/// <summary>
		/// Hidden from designers and property grids. The getter creates the string view lazily and
		/// then reuses it.
		/// </summary>
		[BrowsableAttribute( false )]
        public esStrings str
        {
            get
            {
                // Also rebuilds the view after deserialization, when the NonSerialized field comes
                // back null.
                if (esstrings == null)
                {
                    esstrings = new esStrings(this);
                }

                return esstrings;
            }
        }

		/// <summary>
		/// Text view over the entity. Each getter formats the typed value with Convert.ToString,
		/// and each setter parses the text with Convert, so input that does not parse throws a
		/// FormatException.
		/// </summary>
		[Serializable]
		sealed public class esStrings
		{
			public esStrings(esQuoteRowSummary entity)
			{
				this.entity = entity;
			}
			

			public System.String IdQuoteRowSummary
			{
				get
				{
					// IdQuoteRowSummary is non-nullable, so a null column throws while the
					// property is read, before the null test here.
					System.Int64? data = entity.IdQuoteRowSummary;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty or null string is ignored for this key, so the existing value is
					// kept. Non-empty text such as "12" becomes the Int64 12.
					if(!System.String.IsNullOrEmpty(value))
						entity.IdQuoteRowSummary = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdQuote
			{
				get
				{
					System.Int64? data = entity.IdQuote;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// For nullable columns, an empty or null string clears the value, while text
					// is parsed with Convert.ToInt64.
					if(value == null || value.Length == 0)
						entity.IdQuote = null;
					else
						entity.IdQuote = System.Convert.ToInt64(value);
				}
			}
			
			public System.String Quantity
			{
				get
				{
					System.Int32? data = entity.Quantity;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Quantity cannot hold null, so empty input leaves it unchanged rather than
					// clearing it.
					if(!System.String.IsNullOrEmpty(value))
						entity.Quantity = System.Convert.ToInt32(value);
				}
			}
			
			public System.String Description
			{
				get
				{
					System.String data = entity.Description;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null, so after an empty assignment
					// DescriptionIsNull-style checks see a null column rather than "".
					if(value == null || value.Length == 0)
						entity.Description = null;
					else
						entity.Description = System.Convert.ToString(value);
				}
			}
			
			public System.String Weight
			{
				get
				{
					System.Int32? data = entity.Weight;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(!System.String.IsNullOrEmpty(value))
						entity.Weight = System.Convert.ToInt32(value);
				}
			}
			
			public System.String Length
			{
				get
				{
					System.Decimal? data = entity.Length;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Decimal text is parsed with Convert.ToDecimal under the current culture, so
					// the decimal separator follows the thread's culture.
					if(value == null || value.Length == 0)
						entity.Length = null;
					else
						entity.Length = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String Width
			{
				get
				{
					System.Decimal? data = entity.Width;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Width = null;
					else
						entity.Width = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String Height
			{
				get
				{
					System.Decimal? data = entity.Height;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Height = null;
					else
						entity.Height = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String CubicQty
			{
				get
				{
					System.Decimal? data = entity.CubicQty;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.CubicQty = null;
					else
						entity.CubicQty = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String Cubic
			{
				get
				{
					System.Decimal? data = entity.Cubic;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Cubic = null;
					else
						entity.Cubic = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String Reference
			{
				get
				{
					System.String data = entity.Reference;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input becomes null, which is why ReferenceIsNull can be true after a
					// form posts an empty field.
					if(value == null || value.Length == 0)
						entity.Reference = null;
					else
						entity.Reference = System.Convert.ToString(value);
				}
			}
			
			public System.String Uom
			{
				get
				{
					System.String data = entity.Uom;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.Uom = null;
					else
						entity.Uom = System.Convert.ToString(value);
				}
			}
			
			public System.String ForceFreightItem
			{
				get
				{
					System.String data = entity.ForceFreightItem;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ForceFreightItem = null;
					else
						entity.ForceFreightItem = System.Convert.ToString(value);
				}
			}
			
			public System.String IdDangerousGoods
			{
				get
				{
					System.Int64? data = entity.IdDangerousGoods;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty value clears the foreign key; other text is parsed with
					// Convert.ToInt64.
					if(value == null || value.Length == 0)
						entity.IdDangerousGoods = null;
					else
						entity.IdDangerousGoods = System.Convert.ToInt64(value);
				}
			}
			
			public System.String QuoteRowStatus
			{
				get
				{
					System.Int32? data = entity.QuoteRowStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input clears the status; other text is parsed with Convert.ToInt32.
					if(value == null || value.Length == 0)
						entity.QuoteRowStatus = null;
					else
						entity.QuoteRowStatus = System.Convert.ToInt32(value);
				}
			}
			
			public System.String DangerousGoodsNote
			{
				get
				{
					System.String data = entity.DangerousGoodsNote;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.DangerousGoodsNote = null;
					else
						entity.DangerousGoodsNote = System.Convert.ToString(value);
				}
			}
			
			public System.String Price
			{
				get
				{
					System.Decimal? data = entity.Price;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// An empty price becomes null, not zero.
					if(value == null || value.Length == 0)
						entity.Price = null;
					else
						entity.Price = System.Convert.ToDecimal(value);
				}
			}
			
			public System.String QuoteRowExtra1
			{
				get
				{
					System.String data = entity.QuoteRowExtra1;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteRowExtra1 = null;
					else
						entity.QuoteRowExtra1 = System.Convert.ToString(value);
				}
			}
			
			public System.String QuoteRowExtra2
			{
				get
				{
					System.String data = entity.QuoteRowExtra2;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.QuoteRowExtra2 = null;
					else
						entity.QuoteRowExtra2 = System.Convert.ToString(value);
				}
			}
			
			public System.String ItemContentsDescription
			{
				get
				{
					System.String data = entity.ItemContentsDescription;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0)
						entity.ItemContentsDescription = null;
					else
						entity.ItemContentsDescription = System.Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Back-reference to the entity this view reads and writes; it is set once in the
			/// constructor.
			/// </summary>
			private esQuoteRowSummary entity;
		}
		#endregion

		/// <summary>
		/// Column metadata used by SetProperty to recognize property names and by GetColumnLength
		/// to find text limits.
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return QuoteRowSummaryMetadata.Meta();
			}
		}	
		
		/// <summary>
		/// Lazily created query. It copies the entity's current connection name only once, when it
		/// is created, and is replaced whenever Load is given a query.
		/// </summary>
		public QuoteRowSummaryQuery Query
		{
			get
			{
				if(this.query == null)
				{
					this.query = new QuoteRowSummaryQuery();
					// The name is set before InitQuery, so the query counts as having a
					// connection, and InitQuery does not overwrite it with the entity's connection
					// object.
					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		
		
		
		/// <summary>
		/// Loads this entity from the given query. The query becomes the cached Query, so later
		/// Query reads return it with its filters.
		/// </summary>
		public bool Load(QuoteRowSummaryQuery query)
		{
			// Wall-clock UTC start time for the performance log entry.
			DateTime start = DateTime.UtcNow;	
			this.query = query;
			// Wires the loaded-data callback before running, so the results are copied into this
			// entity.
			InitQuery(this.query);
			
			// Query returns the query just assigned, because this.query is no longer null at this
			// point.
			bool retVal = Query.Load();
			
			DateTime stop = DateTime.UtcNow;
			// Always logs a row count of 1 with the text of the query that ran.
			QuoteRowSummary.LogDatabasePerformance(start, stop, QueryTypes.Load, 1, Query.es.LastQuery);
			return retVal;
		}
		
		/// <summary> 
		/// Used internally. 
		/// </summary>
		protected void InitQuery(QuoteRowSummaryQuery query)
		{
			// OnQueryLoaded is what moves the query's result rows into this entity; without it,
			// Load would run SQL but fill nothing.
			query.OnLoadDelegate = OnQueryLoaded;
			// An existing connection on the query is kept; only a query without one borrows the
			// entity's.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		
		/// <summary>
		/// Gets the length of a table column.
		/// </summary>
		/// <param name="columnName">
		/// The column name to retrieve the length/scale of
		/// </param>
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name even though the parameter is called columnName.
			esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(columnName);
			// CharacterMaxLength is cast to int. An unknown name gives 0, which TrimToColumnLength
			// treats as no limit.
			return meta != null ? (int)meta.CharacterMaxLength : 0;
		}
		
		#region Private Members
		
		/// <summary>
		/// Excluded from serialization; the str getter recreates it on demand.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings = null;

		/// <summary>
		/// Cached query shared by Query, Load and InitQuery; it starts null until either Query or
		/// Load sets it.
		/// </summary>
		private QuoteRowSummaryQuery query = null;	
		
		#endregion
		
	}
}
