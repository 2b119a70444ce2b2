namespace BusinessObjects
{
	public partial class DortanixRatesQuery : esDortanixRatesQuery
	{
		
	}
}
