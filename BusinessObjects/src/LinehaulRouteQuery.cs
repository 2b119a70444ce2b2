/*
 * Builds queries over the LinehaulRoute table, optionally under a join alias, and converts them to
 * XML text and back through explicit casts, so a query can be stored or passed as a string and
 * rebuilt later.
 */
using System;
using System.Data.SqlClient;
using DataAccess;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class LinehaulRouteQuery : esLinehaulRouteQuery
	{
        #region Query Contructor
        public LinehaulRouteQuery()
          : base()
        {
        }

        /// <summary>
        /// The alias set here names this query when it is joined with others.
        /// </summary>
        public LinehaulRouteQuery(string joinAlias)
        {
            this.es.JoinAlias = joinAlias;
        }

        #endregion

        protected override string GetQueryName()
        {
			// This allows the query to be serialize by itself
			return "LinehaulRouteQuery"; 
		}


		public static explicit operator string(LinehaulRouteQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);			
		}

		/// <summary>
		/// Reverses the string cast: text made by ToXml becomes a LinehaulRouteQuery again.
		/// </summary>
		public static explicit operator LinehaulRouteQuery(string query)
		{
			return (LinehaulRouteQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(LinehaulRouteQuery));
		}

	}
}
