/*
 * Maps one row of the DortanixTimeCard table onto an abstract EntitySpaces entity. It exposes
 * typed properties over the row's column values and a nested string view (esStrings) for data
 * binding. It loads a row by primary key through either a dynamic query or a stored procedure. The
 * connection name comes from DataAccess.SessionData using the stored database group, so
 * ForceDataBaseGroup must run before a load for a group other than the default 0 to take effect.
 * Dynamic loads build a DortanixTimeCardQuery and pass it to Load, which stores it, wires it
 * through InitQuery, runs it and logs its timing. SetProperty routes loosely typed values either
 * through the string view or straight to the typed properties.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


#endregion	

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DortanixTimeCard' table
	/// </summary>

	[Serializable]
	abstract public class esDortanixTimeCard : esEntity
	{
		/// <summary>
		/// Used internally by the ForceDataBaseGroup method
		/// </summary>
		internal int forceDatabaseGroup;



        /// <summary>
        /// Cached query shared by the Query property and Load. Load overwrites it with the query it
        /// is given, so after a load Query returns that last query rather than creating a new one.
        /// </summary>
        private DortanixTimeCardQuery query;

		/// <summary>
		/// Not serialized, so after deserialization it is null again and the str property rebuilds
		/// it on first access.
		/// </summary>
		[NonSerialized]
		private esStrings esstrings;

		/// <summary>
		/// The field initializer has not been overridden yet, so forceDatabaseGroup is 0 here and
		/// the connection name is resolved for group 0; ForceDataBaseGroup resolves it again later.
		/// </summary>
		public esDortanixTimeCard()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTimeCard", "Constructor");	
		}
		
		/// <summary>
		/// Switches the connection to the one that belongs to the passed database group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			// The group is stored first because LoadByPrimaryKeyDynamic passes this field to every
			// new query. The connection name is then recomputed with the same arguments as the
			// constructor apart from the caller label.
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup, "DortanixTimeCard", "ForceDataBaseGroup");
			
		}
		


		public object GetColumn(string columnName)
		{
			// Callers going through this type get the column value only after
			// GlobalMetadata.GetColumnCheck has received it together with the column name.
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

		#region LoadByPrimaryKey

		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// 
		/// The default value for the esSqlAccessType property is 
		/// esSqlAccessType.DynamicSQL
		/// Change this global property to esSqlAccessType.StoredProcedure if you want 
		/// to use Stored Procedures instead of Dynamic SQL
		/// </remarks>		
		/// <param name="idDortanixTimeCard"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(long idDortanixTimeCard)
		{
		    // The path is chosen from the connection's configured SqlAccessType, so the same call
		    // can issue dynamic SQL or a stored procedure depending on connection settings.
		    if(this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDortanixTimeCard);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDortanixTimeCard);
		}
		
		/// <summary>
		/// Loads an entity by primary key
		/// </summary>
		/// <remarks>
		/// 
		/// The default value for the esSqlAccessType property is 
		/// esSqlAccessType.DynamicSQL
		/// Change this global property to esSqlAccessType.StoredProcedure if you want 
		/// to use Stored Procedures instead of Dynamic SQL
		/// 
		/// This override forces the function to execute using the specified sqlAccessType
		/// </remarks>		
		/// <param name="sqlAccessType">An esSqlAccessType enum value.</param>
		/// <param name="idDortanixTimeCard"></param>
		/// <returns>Returns true upon success, false upon failure.</returns>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, long idDortanixTimeCard)
		{
		    // The caller's access type wins over the connection setting, but the connection name
		    // chosen by the constructor or ForceDataBaseGroup is still the one used.
		    if(sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDortanixTimeCard);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDortanixTimeCard);
		}
		
		/// <summary>
		/// Builds a fresh query bound to this entity's database group, aligns the entity's
		/// connection with it, filters on the key and hands it to Load.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idDortanixTimeCard)
		{
		    // This local hides the field of the same name; Load later stores this instance into
		    // the field.
		    DortanixTimeCardQuery query = new DortanixTimeCardQuery();
            // Passing the entity's group keeps the query on the same database group the entity was
            // forced to, or group 0 if ForceDataBaseGroup was never called.
            query.ForceDataBaseGroup(forceDatabaseGroup);
            query.ReadWriteDb();
            // Copying the query's connection name back keeps entity and query on one connection
            // name after ReadWriteDb has run.
            this.es.Connection.Name = query.es2.Connection.Name;
            // Equality on the primary key, so at most one row is expected to match.
            query.Where(query.IdDortanixTimeCard.Equal(idDortanixTimeCard));
		
			// Load records the query, attaches OnQueryLoaded and the connection if the query has
			// none, executes it and logs the elapsed time.
			return this.Load(query);
		}
		
		private bool LoadByPrimaryKeyStoredProcedure(long idDortanixTimeCard)
		{		
		    esParameters parms = new esParameters();
			// The key must match the parameter name the stored procedure declares, or the
			// procedure call will not bind the value.
			parms.Add("IdDortanixTimeCard", idDortanixTimeCard);

		    // The procedure name comes from the base entity's spLoadByPrimaryKey. Unlike
		    // Load(DortanixTimeCardQuery), this path writes no performance log.
		    return this.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
		
		#endregion
		
		#region Properties


		/// <summary>
		/// Applies each dictionary entry in enumeration order. An unknown key throws from
		/// SetProperty partway through, leaving the entries already applied in place.
		/// </summary>
		public override void SetProperties(IDictionary values)
		{
			foreach (string propertyName in values.Keys)
			{
				this.SetProperty(propertyName, values[propertyName]);
			}
		}

		/// <summary>
		/// Routes a named value to the right setter. Metadata columns get string parsing or typed
		/// assignment. Names only present in the entity's data go to SetColumn, and anything else
		/// throws.
		/// </summary>
		public override void SetProperty(string name, object value)
		{

			// Check to see if this property is a column, 
			// if so, we do a little extra work
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(name);
			
			// Only names the metadata knows as properties take the typed or string routes below.
			if(col != null)
			{
			    // Null and strings go through the str view, which parses text into the column
			    // type. For example "12" for IdUser becomes 12 via Convert.ToInt64, while null or
			    // "" for IdDortanixTimeCard is ignored because that column is not nullable.
			    if (value == null || value is string)
				{
                    // Names with no case here fall through silently. Change notification, if any,
                    // comes from the typed property setter that the str view calls.
                    switch (name)
                    {
                        case "IdDortanixTimeCard":
                            
                            this.str.IdDortanixTimeCard = (string)value;
                            break;

                        case "IdUser":
                            
                            this.str.IdUser = (string)value;
                            break;

                        case "IdClient":
                            
                            this.str.IdClient = (string)value;
                            break;

                        case "DortanixTimeCardStart":
                            
                            this.str.DortanixTimeCardStart = (string)value;
                            break;

                        case "DortanixTimeCardEnd":
                            
                            this.str.DortanixTimeCardEnd = (string)value;
                            break;

                        case "DortanixTimeCardDescription":
                            
                            this.str.DortanixTimeCardDescription = (string)value;
                            break;

                        case "DortanixTimeCardAdditionalTags":
                            
                            this.str.DortanixTimeCardAdditionalTags = (string)value;
                            break;

                        case "DortanixTimeCardStatus":
                            
                            this.str.DortanixTimeCardStatus = (string)value;
                            break;

                        case "DortanixTimeCardCreatedDate":
                            
                            this.str.DortanixTimeCardCreatedDate = (string)value;
                            break;

                        case "DortanixTimeCardHourDuration":
                            
                            this.str.DortanixTimeCardHourDuration = (string)value;
                            break;

                        case "DortanixTimeCardBillableRequested":
                            
                            this.str.DortanixTimeCardBillableRequested = (string)value;
                            break;

                        case "DortanixTimeCardProject":
                            
                            this.str.DortanixTimeCardProject = (string)value;
                            break;

                        case "DortanixTimeCardWorkspace":
                            
                            this.str.DortanixTimeCardWorkspace = (string)value;
                            break;

                        case "DortanixTimeCardApprovedByIdUser":
                            
                            this.str.DortanixTimeCardApprovedByIdUser = (string)value;
                            break;

                        case "DortanixTimeCardUnitRate":
                            
                            this.str.DortanixTimeCardUnitRate = (string)value;
                            break;

                        case "IdDortanixInvoiceDetail":
                            
                            this.str.IdDortanixInvoiceDetail = (string)value;
                            break;

                        case "IdDortanixInvoice":
                            
                            this.str.IdDortanixInvoice = (string)value;
                            break;

                        case "DortanixTimeCardRemoteId":
                            
                            this.str.DortanixTimeCardRemoteId = (string)value;
                            break;

                        case "DortanixTimeCardInvoiceDescription":
                            
                            this.str.DortanixTimeCardInvoiceDescription = (string)value;
                            break;

                        case "DortanixTimeCardRateType":
                            
                            this.str.DortanixTimeCardRateType = (string)value;
                            break;

                        case "DortanixTimeCartInvoiceQty":
                            
                            this.str.DortanixTimeCartInvoiceQty = (string)value;
                            break;
                    }
                    // Returning here keeps the typed switch below from running for null or string
                    // input.
                    return;
				}
					

				// Set the strongly typed property
				switch (name)
				{
					// Only non-null, non-string values reach this switch. A value of another type,
					// such as an Int32 for an Int64 column, skips the assignment but still raises
					// OnPropertyChanged for that name.
					case "IdDortanixTimeCard":
						
							if (value == null || value is System.Int64)
								this.IdDortanixTimeCard = (System.Int64)value;
							
							// The notification is raised here even when the property setter has
							// already raised it for a changed value.
							OnPropertyChanged("IdDortanixTimeCard");
						break;

					case "IdUser":
						
							if (value == null || value is System.Int64)
								this.IdUser = (System.Int64?)value;
							
							OnPropertyChanged("IdUser");
						break;

					case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;
							
							OnPropertyChanged("IdClient");
						break;

					case "DortanixTimeCardStart":
						
							if (value == null || value is System.DateTime)
								this.DortanixTimeCardStart = (System.DateTime)value;
							
							OnPropertyChanged("DortanixTimeCardStart");
						break;

					case "DortanixTimeCardEnd":
						
							if (value == null || value is System.DateTime)
								this.DortanixTimeCardEnd = (System.DateTime)value;
							
							OnPropertyChanged("DortanixTimeCardEnd");
						break;

					case "DortanixTimeCardStatus":
						
							if (value == null || value is System.Int32)
								this.DortanixTimeCardStatus = (System.Int32)value;
							
							OnPropertyChanged("DortanixTimeCardStatus");
						break;

					case "DortanixTimeCardCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.DortanixTimeCardCreatedDate = (System.DateTime)value;
							
							OnPropertyChanged("DortanixTimeCardCreatedDate");
						break;

					case "DortanixTimeCardHourDuration":
						
							if (value == null || value is System.Decimal)
								this.DortanixTimeCardHourDuration = (System.Decimal?)value;
							
							OnPropertyChanged("DortanixTimeCardHourDuration");
						break;

					case "DortanixTimeCardBillableRequested":
						
							if (value == null || value is System.Boolean)
								this.DortanixTimeCardBillableRequested = (System.Boolean)value;
							
							OnPropertyChanged("DortanixTimeCardBillableRequested");
						break;

					case "DortanixTimeCardApprovedByIdUser":
						
							if (value == null || value is System.Int64)
								this.DortanixTimeCardApprovedByIdUser = (System.Int64?)value;
							
							OnPropertyChanged("DortanixTimeCardApprovedByIdUser");
						break;

					case "DortanixTimeCardUnitRate":
						
							if (value == null || value is System.Decimal)
								this.DortanixTimeCardUnitRate = (System.Decimal?)value;
							
							OnPropertyChanged("DortanixTimeCardUnitRate");
						break;

					case "IdDortanixInvoiceDetail":
						
							if (value == null || value is System.Int64)
								this.IdDortanixInvoiceDetail = (System.Int64?)value;
							
							OnPropertyChanged("IdDortanixInvoiceDetail");
						break;

					case "IdDortanixInvoice":
						
							if (value == null || value is System.Int64)
								this.IdDortanixInvoice = (System.Int64?)value;
							
							OnPropertyChanged("IdDortanixInvoice");
						break;

					case "DortanixTimeCardRateType":
						
							if (value == null || value is System.Int32)
								this.DortanixTimeCardRateType = (System.Int32?)value;
							
							OnPropertyChanged("DortanixTimeCardRateType");
						break;

					case "DortanixTimeCartInvoiceQty":
						
							if (value == null || value is System.Decimal)
								this.DortanixTimeCartInvoiceQty = (System.Decimal?)value;
							
							OnPropertyChanged("DortanixTimeCartInvoiceQty");
						break;
				
					// String columns given a non-string value have no case and end here, so the
					// value is dropped without error.
					default:
						break;
				}
			}
			else if (this.ContainsColumn(name))
			{
				// The name is not a mapped property but exists as a column in the entity's data,
				// so the raw value is stored without conversion or change notification.
				this.SetColumn(name, value);
			}
			else
			{
				// Neither metadata nor the entity's columns know the name, so the caller's mistake
				// surfaces as a plain Exception naming the property.
				throw new Exception("SetProperty Error: '" + name + "' not found");
			}
		}


		/// <summary>
		/// Maps to DortanixTimeCard.IdDortanixTimeCard
		/// </summary>
		public virtual System.Int64 IdDortanixTimeCard
		{
			get
			{
				// Reading requires the column to hold a value; if GetSystemInt64 returns null,
				// Nullable.Value throws InvalidOperationException.
				return base.GetSystemInt64("IdDortanixTimeCard").Value;
			}		
			
			set
			{
                // Listeners are notified only when the base setter returns true for this
                // assignment.
                if(base.SetSystemInt64("IdDortanixTimeCard", value))
                {
                    OnPropertyChanged("IdDortanixTimeCard");
                }
			}
		}		
		
		/// <summary>
		/// Maps to DortanixTimeCard.IdUser
		/// </summary>
		public virtual System.Int64? IdUser
		{
			get
			{
				// Nullable column: null is passed through to the caller unchanged.
				return base.GetSystemInt64("IdUser");
			}		
			
			set
			{
                if(base.SetSystemInt64("IdUser", value))
                {
                    OnPropertyChanged("IdUser");
                }
			}
		}		
		
		/// <summary>
		/// Maps to DortanixTimeCard.IdClient
		/// </summary>
		public virtual System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64("IdClient");
			}		
			
			set
			{
                if(base.SetSystemInt64("IdClient", value))
                {
                    OnPropertyChanged("IdClient");
                }
			}
		}		
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardStart
		/// </summary>
		public virtual System.DateTime DortanixTimeCardStart
		{
			get
			{
				// The stored SQL minimum date (1753-01-01) is shown as DateTime.MinValue, so a
				// value clamped by the setter reads back as the .NET minimum. The .Value call
				// throws if the column holds null.
				System.DateTime data = base.GetSystemDateTime("DortanixTimeCardStart").Value;
                if (data == SqlDateTime.MinValue.Value)
				    data = DateTime.MinValue;
				return data;
			}
			
			set
			{
                // Dates earlier than the SQL Server datetime minimum are raised to it before
                // storing. For example, setting DateTime.MinValue (year 1) stores 1753-01-01, and
                // the getter turns that back into DateTime.MinValue.
                if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
                if(base.SetSystemDateTime("DortanixTimeCardStart", value))
                {
                    OnPropertyChanged("DortanixTimeCardStart");
                }
			}
		}		
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardEnd
		/// </summary>
		public virtual System.DateTime DortanixTimeCardEnd
		{
			get
			{
				// Same mapping as DortanixTimeCardStart: the SQL minimum reads as
				// DateTime.MinValue, and null makes .Value throw.
				System.DateTime data = base.GetSystemDateTime("DortanixTimeCardEnd").Value;
                if (data == SqlDateTime.MinValue.Value)
				    data = DateTime.MinValue;
				return data;
			}
			
			set
			{
                // Same clamp as DortanixTimeCardStart, so out-of-range dates never reach the base
                // setter.
                if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
                if(base.SetSystemDateTime("DortanixTimeCardEnd", value))
                {
                    OnPropertyChanged("DortanixTimeCardEnd");
                }
			}
		}		
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardDescription
		/// </summary>
		public virtual System.String DortanixTimeCardDescription
		{
			get
			{
				// A database null reads as an empty string; use the column's IsNull-style checks
				// or GetColumn to tell null from "".
				return base.GetSystemString("DortanixTimeCardDescription") == null ? string.Empty : base.GetSystemString("DortanixTimeCardDescription");
			}
			
			set
			{
                // Overlong text is cut to the column's CharacterMaxLength from metadata. For
                // example, with a limit of 50, a 60-character value keeps its first 50 characters.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DortanixTimeCardDescription");
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;

                    // A length of 0 or less, or an unknown column, means no truncation is applied.
                    if (value != null && value.Length > max && max > 0)
                    {
                        value = value.Substring(0, max);
                    }
                }

				if(base.SetSystemString("DortanixTimeCardDescription", value))
				{
					OnPropertyChanged("DortanixTimeCardDescription");
				}
			}
		}		
		
		/// <summary>
		/// Returns DortanixTimeCardAdditionalTags, or defaultValue when the column is null
		/// </summary>
		public virtual System.String DortanixTimeCardAdditionalTagsOrDefaultValue(System.String defaultValue)
		{
			// Distinguishes a real null from an empty string, which the plain getter cannot do
			// because it maps null to "".
			if (base.GetSystemString("DortanixTimeCardAdditionalTags") == null)
				return defaultValue;
			return this.DortanixTimeCardAdditionalTags;
		}
		
		/// <summary>
		/// True when DortanixTimeCardAdditionalTags is null
		/// </summary>
		public virtual System.Boolean DortanixTimeCardAdditionalTagsIsNull
		{
			get
			{
				// Tests the raw stored value, so an empty string stored in the column reports
				// false.
				return base.GetSystemString("DortanixTimeCardAdditionalTags") == null;
			}
		}
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardAdditionalTags
		/// </summary>
		virtual public System.String DortanixTimeCardAdditionalTags
		{
			get
			{
				// Null is mapped to an empty string just as in DortanixTimeCardDescription.
				return base.GetSystemString("DortanixTimeCardAdditionalTags") == null ? string.Empty : base.GetSystemString("DortanixTimeCardAdditionalTags");
			}
			set
			{
                // Truncation to the metadata length follows the same rule as
                // DortanixTimeCardDescription, including no cut when the length is 0 or less.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DortanixTimeCardAdditionalTags");
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;

                    if (value != null && value.Length > max && max > 0)
                    {
                        value = value.Substring(0, max);
                    }
                }

				if (base.SetSystemString("DortanixTimeCardAdditionalTags", value))
				{
					OnPropertyChanged("DortanixTimeCardAdditionalTags");
				}
			}
		}  
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardStatus
		/// </summary>
		public virtual System.Int32 DortanixTimeCardStatus
		{
			get
			{
				// Required integer: .Value throws InvalidOperationException if the column is null.
				return base.GetSystemInt32("DortanixTimeCardStatus").Value;
			}
			
			set
			{
                if(base.SetSystemInt32("DortanixTimeCardStatus", value))
                {
                    OnPropertyChanged("DortanixTimeCardStatus");
                }
			}
		}		
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardCreatedDate
		/// </summary>
		public virtual System.DateTime DortanixTimeCardCreatedDate
		{
			get
			{
				// Same SQL-minimum mapping as the other date columns; null makes .Value throw.
				System.DateTime data = base.GetSystemDateTime("DortanixTimeCardCreatedDate").Value;
                if (data == SqlDateTime.MinValue.Value)
				    data = DateTime.MinValue;
				return data;
			}
			
			set
			{
                // Clamps to the SQL Server datetime minimum like the other date setters.
                if (value < SqlDateTime.MinValue.Value) value = SqlDateTime.MinValue.Value;
                if(base.SetSystemDateTime("DortanixTimeCardCreatedDate", value))
                {
                    OnPropertyChanged("DortanixTimeCardCreatedDate");
                }
			}
		}		
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardHourDuration
		/// </summary>
		virtual public System.Decimal? DortanixTimeCardHourDuration
		{
			get
			{
				// Nullable decimal passed through unchanged, with no rounding or range check here.
				return base.GetSystemDecimal("DortanixTimeCardHourDuration");
			}
			set
			{
				if (base.SetSystemDecimal("DortanixTimeCardHourDuration", value))
				{
					OnPropertyChanged("DortanixTimeCardHourDuration");
				}
			}
		}  
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardBillableRequested
		/// </summary>
		public virtual System.Boolean DortanixTimeCardBillableRequested
		{
			get
			{
				// Required flag: .Value throws if the column holds null.
				return base.GetSystemBoolean("DortanixTimeCardBillableRequested").Value;
			}
			
			set
			{
                if(base.SetSystemBoolean("DortanixTimeCardBillableRequested", value))
                {
                    OnPropertyChanged("DortanixTimeCardBillableRequested");
                }
			}
		}		
		
		/// <summary>
		/// Returns DortanixTimeCardProject, or defaultValue when the column is null
		/// </summary>
		public virtual System.String DortanixTimeCardProjectOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only for a stored null; a stored empty string comes back as "".
			if (base.GetSystemString("DortanixTimeCardProject") == null)
				return defaultValue;
			return this.DortanixTimeCardProject;
		}
		
		/// <summary>
		/// True when DortanixTimeCardProject is null
		/// </summary>
		public virtual System.Boolean DortanixTimeCardProjectIsNull
		{
			get
			{
				return base.GetSystemString("DortanixTimeCardProject") == null;
			}
		}
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardProject
		/// </summary>
		virtual public System.String DortanixTimeCardProject
		{
			get
			{
				return base.GetSystemString("DortanixTimeCardProject") == null ? string.Empty : base.GetSystemString("DortanixTimeCardProject");
			}
			set
			{
                // Same metadata-length truncation as the other string columns.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DortanixTimeCardProject");
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;

                    if (value != null && value.Length > max && max > 0)
                    {
                        value = value.Substring(0, max);
                    }
                }

				if (base.SetSystemString("DortanixTimeCardProject", value))
				{
					OnPropertyChanged("DortanixTimeCardProject");
				}
			}
		}  
		
		/// <summary>
		/// Returns DortanixTimeCardWorkspace, or defaultValue when the column is null
		/// </summary>
		public virtual System.String DortanixTimeCardWorkspaceOrDefaultValue(System.String defaultValue)
		{
			// Returns defaultValue only for a stored null, mirroring
			// DortanixTimeCardProjectOrDefaultValue.
			if (base.GetSystemString("DortanixTimeCardWorkspace") == null)
				return defaultValue;
			return this.DortanixTimeCardWorkspace;
		}
		
		/// <summary>
		/// True when DortanixTimeCardWorkspace is null
		/// </summary>
		public virtual System.Boolean DortanixTimeCardWorkspaceIsNull
		{
			get
			{
				return base.GetSystemString("DortanixTimeCardWorkspace") == null;
			}
		}
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardWorkspace
		/// </summary>
		virtual public System.String DortanixTimeCardWorkspace
		{
			get
			{
				return base.GetSystemString("DortanixTimeCardWorkspace") == null ? string.Empty : base.GetSystemString("DortanixTimeCardWorkspace");
			}
			set
			{
                // Truncated to the metadata length before storing, like the other string columns.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DortanixTimeCardWorkspace");
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;

                    if (value != null && value.Length > max && max > 0)
                    {
                        value = value.Substring(0, max);
                    }
                }

				if (base.SetSystemString("DortanixTimeCardWorkspace", value))
				{
					OnPropertyChanged("DortanixTimeCardWorkspace");
				}
			}
		}  
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardApprovedByIdUser
		/// </summary>
		public virtual System.Int64? DortanixTimeCardApprovedByIdUser
		{
			get
			{
				// Nullable reference to a user; null is returned as is.
				return base.GetSystemInt64("DortanixTimeCardApprovedByIdUser");
			}		
			
			set
			{
                if(base.SetSystemInt64("DortanixTimeCardApprovedByIdUser", value))
                {
                    OnPropertyChanged("DortanixTimeCardApprovedByIdUser");
                }
			}
		}		
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardUnitRate
		/// </summary>
		public virtual System.Decimal? DortanixTimeCardUnitRate
		{
			get
			{
				return base.GetSystemDecimal("DortanixTimeCardUnitRate");
			}
			
			set
			{
                // Notifies only when the base decimal setter returns true.
                if(base.SetSystemDecimal("DortanixTimeCardUnitRate", value))
                {
                    OnPropertyChanged("DortanixTimeCardUnitRate");
                }
			}
		}		
		
		/// <summary>
		/// Maps to DortanixTimeCard.IdDortanixInvoiceDetail
		/// </summary>
		virtual public System.Int64? IdDortanixInvoiceDetail
		{
			get
			{
				// Nullable key value returned without conversion.
				return base.GetSystemInt64("IdDortanixInvoiceDetail");
			}
			set
			{
				if (base.SetSystemInt64("IdDortanixInvoiceDetail", value))
				{
					OnPropertyChanged("IdDortanixInvoiceDetail");
				}
			}
		}  
		
		/// <summary>
		/// Maps to DortanixTimeCard.IdDortanixInvoice
		/// </summary>
		virtual public System.Int64? IdDortanixInvoice
		{
			get
			{
				return base.GetSystemInt64("IdDortanixInvoice");
			}		
			
			set
			{
                // Notifies only when the base setter returns true for the new value.
                if(base.SetSystemInt64("IdDortanixInvoice", value))
				{
					OnPropertyChanged("IdDortanixInvoice");
				}
			}
		}  		
		
		/// <summary>
		/// Returns DortanixTimeCardRemoteId, or defaultValue when the column is null
		/// </summary>
		public virtual System.String DortanixTimeCardRemoteIdOrDefaultValue(System.String defaultValue)
		{
			// Only a stored null yields defaultValue.
			if (base.GetSystemString("DortanixTimeCardRemoteId") == null)
				return defaultValue;
			return this.DortanixTimeCardRemoteId;
		}
		
		/// <summary>
		/// True when DortanixTimeCardRemoteId is null
		/// </summary>
		public virtual System.Boolean DortanixTimeCardRemoteIdIsNull
		{
			get
			{
				return base.GetSystemString("DortanixTimeCardRemoteId") == null;
			}
		}
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardRemoteId
		/// </summary>
		public virtual System.String DortanixTimeCardRemoteId
		{
			get
			{
				return base.GetSystemString("DortanixTimeCardRemoteId") == null ? string.Empty : base.GetSystemString("DortanixTimeCardRemoteId");
			}
			
			set
			{
                // Truncated to the metadata length, the same as the other string setters.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DortanixTimeCardRemoteId");
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;

                    if (value != null && value.Length > max && max > 0)
                    {
                        value = value.Substring(0, max);
                    }
                }

				if(SetSystemString("DortanixTimeCardRemoteId", value))
				{
					OnPropertyChanged("DortanixTimeCardRemoteId");
				}
			}
		}		
		
		/// <summary>
		/// Returns DortanixTimeCardInvoiceDescription, or defaultValue when the column is null
		/// </summary>
		public virtual System.String DortanixTimeCardInvoiceDescriptionOrDefaultValue(System.String defaultValue)
		{
			if (base.GetSystemString("DortanixTimeCardInvoiceDescription") == null)
				return defaultValue;
			return this.DortanixTimeCardInvoiceDescription;
		}
		
		/// <summary>
		/// True when DortanixTimeCardInvoiceDescription is null
		/// </summary>
		public virtual System.Boolean DortanixTimeCardInvoiceDescriptionIsNull
		{
			get
			{
				return base.GetSystemString("DortanixTimeCardInvoiceDescription") == null;
			}
		}
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardInvoiceDescription
		/// </summary>
		public virtual System.String DortanixTimeCardInvoiceDescription
		{
			get
			{
				return base.GetSystemString("DortanixTimeCardInvoiceDescription") == null ? string.Empty : base.GetSystemString("DortanixTimeCardInvoiceDescription");
			}
			
			set
			{
                // Same length limit handling as the other string columns.
                esColumnMetadata colmeta = this.Meta.Columns.FindByPropertyName("DortanixTimeCardInvoiceDescription");
                if (colmeta != null)
                {
                    int max = (int)colmeta.CharacterMaxLength;

                    if (value != null && value.Length > max && max > 0)
                    {
                        value = value.Substring(0, max);
                    }
                }

				if(SetSystemString("DortanixTimeCardInvoiceDescription", value))
				{
					OnPropertyChanged("DortanixTimeCardInvoiceDescription");
				}
			}
		}		
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCardRateType
		/// </summary>
		virtual public System.Int32? DortanixTimeCardRateType
		{
			get
			{
				// Nullable integer; unlike DortanixTimeCardStatus, reading null is allowed.
				return base.GetSystemInt32("DortanixTimeCardRateType");
			}
			set
			{
				if (base.SetSystemInt32("DortanixTimeCardRateType", value))
				{
					OnPropertyChanged("DortanixTimeCardRateType");
				}
			}
		}  
		
		/// <summary>
		/// Maps to DortanixTimeCard.DortanixTimeCartInvoiceQty
		/// </summary>
		virtual public System.Decimal? DortanixTimeCartInvoiceQty
		{
			get
			{
				// Nullable decimal returned as stored.
				return base.GetSystemDecimal("DortanixTimeCartInvoiceQty");
			}
			set
			{
				if (base.SetSystemDecimal("DortanixTimeCartInvoiceQty", value))
				{
					OnPropertyChanged("DortanixTimeCartInvoiceQty");
				}
			}
		}  
		#endregion

		#region String Properties

		/// <summary>
		/// This property is used primarily for databinding.
		/// </summary>
		[BrowsableAttribute( false )]
		public esStrings str
		{
			get
			{
				// Built once per entity instance on first access and reused; after deserialization
				// it is rebuilt here.
				if (esstrings == null)
				{
					esstrings = new esStrings(this);
				}
				
				return esstrings;
			}
		}
		
		/// <summary>
		/// This property is used primarily for databinding.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds only the owning entity. Every read and write goes through the entity's typed
			/// properties, so truncation, date clamping and change notification all still apply.
			/// </summary>
			public esStrings(esDortanixTimeCard entity) 
			{ 
				this.entity = entity; 
			}
			
			
			public System.String IdDortanixTimeCard
			{
				get
				{
					// Copied into a nullable from a non-nullable property, so it is never null; a
					// null column makes the entity getter throw before this point.
					System.Int64? data = entity.IdDortanixTimeCard;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Required column: null or "" is ignored and the current value stays.
					// Non-numeric text throws FormatException from Convert.ToInt64, and
					// out-of-range digits throw OverflowException.
					if (value != null && value.Length > 0) 
						entity.IdDortanixTimeCard = Convert.ToInt64(value);
				}
			}
				
			public System.String IdUser
			{
				get
				{
					System.Int64? data = entity.IdUser;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Nullable column: null or "" clears the value to null, and any other text is
					// parsed as Int64.
					if (value == null || value.Length == 0) 
						entity.IdUser = null;
					else 
						entity.IdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.IdClient = null;
					else 
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String DortanixTimeCardStart
			{
				get
				{
					// Formatted with the current culture by DateTime.ToString, so the text differs
					// between cultures.
					System.DateTime? data = entity.DortanixTimeCardStart;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Required date: empty input is ignored. Convert.ToDateTime parses with the
					// current culture, so text must match that culture's format.
					if (value != null && value.Length > 0) 
						entity.DortanixTimeCardStart = Convert.ToDateTime(value);
				}
			}
				
			public System.String DortanixTimeCardEnd
			{
				get
				{
					System.DateTime? data = entity.DortanixTimeCardEnd;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) 
						entity.DortanixTimeCardEnd = Convert.ToDateTime(value);
				}
			}
				
			public System.String DortanixTimeCardDescription
			{
				get
				{
					// The entity getter already maps null to "", so this view returns the stored
					// text or "".
					System.String data = entity.DortanixTimeCardDescription;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// An empty string is stored as null, so reading back gives "" while
					// DortanixTimeCardAdditionalTagsIsNull-style checks report null.
					if (value == null || value.Length == 0) 
						entity.DortanixTimeCardDescription = null;
					else 
						entity.DortanixTimeCardDescription = Convert.ToString(value);
				}
			}
				
			public System.String DortanixTimeCardAdditionalTags
			{
				get
				{
					System.String data = entity.DortanixTimeCardAdditionalTags;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value == null || value.Length == 0) 
						entity.DortanixTimeCardAdditionalTags = null;
					else 
						entity.DortanixTimeCardAdditionalTags = Convert.ToString(value);
				}
			}
				
			public System.String DortanixTimeCardStatus
			{
				get
				{
					// Status is never null here; the entity getter would throw first.
					System.Int32? data = entity.DortanixTimeCardStatus;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Empty input keeps the existing status, and other text must parse as Int32.
					if (value != null && value.Length > 0) 
						entity.DortanixTimeCardStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String DortanixTimeCardCreatedDate
			{
				get
				{
					System.DateTime? data = entity.DortanixTimeCardCreatedDate;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					if (value != null && value.Length > 0) 
						entity.DortanixTimeCardCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String DortanixTimeCardHourDuration
			{
				get
				{
					System.Decimal? data = entity.DortanixTimeCardHourDuration;
					// Formatted with the current culture's decimal separator.
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// "" clears the duration to null. Other text goes through Convert.ToDecimal
					// with the current culture, so for example "1.5" and "1,5" may parse
					// differently.
					if (value == null || value.Length == 0) 
						entity.DortanixTimeCardHourDuration = null;
					else 
						entity.DortanixTimeCardHourDuration = Convert.ToDecimal(value);
				}
			}
				
			public System.String DortanixTimeCardBillableRequested
			{
				get
				{
					// Rendered as "True" or "False" by Boolean.ToString.
					System.Boolean? data = entity.DortanixTimeCardBillableRequested;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Convert.ToBoolean accepts "true" or "false" in any case, with surrounding
					// whitespace; text such as "1" throws FormatException. Empty input is ignored.
					if (value != null && value.Length > 0) 
						entity.DortanixTimeCardBillableRequested = Convert.ToBoolean(value);
				}
			}
				
			public System.String DortanixTimeCardProject
			{
				get
				{
					// Gives "" for a null project, because the entity getter already maps null
					// that way.
					System.String data = entity.DortanixTimeCardProject;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// An empty string clears the column to null instead of storing "".
					if (value == null || value.Length == 0) 
						entity.DortanixTimeCardProject = null;
					else 
						entity.DortanixTimeCardProject = Convert.ToString(value);
				}
			}
				
			public System.String DortanixTimeCardWorkspace
			{
				get
				{
					System.String data = entity.DortanixTimeCardWorkspace;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// An empty string stores null, and the text is truncated by the entity setter.
					if (value == null || value.Length == 0) 
						entity.DortanixTimeCardWorkspace = null;
					else 
						entity.DortanixTimeCardWorkspace = Convert.ToString(value);
				}
			}
				
			public System.String DortanixTimeCardApprovedByIdUser
			{
				get
				{
					System.Int64? data = entity.DortanixTimeCardApprovedByIdUser;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// "" clears the approver to null, while other text must parse as Int64.
					if (value == null || value.Length == 0) 
						entity.DortanixTimeCardApprovedByIdUser = null;
					else 
						entity.DortanixTimeCardApprovedByIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String DortanixTimeCardUnitRate
			{
				get
				{
					System.Decimal? data = entity.DortanixTimeCardUnitRate;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// "" clears the rate; other text parses with the current culture.
					if (value == null || value.Length == 0) 
						entity.DortanixTimeCardUnitRate = null;
					else 
						entity.DortanixTimeCardUnitRate = Convert.ToDecimal(value);
				}
			}
				
			public System.String IdDortanixInvoiceDetail
			{
				get
				{
					System.Int64? data = entity.IdDortanixInvoiceDetail;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// "" removes the link value by setting null; other text is parsed as Int64.
					if (value == null || value.Length == 0) 
						entity.IdDortanixInvoiceDetail = null;
					else 
						entity.IdDortanixInvoiceDetail = Convert.ToInt64(value);
				}
			}
				
			public System.String IdDortanixInvoice
			{
				get
				{
					System.Int64? data = entity.IdDortanixInvoice;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// Same null-on-empty rule as IdDortanixInvoiceDetail.
					if (value == null || value.Length == 0) 
						entity.IdDortanixInvoice = null;
					else 
						entity.IdDortanixInvoice = Convert.ToInt64(value);
				}
			}
				
			public System.String DortanixTimeCardRemoteId
			{
				get
				{
					System.String data = entity.DortanixTimeCardRemoteId;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// An empty string becomes null, so DortanixTimeCardRemoteIdIsNull then reports
					// true.
					if (value == null || value.Length == 0) 
						entity.DortanixTimeCardRemoteId = null;
					else 
						entity.DortanixTimeCardRemoteId = Convert.ToString(value);
				}
			}
				
			public System.String DortanixTimeCardInvoiceDescription
			{
				get
				{
					System.String data = entity.DortanixTimeCardInvoiceDescription;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// An empty string becomes null; longer text is truncated by the entity setter
					// to the metadata length.
					if (value == null || value.Length == 0) 
						entity.DortanixTimeCardInvoiceDescription = null;
					else 
						entity.DortanixTimeCardInvoiceDescription = Convert.ToString(value);
				}
			}
				
			public System.String DortanixTimeCardRateType
			{
				get
				{
					System.Int32? data = entity.DortanixTimeCardRateType;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// "" clears to null; other text must parse as Int32.
					if (value == null || value.Length == 0) 
						entity.DortanixTimeCardRateType = null;
					else 
						entity.DortanixTimeCardRateType = Convert.ToInt32(value);
				}
			}
				
			public System.String DortanixTimeCartInvoiceQty
			{
				get
				{
					System.Decimal? data = entity.DortanixTimeCartInvoiceQty;
					return data == null ? string.Empty : data.ToString();
				}
				
				set
				{
					// "" clears to null; other text parses as a decimal in the current culture.
					if (value == null || value.Length == 0) 
						entity.DortanixTimeCartInvoiceQty = null;
					else 
						entity.DortanixTimeCartInvoiceQty = Convert.ToDecimal(value);
				}
			}
			

			/// <summary>
			/// The entity that this view reads and writes; it is set once by the constructor.
			/// </summary>
			private esDortanixTimeCard entity;
		}
		#endregion
		
		#region Query Logic
		/// <summary>
		/// Prepares any query this entity loads through: results are routed back to this entity,
		/// and the query gets a connection if it lacks one.
		/// </summary>
		protected void InitQuery(DortanixTimeCardQuery query)
		{
			// Attaches the entity's OnQueryLoaded as the query's load callback.
			query.OnLoadDelegate = OnQueryLoaded;
			// A connection already set on the query, for example through ForceDataBaseGroup and
			// ReadWriteDb, is kept; only a query with none takes the entity's connection.
			if (!query.es2.HasConnection)
			{
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}
		#endregion
		
		#region GetColumnLength
		
		///<summary>
		/// Use this function to determine the length of a given property as it comes from the database
		/// </summary>
		/// <returns>
		/// If length can be determined, length is returned
		/// If length cannot be determined, 0 is returned
		/// </returns>
		/// <param name = "columnName">The property name of the column</param>
		public int GetColumnLength(string columnName)
		{
			// Looks the name up as a property name, not as a database column name.
			esColumnMetadata info = this.Meta.Columns.FindByPropertyName(columnName);
			
			// Unknown names return 0, which the string setters also treat as "no limit".
			if (info != null)
				return (int)info.CharacterMaxLength;
			else
				return 0;
		}
		
		#endregion

		#region ILoadEntity Members

		/// <summary>
		/// Replaces the cached query with the one given, wires and runs it, and logs the time
		/// taken.
		/// </summary>
		public bool Load(DortanixTimeCardQuery query)
		{
			// Timing starts before InitQuery, so the logged span covers wiring as well as
			// execution.
			System.DateTime start = System.DateTime.UtcNow;
			this.query = query;
			
			this.InitQuery(this.query);
			// The Query property returns the query just stored in the field, so no new query is
			// created here.
			bool ret = Query.Load();
            System.DateTime final = System.DateTime.UtcNow;

			// Reached only if Query.Load returns without throwing; the executed SQL text is taken
			// from the query's LastQuery.
			DortanixTimeCard.LogDatabasePerformance(start, final, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
			return ret;
		}
		#endregion
		
		
		#region Query

        /// <summary>
        /// Lazily creates a query that shares this entity's connection name; later loads through
        /// Load replace it.
        /// </summary>
        public DortanixTimeCardQuery Query
        {
            get
            {
                if (this.query == null)
                {
                    this.query = new DortanixTimeCardQuery();
					// The name is copied before InitQuery, so the query targets the same
					// connection name as the entity.
					this.query.es2.Connection.Name = this.es.Connection.Name;
                    // Wiring happens once, when the query is created; a query given to Load is
                    // wired in Load instead.
                    this.InitQuery(this.query);
                }
                
                return this.query;
            }
        }
		#endregion
		                
		#region Protected Properties
		protected override IMetadata Meta
		{
			get 
			{
				// Metadata used by SetProperty, the string setters' length limits and
				// GetColumnLength comes from this static accessor.
				return DortanixTimeCardMetadata.Meta();
			}
		}	
		#endregion		
		
		
	}
}
