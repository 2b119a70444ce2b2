/*
 * Maps one row of a dangerous-goods list table onto typed properties, built on the EntitySpaces
 * esEntity base. The constructor and ForceDataBaseGroup choose a connection name through
 * DataAccess.SessionData. LoadByPrimaryKey then either builds a dynamic DangerousGoodsQuery, whose
 * connection name is copied back onto the entity, or calls a stored procedure. Typed setters write
 * through base column setters, cut strings to the metadata length, and raise OnPropertyChanged
 * only when the base reports a change. The nested esStrings wrapper converts each property to and
 * from text, and SetProperty routes dictionary values through it or through the typed properties.
 * Load stores the query, runs it and logs its timing.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	abstract public class esDangerousGoods : esEntity
	{
		/// <summary>
		/// Database group passed to GetSqlConnName and to dynamic queries. Field initializers run
		/// before the constructor body, so the constructor always passes 0 here. A different group
		/// only takes effect through ForceDataBaseGroup, which also resolves the connection name
		/// again.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Resolves the connection name before any load, so Query and the stored-procedure path
		/// start with a named connection. The last two arguments pass the table and caller labels
		/// to GetSqlConnName.
		/// </summary>
		public esDangerousGoods()
		{ this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DangerousGoods", "Constructor"); }
		
		/// <summary>
		/// Forces a specific database connection
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{ forceDatabaseGroup = databaseGroupEnumVal; this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DangerousGoods", "ForceDataBaseGroup"); }
		
		/// <summary>
		/// Passes the raw base column value and its name through GlobalMetadata.GetColumnCheck, so
		/// callers get whatever that check returns rather than the bare row value.
		/// </summary>
		public object GetColumn(string columnName)
		{ return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName); }
		
		/// <summary>
		/// Chooses the load path from the connection's configured access type. Any value other than
		/// DynamicSQL falls to the stored procedure. Returns what Load reports, which is the
		/// row-found result of the underlying query.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idDangerousGoodsList)
		{
			if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDangerousGoodsList);
			else
				return LoadByPrimaryKeyStoredProcedure(idDangerousGoodsList);
		}

		/// <summary>
		/// Same dispatch, but the caller's access type overrides the one configured on the
		/// connection.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idDangerousGoodsList)
		{
			if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idDangerousGoodsList);
			else
				return LoadByPrimaryKeyStoredProcedure(idDangerousGoodsList);
		}
		
		private bool LoadByPrimaryKeyDynamic(long idDangerousGoodsList)
		{
			DangerousGoodsQuery query = new DangerousGoodsQuery();
			// Hands the entity's current group to the query so both resolve the same database
			// group.
			query.ForceDataBaseGroup(forceDatabaseGroup);
			query.ReadWriteDb();
			// Copied after ForceDataBaseGroup and ReadWriteDb have run, so the entity picks up the
			// name the query ends up with. Copying earlier would leave the entity on the name it
			// held before those calls.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdDangerousGoodsList.Equal(idDangerousGoodsList));
			// Goes through Load(DangerousGoodsQuery), so this query becomes the entity's cached
			// Query and the load is timed and logged.
			return this.Load(query);
		}
		
		/// <summary>
		/// Uses the entity's current connection name as it stands. Unlike the dynamic path, it
		/// neither applies forceDatabaseGroup nor calls ReadWriteDb, and it is not timed or logged.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idDangerousGoodsList)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter, which is named after
			// the key property.
			parms.Add("IdDangerousGoodsList",idDangerousGoodsList);
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region Properties
		/// <summary>
		/// Each key is cast to string by the foreach, so a non-string key throws
		/// InvalidCastException. Values are applied one by one in dictionary enumeration order
		/// through SetProperty, so an unknown name throws after the earlier keys have already been
		/// set.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		
		/// <summary>
		/// Three outcomes. A property known to the metadata is set by type. Otherwise a column
		/// present only in the row is written raw. Anything else throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and string values go through the esStrings wrapper, which parses text. For
				// example, null for IdClient sets the column to null, while null or "" for
				// IdDangerousGoodsList leaves it unchanged, because that wrapper setter ignores
				// empty input.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdDangerousGoodsList":
										this.str.IdDangerousGoodsList = (string)value;
										break;

						case "IdClient":
										this.str.IdClient = (string)value;
										break;

						case "DangerousGoodsCreatedIdUser":
										this.str.DangerousGoodsCreatedIdUser = (string)value;
										break;

						case "DangerousGoodsCreatedDate":
										this.str.DangerousGoodsCreatedDate = (string)value;
										break;

						case "DangerousGoodsUnNumber":
										this.str.DangerousGoodsUnNumber = (string)value;
										break;

						case "DangerousGoodsProperShipping":
										this.str.DangerousGoodsProperShipping = (string)value;
										break;

						case "DangerousGoodsClassDivision":
										this.str.DangerousGoodsClassDivision = (string)value;
										break;

						case "DangerousGoodsSubsidiaryRisk":
										this.str.DangerousGoodsSubsidiaryRisk = (string)value;
										break;

						case "DangerousGoodsPackingGroup":
										this.str.DangerousGoodsPackingGroup = (string)value;
										break;

						case "DangerousGoodsDescription":
										this.str.DangerousGoodsDescription = (string)value;
										break;

						case "DangerousGoodsDisplayValue":
										this.str.DangerousGoodsDisplayValue = (string)value;
										break;

						case "DangerousGoodsStatus":
										this.str.DangerousGoodsStatus = (string)value;
										break;

						case "IdFileLocation":
										this.str.IdFileLocation = (string)value;
										break;

						case "IdCountry":
										this.str.IdCountry = (string)value;
										break;
					}
				}
				else
				{
					// A non-string value is assigned only when its boxed type matches exactly. A
					// boxed int 5 for IdClient is not Int64, so nothing is assigned, but
					// OnPropertyChanged still fires. Names of string columns have no case here, so
					// a non-string value for them is silently ignored.
					switch (name)
					{
						case "IdDangerousGoodsList":
										if (value == null || value is System.Int64)
											this.IdDangerousGoodsList = (System.Int64)value;
										// Raised unconditionally, so a matching value whose setter
										// already reported a change raises the event twice.
										OnPropertyChanged("IdDangerousGoodsList");
										break;

						case "IdClient":
										if (value == null || value is System.Int64)
											this.IdClient = (System.Int64?)value;
										OnPropertyChanged("IdClient");
										break;

						case "DangerousGoodsCreatedIdUser":
										if (value == null || value is System.Int64)
											this.DangerousGoodsCreatedIdUser = (System.Int64?)value;
										OnPropertyChanged("DangerousGoodsCreatedIdUser");
										break;

						case "DangerousGoodsCreatedDate":
										// The value passes through the DangerousGoodsCreatedDate
										// setter, which raises dates below the SQL Server minimum
										// to that minimum.
										if (value == null || value is System.DateTime)
											this.DangerousGoodsCreatedDate = (System.DateTime)value;
										OnPropertyChanged("DangerousGoodsCreatedDate");
										break;

						case "DangerousGoodsStatus":
										if (value == null || value is System.Int32)
											this.DangerousGoodsStatus = (System.Int32)value;
										OnPropertyChanged("DangerousGoodsStatus");
										break;

						case "IdFileLocation":
										if (value == null || value is System.Int64)
											this.IdFileLocation = (System.Int64?)value;
										OnPropertyChanged("IdFileLocation");
										break;

						case "IdCountry":
										if (value == null || value is System.Int64)
											this.IdCountry = (System.Int64?)value;
										OnPropertyChanged("IdCountry");
										break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
				// Covers columns in the row that have no metadata property, such as extra columns
				// brought in by a query. They are written without type checks.
				base.SetColumn(name, value);
			}
			else
			{
				// Thrown as a plain Exception whose message carries the unknown name.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}		

	
		/// <summary>
		/// Maps to DangerousGoodsList.IdDangerousGoodsList
		/// </summary>
		virtual public System.Int64 IdDangerousGoodsList
		{
			get
			{
				// Reading .Value on the nullable column value throws InvalidOperationException
				// while the key column is null, for example on a new entity before a key is
				// assigned.
				return base.GetSystemInt64(DangerousGoodsMetadata.ColumnNames.IdDangerousGoodsList).Value;
			}
			
			set
			{
				// The event fires only when SetSystemInt64 returns true, so assigning the current
				// value raises nothing.
				if(base.SetSystemInt64(DangerousGoodsMetadata.ColumnNames.IdDangerousGoodsList, value))
					OnPropertyChanged("IdDangerousGoodsList");
			}
		}
		/// <summary>
		/// Maps to DangerousGoodsList.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(DangerousGoodsMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(DangerousGoodsMetadata.ColumnNames.IdClient, value))
					OnPropertyChanged("IdClient");
			}
		}
		/// <summary>
		/// Maps to DangerousGoodsList.DangerousGoodsCreatedIdUser
		/// </summary>
		virtual public System.Int64? DangerousGoodsCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(DangerousGoodsMetadata.ColumnNames.DangerousGoodsCreatedIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(DangerousGoodsMetadata.ColumnNames.DangerousGoodsCreatedIdUser, value))
					OnPropertyChanged("DangerousGoodsCreatedIdUser");
			}
		}
		/// <summary>
		/// Maps to DangerousGoodsList.DangerousGoodsCreatedDate
		/// </summary>
		virtual public System.DateTime DangerousGoodsCreatedDate
		{
			get
			{
				// The .Value call throws while the column is null, as with the key.
				System.DateTime data = base.GetSystemDateTime(DangerousGoodsMetadata.ColumnNames.DangerousGoodsCreatedDate).Value;
				// Maps the SQL Server minimum back to DateTime.MinValue. With the setter's clamp,
				// assigning DateTime.MinValue therefore reads back as DateTime.MinValue.
				return data == SqlDateTime.MinValue.Value ? DateTime.MinValue : data;
			}
			
			set
			{
				// Dates below the smallest SQL datetime are raised to it before storage. Together
				// with the getter, any such date reads back as DateTime.MinValue rather than the
				// value assigned.
				if ( value < (DateTime) SqlDateTime.MinValue) value = SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime(DangerousGoodsMetadata.ColumnNames.DangerousGoodsCreatedDate, value))
					OnPropertyChanged("DangerousGoodsCreatedDate");
			}
		}
		
		/// <summary>
		/// Needed because the main getter turns null into an empty string. This reads the raw
		/// column, so null yields defaultValue while a stored "" still returns "".
		/// </summary>
		virtual public System.String DangerousGoodsUnNumberOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsUnNumber) == null)
				return defaultValue;
			return this.DangerousGoodsUnNumber;
		}
		
		/// <summary>
		/// Reads the raw column, since the property itself never returns null.
		/// </summary>
		virtual public bool DangerousGoodsUnNumberIsNull
		{
			get
			{
				return base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsUnNumber) == null;
			}
		}
		
		/// <summary>
		/// Maps to DangerousGoodsList.DangerousGoodsUnNumber
		/// </summary>
		virtual public System.String DangerousGoodsUnNumber
		{
			get
			{
				System.String data = base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsUnNumber);
				// Null is reported as an empty string, so callers cannot tell null from "" through
				// this getter.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				// Looks up the column's metadata to find its length limit. If no metadata is
				// found, the value is stored uncut.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DangerousGoodsMetadata.ColumnNames.DangerousGoodsUnNumber);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// A limit of 0 or below means no cut. With a limit of 4, "ABCDEFG" is stored
					// as "ABCD" and the shortened text is what later reads return.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				// Null is passed through as-is, so assigning null clears the column.
				if(base.SetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsUnNumber, value))
					OnPropertyChanged("DangerousGoodsUnNumber");
			}
		}
		
		virtual public System.String DangerousGoodsProperShippingOrDefaultValue(System.String defaultValue)
		{
			// Same null-versus-default rule as the UN number, reading the raw column.
			if (base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsProperShipping) == null)
				return defaultValue;
			return this.DangerousGoodsProperShipping;
		}
		
		virtual public bool DangerousGoodsProperShippingIsNull
		{
			get
			{
				return base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsProperShipping) == null;
			}
		}
		
		/// <summary>
		/// Maps to DangerousGoodsList.DangerousGoodsProperShipping
		/// </summary>
		virtual public System.String DangerousGoodsProperShipping
		{
			get
			{
				System.String data = base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsProperShipping);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DangerousGoodsMetadata.ColumnNames.DangerousGoodsProperShipping);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Same cut rule: longer text keeps only its first maxLength characters.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsProperShipping, value))
					OnPropertyChanged("DangerousGoodsProperShipping");
			}
		}
		
		virtual public System.String DangerousGoodsClassDivisionOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsClassDivision) == null)
				return defaultValue;
			return this.DangerousGoodsClassDivision;
		}
		
		virtual public bool DangerousGoodsClassDivisionIsNull
		{
			get
			{
				return base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsClassDivision) == null;
			}
		}
		
		/// <summary>
		/// Maps to DangerousGoodsList.DangerousGoodsClassDivision
		/// </summary>
		virtual public System.String DangerousGoodsClassDivision
		{
			get
			{
				System.String data = base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsClassDivision);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DangerousGoodsMetadata.ColumnNames.DangerousGoodsClassDivision);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Cuts to the column limit taken from the metadata.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsClassDivision, value))
					OnPropertyChanged("DangerousGoodsClassDivision");
			}
		}
		
		virtual public System.String DangerousGoodsSubsidiaryRiskOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsSubsidiaryRisk) == null)
				return defaultValue;
			return this.DangerousGoodsSubsidiaryRisk;
		}
		
		virtual public bool DangerousGoodsSubsidiaryRiskIsNull
		{
			get
			{
				return base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsSubsidiaryRisk) == null;
			}
		}
		
		/// <summary>
		/// Maps to DangerousGoodsList.DangerousGoodsSubsidiaryRisk
		/// </summary>
		virtual public System.String DangerousGoodsSubsidiaryRisk
		{
			get
			{
				System.String data = base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsSubsidiaryRisk);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DangerousGoodsMetadata.ColumnNames.DangerousGoodsSubsidiaryRisk);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Cuts to the column limit taken from the metadata.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsSubsidiaryRisk, value))
					OnPropertyChanged("DangerousGoodsSubsidiaryRisk");
			}
		}
		
		virtual public System.String DangerousGoodsPackingGroupOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsPackingGroup) == null)
				return defaultValue;
			return this.DangerousGoodsPackingGroup;
		}
		
		virtual public bool DangerousGoodsPackingGroupIsNull
		{
			get
			{
				return base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsPackingGroup) == null;
			}
		}
		
		/// <summary>
		/// Maps to DangerousGoodsList.DangerousGoodsPackingGroup
		/// </summary>
		virtual public System.String DangerousGoodsPackingGroup
		{
			get
			{
				System.String data = base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsPackingGroup);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DangerousGoodsMetadata.ColumnNames.DangerousGoodsPackingGroup);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Cuts to the column limit taken from the metadata.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsPackingGroup, value))
					OnPropertyChanged("DangerousGoodsPackingGroup");
			}
		}
		
		virtual public System.String DangerousGoodsDescriptionOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsDescription) == null)
				return defaultValue;
			return this.DangerousGoodsDescription;
		}
		
		virtual public bool DangerousGoodsDescriptionIsNull
		{
			get
			{
				return base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsDescription) == null;
			}
		}
		
		/// <summary>
		/// Maps to DangerousGoodsList.DangerousGoodsDescription
		/// </summary>
		virtual public System.String DangerousGoodsDescription
		{
			get
			{
				System.String data = base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsDescription);
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DangerousGoodsMetadata.ColumnNames.DangerousGoodsDescription);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					// Cuts to the column limit taken from the metadata.
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsDescription, value))
					OnPropertyChanged("DangerousGoodsDescription");
			}
		}
		
		virtual public System.String DangerousGoodsDisplayValueOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsDisplayValue) == null)
				return defaultValue;
			return this.DangerousGoodsDisplayValue;
		}
		
		virtual public bool DangerousGoodsDisplayValueIsNull
		{
			get
			{
				return base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsDisplayValue) == null;
			}
		}
		
		/// <summary>
		/// Maps to DangerousGoodsList.DangerousGoodsDisplayValue
		/// </summary>
		virtual public System.String DangerousGoodsDisplayValue
		{
			get
			{
				System.String data = base.GetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsDisplayValue);
				// Null reads as an empty string. Use DangerousGoodsDisplayValueIsNull to detect a
				// stored null.
				return data == null ? System.String.Empty : data;
			}
			
			set
			{
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(DangerousGoodsMetadata.ColumnNames.DangerousGoodsDisplayValue);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(DangerousGoodsMetadata.ColumnNames.DangerousGoodsDisplayValue, value))
					OnPropertyChanged("DangerousGoodsDisplayValue");
			}
		}
		
		/// <summary>
		/// Maps to DangerousGoodsList.DangerousGoodsStatus
		/// </summary>
		virtual public System.Int32 DangerousGoodsStatus
		{
			get
			{
				// .Value throws while the status column is null.
				return base.GetSystemInt32(DangerousGoodsMetadata.ColumnNames.DangerousGoodsStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(DangerousGoodsMetadata.ColumnNames.DangerousGoodsStatus, value))
					OnPropertyChanged("DangerousGoodsStatus");
			}
		}
		/// <summary>
		/// Maps to DangerousGoodsList.IdFileLocation
		/// </summary>
		virtual public System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(DangerousGoodsMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{
				// Nullable column: assigning null is stored as a database null.
				if(base.SetSystemInt64(DangerousGoodsMetadata.ColumnNames.IdFileLocation, value))
					OnPropertyChanged("IdFileLocation");
			}
		}
		/// <summary>
		/// Maps to DangerousGoodsList.IdCountry
		/// </summary>
		virtual public System.Int64? IdCountry
		{
			get
			{
				return base.GetSystemInt64(DangerousGoodsMetadata.ColumnNames.IdCountry);
			}
			
			set
			{
				if(base.SetSystemInt64(DangerousGoodsMetadata.ColumnNames.IdCountry, value))
					OnPropertyChanged("IdCountry");
			}
		}
		#endregion

		#region String Properties

		/// <summary>
		/// Hidden from designers and property grids so the text view is not shown next to the typed
		/// properties.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Created on first use. After deserialization the field is null, so a new wrapper
				// is built here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				return esstrings;
			}
		}
		#endregion
		/// <summary>
		/// Not serialized, because it only wraps this entity and can be rebuilt from it.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		#region Query Properties
		public DangerousGoodsQuery Query
		{
			get
			{
				// Built once and reused. Load replaces it with the caller's query.
				if(query == null)
				{
					query = new DangerousGoodsQuery();
					// The query starts with the entity's connection name, so it targets the same
					// database as the entity.
					query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return query;
			}
		}
		
		public bool Load(DangerousGoodsQuery query)
		{
			DateTime dtStart = DateTime.UtcNow;
			// Stored before InitQuery so that this.Query on the next lines returns this query
			// instead of building a new one.
			this.query = query;
			InitQuery(this.query);
			// Wraps only the load itself, so the logged time covers the query and not the setup.
			bool ret = this.Query.Load();
			DateTime dtEnd = DateTime.UtcNow;
			// Logs one Load operation with the executed query text. If Load throws, no entry is
			// written.
			DangerousGoods.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return ret;
		}
		#endregion	
		
		private DangerousGoodsQuery query;
		
		protected void InitQuery(DangerousGoodsQuery query)
		{
			// Routes the loaded results back into this entity through OnQueryLoaded.
			query.OnLoadDelegate = OnQueryLoaded;
			// Keeps a connection the query already has, so a query prepared by
			// LoadByPrimaryKeyDynamic keeps its own.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#region Attiributes
		protected override IMetadata Meta
		{
			// This metadata drives SetProperty's name check, the string length cuts and
			// GetColumnLength.
			get { return DangerousGoodsMetadata.Meta(); }
		}
		#endregion
		
		#region Utility Functions
		/// <summary>
		/// Returns the column's character limit by property name. Unknown names give 0, the same
		/// value the string setters treat as no limit.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			else
			{
				return 0;
			}
		}
		
		#endregion
		
		#region Dynamic Sql Methods
		#endregion
		
		#region String Properties
		
		/// <summary>
		/// Text view of the entity. Every property reads and writes the live entity, so changes
		/// through it raise the entity's own change events.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esDangerousGoods entity)
			{
				this.entity = entity;
			}
			
			public System.String IdDangerousGoodsList
			{
				get
				{
					// Reading through the entity property throws while the key column is null,
					// before the empty-string check is reached.
					System.Int64? data = entity.IdDangerousGoodsList;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or "" leaves the key unchanged rather than clearing it. Convert.ToInt64
					// throws FormatException for text such as "abc" and OverflowException beyond
					// the Int64 range.
					if(!String.IsNullOrEmpty(value))
						entity.IdDangerousGoodsList = Convert.ToInt64(value);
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
					// Null or "" clears the nullable column. Any other text must parse as Int64 or
					// the conversion throws.
					if(String.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
			
			public System.String DangerousGoodsCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.DangerousGoodsCreatedIdUser;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.DangerousGoodsCreatedIdUser = null;
					else
						entity.DangerousGoodsCreatedIdUser = Convert.ToInt64(value);
				}
			}
			
			public System.String DangerousGoodsCreatedDate
			{
				get
				{
					System.DateTime? data = entity.DangerousGoodsCreatedDate;
					// Formatted with the current culture, and the setter parses with the current
					// culture too, so the round trip depends on both sides using the same culture.
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input leaves the date unchanged, because the column is not nullable
					// here.
					if(!String.IsNullOrEmpty(value))
						entity.DangerousGoodsCreatedDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String DangerousGoodsUnNumber
			{
				get
				{
					System.String data = entity.DangerousGoodsUnNumber;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text is stored as null rather than "". The entity setter then applies
					// the column length cut.
					if(String.IsNullOrEmpty(value))
						entity.DangerousGoodsUnNumber = null;
					else
						entity.DangerousGoodsUnNumber = Convert.ToString(value);
				}
			}
			
			public System.String DangerousGoodsProperShipping
			{
				get
				{
					System.String data = entity.DangerousGoodsProperShipping;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.DangerousGoodsProperShipping = null;
					else
						entity.DangerousGoodsProperShipping = Convert.ToString(value);
				}
			}
			
			public System.String DangerousGoodsClassDivision
			{
				get
				{
					System.String data = entity.DangerousGoodsClassDivision;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.DangerousGoodsClassDivision = null;
					else
						entity.DangerousGoodsClassDivision = Convert.ToString(value);
				}
			}
			
			public System.String DangerousGoodsSubsidiaryRisk
			{
				get
				{
					System.String data = entity.DangerousGoodsSubsidiaryRisk;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.DangerousGoodsSubsidiaryRisk = null;
					else
						entity.DangerousGoodsSubsidiaryRisk = Convert.ToString(value);
				}
			}
			
			public System.String DangerousGoodsPackingGroup
			{
				get
				{
					System.String data = entity.DangerousGoodsPackingGroup;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.DangerousGoodsPackingGroup = null;
					else
						entity.DangerousGoodsPackingGroup = Convert.ToString(value);
				}
			}
			
			public System.String DangerousGoodsDescription
			{
				get
				{
					System.String data = entity.DangerousGoodsDescription;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.DangerousGoodsDescription = null;
					else
						entity.DangerousGoodsDescription = Convert.ToString(value);
				}
			}
			
			public System.String DangerousGoodsDisplayValue
			{
				get
				{
					System.String data = entity.DangerousGoodsDisplayValue;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.DangerousGoodsDisplayValue = null;
					else
						entity.DangerousGoodsDisplayValue = Convert.ToString(value);
				}
			}
			
			public System.String DangerousGoodsStatus
			{
				get
				{
					System.Int32? data = entity.DangerousGoodsStatus;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty input leaves the status unchanged. Text that is not an Int32 makes
					// Convert.ToInt32 throw.
					if(!String.IsNullOrEmpty(value))
						entity.DangerousGoodsStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the column. Other text is parsed as Int64.
					if(String.IsNullOrEmpty(value))
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = Convert.ToInt64(value);
				}
			}
			
			public System.String IdCountry
			{
				get
				{
					System.Int64? data = entity.IdCountry;
					return data == null ? System.String.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(String.IsNullOrEmpty(value))
						entity.IdCountry = null;
					else
						entity.IdCountry = Convert.ToInt64(value);
				}
			}
			/// <summary>
			/// The entity this wrapper reads and writes, fixed when the wrapper is created.
			/// </summary>
			private esDangerousGoods entity;
		}
		#endregion
	}
}
