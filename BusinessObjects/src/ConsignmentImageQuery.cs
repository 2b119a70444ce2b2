/*
 * Query type for consignment image rows. It reports its own name to the query engine and can take
 * a join alias for use inside joins. It converts to and from an XML string through the serialize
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
	public class ConsignmentImageQuery : esConsignmentImageQuery
	{
	  public ConsignmentImageQuery()
		{

		}
	  public ConsignmentImageQuery(string joinAlias)
		{
		    this.es.JoinAlias = joinAlias;
        }
		protected override string GetQueryName()
		{
			return "ConsignmentImageQuery";
		}
		static public explicit operator string(ConsignmentImageQuery query)
		{
			#pragma warning disable 612, 618
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
			#pragma warning restore 612, 618
		}
		/// <summary>
		/// Reads the XML back as this query type, undoing the string cast above.
		/// </summary>
		static public explicit operator ConsignmentImageQuery(string query)
		{
			#pragma warning disable 612, 618
			return (ConsignmentImageQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ConsignmentImageQuery));
			#pragma warning restore 612, 618
		}

	}
}
