/*
 * A typed dynamic query for ConsignmentStatusChange rows that can carry a join alias and be turned
 * into XML text and back through explicit casts.
 */
using System;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ConsignmentStatusChangeQuery : esConsignmentStatusChangeQuery
	{
		public ConsignmentStatusChangeQuery()
		{			
		}
		
		public ConsignmentStatusChangeQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
	
		protected override string GetQueryName()
		{
			return "ConsignmentStatusChangeQuery";
		}
		#region Cast Functions
		/// <summary>
		/// The two casts are inverses: casting a query to string gives XML, and casting that XML
		/// back rebuilds the query.
		/// </summary>
		public static explicit operator string(ConsignmentStatusChangeQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ConsignmentStatusChangeQuery(string query)
		{
			return (ConsignmentStatusChangeQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentStatusChangeQuery));
		}

		#endregion
	}
}
