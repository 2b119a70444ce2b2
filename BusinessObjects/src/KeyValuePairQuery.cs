/*
 * Query class for KeyValuePair that adds a join-alias constructor and explicit conversions to and
 * from an XML string, so a query can travel as text and be rebuilt.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class KeyValuePairQuery : esKeyValuePairQuery
	{
		public KeyValuePairQuery()
		{

		}
		
		/// <summary>
		/// The alias names this query's table when it is joined into another query.
		/// </summary>
		public KeyValuePairQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "KeyValuePairQuery";
		}
		
        /// <summary>
        /// Serializes to XML; casting that string back with the operator below rebuilds a
        /// KeyValuePairQuery.
        /// </summary>
        public static explicit operator string(KeyValuePairQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator KeyValuePairQuery(string query)
        {
            return (KeyValuePairQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(KeyValuePairQuery));
        }
	}
}
