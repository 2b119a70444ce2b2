/*
 * Typed dynamic query for StatusChanges rows. The alias constructor names the query for use in
 * joins, and the two explicit casts turn a query into XML text and back, so it can be handed
 * around as a string and rebuilt.
 */
using System;
using System.Diagnostics;
using EntitySpaces.DynamicQuery;



namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class StatusChangesQuery : esStatusChangesQuery
	{
    	public StatusChangesQuery()
		{
      	}

        public StatusChangesQuery(string joinAlias)
		{
            this.es.JoinAlias = joinAlias;
        }

		protected override string GetQueryName()
		{
			return "StatusChangesQuery";
		}

        public static explicit operator string(StatusChangesQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator StatusChangesQuery(string query)
        {
            // The XML must describe a StatusChangesQuery, because the result is cast to that type.
            return (StatusChangesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(StatusChangesQuery));
        }

	}
}
