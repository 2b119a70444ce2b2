/*
 * A typed dynamic query for ProcessFlowOverride, with a constructor that takes a join alias and
 * explicit casts that turn a query into XML text and back.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.Web;
using System.Xml.Serialization;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
#endregion

namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public class ProcessFlowOverrideQuery : esProcessFlowOverrideQuery
	{
		public ProcessFlowOverrideQuery()
		{
		}

		/// <summary>
		/// Sets the alias that this query's table goes by when it is joined with other queries.
		/// </summary>
		public ProcessFlowOverrideQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "ProcessFlowOverrideQuery";
		}

		#region Parameters

		/// <summary>
		/// Together with the reverse cast below, this lets a query travel as plain XML text and be
		/// rebuilt as the same query type.
		/// </summary>
		public static explicit operator string(ProcessFlowOverrideQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		public static explicit operator ProcessFlowOverrideQuery(string query)
		{
			return (ProcessFlowOverrideQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(ProcessFlowOverrideQuery));
		}

		#endregion
	}
}
