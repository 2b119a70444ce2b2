/*
 * Query type for DortanixTicketFile rows, adding an optional join alias and explicit conversions
 * between a query and its XML form.
 */
using System;

namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class DortanixTicketFileQuery : esDortanixTicketFileQuery
	{
		public DortanixTicketFileQuery() : base()
		{
		}
	
		public DortanixTicketFileQuery(string joinAlias) : base()
		{
			// The alias lets this query be referenced when it is joined into another query.
			this.es.JoinAlias = joinAlias;
		}
		
		#region Reflection Information
        protected override string GetQueryName()
        {
            return "DortanixTicketFileQuery";
        }
		#endregion
		#region Serialize / Deserialize methods
		public static explicit operator string(DortanixTicketFileQuery query)
		{
			return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}

		/// <summary>
		/// Reverses the string conversion above, rebuilding a query from the XML it produced.
		/// </summary>
		public static explicit operator DortanixTicketFileQuery(string query)
		{
			return (DortanixTicketFileQuery)EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(DortanixTicketFileQuery));
		}
		#endregion
	}
}
