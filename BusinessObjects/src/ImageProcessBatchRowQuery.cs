/*
 * Dynamic query type for image-process batch row data. It can carry a join alias, reports its own
 * name for serialization, and converts to and from an XML string through the framework's
 * serialization helper.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using EntitySpaces.Core;
using System.Diagnostics;

namespace BusinessObjects
{	
	[Serializable, DebuggerDisplay("Query = {Parse()}")]
	
	public class ImageProcessBatchRowQuery : esImageProcessBatchRowQuery
	{
		
		public ImageProcessBatchRowQuery()
		{

		}		
		
		public ImageProcessBatchRowQuery(string joinAlias)
		{
			// The alias names this query when it is joined with other queries.
			this.es.JoinAlias = joinAlias;
		}

		/// <summary>
		/// Gets the name of the Query instance. Used when Serializing, so don't remove any
		/// properties.
		/// </summary>
		override protected string GetQueryName()
		{
			// This name is used when the query is serialized.
			return "ImageProcessBatchRowQuery";
		}

		#region String Properties
		
	
		public static explicit operator string(ImageProcessBatchRowQuery query)
		{
			// Turns the query into an XML string with the framework's serialization helper.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		
		public static explicit operator ImageProcessBatchRowQuery(string query)
		{
            // Rebuilds a query from XML made by the operator above; the helper's result is cast
            // back to this type.
            return (ImageProcessBatchRowQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ImageProcessBatchRowQuery));
		}
		#endregion
	}
}
