/*
 * Query class for the ManifestScanEvent table. It adds a join-alias constructor and explicit XML
 * conversions to the inherited esManifestScanEventQuery. Casting to string serializes the query,
 * and casting that XML back rebuilds a ManifestScanEventQuery.
 */
namespace BusinessObjects
{
    using System;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
    using DataAccess;

    /// <summary>
    /// Encapsulates the 'ManifestScanEvent' table
    /// </summary>

    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ManifestScanEventQuery : esManifestScanEventQuery
	{
		#region Constructors

		public ManifestScanEventQuery() : base()
		{
		}

		/// <summary>
		/// The base default constructor runs implicitly; this overload only records the alias for
		/// use in joins.
		/// </summary>
		public ManifestScanEventQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		#endregion

		// Common Functionality for All Query Classes
        protected override string GetQueryName()
		{
			return ("ManifestScanEventQuery");
		}

		public static explicit operator string(ManifestScanEventQuery query)
		{   
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ManifestScanEventQuery(string query)
		{   
			return (ManifestScanEventQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ManifestScanEventQuery));
		}

	}
}
