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
	public class CustomerInstalledPackageLoginQuery : esCustomerInstalledPackageLoginQuery
	{
		public CustomerInstalledPackageLoginQuery()
		{
		}
		
		public CustomerInstalledPackageLoginQuery(string joinAlias)
		{
			// The alias names this query's table when it is used in a join.
			this.es.JoinAlias = joinAlias;
		}

		#region Serialize / Deserialize
		
		/// <summary>
		/// Gets the query name.
		/// </summary>
		/// <returns>The name of the query.</returns>
		protected override string GetQueryName()
		{
			// Name under which the query is serialized; the deserializer matches on it, so
			// changing it breaks strings already stored.
			return "CustomerInstalledPackageLoginQuery";
		}

		/// <summary>
		/// Serialize the entity query into a string.
		/// </summary>
		/// <param name="query">The query.</param>
		public static explicit operator string(CustomerInstalledPackageLoginQuery query)
		{
			// Writes the query as XML so it can be stored or sent and rebuilt later with the
			// string cast below.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Deserialize the specified string into the entity query.
		/// </summary>
		/// <param name="query">The query.</param>
		public static explicit operator CustomerInstalledPackageLoginQuery(string query)
		{
			// The cast fails if the XML does not describe a query of this type.
			return (CustomerInstalledPackageLoginQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomerInstalledPackageLoginQuery));
		}
		#endregion
	}
}
