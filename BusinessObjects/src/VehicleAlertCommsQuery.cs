/*
 * Query class for the VehicleAlertComms table. It can be given a join alias and can be cast to and
 * from an XML string through the EntitySpaces serialize helper, so a query can travel as text and
 * be rebuilt.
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
	public class VehicleAlertCommsQuery : esVehicleAlertCommsQuery
	{
		public VehicleAlertCommsQuery()
		{

		}

		public VehicleAlertCommsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "VehicleAlertCommsQuery";
		}

		public static explicit operator string(VehicleAlertCommsQuery query)
		{
		    return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator VehicleAlertCommsQuery(string query)
		{
		    return (VehicleAlertCommsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(VehicleAlertCommsQuery));
		}

	}
}
