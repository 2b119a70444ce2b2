/*
 * Holds one row of the VehicleFileLinks table as an EntitySpaces entity and works out which
 * database connection it uses by name through SessionData. ForceDataBaseGroup recomputes that name
 * for a chosen group. LoadByPrimaryKey builds a VehicleFileLinksQuery that carries the same group
 * and switches it to the read-write connection. Typed properties read and write columns through
 * the base getters and setters, and they raise property-changed only when the base setter reports
 * a change. The nested esStrings view converts the same columns to and from text, and SetProperty
 * routes untyped values through either the typed path or the text path.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Xml.Serialization;

using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleFileLinks : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Group passed to SessionData when the connection name is chosen. It is 0 unless
		/// ForceDataBaseGroup sets it, and LoadByPrimaryKeyDynamic hands it on to the query it
		/// builds.
		/// </summary>
		internal int forceDatabaseGroup = 0;

		public esVehicleFileLinks()
		{
			// Field initializers run before this body, so the name is always computed for group 0
			// here. ForceDataBaseGroup must be called afterwards to move the entity to another
			// group.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName( DataAccess.SessionData.SQL1, 
				this.forceDatabaseGroup, "VehicleFileLinks", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// The name is recomputed at once, but a query already cached by the Query property
			// keeps the name it copied when it was created.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, 
				this.forceDatabaseGroup, "VehicleFileLinks", "ForceDataBaseGroup");
		}

		public object GetColumn(string columnName)
		{
			object objReturnedValue = base.GetColumn(columnName);
			// Every value read by column name passes through GlobalMetadata.GetColumnCheck,
			// together with that name, before it reaches the caller.
			return GlobalMetadata.GetColumnCheck(objReturnedValue, columnName);
		}

		#region LoadByPrimaryKey

		public virtual bool LoadByPrimaryKey(System.Int64 idVehicleFileLinks)
		{
			// The entity's own connection setting decides the path, and any access type other than
			// DynamicSQL takes the stored-procedure path.
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idVehicleFileLinks);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idVehicleFileLinks);
		}

		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, System.Int64 idVehicleFileLinks)
		{
			// Same dispatch as the overload above, but the caller's access type overrides the
			// connection setting.
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idVehicleFileLinks);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idVehicleFileLinks);
		}

		private bool LoadByPrimaryKeyDynamic(System.Int64 idVehicleFileLinks)
		{
			VehicleFileLinksQuery query = new VehicleFileLinksQuery();
			// The group is set before ReadWriteDb because ReadWriteDb builds the name from the
			// query's current group. A primary-key load therefore never stays on the read-only
			// connection that the query constructor picks.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();			
			// Copying the name back leaves the entity and its query on one connection name.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdVehicleFileLinks == idVehicleFileLinks);

			// Load replaces the cached query with this one and logs the timing of the call.
			return this.Load(query);
		}

		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idVehicleFileLinks)
		{
			esParameters parms = new esParameters();
			// The parameter name must match the stored procedure's parameter, and the procedure
			// name itself comes from es.spLoadByPrimaryKey.
			parms.Add("IdVehicleFileLinks", idVehicleFileLinks);
			return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		#endregion
		
		#region SetProperties

		public override void SetProperties(IDictionary values)
		{
			// Keys are applied in the dictionary's enumeration order. An unknown key throws from
			// SetProperty, and any keys applied before it stay set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		public override void SetProperty(string name, object value)
		{
			// Metadata is looked up by property name, not by column name.
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(name);
			if (column != null)
			{
				// Null values and strings both go through the esStrings view, so "42" for
				// IdVehicle is parsed to 42 and null clears IdVehicle. A null or empty value
				// leaves IdVehicleFileLinks, VehicleFileLinkCreatedDate and VehicleFileLinkStatus
				// unchanged.
				if(value == null || value is System.String)
				{
					// Use the strongly typed property
					switch (name)
					{
						case "IdVehicleFileLinks": this.str.IdVehicleFileLinks = (string)value; break;
						case "IdVehicle": this.str.IdVehicle = (string)value; break;
						case "IdFileLocation": this.str.IdFileLocation = (string)value; break;
						case "VehicleFileLinkTitle": this.str.VehicleFileLinkTitle = (string)value; break;
						case "VehicleFileLinkNotes": this.str.VehicleFileLinkNotes = (string)value; break;
						case "VehicleFileLinkCreatedDate": this.str.VehicleFileLinkCreatedDate = (string)value; break;
						case "VehicleFileLinkCreatedIdUser": this.str.VehicleFileLinkCreatedIdUser = (string)value; break;
						case "VehicleFileLinkStatus": this.str.VehicleFileLinkStatus = (string)value; break;
					}
				}
				else
				{
					// A value is assigned only when its runtime type matches the column exactly.
					// For example, an Int32 given for IdVehicle sets nothing, yet
					// OnPropertyChanged still fires. VehicleFileLinkTitle and VehicleFileLinkNotes
					// have no case here, so a non-string value for them is ignored.
					switch (name)
					{
						case "IdVehicleFileLinks":
							if(value == null || value is System.Int64)
								this.IdVehicleFileLinks = (System.Int64)value;
							OnPropertyChanged("IdVehicleFileLinks");
							break;
						case "IdVehicle":
							if(value == null || value is System.Int64)
								this.IdVehicle = (System.Int64?)value;
							OnPropertyChanged("IdVehicle");
							break;
						case "IdFileLocation":
							if(value == null || value is System.Int64)
								this.IdFileLocation = (System.Int64?)value;
							OnPropertyChanged("IdFileLocation");
							break;
						case "VehicleFileLinkCreatedDate":
							if(value == null || value is System.DateTime)
								this.VehicleFileLinkCreatedDate = (System.DateTime)value;
							OnPropertyChanged("VehicleFileLinkCreatedDate");
							break;
						case "VehicleFileLinkCreatedIdUser":
							if(value == null || value is System.Int64)
								this.VehicleFileLinkCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("VehicleFileLinkCreatedIdUser");
							break;
						case "VehicleFileLinkStatus":
							if(value == null || value is System.Int32)
								this.VehicleFileLinkStatus = (System.Int32)value;
							OnPropertyChanged("VehicleFileLinkStatus");
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Columns the entity holds but whose property name has no metadata are written
				// directly by name.
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}
		#endregion
		
		/// <summary>
		/// Maps to VehicleFileLinks.IdVehicleFileLinks
		/// </summary>
		virtual public System.Int64 IdVehicleFileLinks
		{
			get
			{
				// Reading requires an assigned key, because .Value on a null result throws
				// InvalidOperationException.
				return base.GetSystemInt64(VehicleFileLinksMetadata.ColumnNames.IdVehicleFileLinks).Value;
			}
			set
			{
				if(base.SetSystemInt64(VehicleFileLinksMetadata.ColumnNames.IdVehicleFileLinks, value))
					this.OnPropertyChanged("IdVehicleFileLinks");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFileLinks.IdVehicle
		/// </summary>
		virtual public System.Int64? IdVehicle
		{
			get
			{
				return base.GetSystemInt64(VehicleFileLinksMetadata.ColumnNames.IdVehicle);
			}
			set
			{
				if(base.SetSystemInt64(VehicleFileLinksMetadata.ColumnNames.IdVehicle, value))
					this.OnPropertyChanged("IdVehicle");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFileLinks.IdFileLocation
		/// </summary>
		virtual public System.Int64? IdFileLocation
		{
			get
			{
				return base.GetSystemInt64(VehicleFileLinksMetadata.ColumnNames.IdFileLocation);
			}
			set
			{
				if(base.SetSystemInt64(VehicleFileLinksMetadata.ColumnNames.IdFileLocation, value))
					this.OnPropertyChanged("IdFileLocation");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFileLinks.VehicleFileLinkTitle
		/// </summary>
		virtual public System.String VehicleFileLinkTitle
		{
			get
			{
				// A database null reads as an empty string. VehicleFileLinkTitleIsNull and
				// VehicleFileLinkTitleOrDefaultValue tell null apart from empty.
				if(base.GetSystemString(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkTitle) == null)
					return String.Empty;
				return base.GetSystemString(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkTitle);
			}
			set
			{
			// Null skips the length check and is stored as null.
			if ( value != null )
			{
				// Reference the associated metadata
				EntitySpaces.Interfaces.esColumnMetadata c;
				c = this.Meta.Columns.FindByPropertyName
							(VehicleFileLinksMetadata.PropertyNames.VehicleFileLinkTitle);

				if ( c != null )
				{
					// The column's CharacterMaxLength caps the stored text, and a limit of 0 or
					// less turns truncation off. With a limit of 50, a 60-character title keeps
					// its first 50 characters and the rest is dropped silently.
					int charLimit = (int)c.CharacterMaxLength;
					if ( value.Length > charLimit && charLimit > 0)
					{
						value = value.Substring( 0, charLimit );
					}
				}
			}
			
				if(base.SetSystemString(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkTitle, value))
					this.OnPropertyChanged("VehicleFileLinkTitle");
			}
		}

		/// <summary>
		/// Maps to VehicleFileLinks.VehicleFileLinkNotes
		/// </summary>
		virtual public System.String VehicleFileLinkNotes
		{
			get
			{
				// Null reads as empty, as for the title.
				if(base.GetSystemString(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkNotes) == null)
					return String.Empty;
				return base.GetSystemString(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkNotes);
			}
			set
			{
			if ( value != null )
			{
				// Reference the associated metadata
				EntitySpaces.Interfaces.esColumnMetadata c;
				c = this.Meta.Columns.FindByPropertyName
							(VehicleFileLinksMetadata.PropertyNames.VehicleFileLinkNotes);

				if ( c != null )
				{
					// Same truncation rule as the title, using the notes column's own limit.
					int charLimit = (int)c.CharacterMaxLength;
					if ( value.Length > charLimit && charLimit > 0)
					{
						value = value.Substring( 0, charLimit );
					}
				}
			}
			
				if(base.SetSystemString(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkNotes, value))
					this.OnPropertyChanged("VehicleFileLinkNotes");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFileLinks.VehicleFileLinkCreatedDate
		/// </summary>
		virtual public System.DateTime VehicleFileLinkCreatedDate
		{
			get
			{
					System.DateTime? data = base.GetSystemDateTime(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkCreatedDate);
					// A stored SqlDateTime.MinValue reads back as DateTime.MinValue, mirroring the
					// setter, while a null column makes data.Value throw.
					return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value ? System.DateTime.MinValue : data.Value);
				
			}
			set
			{
				// Dates below SqlDateTime.MinValue, such as DateTime.MinValue, are raised to that
				// minimum because the SQL datetime type cannot hold them. The getter maps the
				// minimum back.
				if( value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				
				if(base.SetSystemDateTime(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkCreatedDate, value))
					this.OnPropertyChanged("VehicleFileLinkCreatedDate");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFileLinks.VehicleFileLinkCreatedIdUser
		/// </summary>
		virtual public System.Int64? VehicleFileLinkCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkCreatedIdUser);
			}
			set
			{
				if(base.SetSystemInt64(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkCreatedIdUser, value))
					this.OnPropertyChanged("VehicleFileLinkCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Maps to VehicleFileLinks.VehicleFileLinkStatus
		/// </summary>
		virtual public System.Int32 VehicleFileLinkStatus
		{
			get
			{
				// .Value requires a non-null status.
				return base.GetSystemInt32(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkStatus).Value;
			}
			set
			{
				if(base.SetSystemInt32(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkStatus, value))
					this.OnPropertyChanged("VehicleFileLinkStatus");
			}
		}

		#region String Properties

		
		virtual public string VehicleFileLinkTitleOrDefaultValue(string defaultValue)
		{
			// The raw column is checked, so a stored empty string is returned as it is and only
			// null yields defaultValue.
			if (this.GetSystemString(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkTitle) == null)
		  	    return defaultValue;
			else
			    return this.VehicleFileLinkTitle;
		}
		
		virtual public bool VehicleFileLinkTitleIsNull
		{
			get
			{
				// True only for a database null, which the property itself reports as an empty
				// string.
				return this.GetSystemString(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkTitle) == null;
			}
		}
		
		virtual public string VehicleFileLinkNotesOrDefaultValue(string defaultValue)
		{
			// Same null test as the title, applied to notes.
			if (this.GetSystemString(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkNotes) == null)
		  	    return defaultValue;
			else
			    return this.VehicleFileLinkNotes;
		}
		
		virtual public bool VehicleFileLinkNotesIsNull
		{
			get
			{
				return this.GetSystemString(VehicleFileLinksMetadata.ColumnNames.VehicleFileLinkNotes) == null;
			}
		}
		
		#endregion	

		#region Query Logic		
		protected void InitQuery(VehicleFileLinksQuery query)
		{
			// Load results are routed back into this entity through OnQueryLoaded.
			query.OnLoadDelegate = OnQueryLoaded;
			
			// A query that already has a connection keeps it; otherwise it takes the entity's
			// connection object.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// The cached query is shared by the Query property and Load, and Load replaces it.
		/// </summary>
		private VehicleFileLinksQuery query;		
		#endregion

		public VehicleFileLinksQuery Query
		{
			get
			{
				// The query is created once and then reused, so conditions added through Query
				// build up until Load swaps in another query.
				if (this.query == null)
				{
					this.query = new VehicleFileLinksQuery();
					this.query.es2.Connection.Name = ((IEntity)this).Connection.Name;
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		
		public bool Load(VehicleFileLinksQuery query)
		{	
			DateTime start = DateTime.UtcNow;
			
			// The passed query becomes the cached one, so Query returns it from here on, and its
			// LastQuery is the text that gets logged.
			this.query = query;
			this.InitQuery(this.query);
			bool success = this.Query.Load();
			DateTime end = DateTime.UtcNow;

			// The logged row count is always 1, whether or not a row was found.
			VehicleFileLinks.LogDatabasePerformance(start, end, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

			return success;
		}

		public int GetColumnLength(string columnName)
		{
			esColumnMetadata column = this.Meta.Columns.FindByPropertyName(columnName);
			if (column != null)
			{
				// This is the same property-name lookup that the string setters use to cap length.
				// An unknown name returns 0, which those setters treat as no limit.
				return (int)column.CharacterMaxLength;
			}
			return 0;
		}

		#region esStrings

        /// <summary>
		/// Provides direct access to the values of the this.entity's columns as string values, this.entity object performs
		/// the necessary conversions for you, you should set and get the strings as they would appear.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			#region Private Methods
			/// <summary>
			/// Each text property reads and writes through this entity's typed properties, so
			/// truncation, date clamping and change events all still apply.
			/// </summary>
			private esVehicleFileLinks entity;
			public esStrings(esVehicleFileLinks entity)
			{
				this.entity = entity;
			}
			#endregion
			
			#region Properties
			public System.String IdVehicleFileLinks
			{
				get
				{
					System.Int64? data = entity.IdVehicleFileLinks;
					// The key is read through the non-nullable property, so a null key throws
					// before the empty-string branch can run.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Null or empty text leaves the key unchanged, and non-numeric text throws
					// FormatException from Convert.ToInt64.
					if(value != null && value.Length > 0) entity.IdVehicleFileLinks = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdVehicle
			{
				get
				{
					System.Int64? data = entity.IdVehicle;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Empty text clears this nullable column, unlike the key setter above.
					if (value == null || value.Length == 0)	entity.IdVehicle = null;
					else entity.IdVehicle = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)	entity.IdFileLocation = null;
					else entity.IdFileLocation = System.Convert.ToInt64(value);
				}
			}
			
			public System.String VehicleFileLinkTitle
			{
				get
				{
					System.String data = entity.VehicleFileLinkTitle;
					// The entity property already turns null into an empty string, so the empty
					// branch here only matters for subclasses that override it.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)	entity.VehicleFileLinkTitle = null;
					else entity.VehicleFileLinkTitle = System.Convert.ToString(value);
				}
			}
			
			public System.String VehicleFileLinkNotes
			{
				get
				{
					System.String data = entity.VehicleFileLinkNotes;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)	entity.VehicleFileLinkNotes = null;
					else entity.VehicleFileLinkNotes = System.Convert.ToString(value);
				}
			}
			
			public System.String VehicleFileLinkCreatedDate
			{
				get
				{
					System.DateTime? data = entity.VehicleFileLinkCreatedDate;
					// The date is formatted with the current culture, and a value clamped to
					// SqlDateTime.MinValue reads back as the text of DateTime.MinValue.
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Text is parsed with the current culture, and null or empty text leaves the
					// date unchanged.
					if(value != null && value.Length > 0) entity.VehicleFileLinkCreatedDate = System.Convert.ToDateTime(value);
				}
			}
			
			public System.String VehicleFileLinkCreatedIdUser
			{
				get
				{
					System.Int64? data = entity.VehicleFileLinkCreatedIdUser;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					if (value == null || value.Length == 0)	entity.VehicleFileLinkCreatedIdUser = null;
					else entity.VehicleFileLinkCreatedIdUser = System.Convert.ToInt64(value);
				}
			}
			
			public System.String VehicleFileLinkStatus
			{
				get
				{
					System.Int32? data = entity.VehicleFileLinkStatus;
					return data == null ? String.Empty : System.Convert.ToString(data);
				}
				set
				{
					// Null or empty text leaves the status unchanged, and text that is not a valid
					// Int32 throws from Convert.ToInt32.
					if(value != null && value.Length > 0) entity.VehicleFileLinkStatus = System.Convert.ToInt32(value);
				}
			}

		#endregion
		}
		#endregion

		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// The backing field is NonSerialized, so after deserialization the view is rebuilt
				// here on first access.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}

		#region Private Members

		// ############ EXTRA ############
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				// This metadata supplies the property-name lookups that SetProperty,
				// GetColumnLength and the length limits depend on.
				return VehicleFileLinksMetadata.Meta();
			}
		}
		// ############ EXTRA ############

		[NonSerialized]
		private esStrings esstrings;
		#endregion				
	}
}
