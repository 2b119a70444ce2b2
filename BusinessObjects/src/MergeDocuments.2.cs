using EntitySpaces.Interfaces;
using EntitySpaces.DynamicQuery;

namespace BusinessObjects
{
	public partial class MergeDocuments : esMergeDocuments
	{	
	}
	
	public partial class MergeDocumentsCollection : esMergeDocumentsCollection
	{    
	}
}

namespace BusinessObjects
{
	public partial class MergeDocumentsQuery : esMergeDocumentsQuery
	{
	}
}
