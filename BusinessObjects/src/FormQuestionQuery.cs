/*
 * Defines the query class for FormQuestion, with an optional join alias and explicit XML string
 * conversions, so a query can be sent as text and rebuilt.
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
	public class FormQuestionQuery : esFormQuestionQuery
	{
		public FormQuestionQuery()
		{

		}		
		
		public FormQuestionQuery(string joinAlias)
		{
			this.es.JoinAlias = joinAlias;
		}

	    protected override string GetQueryName()
	    {
	        return "FormQuestionQuery";
	    }
	    public static explicit operator string(FormQuestionQuery query)
		{
			return esDynamicQuerySerializable.SerializeHelper.ToXml(query);
		}
	
		/// <summary>
		/// Expects XML written for FormQuestionQuery; the deserialised object is cast back to that
		/// type.
		/// </summary>
		public static explicit operator FormQuestionQuery(string query)
		{
			return (FormQuestionQuery)esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(FormQuestionQuery));
		}	
	}
}
