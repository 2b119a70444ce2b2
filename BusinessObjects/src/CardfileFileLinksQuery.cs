/*
 * Query object for CardfileFileLinks: it gives the EntitySpaces base its query name, can carry a
 * join alias for joins, and turns into XML text and back through SerializeHelper with explicit
 * casts.
 */
namespace BusinessObjects {
    using System;
    using System.Data.Common;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using EntitySpaces.Interfaces;
    using EntitySpaces.DynamicQuery;
    using System.Xml.Serialization;

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class CardfileFileLinksQuery : esCardfileFileLinksQuery
	{
		public CardfileFileLinksQuery() : base()
		{
		}
		
		public CardfileFileLinksQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "CardfileFileLinksQuery";
		}
		
		public static explicit operator string(CardfileFileLinksQuery query)
		{
			return (string)SerializeHelper.ToXml(query);
		}	
		
		public static explicit operator CardfileFileLinksQuery(string query)
		{
			// The XML must describe a CardfileFileLinksQuery, or the cast fails.
			return (CardfileFileLinksQuery)SerializeHelper.FromXml(query, typeof(CardfileFileLinksQuery));
		}		
	}

}
