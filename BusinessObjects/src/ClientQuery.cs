/*
 * A query type for clients that can carry a join alias and can be turned into XML text and back
 * through explicit casts.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]	
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]	
	public class ClientQuery : esClientQuery
	{
		public ClientQuery()
		{
			
		}

		public ClientQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ClientQuery";
		}
	    public static explicit operator string(ClientQuery query)
	    {
            // Casting to string gives XML, and the opposite cast parses it back.
            return SerializeHelper.ToXml(query);
	    }
	    public static explicit operator ClientQuery(string query)
	    {
	        return (ClientQuery)SerializeHelper.FromXml(query, typeof(ClientQuery));
        }
	}
}
