/*
 * Query type for consignment item rows. It gives the query engine its own name and can take a join
 * alias for use in joins. Explicit casts turn it into an XML string and back through the serialize
 * helper, with obsolete-member warnings silenced around those calls.
 */
using System;

using System.Diagnostics;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using BusinessObjects;

		
namespace BusinessObjects
{
    [Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ConsignmentItemQuery : esConsignmentItemQuery
	{
	  public ConsignmentItemQuery()
		{

		}
	  public ConsignmentItemQuery(string joinAlias)
		{
		    this.es.JoinAlias = joinAlias;
        }
		protected override string GetQueryName()
		{
			return "ConsignmentItemQuery";
		}
		static public explicit operator string(ConsignmentItemQuery query)
		{
			#pragma warning disable 612, 618
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
			#pragma warning restore 612, 618
		}
		/// <summary>
		/// Rebuilds a query of this type from the XML made by the string cast.
		/// </summary>
		static public explicit operator ConsignmentItemQuery(string query)
		{
			#pragma warning disable 612, 618
			return (ConsignmentItemQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentItemQuery));
			#pragma warning restore 612, 618
		}

	}
}
