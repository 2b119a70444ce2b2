/*
 * Tags the kind of database operation whose timing is logged; GetRecordCount reports RecordCount.
 */
namespace DataAccess
{
    public enum QueryTypes
    {
        Load = 1, RecordCount = 2, Delete = 3, Save = 4
    }
}
