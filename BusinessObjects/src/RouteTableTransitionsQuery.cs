/*
 * Builds queries for route table transitions and converts a query to XML text and back through
 * explicit casts.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
    public class RouteTableTransitionsQuery : esRouteTableTransitionsQuery
	{
        protected override string GetQueryName()
        {
            return "RouteTableTransitionsQuery";
        }
        #region Constructors
        public RouteTableTransitionsQuery()
        {
        }

        public RouteTableTransitionsQuery(string joinAlias)
        {
            // The alias names this query when it is joined into another query.
            this.es.JoinAlias = joinAlias;
        }
        #endregion

        #region Explicit Conversion operators
        //Ability to convert this object to XML and back
        public static explicit operator string(RouteTableTransitionsQuery query)
        {
            // Casting to string produces the XML form of the query.
            return SerializeHelper.ToXml(query);
        }
        //Ability to convert this object to XML and back
        public static explicit operator RouteTableTransitionsQuery(string query)
        {
            // Casting a string back reads that XML into a new query object.
            return (RouteTableTransitionsQuery)SerializeHelper.FromXml(query, typeof(RouteTableTransitionsQuery));
        }
        #endregion
	}
}
