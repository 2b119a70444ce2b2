/*
 * Query class for the ManifestCustomerServiceTicket table. It adds a join-alias constructor and
 * explicit conversions to and from XML text on top of the inherited
 * esManifestCustomerServiceTicketQuery. Casting a query to string and back through the
 * EntitySpaces serializer helper lets a built query travel as text and be rebuilt as this same
 * type.
 */
namespace BusinessObjects
{
    using System;
    using EntitySpaces.Core;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
    using DataAccess;

    /// <summary>
    /// Encapsulates the 'ManifestCustomerServiceTicket' table
    /// </summary>

    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ManifestCustomerServiceTicketQuery : esManifestCustomerServiceTicketQuery
	{
		#region Constructors

		public ManifestCustomerServiceTicketQuery() : base()
		{
		}

		/// <summary>
		/// Only the join alias is set here; the base default constructor still runs implicitly
		/// before this body.
		/// </summary>
		public ManifestCustomerServiceTicketQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		#endregion

		// Common Functionality for All Query Classes
        protected override string GetQueryName()
		{
			return ("ManifestCustomerServiceTicketQuery");
		}

		public static explicit operator string(ManifestCustomerServiceTicketQuery query)
		{   
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ManifestCustomerServiceTicketQuery(string query)
		{   
			// The result of FromXml is cast to this class, so any other object type throws
			// InvalidCastException.
			return (ManifestCustomerServiceTicketQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ManifestCustomerServiceTicketQuery));
		}

	}
}
