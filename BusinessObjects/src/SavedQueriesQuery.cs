/*
 * A typed dynamic query for saved-query rows, with an optional join alias and explicit casts that
 * turn a query into XML text and back through the EntitySpaces serializer.
 */
using System;

using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using System.Diagnostics;
using System.Xml.Serialization;


using DataAccess;

namespace BusinessObjects
{
	[Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
	public class SavedQueriesQuery : esSavedQueriesQuery
	{
		public SavedQueriesQuery()
		{

		}		
		
		public SavedQueriesQuery(string joinAlias)
		{
			// The alias names this query when it is joined to other queries.
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "SavedQueriesQuery";
		}
        
		#region Explicit Casting Methods
			
        public static explicit operator string(SavedQueriesQuery query)
        {
            // Produces the XML text that the reverse cast below reads back.
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator SavedQueriesQuery(string query)
        {
            // Rebuilds a SavedQueriesQuery from XML produced by the string cast.
            return (SavedQueriesQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(SavedQueriesQuery));
        }
		
		#endregion			
  	}
}
