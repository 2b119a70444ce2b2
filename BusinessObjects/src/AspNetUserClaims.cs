using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{

	/// <summary>
	/// Entity for one user claim. It uses the same group-copy save as roles, but the key is an int.
	/// </summary>
	[Serializable, DebuggerDisplay("Data = {Debug}")]
	[XmlType("AspNetUserClaims")]
	public class AspNetUserClaims : esAspNetUserClaims
	{
		internal bool lookForOtherTablesToSave = true;

		[DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
		protected override esEntityDebuggerView[] Debug
		{
			get { return base.Debug; }
		}

		#region CreateInstance - required by Entity Spaces
		public override esEntity CreateInstance()
		{
			return new AspNetUserClaims();
		}
		#endregion

		#region Clone

		/// <summary>
		/// Returns a clone of the current row, all columns but the Primary Key Column(s) will have been Cloned
		/// </summary>
		/// <returns>AspNetUserClaims</returns>
		public override T Clone<T>()
		{
			T entity = Activator.CreateInstance<T>();

			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object data = GetColumn(columnName);
					entity.SetColumn(columnName, data);
				}
			}

			return entity;
		}

		/// <summary>
		/// Clones only non-primary key, non auto increment and non-identity fields into the entity passed
		///<param name="entity">AspNetUserClaims entity</param>
		///<returns>void</returns>
		/// </summary>
		public void Clone(esEntity entity)
		{
			foreach (string columnName in base.GetCurrentListOfColumns())
			{
				if (!columnName.ToLower().StartsWith("id"))
				{
					object data = GetColumn(columnName);
					entity.SetColumn(columnName, data);
				}
			}
		}
		#endregion

		#region Save
		/// <summary>
		/// Save for the AspNetUserClaims entity
		///</summary>
		public override void Save()
		{

		// Load the correct connection using the SessionData helper class and if needed the ForceDataBaseGroup
		base.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserClaims", "Save");


			// Kept from before base.Save, because the key generated for an insert is copied onto
			// the other groups' rows afterwards.
			bool addInsteadOfSave = this.RowState == esDataRowState.Added;

			//Process the common save needed for other database groups


			List<AspNetUserClaims> lookaheadList = new List<AspNetUserClaims>();

			// Group copies have this cleared, so they save directly with no further copying and no
			// logging.
			if (lookForOtherTablesToSave)
			{
				foreach (int groupNum in SessionData.IfCommonSavetoOtherGroupNumbers("AspNetUserClaims",forceDatabaseGroup))
				{
					if (this.RowState == esDataRowState.Modified)
					{

						//These are binary database, blobs and other non standard ADO.Net datatypes
						//are not updated or deleted in other databases automatically unless
						//the properties of the property class are EsSpecial.ByteArray or EsSpecial.Object Either using the DotNet
						//database providers coded by EntitySpaces or new providers.  The EntitySpaces hard
						//coded providers automatically handle upper and lower case Blob, Text, NText and Image data.

						AspNetUserClaims groupCopy = new AspNetUserClaims();
						groupCopy.ForceDataBaseGroup(groupNum);
						// A row missing from group 0 is not added. The empty entity is still
						// queued with the current values.
						if (!groupCopy.LoadByPrimaryKey(Id) && groupNum != 0)
						{
						// Need to ADD .. will only add where needed
										groupCopy = Clone<AspNetUserClaims>();
													// Auto-increment is turned off so the int key given
													// here is inserted and the groups keep the same Id.
													groupCopy.Id = Id;
							groupCopy.Meta.Columns.FindByColumnName("Id").IsAutoIncrement = false;

						// ForceDataBaseGroup is set again because the cloned entity is a new
						// instance.
						groupCopy.ForceDataBaseGroup(groupNum);
						groupCopy.RowState = esDataRowState.Added;
						}

						groupCopy.lookForOtherTablesToSave = false;
						this.Clone(groupCopy);
						lookaheadList.Add(groupCopy);
					}
					else if (this.RowState == esDataRowState.Added)
					{
						AspNetUserClaims groupCopy = this.Clone<AspNetUserClaims>();
						groupCopy.ForceDataBaseGroup(groupNum);
						groupCopy.lookForOtherTablesToSave = false;
						lookaheadList.Add(groupCopy);
					}
					else if (this.RowState == esDataRowState.Deleted)
					{
						AspNetUserClaims groupCopy = new AspNetUserClaims();
						groupCopy.Id = Id;
						groupCopy.AcceptChanges();
						groupCopy.MarkAsDeleted();
						groupCopy.ForceDataBaseGroup(groupNum);
						groupCopy.lookForOtherTablesToSave = false;
						lookaheadList.Add(groupCopy);
					}
				}
			}
			else
			{
				base.Save();
				return;
			}

			DateTime startQuery = DateTime.UtcNow;


			List<LoggingBase> changeLogsList = new List<LoggingBase>();
			
			// DataLogging
			this.LogChanges(changeLogsList);

			this.SetSearchText();

			// Saved locally first so an added row has its generated Id before the copies use it.
			base.Save();
						// If we have some change logs, process them now
			if (changeLogsList.Count > 0)
			{
				DataLog.ProcessLog(changeLogsList);			
			}	


			DateTime endQuery = DateTime.UtcNow;
			LogDatabasePerformance(startQuery, endQuery, QueryTypes.Save, 1, this.Query.es.LastQuery);

			// Each copy saves separately after the local commit. A failure stops the loop, and
			// groups already written stay written.
			foreach (AspNetUserClaims s in lookaheadList)
			{
				if (addInsteadOfSave)
				{
					s.Id = this.Id;
					s.Meta.Columns.FindByColumnName("Id").IsAutoIncrement = false;
				}
				s.Save();
			}

		}

        /// <summary>
		/// Sets search text when needed
		/// </summary>
		internal void SetSearchText()
		{
		 	if (base.RowState != esDataRowState.Added && base.RowState != esDataRowState.Modified)
			{
				return;
			}
		}
		#endregion
	
		#region Change Logging and Database Performance Logging


        /// <summary>
        /// Column to CLR type name for change logging. Id is System.Int32, and unknown names give
        /// "".
        /// </summary>
        public string GetColumnType(string columnName)
        {
            switch (columnName)
            {
                case "Id":
                   return "System.Int32";
                case "ClaimType":
                   return "System.String";
                case "ClaimValue":
                   return "System.String";
                case "UserId":
                   return "System.String";
                default:
                   return "";
            }
        }

		internal void LogChanges(List<LoggingBase> changeLogsList)
		{
		}

        private void AddChangeLog(string orginalValue, string currentValue, string columnName, string overrideColumnName, string dataType, string dataTypeExtraInfo, string enumName, string lookupRefFormula, string lookupForeignKeyFormula, string extraInfo, List<LoggingBase> changeLogsList, bool hiddenDataChange) 
		{
		}

        /// <summary>
		/// Logs Database Performance, i.e. How Long it takes to fetch data
		/// </summary>
		/// <returns>void</returns>
		internal static void LogDatabasePerformance(DateTime startQuery, DateTime endQuery, QueryTypes queryType, int rowCount, string queryStr)
		{
			// Database Performance logging
			try
			{
				// Any error in timing logs is swallowed so the save is never affected.
				if (DataLog.LogDatabasePerformanceLoggerEnabled)
				{
					queryStr = queryStr.IfNullOrEmpty(string.Empty);
					DataLog.ProcessLog(new DatabasePerformanceLogger("AspNetUserClaims", startQuery, endQuery, queryStr, rowCount, queryType));
				}
			}
			catch
			{
			}
		}
		#endregion

		#region Delete Methods

		/// <summary>
		/// Delete without loading the row: the fresh entity is marked unchanged, then deleted, and
		/// saved through the group-copy path.
		/// </summary>
		public static void Delete(int id)
		{
			AspNetUserClaims entity = new AspNetUserClaims();
			entity.Id= id;

			entity.AcceptChanges();	
			entity.MarkAsDeleted();
			entity.Save();
			}

		public static void Delete(int id, esSqlAccessType sqlAccessType)
		{
			AspNetUserClaims entity = new AspNetUserClaims();
			entity.Id= id;

			entity.AcceptChanges();	
			entity.MarkAsDeleted();
			entity.Save(sqlAccessType);
			}


		#endregion


		#region UpTo Methods

		[XmlIgnore]
		public AspNetUsers UpToAspNetUsersByUserId
		{
			get
			{
				// Returns null when lazy loading is off, even if a user was assigned before.
				if(this.es.IsLazyLoadDisabled) return null;

				// Loaded and cached once. A null UserId gives null and does not query.
				if(this._UpToAspNetUsersByUserId == null
					&& UserId != null					)
				{
					this._UpToAspNetUsersByUserId = new AspNetUsers();
					this._UpToAspNetUsersByUserId.es.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserClaims", "CollLoad");
					this.SetPreSave("UpToAspNetUsersByUserId", this._UpToAspNetUsersByUserId);
					this._UpToAspNetUsersByUserId.Query.Where(this._UpToAspNetUsersByUserId.Query.Id == this.UserId);
					this._UpToAspNetUsersByUserId.Query.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "AspNetUserClaims", "CollLoad");
					this._UpToAspNetUsersByUserId.Query.Load();
				}

				return this._UpToAspNetUsersByUserId;
			}
			
			set
			{
				// Setting a user sets UserId too, and the user saves before this claim so its Id
				// exists. Setting null clears both.
				this.RemovePreSave("UpToAspNetUsersByUserId");
				

				if(value == null)
				{
					this.UserId = null;
					this._UpToAspNetUsersByUserId = null;
				}
				else
				{
					this.UserId = value.Id;
					this._UpToAspNetUsersByUserId = value;
					this.SetPreSave("UpToAspNetUsersByUserId", this._UpToAspNetUsersByUserId);
				}
				
			}
		}
		#endregion


	}
}
