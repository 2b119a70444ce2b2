/*
 * Represents one row of the DortanixInvoice table as an EntitySpaces entity. It picks a named SQL
 * connection from DataAccess.SessionData for a database group, and loads rows either through a
 * generated dynamic query or through a stored procedure. Typed properties read and write column
 * values through the base class getters and setters. Dates below the SQL Server minimum are
 * clamped and strings are cut to their declared column width, and each change raises a
 * property-changed notification. The nested esStrings class and SetProperty let callers set
 * columns by name from strings or boxed values. Loads are timed and reported to
 * DortanixInvoice.LogDatabasePerformance.
 */
using System;
using System.ComponentModel;
using EntitySpaces.Core;

namespace BusinessObjects
{
	#region BusinessObjects

	/// <summary>
    /// Encapsulates the 'DortanixInvoice' table
	/// </summary>

	[Serializable]
	public abstract class esDortanixInvoice : EntitySpaces.Core.esEntity
	{
		/// <summary>
		/// Database group passed to SessionData when choosing the connection name. The constructor
		/// body runs after this initializer, so a new entity always resolves its connection with
		/// group 0 until ForceDataBaseGroup is called.
		/// </summary>
		internal int forceDatabaseGroup = 0;
		
		/// <summary>
		/// Sets the connection name at construction, so every entity has one before any load or
		/// query is built from it.
		/// </summary>
		public esDortanixInvoice()
		{

			// The last two arguments are the table name and the calling context ("Constructor"),
			// passed through to GetSqlConnName.
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixInvoice", "Constructor");
		}

		/// <summary>
		/// Stores the group and resolves the connection name again. Call it before the first read
		/// of Query: the cached query copies the connection name only when it is created and keeps
		/// that name afterwards.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "DortanixInvoice", "ForceDataBaseGroup");
		}

		/// <summary>
		/// Reads the raw column value from the base entity and passes it, together with the column
		/// name, through GlobalMetadata.GetColumnCheck; the result is whatever that check returns.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}

	

		#region LoadByPrimaryKey
		
		/// <summary>
		/// Picks the load path from the access type already set on this entity's connection:
		/// DynamicSQL builds a query, and any other value calls the stored procedure.
		/// </summary>
		public virtual bool LoadByPrimaryKey(long idDortanixInvoice)
		{
			if (this.es.Connection.SqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDortanixInvoice);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDortanixInvoice);
		}

		/// <summary>
		/// Same as the overload above, but the caller supplies the access type, which overrides the
		/// connection's own setting for this call only.
		/// </summary>
		public virtual bool LoadByPrimaryKey(EntitySpaces.Interfaces.esSqlAccessType sqlAccessType, long idDortanixInvoice)
		{
			if (sqlAccessType == EntitySpaces.Interfaces.esSqlAccessType.DynamicSQL)
				return this.LoadByPrimaryKeyDynamic(idDortanixInvoice);
			else
				return this.LoadByPrimaryKeyStoredProcedure(idDortanixInvoice);
		}

		/// <summary>
		/// Returns the result of Load, which is true when a matching row was read.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(long idDortanixInvoice)
		{
			BusinessObjects.DortanixInvoiceQuery query = new BusinessObjects.DortanixInvoiceQuery();
			// The forced group is applied to the query before ReadWriteDb, so both steps act on
			// the group this entity was given.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();			
			// Copies the query's resolved connection name back to the entity, so later saves and
			// lazy queries on this entity use the same database the row was read from.
			this.es.Connection.Name = query.es2.Connection.Name;
			
			// Filters on the primary key. At most one row can match, and Load fills this entity
			// from it.
			query.Where(query.IdDortanixInvoice == idDortanixInvoice);

			return this.Load(query);
		}

		/// <summary>
		/// The stored procedure path passes the key as the "IdDortanixInvoice" parameter and uses
		/// the entity's current connection as it stands; the forced group and read-write routing of
		/// the dynamic path are not applied here.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(long idDortanixInvoice)
		{
			EntitySpaces.Interfaces.esParameters parms = new EntitySpaces.Interfaces.esParameters();
			parms.Add("IdDortanixInvoice",idDortanixInvoice);

			// spLoadByPrimaryKey names the procedure, and the parameter name must match the
			// procedure's parameter exactly.
			return base.Load(EntitySpaces.DynamicQuery.esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}

		#endregion

		#region SetProperties/Property

		/// <summary>
		/// Applies each entry of the dictionary through SetProperty in the order the dictionary
		/// enumerates its keys. The first key that cannot be set throws, and values set before it
		/// stay set.
		/// </summary>
		public override void SetProperties(System.Collections.IDictionary values)
		{
			// Each key is cast to string by the foreach, so a dictionary holding a non-string key
			// throws InvalidCastException.
			foreach (string propertyName in values.Keys)
				this.SetProperty(propertyName, values[propertyName]);
		}

        /// <summary>
        /// Sets a column by property name. Strings and null go through the esStrings converters,
        /// values of other types go through the typed properties, and names that are not properties
        /// fall back to raw columns.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
            if (Meta.Columns.FindByPropertyName(name) != null)
            {
                // A null value takes this branch too, so null is handled by the esStrings setters.
                // For IdDortanixInvoice, DortanixInvoiceDate and DortanixInvoiceStatus those
                // setters ignore null and leave the current value unchanged, and for every other
                // column they store null.
                if (value == null || value is System.String)
                {
                    // A string is parsed by the matching esStrings setter. For example, "12.50"
                    // sent as DortanixInvoiceGrandTotal becomes the decimal 12.50 through
                    // Convert.ToDecimal under the current culture, and text that does not parse
                    // throws.
                    switch (name)
                    {
                        case "DortanixInvoiceApplySmsCreditWhenPaid": this.str.DortanixInvoiceApplySmsCreditWhenPaid = (string)value; break;
                        case "DortanixInvoiceDate": this.str.DortanixInvoiceDate = (string)value; break;
                        case "DortanixInvoiceType": this.str.DortanixInvoiceType = (string)value; break;
                        case "DortanixLastPaymentDate": this.str.DortanixLastPaymentDate = (string)value; break;

                        case "IdDortanixInvoice": this.str.IdDortanixInvoice = (string)value; break;
                        case "IdClient": this.str.IdClient = (string)value; break;
                        case "DortanixInvoiceComment": this.str.DortanixInvoiceComment = (string)value; break;
                        case "DortanixInvoiceIdFileLocation": this.str.DortanixInvoiceIdFileLocation = (string)value; break;
                        case "DortanixStatementIdFileLocation": this.str.DortanixStatementIdFileLocation = (string)value; break;
                        case "DortanixInvoiceGrandTotal": this.str.DortanixInvoiceGrandTotal = (string)value; break;
                        case "DortanixInvoiceSubTotal": this.str.DortanixInvoiceSubTotal = (string)value; break;
                        case "DortanixInvoiceTax": this.str.DortanixInvoiceTax = (string)value; break;
                        case "DortanixPaidTotal": this.str.DortanixPaidTotal = (string)value; break;
                        case "DortanixDueDate": this.str.DortanixDueDate = (string)value; break;
                        case "DortanixInvoiceCurrency": this.str.DortanixInvoiceCurrency = (string)value; break;
                        case "DortanixInvoiceTaxName": this.str.DortanixInvoiceTaxName = (string)value; break;

                        case "DortanixInvoiceStatus": this.str.DortanixInvoiceStatus = (string)value; break;
                        case "DortanixInvoiceNumber": this.str.DortanixInvoiceNumber = (string)value; break;

                        default: break;
                    }
                }
                else
                {
                    // The value is not null or a string here. It is assigned only when its runtime
                    // type matches the column exactly. A boxed int sent for IdDortanixInvoice,
                    // which expects Int64, is not assigned, yet OnPropertyChanged still fires.
                    switch (name)
                    {
                        case "IdDortanixInvoice":
                            if (value == null || value is System.Int64)
                                this.IdDortanixInvoice = (long)value;
                            OnPropertyChanged("IdDortanixInvoice");
                            break;

                        case "IdClient":
                            if (value == null || value is System.Int64)
                                this.IdClient = (System.Int64?)value;
                            OnPropertyChanged("IdClient");
                            break;

                        case "DortanixInvoiceDate":
                            if (value == null || value is System.DateTime)
                                this.DortanixInvoiceDate = (System.DateTime)value;
                            OnPropertyChanged("DortanixInvoiceDate");
                            break;

                        case "DortanixInvoiceStatus":
                            if (value == null || value is System.Int32)
                                this.DortanixInvoiceStatus = (int)value;
                            OnPropertyChanged("DortanixInvoiceStatus");
                            break;

                        case "DortanixInvoiceIdFileLocation":
                            if (value == null || value is System.Int64)
                                this.DortanixInvoiceIdFileLocation = (System.Int64?)value;
                            OnPropertyChanged("DortanixInvoiceIdFileLocation");
                            break;

                        case "DortanixStatementIdFileLocation":
                            if (value == null || value is System.Int64)
                                this.DortanixStatementIdFileLocation = (System.Int64?)value;
                            OnPropertyChanged("DortanixStatementIdFileLocation");
                            break;

                        case "DortanixInvoiceGrandTotal":
                            if (value == null || value is System.Decimal)
                                this.DortanixInvoiceGrandTotal = (System.Decimal?)value;
                            OnPropertyChanged("DortanixInvoiceGrandTotal");
                            break;

                        case "DortanixInvoiceSubTotal":
                            if (value == null || value is System.Decimal)
                                this.DortanixInvoiceSubTotal = (System.Decimal?)value;
                            OnPropertyChanged("DortanixInvoiceSubTotal");
                            break;

                        case "DortanixInvoiceTax":
                            if (value == null || value is System.Decimal)
                                this.DortanixInvoiceTax = (System.Decimal?)value;
                            OnPropertyChanged("DortanixInvoiceTax");
                            break;

                        case "DortanixPaidTotal":
                            if (value == null || value is System.Decimal)
                                this.DortanixPaidTotal = (System.Decimal?)value;
                            OnPropertyChanged("DortanixPaidTotal");
                            break;

                        case "DortanixDueDate":
                            if (value == null || value is System.DateTime)
                                this.DortanixDueDate = (System.DateTime?)value;
                            OnPropertyChanged("DortanixDueDate");
                            break;

                        case "DortanixLastPaymentDate":
                            if (value == null || value is System.DateTime)
                                this.DortanixLastPaymentDate = (System.DateTime?)value;
                            OnPropertyChanged("DortanixLastPaymentDate");
                            break;

                        case "DortanixInvoiceCurrency":
                            if (value == null || value is System.Int32)
                                this.DortanixInvoiceCurrency = (System.Int32?)value;
                            OnPropertyChanged("DortanixInvoiceCurrency");
                            break;

                        case "DortanixInvoiceApplySmsCreditWhenPaid":
                            if (value == null || value is System.Boolean)
                                this.DortanixInvoiceApplySmsCreditWhenPaid = (System.Boolean?)value;
                            OnPropertyChanged("DortanixInvoiceApplySmsCreditWhenPaid");
                            break;

                        case "DortanixInvoiceType":
                            if (value == null || value is System.Int32)
                                this.DortanixInvoiceType = (System.Int32?)value;
                            OnPropertyChanged("DortanixInvoiceType");
                            break;

                        // DortanixInvoiceNumber, DortanixInvoiceComment and DortanixInvoiceTaxName
                        // have no case in this switch, so a non-string value for them is ignored
                        // without an error.
                        default: break;
                    }
                }
            }
            else
            {   // Property doesn't exist - check for these
                // Names that are not mapped properties can still be set when the entity holds a
                // column by that name, for example an extra column returned by a custom query. Any
                // other name throws.
                if (this.ContainsColumn(name))
                    this.SetColumn(name, value);
                else
                    throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }

		#endregion

		#region Properties
		
		public virtual long IdDortanixInvoice
		{
			// Unwraps the nullable value with .Value, so reading the key while the column is null,
			// such as on an entity that has not been loaded, throws InvalidOperationException.
			get
			{
				return base.GetSystemInt64("IdDortanixInvoice").Value;
			}
			
			set
			{
				// OnPropertyChanged is raised only when the base setter reports that the value
				// actually changed. The other property setters follow the same rule.
				if(base.SetSystemInt64("IdDortanixInvoice", value))
					OnPropertyChanged("IdDortanixInvoice");
			}
		}
		
		/// <summary>
		/// Maps to DortanixInvoice.IdClient
		/// </summary>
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
		/// Maps to DortanixInvoice.DortanixInvoiceDate
		/// </summary>
		virtual public System.DateTime DortanixInvoiceDate
		{
			get
			{
				// The column is nullable at the storage level even though this property is not.
				System.DateTime? data = base.GetSystemDateTime("DortanixInvoiceDate");
				// The stored SQL Server minimum date (1753-01-01) is mapped back to
				// DateTime.MinValue. Together with the setter clamp, writing DateTime.MinValue
				// stores 1753-01-01 and reads back as DateTime.MinValue. A null column fails the
				// comparison and then throws at data.Value.
				return (data == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : data.Value;
			}
			
			set
			{
				// Any date earlier than 1753-01-01, which SQL Server datetime cannot store, is
				// raised to that minimum before it is written.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				   	value = (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue;
				if(base.SetSystemDateTime("DortanixInvoiceDate", value))
					OnPropertyChanged("DortanixInvoiceDate");
			}
		}		
		
		/// <summary>
		/// Maps to DortanixInvoice.DortanixInvoiceNumber
		/// </summary>
		virtual public System.String DortanixInvoiceNumber
		{
			get
			{
				// A null column is returned as an empty string, so callers cannot tell null from
				// empty through this getter.
				if (base.GetSystemString("DortanixInvoiceNumber") == null)
					return string.Empty;
				return base.GetSystemString("DortanixInvoiceNumber");
			}
			
			set
			{
				// Use the MaxLength property to enforce preventing an overflow exception
				if(value != null)
				{
					// The declared width is read from the table metadata on every write.
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("DortanixInvoiceNumber");
					if(col != null)
					{
						int maxDeclaredColumnWidth = (int)col.CharacterMaxLength;
						// Cuts the value to the declared width. With a width of 20, a 25-character
						// value keeps its first 20 characters. A width of 0 or less skips the cut
						// and the value is stored whole.
						if (value.Length > maxDeclaredColumnWidth && maxDeclaredColumnWidth > 0)
							value = value.Substring(0, maxDeclaredColumnWidth);
					}
				}

				if(base.SetSystemString("DortanixInvoiceNumber", value))
					OnPropertyChanged("DortanixInvoiceNumber");
			}
		}
		
		/// <summary>
		/// Maps to DortanixInvoice.DortanixInvoiceStatus
		/// </summary>
		virtual public System.Int32 DortanixInvoiceStatus
		{
			get
			{
				// Unwraps with .Value, so a null status column throws InvalidOperationException
				// when read.
				return base.GetSystemInt32("DortanixInvoiceStatus").Value;
			}
			
			set
			{
				if(base.SetSystemInt32("DortanixInvoiceStatus", value))
					OnPropertyChanged("DortanixInvoiceStatus");
			}
		}

		/// <summary>
		/// Unlike the DortanixInvoiceComment getter, which turns null into an empty string, this
		/// returns the caller's default when the column is null. An empty but non-null comment is
		/// returned as empty.
		/// </summary>
		public virtual string DortanixInvoiceCommentOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("DortanixInvoiceComment") == null)
				return defaultValue;
			return this.DortanixInvoiceComment;
		}

		/// <summary>
		/// The only way to tell a null comment from an empty one, because the
		/// DortanixInvoiceComment getter returns an empty string for both.
		/// </summary>
		public virtual bool DortanixInvoiceCommentIsNull
		{
			get
			{
				return base.GetSystemString("DortanixInvoiceComment") == null;
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixInvoiceComment
		/// </summary>
		virtual public System.String DortanixInvoiceComment
		{
			get
			{
				// Turns a null comment into an empty string, the same way the invoice number
				// getter does.
				if (base.GetSystemString("DortanixInvoiceComment") == null)
					return string.Empty;
				return base.GetSystemString("DortanixInvoiceComment");
			}
			
			set
			{
				// Use the MaxLength property to enforce preventing an overflow exception
				if(value != null)
				{
					// Truncation to the declared column width works here as it does for
					// DortanixInvoiceNumber.
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("DortanixInvoiceComment");
					if(col != null)
					{
						int maxDeclaredColumnWidth = (int)col.CharacterMaxLength;
						if (value.Length > maxDeclaredColumnWidth && maxDeclaredColumnWidth > 0)
							value = value.Substring(0, maxDeclaredColumnWidth);
					}
				}

				if(base.SetSystemString("DortanixInvoiceComment", value))
					OnPropertyChanged("DortanixInvoiceComment");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixInvoiceIdFileLocation
		/// </summary>
		virtual public System.Int64? DortanixInvoiceIdFileLocation
		{
			get
			{
				return base.GetSystemInt64("DortanixInvoiceIdFileLocation");
			}
			
			set
			{
				if(base.SetSystemInt64("DortanixInvoiceIdFileLocation", value))
					OnPropertyChanged("DortanixInvoiceIdFileLocation");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixStatementIdFileLocation
		/// </summary>
		virtual public System.Int64? DortanixStatementIdFileLocation
		{
			get
			{
				return base.GetSystemInt64("DortanixStatementIdFileLocation");
			}
			
			set
			{
				if(base.SetSystemInt64("DortanixStatementIdFileLocation", value))
					OnPropertyChanged("DortanixStatementIdFileLocation");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixInvoiceGrandTotal
		/// </summary>
		virtual public System.Decimal? DortanixInvoiceGrandTotal
		{
			get
			{
				return base.GetSystemDecimal("DortanixInvoiceGrandTotal");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixInvoiceGrandTotal", value))
					OnPropertyChanged("DortanixInvoiceGrandTotal");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixInvoiceSubTotal
		/// </summary>
		virtual public System.Decimal? DortanixInvoiceSubTotal
		{
			get
			{
				return base.GetSystemDecimal("DortanixInvoiceSubTotal");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixInvoiceSubTotal", value))
					OnPropertyChanged("DortanixInvoiceSubTotal");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixInvoiceTax
		/// </summary>
		virtual public System.Decimal? DortanixInvoiceTax
		{
			get
			{
				return base.GetSystemDecimal("DortanixInvoiceTax");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixInvoiceTax", value))
					OnPropertyChanged("DortanixInvoiceTax");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixPaidTotal
		/// </summary>
		virtual public System.Decimal? DortanixPaidTotal
		{
			get
			{
				return base.GetSystemDecimal("DortanixPaidTotal");
			}
			
			set
			{
				if(base.SetSystemDecimal("DortanixPaidTotal", value))
					OnPropertyChanged("DortanixPaidTotal");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixDueDate
		/// </summary>
		virtual public System.DateTime? DortanixDueDate
		{
			get
			{
				// Null passes through unchanged. Only a stored value equal to the SQL Server
				// minimum date is turned into DateTime.MinValue.
				System.DateTime? data = base.GetSystemDateTime("DortanixDueDate");
				if (data.HasValue && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Null is written as null. A date earlier than 1753-01-01 is raised to that
				// minimum.
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("DortanixDueDate", value))
					OnPropertyChanged("DortanixDueDate");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixLastPaymentDate
		/// </summary>
		virtual public System.DateTime? DortanixLastPaymentDate
		{
			get
			{
				// Reads with the same minimum-date mapping as DortanixDueDate.
				System.DateTime? data = base.GetSystemDateTime("DortanixLastPaymentDate");
				if (data.HasValue && data.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					data = System.DateTime.MinValue;
				return data;
			}
			
			set
			{
				// Clamps dates in the same way as the DortanixDueDate setter.
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				if(base.SetSystemDateTime("DortanixLastPaymentDate", value))
					OnPropertyChanged("DortanixLastPaymentDate");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixInvoiceCurrency
		/// </summary>
		virtual public System.Int32? DortanixInvoiceCurrency
		{
			get
			{
				return base.GetSystemInt32("DortanixInvoiceCurrency");
			}
			
			set
			{
				if(base.SetSystemInt32("DortanixInvoiceCurrency", value))
					OnPropertyChanged("DortanixInvoiceCurrency");
			}
		}

		/// <summary>
		/// Returns the caller's default only when the tax name column is null. A stored empty
		/// string is returned as empty.
		/// </summary>
		public virtual string DortanixInvoiceTaxNameOrDefaultValue(string defaultValue)
		{
			if (base.GetSystemString("DortanixInvoiceTaxName") == null)
				return defaultValue;
			return this.DortanixInvoiceTaxName;
		}

		/// <summary>
		/// Lets callers tell a null tax name from an empty one, because the DortanixInvoiceTaxName
		/// getter returns an empty string for both.
		/// </summary>
		public virtual bool DortanixInvoiceTaxNameIsNull
		{
			get
			{
				return base.GetSystemString("DortanixInvoiceTaxName") == null;
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixInvoiceTaxName
		/// </summary>
		virtual public System.String DortanixInvoiceTaxName
		{
			get
			{
				// Turns a null tax name into an empty string.
				if (base.GetSystemString("DortanixInvoiceTaxName") == null)
					return string.Empty;
				return base.GetSystemString("DortanixInvoiceTaxName");
			}
			
			set
			{
				// Use the MaxLength property to enforce preventing an overflow exception
				if(value != null)
				{
					// Cuts the value to the declared width of the tax name column, with the same
					// rule as DortanixInvoiceNumber.
					EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName("DortanixInvoiceTaxName");
					if(col != null)
					{
						int maxDeclaredColumnWidth = (int)col.CharacterMaxLength;
						if (value.Length > maxDeclaredColumnWidth && maxDeclaredColumnWidth > 0)
							value = value.Substring(0, maxDeclaredColumnWidth);
					}
				}

				if(base.SetSystemString("DortanixInvoiceTaxName", value))
					OnPropertyChanged("DortanixInvoiceTaxName");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixInvoiceApplySmsCreditWhenPaid
		/// </summary>
		virtual public System.Boolean? DortanixInvoiceApplySmsCreditWhenPaid
		{
			get
			{
				// Null means no value is stored; it is returned as null, not as false.
				return base.GetSystemBoolean("DortanixInvoiceApplySmsCreditWhenPaid");
			}
			
			set
			{
				if(base.SetSystemBoolean("DortanixInvoiceApplySmsCreditWhenPaid", value))
					OnPropertyChanged("DortanixInvoiceApplySmsCreditWhenPaid");
			}
		}

		/// <summary>
		/// Maps to DortanixInvoice.DortanixInvoiceType
		/// </summary>
		virtual public System.Int32? DortanixInvoiceType
		{
			get
			{
				return base.GetSystemInt32("DortanixInvoiceType");
			}
			
			set
			{
				if(base.SetSystemInt32("DortanixInvoiceType", value))
					OnPropertyChanged("DortanixInvoiceType");
			}
		}
		
		/// <summary>
		/// Hidden from designers and property grids so the string view does not appear as a
		/// separate property.
		/// </summary>
		[BrowsableAttribute( false )]
		public esDortanixInvoice.esStrings str
		{
			get
			{
				// Created on first access and then reused, so every caller shares one esStrings
				// instance bound to this entity.
				if (esstrings == null)
				{
					esstrings = new esDortanixInvoice.esStrings(this);
				}
							
				return esstrings;
			}
		}
		
		/// <summary>
		/// Not serialized, so after deserialization it is null and the str getter creates a new
		/// instance on its next access.
		/// </summary>
		[NonSerialized]
		private esDortanixInvoice.esStrings esstrings;
		#endregion
	
		#region Protected Properties
		
		/// <summary>
		/// Supplies the column metadata used by FindByPropertyName, the width checks and
		/// GetColumnLength.
		/// </summary>
		protected override EntitySpaces.Interfaces.IMetadata Meta
		{
			get
			{
				return DortanixInvoiceMetadata.Meta();
			}
		}
		#endregion

		#region Query Logic

		/// <summary>
		/// Makes the query report loaded rows back to this entity through OnQueryLoaded.
		/// </summary>
		protected void InitQuery(DortanixInvoiceQuery query)
		{
			query.OnLoadDelegate = this.OnQueryLoaded;

			// A query that already has a connection keeps it. The dynamic primary-key load relies
			// on this to keep the connection chosen for the forced group and read-write database.
			if (!query.es2.HasConnection)
			{			
				query.es2.Connection = ((IEntity)this).Connection;
			}
		}

		/// <summary>
		/// Lazily creates the query used to load this entity. Once Load has been called, this
		/// returns the query passed to Load instead.
		/// </summary>
		public DortanixInvoiceQuery Query
		{
			get
			{
				if ( (object)this.query == null )
				{
					this.query = new DortanixInvoiceQuery();
					// Copies the entity's connection name at creation time only; later changes to
					// the entity's connection do not reach an existing cached query.
					this.query.es2.Connection.Name = this.es.Connection.Name;  // use my Connection
					this.InitQuery(this.query);
				}

				return this.query;
			}
		}

		/// <summary>
		/// Replaces the cached query with the given one, wires it to this entity and runs it. It
		/// returns the result of the query's Load, which is true when a row was read.
		/// </summary>
		public bool Load(DortanixInvoiceQuery query)
		{
			// Times are taken in UTC so the logged duration does not change when local time
			// shifts.
			DateTime queryStartTime = DateTime.UtcNow;
			
			this.query	= query;
			this.InitQuery(this.query);
			// Query now returns the query just stored, not a new one.
			bool val = Query.Load();

			DateTime queryEndTime = DateTime.UtcNow;
			// Logs the load as one operation together with the SQL text the query last executed.
			// The log entry is written only when Load returns; if Load throws, nothing is logged.
			DortanixInvoice.LogDatabasePerformance(queryStartTime, queryEndTime,  DataAccess.QueryTypes.Load, 1, Query.es.LastQuery);
			return val;
		}

		private DortanixInvoiceQuery query;

		#endregion

		#region GetColumnLength

		/// <summary>
		/// Returns 0 when no mapped property has this name. Otherwise it returns the declared width
		/// from metadata, which is the same value the string setters use for truncation.
		/// </summary>
		public int GetColumnLength(string columnName)
		{	
			int columnLength = 0;

			EntitySpaces.Interfaces.esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);

			if (col != null)
			{
				columnLength = (int)col.CharacterMaxLength;
			}
	
			return columnLength;
		}

		
		#endregion
		#region esStrings

		/// <summary>
		/// Exposes every column as a string for binding and for SetProperty. Getters format values
		/// with Convert.ToString under the current culture, and setters parse text with Convert
		/// under that culture.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			/// <summary>
			/// Holds a reference to the entity, so reads and writes go straight to that entity's
			/// columns.
			/// </summary>
			public esStrings(esDortanixInvoice entity)
			{
				this.entity = entity;
			}
			
			public System.String IdDortanixInvoice
			{
				get
				{
					// Reads through the non-nullable key property, so a null key throws instead of
					// returning an empty string.
					System.Int64? data = entity.IdDortanixInvoice;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text is ignored and leaves the key unchanged. Other text must
					// parse as Int64, or Convert throws FormatException or OverflowException.
					if(value != null && value.Length > 0) entity.IdDortanixInvoice = System.Convert.ToInt64(value);
				}
			}
			
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the client id to null, and other text is parsed as Int64.
					if(value == null || value.Length == 0) entity.IdClient = null;
					else entity.IdClient = System.Convert.ToInt64(value);
				}
			}
			
			public System.String DortanixInvoiceDate
			{
				get
				{
					// Goes through the entity getter, so a stored 1753-01-01 is returned as the
					// text form of DateTime.MinValue, and a null column throws.
					System.DateTime? data = entity.DortanixInvoiceDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the date unchanged. Other text is parsed with
					// Convert.ToDateTime under the current culture, and the entity setter then
					// applies its minimum-date clamp.
					if(value != null && value.Length > 0) entity.DortanixInvoiceDate = Convert.ToDateTime(value);
				}
			}
			
			public System.String DortanixInvoiceNumber
			{
				get
				{
					// The entity getter already returns an empty string for null, so a null number
					// and an empty number give the same text.
					System.String data = entity.DortanixInvoiceNumber;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null, not an empty string, so writing "" and reading it
					// back through the entity gives an empty string again.
					if(value == null || value.Length == 0) entity.DortanixInvoiceNumber = null;
					else entity.DortanixInvoiceNumber = Convert.ToString(value);
				}
			}
			
			public System.String DortanixInvoiceStatus
			{
				get
				{
					// Reads through the non-nullable status property, so a null status column
					// throws here.
					System.Int32? data = entity.DortanixInvoiceStatus;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Null or empty text leaves the status unchanged, and other text must parse as
					// Int32.
					if(value != null && value.Length > 0) entity.DortanixInvoiceStatus = Convert.ToInt32(value);
				}
			}
			
			public System.String DortanixInvoiceComment
			{
				get
				{
					System.String data = entity.DortanixInvoiceComment;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null. Non-empty text goes through the entity setter and is
					// cut to the column width.
					if(value == null || value.Length == 0) entity.DortanixInvoiceComment = null;
					else entity.DortanixInvoiceComment = Convert.ToString(value);
				}
			}

			public System.String DortanixInvoiceIdFileLocation
			{
				get
				{
					System.Int64? data = entity.DortanixInvoiceIdFileLocation;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the file location to null, and other text is parsed as
					// Int64.
					if(value == null || value.Length == 0) entity.DortanixInvoiceIdFileLocation = null;
					else entity.DortanixInvoiceIdFileLocation = System.Convert.ToInt64(value);
				}
			}

			public System.String DortanixStatementIdFileLocation
			{
				get
				{
					System.Int64? data = entity.DortanixStatementIdFileLocation;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.DortanixStatementIdFileLocation = null;
					else entity.DortanixStatementIdFileLocation = System.Convert.ToInt64(value);
				}
			}

			public System.String DortanixInvoiceGrandTotal
			{
				get
				{
					System.Decimal? data = entity.DortanixInvoiceGrandTotal;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the total to null. "1234.5" is stored as 1234.5 when the
					// current culture uses '.' as its decimal separator.
					if(value == null || value.Length == 0) entity.DortanixInvoiceGrandTotal = null;
					else entity.DortanixInvoiceGrandTotal = System.Convert.ToDecimal(value);
				}
			}

			public System.String DortanixInvoiceSubTotal
			{
				get
				{
					System.Decimal? data = entity.DortanixInvoiceSubTotal;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.DortanixInvoiceSubTotal = null;
					else entity.DortanixInvoiceSubTotal = System.Convert.ToDecimal(value);
				}
			}

			public System.String DortanixInvoiceTax
			{
				get
				{
					System.Decimal? data = entity.DortanixInvoiceTax;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.DortanixInvoiceTax = null;
					else entity.DortanixInvoiceTax = System.Convert.ToDecimal(value);
				}
			}

			public System.String DortanixPaidTotal
			{
				get
				{
					System.Decimal? data = entity.DortanixPaidTotal;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					if(value == null || value.Length == 0) entity.DortanixPaidTotal = null;
					else entity.DortanixPaidTotal = System.Convert.ToDecimal(value);
				}
			}

			public System.String DortanixDueDate
			{
				get
				{
					System.DateTime? data = entity.DortanixDueDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the due date. Parsed dates earlier than 1753-01-01 are
					// raised to that minimum by the entity setter.
					if(value == null || value.Length == 0) entity.DortanixDueDate = null;
					else entity.DortanixDueDate = System.Convert.ToDateTime(value);
				}
			}

			public System.String DortanixLastPaymentDate
			{
				get
				{
					System.DateTime? data = entity.DortanixLastPaymentDate;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the last payment date to null; other text is parsed and
					// clamped like DortanixDueDate.
					if(value == null || value.Length == 0) entity.DortanixLastPaymentDate = null;
					else entity.DortanixLastPaymentDate = System.Convert.ToDateTime(value);
				}
			}

			public System.String DortanixInvoiceCurrency
			{
				get
				{
					System.Int32? data = entity.DortanixInvoiceCurrency;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the currency to null, and other text is parsed as Int32.
					if(value == null || value.Length == 0) entity.DortanixInvoiceCurrency = null;
					else entity.DortanixInvoiceCurrency = System.Convert.ToInt32(value);
				}
			}

			public System.String DortanixInvoiceTaxName
			{
				get
				{
					System.String data = entity.DortanixInvoiceTaxName;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text stores null. Other text goes through the entity setter and is cut
					// to the column width.
					if(value == null || value.Length == 0) entity.DortanixInvoiceTaxName = null;
					else entity.DortanixInvoiceTaxName = Convert.ToString(value);
				}
			}

			public System.String DortanixInvoiceApplySmsCreditWhenPaid
			{
				get
				{
					System.Boolean? data = entity.DortanixInvoiceApplySmsCreditWhenPaid;
					// A stored true or false is formatted by Convert.ToString as "True" or
					// "False", and null gives an empty string.
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Convert.ToBoolean accepts only "True" or "False", ignoring case and
					// surrounding white space, and throws FormatException for any other text,
					// including "1".
					if(value == null || value.Length == 0) entity.DortanixInvoiceApplySmsCreditWhenPaid = null;
					else entity.DortanixInvoiceApplySmsCreditWhenPaid = System.Convert.ToBoolean(value);
				}
			}

			public System.String DortanixInvoiceType
			{
				get
				{
					System.Int32? data = entity.DortanixInvoiceType;
					return data == null ? string.Empty : System.Convert.ToString(data);
				}
				
				set
				{
					// Empty text clears the type to null, and other text is parsed as Int32.
					if(value == null || value.Length == 0) entity.DortanixInvoiceType = null;
					else entity.DortanixInvoiceType = System.Convert.ToInt32(value);
				}
			}
			
	
			/// <summary>
			/// Set once by the constructor. Every getter and setter in this class reads or writes
			/// this entity.
			/// </summary>
			private esDortanixInvoice entity;
		}
		#endregion
	}
	#endregion
}
