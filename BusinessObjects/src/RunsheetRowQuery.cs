/*
 * Builds dynamic queries over RunsheetRow that can take a join alias and convert to and from an
 * XML string through the dynamic query serializer.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Core;

namespace BusinessObjects
{
    [Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class RunsheetRowQuery : esRunsheetRowQuery
	{	
        public RunsheetRowQuery() : base()
		{
		}

        public RunsheetRowQuery(string joinAlias) : base()
		{
			base.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "RunsheetRowQuery";
		}
		
		/// <summary>
		/// The two casts pair up, so ToXml output passed to the string cast gives back a
		/// RunsheetRowQuery.
		/// </summary>
		public static explicit operator String(RunsheetRowQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator RunsheetRowQuery(string query)
		{
			return (RunsheetRowQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(RunsheetRowQuery));
		}
	}
}
