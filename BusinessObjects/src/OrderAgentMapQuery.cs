/*
 * Query class for the OrderAgentMap table. It can be given a join alias and converted to and from
 * an XML string with the explicit casts, so a built query can be stored or passed as text and
 * rebuilt later.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;




namespace BusinessObjects
{
    [Serializable]
		[DebuggerDisplay("Query = {Parse()}")]
		public class OrderAgentMapQuery : esOrderAgentMapQuery
	{
		public OrderAgentMapQuery()
		{

		}		
		
		public OrderAgentMapQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}

	


		protected override String GetQueryName()
		{        
		    return "OrderAgentMapQuery";
		}
		
	#region Explicit Query Operators

		public static explicit operator string(OrderAgentMapQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator OrderAgentMapQuery(string query)
		{  
		    return (OrderAgentMapQuery) esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(OrderAgentMapQuery));
		}
        
	#endregion
	}
}
