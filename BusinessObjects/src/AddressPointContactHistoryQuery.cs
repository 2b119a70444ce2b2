/*
 * Query type for the contact-history table. It can be built with a join alias and converted to and
 * from XML text through the dynamic-query serializer. The two explicit conversions mirror each
 * other, so a query written to a string can be read back as this type.
 */
using System;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;
using DataAccess;
#region MetaData
#endregion
namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class AddressPointContactHistoryQuery : esAddressPointContactHistoryQuery
	{
		public AddressPointContactHistoryQuery()
		{
			
		}
		
		public AddressPointContactHistoryQuery(string joinAlias)
		{
			// The alias names this query when it is joined with another query.
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			 return "AddressPointContactHistoryQuery";
		}
		public static explicit operator string(AddressPointContactHistoryQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		public static explicit operator AddressPointContactHistoryQuery(string query)
		{
			// The cast fails if the XML does not deserialize to this query type.
			return (AddressPointContactHistoryQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AddressPointContactHistoryQuery));
		}
	}
}
