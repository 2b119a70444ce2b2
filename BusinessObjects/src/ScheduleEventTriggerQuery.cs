/*
 * Builds queries over schedule event triggers and converts them to and from XML text through the
 * framework's serialize helper.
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
	public class ScheduleEventTriggerQuery : esScheduleEventTriggerQuery
	{
        public ScheduleEventTriggerQuery()
        {
        }

        /// <summary>
        /// Sets the alias this query uses when it is joined to other queries.
        /// </summary>
        public ScheduleEventTriggerQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        protected override string GetQueryName()
        {
            return "ScheduleEventTriggerQuery";
        }

        public static explicit operator string(ScheduleEventTriggerQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        /// <summary>
        /// Parses XML made by the string cast above back into a query of this type.
        /// </summary>
        public static explicit operator ScheduleEventTriggerQuery(string query)
        {
            return (ScheduleEventTriggerQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ScheduleEventTriggerQuery));
        }
	}
}
