/*
 * Declares an empty card-file import data class with no members.
 */
namespace DortaNix.Common.ImportFramework.CardFile.Dto;

public class CardFileImportDto
{
}
