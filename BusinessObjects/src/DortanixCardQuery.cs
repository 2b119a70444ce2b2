/*
 * Query type for the DortanixCard table that can carry a join alias and can be cast to XML text
 * and back.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;


namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'DortanixCard' table
	/// </summary>

	[Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
    public class DortanixCardQuery : esDortanixCardQuery
	{
		public DortanixCardQuery()
		{
		}

		/// <summary>
		/// Sets the join alias on es so this query can be referred to within a join.
		/// </summary>
		public DortanixCardQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "DortanixCardQuery";
		}

		public static explicit operator string(DortanixCardQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Parses XML produced by the string cast back into a DortanixCardQuery.
		/// </summary>
		public static explicit operator DortanixCardQuery(string query)
		{
			return (DortanixCardQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DortanixCardQuery));
		}

	}
}
