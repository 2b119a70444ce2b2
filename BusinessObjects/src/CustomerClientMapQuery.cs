/*
 * Typed dynamic query for CustomerClientMap. The alias constructor names the query when it takes
 * part in a join, and GetQueryName supplies its fixed name. The two explicit casts turn a query
 * into an XML string and back through the library's serialize helper, so a query can travel as
 * text and be rebuilt.
 */
using System;


using System.Xml.Serialization;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;


namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class CustomerClientMapQuery : esCustomerClientMapQuery
	{
		public CustomerClientMapQuery()
		{
		}

		public CustomerClientMapQuery(string joinAlias)
		{
            this.es.JoinAlias = joinAlias;
		}

  		protected override string GetQueryName()
		{
		    return "CustomerClientMapQuery";
		}

        #region Explicit Casts

        public static explicit operator string(CustomerClientMapQuery query)
        {
            return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
        }

        public static explicit operator CustomerClientMapQuery(string query)
        {
            return (CustomerClientMapQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(CustomerClientMapQuery));
        }

        #endregion
	}
}
