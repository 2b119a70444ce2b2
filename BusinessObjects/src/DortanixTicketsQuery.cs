/*
 * Defines the query type for ticket rows, with a constructor that sets a join alias, a fixed query
 * name, and explicit casts that turn a query into XML and back through the EntitySpaces serialize
 * helper.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Data.Common;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DortanixTicketsQuery : esDortanixTicketsQuery
	{
		public DortanixTicketsQuery()
		{

		}

		/// <summary>
		/// The alias names this query when it is joined into another.
		/// </summary>
		public DortanixTicketsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "DortanixTicketsQuery";
		}

		/// <summary>
		/// This converts a query to its XML form. The reverse cast rebuilds it as a
		/// DortanixTicketsQuery.
		/// </summary>
		public static explicit operator string(DortanixTicketsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator DortanixTicketsQuery(string query)
		{
			return (DortanixTicketsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DortanixTicketsQuery));
		}

		

	}
}
