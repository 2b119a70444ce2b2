/*
 * Categories of uploaded images and files are numbered from 1 (WebsiteHeaderImage) to 18
 * (TestimonialImage) in declaration order. Values outside 1 to 18, including the default 0, name
 * no member.
 */
namespace DortaNix.Common.Enumerator
{
    public enum UploadImageMiscType
    {
        WebsiteHeaderImage = 1,
        ConsignmentReportImage,
        ConsignmentLabelReportImage,
        InvoiceReportImage,
        VehicleDisplayImage,
        VehicleFile,
        QuoteFile,
        VehicleMaintFile,
        ImageProcessManual,
        ReportFRX,
        ChatFile,
        CustomerServiceTicket,
        MobileAppOverrideImage,
        Cardfile,
        WebHeaderOverrideFile,
        ConsignmentFile,
        ConsignmentFileOnCreation,
        TestimonialImage
    }
}
