/*
 * Abstract EntitySpaces entity for one row of the ImageProcessBatchRow table, with typed
 * properties that read and write columns through the esEntity base helpers. The constructor picks
 * a connection name from DataAccess.SessionData, and ForceDataBaseGroup picks it again for a
 * chosen group. LoadByPrimaryKey takes one of two paths: a dynamic query that runs through
 * Load(query), which times and logs the call, or a stored procedure. SetProperty sends values to
 * the typed properties by name; string values go through the nested esStrings wrapper, which
 * parses text. The lazily built Query and Load(query) share the private query field, so whichever
 * runs first sets the query the entity uses.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'ImageProcessBatchRow' table
	/// </summary>

	[Serializable]
	public abstract class esImageProcessBatchRow : esEntity
	{
		/// <summary>
		/// Field initializers run before this body, so forceDatabaseGroup is still 0 here and the
		/// first connection name is always resolved for group 0; the "Constructor" label is passed
		/// with the table name as the caller context.
		/// </summary>
		public esImageProcessBatchRow()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ImageProcessBatchRow", "Constructor");
		}
		
		/// <summary>
		/// Stores the group and resolves the connection name again. Call it before the first read
		/// of Query: that property copies the connection name only when it creates its query, so a
		/// query built earlier keeps the old name. LoadByPrimaryKeyDynamic also reads the stored
		/// group.
		/// </summary>
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ImageProcessBatchRow", "ForceDataBaseGroup");
		}

        /// <summary>
        /// Database group passed to GetSqlConnName and to each primary-key query. It is 0 until
        /// ForceDataBaseGroup sets it.
        /// </summary>
        internal int forceDatabaseGroup = 0;

		/// <summary>
		/// Reads the raw value from the base entity and returns whatever
		/// GlobalMetadata.GetColumnCheck makes of that value and the column name.
		/// </summary>
		public object GetColumn(string columnName)
		{
			return GlobalMetadata.GetColumnCheck(base.GetColumn(columnName), columnName);
		}
		
		#region LoadByPrimaryKey
		
		/// <summary>
		/// The path is chosen from the current connection's SqlAccessType. DynamicSQL builds a
		/// query; every other value falls through to the stored procedure. Returns the load result
		/// from whichever path runs.
		/// </summary>
		public virtual bool LoadByPrimaryKey(System.Int64 idImageProcessBatchRow)
		{
			if(this.es.Connection.SqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idImageProcessBatchRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idImageProcessBatchRow);
		}
		
		/// <summary>
		/// Same dispatch, but the caller's sqlAccessType decides and the connection's own setting
		/// is ignored.
		/// </summary>
		public virtual bool LoadByPrimaryKey(esSqlAccessType sqlAccessType, System.Int64 idImageProcessBatchRow)
		{
			if(sqlAccessType == esSqlAccessType.DynamicSQL)
				return LoadByPrimaryKeyDynamic(idImageProcessBatchRow);
			else
				return LoadByPrimaryKeyStoredProcedure(idImageProcessBatchRow);
		}
		
		/// <summary>
		/// Builds a fresh query instead of reusing Query, so filters from earlier loads do not
		/// carry over.
		/// </summary>
		private bool LoadByPrimaryKeyDynamic(System.Int64 idImageProcessBatchRow)
		{
			ImageProcessBatchRowQuery query = new ImageProcessBatchRowQuery();
			// The forced group and the ReadWriteDb call are applied to the query first. Its
			// connection name is then copied onto the entity, so the entity and the query use the
			// connection those calls selected.
			query.ForceDataBaseGroup(this.forceDatabaseGroup);
			query.ReadWriteDb();
			this.es.Connection.Name = query.es2.Connection.Name;
			query.Where(query.IdImageProcessBatchRow == idImageProcessBatchRow);
			// Load(query) also makes this query the entity's cached Query and logs the timing.
			return this.Load(query);
		}
			
		/// <summary>
		/// Passes the key under the parameter name "IdImageProcessBatchRow" to the procedure named
		/// by es.spLoadByPrimaryKey. This path skips Load(query), so the entity's connection name
		/// is left as it is and no performance entry is logged.
		/// </summary>
		private bool LoadByPrimaryKeyStoredProcedure(System.Int64 idImageProcessBatchRow)
		{
			esParameters parms = new esParameters();
			parms.Add("IdImageProcessBatchRow", idImageProcessBatchRow);
			return base.Load(esQueryType.StoredProcedure, this.es.spLoadByPrimaryKey, parms);
		}
			
		#endregion

		#region Properties

        /// <summary>
        /// Every key must be a string, or the foreach cast throws InvalidCastException. Values are
        /// applied in the dictionary's enumeration order. If one SetProperty call throws, the
        /// values already applied stay set.
        /// </summary>
        public override void SetProperties(IDictionary values)
        {
            foreach (string propertyName in values.Keys)
            {
                this.SetProperty(propertyName, values[propertyName]);
            }
        }

        /// <summary>
        /// Resolves the name in three stages. A property known to the metadata is set through a
        /// typed setter. A column the entity holds but the metadata does not map goes to SetColumn.
        /// Any other name throws.
        /// </summary>
        public override void SetProperty(string name, object value)
        {
			if(this.Meta.Columns.FindByPropertyName(name) != null)
			{
				// Null always takes this string branch. Through str, a null or empty value clears
				// nullable properties, but leaves non-nullable ones such as IdImageProcessBatchRow
				// and ImageProcessBatchRowStatus unchanged.
				if (value == null || value is System.String)
				{
					switch (name)
					{
						// Text is parsed by the esStrings setter. For example, "42" becomes
						// Convert.ToInt64("42") = 42 for the key, and text that is not a number
						// throws FormatException.
						case "IdImageProcessBatchRow": this.str.IdImageProcessBatchRow = (string)value; break;
						case "IdImageProcessBatch": this.str.IdImageProcessBatch = (string)value; break;
						case "ImageProcessBatchRowCreatedDate": this.str.ImageProcessBatchRowCreatedDate = (string)value; break;
						case "ImageProcessBatchRowCompleteIdUser": this.str.ImageProcessBatchRowCompleteIdUser = (string)value; break;
						case "ImageProcessBatchRowStatus": this.str.ImageProcessBatchRowStatus = (string)value; break;
						case "IdFileLocation": this.str.IdFileLocation = (string)value; break;
						case "ImageProcessBatchSystemProcessStatus": this.str.ImageProcessBatchSystemProcessStatus = (string)value; break;
						case "ImageProcessSuggestedNumber": this.str.ImageProcessSuggestedNumber = (string)value; break;
						case "ImageProcessUserConfirmedNumber": this.str.ImageProcessUserConfirmedNumber = (string)value; break;
						case "ImageProcessSuggestedIdConsignment": this.str.ImageProcessSuggestedIdConsignment = (string)value; break;
						case "ImageProcessUserConfirmedIdConsignment": this.str.ImageProcessUserConfirmedIdConsignment = (string)value; break;
						case "ImageProcessLockTime": this.str.ImageProcessLockTime = (string)value; break;
						case "ImageProcessPodReceiverName": this.str.ImageProcessPodReceiverName = (string)value; break;
						case "ImageProcessPodReceivedTime": this.str.ImageProcessPodReceivedTime = (string)value; break;
						case "ImageProcessPodIsPickupRelated": this.str.ImageProcessPodIsPickupRelated = (string)value; break;
						case "ImageProcessBarcodeListFound": this.str.ImageProcessBarcodeListFound = (string)value; break;
						case "ImageProcessedByUserType": this.str.ImageProcessedByUserType = (string)value; break;
						case "ImageProcessBatchRowAgentIdClient": this.str.ImageProcessBatchRowAgentIdClient = (string)value; break;
						case "ImageProcessBatchRowCustomerIdClient": this.str.ImageProcessBatchRowCustomerIdClient = (string)value; break;
						case "IdClient": this.str.IdClient = (string)value; break;
						case "ImageProcessFileName": this.str.ImageProcessFileName = (string)value; break;
						case "ImageProcessLockedByIdUser": this.str.ImageProcessLockedByIdUser = (string)value; break;
						case "ImageProcessPodImage": this.str.ImageProcessPodImage = (string)value; break;
						case "ImageProcessBatchRowComment": this.str.ImageProcessBatchRowComment = (string)value; break;
					}
				}
				else
				{
					// Non-string values are assigned only when their runtime type is exactly the
					// column's type. A boxed Int32 given for an Int64 column is skipped, but the
					// change notification below still fires. String-typed properties have no case
					// here, so a non-string value for them does nothing.
					switch (name)
					{
						case "IdImageProcessBatchRow":
						
							if (value == null || value is System.Int64)
								this.IdImageProcessBatchRow = (System.Int64)value;

							// This notification is raised whether or not the value changed. When
							// the typed setter already raised it, a listener sees the event twice.
							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.IdImageProcessBatchRow);
							break;
						case "IdImageProcessBatch":
						
							if (value == null || value is System.Int64)
								this.IdImageProcessBatch = (System.Int64?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.IdImageProcessBatch);
							break;
						case "ImageProcessBatchRowCreatedDate":
						
							if (value == null || value is System.DateTime)
								this.ImageProcessBatchRowCreatedDate = (System.DateTime)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchRowCreatedDate);
							break;
						case "ImageProcessBatchRowCompleteIdUser":
						
							if (value == null || value is System.Int64)
								this.ImageProcessBatchRowCompleteIdUser = (System.Int64?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchRowCompleteIdUser);
							break;
						case "ImageProcessBatchRowStatus":
						
							if (value == null || value is System.Int32)
								this.ImageProcessBatchRowStatus = (System.Int32)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchRowStatus);
							break;
						case "IdFileLocation":
						
							if (value == null || value is System.Int64)
								this.IdFileLocation = (System.Int64?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.IdFileLocation);
							break;
						case "ImageProcessBatchSystemProcessStatus":
						
							if (value == null || value is System.Int32)
								this.ImageProcessBatchSystemProcessStatus = (System.Int32)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchSystemProcessStatus);
							break;
						case "ImageProcessSuggestedIdConsignment":
						
							if (value == null || value is System.Int64)
								this.ImageProcessSuggestedIdConsignment = (System.Int64?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessSuggestedIdConsignment);
							break;
						case "ImageProcessUserConfirmedIdConsignment":
						
							if (value == null || value is System.Int64)
								this.ImageProcessUserConfirmedIdConsignment = (System.Int64?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessUserConfirmedIdConsignment);
							break;
						case "ImageProcessLockTime":
						
							if (value == null || value is System.DateTime)
								this.ImageProcessLockTime = (System.DateTime?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessLockTime);
							break;
						case "ImageProcessPodReceivedTime":
						
							if (value == null || value is System.DateTime)
								this.ImageProcessPodReceivedTime = (System.DateTime?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessPodReceivedTime);
							break;
						case "ImageProcessPodIsPickupRelated":
						
							if (value == null || value is System.Boolean)
								this.ImageProcessPodIsPickupRelated = (System.Boolean?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessPodIsPickupRelated);
							break;
						case "ImageProcessedByUserType":
						
							if (value == null || value is System.Int32)
								this.ImageProcessedByUserType = (System.Int32?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessedByUserType);
							break;
						case "ImageProcessBatchRowAgentIdClient":
						
							if (value == null || value is System.Int64)
								this.ImageProcessBatchRowAgentIdClient = (System.Int64?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchRowAgentIdClient);
							break;
						case "ImageProcessBatchRowCustomerIdClient":
						
							if (value == null || value is System.Int64)
								this.ImageProcessBatchRowCustomerIdClient = (System.Int64?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchRowCustomerIdClient);
							break;
						case "IdClient":
						
							if (value == null || value is System.Int64)
								this.IdClient = (System.Int64?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.IdClient);
							break;
						case "ImageProcessLockedByIdUser":
						
							if (value == null || value is System.Int64)
								this.ImageProcessLockedByIdUser = (System.Int64?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessLockedByIdUser);
							break;
						case "ImageProcessPodImage":
						
							if (value == null || value is System.Boolean)
								this.ImageProcessPodImage = (System.Boolean?)value;

							this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessPodImage);
							break;
					}
				}
			}
			else if (this.ContainsColumn(name))
			{
				// Covers a column present in the entity's data that the metadata does not map to
				// any property name.
				this.SetColumn(name, value);
			}
            else
            {
                // Thrown when the name matches neither a mapped property nor a held column.
                throw new Exception("SetProperty Error: '" + name + "' not found");
            }
        }
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.IdImageProcessBatchRow
		/// </summary>
		virtual public System.Int64 IdImageProcessBatchRow
		{
			get
			{
				// Non-nullable property: if the base returns no value, Nullable.Value throws
				// InvalidOperationException instead of returning 0.
				return base.GetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.IdImageProcessBatchRow).Value;
			}
			
			set
			{
				// The change notification is raised only when SetSystemInt64 returns true.
				if(base.SetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.IdImageProcessBatchRow, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.IdImageProcessBatchRow);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.IdImageProcessBatch
		/// </summary>
		virtual public System.Int64? IdImageProcessBatch
		{
			get
			{
				return base.GetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.IdImageProcessBatch);
			}
			
			set
			{
				// When the foreign key changes, the cached parent ImageProcessBatch is dropped so
				// it is looked up again with the new key. Listeners are told about both the
				// navigation property and the key.
				if(base.SetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.IdImageProcessBatch, value))
				{
					this._UpToImageProcessBatchByIdImageProcessBatch = null;
					this.OnPropertyChanged("UpToImageProcessBatchByIdImageProcessBatch");
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.IdImageProcessBatch);
				}
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessBatchRowCreatedDate
		/// </summary>
		virtual public System.DateTime ImageProcessBatchRowCreatedDate
		{
			get
			{
				// Reverses the setter's clamp. A stored SqlDateTime.MinValue reads back as
				// DateTime.MinValue. So setting DateTime.MinValue round-trips, but any other date
				// before the SQL minimum also reads back as DateTime.MinValue, not as the date
				// that was set. An unset value throws on .Value.
				System.DateTime _ret = base.GetSystemDateTime(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowCreatedDate).Value;
				return (_ret == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : _ret;
 			}
			
			set
			{
				// SqlDateTime cannot hold dates earlier than its MinValue, so such values are
				// raised to that minimum before they are stored.
				if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
			
				if(base.SetSystemDateTime(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowCreatedDate, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchRowCreatedDate);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessBatchRowCompleteIdUser
		/// </summary>
		virtual public System.Int64? ImageProcessBatchRowCompleteIdUser
		{
			get
			{
				// Nullable column: null is returned as is.
				return base.GetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowCompleteIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowCompleteIdUser, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchRowCompleteIdUser);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessBatchRowStatus
		/// </summary>
		virtual public System.Int32 ImageProcessBatchRowStatus
		{
			get
			{
				// Non-nullable: an unset status throws on .Value rather than giving 0.
				return base.GetSystemInt32(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowStatus, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchRowStatus);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.IdFileLocation
		/// </summary>
		virtual public System.Int64? IdFileLocation
		{
			get
			{
				// Nullable foreign-style id; no cached related object is cleared here, unlike
				// IdImageProcessBatch.
				return base.GetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.IdFileLocation);
			}
			
			set
			{
				if(base.SetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.IdFileLocation, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.IdFileLocation);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessBatchSystemProcessStatus
		/// </summary>
		virtual public System.Int32 ImageProcessBatchSystemProcessStatus
		{
			get
			{
				// Non-nullable like ImageProcessBatchRowStatus; reading an unset value throws.
				return base.GetSystemInt32(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchSystemProcessStatus).Value;
			}
			
			set
			{
				if(base.SetSystemInt32(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchSystemProcessStatus, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchSystemProcessStatus);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessSuggestedNumber
		/// </summary>
		virtual public System.String ImageProcessSuggestedNumber
		{
			get
			{
                // A null column reads as String.Empty, so this getter cannot tell null from empty
                // text; use ImageProcessSuggestedNumberIsNull or the OrDefaultValue method for
                // that.
                if (base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessSuggestedNumber) == null)
					return String.Empty;
				
				return base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessSuggestedNumber);
			}
			
			set
			{
				// Truncation happens only when metadata is found, the value is non-null and
				// CharacterMaxLength is positive. With a maximum of 20, a 25-character value keeps
				// its first 20 characters and raises no error. A maximum of 0 or less means no
				// limit is applied.
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessSuggestedNumber);
				if (meta != null && value != null && value.Length > meta.CharacterMaxLength && meta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)meta.CharacterMaxLength);

				if(base.SetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessSuggestedNumber, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessSuggestedNumber);
			}
		}		
		
		 		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessSuggestedNumber
		/// </summary>
		virtual public System.String ImageProcessSuggestedNumberOrDefaultValue(string defaultValue)
		{
			// Only a null column yields defaultValue. A stored empty string is returned as empty.
			if (base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessSuggestedNumber) == null)
                return defaultValue;

			return ImageProcessSuggestedNumber;
		}

        /// <summary>
		/// If ImageProcessBatchRow.ImageProcessSuggestedNumber is null then the column value in the database will be updated to null
		/// </summary>
		virtual public bool ImageProcessSuggestedNumberIsNull
		{
			get
			{
				// Checks the raw column, not the getter, which would have turned null into empty
				// text.
				return base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessSuggestedNumber) == null;
			}
		}		

		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessUserConfirmedNumber
		/// </summary>
		virtual public System.String ImageProcessUserConfirmedNumber
		{
			get
			{
                // Same null-to-empty rule as ImageProcessSuggestedNumber.
                if (base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessUserConfirmedNumber) == null)
					return String.Empty;
				
				return base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessUserConfirmedNumber);
			}
			
			set
			{
				// Same silent truncation to CharacterMaxLength as the other string columns.
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessUserConfirmedNumber);
				if (meta != null && value != null && value.Length > meta.CharacterMaxLength && meta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)meta.CharacterMaxLength);

				if(base.SetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessUserConfirmedNumber, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessUserConfirmedNumber);
			}
		}		
		
		 		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessUserConfirmedNumber
		/// </summary>
		virtual public System.String ImageProcessUserConfirmedNumberOrDefaultValue(string defaultValue)
		{
			// defaultValue is returned only for null, not for empty text.
			if (base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessUserConfirmedNumber) == null)
                return defaultValue;

			return ImageProcessUserConfirmedNumber;
		}

        /// <summary>
		/// If ImageProcessBatchRow.ImageProcessUserConfirmedNumber is null then the column value in the database will be updated to null
		/// </summary>
		virtual public bool ImageProcessUserConfirmedNumberIsNull
		{
			get
			{
				return base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessUserConfirmedNumber) == null;
			}
		}		

		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessSuggestedIdConsignment
		/// </summary>
		virtual public System.Int64? ImageProcessSuggestedIdConsignment
		{
			get
			{
				// Nullable; null values pass through unchanged.
				return base.GetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessSuggestedIdConsignment);
			}
			
			set
			{
				if(base.SetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessSuggestedIdConsignment, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessSuggestedIdConsignment);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessUserConfirmedIdConsignment
		/// </summary>
		virtual public System.Int64? ImageProcessUserConfirmedIdConsignment
		{
			get
			{
				return base.GetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessUserConfirmedIdConsignment);
			}
			
			set
			{
				if(base.SetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessUserConfirmedIdConsignment, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessUserConfirmedIdConsignment);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessLockTime
		/// </summary>
		virtual public System.DateTime? ImageProcessLockTime
		{
			get
			{
				System.DateTime? _ret = base.GetSystemDateTime(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessLockTime);
				// A null value passes through. Only a stored SqlDateTime.MinValue is mapped back
				// to DateTime.MinValue.
				return (_ret.HasValue && _ret.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : _ret;
 			}
			
			set
			{
				// The HasValue check keeps null from being compared; null is stored as null.
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
			
				if(base.SetSystemDateTime(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessLockTime, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessLockTime);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessPodReceiverName
		/// </summary>
		virtual public System.String ImageProcessPodReceiverName
		{
			get
			{
                // Null reads as String.Empty, like the other string columns.
                if (base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodReceiverName) == null)
					return String.Empty;
				
				return base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodReceiverName);
			}
			
			set
			{
				// Silently truncated to the column's maximum length when one is set.
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessPodReceiverName);
				if (meta != null && value != null && value.Length > meta.CharacterMaxLength && meta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)meta.CharacterMaxLength);

				if(base.SetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodReceiverName, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessPodReceiverName);
			}
		}		
		
		 		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessPodReceiverName
		/// </summary>
		virtual public System.String ImageProcessPodReceiverNameOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue only when the column is null.
			if (base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodReceiverName) == null)
                return defaultValue;

			return ImageProcessPodReceiverName;
		}

        /// <summary>
		/// If ImageProcessBatchRow.ImageProcessPodReceiverName is null then the column value in the database will be updated to null
		/// </summary>
		virtual public bool ImageProcessPodReceiverNameIsNull
		{
			get
			{
				return base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodReceiverName) == null;
			}
		}		

		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessPodReceivedTime
		/// </summary>
		virtual public System.DateTime? ImageProcessPodReceivedTime
		{
			get
			{
				System.DateTime? _ret = base.GetSystemDateTime(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodReceivedTime);
				// Same MinValue mapping as ImageProcessLockTime, with null passed through.
				return (_ret.HasValue && _ret.Value == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? System.DateTime.MinValue : _ret;
 			}
			
			set
			{
				// Dates before SqlDateTime.MinValue are raised to it; null is left alone.
				if(value.HasValue && value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
				{
					value = System.Data.SqlTypes.SqlDateTime.MinValue.Value;
				}
			
				if(base.SetSystemDateTime(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodReceivedTime, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessPodReceivedTime);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessPodIsPickupRelated
		/// </summary>
		virtual public System.Boolean? ImageProcessPodIsPickupRelated
		{
			get
			{
				// Nullable Boolean; null means no value is stored, distinct from false.
				return base.GetSystemBoolean(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodIsPickupRelated);
			}
			
			set
			{
				if(base.SetSystemBoolean(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodIsPickupRelated, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessPodIsPickupRelated);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessBarcodeListFound
		/// </summary>
		virtual public System.String ImageProcessBarcodeListFound
		{
			get
			{
                // Null reads as String.Empty.
                if (base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBarcodeListFound) == null)
					return String.Empty;
				
				return base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBarcodeListFound);
			}
			
			set
			{
				// Truncated to CharacterMaxLength when that is positive.
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBarcodeListFound);
				if (meta != null && value != null && value.Length > meta.CharacterMaxLength && meta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)meta.CharacterMaxLength);

				if(base.SetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBarcodeListFound, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBarcodeListFound);
			}
		}		
		
		 		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessBarcodeListFound
		/// </summary>
		virtual public System.String ImageProcessBarcodeListFoundOrDefaultValue(string defaultValue)
		{
			// Returns defaultValue only for null.
			if (base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBarcodeListFound) == null)
                return defaultValue;

			return ImageProcessBarcodeListFound;
		}

        /// <summary>
		/// If ImageProcessBatchRow.ImageProcessBarcodeListFound is null then the column value in the database will be updated to null
		/// </summary>
		virtual public bool ImageProcessBarcodeListFoundIsNull
		{
			get
			{
				return base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBarcodeListFound) == null;
			}
		}		

		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessedByUserType
		/// </summary>
		virtual public System.Int32? ImageProcessedByUserType
		{
			get
			{
				// Nullable Int32; null is returned as is.
				return base.GetSystemInt32(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessedByUserType);
			}
			
			set
			{
				if(base.SetSystemInt32(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessedByUserType, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessedByUserType);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessBatchRowAgentIdClient
		/// </summary>
		virtual public System.Int64? ImageProcessBatchRowAgentIdClient
		{
			get
			{
				return base.GetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowAgentIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowAgentIdClient, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchRowAgentIdClient);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessBatchRowCustomerIdClient
		/// </summary>
		virtual public System.Int64? ImageProcessBatchRowCustomerIdClient
		{
			get
			{
				return base.GetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowCustomerIdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowCustomerIdClient, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchRowCustomerIdClient);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.IdClient
		/// </summary>
		virtual public System.Int64? IdClient
		{
			get
			{
				return base.GetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.IdClient);
			}
			
			set
			{
				if(base.SetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.IdClient, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.IdClient);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessFileName
		/// </summary>
		virtual public System.String ImageProcessFileName
		{
			get
			{
                if (base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessFileName) == null)
					return String.Empty;
				
				// Null reads as String.Empty, so an empty result does not prove the column is
				// null.
				return base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessFileName);
			}
			
			set
			{
				// A file name longer than the column maximum is cut without error.
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessFileName);
				if (meta != null && value != null && value.Length > meta.CharacterMaxLength && meta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)meta.CharacterMaxLength);

				if(base.SetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessFileName, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessFileName);
			}
		}		
		
		 		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessFileName
		/// </summary>
		virtual public System.String ImageProcessFileNameOrDefaultValue(string defaultValue)
		{
			// Only null yields defaultValue.
			if (base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessFileName) == null)
                return defaultValue;

			return ImageProcessFileName;
		}

        /// <summary>
		/// If ImageProcessBatchRow.ImageProcessFileName is null then the column value in the database will be updated to null
		/// </summary>
		virtual public bool ImageProcessFileNameIsNull
		{
			get
			{
				return base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessFileName) == null;
			}
		}		

		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessLockedByIdUser
		/// </summary>
		virtual public System.Int64? ImageProcessLockedByIdUser
		{
			get
			{
				return base.GetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessLockedByIdUser);
			}
			
			set
			{
				if(base.SetSystemInt64(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessLockedByIdUser, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessLockedByIdUser);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessPodImage
		/// </summary>
		virtual public System.Boolean? ImageProcessPodImage
		{
			get
			{
				// Nullable Boolean, returned without conversion.
				return base.GetSystemBoolean(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodImage);
			}
			
			set
			{
				if(base.SetSystemBoolean(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessPodImage, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessPodImage);
			}
		}
		
		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessBatchRowComment
		/// </summary>
		virtual public System.String ImageProcessBatchRowComment
		{
			get
			{
                // Null reads as String.Empty.
                if (base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowComment) == null)
					return String.Empty;
				
				return base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowComment);
			}
			
			set
			{
				// Text longer than a positive CharacterMaxLength is cut to that length.
				esColumnMetadata meta = this.Meta.Columns.FindByPropertyName(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchRowComment);
				if (meta != null && value != null && value.Length > meta.CharacterMaxLength && meta.CharacterMaxLength > 0)
					value = value.Substring(0, (int)meta.CharacterMaxLength);

				if(base.SetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowComment, value))
					this.OnPropertyChanged(ImageProcessBatchRowMetadata.PropertyNames.ImageProcessBatchRowComment);
			}
		}		
		
		 		/// <summary>
		/// Maps to ImageProcessBatchRow.ImageProcessBatchRowComment
		/// </summary>
		virtual public System.String ImageProcessBatchRowCommentOrDefaultValue(string defaultValue)
		{
			// Only null yields defaultValue; empty text is returned as empty.
			if (base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowComment) == null)
                return defaultValue;

			return ImageProcessBatchRowComment;
		}

        /// <summary>
		/// If ImageProcessBatchRow.ImageProcessBatchRowComment is null then the column value in the database will be updated to null
		/// </summary>
		virtual public bool ImageProcessBatchRowCommentIsNull
		{
			get
			{
				return base.GetSystemString(ImageProcessBatchRowMetadata.ColumnNames.ImageProcessBatchRowComment) == null;
			}
		}		
		#endregion
		
		#region String Properties

		/// <summary>
		/// Created on first access and reused. BrowsableAttribute(false) hides it from property
		/// grids and designers. SetProperty depends on it for every string or null value.
		/// </summary>
		[BrowsableAttribute( false )]
		public esImageProcessBatchRow.esStrings str
		{
			get
			{
				if (esstrings == null)
				{
					esstrings = new esImageProcessBatchRow.esStrings(this);
				}

				return esstrings;
			}
		}

		/// <summary>
		/// Text view of each column. Getters format with Convert.ToString, using the current
		/// culture for dates and numbers. Setters parse with Convert.ToInt64, ToInt32, ToDateTime
		/// or ToBoolean, which throw FormatException on unreadable text.
		/// </summary>
		[Serializable]
		public sealed class esStrings
		{
			public esStrings(esImageProcessBatchRow entity)
			{
				this.entity = entity;
			}

		#region Properties
		
			public System.String IdImageProcessBatchRow
			{
				get
				{
					// The entity property is non-nullable, so an unset key throws inside the
					// entity getter instead of producing an empty string.
					System.Int64? data = entity.IdImageProcessBatchRow;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					// Null or empty text is ignored, so the key cannot be cleared through this
					// wrapper.
					if(value != null && value.Length > 0)
						entity.IdImageProcessBatchRow = Convert.ToInt64(value);
				}
			}
				
			public System.String IdImageProcessBatch
			{
				get
				{
					System.Int64? data = entity.IdImageProcessBatch;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					// Nullable pattern: empty or null text stores null; anything else must parse
					// as Int64.
					if(value == null || value.Length == 0)
						entity.IdImageProcessBatch = null;
					else
						entity.IdImageProcessBatch = Convert.ToInt64(value);
				}
			}
				
			public System.String ImageProcessBatchRowCreatedDate
			{
				get
				{
					System.DateTime? data = entity.ImageProcessBatchRowCreatedDate;
					// Formatted with the current culture. DateTime.MinValue is shown as its text,
					// not as an empty string.
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					// Parsed with the current culture, so the same text can give different dates
					// on machines with different culture settings. Empty text leaves the value
					// unchanged.
					if(value != null && value.Length > 0)
						entity.ImageProcessBatchRowCreatedDate = Convert.ToDateTime(value);
				}
			}
				
			public System.String ImageProcessBatchRowCompleteIdUser
			{
				get
				{
					System.Int64? data = entity.ImageProcessBatchRowCompleteIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessBatchRowCompleteIdUser = null;
					else
						entity.ImageProcessBatchRowCompleteIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String ImageProcessBatchRowStatus
			{
				get
				{
					System.Int32? data = entity.ImageProcessBatchRowStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					// Empty text is ignored because the status column is non-nullable.
					if(value != null && value.Length > 0)
						entity.ImageProcessBatchRowStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String IdFileLocation
			{
				get
				{
					System.Int64? data = entity.IdFileLocation;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.IdFileLocation = null;
					else
						entity.IdFileLocation = Convert.ToInt64(value);
				}
			}
				
			public System.String ImageProcessBatchSystemProcessStatus
			{
				get
				{
					System.Int32? data = entity.ImageProcessBatchSystemProcessStatus;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					// Non-nullable like the status above; empty text leaves the value untouched.
					if(value != null && value.Length > 0)
						entity.ImageProcessBatchSystemProcessStatus = Convert.ToInt32(value);
				}
			}
				
			public System.String ImageProcessSuggestedNumber
			{
				get
				{
					System.String data = entity.ImageProcessSuggestedNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					// Empty text is stored as null, not as an empty string. Reading back gives
					// String.Empty again, but ImageProcessSuggestedNumberIsNull becomes true.
					if(value == null || value.Length == 0)
						entity.ImageProcessSuggestedNumber = null;
					else
						entity.ImageProcessSuggestedNumber = Convert.ToString(value);
				}
			}
				
			public System.String ImageProcessUserConfirmedNumber
			{
				get
				{
					System.String data = entity.ImageProcessUserConfirmedNumber;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessUserConfirmedNumber = null;
					else
						entity.ImageProcessUserConfirmedNumber = Convert.ToString(value);
				}
			}
				
			public System.String ImageProcessSuggestedIdConsignment
			{
				get
				{
					System.Int64? data = entity.ImageProcessSuggestedIdConsignment;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessSuggestedIdConsignment = null;
					else
						entity.ImageProcessSuggestedIdConsignment = Convert.ToInt64(value);
				}
			}
				
			public System.String ImageProcessUserConfirmedIdConsignment
			{
				get
				{
					System.Int64? data = entity.ImageProcessUserConfirmedIdConsignment;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessUserConfirmedIdConsignment = null;
					else
						entity.ImageProcessUserConfirmedIdConsignment = Convert.ToInt64(value);
				}
			}
				
			public System.String ImageProcessLockTime
			{
				get
				{
					System.DateTime? data = entity.ImageProcessLockTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					// Empty text clears the lock time to null; other text is parsed with the
					// current culture.
					if(value == null || value.Length == 0)
						entity.ImageProcessLockTime = null;
					else
						entity.ImageProcessLockTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String ImageProcessPodReceiverName
			{
				get
				{
					System.String data = entity.ImageProcessPodReceiverName;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessPodReceiverName = null;
					else
						entity.ImageProcessPodReceiverName = Convert.ToString(value);
				}
			}
				
			public System.String ImageProcessPodReceivedTime
			{
				get
				{
					System.DateTime? data = entity.ImageProcessPodReceivedTime;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessPodReceivedTime = null;
					else
						entity.ImageProcessPodReceivedTime = Convert.ToDateTime(value);
				}
			}
				
			public System.String ImageProcessPodIsPickupRelated
			{
				get
				{
					System.Boolean? data = entity.ImageProcessPodIsPickupRelated;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					// Convert.ToBoolean accepts "True" or "False" in any letter case. Text such as
					// "1" throws FormatException.
					if(value == null || value.Length == 0)
						entity.ImageProcessPodIsPickupRelated = null;
					else
						entity.ImageProcessPodIsPickupRelated = Convert.ToBoolean(value);
				}
			}
				
			public System.String ImageProcessBarcodeListFound
			{
				get
				{
					System.String data = entity.ImageProcessBarcodeListFound;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessBarcodeListFound = null;
					else
						entity.ImageProcessBarcodeListFound = Convert.ToString(value);
				}
			}
				
			public System.String ImageProcessedByUserType
			{
				get
				{
					System.Int32? data = entity.ImageProcessedByUserType;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessedByUserType = null;
					else
						entity.ImageProcessedByUserType = Convert.ToInt32(value);
				}
			}
				
			public System.String ImageProcessBatchRowAgentIdClient
			{
				get
				{
					System.Int64? data = entity.ImageProcessBatchRowAgentIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessBatchRowAgentIdClient = null;
					else
						entity.ImageProcessBatchRowAgentIdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String ImageProcessBatchRowCustomerIdClient
			{
				get
				{
					System.Int64? data = entity.ImageProcessBatchRowCustomerIdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessBatchRowCustomerIdClient = null;
					else
						entity.ImageProcessBatchRowCustomerIdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String IdClient
			{
				get
				{
					System.Int64? data = entity.IdClient;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.IdClient = null;
					else
						entity.IdClient = Convert.ToInt64(value);
				}
			}
				
			public System.String ImageProcessFileName
			{
				get
				{
					System.String data = entity.ImageProcessFileName;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessFileName = null;
					else
						entity.ImageProcessFileName = Convert.ToString(value);
				}
			}
				
			public System.String ImageProcessLockedByIdUser
			{
				get
				{
					System.Int64? data = entity.ImageProcessLockedByIdUser;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					if(value == null || value.Length == 0)
						entity.ImageProcessLockedByIdUser = null;
					else
						entity.ImageProcessLockedByIdUser = Convert.ToInt64(value);
				}
			}
				
			public System.String ImageProcessPodImage
			{
				get
				{
					System.Boolean? data = entity.ImageProcessPodImage;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					// Same Boolean parsing as ImageProcessPodIsPickupRelated; empty text stores
					// null.
					if(value == null || value.Length == 0)
						entity.ImageProcessPodImage = null;
					else
						entity.ImageProcessPodImage = Convert.ToBoolean(value);
				}
			}
				
			public System.String ImageProcessBatchRowComment
			{
				get
				{
					System.String data = entity.ImageProcessBatchRowComment;
					return data == null ? String.Empty : Convert.ToString(data);
				}

                set
				{
					// Empty text stores null; longer text is still truncated by the entity setter.
					if(value == null || value.Length == 0)
						entity.ImageProcessBatchRowComment = null;
					else
						entity.ImageProcessBatchRowComment = Convert.ToString(value);
				}
			}
			

			#endregion
		
			/// <summary>
			/// The entity this wrapper reads and writes, set once in the constructor.
			/// </summary>
			private esImageProcessBatchRow entity;
		}

		[NonSerialized]
		private esStrings esstrings;
		#endregion

        /// <summary>
        /// Shared query slot. Query fills it lazily, and Load(query) replaces it with the query it
        /// is given.
        /// </summary>
        private ImageProcessBatchRowQuery query;	

		#region esQueryItem
	
        public ImageProcessBatchRowQuery Query
        {
        	get
        	{
        		// Built only once. The entity's connection name is copied at this moment, so a
        		// later change by ForceDataBaseGroup does not reach an existing query.
        		if(this.query == null)
        		{
        			this.query = new ImageProcessBatchRowQuery();
                    this.query.es2.Connection.Name = this.es.Connection.Name;
        			// Wires the load callback and supplies a connection when the query has none.
        			this.InitQuery(query);
        		}
        	
        		return this.query;
        	}
        }
		#endregion

		        /// <summary>
        /// Used internally by the entity's hierarchical properties.
        /// (internal)
        /// </summary>
	    [CLSCompliant(false)]
	    protected internal ImageProcessBatch _UpToImageProcessBatchByIdImageProcessBatch;
		/// <summary>
		/// Storing the query first makes the Query property return this same object.
		/// this.Query.Load() then runs the given query rather than a new one.
		/// </summary>
		public bool Load(ImageProcessBatchRowQuery query)
		{
			// Timings use UtcNow so that local clock adjustments do not distort the measured
			// duration.
			DateTime queryStart = DateTime.UtcNow;
        	
        	this.query = query;
        	this.InitQuery(this.query);
			bool result = this.Query.Load();
			
			DateTime queryStop = DateTime.UtcNow;
        	// Logged with a count of 1 and the query's LastQuery text, even when the load found no
        	// row.
        	ImageProcessBatchRow.LogDatabasePerformance(queryStart, queryStop, DataAccess.QueryTypes.Load, 1, this.Query.es.LastQuery);
        	return result;
		}
		
		protected void InitQuery(ImageProcessBatchRowQuery query)
		{
            // OnQueryLoaded receives the loaded data. Without this delegate the query's results
            // would not reach the entity.
            query.OnLoadDelegate = this.OnQueryLoaded;
            // A query that already has a connection keeps it; otherwise it borrows this entity's
            // connection.
            if (!query.es2.HasConnection)
                query.es2.Connection = ((IEntity)this).Connection; // Set Transaction / Connection            	
        }
		

		/// <summary>
		/// Get column length, i.e. varchar field length
		/// </summary>
		public int GetColumnLength(string columnName)
		{
			// The lookup is by property name despite the parameter name. A name with no metadata
			// returns 0, and CharacterMaxLength is narrowed to int.
			esColumnMetadata col = this.Meta.Columns.FindByPropertyName(columnName);
            if (col != null)
            {
                return (int)col.CharacterMaxLength;
            }
            
           return 0;
        }		
		protected override IMetadata Meta
		{
			get 
			{
				// Metadata for this table. SetProperty, the string truncation and GetColumnLength
				// all rely on it.
				return ImageProcessBatchRowMetadata.Meta();
			}
		}
	}
}
