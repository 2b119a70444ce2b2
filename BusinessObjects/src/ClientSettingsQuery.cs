/*
 * A query type for ClientSettings that can carry a join alias and can be turned into XML text and
 * back through explicit casts.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]	
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]	
	public class ClientSettingsQuery : esClientSettingsQuery
	{
		public ClientSettingsQuery()
		{
			
		}

		public ClientSettingsQuery(string joinAlias)
		{
			// The alias names this query when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ClientSettingsQuery";
		}
	    public static explicit operator string(ClientSettingsQuery query)
	    {
            // Casting to string serializes the query as XML, and the reverse cast rebuilds it from
            // that XML.
            return SerializeHelper.ToXml(query);
	    }
	    public static explicit operator ClientSettingsQuery(string query)
	    {
	        return (ClientSettingsQuery)SerializeHelper.FromXml(query, typeof(ClientSettingsQuery));
        }
	}
}
