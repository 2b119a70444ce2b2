/*
 * A typed EntitySpaces query for DeviceClientSettings that can carry a join alias and can be
 * turned into XML text and back with explicit casts.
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
	public class DeviceClientSettingsQuery : esDeviceClientSettingsQuery
	{
		public DeviceClientSettingsQuery() 
		{

		}
		
		public DeviceClientSettingsQuery(string joinAlias)
		{
			// The alias names this query when it is joined with another query.
			this.es.JoinAlias = joinAlias;
		}

		#region Serialize / DeserializeHelpers

		protected override string GetQueryName() 
		{
			return "DeviceClientSettingsQuery";
		}
		
		public static explicit operator string(DeviceClientSettingsQuery query)
		{
			// Round-trips with the string-to-query cast below, both through the same
			// SerializeHelper.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator DeviceClientSettingsQuery(string query)
		{
			return (DeviceClientSettingsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DeviceClientSettingsQuery));
		}

		#endregion
		
	}
}
