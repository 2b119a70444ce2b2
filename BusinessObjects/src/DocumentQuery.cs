/*
 * Query type for the Document table, built on esDocumentQuery. It can carry a join alias for joins
 * and names itself through GetQueryName. It converts to and from an XML string through the
 * framework's serializer, so a query can be kept or passed as text.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DocumentQuery : esDocumentQuery
	{
		public DocumentQuery()
		{
		}
		
		public DocumentQuery(string joinAlias)
		{
			// The alias names this query when it is joined with other queries.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "DocumentQuery";
		}
		
		public static explicit operator string(DocumentQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator DocumentQuery(string query)
		{
			// The XML must describe a DocumentQuery, since the serializer's result is cast to that
			// type.
			return (DocumentQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DocumentQuery));
		}
	}
}
