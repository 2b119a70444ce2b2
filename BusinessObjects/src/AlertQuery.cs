/*
 * Adds a join-alias constructor, a query name and explicit casts that turn an Alert query into XML
 * text and back through the EntitySpaces serialize helper.
 */
using System;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using DataAccess;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]

	public partial class AlertQuery : esAlertQuery
	{
		public AlertQuery() : base()
		{
			
		}
		 
		/// <summary>
		/// Sets the alias this query uses when it is joined into another query.
		/// </summary>
		public AlertQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

        protected override string GetQueryName()
        {
            return "AlertQuery";
        }
		
		#region Static Cast Methods

		public static explicit operator string(AlertQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator AlertQuery(string query)
		{
			return (AlertQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AlertQuery));
		}

		#endregion
	}
}
