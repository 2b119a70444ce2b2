/*
 * Query type for the ConsignmentStatusAkaList table that can carry a join alias and be turned into
 * XML text and back through explicit string casts, both going through the EntitySpaces
 * SerializeHelper.
 */
using System;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class ConsignmentStatusAkaListQuery : esConsignmentStatusAkaListQuery
	{
		public ConsignmentStatusAkaListQuery()
		{

		}

		/// <summary>
		/// The alias names this query when it is joined with other queries.
		/// </summary>
		public ConsignmentStatusAkaListQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
        {
            return "ConsignmentStatusAkaListQuery";
		}

		#region explicit operator string (ConsignmentStatusAkaListQuery query)
		public static explicit operator string(ConsignmentStatusAkaListQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }
		#endregion

        #region explicit operator ConsignmentStatusAkaListQuery (string query)
        /// <summary>
        /// Expects XML in the form the string cast above writes; FromXml rebuilds the query as this
        /// type.
        /// </summary>
        public static explicit operator ConsignmentStatusAkaListQuery(string query)
        {
            return (ConsignmentStatusAkaListQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentStatusAkaListQuery));
        }
        #endregion
    }
}
