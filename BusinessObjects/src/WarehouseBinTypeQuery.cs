/*
 * Defines the dynamic query type for warehouse bin types, optionally under a join alias, and
 * converts it to and from XML text through the EntitySpaces serialization helper, so a query can
 * travel as a string.
 */
using System;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using System.Xml.Serialization;

namespace BusinessObjects
{
    [Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class WarehouseBinTypeQuery : esWarehouseBinTypeQuery
	{
      	public WarehouseBinTypeQuery()
		{

		}

		public WarehouseBinTypeQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "WarehouseBinTypeQuery";
		}

		#region Serialize/Deserialize

		public static explicit operator string(WarehouseBinTypeQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// The cast back expects text produced by the string conversion above.
		/// </summary>
		public static explicit operator WarehouseBinTypeQuery(string query)
		{
			return (WarehouseBinTypeQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(WarehouseBinTypeQuery));
		}
		#endregion

	}
}
