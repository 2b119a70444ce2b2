/*
 * Query type for CloudPrintJob rows, with an alias for joins and explicit conversions to and from
 * an XML string for serialization.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{	
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class CloudPrintJobQuery : esCloudPrintJobQuery
	{
		public CloudPrintJobQuery()
		{  

		}
		
		/// <summary>
		/// The alias names this query when it is joined to other queries.
		/// </summary>
		public CloudPrintJobQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "CloudPrintJobQuery";
		}

		/// <summary>
		/// Serializes the query to XML; the matching operator below converts the XML back into a
		/// CloudPrintJobQuery.
		/// </summary>
		static public explicit operator string(CloudPrintJobQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
			
		static public explicit operator CloudPrintJobQuery(string query)
		{
			return (CloudPrintJobQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CloudPrintJobQuery));
		}
	}	
}
