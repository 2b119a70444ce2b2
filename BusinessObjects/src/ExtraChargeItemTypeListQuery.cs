/*
 * Typed dynamic query over the ExtraChargeItemTypeList table. It can take a join alias and can be
 * converted to and from its XML form through explicit casts to and from string.
 */
namespace BusinessObjects
{
	[System.Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ExtraChargeItemTypeListQuery : esExtraChargeItemTypeListQuery
	{
		public ExtraChargeItemTypeListQuery()
		{
		}

		/// <summary>
		/// The alias names this query when it is joined into another query.
		/// </summary>
		public ExtraChargeItemTypeListQuery(string joinAlias)
		{
			(this as EntitySpaces.Interfaces.esDynamicQuery).es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ExtraChargeItemTypeListQuery";
		}

		/// <summary>
		/// A string produced by this cast can be cast back to ExtraChargeItemTypeListQuery to
		/// rebuild the query.
		/// </summary>
		public static explicit operator string(ExtraChargeItemTypeListQuery query)
		{
			return (string)(EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}

		public static explicit operator ExtraChargeItemTypeListQuery(string query)
		{
			return (ExtraChargeItemTypeListQuery)(EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExtraChargeItemTypeListQuery)));
		}

	}
}
