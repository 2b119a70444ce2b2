using System;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	/// <summary>
	/// Base query for ConsignmentPodTypeAkaList. It starts on the read-only SQL1RO connection, and
	/// the methods below switch it to another connection before it runs.
	/// </summary>
	[Serializable]
	abstract public class esConsignmentPodTypeAkaListQuery : esDynamicQuery
	{
		#region Protected Constructors
		
		public esConsignmentPodTypeAkaListQuery()
		{
		   // The field initializer leaves forceDatabaseGroup at 0 when this runs, so a new query
		   // always starts on group 0.
		   this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO, this.forceDatabaseGroup, "ConsignmentPodTypeAkaList", "Constructor");
		}
		
		/// <summary>
		///  Used to force this ConsignmentPodTypeAkaList query to execute against the Write(non-readOnly) database.
		/// </summary>		
		public void ReadWriteDb()
		{
			// The name is resolved with the current group, so calling ForceDataBaseGroup before
			// this call gets overridden. That call switches the query to SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentPodTypeAkaList", "ReadWriteDb");
		}
		
		/// <summary>
		///  Used to force this ConsignmentPodTypeAkaList query to execute against the Forced(master) readOnly database.
		/// </summary>		
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, this.forceDatabaseGroup, "ConsignmentPodTypeAkaList", "ReadOnlyForceDb");
		}
		
		/// <summary>
		///  Used to force this ConsignmentPodTypeAkaList object to execute against a specific database group.
		/// </summary>
		/// <param name="databaseGroupEnumVal">Enum value that identifies the target database group</param>	
		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			// Forcing a group also moves the query from the read-only connection to SQL1.
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1, this.forceDatabaseGroup, "ConsignmentPodTypeAkaList", "ForceDataBaseGroup");			
		}
		
		/// <summary>
		///  Used to force this ConsignmentPodTypeAkaList object to execute against the default, SQL1 database.
		/// </summary>		
		public void ForceSQL1CAREWHENUSED()
		{
			// Use forceDatabaseGroup only when really necessary as we can lose uber performance benefits
			this.es2.Connection.Name = DataAccess.SessionData.Instance.GetSqlConnName(DataAccess.SessionData.SQL1RO_Force, 0, "ConsignmentPodTypeAkaList", "ForceSQL1CAREWHENUSED");			
		}		
		
		internal int forceDatabaseGroup = 0;
		#endregion
		
		#region Protected Properties

		protected override IMetadata Meta
		{
			get
			{
				return ConsignmentPodTypeAkaListMetadata.Meta();
			}
		}	
		#endregion
				

    	/// <summary>
		/// Gets the total records from ConsignmentPodTypeAkaList in a query using the same WHERE clause used to load the collection.
		/// </summary>		
		/// <remarks>		
		/// 	GetRecordCount uses dynamic query to get the total row count loaded in the collection 
		/// query instance.
		/// </remarks>
		/// <returns>
		/// Returns an int indicating the total rows loaded in a query.  It uses the same WHERE clause used
		/// to load the collection.
		/// </returns>
		public int GetRecordCount()
		{
			DateTime dtStart = DateTime.UtcNow;

			// CountAll is turned back off afterwards so the same query can still load rows. If
			// ExecuteScalar throws, the reset is skipped and the flag stays set.
			this.es.CountAll = true;
			
			// As in the collection, the cast requires an Int32 scalar result.
			int count = (int)this.ExecuteScalar();

			this.es.CountAll = false;

			DateTime dtEnd = DateTime.UtcNow;
			ConsignmentPodTypeAkaList.LogDatabasePerformance(dtStart, dtEnd, DataAccess.QueryTypes.RecordCount, count, this.es.LastQuery);
						
			return count;			
		}
		
		#region StringBuilder Members

		#region EqualityExpression
		/// <summary>
		/// QueryItem representing the Id Consignment Pod Type Aka List field for <see cref="ConsignmentPodTypeAkaList"/>
		/// </summary>
		public esQueryItem IdConsignmentPodTypeAkaList{ get { return new esQueryItem(this, ConsignmentPodTypeAkaListMetadata.ColumnNames.IdConsignmentPodTypeAkaList, esSystemType.Int64); } }		
		
		/// <summary>
		/// QueryItem representing the Consignment Pod Type field for <see cref="ConsignmentPodTypeAkaList"/>
		/// </summary>
		public esQueryItem ConsignmentPodType{ get { return new esQueryItem(this, ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodType, esSystemType.String); } }		
		
		/// <summary>
		/// QueryItem representing the Consignment Pod Type Aka field for <see cref="ConsignmentPodTypeAkaList"/>
		/// </summary>
		public esQueryItem ConsignmentPodTypeAka{ get { return new esQueryItem(this, ConsignmentPodTypeAkaListMetadata.ColumnNames.ConsignmentPodTypeAka, esSystemType.String); } }		
		
		/// <summary>
		/// QueryItem representing the Id Client field for <see cref="ConsignmentPodTypeAkaList"/>
		/// </summary>
		public esQueryItem IdClient{ get { return new esQueryItem(this, ConsignmentPodTypeAkaListMetadata.ColumnNames.IdClient, esSystemType.Int64); } }		
		
		#endregion
		
		#endregion

				
		#region esDataRequest Members

		#endregion	
		
		
	}
}
