/*
 * Defines the query object for the VehicleNotes table. A query can be given a join alias so that
 * other queries can refer to it in joins. Explicit conversions turn the query into XML text and
 * rebuild it from that text, so it can be passed around as a string.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using System.Diagnostics;
using EntitySpaces.Interfaces;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace BusinessObjects
{
	using System;
	using System.Xml.Serialization;
	using EntitySpaces.Interfaces;
	using EntitySpaces.Core;
	using EntitySpaces.DynamicQuery;
    using DataAccess;	
		
	/// <summary>
	/// Encapsulates the 'VehicleNotes' table
	/// </summary>
	
    [Serializable]
    [DebuggerDisplay("Query = {Parse()}")]	
	public class VehicleNotesQuery : esVehicleNotesQuery
	{
		public VehicleNotesQuery() {}
		/// <summary>
		/// Stores the alias in the framework's query settings so joins can refer to this query by
		/// that name.
		/// </summary>
		public VehicleNotesQuery(string joinAlias) { this.es.JoinAlias = joinAlias; }
		protected override string GetQueryName()
        {
            // Gives the framework the name of this query type.
            return "VehicleNotesQuery";
        }
	    public static explicit operator string(VehicleNotesQuery query)
	    {
	        // Serializes the whole query definition to XML text.
	        return (string)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
	    }
	    public static explicit operator VehicleNotesQuery(string query)
        {
	        // Rebuilds a VehicleNotesQuery from XML text produced by the string conversion.
	        return (VehicleNotesQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(VehicleNotesQuery));
	    }
	}
}
