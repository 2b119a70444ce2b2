/*
 * Dynamic query type for ImageProcessBatch. The alias constructor is used when the query takes
 * part in a join, as in the prefetch delegate. The explicit casts turn a query into XML text and
 * back through SerializeHelper, so a query can be passed around as a string.
 */
using System;

using System.Xml.Serialization;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using BusinessObjects;
using DataAccess;

namespace BusinessObjects
{
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]
	public class ImageProcessBatchQuery : esImageProcessBatchQuery
	{
		public ImageProcessBatchQuery()
		{
		}	
		
		public ImageProcessBatchQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "ImageProcessBatchQuery";
		}
	
		#region Parameters
		
		#endregion
		
		#region Explicit Casts
		public static explicit operator string(ImageProcessBatchQuery query)
        {
            var xmlStr = SerializeHelper.ToXml(query);
            return xmlStr;
        }
    
        public static explicit operator ImageProcessBatchQuery(string query)
        {
            var obj = (ImageProcessBatchQuery)SerializeHelper.FromXml(query, typeof(ImageProcessBatchQuery));
            return obj;
        }

		#endregion
	}
}
