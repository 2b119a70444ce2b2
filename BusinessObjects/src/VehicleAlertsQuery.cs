/*
 * Query class for the VehicleAlerts table. It accepts an optional join alias and converts to and
 * from an XML string through the EntitySpaces serialize helper, so a query can be stored as text
 * and rebuilt later.
 */
using System;
using System.Xml.Serialization;
using System.Data.Common;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public partial class VehicleAlertsQuery : esVehicleAlertsQuery
	{
		public VehicleAlertsQuery()
		{

		}

		public VehicleAlertsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "VehicleAlertsQuery";
		}

		public static explicit operator string(VehicleAlertsQuery query)
		{
		    return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator VehicleAlertsQuery(string query)
		{
		    return (VehicleAlertsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(VehicleAlertsQuery));
		}

	}
}
