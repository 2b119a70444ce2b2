/*
 * Query type for DataChange that can carry a join alias and can be turned into XML and back
 * through explicit string conversions.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DataChangeQuery : esDataChangeQuery
	{
		public DataChangeQuery()
		{
		}

		public DataChangeQuery(string joinAlias)
		{
			// The alias names this query when it is joined to another query.
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "DataChangeQuery";
        }

        public static explicit operator string(DataChangeQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// Rebuilds the query from XML produced by the opposite conversion.
        /// </summary>
        public static explicit operator DataChangeQuery(string query)
        {
            return (DataChangeQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DataChangeQuery));
        }


	}
}
