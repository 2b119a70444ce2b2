/*
 * Represents one suburb row and keeps copies of it in other database groups in step when it is
 * saved. Save first prepares a companion row for each group returned by
 * IfCommonSavetoOtherGroupNumbers, then logs changed columns and saves this row through the base
 * class. Only after that does it save the companions, giving them the generated suburb key and the
 * current country key. Companion rows have lookForOtherTablesToSave cleared, so their own Save
 * goes straight to the base save instead of fanning out again. Child collections and the parent
 * country are built lazily and registered as post-save and pre-save work, so keys flow between
 * them during a save.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]
	[XmlType("Suburbs")]
	public class Suburbs : esSuburbs
	{
		/// <summary>
		/// Backing fields for the lazily built child collections; each stays null until its
		/// property is first read, and is reset to null by assigning null to that property.
		/// </summary>
		private AddressPointCollection _AddressPointCollectionByIdSuburb;
		private ClientContactCollection _ClientContactCollectionByClientContactIdSuburb;
		private ZoneRuleCollection _ZoneRuleCollectionByIdSuburb;

		/// <summary>
		/// When false, Save skips replication to other groups and change logging and calls the base
		/// save only; Save sets it false on every companion row so their saves do not replicate
		/// again.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public Suburbs()
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity CreateInstance()
		{
			return new Suburbs();
		}

		/// <summary>
		/// Copies every current column except those whose lower-cased name starts with "id", so
		/// IdSuburb and IdCountry stay at their defaults in the new instance; Save supplies both
		/// keys later. The instance is made through Activator, so T needs a public parameterless
		/// constructor.
		/// </summary>
		public override T Clone<T>()
		{
			T clone = Activator.CreateInstance<T>();
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					clone.SetColumn(columnName, value);
				}
			}
			return clone;
		}

		/// <summary>
		/// Uses the same column rule as the generic Clone but writes into an existing entity, which
		/// lets Save overwrite a row already loaded from another group while keeping that row's own
		/// keys.
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in this.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object value = this.GetColumn(columnName);
					entity.SetColumn(columnName, value);
				}
			}
		}

		/// <summary>
		/// The connection name is set before any branch, so even the early base save of a companion
		/// row uses the connection chosen for its forced group. isAdded is read first because the
		/// companions are saved after base.Save and still need to know whether a new key was
		/// generated.
		/// </summary>
		public override void Save()
		{
			this.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Suburbs", "Save");
			bool isAdded = this.RowState == esDataRowState.Added;
			var otherRowsToSave = new List<Suburbs>();

			if (!this.lookForOtherTablesToSave)
			{
				base.Save();
				return;
			}

			// The companion for each other group is prepared now, while RowState still tells
			// whether this row is added, modified or deleted; nothing is written to those groups
			// until this row itself has saved.
			foreach (int groupNumber in DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("Suburbs", this.forceDatabaseGroup))
			{
				// A modified row updates the matching row in the other group. If that row is
				// missing, a new one is inserted under the same key, except in group 0, which
				// then gets no copy.
				if (this.RowState == esDataRowState.Modified)
				{
					var otherRow = new Suburbs();
					otherRow.ForceDataBaseGroup(groupNumber);
					if (!otherRow.LoadByPrimaryKey(this.IdSuburb))
					{
						if (groupNumber == 0) continue;
						// The insert copy starts from Clone, which leaves IdSuburb unset, so the
						// key is copied explicitly and auto-increment is turned off for this copy
						// so the other group stores the same key rather than generating one.
						otherRow = this.Clone<Suburbs>();
						otherRow.IdSuburb = this.IdSuburb;
						otherRow.Meta.Columns.FindByColumnName("IdSuburb").IsAutoIncrement = false;
						otherRow.ForceDataBaseGroup(groupNumber);
						otherRow.RowState = esDataRowState.Added;
					}
					otherRow.lookForOtherTablesToSave = false;
					// Copies current values over the loaded row, so the non-id columns are
					// updated in the other group; the country key is copied after base.Save.
					this.Clone(otherRow);
					otherRowsToSave.Add(otherRow);
				}
				else if (this.RowState == esDataRowState.Added)
				{
					// The key of a new row is not known yet; it is filled in after base.Save
					// assigns it.
					var otherRow = this.Clone<Suburbs>();
					otherRow.ForceDataBaseGroup(groupNumber);
					otherRow.lookForOtherTablesToSave = false;
					otherRowsToSave.Add(otherRow);
				}
				else if (this.RowState == esDataRowState.Deleted)
				{
					// A delete is sent only to groups where a row with this key is found; groups
					// without it are skipped.
					var otherRow = new Suburbs();
					otherRow.ForceDataBaseGroup(groupNumber);
					if (otherRow.LoadByPrimaryKey(this.IdSuburb))
					{
						otherRow.lookForOtherTablesToSave = false;
						otherRow.MarkAsDeleted();
						otherRowsToSave.Add(otherRow);
					}
				}
			}

			var currentDt = DateTime.UtcNow;
			var changeLogsList = new List<DataAccess.LoggingBase>();
			// Changes are collected before base.Save, while the original column values are still
			// there to compare against; they are passed to the log only after the save has run.
			this.LogChanges(changeLogsList);
			this.SetSearchText();

			base.Save();
			if (changeLogsList.Count > 0)
			{
				DataAccess.DataLog.ProcessLog(changeLogsList);
			}
			var endDt = DateTime.UtcNow;
			// The elapsed time covers change logging and the base save, and is recorded with a row
			// count of 1 and the last query text held by this row's Query.
			LogDatabasePerformance(currentDt, endDt, DataAccess.QueryTypes.Save, 1, ((esDynamicQuerySerializable)this.Query).es.LastQuery);

			foreach (Suburbs otherRow in otherRowsToSave)
			{
				if (isAdded)
				{
					// Example: if base.Save generated IdSuburb 42, each added companion is given
					// 42 and saved with auto-increment off, so every group holds the suburb under
					// key 42.
					otherRow.IdSuburb = this.IdSuburb;
					otherRow.Meta.Columns.FindByColumnName("IdSuburb").IsAutoIncrement = false;
				}
				// Taken after base.Save, which may have applied the key of a country saved first;
				// a deleted copy is deleted by its key alone.
				otherRow.IdCountry = this.IdCountry;
				otherRow.Save();
			}
		}

		internal void SetSearchText()
		{
		}

		/// <summary>
		/// Maps a column name to its .NET type name; the match is case-sensitive, and any name not
		/// listed gives an empty string.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			switch (columnName)
			{
				case "IdSuburb":
					return "System.Int64";
				case "Suburb":
					return "System.String";
				case "Postcode":
					return "System.String";
				case "State":
					return "System.String";
				case "IdCountry":
					return "System.Int64";
				case "LimitIdClient":
					return "System.Int64";
				case "SuburbLat":
					return "System.String";
				case "SuburbLong":
					return "System.String";
				case "SuburbLatLongSet":
					return "System.Boolean";
				case "SuburbActive":
					return "System.Boolean";
				default:
					return "";
			}
		}

		/// <summary>
		/// Only modified rows produce entries; added and deleted rows return without logging.
		/// IdSuburb is not compared, so it never appears in these entries.
		/// </summary>
		internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
		{
			if (this.RowState != esDataRowState.Modified)
			{
				return;
			}

			this.LogColumnChange("Suburb", this.str.Suburb, "System.String", changeLogsList);
			this.LogColumnChange("Postcode", this.str.Postcode, "System.String", changeLogsList);
			this.LogColumnChange("State", this.str.State, "System.String", changeLogsList);
			this.LogColumnChange("IdCountry", this.str.IdCountry, "System.Int64", changeLogsList);
			this.LogColumnChange("LimitIdClient", this.str.LimitIdClient, "System.Int64", changeLogsList);
			this.LogColumnChange("SuburbLat", this.str.SuburbLat, "System.String", changeLogsList);
			this.LogColumnChange("suburbLong", this.str.SuburbLong, "System.String", changeLogsList);
			this.LogColumnChange("SuburbLatLongSet", this.str.SuburbLatLongSet, "System.Boolean", changeLogsList);
			this.LogColumnChange("SuburbActive", this.str.SuburbActive, "System.Boolean", changeLogsList);
		}

		/// <summary>
		/// Compares the string form of the original value with the current string; an entry is
		/// added only when both are non-null and differ. Example: original Postcode 3000 and
		/// current "3001" give old "3000" and new "3001", while a change from null to a value logs
		/// nothing.
		/// </summary>
		private void LogColumnChange(string columnName, string currentValue, string dataType, List<DataAccess.LoggingBase> changeLogsList)
		{
			object originalValue = this.GetOriginalColumnValue(columnName);
			if (originalValue != null && currentValue != null && Convert.ToString(originalValue) != currentValue)
			{
				this.AddChangeLog(Convert.ToString(originalValue), currentValue, columnName, "", dataType, string.Empty, "", "", "", "", changeLogsList, false);
			}
		}

		/// <summary>
		/// Builds one DataChangeLogger entry for this row's IdSuburb under the data set name
		/// Suburbs and appends it to the caller's list; nothing is written here.
		/// </summary>
		private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
		{
			changeLogsList.Add(new DataAccess.DataChangeLogger
			{
				Id = this.IdSuburb,
				DataSetname = "Suburbs",
				FieldName = columnName,
				OldValue = orginalValue,
				NewValue = currentValue,
				DataType = dataType,
				DisplayFieldName = overrideColumnName,
				EnumName = enumName,
				LookupRefFormula = lookupRefFormula,
				LookupForeignKeyFormula = lookupForeignKeyFormula,
				DataTypeExtraInfo = extraInfo,
				HiddenDataChange = hiddenDataChange
			});
		}

		/// <summary>
		/// Returns at once when performance logging is off. A null or empty query string becomes an
		/// empty string, and any exception while building or processing the entry is swallowed, so
		/// a logging failure never interrupts the save that called it.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
				queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);
				DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("Suburbs", startQuery, endQuery, queryStr, rowCount, queryType));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Deletes by key without loading the row: AcceptChanges makes the new entity look like an
		/// unchanged existing row so MarkAsDeleted can flag it, and Save then deletes it here and
		/// in other groups by key.
		/// </summary>
		public static void Delete(long idSuburb)
		{
			var entity = new Suburbs { IdSuburb = idSuburb };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save();
		}

		/// <summary>
		/// Same steps as Delete(long), but saves through the Save overload that takes an access
		/// type.
		/// </summary>
		public static void Delete(long idSuburb, esSqlAccessType sqlAccessType)
		{
			var entity = new Suburbs { IdSuburb = idSuburb };
			entity.AcceptChanges();
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
		}

		#region AddressPointCollectionByIdSuburb

		/// <summary>
		/// Describes how to prefetch address points for a set of suburbs: the child's IdSuburb
		/// column matches the parent's IdSuburb, and the delegate below builds the join.
		/// </summary>
		public static esPrefetchMap Prefetch_AddressPointCollectionByIdSuburb
		{
			get
			{
				return new esPrefetchMap
				{
					PrefetchDelegate = new esPrefetchDelegate(AddressPointCollectionByIdSuburb_Delegate),
					PropertyName = "AddressPointCollectionByIdSuburb",
					MyColumnName = "IdSuburb",
					ParentColumnName = "IdSuburb",
					IsMultiPartKey = false
				};
			}
		}

		/// <summary>
		/// Builds one step of a prefetch join chain. The child query comes from data.You when an
		/// earlier step supplied one, otherwise a new aliased query is made, and the first child
		/// query becomes the root. The root is inner-joined to a freshly aliased Suburbs query on
		/// the suburb key, and that Suburbs query is handed on in data.You so a further step can
		/// join from it.
		/// </summary>
		private static void AddressPointCollectionByIdSuburb_Delegate(esPrefetchParameters data)
		{
			var parent = new SuburbsQuery(data.NextAlias());
			AddressPointQuery me = data.You != null ? data.You as AddressPointQuery : new AddressPointQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdSuburb == me.IdSuburb);
			data.You = parent;
		}

		/// <summary>
		/// Built on first read: the collection and its query both get the CollLoad connection name
		/// for this row's group, it is registered to be saved after this row, and, when lazy
		/// loading is on, it is filled with rows whose IdSuburb equals this row's key. Assigning
		/// null detaches it; any other value throws.
		/// </summary>
		[XmlIgnore]
		public AddressPointCollection AddressPointCollectionByIdSuburb
		{
			get
			{
				if (this._AddressPointCollectionByIdSuburb == null)
				{
					this._AddressPointCollectionByIdSuburb = new AddressPointCollection();
					((esEntityCollectionBase)this._AddressPointCollectionByIdSuburb).es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Suburbs", "CollLoad");
					this.SetPostSave("AddressPointCollectionByIdSuburb", this._AddressPointCollectionByIdSuburb);
					this._AddressPointCollectionByIdSuburb.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Suburbs", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						((esDynamicQuerySerializable)this._AddressPointCollectionByIdSuburb.Query).Where(this._AddressPointCollectionByIdSuburb.Query.IdSuburb == this.IdSuburb);
						this._AddressPointCollectionByIdSuburb.Query.Load();
					}
					this._AddressPointCollectionByIdSuburb.fks.Add("IdSuburb", this.IdSuburb);
				}
				return this._AddressPointCollectionByIdSuburb;
			}
			set
			{
				if (value != null)
				{
					throw new Exception("'value' Must be null");
				}
				if (this._AddressPointCollectionByIdSuburb != null)
				{
					this.RemovePostSave("AddressPointCollectionByIdSuburb");
					this._AddressPointCollectionByIdSuburb = null;
				}
			}
		}

		#endregion

		#region ClientContactCollectionByClientContactIdSuburb

		/// <summary>
		/// Same prefetch description for client contacts, whose ClientContactIdSuburb column holds
		/// the suburb key.
		/// </summary>
		public static esPrefetchMap Prefetch_ClientContactCollectionByClientContactIdSuburb
		{
			get
			{
				return new esPrefetchMap
				{
					PrefetchDelegate = new esPrefetchDelegate(ClientContactCollectionByClientContactIdSuburb_Delegate),
					PropertyName = "ClientContactCollectionByClientContactIdSuburb",
					MyColumnName = "ClientContactIdSuburb",
					ParentColumnName = "IdSuburb",
					IsMultiPartKey = false
				};
			}
		}

		/// <summary>
		/// Same join-chain step as the address point delegate, joining on ClientContactIdSuburb.
		/// </summary>
		private static void ClientContactCollectionByClientContactIdSuburb_Delegate(esPrefetchParameters data)
		{
			var parent = new SuburbsQuery(data.NextAlias());
			ClientContactQuery me = data.You != null ? data.You as ClientContactQuery : new ClientContactQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdSuburb == me.ClientContactIdSuburb);
			data.You = parent;
		}

		/// <summary>
		/// Built and detached like the address point collection, but filtered and keyed on
		/// ClientContactIdSuburb.
		/// </summary>
		[XmlIgnore]
		public ClientContactCollection ClientContactCollectionByClientContactIdSuburb
		{
			get
			{
				if (this._ClientContactCollectionByClientContactIdSuburb == null)
				{
					this._ClientContactCollectionByClientContactIdSuburb = new ClientContactCollection();
					((esEntityCollectionBase)this._ClientContactCollectionByClientContactIdSuburb).es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Suburbs", "CollLoad");
					this.SetPostSave("ClientContactCollectionByClientContactIdSuburb", this._ClientContactCollectionByClientContactIdSuburb);
					this._ClientContactCollectionByClientContactIdSuburb.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Suburbs", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						((esDynamicQuerySerializable)this._ClientContactCollectionByClientContactIdSuburb.Query).Where(this._ClientContactCollectionByClientContactIdSuburb.Query.ClientContactIdSuburb == this.IdSuburb);
						this._ClientContactCollectionByClientContactIdSuburb.Query.Load();
					}
					this._ClientContactCollectionByClientContactIdSuburb.fks.Add("ClientContactIdSuburb", this.IdSuburb);
				}
				return this._ClientContactCollectionByClientContactIdSuburb;
			}
			set
			{
				if (value != null)
				{
					throw new Exception("'value' Must be null");
				}
				if (this._ClientContactCollectionByClientContactIdSuburb != null)
				{
					this.RemovePostSave("ClientContactCollectionByClientContactIdSuburb");
					this._ClientContactCollectionByClientContactIdSuburb = null;
				}
			}
		}

		#endregion

		#region ZoneRuleCollectionByIdSuburb

		/// <summary>
		/// Same prefetch description for zone rules, matched on IdSuburb.
		/// </summary>
		public static esPrefetchMap Prefetch_ZoneRuleCollectionByIdSuburb
		{
			get
			{
				return new esPrefetchMap
				{
					PrefetchDelegate = new esPrefetchDelegate(ZoneRuleCollectionByIdSuburb_Delegate),
					PropertyName = "ZoneRuleCollectionByIdSuburb",
					MyColumnName = "IdSuburb",
					ParentColumnName = "IdSuburb",
					IsMultiPartKey = false
				};
			}
		}

		/// <summary>
		/// Same join-chain step as the address point delegate, for zone rules.
		/// </summary>
		private static void ZoneRuleCollectionByIdSuburb_Delegate(esPrefetchParameters data)
		{
			var parent = new SuburbsQuery(data.NextAlias());
			ZoneRuleQuery me = data.You != null ? data.You as ZoneRuleQuery : new ZoneRuleQuery(data.NextAlias());
			if (data.Root == null)
			{
				data.Root = me;
			}
			((esDynamicQuerySerializable)data.Root).InnerJoin(parent).On(parent.IdSuburb == me.IdSuburb);
			data.You = parent;
		}

		/// <summary>
		/// Built and detached like the address point collection, filtered on the zone rules'
		/// IdSuburb.
		/// </summary>
		[XmlIgnore]
		public ZoneRuleCollection ZoneRuleCollectionByIdSuburb
		{
			get
			{
				if (this._ZoneRuleCollectionByIdSuburb == null)
				{
					this._ZoneRuleCollectionByIdSuburb = new ZoneRuleCollection();
					((esEntityCollectionBase)this._ZoneRuleCollectionByIdSuburb).es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Suburbs", "CollLoad");
					this.SetPostSave("ZoneRuleCollectionByIdSuburb", this._ZoneRuleCollectionByIdSuburb);
					this._ZoneRuleCollectionByIdSuburb.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Suburbs", "CollLoad");
					if (!this.es.IsLazyLoadDisabled)
					{
						((esDynamicQuerySerializable)this._ZoneRuleCollectionByIdSuburb.Query).Where(this._ZoneRuleCollectionByIdSuburb.Query.IdSuburb == this.IdSuburb);
						this._ZoneRuleCollectionByIdSuburb.Query.Load();
					}
					this._ZoneRuleCollectionByIdSuburb.fks.Add("IdSuburb", this.IdSuburb);
				}
				return this._ZoneRuleCollectionByIdSuburb;
			}
			set
			{
				if (value != null)
				{
					throw new Exception("'value' Must be null");
				}
				if (this._ZoneRuleCollectionByIdSuburb != null)
				{
					this.RemovePostSave("ZoneRuleCollectionByIdSuburb");
					this._ZoneRuleCollectionByIdSuburb = null;
				}
			}
		}

		#endregion

		#region UpToCountryByIdCountry

		/// <summary>
		/// Returns null whenever lazy loading is disabled, even if a country was assigned.
		/// Otherwise the country is loaded once, only when IdCountry has a value, and is registered
		/// as pre-save work so it saves before this row and ApplyPreSaveKeys can copy its key.
		/// Assigning null clears IdCountry; assigning a country copies its key at once and
		/// registers it again.
		/// </summary>
		[XmlIgnore]
		public Country UpToCountryByIdCountry
		{
			get
			{
				if (this.es.IsLazyLoadDisabled)
				{
					return null;
				}
				if (this._UpToCountryByIdCountry == null && this.IdCountry.HasValue)
				{
					this._UpToCountryByIdCountry = new Country();
					this._UpToCountryByIdCountry.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Suburbs", "CollLoad");
					this.SetPreSave("UpToCountryByIdCountry", this._UpToCountryByIdCountry);
					((esDynamicQuerySerializable)this._UpToCountryByIdCountry.Query).Where(this._UpToCountryByIdCountry.Query.IdCountry == this.IdCountry);
					this._UpToCountryByIdCountry.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "Suburbs", "CollLoad");
					this._UpToCountryByIdCountry.Query.Load();
				}
				return this._UpToCountryByIdCountry;
			}
			set
			{
				this.RemovePreSave("UpToCountryByIdCountry");
				if (value == null)
				{
					this.IdCountry = null;
					this._UpToCountryByIdCountry = null;
					return;
				}
				this.IdCountry = value.IdCountry;
				this._UpToCountryByIdCountry = value;
				this.SetPreSave("UpToCountryByIdCountry", this._UpToCountryByIdCountry);
			}
		}

		#endregion

		/// <summary>
		/// Called by prefetch with a property name; reading the property builds and registers the
		/// collection, loading it unless lazy loading is disabled. Any other name returns null.
		/// </summary>
		protected override esEntityCollectionBase CreateCollectionForPrefetch(string name)
		{
			esEntityCollectionBase coll = null;
			switch (name)
			{
				case "AddressPointCollectionByIdSuburb":
					coll = this.AddressPointCollectionByIdSuburb;
					break;
				case "ClientContactCollectionByClientContactIdSuburb":
					coll = this.ClientContactCollectionByClientContactIdSuburb;
					break;
				case "ZoneRuleCollectionByIdSuburb":
					coll = this.ZoneRuleCollectionByIdSuburb;
					break;
			}
			return coll;
		}

		/// <summary>
		/// Lists the three child collection properties, each with its collection type and a new,
		/// empty element instance.
		/// </summary>
		protected override List<esPropertyDescriptor> GetHierarchicalProperties()
		{
			return new List<esPropertyDescriptor>
			{
				new esPropertyDescriptor(this, "AddressPointCollectionByIdSuburb", typeof(AddressPointCollection), new AddressPoint()),
				new esPropertyDescriptor(this, "ClientContactCollectionByClientContactIdSuburb", typeof(ClientContactCollection), new ClientContact()),
				new esPropertyDescriptor(this, "ZoneRuleCollectionByIdSuburb", typeof(ZoneRuleCollection), new ZoneRule())
			};
		}

		/// <summary>
		/// Runs before this row's save: unless the row is being deleted, a country set through
		/// UpToCountryByIdCountry supplies IdCountry, which may have just been generated by saving
		/// that country first.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if (!this.es.IsDeleted && this._UpToCountryByIdCountry != null)
			{
				this.IdCountry = this._UpToCountryByIdCountry.IdCountry;
			}
		}

		/// <summary>
		/// Runs after this row is saved: only child rows still in the added state get the suburb's
		/// key, so new children of a new suburb point at its generated IdSuburb while existing
		/// children are left alone. Collections never read stay null and are skipped.
		/// </summary>
		protected override void ApplyPostSaveKeys()
		{
			if (this._AddressPointCollectionByIdSuburb != null)
			{
				foreach (AddressPoint obj in this._AddressPointCollectionByIdSuburb)
				{
					if (obj.es.IsAdded)
					{
						obj.IdSuburb = this.IdSuburb;
					}
				}
			}
			if (this._ClientContactCollectionByClientContactIdSuburb != null)
			{
				foreach (ClientContact obj in this._ClientContactCollectionByClientContactIdSuburb)
				{
					if (obj.es.IsAdded)
					{
						obj.ClientContactIdSuburb = this.IdSuburb;
					}
				}
			}
			if (this._ZoneRuleCollectionByIdSuburb != null)
			{
				foreach (ZoneRule obj in this._ZoneRuleCollectionByIdSuburb)
				{
					if (obj.es.IsAdded)
					{
						obj.IdSuburb = this.IdSuburb;
					}
				}
			}
		}
	}
}
