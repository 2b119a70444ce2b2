/*
 * Query builder for the VehicleLoginHistory table that can be given a join alias and reports its
 * own query name. Explicit conversions turn a query into an XML string, and back, through the
 * EntitySpaces serialize helper.
 */
using System;

namespace BusinessObjects
{
	/// <summary>
	/// Encapsulates the 'VehicleLoginHistory' table
	/// </summary>
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class VehicleLoginHistoryQuery : esVehicleLoginHistoryQuery
	{
		public VehicleLoginHistoryQuery()
		{
		}

		public VehicleLoginHistoryQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "VehicleLoginHistoryQuery";
		}

		public static explicit operator string(VehicleLoginHistoryQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator VehicleLoginHistoryQuery(string query)
		{
			return (VehicleLoginHistoryQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(VehicleLoginHistoryQuery));
		}
		
	}
}
