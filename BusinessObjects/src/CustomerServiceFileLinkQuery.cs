using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class CustomerServiceFileLinkQuery : esCustomerServiceFileLinkQuery
	{
		public CustomerServiceFileLinkQuery()
		{
		}
		
		public CustomerServiceFileLinkQuery(string joinAlias)
		{
			// The alias is used for this table when the query takes part in a join.
			this.es.JoinAlias = joinAlias;
		}

		#region Serialize / Deserialize
		
		/// <summary>
		/// Gets the query name.
		/// </summary>
		/// <returns>The name of the query.</returns>
		protected override string GetQueryName()
		{
			// Serialization name; changing it breaks query strings already stored.
			return "CustomerServiceFileLinkQuery";
		}

		/// <summary>
		/// Serialize the entity query into a string.
		/// </summary>
		/// <param name="query">The query.</param>
		public static explicit operator string(CustomerServiceFileLinkQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Deserialize the specified string into the entity query.
		/// </summary>
		/// <param name="query">The query.</param>
		public static explicit operator CustomerServiceFileLinkQuery(string query)
		{
			// Throws if the XML is not a query of this type.
			return (CustomerServiceFileLinkQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomerServiceFileLinkQuery));
		}
		#endregion
	}
}
