/*
 * Query type for ScheduleEvent. The alias constructor lets prefetch delegates give each joined
 * query its own alias, and the explicit casts turn a query into XML text and back through the
 * serialize helper.
 */
namespace BusinessObjects;

using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DataAccess;


	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ScheduleEventQuery : esScheduleEventQuery
	{
		public ScheduleEventQuery()
		{

		}
		public ScheduleEventQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
		    return "ScheduleEventQuery";
		}

		#region Explicit Casts
		public static explicit operator string(ScheduleEventQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator ScheduleEventQuery(string query)
		{
			return (ScheduleEventQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ScheduleEventQuery));
		}
		#endregion
	}
