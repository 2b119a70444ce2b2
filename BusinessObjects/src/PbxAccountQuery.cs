/*
 * Builds dynamic queries against PbxAccount. It can carry a join alias, and explicit casts turn a
 * query into its XML string form and back through the library's serializer.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'PbxAccount' table
	/// </summary>

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class PbxAccountQuery : esPbxAccountQuery
	{
		public PbxAccountQuery()
		{
		}

		public PbxAccountQuery(string joinAlias)
		{
			// The alias tells this query apart from others when it is used in a join.
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "PbxAccountQuery";
		}

		public static explicit operator string(PbxAccountQuery query)
		{
			return (string)esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator PbxAccountQuery(string query)
		{
			// The string must be XML produced by the conversion above.
			return (PbxAccountQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(PbxAccountQuery));
		}
	}
}
