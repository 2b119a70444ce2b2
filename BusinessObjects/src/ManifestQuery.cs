/*
 * Query class for the Manifest table. It adds a join-alias constructor and explicit XML
 * conversions to the inherited esManifestQuery. A query cast to string becomes serializer XML, and
 * casting that text back rebuilds a ManifestQuery.
 */
namespace BusinessObjects
{
    using System;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
    using DataAccess;

    /// <summary>
    /// Encapsulates the 'Manifest' table
    /// </summary>

    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ManifestQuery : esManifestQuery
	{
		#region Constructors

		public ManifestQuery() : base()
		{
		}

		/// <summary>
		/// The base default constructor runs implicitly first; this overload only adds the alias
		/// used when the query takes part in a join.
		/// </summary>
		public ManifestQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		#endregion

		// Common Functionality for All Query Classes
        protected override string GetQueryName()
		{
			return ("ManifestQuery");
		}

		public static explicit operator string(ManifestQuery query)
		{   
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ManifestQuery(string query)
		{   
			return (ManifestQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ManifestQuery));
		}

	}
}
