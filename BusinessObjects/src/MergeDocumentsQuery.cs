/*
 * Query class for the MergeDocuments table. It adds a join-alias constructor and explicit XML
 * conversions to the inherited esMergeDocumentsQuery. Casting to string serializes the query, and
 * casting the XML back rebuilds a MergeDocumentsQuery.
 */
namespace BusinessObjects
{
    using System;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
    using DataAccess;

    /// <summary>
    /// Encapsulates the 'MergeDocuments' table
    /// </summary>

    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class MergeDocumentsQuery : esMergeDocumentsQuery
	{
		#region Constructors

		public MergeDocumentsQuery() : base()
		{
		}

		/// <summary>
		/// The base default constructor runs implicitly first; only the join alias is set here.
		/// </summary>
		public MergeDocumentsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		#endregion

		// Common Functionality for All Query Classes
        protected override string GetQueryName()
		{
			return ("MergeDocumentsQuery");
		}

		public static explicit operator string(MergeDocumentsQuery query)
		{   
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator MergeDocumentsQuery(string query)
		{   
			return (MergeDocumentsQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(MergeDocumentsQuery));
		}

	}
}
