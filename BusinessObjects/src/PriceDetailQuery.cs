/*
 * Builds dynamic queries over PriceDetail, optionally under a join alias so the query can take
 * part in joins. GetQueryName supplies the fixed name PriceDetailQuery. The explicit casts turn a
 * query into XML text and back through the EntitySpaces serialize helper, so a query can be stored
 * or passed as a string.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

using BusinessObjects;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class PriceDetailQuery : esPriceDetailQuery
	{
		public PriceDetailQuery()
		{
		}

		public PriceDetailQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	    protected override string GetQueryName()
		{
			return "PriceDetailQuery";
		}

		


		#region Explicit Casts

		public static explicit operator string(PriceDetailQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator BusinessObjects.PriceDetailQuery(string query)
		{
			return (PriceDetailQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(PriceDetailQuery));
		}

		#endregion
	}
}
