/*
 * Typed query for invoice comments. It can carry a join alias and can be converted to and from an
 * XML string.
 */
#region Using directives

using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

using System.Xml.Serialization;

#endregion

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class InvoiceCommentQuery : esInvoiceCommentQuery
	{
		public InvoiceCommentQuery()
		{

		}

		/// <summary>
		/// The alias names this query when it is joined with another.
		/// </summary>
		public InvoiceCommentQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "InvoiceCommentQuery";
		}

		#region Explicit Cast -- Do Not Delete

		/// <summary>
		/// Serializes the query to XML; the string cast below rebuilds a query from such XML.
		/// </summary>
		public static explicit operator string(InvoiceCommentQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator InvoiceCommentQuery(string query)
		{
			return (InvoiceCommentQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(InvoiceCommentQuery));
		}

		#endregion
	}
}
