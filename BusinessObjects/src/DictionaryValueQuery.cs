/*
 * A typed query over DictionaryValue that can carry a join alias and be converted to and from an
 * XML string.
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
	public class DictionaryValueQuery : esDictionaryValueQuery
	{
		public DictionaryValueQuery()
		{			
		
		}
		
		/// <summary>
		/// The prefetch delegate in Dictionary uses this constructor with a fresh alias on the
		/// first join step, so that the child table gets its own name in the joined query.
		/// </summary>
		public DictionaryValueQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
		    return "DictionaryValueQuery";
		}
		#region Explict Casts
		/// <summary>
		/// The explicit casts turn the query into XML and back through SerializeHelper. Casting
		/// back expects XML that was produced for a DictionaryValueQuery.
		/// </summary>
		public static explicit operator string(DictionaryValueQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator DictionaryValueQuery(string query)
		{
			return (DictionaryValueQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DictionaryValueQuery));
		}
		#endregion
	}
}
