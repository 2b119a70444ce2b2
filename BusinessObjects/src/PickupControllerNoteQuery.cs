/*
 * Query type for PickupControllerNote rows. It reports its name as PickupControllerNoteQuery, can
 * carry a join alias, and converts to and from XML text through explicit casts with string, using
 * the EntitySpaces serialize helper.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;

using EntitySpaces.Core;
using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	[DebuggerDisplay("Query = {Parse()}")]
	public partial class PickupControllerNoteQuery : esPickupControllerNoteQuery
	{
		public PickupControllerNoteQuery()
		{
		}
		
		public PickupControllerNoteQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

		protected override string GetQueryName()
		{
			return "PickupControllerNoteQuery";
		}			

		public static explicit operator string(PickupControllerNoteQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}	
		
		public static explicit operator PickupControllerNoteQuery(string query)
		{
			return (PickupControllerNoteQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(PickupControllerNoteQuery));
		}		
		
	}
}
