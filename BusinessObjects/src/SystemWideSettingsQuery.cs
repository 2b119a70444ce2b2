/*
 * Typed dynamic query for SystemWideSettings that can take a join alias and reports its own query
 * name. The two explicit conversions turn a query into XML text and back through
 * esDynamicQuerySerializable.SerializeHelper, so a query can be passed around as a string.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Diagnostics;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class SystemWideSettingsQuery : esSystemWideSettingsQuery
	{
		public SystemWideSettingsQuery()
		{			
		}

		public SystemWideSettingsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	    protected override string GetQueryName()
	    {
	        return "SystemWideSettingsQuery";
	    }



        public static explicit operator string(SystemWideSettingsQuery query)
		{
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

		public static explicit operator SystemWideSettingsQuery(string query)
		{
            return (SystemWideSettingsQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SystemWideSettingsQuery));
		}
	}
}
