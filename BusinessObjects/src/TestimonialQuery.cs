/*
 * Typed dynamic query for Testimonial rows that can be joined under an alias and converted to and
 * from XML by explicit casts.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class TestimonialQuery : esTestimonialQuery
	{
		public TestimonialQuery()
		{
		}
		
		public TestimonialQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "TestimonialQuery";
		}

		static public explicit operator string(TestimonialQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Rebuilds a query from the XML produced by the string cast, giving a round trip for
		/// passing queries as text.
		/// </summary>
		static public explicit operator TestimonialQuery (string query)
		{
			return (TestimonialQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(TestimonialQuery));
		}
	}
}
