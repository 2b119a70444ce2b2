/*
 * Base query for MergeDocuments. Each method that chooses a database rebuilds es2.Connection.Name
 * through SessionData from one of its constants and the stored group, so the last such call before
 * execution decides where the query runs. The column properties return new esQueryItem objects
 * used in Where and OrderBy expressions.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	abstract public class esMergeDocumentsQuery : esDynamicQuery
	{
		public esMergeDocumentsQuery()
		{
			// Starts on SessionData.SQL1RO with group 0, because the field still holds its
			// default.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO, forceDatabaseGroup, "MergeDocuments", "Constructor");
		}

		public void ReadWriteDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "MergeDocuments", "ReadWriteDb");			
		}
		
		/// <summary>
		/// Keeps the current group, so calling ForceDataBaseGroup afterwards moves the query back
		/// to SessionData.SQL1.
		/// </summary>
		public void ReadOnlyForceDb()
		{
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, forceDatabaseGroup, "MergeDocuments", "ReadOnlyForceDb");			
		}

		internal int forceDatabaseGroup;

		public void ForceDataBaseGroup(int databaseGroupEnumVal)
		{
			this.forceDatabaseGroup = databaseGroupEnumVal;
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1, forceDatabaseGroup, "MergeDocuments", "ForceDataBaseGroup");			
		}

		public void ForceSQL1CAREWHENUSED()
		{
			// Passes group 0 even when a group has been forced, so the forced group plays no part
			// in this connection name.
			this.es2.Connection.Name = SessionData.Instance.GetSqlConnName(SessionData.SQL1RO_Force, 0, "MergeDocuments", "ForceSQL1CAREWHENUSED");			
		}



		protected override IMetadata Meta
		{
			get
			{
				return MergeDocumentsMetadata.Meta();
			}
		}	
		
		public int GetRecordCount()
		{
			DateTime logQueryStarted = DateTime.UtcNow;

			base.es.CountAll = true;			
			int count = (int)this.ExecuteScalar();
			// Reset after the scalar runs, so the same query can later load rows instead of a
			// count.
			base.es.CountAll = false;

			DateTime logQueryEnded = DateTime.UtcNow;
			MergeDocuments.LogDatabasePerformance(logQueryStarted, logQueryEnded, QueryTypes.RecordCount, count, base.es.LastQuery);

			return count;
		}		
		
		public esQueryItem IdMergeDocuments
		{
			get
			{
				return new esQueryItem(this, "IdMergeDocuments", esSystemType.Int64);
			}
		} 
		
		public esQueryItem MergeDocumentType
		{
			get
			{
				return new esQueryItem(this, "MergeDocumentType", esSystemType.String);
			}
		} 
		
		public esQueryItem MergeDocumentEnabled
		{
			get
			{
				return new esQueryItem(this, "MergeDocumentEnabled", esSystemType.Boolean);
			}
		} 
		
		public esQueryItem MergeDocumentText
		{
			get
			{
				return new esQueryItem(this, "MergeDocumentText", esSystemType.String);
			}
		} 
		
		public esQueryItem IdClient
		{
			get
			{
				return new esQueryItem(this, "IdClient", esSystemType.Int64);
			}
		} 
		
		public esQueryItem MergeDocumentAttachmentIdFileLocation
		{
			get
			{
				return new esQueryItem(this, "MergeDocumentAttachmentIdFileLocation", esSystemType.Int64);
			}
		} 

		
	}
}
