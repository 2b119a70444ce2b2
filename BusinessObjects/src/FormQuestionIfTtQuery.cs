/*
 * Defines the query class for FormQuestionIfTt, with an optional join alias and explicit
 * conversion to and from an XML string, so a query can be passed as text and rebuilt.
 */
using System;
using EntitySpaces.Interfaces;
using DataAccess;
using EntitySpaces.Core;
using EntitySpaces.DynamicQuery;


namespace BusinessObjects
{
	[Serializable]
	[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
	public class FormQuestionIfTtQuery : esFormQuestionIfTtQuery
	{
		public FormQuestionIfTtQuery()
		{

		}		
		
		public FormQuestionIfTtQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	    protected override string GetQueryName()
	    {
	        return "FormQuestionIfTtQuery";
	    }
	    public static explicit operator string(FormQuestionIfTtQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
	
		/// <summary>
		/// The string must be XML written for FormQuestionIfTtQuery; the result is cast back to
		/// that type.
		/// </summary>
		public static explicit operator FormQuestionIfTtQuery(string query)
		{
			return (FormQuestionIfTtQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(FormQuestionIfTtQuery));
		}	
	}
}
