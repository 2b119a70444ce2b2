/*
 * Query type for the VehicleMaintenanceFiles table. It has a join-alias constructor and explicit
 * casts that turn a query into XML text and back through SerializeHelper.
 */
using System;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class VehicleMaintenanceFilesQuery : esVehicleMaintenanceFilesQuery
	{
		public VehicleMaintenanceFilesQuery() : base()
		{

		}
		
		public VehicleMaintenanceFilesQuery(string joinAlias)
		{
			// The alias names this query when it takes part in a join with another query.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "VehicleMaintenanceFilesQuery";
		}
		
		public static explicit operator string(VehicleMaintenanceFilesQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator VehicleMaintenanceFilesQuery(string query)
		{
			return (VehicleMaintenanceFilesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(VehicleMaintenanceFilesQuery));
		}
	}
}
