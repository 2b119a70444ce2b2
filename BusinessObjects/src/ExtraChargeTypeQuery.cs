/*
 * Defines a query type that can take a join alias and be converted to and from XML text through
 * the EntitySpaces serialization helper.
 */
namespace BusinessObjects
{
	[System.Serializable()]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ExtraChargeTypeQuery : esExtraChargeTypeQuery
	{
		public ExtraChargeTypeQuery()
		{
		}
		
		public ExtraChargeTypeQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ExtraChargeTypeQuery";
		}

		#region Parameters

		public static explicit operator string(ExtraChargeTypeQuery query)
		{
			return (EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query));
		}

		/// <summary>
		/// This cast rebuilds the query from XML, so it reverses the string cast above.
		/// </summary>
		public static explicit operator ExtraChargeTypeQuery(string query)
		{
			return (ExtraChargeTypeQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ExtraChargeTypeQuery));
		}
		#endregion		
	}
}
