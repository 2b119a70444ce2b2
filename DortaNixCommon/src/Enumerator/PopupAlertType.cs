/*
 * Seventeen popup alert kinds, numbered 1 to 17, each with a label; most labels force a photo,
 * form, signature or note at a delivery step.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator
{
    public enum PopupAlertType
    {
        [KeyValueListEnumHelper("Open Consignment on Mobile")]
        MobileConsignmentEntry = 1,

        [KeyValueListEnumHelper("Force photo on delivery")]
        ForcePhoto = 2,

        [KeyValueListEnumHelper("Confirm arrival time on delivery")]
        ForceArrivalTimeConfirm = 3,

        /// <summary>
        /// The label shortens Left as Instructed to Left as Instr.
        /// </summary>
        [KeyValueListEnumHelper("Force photo on Left as Instr")]
        ForcePhotoLeftAsInstructed = 4,

        [KeyValueListEnumHelper("Force sign on paper")]
        ForceSignOnPaper = 5,

        [KeyValueListEnumHelper("Force photo on pickup")]
        ForcePhotoOnPickup = 6,

        /// <summary>
        /// ScanOntoLoadPage and ScanOntoSearchPage, 7 and 8, differ only in the target page.
        /// </summary>
        [KeyValueListEnumHelper("Scan onto Load Page on Mobile")]
        ScanOntoLoadPage = 7,

        [KeyValueListEnumHelper("Scan onto Search Page on Mobile")]
        ScanOntoSearchPage = 8,
        
        [KeyValueListEnumHelper("Force photo on rejected")]
        ForcePhotoOnRejected = 9,

        [KeyValueListEnumHelper("Force photo on card left")]
        ForcePhotoOnCardLeft = 10,

        [KeyValueListEnumHelper("Force photo on closed")]
        ForcePhotoOnClosed = 11,

        [KeyValueListEnumHelper("Force photo on check address")]
        ForcePhotoOnCheckAddress = 12,

        [KeyValueListEnumHelper("Force photo on location drop")]
        ForcePhotoOnLocationDrop = 13,

        /// <summary>
        /// ForcePhotoPreSign and FormPreSign are labelled before Signing; FormPostSign, 17, is the
        /// only one labelled after Signing.
        /// </summary>
        [KeyValueListEnumHelper("Force photo before Signing")]
        ForcePhotoPreSign = 14,

        [KeyValueListEnumHelper("Force form before Signing")]
        FormPreSign = 15,

        /// <summary>
        /// The member name says PreSign, but the label reads Force driver note delivery/pickup.
        /// </summary>
        [KeyValueListEnumHelper("Force driver note delivery/pickup")]
        ForceDriverNotePreSign = 16,

        [KeyValueListEnumHelper("Force form after Signing")]
        FormPostSign = 17
    }
}
