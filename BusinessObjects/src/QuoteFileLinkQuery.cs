/*
 * Query type for QuoteFileLink that can carry a join alias and can be converted to and from an XML
 * string through the framework's serialize helper.
 */
namespace BusinessObjects;

[System.Diagnostics.DebuggerDisplay("Query = {Parse()}")]
[System.Serializable]
public class QuoteFileLinkQuery : esQuoteFileLinkQuery
{
	public QuoteFileLinkQuery()
	{
	}

	/// <summary>
	/// The alias names this query when it is joined to other queries.
	/// </summary>
	public QuoteFileLinkQuery(string joinAlias)
	{
		es.JoinAlias = joinAlias;
	}

	protected override string GetQueryName()
	{
		return "QuoteFileLinkQuery";
	}

	public static explicit operator string(QuoteFileLinkQuery query)
	{
		return EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.ToXml(query);
	}

	public static explicit operator QuoteFileLinkQuery(string query)
	{
		return (QuoteFileLinkQuery) EntitySpaces.DynamicQuery.esDynamicQuerySerializable.SerializeHelper.FromXml(query, typeof(QuoteFileLinkQuery));
	}
}
