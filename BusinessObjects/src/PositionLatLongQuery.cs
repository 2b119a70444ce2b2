/*
 * Query for position rows. The alias constructor sets the join alias, GetQueryName returns a fixed
 * name, and the explicit casts convert a query to XML text and back through the EntitySpaces
 * serialization helper, so it can travel as a string.
 */
namespace BusinessObjects
{
	using System; 
				
 
	using System.Data.SqlClient;
 
	using EntitySpaces.DynamicQuery;
	using System.Diagnostics;
	using System.Xml.Serialization;

	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class PositionLatLongQuery : esPositionLatLongQuery
	{
		public PositionLatLongQuery() { }
		
		public PositionLatLongQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "PositionLatLongQuery";
		}
		
		public static explicit operator string (PositionLatLongQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
 
		public static explicit operator PositionLatLongQuery (string query)
		{
			return (PositionLatLongQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(PositionLatLongQuery));
		}
 
	}
}
