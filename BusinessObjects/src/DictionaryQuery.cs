/*
 * A typed query over Dictionary that can carry a join alias and be converted to and from an XML
 * string.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;


using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;


namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class DictionaryQuery : esDictionaryQuery
	{
		public DictionaryQuery()
		{			
		
		}
		
		/// <summary>
		/// Prefetch joins use this constructor with a fresh alias each time, so that each joined
		/// copy of the table gets its own name.
		/// </summary>
		public DictionaryQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
		    return "DictionaryQuery";
		}
		#region Explict Casts
		/// <summary>
		/// The explicit casts turn the query into XML and back through SerializeHelper. Casting
		/// back expects XML that was produced for a DictionaryQuery.
		/// </summary>
		public static explicit operator string(DictionaryQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator DictionaryQuery(string query)
		{
			return (DictionaryQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DictionaryQuery));
		}
		#endregion
	}
}
