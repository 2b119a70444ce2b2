/*
 * Query object for CustomerClientLoginMap rows, named "CustomerClientLoginMapQuery" and optionally
 * given a join alias. The explicit conversions serialize a query to XML text with SerializeHelper
 * and parse such text back into this type.
 */
#region Using directives

using System;
using System.Linq.Expressions;
using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

#endregion		

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]	
	public class CustomerClientLoginMapQuery : esCustomerClientLoginMapQuery
	{
		public CustomerClientLoginMapQuery()
		{
		
		}		
		
		/// <summary>
		/// Sets the alias used when this query takes part in a join.
		/// </summary>
		public CustomerClientLoginMapQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "CustomerClientLoginMapQuery";
		}

		#region Parameters

		#endregion
		
		#region Serializing/Deserializing

		public static explicit operator string(CustomerClientLoginMapQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator CustomerClientLoginMapQuery(string query)
		{
			return (CustomerClientLoginMapQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomerClientLoginMapQuery));
		}


		#endregion
	}
}
