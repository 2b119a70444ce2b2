using System;
using System.Data;
using System.Data.SqlTypes;
#if !(MONO)
using System.Data.SqlClient;
#endif
using EntitySpaces;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esSmsSent : esEntity
	{
		internal int forceDatabaseGroup = 0;
	
		public esSmsSent()
		{
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1,
                forceDatabaseGroup,
                "SmsSent",
                "Constructor");
		}		
	
        public void ForceDataBaseGroup(int databaseGroupEnumVal)
        {
            forceDatabaseGroup = databaseGroupEnumVal;
            es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(
                DataAccess.SessionData.SQL1,
                forceDatabaseGroup,
                "SmsSent",
                "ForceDataBaseGroup");
        }
    

		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// 	Loads an entity instance from the data source using the provided
		///		IdSmsSent: 
		/// </remarks>
		/// <param name="idSmsSent">IdSmsSent</param> 
		/// <returns>bool - true if successful, false if failed</returns>
		virtual public bool LoadByPrimaryKey(System.Int64 idSmsSent)
		{
			if (es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idSmsSent);

			return LoadByPrimaryKeyStoredProcedure(idSmsSent);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// 	Loads an entity instance from the data source using the provided
		///		IdSmsSent: 
		/// </remarks>
		/// <param name="sqlAccessType">An enum designating the access method to use, DynamicSQL or StoredProcedures</param> 
		/// <param name="idSmsSent">IdSmsSent</param> 
		/// <returns>bool - true if successful, false if failed</returns>
		virtual public bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idSmsSent)
		{
			if (sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idSmsSent);

			return LoadByPrimaryKeyStoredProcedure(idSmsSent);
		}		
		
		/// <summary>
		/// Loads an entity by primary key using dynamic SQL
		/// </summary>
		/// <remarks>
		/// 	Loads an entity instance from the data source using the provided
		///		IdSmsSent: 
		/// </remarks>
		/// <param name="idSmsSent">IdSmsSent</param> 
		/// <returns>bool - true if successful, false if failed</returns>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idSmsSent)
		{
            SmsSentQuery query = new SmsSentQuery();
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
            query.ReadWriteDb();

            es.Connection.Name = query.es2.Connection.Name;
         
			query.Where(query.IdSmsSent == idSmsSent);
		
			return Load(query);
		}

		
		/// <summary>
		/// Loads an entity by primary key using the stored procedure provided.
		/// </summary>
		/// <remarks>
		/// Loads an entity by primary key using the stored procedure provided.
		/// </remarks>
		/// <param name="idSmsSent">IdSmsSent</param> 
		/// <returns>bool - true if successful, false if failed</returns>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idSmsSent)
		{
			esParameters parms = new esParameters();
			parms.Add("IdSmsSent",idSmsSent);		
		
			return Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#region SetProperty, OnProperty, & Properties
		
		/// <summary>
		/// Sets the values for the properties/columns.
		/// </summary>
		/// <remarks>
		/// Use the strongly typed properties, this function is intended for use by
		/// code generators or in the case of extreme need.
		/// </remarks>
		/// <param name="values">
		/// A dictionary of column/property names and their new values.
		/// </param>		
		override public void SetProperties(System.Collections.IDictionary values)
		{
			foreach (string key in values.Keys)
			{
				SetProperty(key, values[key]);
			}
		}
		
		/// <summary>
		/// Sets the value for the property/column.
		/// </summary>
		/// <remarks>
		/// Use the strongly typed properties, this function is intended for use by
		/// code generators or in the case of extreme need.
		/// </remarks>
		/// <param name="name">
		/// A string that contains the column/propert mame.
		/// Also, there is an enum on each business entity that contains the mappings.
		/// </param>
		/// <param name="value">
		/// The new value for the property/column.  Must be of the correct data type.
		/// </param>		
		override public void SetProperty(string name, object value)
		{
			
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			if (col != null)
			{
				if (value == null || value is System.String)
				{
					switch (name)
					{
						case "IdSmsSent": this.str.IdSmsSent = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "SmsSentStatus": this.str.SmsSentStatus = (string)value; break;
						case "SmsSentCreatedDate": this.str.SmsSentCreatedDate = (string)value; break;
						case "SmsSentCreatedIdUser": this.str.SmsSentCreatedIdUser = (string)value; break;
						case "SmsSentBody": this.str.SmsSentBody = (string)value; break;
						case "SmsSentPhone": this.str.SmsSentPhone = (string)value; break;
						case "SmsProvider": this.str.SmsProvider = (string)value; break;
						case "SmsProviderCost": this.str.SmsProviderCost = (string)value; break;
						case "SmsClientCharged": this.str.SmsClientCharged = (string)value; break;
						case "SmsTableLinkType": this.str.SmsTableLinkType = (string)value; break;
						case "SmsTableLinkFkId": this.str.SmsTableLinkFkId = (string)value; break;
						case "SmsProviderId": this.str.SmsProviderId = (string)value; break;
						case "SmsUnitsCharged": this.str.SmsUnitsCharged = (string)value; break;
						case "SmsSentTime": this.str.SmsSentTime = (string)value; break;
						case "SmsAckTime": this.str.SmsAckTime = (string)value; break;
						case "SmsLinkViewCount": this.str.SmsLinkViewCount = (string)value; break;
						case "SmsSentBodyCrc": this.str.SmsSentBodyCrc = (string)value; break;
						case "SmsNoCharge": this.str.SmsNoCharge = (string)value; break;
					}
				}
				else
				{
					switch (name)
					{
						case "IdSmsSent": if (value == null || value is System.Int64)
								this.IdSmsSent = (System.Int64)value;
							OnPropertyChanged("IdSmsSent");
							break;
						case "IdClient": if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							OnPropertyChanged("IdClient");
							break;
						case "SmsSentStatus": if (value == null || value is System.Int32)
								this.SmsSentStatus = (System.Int32)value;
							OnPropertyChanged("SmsSentStatus");
							break;
						case "SmsSentCreatedDate": if (value == null || value is System.DateTime)
								this.SmsSentCreatedDate = (System.DateTime)value;
							OnPropertyChanged("SmsSentCreatedDate");
							break;
						case "SmsSentCreatedIdUser": if (value == null || value is System.Int64)
								this.SmsSentCreatedIdUser = (System.Int64?)value;
							OnPropertyChanged("SmsSentCreatedIdUser");
							break;
						case "SmsProvider": if (value == null || value is System.Int32)
								this.SmsProvider = (System.Int32)value;
							OnPropertyChanged("SmsProvider");
							break;
						case "SmsProviderCost": if (value == null || value is System.Decimal)
								this.SmsProviderCost = (System.Decimal?)value;
							OnPropertyChanged("SmsProviderCost");
							break;
						case "SmsClientCharged": if (value == null || value is System.Decimal)
								this.SmsClientCharged = (System.Decimal?)value;
							OnPropertyChanged("SmsClientCharged");
							break;
						case "SmsTableLinkType": if (value == null || value is System.Int32)
								this.SmsTableLinkType = (System.Int32)value;
							OnPropertyChanged("SmsTableLinkType");
							break;
						case "SmsTableLinkFkId": if (value == null || value is System.Int64)
								this.SmsTableLinkFkId = (System.Int64?)value;
							OnPropertyChanged("SmsTableLinkFkId");
							break;
						case "SmsUnitsCharged": if (value == null || value is System.Decimal)
								this.SmsUnitsCharged = (System.Decimal?)value;
							OnPropertyChanged("SmsUnitsCharged");
							break;
						case "SmsSentTime": if (value == null || value is System.DateTime)
								this.SmsSentTime = (System.DateTime?)value;
							OnPropertyChanged("SmsSentTime");
							break;
						case "SmsAckTime": if (value == null || value is System.DateTime)
								this.SmsAckTime = (System.DateTime?)value;
							OnPropertyChanged("SmsAckTime");
							break;
						case "SmsLinkViewCount": if (value == null || value is System.Int32)
								this.SmsLinkViewCount = (System.Int32?)value;
							OnPropertyChanged("SmsLinkViewCount");
							break;
						case "SmsNoCharge": if (value == null || value is System.Boolean)
								this.SmsNoCharge = (System.Boolean?)value;
							OnPropertyChanged("SmsNoCharge");
							break;
					}
				}
			}
			else if (base.ContainsColumn(name))
			{
					base.SetColumn(name, value);
			}
			else
			{
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}

		/// <summary>
		/// Gets or sets the IdSmsSent property. 
		/// </summary>
		/// <value>This type is System.Int64.</value>
		virtual public System.Int64 IdSmsSent
		{
			get
			{
				return base.GetSystemInt64("IdSmsSent").Value;
			}
			
			set
			{
				if(base.SetSystemInt64("IdSmsSent", value))
					OnPropertyChanged("IdSmsSent");
			}
		}

		/// <summary>
		/// Gets or sets the IdClient property. 
		/// </summary>
		/// <value>This type is System.Int64.</value>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}
			
			set
			{
				if(base.SetSystemInt64("IdClient", value))
					OnPropertyChanged("IdClient");
			}
		}

		/// <summary>
		/// Gets or sets the SmsSentStatus property. 
		/// </summary>
		/// <value>This type is System.Int32.</value>
		virtual public System.Int32 SmsSentStatus
		{
			get
			{
				return base.GetSystemInt32("SmsSentStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("SmsSentStatus", value))
					OnPropertyChanged("SmsSentStatus");
			}
		}
		
		/// <summary>
		/// Gets or sets the SmsSentCreatedDate property. 
		/// </summary>
		/// <value>This type is System.DateTime.</value>
		virtual public System.DateTime SmsSentCreatedDate
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("SmsSentCreatedDate");
				if (data.Value == SqlDateTime.MinValue.Value)
					return DateTime.MinValue;
				return data.Value;
			}
			
			set
			{
				System.DateTime? converted = (System.DateTime?)value;
				// This tests for pre 1-Jan-1753 and sets it to that date, because SQL Datetime will error
				if (converted != null && converted.Value < SqlDateTime.MinValue.Value)
					 value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime("SmsSentCreatedDate", value))
					OnPropertyChanged("SmsSentCreatedDate");
			}
		}

		/// <summary>
		/// Gets or sets the SmsSentCreatedIdUser property. 
		/// </summary>
		/// <value>This type is System.Int64.</value>
		virtual public System.Int64? SmsSentCreatedIdUser
		{
			get
			{
				return base.GetSystemInt64("SmsSentCreatedIdUser");
			}
			
			set
			{
				if(base.SetSystemInt64("SmsSentCreatedIdUser", value))
					OnPropertyChanged("SmsSentCreatedIdUser");
			}
		}
		
		/// <summary>
		/// Gets or sets the SmsSentBody property. 
		/// </summary>
		/// <value>This type is System.String.</value>
		virtual public System.String SmsSentBody
		{
			get
			{
				System.String data = base.GetSystemString("SmsSentBody");
				if (data == null)
					return String.Empty;
				return data;
			}
			
			set
			{
				// Validate the value based on the maximum length
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("SmsSentBody");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0)
							value = value.Substring(0, max);
					}
				}
			
				if(base.SetSystemString("SmsSentBody", value))
					OnPropertyChanged("SmsSentBody");
			}
		}
		
		/// <summary>
		/// Gets or sets the SmsSentPhone property. 
		/// </summary>
		/// <value>This type is System.String.</value>
		virtual public System.String SmsSentPhone
		{
			get
			{
				System.String data = base.GetSystemString("SmsSentPhone");
				if (data == null)
					return String.Empty;
				return data;
			}
			
			set
			{
				// Validate the value based on the maximum length
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("SmsSentPhone");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0)
							value = value.Substring(0, max);
					}
				}
			
				if(base.SetSystemString("SmsSentPhone", value))
					OnPropertyChanged("SmsSentPhone");
			}
		}

		/// <summary>
		/// Gets or sets the SmsProvider property. 
		/// </summary>
		/// <value>This type is System.Int32.</value>
		virtual public System.Int32 SmsProvider
		{
			get
			{
				return base.GetSystemInt32("SmsProvider").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("SmsProvider", value))
					OnPropertyChanged("SmsProvider");
			}
		}

		/// <summary>
		/// Gets or sets the SmsProviderCost property. 
		/// </summary>
		/// <value>This type is System.Decimal.</value>
		virtual public System.Decimal? SmsProviderCost
		{
			get
			{
				return base.GetSystemDecimal("SmsProviderCost");
			}
			
			set
			{
				if(base.SetSystemDecimal("SmsProviderCost", value))
					OnPropertyChanged("SmsProviderCost");
			}
		}

		/// <summary>
		/// Gets or sets the SmsClientCharged property. 
		/// </summary>
		/// <value>This type is System.Decimal.</value>
		virtual public System.Decimal? SmsClientCharged
		{
			get
			{
				return base.GetSystemDecimal("SmsClientCharged");
			}
			
			set
			{
				if(base.SetSystemDecimal("SmsClientCharged", value))
					OnPropertyChanged("SmsClientCharged");
			}
		}

		/// <summary>
		/// Gets or sets the SmsTableLinkType property. 
		/// </summary>
		/// <value>This type is System.Int32.</value>
		virtual public System.Int32 SmsTableLinkType
		{
			get
			{
				return base.GetSystemInt32("SmsTableLinkType").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("SmsTableLinkType", value))
					OnPropertyChanged("SmsTableLinkType");
			}
		}

		/// <summary>
		/// Gets or sets the SmsTableLinkFkId property. 
		/// </summary>
		/// <value>This type is System.Int64.</value>
		virtual public System.Int64? SmsTableLinkFkId
		{
			get
			{
				return base.GetSystemInt64("SmsTableLinkFkId");
			}
			
			set
			{
				if(base.SetSystemInt64("SmsTableLinkFkId", value))
					OnPropertyChanged("SmsTableLinkFkId");
			}
		}
		
		/// <summary>
        /// Maps to SmsSent.SmsProviderId
		/// </summary>
		virtual public System.String SmsProviderIdOrDefaultValue(string defaultValue)
		{
			System.String data = base.GetSystemString("SmsProviderId");
			if(data == null)
				return defaultValue;
            return SmsProviderId;
		}

		/// <summary>
        /// Maps to SmsSent.SmsProviderId
		/// </summary>
		virtual public bool SmsProviderIdIsNull
		{
			get
			{
				bool isNull = base.GetSystemString("SmsProviderId") == null;
				return isNull;
			}
		}
		
		/// <summary>
		/// Gets or sets the SmsProviderId property. 
		/// </summary>
		/// <value>This type is System.String.</value>
		virtual public System.String SmsProviderId
		{
			get
			{
				System.String data = base.GetSystemString("SmsProviderId");
				if (data == null)
					return String.Empty;
				return data;
			}
			
			set
			{
				// Validate the value based on the maximum length
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("SmsProviderId");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0)
							value = value.Substring(0, max);
					}
				}
			
				if(base.SetSystemString("SmsProviderId", value))
					OnPropertyChanged("SmsProviderId");
			}
		}

		/// <summary>
		/// Gets or sets the SmsUnitsCharged property. 
		/// </summary>
		/// <value>This type is System.Decimal.</value>
		virtual public System.Decimal? SmsUnitsCharged
		{
			get
			{
				return base.GetSystemDecimal("SmsUnitsCharged");
			}
			
			set
			{
				if(base.SetSystemDecimal("SmsUnitsCharged", value))
					OnPropertyChanged("SmsUnitsCharged");
			}
		}
		
		/// <summary>
		/// Gets or sets the SmsSentTime property. 
		/// </summary>
		/// <value>This type is System.DateTime.</value>
		virtual public System.DateTime? SmsSentTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("SmsSentTime");
				if (data != null)
				{
					if (data.Value == SqlDateTime.MinValue.Value)
						return DateTime.MinValue;
				}
				return data;
			}
			
			set
			{
				System.DateTime? converted = (System.DateTime?)value;
				// This tests for pre 1-Jan-1753 and sets it to that date, because SQL Datetime will error
				if (converted != null && converted.Value < SqlDateTime.MinValue.Value)
					 value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime("SmsSentTime", value))
					OnPropertyChanged("SmsSentTime");
			}
		}
		
		/// <summary>
		/// Gets or sets the SmsAckTime property. 
		/// </summary>
		/// <value>This type is System.DateTime.</value>
		virtual public System.DateTime? SmsAckTime
		{
			get
			{
				System.DateTime? data = base.GetSystemDateTime("SmsAckTime");
				if (data != null)
				{
					if (data.Value == SqlDateTime.MinValue.Value)
						return DateTime.MinValue;
				}
				return data;
			}
			
			set
			{
				System.DateTime? converted = (System.DateTime?)value;
				// This tests for pre 1-Jan-1753 and sets it to that date, because SQL Datetime will error
				if (converted != null && converted.Value < SqlDateTime.MinValue.Value)
					 value = SqlDateTime.MinValue.Value;

				if(base.SetSystemDateTime("SmsAckTime", value))
					OnPropertyChanged("SmsAckTime");
			}
		}

		/// <summary>
		/// Gets or sets the SmsLinkViewCount property. 
		/// </summary>
		/// <value>This type is System.Int32.</value>
		virtual public System.Int32? SmsLinkViewCount
		{
			get
			{
				return base.GetSystemInt32("SmsLinkViewCount");
			}
			
			set
			{
				if(base.SetSystemInt32("SmsLinkViewCount", value))
					OnPropertyChanged("SmsLinkViewCount");
			}
		}
		
		/// <summary>
        /// Maps to SmsSent.SmsSentBodyCrc
		/// </summary>
		virtual public System.String SmsSentBodyCrcOrDefaultValue(string defaultValue)
		{
			System.String data = base.GetSystemString("SmsSentBodyCrc");
			if(data == null)
				return defaultValue;
            return SmsSentBodyCrc;
		}

		/// <summary>
        /// Maps to SmsSent.SmsSentBodyCrc
		/// </summary>
		virtual public bool SmsSentBodyCrcIsNull
		{
			get
			{
				bool isNull = base.GetSystemString("SmsSentBodyCrc") == null;
				return isNull;
			}
		}
		
		/// <summary>
		/// Gets or sets the SmsSentBodyCrc property. 
		/// </summary>
		/// <value>This type is System.String.</value>
		virtual public System.String SmsSentBodyCrc
		{
			get
			{
				System.String data = base.GetSystemString("SmsSentBodyCrc");
				if (data == null)
					return String.Empty;
				return data;
			}
			
			set
			{
				// Validate the value based on the maximum length
				esColumnMetadata col = this.Meta.Columns.FindByPropertyName("SmsSentBodyCrc");
				if (col != null)
				{
					int max = col.CharacterMaxLength;
					if (value != null)
					{
						if (value.Length > max && max > 0)
							value = value.Substring(0, max);
					}
				}
			
				if(base.SetSystemString("SmsSentBodyCrc", value))
					OnPropertyChanged("SmsSentBodyCrc");
			}
		}
		
		/// <summary>
		/// Gets or sets the SmsNoCharge property. 
		/// </summary>
		/// <value>This type is System.Boolean.</value>
		virtual public System.Boolean? SmsNoCharge
		{
			get
			{
				return base.GetSystemBoolean("SmsNoCharge");
			}
			
			set
			{
				if(base.SetSystemBoolean("SmsNoCharge", value))
					OnPropertyChanged("SmsNoCharge");
			}
		}
		#endregion
		



		#region String Properties

		/// <summary>
		/// Gets a helper that reads and writes each property as a string.
		/// </summary>
		/// <remarks>
		/// You should consider using the strongly typed property instead of this one.  Example usage:
		/// if(esSmsSent.str.property != null) Console.WriteLine("Do something");
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public esSmsSent.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esSmsSent.esStrings(this);
				}
		
				return esstrings;
			}
		}
		
		#endregion
		
		#region EntityMetadata
		
		protected override IMetadata Meta
		{
		      get { return SmsSentMetadata.Meta(); }
		}
		#endregion
		
		#region Query Logic
		protected void InitQuery(SmsSentQuery query)
		{
			query.OnLoadDelegate = OnQueryLoaded;
			if(!query.es2.HasConnection)
				query.es2.Connection = ((IEntity)this).Connection;
		}
		#endregion
		
		private SmsSentQuery query;

	    [NonSerialized]
	    private esSmsSent.esStrings esstrings;

		public SmsSentQuery Query
		{
			get
			{
				if(query == null)
				{
					query = new SmsSentQuery();
		            query.es2.Connection.Name = this.es.Connection.Name;
					this.InitQuery(query);
				}
	
				return query;
			}
		}
		
		/// <summary>
		/// Loads an entity by an esSmsSentQuery instance.
		/// </summary>
		/// <remarks>
		/// 	Requires a esSmsSentQuery instance which acts as a query source.
		/// </remarks>
		/// <param name="query">esSmsSentQuery instance.  If null a default query instance with all fields is used.</param> 
		/// <returns>bool - true if successful, false if failed</returns>
		public bool Load(SmsSentQuery query)
		{
            DateTime dtStart = DateTime.UtcNow;
            this.query = query;

			this.InitQuery(this.query);
			bool ret = this.Query.Load();

            DateTime dtStop = DateTime.UtcNow;
            SmsSent.LogDatabasePerformance(dtStart, dtStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);

            return ret;
		}	

		#region String Property Helpers

		public int GetColumnLength(string columnName)
		{
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
			if (col != null)
				return col.CharacterMaxLength;
	
			return 0;
		}
		#endregion

		#region esStrings
		/// <summary>
		/// This nested class is used to get or set a string version of each property.  It 
		/// has no useful purpose for the typical developer, but is provided if someone
		/// wants to write something generic that loops through the properties and accesses
		/// the values as strings.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Intended to be used only internally by EntitySpaces, this nested class is used 
			/// to get or set properties types as strings (ex: esSmsSent.str.property = \"6/21/2007\");
			/// </summary>
			/// <param name="entity">The underlying esSmsSent instance.</param>
			public esStrings(esSmsSent entity)
			{
				this.entity = entity;
			}
		#region IdSmsSent
		
		/// <summary>
		/// Gets or sets the IdSmsSent property for this instance as a string
		/// </summary>
		public System.String IdSmsSent
		{
			get
			{
				System.Int64? data = entity.IdSmsSent;
				if (data == null) return String.Empty;
				return Convert.ToString(data);
			}
			
			set
			{
				if (value != null && value.Length > 0)
					entity.IdSmsSent = Convert.ToInt64(value);
			}
		}
		#endregion
		
		#region IdClient
		
		/// <summary>
		/// Gets or sets the IdClient property for this instance as a string
		/// </summary>
		public System.String IdClient
		{
			get
			{
				System.Int64? data = entity.IdClient;
				if (data == null) return String.Empty;
				return Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.IdClient = null;
				else
					entity.IdClient = Convert.ToInt64(value);
			}
		}
		#endregion
		
		#region SmsSentStatus
		
		/// <summary>
		/// Gets or sets the SmsSentStatus property for this instance as a string
		/// </summary>
		public System.String SmsSentStatus
		{
			get
			{
				System.Int32? data = entity.SmsSentStatus;
				if (data == null) return String.Empty;
				return Convert.ToString(data);
			}
			
			set
			{
				if (value != null && value.Length > 0)
					entity.SmsSentStatus = Convert.ToInt32(value);
			}
		}
		#endregion
		
		#region SmsSentCreatedDate
		
		/// <summary>
		/// Gets or sets the SmsSentCreatedDate property for this instance as a string
		/// </summary>
		public System.String SmsSentCreatedDate
		{
			get
			{
				System.DateTime? data = entity.SmsSentCreatedDate;
				return Convert.ToString(data);
			}
			
			set
			{
				if (value != null && value.Length > 0)
					entity.SmsSentCreatedDate = Convert.ToDateTime(value);
			}
		}
		#endregion
		
		#region SmsSentCreatedIdUser
		
		/// <summary>
		/// Gets or sets the SmsSentCreatedIdUser property for this instance as a string
		/// </summary>
		public System.String SmsSentCreatedIdUser
		{
			get
			{
				System.Int64? data = entity.SmsSentCreatedIdUser;
				if (data == null) return String.Empty;
				return Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsSentCreatedIdUser = null;
				else
					entity.SmsSentCreatedIdUser = Convert.ToInt64(value);
			}
		}
		#endregion
		
		#region SmsSentBody
		
		/// <summary>
		/// Gets or sets the SmsSentBody property for this instance as a string
		/// </summary>
		public System.String SmsSentBody
		{
			get
			{
				System.String data = entity.SmsSentBody;
				if (data == null) return String.Empty;
				return data;
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsSentBody = null;
				else
					entity.SmsSentBody = Convert.ToString(value);
			}
		}
		#endregion
		
		#region SmsSentPhone
		
		/// <summary>
		/// Gets or sets the SmsSentPhone property for this instance as a string
		/// </summary>
		public System.String SmsSentPhone
		{
			get
			{
				System.String data = entity.SmsSentPhone;
				if (data == null) return String.Empty;
				return data;
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsSentPhone = null;
				else
					entity.SmsSentPhone = Convert.ToString(value);
			}
		}
		#endregion
		
		#region SmsProvider
		
		/// <summary>
		/// Gets or sets the SmsProvider property for this instance as a string
		/// </summary>
		public System.String SmsProvider
		{
			get
			{
				System.Int32? data = entity.SmsProvider;
				if (data == null) return String.Empty;
				return Convert.ToString(data);
			}
			
			set
			{
				if (value != null && value.Length > 0)
					entity.SmsProvider = Convert.ToInt32(value);
			}
		}
		#endregion
		
		#region SmsProviderCost
		
		/// <summary>
		/// Gets or sets the SmsProviderCost property for this instance as a string
		/// </summary>
		public System.String SmsProviderCost
		{
			get
			{
				System.Decimal? data = entity.SmsProviderCost;
				if (data == null) return String.Empty;
				return Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsProviderCost = null;
				else
					entity.SmsProviderCost = Convert.ToDecimal(value);
			}
		}
		#endregion
		
		#region SmsClientCharged
		
		/// <summary>
		/// Gets or sets the SmsClientCharged property for this instance as a string
		/// </summary>
		public System.String SmsClientCharged
		{
			get
			{
				System.Decimal? data = entity.SmsClientCharged;
				if (data == null) return String.Empty;
				return Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsClientCharged = null;
				else
					entity.SmsClientCharged = Convert.ToDecimal(value);
			}
		}
		#endregion
		
		#region SmsTableLinkType
		
		/// <summary>
		/// Gets or sets the SmsTableLinkType property for this instance as a string
		/// </summary>
		public System.String SmsTableLinkType
		{
			get
			{
				System.Int32? data = entity.SmsTableLinkType;
				if (data == null) return String.Empty;
				return Convert.ToString(data);
			}
			
			set
			{
				if (value != null && value.Length > 0)
					entity.SmsTableLinkType = Convert.ToInt32(value);
			}
		}
		#endregion
		
		#region SmsTableLinkFkId
		
		/// <summary>
		/// Gets or sets the SmsTableLinkFkId property for this instance as a string
		/// </summary>
		public System.String SmsTableLinkFkId
		{
			get
			{
				System.Int64? data = entity.SmsTableLinkFkId;
				if (data == null) return String.Empty;
				return Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsTableLinkFkId = null;
				else
					entity.SmsTableLinkFkId = Convert.ToInt64(value);
			}
		}
		#endregion
		
		#region SmsProviderId
		
		/// <summary>
		/// Gets or sets the SmsProviderId property for this instance as a string
		/// </summary>
		public System.String SmsProviderId
		{
			get
			{
				System.String data = entity.SmsProviderId;
				if (data == null) return String.Empty;
				return data;
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsProviderId = null;
				else
					entity.SmsProviderId = Convert.ToString(value);
			}
		}
		#endregion
		
		#region SmsUnitsCharged
		
		/// <summary>
		/// Gets or sets the SmsUnitsCharged property for this instance as a string
		/// </summary>
		public System.String SmsUnitsCharged
		{
			get
			{
				System.Decimal? data = entity.SmsUnitsCharged;
				if (data == null) return String.Empty;
				return Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsUnitsCharged = null;
				else
					entity.SmsUnitsCharged = Convert.ToDecimal(value);
			}
		}
		#endregion
		
		#region SmsSentTime
		
		/// <summary>
		/// Gets or sets the SmsSentTime property for this instance as a string
		/// </summary>
		public System.String SmsSentTime
		{
			get
			{
				System.DateTime? data = entity.SmsSentTime;
				return Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsSentTime = null;
				else
					entity.SmsSentTime = Convert.ToDateTime(value);
			}
		}
		#endregion
		
		#region SmsAckTime
		
		/// <summary>
		/// Gets or sets the SmsAckTime property for this instance as a string
		/// </summary>
		public System.String SmsAckTime
		{
			get
			{
				System.DateTime? data = entity.SmsAckTime;
				return Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsAckTime = null;
				else
					entity.SmsAckTime = Convert.ToDateTime(value);
			}
		}
		#endregion
		
		#region SmsLinkViewCount
		
		/// <summary>
		/// Gets or sets the SmsLinkViewCount property for this instance as a string
		/// </summary>
		public System.String SmsLinkViewCount
		{
			get
			{
				System.Int32? data = entity.SmsLinkViewCount;
				if (data == null) return String.Empty;
				return Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsLinkViewCount = null;
				else
					entity.SmsLinkViewCount = Convert.ToInt32(value);
			}
		}
		#endregion
		
		#region SmsSentBodyCrc
		
		/// <summary>
		/// Gets or sets the SmsSentBodyCrc property for this instance as a string
		/// </summary>
		public System.String SmsSentBodyCrc
		{
			get
			{
				System.String data = entity.SmsSentBodyCrc;
				if (data == null) return String.Empty;
				return data;
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsSentBodyCrc = null;
				else
					entity.SmsSentBodyCrc = Convert.ToString(value);
			}
		}
		#endregion
		
		#region SmsNoCharge
		
		/// <summary>
		/// Gets or sets the SmsNoCharge property for this instance as a string
		/// </summary>
		public System.String SmsNoCharge
		{
			get
			{
				System.Boolean? data = entity.SmsNoCharge;
				if (data == null) return String.Empty;
				return Convert.ToString(data);
			}
			
			set
			{
				if(String.IsNullOrEmpty(value))
					entity.SmsNoCharge = null;
				else
					entity.SmsNoCharge = Convert.ToBoolean(value);
			}
		}
		#endregion
		
			private esSmsSent entity;
		}
		#endregion

	}
}
