namespace BusinessObjects
{
	using System;
	using EntitySpaces.DynamicQuery;
	using EntitySpaces.Interfaces;

	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ConsignmentOnDeviceQuery : esConsignmentOnDeviceQuery
	{
		public ConsignmentOnDeviceQuery()
		{
		}
		
		/// <summary>
		/// Sets the alias this query is known by when joined into another query.
		/// </summary>
		public ConsignmentOnDeviceQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		/// <summary>
		/// Supplies this query's own name, used wherever the query must be identified by name.
		/// </summary>
		protected override string GetQueryName()
		{
			return "ConsignmentOnDeviceQuery";
		}
		
		#region Static Query Resolvers
		/// <summary>
		/// Serializes an instance of this query class.
		/// </summary>
		/// <param name="query">Query to be serialized.</param>
		/// <returns>Serialized query class.</returns>
		public static explicit operator string(ConsignmentOnDeviceQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Deserializes a query for this class.
		/// </summary>
		/// <param name="query">Serialized query</param>
		/// <returns>Deserialized ConsignmentOnDeviceQuery</returns>
		public static explicit operator ConsignmentOnDeviceQuery(string query)
		{
			// The cast throws InvalidCastException if the XML holds a different query type than
			// this class.
			return (ConsignmentOnDeviceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentOnDeviceQuery));
		}
		#endregion
	}
}
