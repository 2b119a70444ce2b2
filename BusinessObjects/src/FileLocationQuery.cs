/*
 * Builds queries against FileLocation and converts them to and from XML text. The alias
 * constructor names this query for use in joins. The two explicit casts both go through
 * SerializeHelper, so a query cast to string and back yields a FileLocationQuery again.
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
	public partial class FileLocationQuery : esFileLocationQuery
	{
		public FileLocationQuery()
		{

		}

		public FileLocationQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}
		
		protected override string GetQueryName()
		{
			return "FileLocationQuery";
		}


		public static explicit operator string(FileLocationQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml((esDynamicQuerySerializable)query);
		}

		public static explicit operator FileLocationQuery(string query)
		{
			// The XML must describe a FileLocationQuery, since the result is cast to that type.
			return (FileLocationQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(FileLocationQuery));
		}
	}
}
