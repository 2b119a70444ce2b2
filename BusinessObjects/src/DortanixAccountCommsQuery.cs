/*
 * Builds dynamic queries over the DortanixAccountComms data, optionally under a join alias, and
 * turns a query into an XML string and back by explicit casts, so a query can be kept or passed
 * around as text.
 */
using System;
using DataAccess;
using System.Diagnostics;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class DortanixAccountCommsQuery : esDortanixAccountCommsQuery
	{
		public DortanixAccountCommsQuery()
		{

		}
		
		public DortanixAccountCommsQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		protected override string GetQueryName()
		{
			return "DortanixAccountCommsQuery";
		}
		
		#region String Formatter

		public static explicit operator string(DortanixAccountCommsQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// The reverse of the string cast: FromXml rebuilds the query from its XML and the result
		/// is cast back to this query type.
		/// </summary>
		public static explicit operator DortanixAccountCommsQuery(string query)
		{
			return (DortanixAccountCommsQuery)(esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DortanixAccountCommsQuery)));
		}

		#endregion
	}
}
