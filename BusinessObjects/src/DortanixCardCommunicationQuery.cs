/*
 * Query type for the DortanixCardCommunication table that can carry a join alias and can be cast
 * to XML text and back for storage or transfer.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DortanixCardCommunication' table
	/// </summary>

	[Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class DortanixCardCommunicationQuery : esDortanixCardCommunicationQuery
	{
		public DortanixCardCommunicationQuery()
		{
		}

		/// <summary>
		/// The alias is stored on es so this query can be told apart when it is joined with others.
		/// </summary>
		public DortanixCardCommunicationQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "DortanixCardCommunicationQuery";
		}

		/// <summary>
		/// The two explicit casts form a round trip: the XML produced here can be cast back into an
		/// equal query.
		/// </summary>
		public static explicit operator string(DortanixCardCommunicationQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator DortanixCardCommunicationQuery(string query)
		{
			return (DortanixCardCommunicationQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DortanixCardCommunicationQuery));
		}

	}
}
