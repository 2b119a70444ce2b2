/*
 * A typed EntitySpaces query for Device that can carry a join alias and can be turned into XML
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
	public class DeviceQuery : esDeviceQuery
	{
		public DeviceQuery() 
		{

		}
		
		public DeviceQuery(string joinAlias)
		{
			// The alias names this query when it is joined with another query.
			this.es.JoinAlias = joinAlias;
		}

		#region Serialize / DeserializeHelpers

		protected override string GetQueryName() 
		{
			return "DeviceQuery";
		}
		
		public static explicit operator string(DeviceQuery query)
		{
			// Round-trips with the string-to-query cast below, both through the same
			// SerializeHelper.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator DeviceQuery(string query)
		{
			return (DeviceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DeviceQuery));
		}

		#endregion
		
	}
}
