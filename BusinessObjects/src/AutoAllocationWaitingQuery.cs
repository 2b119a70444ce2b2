using System;
using System.Xml;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;
using BusinessObjects;

namespace BusinessObjects
{
	#region [ Query ]
	/// <summary>
	/// Encapsulates the 'AutoAllocationWaiting' table query object
	/// </summary>
	[Serializable()]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class AutoAllocationWaitingQuery : esAutoAllocationWaitingQuery
	{	
		#region [ Constructors ]
		public AutoAllocationWaitingQuery() {}
		public AutoAllocationWaitingQuery(string joinAlias)
		{
			// The alias names this query when it is joined with another query.
			es.JoinAlias = joinAlias;
		}
		#endregion		
		
		#region [ GetQueryName ]
		protected override string GetQueryName()
		{
			return "AutoAllocationWaitingQuery";
		}
		#endregion
	
		#region [ Cast Explicit ]
		/// <summary>
		/// ToXml is an XML serialized string representation of the Query
		/// </summary>
		public static explicit operator string(AutoAllocationWaitingQuery query)
		{
			// Gives the query as an XML string that the operator below turns back into a query.
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		
		/// <summary>
		/// Deserialized the Xml query string to an AutoAllocationWaitingQuery instance
		/// </summary>
		public static explicit operator AutoAllocationWaitingQuery(string query)
		{
			// Throws an InvalidCastException if the XML does not deserialize to this query type.
			return (AutoAllocationWaitingQuery)(esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AutoAllocationWaitingQuery)));
		}
		#endregion
	}
	#endregion
}
