/*
 * A typed EntitySpaces query for DeviceLog that can carry a join alias and can be turned into XML
 * text and back with explicit casts.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DeviceLogQuery : esDeviceLogQuery
	{
		public DeviceLogQuery() 
		{

		}
		
		public DeviceLogQuery(string joinAlias)
		{
			// The alias names this query when it is joined with another query.
			this.es.JoinAlias = joinAlias;
		}

		#region Serialize / DeserializeHelpers

		protected override string GetQueryName() 
		{
			return "DeviceLogQuery";
		}
		
		public static explicit operator string(DeviceLogQuery query)
		{
			// Round-trips with the string-to-query cast below, both through the same
			// SerializeHelper.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator DeviceLogQuery(string query)
		{
			return (DeviceLogQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DeviceLogQuery));
		}

		#endregion
		
	}
}
