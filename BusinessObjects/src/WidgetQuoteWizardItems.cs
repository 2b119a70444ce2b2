/*
 * Represents one row of the WidgetQuoteWizardItems table on the generated EntitySpaces base class,
 * adding saves that spread to other database groups, change logging, a type lookup for each column
 * and a lazily loaded parent wizard. Save sets the connection for the current group and builds a
 * mirror copy for each group number returned by IfCommonSavetoOtherGroupNumbers. It then logs
 * column changes, saves this row, and last saves the mirrors with this row's key and parent key.
 * Mirrors carry lookForOtherTablesToSave = false, so their own Save goes straight to base.Save
 * without spreading further or logging. The parent link is registered with SetPreSave, and
 * ApplyPreSaveKeys copies the parent's key into IdWidgetQuoteWizard.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'WidgetQuoteWizardItems' table
	/// </summary>
	[Serializable]
    [System.Diagnostics.DebuggerDisplay("Data = {Debug}")]
    [XmlType("WidgetQuoteWizardItems")]
	public class WidgetQuoteWizardItems : esWidgetQuoteWizardItems
	{
		/// <summary>
		/// True on every instance created normally. Save sets it to false on the mirror copies it
		/// builds, so saving a mirror skips the spread to other groups and the change and
		/// performance logging.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public WidgetQuoteWizardItems()
		{
		}

	    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}


	
    /// <summary>
    /// Lets the EntitySpaces base create rows of this subclass rather than of the generated base
    /// type.
    /// </summary>
    public override esEntity CreateInstance()
    {
      return new WidgetQuoteWizardItems();
    }


        /// <summary>
        /// Returns a deep clone of an instance of this class
        /// </summary>
        public override T Clone<T>()
        {
            // Needs T to have a public parameterless constructor. The clone's key stays unset, so
            // it can be inserted as a new row or given a key later, as Save does.
            T obj = (T)System.Activator.CreateInstance(typeof(T));
            foreach (string propertyName in this.GetCurrentListOfColumns())
            {
                //Don't clone the primary key PropertyName.
                if (!propertyName.Equals("IdWidgetQuoteWizardItems", StringComparison.OrdinalIgnoreCase))
                {
                    object currentValue = this.GetColumn(propertyName);
                    ((esEntity)obj).SetColumn(propertyName, currentValue);
                }
            }

            return obj;
        }

        /// <summary>
        /// Copies the column values of this instance into the given entity
        /// </summary>
        public void Clone(esEntity entity)
        {
            // Overwrites the target's column values in place while keeping the target's own key.
            // Save relies on this to push current values onto a row loaded from another group.
            foreach (string propertyName in this.GetCurrentListOfColumns())
            {
                //Don't clone the primary key PropertyName.
                if (!propertyName.Equals("IdWidgetQuoteWizardItems", StringComparison.OrdinalIgnoreCase))
                {
                    object currentValue = this.GetColumn(propertyName);
                    entity.SetColumn(propertyName, currentValue);
                }
            }
        }


    /// <summary>
    /// Saves your object to the database
    /// </summary>
    public override void Save()
    {
      // Chooses the connection for this entity's forced database group before any database work,
      // so base.Save below writes to that group.
      base.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup,
                                                              "WidgetQuoteWizardItems", "Save");

      // Taken before base.Save so the later mirror loop still knows this row was an insert and
      // must copy its newly assigned key.
      bool isNew = RowState == EntitySpaces.Interfaces.esDataRowState.Added;
      List<WidgetQuoteWizardItems> otherSaveList = new List<WidgetQuoteWizardItems>();

      if (lookForOtherTablesToSave)
      {
        // Each returned number is another database group that should receive a copy of this row. A
        // deleted row is neither Modified nor Added, so it creates no mirrors and the delete goes
        // only to the current group.
        var ints = DataAccess.SessionData.IfCommonSavetoOtherGroupNumbers("WidgetQuoteWizardItems", forceDatabaseGroup);
        foreach (int i in ints)
        {
          if (RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
          {
            var e = new WidgetQuoteWizardItems();
            e.ForceDataBaseGroup(i);
            // A modified row missing from another group is inserted there as new, with this row's
            // key, except for group 0, which is skipped.
            if (!e.LoadByPrimaryKey(this.IdWidgetQuoteWizardItems))
            {
              if (i == 0) continue;
              e = this.Clone<WidgetQuoteWizardItems>();
              e.IdWidgetQuoteWizardItems = this.IdWidgetQuoteWizardItems;
              // Marks the key column as not auto-increment for this copy so the explicit key set
              // above is the one inserted.
              e.Meta.Columns.FindByColumnName("IdWidgetQuoteWizardItems").IsAutoIncrement = false;
              e.ForceDataBaseGroup(i);
              e.RowState = EntitySpaces.Interfaces.esDataRowState.Added;
            }

            // Stops the mirror's own Save from spreading again and from logging.
            e.lookForOtherTablesToSave = false;

            // Overwrites the loaded copy with the current values; the primary key column is left
            // as loaded.
            this.Clone(e);
            otherSaveList.Add(e);
          }
          else if (RowState == EntitySpaces.Interfaces.esDataRowState.Added)
          {
            // A new row has no key yet; the loop after base.Save fills the key in.
            var e = this.Clone<WidgetQuoteWizardItems>();
            e.ForceDataBaseGroup(i);
            e.lookForOtherTablesToSave = false;
            otherSaveList.Add(e);
          }
        }
      }
      else
      {
        // Mirror path: a plain save with no change log and no performance log.
        base.Save();
        return;
      }

      var perforamceLogStartTime = DateTime.UtcNow;
        List<DataAccess.LoggingBase> changeLogsList = new List<DataAccess.LoggingBase>();
        // Runs before base.Save, while the row still holds its original values to compare against.
        LogChanges(changeLogsList);
        SetSearchText();


            base.Save();

             if (changeLogsList.Count > 0)
        {
            DataAccess.DataLog.ProcessLog(changeLogsList);
        }


        var performanceLogEndTime = DateTime.UtcNow;
        // Row count is 1 because exactly one row was saved here; mirror saves are not included in
        // this timing.
        LogDatabasePerformance(perforamceLogStartTime, performanceLogEndTime,
          DataAccess.QueryTypes.Save, 1, this.Query.es.LastQuery);


      foreach(var e in otherSaveList)
      {
        if (isNew)
        {
          // For example, if base.Save gave this new row key 42, every mirror built in the Added
          // branch is also inserted with key 42.
          e.IdWidgetQuoteWizardItems = this.IdWidgetQuoteWizardItems;
          e.Meta.Columns.FindByColumnName("IdWidgetQuoteWizardItems").IsAutoIncrement = false;
        }
        // Taken after base.Save, which may have applied the key of a parent wizard saved first.
        e.IdWidgetQuoteWizard = this.IdWidgetQuoteWizard;

        // Each mirror has lookForOtherTablesToSave false, so this call goes directly to base.Save
        // on its forced group.
        e.Save();
      }
    }

    internal void SetSearchText()
    {
      // Only inserted or updated rows go further.
      if (this.RowState != EntitySpaces.Interfaces.esDataRowState.Added && this.RowState != EntitySpaces.Interfaces.esDataRowState.Modified)
      {
        return;
      }

      var searchText = string.Empty;

    }



    /// <summary>
    /// Maps a column name to the CLR type name of that column. The match is exact and
    /// case-sensitive, so "widgetquotewizarditemqty" or any unknown name gives an empty string.
    /// </summary>
    public string GetColumnType(string columnName)
    {
      switch (columnName)
      {
        case "IdWidgetQuoteWizardItems":
          return "System.Int64";

        case "IdWidgetQuoteWizard":
          return "System.Int64";

        case "WidgetQuoteWizardItemQty":
          return "System.Int32";

        case "WidgetQuoteWizardItemDescription":
          return "System.String";

        case "WidgetQuoteWizardItemWeight":
          return "System.Int32";

        case "WidgetQuoteWizardItemLength":
          return "System.Decimal";

        case "WidgetQuoteWizardItemWidth":
          return "System.Decimal";

        case "WidgetQuoteWizardItemHeight":
          return "System.Decimal";

        case "WidgetQuoteWizardItemStatus":
          return "System.Int32";

      }
      return "";
    }

    private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType,
    string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo,
    List<DataAccess.LoggingBase> changeLogsList, bool hiddenDataChange)
    {
      // Packs one changed column into a DataChangeLogger keyed by this row's primary key. The
      // caller sends the list to DataLog.ProcessLog after saving.
      changeLogsList.Add(new DataAccess.DataChangeLogger() { Id = this.IdWidgetQuoteWizardItems, DataSetname = "WidgetQuoteWizardItems", FieldName = columnName, OldValue = orginalValue, NewValue = currentValue, DataType = dataType, DisplayFieldName = overrideColumnName, EnumName = enumName, LookupRefFormula = lookupRefFormula, LookupForeignKeyFormula = lookupForeignKeyFormula, DataTypeExtraInfo = extraInfo, HiddenDataChange = hiddenDataChange });
    }

    internal void LogChanges(List<DataAccess.LoggingBase> changeLogsList)
    {
      // Only updates are logged. Inserts, deletes and unchanged rows add nothing.
      if (this.RowState == EntitySpaces.Interfaces.esDataRowState.Modified)
      {

				object o = null;
				string s = null;
				string dt = string.Empty;
				string extraInfo = string.Empty;

        o = this.GetOriginalColumnValue("IdWidgetQuoteWizard");
        s = this.str.IdWidgetQuoteWizard;
        dt = "System.Int64";
        extraInfo = "";
				// Compares the values as strings. For example, original 5 and current "7" logs
				// OldValue "5" and NewValue "7". A null on either side skips the column, so
				// changes to or from null are not logged. The same check repeats below for each of
				// the other non-key columns; the primary key is never compared.
				if (o != null && s != null && Convert.ToString(o) != s)
				{
					var orgVal = Convert.ToString(o);
					bool hiddenDataChange = false;
					string enumName = "";
					string refForumla = "";
					string foreignKeyFormula = "";
					string dispColName = "IdWidgetQuoteWizard";
					var colType = "";

		      AddChangeLog(orgVal, s, dispColName, colType, dt, extraInfo, enumName, refForumla, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

        o = this.GetOriginalColumnValue("WidgetQuoteWizardItemQty");
        s = this.str.WidgetQuoteWizardItemQty;
        dt = "System.Int32";
        extraInfo = "";
				if (o != null && s != null && Convert.ToString(o) != s)
				{
					var orgVal = Convert.ToString(o);
					bool hiddenDataChange = false;
					string enumName = "";
					string refForumla = "";
					string foreignKeyFormula = "";
					string dispColName = "WidgetQuoteWizardItemQty";
					var colType = "";

		      AddChangeLog(orgVal, s, dispColName, colType, dt, extraInfo, enumName, refForumla, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

        o = this.GetOriginalColumnValue("WidgetQuoteWizardItemDescription");
        s = this.str.WidgetQuoteWizardItemDescription;
        dt = "System.String";
        extraInfo = "";
				if (o != null && s != null && Convert.ToString(o) != s)
				{
					var orgVal = Convert.ToString(o);
					bool hiddenDataChange = false;
					string enumName = "";
					string refForumla = "";
					string foreignKeyFormula = "";
					string dispColName = "WidgetQuoteWizardItemDescription";
					var colType = "";

		      AddChangeLog(orgVal, s, dispColName, colType, dt, extraInfo, enumName, refForumla, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

        o = this.GetOriginalColumnValue("WidgetQuoteWizardItemWeight");
        s = this.str.WidgetQuoteWizardItemWeight;
        dt = "System.Int32";
        extraInfo = "";
				if (o != null && s != null && Convert.ToString(o) != s)
				{
					var orgVal = Convert.ToString(o);
					bool hiddenDataChange = false;
					string enumName = "";
					string refForumla = "";
					string foreignKeyFormula = "";
					string dispColName = "WidgetQuoteWizardItemWeight";
					var colType = "";

		      AddChangeLog(orgVal, s, dispColName, colType, dt, extraInfo, enumName, refForumla, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

        o = this.GetOriginalColumnValue("WidgetQuoteWizardItemLength");
        s = this.str.WidgetQuoteWizardItemLength;
        dt = "System.Decimal";
        extraInfo = "";
				if (o != null && s != null && Convert.ToString(o) != s)
				{
					var orgVal = Convert.ToString(o);
					bool hiddenDataChange = false;
					string enumName = "";
					string refForumla = "";
					string foreignKeyFormula = "";
					string dispColName = "WidgetQuoteWizardItemLength";
					var colType = "";

		      AddChangeLog(orgVal, s, dispColName, colType, dt, extraInfo, enumName, refForumla, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

        o = this.GetOriginalColumnValue("WidgetQuoteWizardItemWidth");
        s = this.str.WidgetQuoteWizardItemWidth;
        dt = "System.Decimal";
        extraInfo = "";
				if (o != null && s != null && Convert.ToString(o) != s)
				{
					var orgVal = Convert.ToString(o);
					bool hiddenDataChange = false;
					string enumName = "";
					string refForumla = "";
					string foreignKeyFormula = "";
					string dispColName = "WidgetQuoteWizardItemWidth";
					var colType = "";

		      AddChangeLog(orgVal, s, dispColName, colType, dt, extraInfo, enumName, refForumla, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

        o = this.GetOriginalColumnValue("WidgetQuoteWizardItemHeight");
        s = this.str.WidgetQuoteWizardItemHeight;
        dt = "System.Decimal";
        extraInfo = "";
				if (o != null && s != null && Convert.ToString(o) != s)
				{
					var orgVal = Convert.ToString(o);
					bool hiddenDataChange = false;
					string enumName = "";
					string refForumla = "";
					string foreignKeyFormula = "";
					string dispColName = "WidgetQuoteWizardItemHeight";
					var colType = "";

		      AddChangeLog(orgVal, s, dispColName, colType, dt, extraInfo, enumName, refForumla, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

        o = this.GetOriginalColumnValue("WidgetQuoteWizardItemStatus");
        s = this.str.WidgetQuoteWizardItemStatus;
        dt = "System.Int32";
        extraInfo = "";
				if (o != null && s != null && Convert.ToString(o) != s)
				{
					var orgVal = Convert.ToString(o);
					bool hiddenDataChange = false;
					string enumName = "";
					string refForumla = "";
					string foreignKeyFormula = "";
					string dispColName = "WidgetQuoteWizardItemStatus";
					var colType = "";

		      AddChangeLog(orgVal, s, dispColName, colType, dt, extraInfo, enumName, refForumla, foreignKeyFormula, extraInfo, changeLogsList, hiddenDataChange);
				}

      }
    }


    /// <summary>
    /// Logs the database performance.
    /// </summary>
    internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, DataAccess.QueryTypes queryType, int rowCount, string queryStr)
    {
      try
      {
        // Returns without logging when performance logging is turned off.
        if (!DataAccess.DataLog.LogDatabasePerformanceLoggerEnabled)
          return;

        // A null query text is logged as an empty string.
        queryStr = DataAccess.StringExtensions.IfNullOrEmpty(queryStr, string.Empty);

        DataAccess.DataLog.ProcessLog(new DataAccess.DatabasePerformanceLogger("WidgetQuoteWizardItems", startQuery, endQuery, queryStr, rowCount, queryType));
      }
      catch { /*Intentionally do nothing, this funciton is called in places that shouldn't break existing functionality.*/ }
    }


    /// <summary>
    /// Deletes an instance of this class from the database by it's primary key
    /// </summary>
    public static void Delete(Int64 idWidgetQuoteWizardItems)
    {
      // Deletes without loading the row first. Only the key is set, and AcceptChanges makes the
      // row Unchanged so that MarkAsDeleted turns it into a delete of that key.
      var obj = new WidgetQuoteWizardItems();
      obj.IdWidgetQuoteWizardItems = idWidgetQuoteWizardItems;
      obj.AcceptChanges();
      obj.MarkAsDeleted();
      // Goes through the Save override above. A deleted row builds no mirrors and logs no changes,
      // so the delete applies to the current group only.
      obj.Save();
    }

    /// <summary>
    /// Deletes an instance of this class from the database by it's primary key
    /// </summary>
    public static void Delete(Int64 idWidgetQuoteWizardItems, esSqlAccessType sqlAccessType)
    {
      var obj = new WidgetQuoteWizardItems();
      obj.IdWidgetQuoteWizardItems = idWidgetQuoteWizardItems;
      obj.AcceptChanges();
      obj.MarkAsDeleted();
      // Calls the Save(esSqlAccessType) overload rather than the Save() defined in this class.
      obj.Save(sqlAccessType);
    }
		#region UpToWidgetQuoteWizardByIdWidgetQuoteWizard - Many To One
		/// <summary>
		/// Many to One
		/// </summary>
		[XmlIgnore]
		public WidgetQuoteWizard UpToWidgetQuoteWizardByIdWidgetQuoteWizard
		{
			get
			{
				// Returns null without querying when lazy loading is disabled for this entity.
				if (this.es.IsLazyLoadDisabled)
					return null;

				// The wizard is loaded once and cached. If IdWidgetQuoteWizard is null, nothing is
				// cached and each read returns null.
				if(_UpToWidgetQuoteWizardByIdWidgetQuoteWizard == null)
				{
					if(IdWidgetQuoteWizard != null)
					{
						_UpToWidgetQuoteWizardByIdWidgetQuoteWizard = new WidgetQuoteWizard();
            _UpToWidgetQuoteWizardByIdWidgetQuoteWizard.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup,
                                                              "WidgetQuoteWizardItems", "CollLoad");
						// Registers the parent so that ApplyPreSaveKeys can take its key when this
						// row is saved.
						this.SetPreSave("UpToWidgetQuoteWizardByIdWidgetQuoteWizard", _UpToWidgetQuoteWizardByIdWidgetQuoteWizard);
						_UpToWidgetQuoteWizardByIdWidgetQuoteWizard.Query.Where(_UpToWidgetQuoteWizardByIdWidgetQuoteWizard.Query.IdWidgetQuoteWizard == this.IdWidgetQuoteWizard);
            _UpToWidgetQuoteWizardByIdWidgetQuoteWizard.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, forceDatabaseGroup,
                                                                      "WidgetQuoteWizardItems", "CollLoad");
						_UpToWidgetQuoteWizardByIdWidgetQuoteWizard.Query.Load();
					}
				}

				return _UpToWidgetQuoteWizardByIdWidgetQuoteWizard;
			}
			
			set
			{
				// Drops any earlier parent registration before taking the new value.
				this.RemovePreSave("UpToWidgetQuoteWizardByIdWidgetQuoteWizard");
				

				if(value == null)
				{
					// Clearing the parent also clears the foreign key column.
					this.IdWidgetQuoteWizard = null;
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard = null;
				}
				else
				{
					this.IdWidgetQuoteWizard = value.IdWidgetQuoteWizard;
					this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard = value;
					// Keeps the parent registered, so a parent that gets its key later still
					// passes that key to this row through ApplyPreSaveKeys.
					this.SetPreSave("UpToWidgetQuoteWizardByIdWidgetQuoteWizard", _UpToWidgetQuoteWizardByIdWidgetQuoteWizard);
				}
				
			}
		}
		#endregion
		
		
		protected override void ApplyPreSaveKeys()
		{
			// Deleted rows keep their foreign key as it is.
			if (!this.es.IsDeleted)
			{
				// Update Member UpToWidgetQuoteWizardByIdWidgetQuoteWizard
				if(this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard != null)
				{
					// For example, a newly inserted parent given key 10 sets IdWidgetQuoteWizard
					// to 10 on this row.
					this.IdWidgetQuoteWizard = this._UpToWidgetQuoteWizardByIdWidgetQuoteWizard.IdWidgetQuoteWizard;
				}
			}
		}
    }
}
