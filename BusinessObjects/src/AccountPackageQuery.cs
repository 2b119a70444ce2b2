using System;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using System.Diagnostics;
//
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using DataAccess;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class AccountPackageQuery : esAccountPackageQuery
	{
		#region Constructors
		public AccountPackageQuery() {}
		
		/// <summary>
		/// The alias names this query when it is joined with other queries.
		/// </summary>
		public AccountPackageQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		#endregion
		
		protected override string GetQueryName()
		{
			return ("AccountPackageQuery");
		}

		#region explicit (string) operator
		/// <summary>
		/// Query Serialization
		/// <para>
		/// Sample: Usage of esQuery Queries in Web Services
		/// </para>
		/// </summary>
		public static explicit operator string(AccountPackageQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Query Deserialization
		/// <para>
		/// Sample: Usage of esQuery Queries in Web Services
		/// </para>
		/// </summary>
		public static explicit operator AccountPackageQuery(string query)
		{
			return (AccountPackageQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(AccountPackageQuery));
		}
		#endregion
	}
}
