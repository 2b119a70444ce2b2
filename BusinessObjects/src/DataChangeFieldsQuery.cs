/*
 * Query type for DataChangeFields that can carry a join alias and can be turned into XML and back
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
	public class DataChangeFieldsQuery : esDataChangeFieldsQuery
	{
		public DataChangeFieldsQuery()
		{
		}

		public DataChangeFieldsQuery(string joinAlias)
		{
			// The alias names this query when it is joined to another query.
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "DataChangeFieldsQuery";
        }

        public static explicit operator string(DataChangeFieldsQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// Rebuilds the query from XML produced by the opposite conversion.
        /// </summary>
        public static explicit operator DataChangeFieldsQuery(string query)
        {
            return (DataChangeFieldsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DataChangeFieldsQuery));
        }


	}
}
