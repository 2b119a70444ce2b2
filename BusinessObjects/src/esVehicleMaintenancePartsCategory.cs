/*
 * Abstract base for one VehicleMaintenancePartsCategory row. Typed properties read and write
 * column values through the EntitySpaces base, and a nested esStrings view converts them to and
 * from text. SessionData picks the connection name from the SQL1 key and the forced database
 * group, both at construction and whenever ForceDataBaseGroup changes the group. Loading by key
 * either builds a dynamic query on the read-write connection or calls a stored procedure. Every
 * dynamic load goes through Load(query), which hooks the query to this entity and logs timing.
 * Column facts such as length limits come from the shared VehicleMaintenancePartsCategoryMetadata
 * instance.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esVehicleMaintenancePartsCategory : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when choosing a connection. It is 0 until
		/// ForceDataBaseGroup sets it, and it is copied into the queries this entity builds for key
		/// loads.
		/// </summary>
		internal int forceDatabaseGroup;
		
	    public esVehicleMaintenancePartsCategory()
		{
			// Runs before any group can be forced, so here the connection name is always chosen
			// with group 0.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, @"VehicleMaintenancePartsCategory", "Constructor");
		}

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Recomputes the connection name so later work uses the forced group. A query already
			// created by the Query property keeps its old name.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, @"VehicleMaintenancePartsCategory", "ForceDataBaseGroup");
		}
		
		public object GetColumn(string columnName)
		{
			// The base column value is passed, with its column name, through
			// GlobalMetadata.GetColumnCheck before it is returned.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		///<summary>
		/// Loads an entity by primary key
		///	For loading an entity with multiple primary keys, use Query
		///</summary>
		/// <param name="idVehicleMaintenancePartsCategory">PK: IdVehicleMaintenancePartsCategory of VehicleMaintenancePartsCategory.</param>
		/// <remarks>Auto-generated on: 25/05/2020 00:26:35 PM</remarks>
		public virtual bool LoadByPrimaryKey(long idVehicleMaintenancePartsCategory)
		{
			// The access type of the entity's own connection decides between a dynamic query and
			// the stored procedure.
			if (this.es.Connection.SqlAccessType  == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idVehicleMaintenancePartsCategory);
			else
				return LoadByPrimaryKeyStoredProcedure(idVehicleMaintenancePartsCategory);
		}
		
		///<summary>
		/// Loads an entity by primary key
		///	For loading an entity with multiple primary keys, use Query
		///</summary>
		/// <param name="idVehicleMaintenancePartsCategory">PK: IdVehicleMaintenancePartsCategory of VehicleMaintenancePartsCategory.</param>
		/// <remarks>Auto-generated on: 25/05/2020 00:26:35 PM</remarks>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idVehicleMaintenancePartsCategory)
		{
			// Same choice as the overload above, except that the caller supplies the access type
			// instead of the connection.
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idVehicleMaintenancePartsCategory);
			else
				return LoadByPrimaryKeyStoredProcedure(idVehicleMaintenancePartsCategory);
		}
		
		
		private bool LoadByPrimaryKeyDynamic(long idVehicleMaintenancePartsCategory)
		{
			// The new query starts on the read-only SQL1RO key. Forcing the group first and then
			// calling ReadWriteDb moves it to SQL1 with this entity's group included.
			VehicleMaintenancePartsCategoryQuery query = new VehicleMaintenancePartsCategoryQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();		// we need to look in sql1
			// The entity takes over the query's connection name, so it stays on the database it
			// was loaded from.
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdVehicleMaintenancePartsCategory == idVehicleMaintenancePartsCategory);
			return Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idVehicleMaintenancePartsCategory)
		{
			esParameters parms = new esParameters();
			parms.Add("IdVehicleMaintenancePartsCategory",idVehicleMaintenancePartsCategory);
			// Calls the procedure named by es.spLoadByPrimaryKey with the key as its only
			// parameter, named the same as the key column.
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		
		#region SetProperties(IDictionary values) override
		public override void SetProperties(IDictionary values)
		{
			// Keys are applied one at a time through SetProperty, so an unknown name throws after
			// the earlier keys have already been set.
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}
		#endregion
		
		#region SetProperty( string name, object value ) override
		public override void SetProperty(string name, object value)
		{
			// Three routes: a name found in the metadata is set through the string or typed
			// properties; a name the base reports through ContainsColumn is set raw with
			// SetColumn; any other name throws.
			if (this.Meta.Columns.FindByPropertyName(name) != null)
			{
				#region String
                // Strings and null go through esStrings, which parses text. For example,
                // SetProperty("IdClient", "42") stores 42, and an empty string clears IdClient to
                // null.
                if (value is string || value == null)
				{
					switch (name)
					{
						case "IdVehicleMaintenancePartsCategory": this.str.IdVehicleMaintenancePartsCategory = (string)value; break;							
						case "IdClient": this.str.IdClient = (string)value; break;							
						case "VehicleMaintenancePartsCategoryTitle": this.str.VehicleMaintenancePartsCategoryTitle = (string)value; break;							
						case "VehicleMaintenancePartsCategoryGroup": this.str.VehicleMaintenancePartsCategoryGroup = (string)value; break;							
						case "VehicleMaintenancePartsCategoryStatus": this.str.VehicleMaintenancePartsCategoryStatus = (string)value; break;							
						default: break;
					}
				}
				#endregion
				
				#region Numeric
				else 
				{
					// A non-string value is assigned only when its boxed type matches exactly, so
					// an Int32 passed for IdClient is not stored. Title has no case here, so a
					// non-string value for it is ignored.
					switch (name)
					{
						case "IdVehicleMaintenancePartsCategory":
						
							if (value == null || value is System.Int64)
								this.IdVehicleMaintenancePartsCategory = (System.Int64)value;
							OnPropertyChanged("IdVehicleMaintenancePartsCategory");
							break;
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "VehicleMaintenancePartsCategoryGroup":
						
							if (value == null || value is System.Int32)
								this.VehicleMaintenancePartsCategoryGroup = (System.Int32)value;
							OnPropertyChanged("VehicleMaintenancePartsCategoryGroup");
							break;
						case "VehicleMaintenancePartsCategoryStatus":
						
							if (value == null || value is System.Int32)
								this.VehicleMaintenancePartsCategoryStatus = (System.Int32)value;
							OnPropertyChanged("VehicleMaintenancePartsCategoryStatus");
							break;
						default:
							break;
					}
				}
				#endregion
				
			}
			else if (this.ContainsColumn(name))
			{
				this.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}	
		#endregion
		
		///<summary>
		/// Maps to VehicleMaintenancePartsCategory.IdVehicleMaintenancePartsCategory
		///<summary>
		public virtual System.Int64 IdVehicleMaintenancePartsCategory
		{
			get
			{
				// Value on the nullable result throws InvalidOperationException when the column
				// holds no value.
				return base.GetSystemInt64(VehicleMaintenancePartsCategoryMetadata.ColumnNames.IdVehicleMaintenancePartsCategory).Value;
			}
			
			set
			{
				// PropertyChanged is raised only when the base setter returns true.
				if(base.SetSystemInt64(VehicleMaintenancePartsCategoryMetadata.ColumnNames.IdVehicleMaintenancePartsCategory, value))
					this.OnPropertyChanged("IdVehicleMaintenancePartsCategory");
			}
		}
		
		///<summary>
		/// Maps to VehicleMaintenancePartsCategory.IdClient
		///<summary>
		public virtual System.Int64? IdClient
		{
			get
			{
				// Returned as-is, so null passes through for this nullable column.
				return base.GetSystemInt64(VehicleMaintenancePartsCategoryMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(VehicleMaintenancePartsCategoryMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged("IdClient");
			}
		}
		
		///<summary>
		/// Maps to VehicleMaintenancePartsCategory.VehicleMaintenancePartsCategoryTitle
		///<summary>
		public virtual System.String VehicleMaintenancePartsCategoryTitle
		{
			get
			{
				// A null column is returned as an empty string, so callers of this getter never
				// receive null.
				System.String data = base.GetSystemString(VehicleMaintenancePartsCategoryMetadata.ColumnNames.VehicleMaintenancePartsCategoryTitle);
				return data == null ? string.Empty : data;
			}
			
			set
			{
				// The limit comes from metadata and is 200 for this column. A 250-character value
				// is cut to its first 200 characters, and a limit of 0 turns truncation off.
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName(VehicleMaintenancePartsCategoryMetadata.PropertyNames.VehicleMaintenancePartsCategoryTitle);
				if (col != null)
				{
					int maxLength = (int)col.CharacterMaxLength;
					if (value != null && value.Length > maxLength && maxLength > 0)
						value = value.Substring(0, maxLength);
				}
				if(base.SetSystemString(VehicleMaintenancePartsCategoryMetadata.ColumnNames.VehicleMaintenancePartsCategoryTitle, value))
					this.OnPropertyChanged("VehicleMaintenancePartsCategoryTitle");
			}
		}
		
		///<summary>
		/// Maps to VehicleMaintenancePartsCategory.VehicleMaintenancePartsCategoryGroup
		///<summary>
		public virtual System.Int32 VehicleMaintenancePartsCategoryGroup
		{
			get
			{
				return base.GetSystemInt32(VehicleMaintenancePartsCategoryMetadata.ColumnNames.VehicleMaintenancePartsCategoryGroup).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(VehicleMaintenancePartsCategoryMetadata.ColumnNames.VehicleMaintenancePartsCategoryGroup, value))
					this.OnPropertyChanged("VehicleMaintenancePartsCategoryGroup");
			}
		}
		
		///<summary>
		/// Maps to VehicleMaintenancePartsCategory.VehicleMaintenancePartsCategoryStatus
		///<summary>
		public virtual System.Int32 VehicleMaintenancePartsCategoryStatus
		{
			get
			{
				return base.GetSystemInt32(VehicleMaintenancePartsCategoryMetadata.ColumnNames.VehicleMaintenancePartsCategoryStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(VehicleMaintenancePartsCategoryMetadata.ColumnNames.VehicleMaintenancePartsCategoryStatus, value))
					this.OnPropertyChanged("VehicleMaintenancePartsCategoryStatus");
			}
		}
		
		/// <summary>
		/// The text view is created on first access. Its backing field is not serialized, so after
		/// deserialization the view is rebuilt the next time it is read.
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
		
		#region esStrings

		/// <summary>
		/// Text view over the entity's columns, used by SetProperty for string input. Getters
		/// format with ToString. Setters parse with Convert, which throws FormatException for text
		/// that is not a number.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esVehicleMaintenancePartsCategory entity)
			{
				this.entity = entity;
			}
			

            public System.String IdVehicleMaintenancePartsCategory
            {
                get
                {
					System.Int64? data = entity.IdVehicleMaintenancePartsCategory;
					return data == null ? String.Empty : data.ToString();
				}
				
                set
                {
					// Null or empty text leaves the key unchanged, because the property cannot
					// hold null.
					if (!string.IsNullOrEmpty(value))
						entity.IdVehicleMaintenancePartsCategory = Convert.ToInt64(value);
				}				
            }
            
            public System.String IdClient
            {
                get
                {
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : data.ToString();
				}
				
                set
                {
					// IdClient is nullable, so empty text clears it to null.
					if(string.IsNullOrEmpty(value))
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}				
            }
            
            public System.String VehicleMaintenancePartsCategoryTitle
            {
                get
                {
					System.String data = entity.VehicleMaintenancePartsCategoryTitle;
					return data == null ? string.Empty : data.ToString();
				}
				
                set
                {
					// Empty text stores null, which the entity's getter then reports as an empty
					// string.
					if(string.IsNullOrEmpty(value))
                        entity.VehicleMaintenancePartsCategoryTitle = null;
					else
						entity.VehicleMaintenancePartsCategoryTitle = Convert.ToString(value);
				}				
            }
            
            public System.String VehicleMaintenancePartsCategoryGroup
            {
                get
                {
					System.Int32? data = entity.VehicleMaintenancePartsCategoryGroup;
					return data == null ? String.Empty : data.ToString();
				}
				
                set
                {
					// As with the key, empty text leaves this non-nullable column unchanged.
					if (!string.IsNullOrEmpty(value))
						entity.VehicleMaintenancePartsCategoryGroup = Convert.ToInt32(value);
				}				
            }
            
            public System.String VehicleMaintenancePartsCategoryStatus
            {
                get
                {
					System.Int32? data = entity.VehicleMaintenancePartsCategoryStatus;
					return data == null ? String.Empty : data.ToString();
				}
				
                set
                {
					if (!string.IsNullOrEmpty(value))
						entity.VehicleMaintenancePartsCategoryStatus = Convert.ToInt32(value);
				}				
            }			


			private esVehicleMaintenancePartsCategory entity;
		}
		#endregion
		
		[NonSerialized]
		private esStrings esstrings = null;

		/// <summary>
		/// Every instance shares the single metadata object returned by
		/// VehicleMaintenancePartsCategoryMetadata.Meta().
		/// </summary>
		protected override IMetadata Meta
		{
			get
			{
				return VehicleMaintenancePartsCategoryMetadata.Meta();
			}
		}

		///<summary>
		/// Query Object for VehicleMaintenancePartsCategory
		///<summary>
		public VehicleMaintenancePartsCategoryQuery Query
		{
			get
			{
 				// Built on first access with the entity's current connection name, then hooked by
 				// InitQuery.
 				if(this.query == null)
				{
					this.query = new VehicleMaintenancePartsCategoryQuery();
					this.query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
				return this.query;
			}
		}
		
		///<summary>
		/// Loads an entity using a dynamic query.
		///</summary>
		/// <remarks>Auto-generated on: 25/05/2020 00:26:35 PM</remarks>
		public bool Load(VehicleMaintenancePartsCategoryQuery query)
		{
			DateTime startTime = DateTime.UtcNow;
			// The given query replaces any earlier one, so the Query property returns it from now
			// on.
			this.query = query;
			this.InitQuery(this.query);
			bool result = Query.Load();
			DateTime finishTime = DateTime.UtcNow;
			// Timing is logged with a row count of 1 and the SQL text the query last ran.
			VehicleMaintenancePartsCategory.LogDatabasePerformance(startTime, finishTime, QueryTypes.Load, 1, query.es.LastQuery);
			return result;
		}

		
		#region Members that Hook up to the Query
		private VehicleMaintenancePartsCategoryQuery query = null;
	
		protected void InitQuery(VehicleMaintenancePartsCategoryQuery query)
		{
			// OnLoadDelegate hands the query's load result to this entity's OnQueryLoaded.
			query.OnLoadDelegate = this.OnQueryLoaded;
				
			// A query that already has a connection keeps it; only a query without one borrows the
			// entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		

				
		/// <summary>
		/// Return the length of the Property as defined in the database table.
		/// </summary>
		/// <param name="columnName">PropertyName for the Column</param>
		/// <returns>0 if no max length</returns>
		public int GetColumnLength(string columnName)
		{
			// Looks the column up by property name. An unknown name returns 0;
			// VehicleMaintenancePartsCategoryTitle returns 200.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
			{
				return (int)col.CharacterMaxLength;
			}
			
			return 0;
		}

	}
}
