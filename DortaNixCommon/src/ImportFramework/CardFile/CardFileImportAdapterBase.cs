/*
 * Declares an empty card-file import adapter base class with no members.
 */
namespace DortaNix.Common.ImportFramework.CardFile;

public class CardFileImportAdapterBase
{
}
