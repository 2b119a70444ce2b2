/*
 * Query object for CardfileNotes: it gives the EntitySpaces base its query name, can carry a join
 * alias for joins, and turns into XML text and back through SerializeHelper with explicit casts.
 */
#region Using Statements

using System;
using System.Diagnostics;

using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

#endregion
namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class CardfileNotesQuery : esCardfileNotesQuery
	{
		public CardfileNotesQuery() : base()
		{
		}

		public CardfileNotesQuery(string joinAlias) : base()
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CardfileNotesQuery";
		}

		public static explicit operator string(CardfileNotesQuery query)
		{
			return (string)SerializeHelper.ToXml(query);
		}

		public static explicit operator CardfileNotesQuery(string query)
		{
			// The XML must describe a CardfileNotesQuery, or the cast fails.
			return (CardfileNotesQuery)SerializeHelper.FromXml(query, typeof(CardfileNotesQuery));
		}
	}

}
