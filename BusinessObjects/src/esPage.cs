using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
namespace BusinessObjects
{
	/// <summary>
	/// Marked serializable; the cached esStrings wrapper is excluded with NonSerialized and is
	/// rebuilt on the first use of str after deserialization.
	/// </summary>
	[Serializable]
	abstract public class esPage : esEntity
	{
		/// <summary>
		/// Field initializers run before a constructor body, so forceDatabaseGroup is still 0 here
		/// and the first connection name is always the one SessionData returns for group 0,
		/// requested with the literal labels "Page" and "Constructor".
		/// </summary>
		public esPage()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1,forceDatabaseGroup , "Page", "Constructor");
		}
		
		/// <summary>
		/// Group number handed to SessionData when choosing the connection name; it stays 0 until
		/// ForceDataBaseGroup changes it, and internal access makes it readable anywhere in this
		/// assembly.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Stores the group and recomputes the connection name at once, so it should run before any
		/// query is built: Query copies the name only when it creates its query, and
		/// LoadByPrimaryKeyDynamic passes this group to the new query it builds.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Page", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Declared without override, so it hides the base GetColumn instead of overriding it; a
		/// call through an esEntity reference reaches the base version, not this one, and only
		/// calls typed as esPage or a subclass go through GlobalMetadata.GetColumnCheck.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadBy_Primary_Key
		
		/// <summary>
		/// Picks the load path from the access type configured on this entity's connection:
		/// DynamicSQL builds a key-filtered PageQuery, and any other value calls the stored
		/// procedure; the result is whatever the chosen path's Load returns.
		/// </summary>
		virtual public bool LoadByPrimaryKey(System.Int64 idPage)
		{
		   if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
		   {
			    return LoadByPrimaryKeyDynamic(idPage);
		   }
		   else
		   {
				return LoadByPrimaryKeyStoredProcedure(idPage); 
		   }
		}
		
		#endregion
			
		
		/// <summary>
		/// Same dispatch as the other overload, but the caller's sqlAccessType decides, so the
		/// connection's configured access type is ignored for this call.
		/// </summary>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idPage)
		{
		   if(sqlAccessType == esSqlAccessType.DynamicSQL)
		   {
			    return LoadByPrimaryKeyDynamic(idPage);
		   }
		   else
		   {
				return LoadByPrimaryKeyStoredProcedure(idPage); 
		   }
		}
		
				
		
		#region LoadByPrimaryKeyDynamic(SQL)

		/// <summary>
		/// Builds a fresh query carrying this entity's forced group, then copies the query's
		/// connection name back onto the entity after ReadWriteDb, so the entity and the query end
		/// up with the same connection name before Load binds them.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idPage)
		{
			PageQuery query = new PageQuery();
    		query.ForceDataBaseGroup(forceDatabaseGroup);		query.ReadWriteDb();
  			base.es.Connection.Name = query.es2.Connection.Name;
  
			// Filters on the key column equal to idPage; Load then binds the query, runs it and
			// logs the timing.
			query.Where(query.IdPage == idPage);
			
			return this.Load(query);
		}
		
		#endregion
		
		#region LoadByPrimaryKeyStoredProcedure
		
		/// <summary>
		/// Passes the key as a parameter named IdPage to the procedure named by
		/// es.spLoadByPrimaryKey through the base Load overload, so this path builds no PageQuery
		/// and does not log through LogDatabasePerformance.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idPage)
		{
			esParameters parms = new esParameters();
			parms.Add("IdPage",idPage);
				
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
			/// <summary>
			/// Applies each key and value through SetProperty in the dictionary's enumeration
			/// order; an unknown key throws there, and pairs already applied stay in place.
			/// </summary>
			public override void SetProperties(IDictionary values)
			{
				foreach (string propertyName in values.Keys)
				{
					this.SetProperty(propertyName, values[propertyName]);
				}
			}

			/// <summary>
			/// Resolves name in three tiers: a property name known to the metadata, else any name
			/// ContainsColumn accepts (stored through SetColumn), else an exception. For metadata
			/// properties, null and string values go through the str text wrapper and other values
			/// are assigned directly. Example: ("PageCount", "42") sets PageCount to 42 through
			/// Convert.ToInt64; ("PageCount", null) changes nothing because that text setter
			/// ignores null, while ("PagePath", null) stores null in the column.
			/// </summary>
			public override void SetProperty(string name, object value)
			{
				if (this.Meta.Columns.FindByPropertyName(name) != null)
				{
					if (value == null || value is System.String)
					{
						switch (name)
						{
							case "IdPage":
								this.str.IdPage = (string)value;
								break;
							case "PagePath":
								this.str.PagePath = (string)value;
								break;
							case "PageCount":
								this.str.PageCount = (string)value;
								break;
							case "PageTitle":
								this.str.PageTitle = (string)value;
								break;
							case "PageDescription":
								this.str.PageDescription = (string)value;
								break;
							case "PageIsAjax":
								this.str.PageIsAjax = (string)value;
								break;
							case "PageRequestMethod":
								this.str.PageRequestMethod = (string)value;
								break;
							case "PageUniqueSharedId":
								this.str.PageUniqueSharedId = (string)value;
								break;
							case "PageTitleOverrided":
								this.str.PageTitleOverrided = (string)value;
								break;
							case "PageDescriptionOverrided":
								this.str.PageDescriptionOverrided = (string)value;
								break;
							case "PageHelpLinkUrl":
								this.str.PageHelpLinkUrl = (string)value;
								break;
							case "PageProductTour":
								this.str.PageProductTour = (string)value;
								break;
							case "PageIgnoreHistory":
								this.str.PageIgnoreHistory = (string)value;
								break;
							// A metadata property name with no case here is ignored without error.
							default:
								break;
						}
					}
					else
					{
						// Typed values: each assignment runs only when the runtime type matches
						// exactly, so an Int32 passed for PageCount is not assigned, and
						// OnPropertyChanged is raised after the if in every case. The string
						// columns have no case here because a string value never reaches this
						// branch.
						switch (name)
						{
							case "IdPage":
								if( value == null || value is System.Int64)
									this.IdPage = (System.Int64)value;
								OnPropertyChanged("IdPage");
								break;
							case "PageCount":
								if( value == null || value is System.Int64)
									this.PageCount = (System.Int64)value;
								OnPropertyChanged("PageCount");
								break;
							case "PageIsAjax":
								if( value == null || value is System.Boolean)
									this.PageIsAjax = (System.Boolean)value;
								OnPropertyChanged("PageIsAjax");
								break;
							case "PageRequestMethod":
								if( value == null || value is System.Int32)
									this.PageRequestMethod = (System.Int32)value;
								OnPropertyChanged("PageRequestMethod");
								break;
							case "PageTitleOverrided":
								if( value == null || value is System.Boolean)
									this.PageTitleOverrided = (System.Boolean?)value;
								OnPropertyChanged("PageTitleOverrided");
								break;
							case "PageDescriptionOverrided":
								if( value == null || value is System.Boolean)
									this.PageDescriptionOverrided = (System.Boolean?)value;
								OnPropertyChanged("PageDescriptionOverrided");
								break;
							case "PageIgnoreHistory":
								if( value == null || value is System.Boolean)
									this.PageIgnoreHistory = (System.Boolean?)value;
								OnPropertyChanged("PageIgnoreHistory");
								break;
							default:
								break;
						}
					}
				}
				else if (this.ContainsColumn(name))
				{
					// A name that is not a metadata property but is held as a column goes straight
					// to SetColumn without conversion.
					this.SetColumn(name, value);
				}
				else 
				{
					// Neither a property nor a column: throws a plain Exception that names the
					// key.
					throw new Exception("SetProperty Error: '" + name + "' not found");
				}
			}
	
		#region Properties
	
			/// <summary>
			/// Getter takes .Value of the nullable returned by GetSystemInt64, so it expects the
			/// column to hold a value; setter raises OnPropertyChanged only when SetSystemInt64
			/// returns true. PageCount, PageIsAjax and PageRequestMethod follow the same pattern.
			/// </summary>
			public virtual System.Int64 IdPage
			{
				get
				{
					return base.GetSystemInt64(PageMetadata.ColumnNames.IdPage).Value;
				}
				
				set
				{
					if( base.SetSystemInt64(PageMetadata.ColumnNames.IdPage, value) )
					{
						OnPropertyChanged("IdPage");
					}
				}
			}
			
			/// <summary>
			/// Getter maps a null column to an empty string. Setter trims to the metadata
			/// CharacterMaxLength before storing: with a limit of 255, a 300-character value keeps
			/// its first 255 characters, while a limit of 0 or less, or no metadata entry, leaves
			/// it whole. Null skips the check and is stored as null.
			/// </summary>
			public virtual System.String PagePath
			{
				get
				{
					System.String data = base.GetSystemString(PageMetadata.ColumnNames.PagePath);
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value != null)
					{
						EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("PagePath");
						if (col != null)
						{
							int maxLength = (int)col.CharacterMaxLength;
							
							if(value.Length > maxLength && maxLength>0)
								value = value.Substring(0, maxLength);
						}
					}
					if( base.SetSystemString(PageMetadata.ColumnNames.PagePath, value) )
					{
						OnPropertyChanged("PagePath");
					}
				}
			}
			
			public virtual System.Int64 PageCount
			{
				get
				{
					return base.GetSystemInt64(PageMetadata.ColumnNames.PageCount).Value;
				}
				
				set
				{
					if( base.SetSystemInt64(PageMetadata.ColumnNames.PageCount, value) )
					{
						OnPropertyChanged("PageCount");
					}
				}
			}
			
			/// <summary>
			/// Same empty-for-null getter and length trimming as PagePath.
			/// </summary>
			public virtual System.String PageTitle
			{
				get
				{
					System.String data = base.GetSystemString(PageMetadata.ColumnNames.PageTitle);
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value != null)
					{
						EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("PageTitle");
						if (col != null)
						{
							int maxLength = (int)col.CharacterMaxLength;
							
							if(value.Length > maxLength && maxLength>0)
								value = value.Substring(0, maxLength);
						}
					}
					if( base.SetSystemString(PageMetadata.ColumnNames.PageTitle, value) )
					{
						OnPropertyChanged("PageTitle");
					}
				}
			}
			
			/// <summary>
			/// Same empty-for-null getter and length trimming as PagePath.
			/// </summary>
			public virtual System.String PageDescription
			{
				get
				{
					System.String data = base.GetSystemString(PageMetadata.ColumnNames.PageDescription);
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value != null)
					{
						EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("PageDescription");
						if (col != null)
						{
							int maxLength = (int)col.CharacterMaxLength;
							
							if(value.Length > maxLength && maxLength>0)
								value = value.Substring(0, maxLength);
						}
					}
					if( base.SetSystemString(PageMetadata.ColumnNames.PageDescription, value) )
					{
						OnPropertyChanged("PageDescription");
					}
				}
			}
			
			public virtual System.Boolean PageIsAjax
			{
				get
				{
					return base.GetSystemBoolean(PageMetadata.ColumnNames.PageIsAjax).Value;
				}
				
				set
				{
					if( base.SetSystemBoolean(PageMetadata.ColumnNames.PageIsAjax, value) )
					{
						OnPropertyChanged("PageIsAjax");
					}
				}
			}
			
			public virtual System.Int32 PageRequestMethod
			{
				get
				{
					return base.GetSystemInt32(PageMetadata.ColumnNames.PageRequestMethod).Value;
				}
				
				set
				{
					if( base.SetSystemInt32(PageMetadata.ColumnNames.PageRequestMethod, value) )
					{
						OnPropertyChanged("PageRequestMethod");
					}
				}
			}
			
			/// <summary>
			/// Returns defaultValue only when the stored column is null; a stored empty string
			/// comes back as empty. Example: with a null column, passing "x" returns "x".
			/// </summary>
			public virtual System.String PageUniqueSharedIdOrDefaultValue(System.String defaultValue)
			{
				return base.GetSystemString(PageMetadata.ColumnNames.PageUniqueSharedId) == null ? defaultValue : this.PageUniqueSharedId;
			}
			
			/// <summary>
			/// Tests the raw column, because the PageUniqueSharedId getter turns null into an empty
			/// string and cannot show it.
			/// </summary>
			public virtual System.Boolean PageUniqueSharedIdIsNull
			{
				get
				{
					return base.GetSystemString(PageMetadata.ColumnNames.PageUniqueSharedId) == null;
				}
			}
			
			public virtual System.String PageUniqueSharedId
			{
				get
				{
					System.String data = base.GetSystemString(PageMetadata.ColumnNames.PageUniqueSharedId);
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value != null)
					{
						EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("PageUniqueSharedId");
						if (col != null)
						{
							int maxLength = (int)col.CharacterMaxLength;
							
							if(value.Length > maxLength && maxLength>0)
								value = value.Substring(0, maxLength);
						}
					}
					if( base.SetSystemString(PageMetadata.ColumnNames.PageUniqueSharedId, value) )
					{
						OnPropertyChanged("PageUniqueSharedId");
					}
				}
			}
			
			/// <summary>
			/// Nullable column: the getter returns the base value unchanged, so null passes
			/// through, and the setter accepts null. PageDescriptionOverrided and PageIgnoreHistory
			/// work the same way.
			/// </summary>
			public virtual System.Boolean? PageTitleOverrided
			{
				get
				{
					return base.GetSystemBoolean(PageMetadata.ColumnNames.PageTitleOverrided);
				}
				
				set
				{
					if( base.SetSystemBoolean(PageMetadata.ColumnNames.PageTitleOverrided, value) )
					{
						OnPropertyChanged("PageTitleOverrided");
					}
				}
			}
			
			public virtual System.Boolean? PageDescriptionOverrided
			{
				get
				{
					return base.GetSystemBoolean(PageMetadata.ColumnNames.PageDescriptionOverrided);
				}
				
				set
				{
					if( base.SetSystemBoolean(PageMetadata.ColumnNames.PageDescriptionOverrided, value) )
					{
						OnPropertyChanged("PageDescriptionOverrided");
					}
				}
			}
			
			/// <summary>
			/// Same null test and fallback as PageUniqueSharedIdOrDefaultValue, for the help link
			/// column.
			/// </summary>
			public virtual System.String PageHelpLinkUrlOrDefaultValue(System.String defaultValue)
			{
				return base.GetSystemString(PageMetadata.ColumnNames.PageHelpLinkUrl) == null ? defaultValue : this.PageHelpLinkUrl;
			}
			
			public virtual System.Boolean PageHelpLinkUrlIsNull
			{
				get
				{
					return base.GetSystemString(PageMetadata.ColumnNames.PageHelpLinkUrl) == null;
				}
			}
			
			public virtual System.String PageHelpLinkUrl
			{
				get
				{
					System.String data = base.GetSystemString(PageMetadata.ColumnNames.PageHelpLinkUrl);
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value != null)
					{
						EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("PageHelpLinkUrl");
						if (col != null)
						{
							int maxLength = (int)col.CharacterMaxLength;
							
							if(value.Length > maxLength && maxLength>0)
								value = value.Substring(0, maxLength);
						}
					}
					if( base.SetSystemString(PageMetadata.ColumnNames.PageHelpLinkUrl, value) )
					{
						OnPropertyChanged("PageHelpLinkUrl");
					}
				}
			}
			
			/// <summary>
			/// Same null test and fallback as PageUniqueSharedIdOrDefaultValue, for the product
			/// tour column.
			/// </summary>
			public virtual System.String PageProductTourOrDefaultValue(System.String defaultValue)
			{
				return base.GetSystemString(PageMetadata.ColumnNames.PageProductTour) == null ? defaultValue : this.PageProductTour;
			}
			
			public virtual System.Boolean PageProductTourIsNull
			{
				get
				{
					return base.GetSystemString(PageMetadata.ColumnNames.PageProductTour) == null;
				}
			}
			
			public virtual System.String PageProductTour
			{
				get
				{
					System.String data = base.GetSystemString(PageMetadata.ColumnNames.PageProductTour);
					return data == null ? System.String.Empty : data;
				}
				
				set
				{
					if(value != null)
					{
						EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("PageProductTour");
						if (col != null)
						{
							int maxLength = (int)col.CharacterMaxLength;
							
							if(value.Length > maxLength && maxLength>0)
								value = value.Substring(0, maxLength);
						}
					}
					if( base.SetSystemString(PageMetadata.ColumnNames.PageProductTour, value) )
					{
						OnPropertyChanged("PageProductTour");
					}
				}
			}
			
			public virtual System.Boolean? PageIgnoreHistory
			{
				get
				{
					return base.GetSystemBoolean(PageMetadata.ColumnNames.PageIgnoreHistory);
				}
				
				set
				{
					if( base.SetSystemBoolean(PageMetadata.ColumnNames.PageIgnoreHistory, value) )
					{
						OnPropertyChanged("PageIgnoreHistory");
					}
				}
			}
			
			#endregion
			
			#region String Properties
			
			/// <summary>
			/// Creates one esStrings per entity on first use and reuses it; Browsable(false) keeps
			/// it out of property grids.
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
			/// Text view of the columns: getters format with Convert.ToString and setters parse
			/// with Convert. IdPage, PageCount, PageIsAjax and PageRequestMethod ignore null or
			/// empty input and keep the old value, while the string and nullable Boolean columns
			/// store null for it. Text that does not parse, such as "abc" for PageCount, throws
			/// FormatException from Convert.
			/// </summary>
			[Serializable]
			sealed public class esStrings
			{
				public esStrings(esPage entity)
				{
					this.entity = entity;
				}
				
				public System.String IdPage
				{
					get
					{
						System.Int64? data = entity.IdPage;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value != null && value.Length > 0)
						{
							entity.IdPage = System.Convert.ToInt64(value);
						}
					}
				}
				
				public System.String PagePath
				{
					get
					{
						System.String data = entity.PagePath;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					// Empty text becomes null, so the column is cleared; the entity setter then
					// applies its length trim to any other value.
					set
					{
						if(value == null || value.Length == 0)
							entity.PagePath = null;
						else
						{
							entity.PagePath = System.Convert.ToString(value);
						}
					}
				}
				
				public System.String PageCount
				{
					get
					{
						System.Int64? data = entity.PageCount;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value != null && value.Length > 0)
						{
							entity.PageCount = System.Convert.ToInt64(value);
						}
					}
				}
				
				public System.String PageTitle
				{
					get
					{
						System.String data = entity.PageTitle;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value == null || value.Length == 0)
							entity.PageTitle = null;
						else
						{
							entity.PageTitle = System.Convert.ToString(value);
						}
					}
				}
				
				public System.String PageDescription
				{
					get
					{
						System.String data = entity.PageDescription;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value == null || value.Length == 0)
							entity.PageDescription = null;
						else
						{
							entity.PageDescription = System.Convert.ToString(value);
						}
					}
				}
				
				public System.String PageIsAjax
				{
					get
					{
						System.Boolean? data = entity.PageIsAjax;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value != null && value.Length > 0)
						{
							// Convert.ToBoolean accepts "True" or "false" in any letter case, but
							// input such as "1" or "yes" throws FormatException.
							entity.PageIsAjax = System.Convert.ToBoolean(value);
						}
					}
				}
				
				public System.String PageRequestMethod
				{
					get
					{
						System.Int32? data = entity.PageRequestMethod;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value != null && value.Length > 0)
						{
							entity.PageRequestMethod = System.Convert.ToInt32(value);
						}
					}
				}
				
				public System.String PageUniqueSharedId
				{
					get
					{
						System.String data = entity.PageUniqueSharedId;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value == null || value.Length == 0)
							entity.PageUniqueSharedId = null;
						else
						{
							entity.PageUniqueSharedId = System.Convert.ToString(value);
						}
					}
				}
				
				public System.String PageTitleOverrided
				{
					get
					{
						System.Boolean? data = entity.PageTitleOverrided;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value == null || value.Length == 0)
							entity.PageTitleOverrided = null;
						else
						{
							entity.PageTitleOverrided = System.Convert.ToBoolean(value);
						}
					}
				}
				
				public System.String PageDescriptionOverrided
				{
					get
					{
						System.Boolean? data = entity.PageDescriptionOverrided;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value == null || value.Length == 0)
							entity.PageDescriptionOverrided = null;
						else
						{
							entity.PageDescriptionOverrided = System.Convert.ToBoolean(value);
						}
					}
				}
				
				public System.String PageHelpLinkUrl
				{
					get
					{
						System.String data = entity.PageHelpLinkUrl;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value == null || value.Length == 0)
							entity.PageHelpLinkUrl = null;
						else
						{
							entity.PageHelpLinkUrl = System.Convert.ToString(value);
						}
					}
				}
				
				public System.String PageProductTour
				{
					get
					{
						System.String data = entity.PageProductTour;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value == null || value.Length == 0)
							entity.PageProductTour = null;
						else
						{
							entity.PageProductTour = System.Convert.ToString(value);
						}
					}
				}
				
				public System.String PageIgnoreHistory
				{
					get
					{
						System.Boolean? data = entity.PageIgnoreHistory;
						return data == null ? System.String.Empty : System.Convert.ToString(data);
					}
					
					set
					{
						if(value == null || value.Length == 0)
							entity.PageIgnoreHistory = null;
						else
						{
							entity.PageIgnoreHistory = System.Convert.ToBoolean(value);
						}
					}
				}
				

				/// <summary>
				/// Owning entity; every property reads and writes through it, so the wrapper holds
				/// no values of its own.
				/// </summary>
				private esPage entity;
			}
			
			[NonSerialized]
			private esStrings esstrings;
			#endregion
			
			/// <summary>
			/// Routes the query's loaded results back into this entity through OnLoadDelegate, and
			/// lends the entity's connection only when the query reports none, so a connection the
			/// query already has is kept.
			/// </summary>
			protected void InitQuery(PageQuery query)
			{
				query.OnLoadDelegate = this.OnQueryLoaded;
				
				if(!query.es2.HasConnection)
				{
					query.es2.Connection = ((IEntity)this).Connection;
				}
			}
			
			#region esFill Methods
	
			/// <summary>
			/// Shared Page metadata used by SetProperty, the string-length trimming and
			/// GetColumnLength.
			/// </summary>
			override protected IMetadata Meta
			{
				get
				{
					return PageMetadata.Meta();
				}
			}
			
			#endregion
			
			#region esLoadByPosition Methods
			
			/// <summary>
			/// Stores the query as this entity's current one, binds it, runs it, then logs the
			/// start and end UTC times with a row count of 1 and the query's LastQuery text.
			/// Because the field is replaced, a later Query call returns this same query.
			/// </summary>
			public bool Load(PageQuery query)
			{		
				System.DateTime qs = System.DateTime.UtcNow;
										
				this.query = query;
				this.InitQuery(this.query);
				// Query returns the field assigned just above, since it is no longer null.
				bool loadSuccess = this.Query.Load();
								
				System.DateTime qe = System.DateTime.UtcNow;
				Page.LogDatabasePerformance(qs, qe, QueryTypes.Load , 1, this.Query.es.LastQuery);
				
				return loadSuccess;
			}
			#endregion
			
			/// <summary>
			/// Current query, set by Load or created on demand by Query and shared by both.
			/// </summary>
			private PageQuery query;
		
		#region Q & A
		/// <summary>
		/// On first use, creates the query and copies this entity's connection name onto it before
		/// InitQuery, so it targets the same connection; later calls return the same instance,
		/// including one stored by Load.
		/// </summary>
		public PageQuery Query
		{
			get
			{
				if (this.query == null)
				{
					this.query = new PageQuery();					this.query.es2.Connection.Name = this.es.Connection.Name;
					InitQuery(this.query);
				}
					
				return this.query;
			}
		}
		
		
		#endregion
		
				
		
		#region Aggregate
		
		/// <summary>
		/// Load entity's column max length.
		/// </summary>
		/// <param name="columnName">Column name that max length you want to specify.</param>
		public int GetColumnLength(string columnName)
		{
			// Looks up by property name, not column name; returns 0 for an unknown name, which the
			// string setters also treat as no length limit.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			
			if (col != null)
			{
				return (int)col.CharacterMaxLength;				
			}
			return 0;
		}
		#endregion 
	}
}
