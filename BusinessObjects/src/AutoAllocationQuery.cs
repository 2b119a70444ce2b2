/*
 * Query type for AutoAllocation that can carry a join alias. It converts to and from an XML string
 * through the EntitySpaces SerializeHelper, so a query can be passed around as text.
 */
namespace BusinessObjects
{
	using System;
	using System.Xml.Serialization;
    using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
    using EntitySpaces.Interfaces;
    using System.Data.SqlClient;
    using System.Diagnostics;

    [Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class AutoAllocationQuery : esAutoAllocationQuery
	{
		public AutoAllocationQuery()
		{
		}

		public AutoAllocationQuery(string joinAlias)
		{
            this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "AutoAllocationQuery";
        }

		public static explicit operator string(AutoAllocationQuery query)
		{
            return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// The XML must describe an AutoAllocationQuery, because the result is cast to that type.
		/// </summary>
		public static explicit operator AutoAllocationQuery(string query)
		{
            return (AutoAllocationQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AutoAllocationQuery));
        }
	}
}
