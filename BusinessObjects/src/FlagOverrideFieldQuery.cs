/*
 * Builds queries against FlagOverrideField and converts them to and from XML text. The alias
 * constructor names this query for use in joins. The two explicit casts both go through
 * SerializeHelper, so a query cast to string and back yields a FlagOverrideFieldQuery again.
 */
using System;
using System.Xml.Serialization;

using EntitySpaces.Core;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public partial class FlagOverrideFieldQuery : esFlagOverrideFieldQuery
	{
		public FlagOverrideFieldQuery()
		{

		}

		public FlagOverrideFieldQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "FlagOverrideFieldQuery";
		}


		public static explicit operator string(FlagOverrideFieldQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
		}

		public static explicit operator FlagOverrideFieldQuery(string query)
		{
			// The XML must describe a FlagOverrideFieldQuery, since the result is cast to that
			// type.
			return (FlagOverrideFieldQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(FlagOverrideFieldQuery));
		}
	}
}
