/*
 * Builds dynamic queries over Price, optionally under a join alias for use in joins. GetQueryName
 * returns the fixed name PriceQuery. The explicit casts convert a query to XML text and back
 * through the EntitySpaces serialize helper.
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
	public class PriceQuery : esPriceQuery
	{
		public PriceQuery()
		{
		}

		public PriceQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	    protected override string GetQueryName()
		{
			return "PriceQuery";
		}

		


		#region Explicit Casts

		public static explicit operator string(PriceQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator BusinessObjects.PriceQuery(string query)
		{
			return (PriceQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(PriceQuery));
		}

		#endregion
	}
}
