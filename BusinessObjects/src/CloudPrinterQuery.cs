/*
 * Typed query for cloud printer rows; the alias constructor serves prefetch joins, and the
 * explicit string conversions round-trip a query through the EntitySpaces XML serializer.
 */
using System;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class CloudPrinterQuery : esCloudPrinterQuery
	{
		public CloudPrinterQuery()
		{

		}

		public CloudPrinterQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CloudPrinterQuery";
		}

		static public explicit operator string(CloudPrinterQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		static public explicit operator CloudPrinterQuery(string query)
		{
			return (CloudPrinterQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CloudPrinterQuery));
		}
	}
}
