/*
 * Defines an abstract EntitySpaces entity for a price detail row, whose typed properties read and
 * write column values through the base getters and setters and raise change notifications when the
 * base reports a change. A nested string view, str, converts each column to and from text.
 * SetProperty sends null or string values through that view and typed values to the typed
 * properties. Loading by primary key uses either a PriceDetailQuery or the configured stored
 * procedure, chosen by access type. The connection name comes from a database group, so
 * ForceDataBaseGroup should run before loading, and Load(PriceDetailQuery) caches its query and
 * logs the timing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;
using BusinessObjects;

namespace BusinessObjects
{
	/// <summary>
	/// Abstract base holding the column logic; it is marked Serializable, but the cached string
	/// view is excluded from serialization and rebuilt on demand.
	/// </summary>
	[Serializable]
	abstract public class esPriceDetail : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Field initializers run before the constructor body, so forceDatabaseGroup is still 0
		/// here; another group only takes effect through ForceDataBaseGroup.
		/// </summary>
		public esPriceDetail()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PriceDetail", "Constructor");
		}
		
		/// <summary>
		/// Group passed to GetSqlConnName and to every PriceDetailQuery that
		/// LoadByPrimaryKeyDynamic builds; stays 0 until ForceDataBaseGroup changes it.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Cached related Price; the IdPrice setter drops it whenever the key changes, so a parent
		/// for the old key is not kept.
		/// </summary>
		[CLSCompliant(false)]
		protected internal Price _UpToPriceByIdPrice;
		
		/// <summary>
		/// Shared by the Query property and Load; Load overwrites it with the query it is given, so
		/// Query returns the last loaded query afterwards.
		/// </summary>
		private PriceDetailQuery query;
		
		/// <summary>
		/// Call this before LoadByPrimaryKey, because the dynamic path reads forceDatabaseGroup
		/// when it builds its query. A query already cached in the query field keeps the connection
		/// name it was created with.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "PriceDetail", "ForceDataBaseGroup");
		}
	
		
		/// <summary>
		/// Hides the base GetColumn rather than overriding it, so only callers typed as
		/// esPriceDetail or a subclass get the value passed through GlobalMetadata.GetColumnCheck.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		
		}

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Loads an entity by primary key
		/// Loads using a either a DynamicQuery or a Stored Procedure depending on the <see cref="esDataAccessType"/>
		/// set by the <see cref="esSqlAccessType"/> property in the table's configuration file.
		/// </summary>
		/// <param name="IdPriceDetail">IdPriceDetail</param>
		public virtual bool LoadByPrimaryKey(System.Int64 idPriceDetail)
		{
			// Any access type other than DynamicSQL takes the stored procedure path, not only
			// StoredProcedure itself.
			if (this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idPriceDetail);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idPriceDetail);
			}
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// Loads using a either a DynamicQuery or a Stored Procedure depending on the <see cref="esDataAccessType"/>
		/// set by the <see cref="esSqlAccessType"/> property in the table's configuration file.
		/// </summary>
		/// <param name="IdPriceDetail">IdPriceDetail</param>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idPriceDetail)
		{
			// Same dispatch as the overload above, but the caller's access type replaces the
			// connection's configured one.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
			{
				return LoadByPrimaryKeyDynamic(idPriceDetail);
			}
			else
			{
				return LoadByPrimaryKeyStoredProcedure(idPriceDetail);
			}
		}
	
		/// <summary>
		/// Loads an entity by primary key using a DynamicQuery
		/// </summary>
		/// <param name="IdPriceDetail">IdPriceDetail</param>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idPriceDetail)
		{
			// A fresh query is built instead of reusing the cached one, so the forced group and
			// the read-write choice apply to this load.
			PriceDetailQuery query = new PriceDetailQuery();
			query.ForceDataBaseGroup(forceDatabaseGroup);
	        query.ReadWriteDb();
	        
			// Copying the name back keeps later work on this entity on the connection the query
			// settled on; without it, the entity keeps the name computed in the constructor or in
			// ForceDataBaseGroup.
			this.es.Connection.Name = query.es2.Connection.Name;
	        
			query.Where(query.IdPriceDetail == idPriceDetail);
	        
			// Load stores this query in the query field, wires it to OnQueryLoaded and logs the
			// timing, then returns what the query's own Load reported.
			return Load(query);
		}
		
		/// <summary>
		/// Loads an entity by primary key using the stored procedure spPriceDetailLoadByPrimaryKey.
		/// </summary>
		/// <param name="IdPriceDetail">IdPriceDetail</param>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idPriceDetail)
		{
			// The parameter name must match the stored procedure's parameter; the procedure name
			// itself comes from es.spLoadByPrimaryKey.
			esParameters parms = new esParameters();
			parms.Add("IdPriceDetail", idPriceDetail);
	
			// Calls base.Load directly, so this path skips the timing and logging done by
			// Load(PriceDetailQuery).
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
	
		#endregion
		
		
		#region SetProperties
		
		/// <summary>
		/// Sets the entity properties in a batch using an <see cref="System.Collections.IDictionary" />.
		/// </summary>
		/// <remarks>Use the returned string of GetPropertiesDictionary to send to SetProperties</remarks>
		/// <param name="values">The IDictionary of properties to set.</param>
		/// <seealso cref="GetPropertiesDictionary" />
		public override void SetProperties( System.Collections.IDictionary values )
		{
			// The foreach casts each key to string, so a non-string key throws
			// InvalidCastException. An unknown name stops the loop with SetProperty's exception,
			// leaving the earlier keys already set.
			foreach( string propertyName in values.Keys )
			{
				this.SetProperty( propertyName, values[ propertyName ] );
			}
		}
		
		/// <summary>
		/// Sets a property on an entity. Used for databinding
		/// </summary>
		/// <param name="name">The name of the property to set.</param>
		/// <param name="value">The value to set the property to.</param>
		/// <returns>True if the property could be set.</returns>
		public override void SetProperty( string name, object value )
		{
			// Names are tried in order: metadata property names first, then any other column the
			// entity holds through SetColumn, and otherwise an exception is thrown.
			if (Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null and strings go through the str view, which parses the text. For example,
				// SetProperty("PriceDetailValue", "12.5") becomes Convert.ToDecimal("12.5") under
				// the current culture. A null value therefore never reaches the typed branch
				// below.
				if (value == null || value is System.String)
				{
					switch(name)
					{
						case "IdPriceDetail":
							// An empty string leaves IdPriceDetail unchanged, because its str
							// setter only converts non-empty text.
							this.str.IdPriceDetail = (string)value;
							break;
						case "IdPrice":
							this.str.IdPrice = (string)value;
							break;
						case "PriceDetailStatus":
							this.str.PriceDetailStatus = (string)value;
							break;
						case "PriceDetailValue":
							this.str.PriceDetailValue = (string)value;
							break;
						case "PriceDetailType":
							this.str.PriceDetailType = (string)value;
							break;
						case "PriceDetailTitle":
							this.str.PriceDetailTitle = (string)value;
							break;
						case "PriceDetailOrginalValue":
							this.str.PriceDetailOrginalValue = (string)value;
							break;
						case "PriceDetailDescriptionTitle":
							this.str.PriceDetailDescriptionTitle = (string)value;
							break;
						case "PriceDetailDescriptionWeight":
							this.str.PriceDetailDescriptionWeight = (string)value;
							break;
						case "PriceDetailDescriptionQty":
							this.str.PriceDetailDescriptionQty = (string)value;
							break;
						case "PriceDetailDescriptionCubic":
							this.str.PriceDetailDescriptionCubic = (string)value;
							break;
						case "PriceDetailIdItemType":
							this.str.PriceDetailIdItemType = (string)value;
							break;
						case "PriceDetailDescriptionQtyDecimal":
							this.str.PriceDetailDescriptionQtyDecimal = (string)value;
							break;
						case "PriceDetailStep1Title":
							this.str.PriceDetailStep1Title = (string)value;
							break;
						case "PriceDetailStep2Title":
							this.str.PriceDetailStep2Title = (string)value;
							break;
					}
				}
				else
				{
					// Typed values must match the column type exactly. A boxed Int32 passed for
					// IdPriceDetail fails the Int64 test, so nothing is assigned, yet
					// OnPropertyChanged still fires. String columns have no case here, so
					// non-string values for them have no effect.
					switch(name)
					{
						case "IdPriceDetail":
							if (value == null || value is System.Int64)
								this.IdPriceDetail = (System.Int64)value;
							// When the assignment does happen, the property setter may already
							// have raised this same event.
							OnPropertyChanged("IdPriceDetail");
							break;
						case "IdPrice":
							if (value == null || value is System.Int64)
								this.IdPrice = (System.Int64?)value;
							OnPropertyChanged("IdPrice");
							break;
						case "PriceDetailStatus":
							if (value == null || value is System.Int32)
								this.PriceDetailStatus = (System.Int32)value;
							OnPropertyChanged("PriceDetailStatus");
							break;
						case "PriceDetailValue":
							if (value == null || value is System.Decimal)
								this.PriceDetailValue = (System.Decimal)value;
							OnPropertyChanged("PriceDetailValue");
							break;
						case "PriceDetailType":
							if (value == null || value is System.Int32)
								this.PriceDetailType = (System.Int32)value;
							OnPropertyChanged("PriceDetailType");
							break;
						case "PriceDetailOrginalValue":
							if (value == null || value is System.Decimal)
								this.PriceDetailOrginalValue = (System.Decimal?)value;
							OnPropertyChanged("PriceDetailOrginalValue");
							break;
						case "PriceDetailDescriptionWeight":
							if (value == null || value is System.Int32)
								this.PriceDetailDescriptionWeight = (System.Int32?)value;
							OnPropertyChanged("PriceDetailDescriptionWeight");
							break;
						case "PriceDetailDescriptionQty":
							if (value == null || value is System.Int32)
								this.PriceDetailDescriptionQty = (System.Int32?)value;
							OnPropertyChanged("PriceDetailDescriptionQty");
							break;
						case "PriceDetailDescriptionCubic":
							if (value == null || value is System.Decimal)
								this.PriceDetailDescriptionCubic = (System.Decimal?)value;
							OnPropertyChanged("PriceDetailDescriptionCubic");
							break;
						case "PriceDetailIdItemType":
							if (value == null || value is System.Int64)
								this.PriceDetailIdItemType = (System.Int64?)value;
							OnPropertyChanged("PriceDetailIdItemType");
							break;
						case "PriceDetailDescriptionQtyDecimal":
							if (value == null || value is System.Decimal)
								this.PriceDetailDescriptionQtyDecimal = (System.Decimal?)value;
							OnPropertyChanged("PriceDetailDescriptionQtyDecimal");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Bypasses the typed property setters, so their length trimming and type casts do
				// not apply.
				this.SetColumn(name, value);
			}
			else
			{
				// Unknown names throw rather than being skipped, so callers passing arbitrary
				// dictionaries must filter the keys first.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		
		#endregion
		
		#region Properties
	
		public virtual System.Int64 IdPriceDetail
		{
			get
			{
				// Calling .Value on the nullable from GetSystemInt64 throws
				// InvalidOperationException when the column holds null.
				return base.GetSystemInt64("IdPriceDetail").Value;
			}
		
			set
			{
				// The change notification is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64("IdPriceDetail", value))
				{
					OnPropertyChanged("IdPriceDetail");
				}
			}
		}      
		
		/// <summary>
		/// Maps to PriceDetail.IdPrice
		/// </summary>
		virtual public System.Int64? IdPrice
		{
			get
			{
				return base.GetSystemInt64("IdPrice");
			}
			
			set
			{
				// On a reported change, the cached Price is dropped and UpToPriceByIdPrice is
				// announced before IdPrice, so bound consumers re-read the related object.
				if(base.SetSystemInt64("IdPrice", value))
				{
					this._UpToPriceByIdPrice = null;
					this.OnPropertyChanged("UpToPriceByIdPrice");
					OnPropertyChanged("IdPrice");
				}
			}
		}
		
		/// <summary>
		/// Maps to PriceDetail.PriceDetailStatus
		/// </summary>
		virtual public System.Int32 PriceDetailStatus
		{
			get
			{
				// Same rule as IdPriceDetail: a null column throws through .Value instead of
				// returning a default.
				return base.GetSystemInt32("PriceDetailStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("PriceDetailStatus", value))
				{
					OnPropertyChanged("PriceDetailStatus");
				}
			}
		}      
      
		/// <summary>
		/// Maps to PriceDetail.PriceDetailValue
		/// </summary>
		virtual public System.Decimal PriceDetailValue
		{
			get
			{
				// Non-nullable decimal, so a null PriceDetailValue column throws here.
				return base.GetSystemDecimal("PriceDetailValue").Value;
			}
			
			set
			{
				if(base.SetSystemDecimal("PriceDetailValue", value))
				{
					OnPropertyChanged("PriceDetailValue");
				}
			}
		}      
          
		/// <summary>
		/// Maps to PriceDetail.PriceDetailType
		/// </summary>
		virtual public System.Int32 PriceDetailType
		{
			get
			{
				// A null column throws through .Value here as well.
				return base.GetSystemInt32("PriceDetailType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("PriceDetailType", value))
				{
					OnPropertyChanged("PriceDetailType");
				}
			}
		}      
		
		/// <summary>
		/// Maps to PriceDetail.PriceDetailTitle
		/// </summary>
		virtual public System.String PriceDetailTitle
		{
			get
			{
				// Null is reported as String.Empty, so a reader cannot tell null from empty
				// through this getter.
				if (base.GetSystemString("PriceDetailTitle") == null)
					return String.Empty;
				
				return base.GetSystemString("PriceDetailTitle");
			}
			
			set
			{
				// Trims to the metadata length before storing. With a CharacterMaxLength of 50, a
				// 60-character title keeps its first 50 characters; a length of 0 or less, or
				// missing metadata, turns trimming off.
				EntitySpaces.Interfaces.esColumnMetadata columnMeta = this.Meta.Columns.FindByPropertyName("PriceDetailTitle");
				if (columnMeta != null)
				{
					int maxLength = (int)columnMeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("PriceDetailTitle", value))
				{
					OnPropertyChanged("PriceDetailTitle");
				}
			}
		}      
		
		/// <summary>
		/// Maps to PriceDetail.PriceDetailOrginalValue
		/// </summary>
		virtual public System.Decimal? PriceDetailOrginalValue
		{
			get
			{
				return base.GetSystemDecimal("PriceDetailOrginalValue");
			}
			
			set
			{
				if(base.SetSystemDecimal("PriceDetailOrginalValue", value))
				{
					OnPropertyChanged("PriceDetailOrginalValue");
				}
			}
		}
		
		/// <summary>
		/// Maps to PriceDetail.PriceDetailDescriptionTitle
		/// </summary>
		public virtual string PriceDetailDescriptionTitleOrDefaultValue(string defaultValue)
		{
			// Returns the caller's default only for a true null; a stored empty string comes back
			// as empty, unlike the property, which maps null to empty too.
			if (this.GetSystemString("PriceDetailDescriptionTitle") == null)
				return defaultValue;
				
			return this.PriceDetailDescriptionTitle;
		
		} 
		
		/// <summary>
		/// Maps to PriceDetail.PriceDetailDescriptionTitle
		/// </summary>
		virtual public System.String PriceDetailDescriptionTitle
		{
			get
			{
				if (base.GetSystemString("PriceDetailDescriptionTitle") == null)
					return String.Empty;
				
				return base.GetSystemString("PriceDetailDescriptionTitle");
			}
			
			set
			{
				// Same trimming rule as PriceDetailTitle, driven by this column's own metadata
				// length.
				EntitySpaces.Interfaces.esColumnMetadata columnMeta = this.Meta.Columns.FindByPropertyName("PriceDetailDescriptionTitle");
				if (columnMeta != null)
				{
					int maxLength = (int)columnMeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("PriceDetailDescriptionTitle", value))
				{
					OnPropertyChanged("PriceDetailDescriptionTitle");
				}
			}
		}      
		
		
		/// <summary>
		/// Checks the raw column, so it is true for null and false for an empty string, while the
		/// getter reports both as empty.
		/// </summary>
		public virtual System.Boolean PriceDetailDescriptionTitleIsNull
		{
			get { return this.GetSystemString("PriceDetailDescriptionTitle") == null; }
		}
		/// <summary>
		/// Maps to PriceDetail.PriceDetailDescriptionWeight
		/// </summary>
		virtual public System.Int32? PriceDetailDescriptionWeight
		{
			get
			{
				// Nullable, so a null column passes through as null instead of throwing as the
				// non-nullable properties do.
				return base.GetSystemInt32("PriceDetailDescriptionWeight");
			}
			
			set
			{
				if(base.SetSystemInt32("PriceDetailDescriptionWeight", value))
				{
					OnPropertyChanged("PriceDetailDescriptionWeight");
				}
			}
		}
		
		/// <summary>
		/// Maps to PriceDetail.PriceDetailDescriptionQty
		/// </summary>
		virtual public System.Int32? PriceDetailDescriptionQty
		{
			get
			{
				return base.GetSystemInt32("PriceDetailDescriptionQty");
			}
			
			set
			{
				if(base.SetSystemInt32("PriceDetailDescriptionQty", value))
				{
					OnPropertyChanged("PriceDetailDescriptionQty");
				}
			}
		}
		
		/// <summary>
		/// Maps to PriceDetail.PriceDetailDescriptionCubic
		/// </summary>
		virtual public System.Decimal? PriceDetailDescriptionCubic
		{
			get
			{
				// Null passes through unchanged here as well.
				return base.GetSystemDecimal("PriceDetailDescriptionCubic");
			}
			
			set
			{
				if(base.SetSystemDecimal("PriceDetailDescriptionCubic", value))
				{
					OnPropertyChanged("PriceDetailDescriptionCubic");
				}
			}
		}      
		
		/// <summary>
		/// Maps to PriceDetail.PriceDetailIdItemType
		/// </summary>
		virtual public System.Int64? PriceDetailIdItemType
		{
			get
			{
				return base.GetSystemInt64("PriceDetailIdItemType");
			}
			
			set
			{
				if(base.SetSystemInt64("PriceDetailIdItemType", value))
				{
					OnPropertyChanged("PriceDetailIdItemType");
				}
			}
		}      
		
		/// <summary>
		/// Maps to PriceDetail.PriceDetailDescriptionQtyDecimal
		/// </summary>
		virtual public System.Decimal? PriceDetailDescriptionQtyDecimal
		{
			get
			{
				return base.GetSystemDecimal("PriceDetailDescriptionQtyDecimal");
			}
			
			set
			{
				if(base.SetSystemDecimal("PriceDetailDescriptionQtyDecimal", value))
				{
					OnPropertyChanged("PriceDetailDescriptionQtyDecimal");
				}
			}
		}
		
		/// <summary>
		/// Maps to PriceDetail.PriceDetailStep1Title
		/// </summary>
		public virtual string PriceDetailStep1TitleOrDefaultValue(string defaultValue)
		{
			// Separates a stored null, which gets the default, from a stored empty string, which
			// is returned as is.
			if (this.GetSystemString("PriceDetailStep1Title") == null)
				return defaultValue;
				
			return this.PriceDetailStep1Title;
		
		} 
		
		/// <summary>
		/// Maps to PriceDetail.PriceDetailStep1Title
		/// </summary>
		virtual public System.String PriceDetailStep1Title
		{
			get
			{
				if (base.GetSystemString("PriceDetailStep1Title") == null)
					return String.Empty;
				
				return base.GetSystemString("PriceDetailStep1Title");
			}
			
			set
			{
				// Trimmed to the column's metadata length, as with the other string setters.
				EntitySpaces.Interfaces.esColumnMetadata columnMeta = this.Meta.Columns.FindByPropertyName("PriceDetailStep1Title");
				if (columnMeta != null)
				{
					int maxLength = (int)columnMeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("PriceDetailStep1Title", value))
				{
					OnPropertyChanged("PriceDetailStep1Title");
				}
			}
		}      
		
		
		/// <summary>
		/// True only for a null column; an empty string gives false.
		/// </summary>
		public virtual System.Boolean PriceDetailStep1TitleIsNull
		{
			get { return this.GetSystemString("PriceDetailStep1Title") == null; }
		}
		/// <summary>
		/// Maps to PriceDetail.PriceDetailStep2Title
		/// </summary>
		public virtual string PriceDetailStep2TitleOrDefaultValue(string defaultValue)
		{
			// The default is used only when the column is null.
			if (this.GetSystemString("PriceDetailStep2Title") == null)
				return defaultValue;
				
			return this.PriceDetailStep2Title;
		
		} 
		
		/// <summary>
		/// Maps to PriceDetail.PriceDetailStep2Title
		/// </summary>
		virtual public System.String PriceDetailStep2Title
		{
			get
			{
				if (base.GetSystemString("PriceDetailStep2Title") == null)
					return String.Empty;
				
				return base.GetSystemString("PriceDetailStep2Title");
			}
			
			set
			{
				// The same truncation applies: text longer than a positive CharacterMaxLength
				// keeps only its leading characters.
				EntitySpaces.Interfaces.esColumnMetadata columnMeta = this.Meta.Columns.FindByPropertyName("PriceDetailStep2Title");
				if (columnMeta != null)
				{
					int maxLength = (int)columnMeta.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				
				if(base.SetSystemString("PriceDetailStep2Title", value))
				{
					OnPropertyChanged("PriceDetailStep2Title");
				}
			}
		}      
		
		
		public virtual System.Boolean PriceDetailStep2TitleIsNull
		{
			get { return this.GetSystemString("PriceDetailStep2Title") == null; }
		}	
		#endregion
		
		#region String Properties

		/// <summary>
		/// Created on first access and then reused; Browsable(false) keeps it out of designer
		/// property grids.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public esStrings str
		{
			get
			{
				if(esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		/// <summary>
		/// NonSerialized, so a deserialized entity starts with null here and str builds a new view
		/// on first use.
		/// </summary>
		[NonSerialized]
		private esPriceDetail.esStrings esstrings = null;
		
        /// <summary>
        /// Getters format the current typed value, and setters parse text and assign through the
        /// typed properties, so trimming and change notifications still apply.
        /// </summary>
        [Serializable]
		sealed public class esStrings
		{
			public esStrings(esPriceDetail entity)
			{
				this.entity = entity;
			}
			
			public System.String IdPriceDetail
			{
				get
				{
					// Widened to nullable only for this check; the entity getter throws before
					// this point if the column is null.
					System.Int64? data = entity.IdPriceDetail;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty or null text is ignored rather than clearing the key, since
					// IdPriceDetail cannot hold null; non-numeric text makes Convert.ToInt64 throw
					// FormatException.
					if(value != null && value.Length > 0)
						entity.IdPriceDetail = Convert.ToInt64(value);
				}
			}
			
			public System.String IdPrice
			{
				get
				{
					System.Int64? data = entity.IdPrice;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text clears the nullable key; when that changes the value, the IdPrice
					// setter also drops the cached Price.
					if(value == null || value.Length == 0)
						entity.IdPrice = null;
					else
						entity.IdPrice = Convert.ToInt64(value);
				}
			}
			
			public System.String PriceDetailStatus
			{
				get
				{
					System.Int32? data = entity.PriceDetailStatus;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.PriceDetailStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String PriceDetailValue
			{
				get
				{
					// ToString uses the current culture, so "12,5" written under a comma-decimal
					// culture only parses back with Convert.ToDecimal under that same culture.
					System.Decimal? data = entity.PriceDetailValue;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text leaves the value unchanged, because the column is non-nullable.
					if(value != null && value.Length > 0)
						entity.PriceDetailValue = Convert.ToDecimal(value);
				}
			}
			
			public System.String PriceDetailType
			{
				get
				{
					System.Int32? data = entity.PriceDetailType;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value != null && value.Length > 0)
						entity.PriceDetailType = Convert.ToInt32(value);
				}
			}
			
			public System.String PriceDetailTitle
			{
				get
				{
					// The entity getter already maps null to String.Empty, so data is never null
					// here.
					System.String data = entity.PriceDetailTitle;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					// Empty text stores null, so an empty title cannot be stored through this
					// view.
					if(value == null || value.Length == 0)
						entity.PriceDetailTitle = null;
					else
						entity.PriceDetailTitle = Convert.ToString(value);
				}
			}
			
			public System.String PriceDetailOrginalValue
			{
				get
				{
					System.Decimal? data = entity.PriceDetailOrginalValue;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceDetailOrginalValue = null;
					else
						entity.PriceDetailOrginalValue = Convert.ToDecimal(value);
				}
			}
			
			public System.String PriceDetailDescriptionTitle
			{
				get
				{
					System.String data = entity.PriceDetailDescriptionTitle;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceDetailDescriptionTitle = null;
					else
						entity.PriceDetailDescriptionTitle = Convert.ToString(value);
				}
			}
			
			public System.String PriceDetailDescriptionWeight
			{
				get
				{
					System.Int32? data = entity.PriceDetailDescriptionWeight;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceDetailDescriptionWeight = null;
					else
						entity.PriceDetailDescriptionWeight = Convert.ToInt32(value);
				}
			}
			
			public System.String PriceDetailDescriptionQty
			{
				get
				{
					System.Int32? data = entity.PriceDetailDescriptionQty;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceDetailDescriptionQty = null;
					else
						entity.PriceDetailDescriptionQty = Convert.ToInt32(value);
				}
			}
			
			public System.String PriceDetailDescriptionCubic
			{
				get
				{
					System.Decimal? data = entity.PriceDetailDescriptionCubic;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceDetailDescriptionCubic = null;
					else
						entity.PriceDetailDescriptionCubic = Convert.ToDecimal(value);
				}
			}
			
			public System.String PriceDetailIdItemType
			{
				get
				{
					System.Int64? data = entity.PriceDetailIdItemType;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceDetailIdItemType = null;
					else
						entity.PriceDetailIdItemType = Convert.ToInt64(value);
				}
			}
			
			public System.String PriceDetailDescriptionQtyDecimal
			{
				get
				{
					System.Decimal? data = entity.PriceDetailDescriptionQtyDecimal;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceDetailDescriptionQtyDecimal = null;
					else
						entity.PriceDetailDescriptionQtyDecimal = Convert.ToDecimal(value);
				}
			}
			
			public System.String PriceDetailStep1Title
			{
				get
				{
					System.String data = entity.PriceDetailStep1Title;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceDetailStep1Title = null;
					else
						entity.PriceDetailStep1Title = Convert.ToString(value);
				}
			}
			
			public System.String PriceDetailStep2Title
			{
				get
				{
					System.String data = entity.PriceDetailStep2Title;
					return data == null ? String.Empty : data.ToString();
				}
				set
				{
					if(value == null || value.Length == 0)
						entity.PriceDetailStep2Title = null;
					else
						entity.PriceDetailStep2Title = Convert.ToString(value);
				}
			}
			

			/// <summary>
			/// Back-reference to the owning entity; every property reads and writes through it.
			/// </summary>
			private esPriceDetail entity;
		}
		#endregion
		
		#region IMetadata Members
		
		/// <summary>
		/// Fetched from PriceDetailMetadata.Meta() on each access; SetProperty, the string setters'
		/// trimming and GetColumnLength all depend on it.
		/// </summary>
		protected override IMetadata Meta
		{
			get { return BusinessObjects.PriceDetailMetadata.Meta(); }
		}

		#endregion
	
		#region Query Logic

		/// <summary>
		/// Routes load results to OnQueryLoaded and gives the query this entity's connection only
		/// when it has none, so a query with its own connection keeps it.
		/// </summary>
		protected void InitQuery(PriceDetailQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;
			
			if (!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
	
		/// <summary>
		/// Creates the query on the entity's current connection name the first time only; later
		/// changes to that name are not copied into the cached query.
		/// </summary>
		public PriceDetailQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PriceDetailQuery();
					query.es2.Connection.Name = this.es.Connection.Name;
                    this.InitQuery(query);
				}
				
				return this.query;
			}
		}
		
		#region QueryLogic_Load

		/// <summary>
		/// Loads an entity using a query object.
		/// </summary>
		/// <param name="query"></param>
		/// <returns></returns>
		public bool Load(PriceDetailQuery query)
		{
			// The cached query is replaced before loading, so this.Query below returns this exact
			// query instead of creating a new one.
			DateTime dateTimeStart = DateTime.UtcNow;
			this.query = query;
			this.InitQuery(this.query);
			bool val = this.Query.Load();
			DateTime dateTimeStop = DateTime.UtcNow;

			// Logged with a count of 1 whether or not a row was found, together with the query's
			// LastQuery.
			PriceDetail.LogDatabasePerformance(dateTimeStart, dateTimeStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return val;
		}
		
		#endregion
	
		#endregion
		
	
		#region GetColumnLength Function
		
		/// <summary>
		/// Returns 0 both for unknown names and for columns whose metadata length is 0, which
		/// matches the setters skipping truncation when the length is not positive.
		/// </summary>
		public int GetColumnLength(string columnName)
		{
            EntitySpaces.Interfaces.esColumnMetadata columnMeta = this.Meta.Columns.FindByPropertyName(columnName);
            if (columnMeta != null)
				return (int)columnMeta.CharacterMaxLength;
			
			return 0;
		}
		#endregion
	}
}
