/*
 * Query object for CryptoInvoice rows that reports its name as "CryptoInvoiceQuery" and can carry
 * a join alias. The two explicit conversions turn a query into XML text and back through
 * SerializeHelper, so a query can travel as a string.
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
	public class CryptoInvoiceQuery : esCryptoInvoiceQuery
	{
		public CryptoInvoiceQuery()
		{
		
		}		
		
		public CryptoInvoiceQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "CryptoInvoiceQuery";
		}

		#region Parameters

		#endregion
		
		#region Serializing/Deserializing

		public static explicit operator string(CryptoInvoiceQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
		
		public static explicit operator CryptoInvoiceQuery(string query)
		{
			return (CryptoInvoiceQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CryptoInvoiceQuery));
		}


		#endregion
	}
}
