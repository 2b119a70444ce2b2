/*
 * Unknown is 1, not 0. Delete tags 5 to 7 are their bases 2 to 4 plus 3, but
 * DangerousGoodsImageFileDelete (11) is its base plus 1.
 */
namespace DortaNix.Common.Enumerator
{
    public enum FileLocationTag
    {
        Unknown = 1,
        HelpImage = 2,
        TicketFile = 3,
        HtmlEmailImages = 4,
        HelpImageDelete = 5,
        TicketFileDelete = 6,
        HtmlEmailImagesDelete = 7,
        MiscImage = 8,
        AdhocImportFile = 9,
        DangerousGoodsImageFile = 10,
        DangerousGoodsImageFileDelete = 11
    }
}
