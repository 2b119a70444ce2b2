/*
 * An empty response type with no members and an empty constructor.
 */
namespace DortaNix.Common.Dto
{
    public class ResponseSetUsernameDto
    {
        public ResponseSetUsernameDto()
        {
              
        }
         
    }
}
