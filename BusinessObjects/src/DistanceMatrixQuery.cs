/*
 * Query type for the DistanceMatrix table, built on esDistanceMatrixQuery. It can carry a join
 * alias for use in joins and reports its name through GetQueryName. It also converts to and from
 * an XML string through the framework's serializer, so a query can be kept or passed around as
 * text.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DistanceMatrixQuery : esDistanceMatrixQuery
	{
		public DistanceMatrixQuery()
		{
		}
		
		public DistanceMatrixQuery(string joinAlias)
		{
			// The alias names this query when it is joined with other queries.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "DistanceMatrixQuery";
		}
		
		public static explicit operator string(DistanceMatrixQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator DistanceMatrixQuery(string query)
		{
			// The XML must describe a DistanceMatrixQuery, because the serializer's result is cast
			// to that type.
			return (DistanceMatrixQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DistanceMatrixQuery));
		}
	}
}
