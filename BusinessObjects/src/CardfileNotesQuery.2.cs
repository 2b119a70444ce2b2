/*
 * Typed query for the cardfile notes entity that reports its own name for query serialization and
 * converts to and from its XML form through explicit string casts.
 */
using System;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class CardfileNotesQuery : esCardfileNotesQuery
	{
		public CardfileNotesQuery()
		{
		}

		public CardfileNotesQuery(string joinAlias)
		{
			// Sets the alias this query uses when joined into another query.
			this.es.JoinAlias = joinAlias;
		}

		
		#region IQuerySerializable Members

		
		protected override string GetQueryName()
		{
			return "CardfileNotesQuery";
		}

		#region Explicit Conversions To/From String

		public static explicit operator string(CardfileNotesQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator CardfileNotesQuery(string query)
		{
			// The cast throws InvalidCastException if the XML deserializes to a different query
			// type.
			return (CardfileNotesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CardfileNotesQuery));
		}

		#endregion
		
		#endregion
	}
}
