/*
 * A typed EntitySpaces query for time-card rows that can carry a join alias and converts to and
 * from XML through explicit string casts, using esDynamicQuerySerializable's helper in both
 * directions.
 */
using System;
using System.Xml.Serialization;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable()]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DortanixTimeCardQuery : esDortanixTimeCardQuery
	{
		public DortanixTimeCardQuery()
		{
		}
		
		/// <summary>
		/// Stores the alias on es.JoinAlias so this query can be told apart from others in a join.
		/// </summary>
		public DortanixTimeCardQuery(string joinAlias)
		{
		    this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "DortanixTimeCardQuery";
		}
		
        public static explicit operator string(DortanixTimeCardQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }
    
        public static explicit operator DortanixTimeCardQuery(string query)
        {
            // The XML must describe a DortanixTimeCardQuery, or the cast throws.
            return (DortanixTimeCardQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DortanixTimeCardQuery));
        }

	}
}
