/*
 * Query type for Services, used by the prefetch join in Services, with a join-alias constructor
 * and explicit casts to and from XML text.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ServicesQuery : esServicesQuery
	{
		public ServicesQuery()
		{
		}

		public ServicesQuery(string joinAlias)
		{
			// Services' prefetch delegate builds its parent query through this constructor with
			// data.NextAlias().
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ServicesQuery";
		}

		public static explicit operator string(ServicesQuery query) 
		{
			// Serializes through SerializeHelper; the opposite cast reads the XML back.
			return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		} 

		public static explicit operator ServicesQuery(string query)
		{
			return (ServicesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ServicesQuery));
		}

	}
}
