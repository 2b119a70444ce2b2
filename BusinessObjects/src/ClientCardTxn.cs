/*
 * Maps one card-transaction row for the EntitySpaces framework and wraps its save so the row is
 * also written to each other database group that shares the table, with changed fields sent to
 * DataLog. Save picks a connection from forceDatabaseGroup and builds per-group copies with the
 * Clone methods, which skip every column whose name starts with "id". It then saves this row, logs
 * the changes and saves the copies with the keys copied across. Copies carry
 * lookForOtherTablesToSave = false, so their own Save goes straight to the base save. The parent
 * card link is kept through SetPreSave and ApplyPreSaveKeys.
 */
namespace BusinessObjects
{
	using System;
	using System.Data;
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using System.Linq;
	using EntitySpaces.Interfaces;
	using DataAccess;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
	
	[Serializable]
	[DebuggerDisplay("Data = {Debug}")]	
	[XmlType("ClientCardTxn")]
	public class ClientCardTxn : esClientCardTxn
	{
		/// <summary>
		/// True for rows saved by callers. Save sets it to false on the per-group copies, so saving
		/// a copy goes straight to base.Save without building further copies, collecting change
		/// logs or timing the save.
		/// </summary>
		internal bool lookForOtherTablesToSave = true;

		public ClientCardTxn()
		{
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		public override esEntity	CreateInstance()
		{
			return new ClientCardTxn();
		}

		/// <summary>
		/// Builds a new T and copies every current column except those whose lower-cased name
		/// begins with "id". The copy therefore leaves IdClientCardTxn, IdClientCard, IdInvoice and
		/// IdClient unset, while ClientCardTxnIdUser is copied. Save puts the skipped keys back
		/// afterwards.
		/// </summary>
		public override T 	Clone<T>()                                            
		{
		   T stuff = new T();
		   
		   foreach (string columnName in GetCurrentListOfColumns())
		   {
  			  if (!columnName.ToLower().StartsWith("id")){
				  object rightObject = this.GetColumn(columnName);
				  stuff.SetColumn(columnName, rightObject);
			  };
           }
           return stuff;
        }  

		/// <summary>
		/// Uses the same filter as Clone&lt;T&gt; but writes onto an existing entity, leaving its
		/// key and foreign-key columns as they were. Save uses this to refresh a copy already
		/// loaded from another group.
		/// </summary>
		public void Clone(esEntity entity)
		{
		   foreach (string columnName in GetCurrentListOfColumns())
		   {
  			  if (!columnName.ToLower().StartsWith("id")){
				  object rightObject = this.GetColumn(columnName);
				  entity.SetColumn(columnName, rightObject);
			  };
		   }
		}
		
		/// <summary>
		/// Saves the ClientCardTxn.
		/// Also saves copies in the other database groups that share this table 
		/// and logs the changed fields.
		/// </summary>
		public override void Save()
		{	
			// Chosen before anything else happens. Copies made below call ForceDataBaseGroup(id)
			// first, so when their own Save reaches this line it resolves the connection for that
			// group.
			es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardTxn", "Save");	
		
			// Read now, before base.Save runs, so the loop over copies further down still knows
			// whether this row was an insert.
			bool saveAsInsert = (this.RowState == esDataRowState.Added);
			
			// Used if the ClientCardTxn needs to be saved in multiple databases				
			List<ClientCardTxn> otherClientCardTxn = new List<ClientCardTxn>();
			
			if (lookForOtherTablesToSave)
			{
				// Each number is a group that should receive a copy. An empty list leaves the copy
				// list empty, and only this row is saved, still with change and performance
				// logging.
				List<int> listOfDB = SessionData.IfCommonSavetoOtherGroupNumbers("ClientCardTxn", forceDatabaseGroup);

				// Rows in any state other than Modified or Added, such as the deleted row built by
				// Delete, get no copies.
				foreach (int id in listOfDB)
				{
					// For an update, try to load the existing copy in the other group. If that
					// copy is missing and the group is not 0, it is rebuilt as an insert that
					// keeps this record's key; in group 0 it gets no copy at all.
					if (this.RowState == esDataRowState.Modified)
					{
						ClientCardTxn otherClientCardTxnToDelete = new ClientCardTxn();
						otherClientCardTxnToDelete.ForceDataBaseGroup(id);
				
						if (!otherClientCardTxnToDelete.LoadByPrimaryKey(this.IdClientCardTxn))
						{
							if (id == 0) continue;
							otherClientCardTxnToDelete = this.Clone<ClientCardTxn>();
							otherClientCardTxnToDelete.IdClientCardTxn = this.IdClientCardTxn;  // Explicitly placed back
							otherClientCardTxnToDelete.Meta.Columns.FindByColumnName("IdClientCardTxn").IsAutoIncrement = false;
							otherClientCardTxnToDelete.ForceDataBaseGroup(id);
							otherClientCardTxnToDelete.RowState = esDataRowState.Added;
						}

						otherClientCardTxnToDelete.lookForOtherTablesToSave = false;
						
						// Copies this row's non-id columns onto the copy, whether it was loaded or
						// rebuilt above.
						this.Clone(otherClientCardTxnToDelete);

						otherClientCardTxn.Add(otherClientCardTxnToDelete);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						// The copy has no IdClientCardTxn yet; it gets one only after this row has
						// been inserted and has a key.
						ClientCardTxn saveOtherClientCardTxn = this.Clone<ClientCardTxn>();
						saveOtherClientCardTxn.ForceDataBaseGroup(id);						
						saveOtherClientCardTxn.lookForOtherTablesToSave = false;
						
						otherClientCardTxn.Add(saveOtherClientCardTxn);
					}
				}
			}
			else
			{
				// Reached by copies made in another Save. They are written as they are, with no
				// copies of their own and no logging.
				base.Save();
				return;
			}

			// Timing starts before change collection, so the logged duration includes LogChanges
			// and ProcessLog as well as the save itself.
			DateTime queryStart = DateTime.UtcNow; // Start.

			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			// Collected before base.Save and sent only after it returns, so a save that throws
			// sends no change log entries.
			this.LogChanges(changeLogsList);

			SetSearchText();

			base.Save();       

			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);
			}	
			
			DateTime queryEnd = DateTime.UtcNow; // End.	

			LogDatabasePerformance(queryStart, queryEnd, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Save the mirrored copies
			foreach (ClientCardTxn ircObjToSave in otherClientCardTxn)
			{
				// For an insert, each copy takes the key this row now has. For example, if this
				// row got IdClientCardTxn 501, each group's copy is saved as 501, with
				// auto-increment turned off for that column in its metadata so the copy does not
				// get a number of its own.
				if (saveAsInsert)
				{
					ircObjToSave.IdClientCardTxn = this.IdClientCardTxn;
					ircObjToSave.Meta.Columns.FindByColumnName("IdClientCardTxn").IsAutoIncrement = false;
				}

				// Clone skips the foreign keys, so they are copied here, after base.Save has
				// applied any key taken from a parent card saved first.
				ircObjToSave.IdClientCard = this.IdClientCard;
				ircObjToSave.IdInvoice = this.IdInvoice;
				ircObjToSave.IdClient = this.IdClient;

				// Each copy's Save starts again at the top with its forced group and, because
				// lookForOtherTablesToSave is false, goes straight to base.Save. Copies are saved
				// one after another after this row, so an exception from one stops the ones after
				// it.
				ircObjToSave.Save();				
			}
		}

		internal void SetSearchText()
		{
			if (this.RowState == esDataRowState.Added || this.RowState == esDataRowState.Modified)
			{
				string searchTextInit = string.Empty;
			}
		}
		
		/// <summary>
		/// Gets the schema column type.
		/// </summary>
		public string GetColumnType(string columnName)
		{
			// Matching is exact and case-sensitive. Any name outside these thirteen gets an empty
			// string, for example "idclient" in lower case.
			switch (columnName)
			{
				case "IdClientCardTxn": return "System.Int64";
				case "IdClientCard": return "System.Int64";
				case "ClientCardTxnCreatedDate": return "System.DateTime";
				case "ClientCardTxnStatus": return "System.Int32";
				case "ClientCardTxnAmount": return "System.Decimal";
				case "ClientCardTxnCurrency": return "System.Int32";
				case "ClientCardTxnResultTxnId": return "System.String";
				case "ClientCardTxnResultNote": return "System.String";
				case "IdInvoice": return "System.Int64";
				case "IdClient": return "System.Int64";
				case "ClientCardTxnIdUser": return "System.Int64";
				case "ClientCardCommsSent": return "System.Boolean";
				case "ClientCardTxnSettlementBatch": return "System.String";
				default: return "";
			}
		}
		#region Data Logger System
		/// <summary>
		/// Works only for Modified rows; an added or deleted row adds nothing to the list. Each
		/// column except the primary key is compared as text: the original value through
		/// Convert.ToString against the string form from str. An entry is added only when both
		/// values are non-null and the texts differ, so a column whose old or new value is null is
		/// passed over. The list is passed in by the caller, so the collection's Save collects
		/// entries for all its rows in one list.
		/// </summary>
		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
			if (this.RowState == esDataRowState.Modified)
			{
			
				object orig = null;
				string temp = null;
				string extraInfo = string.Empty;
				string enumName = string.Empty;
						
				orig = this.GetOriginalColumnValue("IdClientCard");
				temp = this.str.IdClientCard;
extraInfo = "System.Int64";enumName = string.Empty;
				// For example, an original IdClientCard of 7 changed to 9 compares "7" with "9"
				// and adds one entry with those values, while 7 left at 7 adds nothing.
				if (orig != null && temp != null && Convert.ToString(orig) != temp) 	
				{
					var overRideColumn = "";
					var hiddenLogChange = false;

					var lookupRef = "";
					var lookupFormula = "";
					var refColumn = "";

					AddChangeLog(Convert.ToString(orig), 
						                temp, 
						                "IdClientCard", 
						                overRideColumn,
						                "System.Int64",
          						        extraInfo,
						                enumName,
						                lookupRef, 
						                lookupFormula,
						                refColumn,
						                changeLogsList, 
						                hiddenLogChange);
				}

						
				orig = this.GetOriginalColumnValue("ClientCardTxnCreatedDate");
				temp = this.str.ClientCardTxnCreatedDate;
extraInfo = "System.DateTime";enumName = string.Empty;
				// The test still uses the default text of both dates. Only once a difference is
				// found are both values replaced by tick counts, so the entry records ticks; for
				// example, a change of one second gives old and new values 10,000,000 apart.
				if (orig != null && temp != null && Convert.ToString(orig) != temp) 	
				{
					var overRideColumn = "";
					var hiddenLogChange = false;

					var lookupRef = "";
					var lookupFormula = "";
					var refColumn = "";

					string tempOrig = Convert.ToString(orig);
					

					if (orig is DateTime)
					{
						//// No millisecond DB is not storing a millisecond and comparison insists on storing then comparing the millisecond difference of 0 but fails comparison... 
						DateTime dtOrig =  (DateTime)orig;						
						tempOrig = dtOrig.Ticks.ToString();
						// The new value is read from the typed ClientCardTxnCreatedDate property
						// rather than from its str form.
						temp =  ClientCardTxnCreatedDate.Ticks.ToString();
					}

AddChangeLog(tempOrig, 
						                temp, 
						                "ClientCardTxnCreatedDate", 
						                overRideColumn,
						                "System.DateTime",
          						        extraInfo,
						                enumName,
						                lookupRef, 
						                lookupFormula,
						                refColumn,
						                changeLogsList, 
						                hiddenLogChange);
				}

						
				orig = this.GetOriginalColumnValue("ClientCardTxnStatus");
				temp = this.str.ClientCardTxnStatus;
extraInfo = "System.Int32";enumName = string.Empty;
				if (orig != null && temp != null && Convert.ToString(orig) != temp) 	
				{
					var overRideColumn = "";
					var hiddenLogChange = false;

					var lookupRef = "";
					var lookupFormula = "";
					var refColumn = "";

					AddChangeLog(Convert.ToString(orig), 
						                temp, 
						                "ClientCardTxnStatus", 
						                overRideColumn,
						                "System.Int32",
          						        extraInfo,
						                enumName,
						                lookupRef, 
						                lookupFormula,
						                refColumn,
						                changeLogsList, 
						                hiddenLogChange);
				}

						
				orig = this.GetOriginalColumnValue("ClientCardTxnAmount");
				temp = this.str.ClientCardTxnAmount;
extraInfo = "System.Decimal";enumName = string.Empty;
				if (orig != null && temp != null && Convert.ToString(orig) != temp) 	
				{
					var overRideColumn = "";
					var hiddenLogChange = false;

					var lookupRef = "";
					var lookupFormula = "";
					var refColumn = "";

					AddChangeLog(Convert.ToString(orig), 
						                temp, 
						                "ClientCardTxnAmount", 
						                overRideColumn,
						                "System.Decimal",
          						        extraInfo,
						                enumName,
						                lookupRef, 
						                lookupFormula,
						                refColumn,
						                changeLogsList, 
						                hiddenLogChange);
				}

						
				orig = this.GetOriginalColumnValue("ClientCardTxnCurrency");
				temp = this.str.ClientCardTxnCurrency;
extraInfo = "System.Int32";enumName = string.Empty;
				if (orig != null && temp != null && Convert.ToString(orig) != temp) 	
				{
					var overRideColumn = "";
					var hiddenLogChange = false;

					var lookupRef = "";
					var lookupFormula = "";
					var refColumn = "";

					AddChangeLog(Convert.ToString(orig), 
						                temp, 
						                "ClientCardTxnCurrency", 
						                overRideColumn,
						                "System.Int32",
          						        extraInfo,
						                enumName,
						                lookupRef, 
						                lookupFormula,
						                refColumn,
						                changeLogsList, 
						                hiddenLogChange);
				}

						
				orig = this.GetOriginalColumnValue("ClientCardTxnResultTxnId");
				temp = this.str.ClientCardTxnResultTxnId;
extraInfo = "System.String";enumName = string.Empty;
				if (orig != null && temp != null && Convert.ToString(orig) != temp) 	
				{
					var overRideColumn = "";
					var hiddenLogChange = false;

					var lookupRef = "";
					var lookupFormula = "";
					var refColumn = "";

					AddChangeLog(Convert.ToString(orig), 
						                temp, 
						                "ClientCardTxnResultTxnId", 
						                overRideColumn,
						                "System.String",
          						        extraInfo,
						                enumName,
						                lookupRef, 
						                lookupFormula,
						                refColumn,
						                changeLogsList, 
						                hiddenLogChange);
				}

						
				orig = this.GetOriginalColumnValue("ClientCardTxnResultNote");
				temp = this.str.ClientCardTxnResultNote;
extraInfo = "System.String";enumName = string.Empty;
				if (orig != null && temp != null && Convert.ToString(orig) != temp) 	
				{
					var overRideColumn = "";
					var hiddenLogChange = false;

					var lookupRef = "";
					var lookupFormula = "";
					var refColumn = "";

					AddChangeLog(Convert.ToString(orig), 
						                temp, 
						                "ClientCardTxnResultNote", 
						                overRideColumn,
						                "System.String",
          						        extraInfo,
						                enumName,
						                lookupRef, 
						                lookupFormula,
						                refColumn,
						                changeLogsList, 
						                hiddenLogChange);
				}

						
				orig = this.GetOriginalColumnValue("IdInvoice");
				temp = this.str.IdInvoice;
extraInfo = "System.Int64";enumName = string.Empty;
				if (orig != null && temp != null && Convert.ToString(orig) != temp) 	
				{
					var overRideColumn = "";
					var hiddenLogChange = false;

					var lookupRef = "";
					var lookupFormula = "";
					var refColumn = "";

					AddChangeLog(Convert.ToString(orig), 
						                temp, 
						                "IdInvoice", 
						                overRideColumn,
						                "System.Int64",
          						        extraInfo,
						                enumName,
						                lookupRef, 
						                lookupFormula,
						                refColumn,
						                changeLogsList, 
						                hiddenLogChange);
				}

						
				orig = this.GetOriginalColumnValue("IdClient");
				temp = this.str.IdClient;
extraInfo = "System.Int64";enumName = string.Empty;
				if (orig != null && temp != null && Convert.ToString(orig) != temp) 	
				{
					var overRideColumn = "";
					var hiddenLogChange = false;

					var lookupRef = "";
					var lookupFormula = "";
					var refColumn = "";

					AddChangeLog(Convert.ToString(orig), 
						                temp, 
						                "IdClient", 
						                overRideColumn,
						                "System.Int64",
          						        extraInfo,
						                enumName,
						                lookupRef, 
						                lookupFormula,
						                refColumn,
						                changeLogsList, 
						                hiddenLogChange);
				}

						
				orig = this.GetOriginalColumnValue("ClientCardTxnIdUser");
				temp = this.str.ClientCardTxnIdUser;
extraInfo = "System.Int64";enumName = string.Empty;
				if (orig != null && temp != null && Convert.ToString(orig) != temp) 	
				{
					var overRideColumn = "";
					var hiddenLogChange = false;

					var lookupRef = "";
					var lookupFormula = "";
					var refColumn = "";

					AddChangeLog(Convert.ToString(orig), 
						                temp, 
						                "ClientCardTxnIdUser", 
						                overRideColumn,
						                "System.Int64",
          						        extraInfo,
						                enumName,
						                lookupRef, 
						                lookupFormula,
						                refColumn,
						                changeLogsList, 
						                hiddenLogChange);
				}

						
				orig = this.GetOriginalColumnValue("ClientCardCommsSent");
				temp = this.str.ClientCardCommsSent;
extraInfo = "System.Boolean";enumName = string.Empty;
				if (orig != null && temp != null && Convert.ToString(orig) != temp) 	
				{
					var overRideColumn = "";
					var hiddenLogChange = false;

					var lookupRef = "";
					var lookupFormula = "";
					var refColumn = "";

					AddChangeLog(Convert.ToString(orig), 
						                temp, 
						                "ClientCardCommsSent", 
						                overRideColumn,
						                "System.Boolean",
          						        extraInfo,
						                enumName,
						                lookupRef, 
						                lookupFormula,
						                refColumn,
						                changeLogsList, 
						                hiddenLogChange);
				}

						
				orig = this.GetOriginalColumnValue("ClientCardTxnSettlementBatch");
				temp = this.str.ClientCardTxnSettlementBatch;
extraInfo = "System.String";enumName = string.Empty;
				if (orig != null && temp != null && Convert.ToString(orig) != temp) 	
				{
					var overRideColumn = "";
					var hiddenLogChange = false;

					var lookupRef = "";
					var lookupFormula = "";
					var refColumn = "";

					AddChangeLog(Convert.ToString(orig), 
						                temp, 
						                "ClientCardTxnSettlementBatch", 
						                overRideColumn,
						                "System.String",
          						        extraInfo,
						                enumName,
						                lookupRef, 
						                lookupFormula,
						                refColumn,
						                changeLogsList, 
						                hiddenLogChange);
				}




			}
		}

		/// <summary>
		/// Adds one DataChangeLogger per changed column, keyed by this row's IdClientCardTxn under
		/// the data set name "ClientCardTxn". It only builds the entry; nothing is sent until the
		/// caller passes the list to DataLog.ProcessLog.
		/// </summary>
		private void AddChangeLog(string orginalValue,
							   string currentValue,
							   string columnName, 
							   string overrideColumnName,
							   string dataType, 
							   string dataTypeExtraInfo,
							   string enumName, 
							   string lookupRefFormula, 
							   string lookupForeignKeyFormula,
							   string extraInfo,
	                           List<LoggingBase> changeLogsList, 
							   bool hiddenDataChange)
		{
			changeLogsList.Add(new DataChangeLogger()
			{
				Id = this.IdClientCardTxn,
				DataSetname = "ClientCardTxn",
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
		/// Shared by this class and the collection's Save. It returns at once when performance
		/// logging is disabled; otherwise a null or empty query string becomes string.Empty. Every
		/// exception inside is caught, including one from ProcessLog, so a logging failure never
		/// reaches a save that has already run.
		/// </summary>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			try
			{
				// Performance logging.
				if (!DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					return;
				}
					
				queryStr = queryStr.IfNullOrEmpty(string.Empty);

				DataLog.ProcessLog(new DatabasePerformanceLogger("ClientCardTxn", startQuery, endQuery, queryStr, rowCount, queryType));				
			}
			catch
			{
				// Eat the error as this is just logging
			}
		}			
		#endregion

		#region Delete
		/// <summary>
		/// Builds a row holding only the key. AcceptChanges makes it count as an existing unchanged
		/// row, so MarkAsDeleted can turn it into a delete without loading it first. Save then runs
		/// the override above, where a deleted row gets no copies in other groups and no change log
		/// entries.
		/// </summary>
		public static void Delete(Int64 idClientCardTxn)
		{
			ClientCardTxn clientCardTxnToDelete = new ClientCardTxn();
			clientCardTxnToDelete.IdClientCardTxn = idClientCardTxn;
			
			clientCardTxnToDelete.AcceptChanges();
			clientCardTxnToDelete.MarkAsDeleted();
			clientCardTxnToDelete.Save();	
		}
		
		/// <summary>
		/// Same steps, but saves through the Save(esSqlAccessType) overload instead of the Save()
		/// override in this class.
		/// </summary>
		public static void Delete(Int64 idClientCardTxn, EntitySpaces.Interfaces.esSqlAccessType sqlAccessType)
		{
			ClientCardTxn clientCardTxnToDelete = new ClientCardTxn();
			clientCardTxnToDelete.IdClientCardTxn = idClientCardTxn;
			
			clientCardTxnToDelete.AcceptChanges();
			clientCardTxnToDelete.MarkAsDeleted();
			clientCardTxnToDelete.Save(sqlAccessType);	
		}
		#endregion	

		[XmlIgnore]
		public ClientCard UpToClientCardByIdClientCard
		{
			get
			{
				// With lazy loading disabled, the getter returns null even when a card was
				// assigned through the setter.
				if(es.IsLazyLoadDisabled) return null;
				
				// Loads at most once: the new ClientCard is stored before its query runs, so later
				// reads return the cached object. No query is made while IdClientCard is null.
				if(this._UpToClientCardByIdClientCard == null && IdClientCard != null)				
				{
					this._UpToClientCardByIdClientCard = new ClientCard();
					this._UpToClientCardByIdClientCard.es.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardTxn", "CollLoad");
					// Registering the card as a pre-save link is what lets ApplyPreSaveKeys copy
					// its key back into IdClientCard.
					this.SetPreSave("UpToClientCardByIdClientCard", this._UpToClientCardByIdClientCard);
					this._UpToClientCardByIdClientCard.Query.Where(this._UpToClientCardByIdClientCard.Query.IdClientCard == this.IdClientCard);
					this._UpToClientCardByIdClientCard.Query.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "ClientCardTxn", "CollLoad");
					this._UpToClientCardByIdClientCard.Query.Load();
				}
				
				return this._UpToClientCardByIdClientCard;
			}
			
			set
			{
				// Any earlier link is dropped first, so only the last card assigned is applied at
				// save.
				this.RemovePreSave("UpToClientCardByIdClientCard");
				

				if(value == null)
				{
					// Null clears the foreign key as well as the cached card.
					this.IdClientCard = null;
					this._UpToClientCardByIdClientCard = null;
				}
				else
				{
					this.IdClientCard = value.IdClientCard;
					this._UpToClientCardByIdClientCard = value;
					this.SetPreSave("UpToClientCardByIdClientCard", this._UpToClientCardByIdClientCard);
				}
				
			}
		}
		
		/// <summary>
		/// Skipped for deleted rows. Otherwise it copies the linked card's current key onto
		/// IdClientCard, so a card saved earlier in the same operation passes on the key it was
		/// given. With no linked card, the column keeps its value.
		/// </summary>
		protected override void ApplyPreSaveKeys()
		{
			if(!this.es.IsDeleted)
			{
				if(this._UpToClientCardByIdClientCard != null)
				{
					this.IdClientCard = this._UpToClientCardByIdClientCard.IdClientCard;
				}
				
			}
		}
		
	}

}
