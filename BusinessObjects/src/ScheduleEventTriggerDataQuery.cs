/*
 * Builds queries over schedule-event-trigger-data rows and turns them to and from XML text through
 * the framework's serialize helper. The alias constructor names the query when it takes part in a
 * join.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Security.Cryptography;

using System.Runtime.CompilerServices;
using std = global::System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
    [Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ScheduleEventTriggerDataQuery : esScheduleEventTriggerDataQuery
	{
        public ScheduleEventTriggerDataQuery()
        {
        }

        public ScheduleEventTriggerDataQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "ScheduleEventTriggerDataQuery";
        }

        public static explicit operator string(ScheduleEventTriggerDataQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// Parses XML made by the string cast above back into a query of this exact type.
        /// </summary>
        public static explicit operator ScheduleEventTriggerDataQuery(string query)
        {
            return (ScheduleEventTriggerDataQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ScheduleEventTriggerDataQuery));
        }
	}
}
