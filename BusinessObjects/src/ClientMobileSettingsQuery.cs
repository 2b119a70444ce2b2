/*
 * A query type for ClientMobileSettings that can carry a join alias and can be turned into XML
 * text and back through explicit casts.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]	
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]	
	public class ClientMobileSettingsQuery : esClientMobileSettingsQuery
	{
		public ClientMobileSettingsQuery()
		{
			
		}

		public ClientMobileSettingsQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ClientMobileSettingsQuery";
		}
	    public static explicit operator string(ClientMobileSettingsQuery query)
	    {
            // Casting to string serializes the query as XML, and the opposite cast rebuilds the
            // query from that XML.
            return SerializeHelper.ToXml(query);
	    }
	    public static explicit operator ClientMobileSettingsQuery(string query)
	    {
	        return (ClientMobileSettingsQuery)SerializeHelper.FromXml(query, typeof(ClientMobileSettingsQuery));
        }
	}
}
