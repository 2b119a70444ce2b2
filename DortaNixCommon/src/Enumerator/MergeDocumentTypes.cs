/*
 * Numbers 115 enum members from 1 to 115 without gaps and attaches to each a MergeDocumentHelper
 * attribute holding four positional values: a group key, a readable title, a boolean and one
 * string of comma-separated field names. Members come in runs that share identical attribute
 * arguments and carry the suffixes TextBody, HtmlBody and Subject in that order, so the group key
 * is what ties a run together. Thirty-eight runs have three members, and one, SmsFormAlert, has
 * only a TextBody member, which shifts the value pattern for every run after it. The field names
 * are plain string data, so the compiler checks neither their spelling nor that the members of a
 * run agree.
 */
using DortaNix.Common.Attributes;

namespace DortaNix.Common.Enumerator;

/// <summary>
/// Every value is written out explicitly, so moving or inserting lines does not renumber existing
/// members, and the largest value in use is 115. No member has the value 0, so
/// default(MergeDocumentTypes), an unset field of this type or a cast from 0 gives a value that
/// matches no named member and carries no attribute.
/// </summary>
public enum MergeDocumentTypes
{
    /// <summary>
    /// The boolean is false for this run and for the Widget and Customer runs at the end, and true
    /// for every other run. Code is listed by this run only, and this is the only run that lists
    /// Username next to Name.
    /// </summary>
    [MergeDocumentHelper("PasswordResetEmail","Password Reset Email", false, "Name,Code,Username,Url")]
    PasswordResetEmailTextBody = 1,
    /// <summary>
    /// All three members of a run repeat the same four arguments word for word. Changing a run's
    /// title, flag or field list therefore means editing every member of the run; editing only one
    /// leaves the TextBody, HtmlBody and Subject of one key carrying different metadata.
    /// </summary>
    [MergeDocumentHelper("PasswordResetEmail","Password Reset Email", false, "Name,Code,Username,Url")]
    PasswordResetEmailHtmlBody = 2,
    /// <summary>
    /// Within each three-member run the values are consecutive, so Subject = TextBody + 2, here 1 +
    /// 2 = 3. Up to value 85 every TextBody has the form 3k + 1, so k = 0 gives this run 1, 2 and
    /// 3.
    /// </summary>
    [MergeDocumentHelper("PasswordResetEmail","Password Reset Email", false, "Name,Code,Username,Url")]
    PasswordResetEmailSubject = 3,

    /// <summary>
    /// This run lists InvoiceNumber but not InvoiceBalance, while the five suspension runs below
    /// use the same names with InvoiceBalance inserted right after InvoiceNumber.
    /// </summary>
    [MergeDocumentHelper("DortanixInvoiceEmail","Dortanix Invoice Email", true, "Name,ClientName,InvoiceNumber,DortanixNumber,Url")]
    DortanixInvoiceEmailTextBody = 4,
    [MergeDocumentHelper("DortanixInvoiceEmail","Dortanix Invoice Email", true, "Name,ClientName,InvoiceNumber,DortanixNumber,Url")]
    DortanixInvoiceEmailHtmlBody = 5,
    /// <summary>
    /// With k = 1 in the 3k + 1, 3k + 2, 3k + 3 pattern, this run takes 4, 5 and 6, so its Subject
    /// value is divisible by 3, as every Subject value before 86 is.
    /// </summary>
    [MergeDocumentHelper("DortanixInvoiceEmail","Dortanix Invoice Email", true, "Name,ClientName,InvoiceNumber,DortanixNumber,Url")]
    DortanixInvoiceEmailSubject = 6,


    /// <summary>
    /// Name,ClientName,DortanixNumber,Url, written without spaces, is the exact list of this run,
    /// both trial runs, CardAboutToBeCharged and the three later welcome runs. Other client runs
    /// extend it by inserting names between ClientName and DortanixNumber or by adding names after
    /// DortanixNumber.
    /// </summary>
    [MergeDocumentHelper("WelcomeEmail", "Dortanix Welcome Email", true, "Name,ClientName,DortanixNumber,Url")]
    WelcomeEmailTextBody = 7,
    [MergeDocumentHelper("WelcomeEmail", "Dortanix Welcome Email", true, "Name,ClientName,DortanixNumber,Url")]
    WelcomeEmailHtmlBody = 8,
    /// <summary>
    /// Keys are unique across runs, since no two runs share a first argument, so the key alone
    /// picks out one run of members.
    /// </summary>
    [MergeDocumentHelper("WelcomeEmail", "Dortanix Welcome Email", true, "Name,ClientName,DortanixNumber,Url")]
    WelcomeEmailSubject = 9,

    /// <summary>
    /// This run and TrialPeriodExpired at values 13 to 15 have identical field lists and flags and
    /// differ only in key and title.
    /// </summary>
    [MergeDocumentHelper("TrialPeriodExpireWarning","Dortanix Trial Period Expire Warning Email", true, "Name,ClientName,DortanixNumber,Url")]
    TrialPeriodExpireWarningTextBody = 10,
    [MergeDocumentHelper("TrialPeriodExpireWarning","Dortanix Trial Period Expire Warning Email", true, "Name,ClientName,DortanixNumber,Url")]
    TrialPeriodExpireWarningHtmlBody = 11,
    [MergeDocumentHelper("TrialPeriodExpireWarning","Dortanix Trial Period Expire Warning Email", true, "Name,ClientName,DortanixNumber,Url")]
    TrialPeriodExpireWarningSubject = 12,

    /// <summary>
    /// Both trial keys begin with TrialPeriodExpire, so a test such as
    /// StartsWith("TrialPeriodExpire") matches this run as well as the warning run above.
    /// </summary>
    [MergeDocumentHelper("TrialPeriodExpired","Dortanix Trial Period Expired Email", true, "Name,ClientName,DortanixNumber,Url")]
    TrialPeriodExpiredTextBody = 13,
    [MergeDocumentHelper("TrialPeriodExpired","Dortanix Trial Period Expired Email", true, "Name,ClientName,DortanixNumber,Url")]
    TrialPeriodExpiredHtmlBody = 14,
    [MergeDocumentHelper("TrialPeriodExpired","Dortanix Trial Period Expired Email", true, "Name,ClientName,DortanixNumber,Url")]
    TrialPeriodExpiredSubject = 15,

    
    /// <summary>
    /// First of five runs with the list
    /// Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url: SuspendedWarning1,
    /// SuspendedWarning2, SuspendedWarningFinal, Suspended and SuspendWithin48hrs.
    /// </summary>
    [MergeDocumentHelper("SuspendedWarning1","Dortanix Suspend Warning 1 Email", true,
        "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendedWarning1TextBody = 16,
    /// <summary>
    /// The attribute's arguments are spread over two source lines, but the field list is still a
    /// single string literal with no line break inside it.
    /// </summary>
    [MergeDocumentHelper("SuspendedWarning1","Dortanix Suspend Warning 1 Email", true,
        "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendedWarning1HtmlBody = 17,
    [MergeDocumentHelper("SuspendedWarning1","Dortanix Suspend Warning 1 Email", true,
        "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendedWarning1Subject = 18,
    
    /// <summary>
    /// With k = 6 this run takes 19, 20 and 21, and 19 = 3 × 6 + 1 shows that TextBody still falls
    /// on values of the form 3k + 1.
    /// </summary>
    [MergeDocumentHelper("SuspendedWarning2","Dortanix Suspend Warning 2 Email", true,
        "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendedWarning2TextBody = 19,
    [MergeDocumentHelper("SuspendedWarning2","Dortanix Suspend Warning 2 Email", true,
        "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendedWarning2HtmlBody = 20,
    [MergeDocumentHelper("SuspendedWarning2","Dortanix Suspend Warning 2 Email", true,
        "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendedWarning2Subject = 21,
    
    /// <summary>
    /// The suspension keys share no single prefix: three start with SuspendedWarning, one is
    /// Suspended, and SuspendWithin48hrs starts with Suspend. A filter on StartsWith("Suspended")
    /// therefore picks up four of the five runs and misses SuspendWithin48hrs.
    /// </summary>
    [MergeDocumentHelper("SuspendedWarningFinal","Dortanix Suspend Warning Final Email", true,
        "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendedWarningFinalTextBody = 22,
    [MergeDocumentHelper("SuspendedWarningFinal","Dortanix Suspend Warning Final Email", true,
        "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendedWarningFinalHtmlBody = 23,
    [MergeDocumentHelper("SuspendedWarningFinal","Dortanix Suspend Warning Final Email", true,
        "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendedWarningFinalSubject = 24,
    
    /// <summary>
    /// Suspended differs from the three warning runs only in key and title, and its field list and
    /// flag match theirs exactly.
    /// </summary>
    [MergeDocumentHelper("Suspended","Dortanix Suspend Email", true, "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendedTextBody = 25,
    [MergeDocumentHelper("Suspended","Dortanix Suspend Email", true, "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendedHtmlBody = 26,
    [MergeDocumentHelper("Suspended","Dortanix Suspend Email", true, "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendedSubject = 27,
    
    /// <summary>
    /// Although the key names a card, this run lists no card fields, only the base list of four
    /// names.
    /// </summary>
    [MergeDocumentHelper("CardAboutToBeCharged","Dortanix Charge Tomorrow Email", true,
        "Name,ClientName,DortanixNumber,Url")]
    CardAboutToBeChargedTextBody = 28,
    [MergeDocumentHelper("CardAboutToBeCharged","Dortanix Charge Tomorrow Email", true,
        "Name,ClientName,DortanixNumber,Url")]
    CardAboutToBeChargedHtmlBody = 29,
    [MergeDocumentHelper("CardAboutToBeCharged","Dortanix Charge Tomorrow Email", true,
        "Name,ClientName,DortanixNumber,Url")]
    CardAboutToBeChargedSubject = 30,
    
    /// <summary>
    /// CardNumber and CardExp are inserted between ClientName and DortanixNumber, for six names,
    /// and CardExpired at values 40 to 42 uses exactly this list.
    /// </summary>
    [MergeDocumentHelper("CardExpiring","Dortanix Card Expiring Email", true,
        "Name,ClientName,CardNumber,CardExp,DortanixNumber,Url")]
    CardExpiringTextBody = 31,
    [MergeDocumentHelper("CardExpiring","Dortanix Card Expiring Email", true,
        "Name,ClientName,CardNumber,CardExp,DortanixNumber,Url")]
    CardExpiringHtmlBody = 32,
    [MergeDocumentHelper("CardExpiring","Dortanix Card Expiring Email", true,
        "Name,ClientName,CardNumber,CardExp,DortanixNumber,Url")]
    CardExpiringSubject = 33,
    
    /// <summary>
    /// Ten names: the base four plus CardNumber, CardExp, MerchantErrorNote, MerchantTransNumber,
    /// ChargeAmount and ChargeCurrency. CardFailedCharged at values 37 to 39 repeats this list
    /// character for character, so both runs offer the same fields.
    /// </summary>
    [MergeDocumentHelper("CardCharged","Dortanix Charged Email", true,
        "Name,ClientName,CardNumber,CardExp,MerchantErrorNote,MerchantTransNumber,ChargeAmount,ChargeCurrency,DortanixNumber,Url")]
    CardChargedTextBody = 34,
    [MergeDocumentHelper("CardCharged","Dortanix Charged Email", true,
        "Name,ClientName,CardNumber,CardExp,MerchantErrorNote,MerchantTransNumber,ChargeAmount,ChargeCurrency,DortanixNumber,Url")]
    CardChargedHtmlBody = 35,
    [MergeDocumentHelper("CardCharged","Dortanix Charged Email", true,
        "Name,ClientName,CardNumber,CardExp,MerchantErrorNote,MerchantTransNumber,ChargeAmount,ChargeCurrency,DortanixNumber,Url")]
    CardChargedSubject = 36,
    
    /// <summary>
    /// The key orders its words CardFailedCharged while the title reads Charged Failed, and the two
    /// are independent strings, so a search for one wording does not find the other.
    /// </summary>
    [MergeDocumentHelper("CardFailedCharged","Dortanix Charged Failed Email", true,
        "Name,ClientName,CardNumber,CardExp,MerchantErrorNote,MerchantTransNumber,ChargeAmount,ChargeCurrency,DortanixNumber,Url")]
    CardFailedChargedTextBody = 37,
    [MergeDocumentHelper("CardFailedCharged","Dortanix Charged Failed Email", true,
        "Name,ClientName,CardNumber,CardExp,MerchantErrorNote,MerchantTransNumber,ChargeAmount,ChargeCurrency,DortanixNumber,Url")]
    CardFailedChargedHtmlBody = 38,
    [MergeDocumentHelper("CardFailedCharged","Dortanix Charged Failed Email", true,
        "Name,ClientName,CardNumber,CardExp,MerchantErrorNote,MerchantTransNumber,ChargeAmount,ChargeCurrency,DortanixNumber,Url")]
    CardFailedChargedSubject = 39,
    
    /// <summary>
    /// With k = 13 this run takes 40, 41 and 42, the last client card run before the two ticket
    /// runs.
    /// </summary>
    [MergeDocumentHelper("CardExpired","Dortanix Card Expired Email", true,
        "Name,ClientName,CardNumber,CardExp,DortanixNumber,Url")]
    CardExpiredTextBody = 40,
    [MergeDocumentHelper("CardExpired","Dortanix Card Expired Email", true,
        "Name,ClientName,CardNumber,CardExp,DortanixNumber,Url")]
    CardExpiredHtmlBody = 41,
    [MergeDocumentHelper("CardExpired","Dortanix Card Expired Email", true,
        "Name,ClientName,CardNumber,CardExp,DortanixNumber,Url")]
    CardExpiredSubject = 42,
    
    /// <summary>
    /// The ticket runs drop Name, ClientName and DortanixNumber. TicketNumber and
    /// TypeAboveThisLineComment appear in both ticket runs and in no other run.
    /// </summary>
    [MergeDocumentHelper("TicketAcknowledge","Ticket Open Acknowledge Email", true,
        "TicketNumber,TypeAboveThisLineComment,Url")]
    TicketAcknowledgeTextBody = 43,
    [MergeDocumentHelper("TicketAcknowledge","Ticket Open Acknowledge Email", true,
        "TicketNumber,TypeAboveThisLineComment,Url")]
    TicketAcknowledgeHtmlBody = 44,
    [MergeDocumentHelper("TicketAcknowledge","Ticket Open Acknowledge Email", true,
        "TicketNumber,TypeAboveThisLineComment,Url")]
    TicketAcknowledgeSubject = 45,
    
    /// <summary>
    /// Nine names: TicketNumber; Username, DateTimeComment and NewComment; their three counterparts
    /// OrginalUsername, OrginalDateTime and OrginalComment; then TypeAboveThisLineComment and Url.
    /// These are literal strings the compiler never checks, so renaming one here needs the same
    /// edit wherever that name is written elsewhere.
    /// </summary>
    [MergeDocumentHelper("TicketNewComment","Ticket New Comment Email", true,
        "TicketNumber,Username,DateTimeComment,NewComment,OrginalUsername,OrginalDateTime,OrginalComment,TypeAboveThisLineComment,Url")]
    TicketNewCommentTextBody = 46,
    [MergeDocumentHelper("TicketNewComment","Ticket New Comment Email", true,
        "TicketNumber,Username,DateTimeComment,NewComment,OrginalUsername,OrginalDateTime,OrginalComment,TypeAboveThisLineComment,Url")]
    TicketNewCommentHtmlBody = 47,
    [MergeDocumentHelper("TicketNewComment","Ticket New Comment Email", true,
        "TicketNumber,Username,DateTimeComment,NewComment,OrginalUsername,OrginalDateTime,OrginalComment,TypeAboveThisLineComment,Url")]
    TicketNewCommentSubject = 48,
    
    /// <summary>
    /// The POD, consignment status, extra charges and photos runs all open with the same 24 names,
    /// ConsignmentDate through ConsignmentNumber, and then add their own. This run adds 14 more,
    /// for 38 in all, and Url is not last here because PodReportUrl follows it, as WarningBalance
    /// follows Url in SmsLowBalanceWarning.
    /// </summary>
    [MergeDocumentHelper("ExportPodEmail","Export POD Email", true,
        "ConsignmentDate, SenderName, SenderAddress, SenderAddress2, SenderSuburb, SenderSuburbPostcode, SenderSuburbState, ReceiverSuburb, ReceiverSuburbPostcode, ReceiverSuburbState, ReceiverName, ReceiverAddress, ReceiverAddress2, SenderReference, ReceiverReference, SpecialInstructions, CustomerName, ConsignmentTotalQty, ConsignmentTotalWeight, ConsignmentTotalCubic, DangerousGoodsNotes, ConsignmentServiceType, ConsignmentServiceTypeShortName, ConsignmentNumber, ReceivedTime, DriverName, ReceivedBy, RejectedNotes, DriverNotes, PodType, PodGeoLat, PodGeoLong, PodGeoReadTime, PodQtySignedFor, PodUrl, SignatureUrl,Url,PodReportUrl")]
    ExportPodEmailTextBody = 49,
    /// <summary>
    /// Names in this literal are separated by a comma and a space, except around
    /// SignatureUrl,Url,PodReportUrl. Splitting on ',' alone gives entries such as " SenderName"
    /// with a leading space, which compare unequal to "SenderName" unless each entry is trimmed.
    /// </summary>
    [MergeDocumentHelper("ExportPodEmail","Export POD Email", true,
        "ConsignmentDate, SenderName, SenderAddress, SenderAddress2, SenderSuburb, SenderSuburbPostcode, SenderSuburbState, ReceiverSuburb, ReceiverSuburbPostcode, ReceiverSuburbState, ReceiverName, ReceiverAddress, ReceiverAddress2, SenderReference, ReceiverReference, SpecialInstructions, CustomerName, ConsignmentTotalQty, ConsignmentTotalWeight, ConsignmentTotalCubic, DangerousGoodsNotes, ConsignmentServiceType, ConsignmentServiceTypeShortName, ConsignmentNumber, ReceivedTime, DriverName, ReceivedBy, RejectedNotes, DriverNotes, PodType, PodGeoLat, PodGeoLong, PodGeoReadTime, PodQtySignedFor, PodUrl, SignatureUrl,Url,PodReportUrl")]
    ExportPodEmailHtmlBody = 50,
    [MergeDocumentHelper("ExportPodEmail","Export POD Email", true,
        "ConsignmentDate, SenderName, SenderAddress, SenderAddress2, SenderSuburb, SenderSuburbPostcode, SenderSuburbState, ReceiverSuburb, ReceiverSuburbPostcode, ReceiverSuburbState, ReceiverName, ReceiverAddress, ReceiverAddress2, SenderReference, ReceiverReference, SpecialInstructions, CustomerName, ConsignmentTotalQty, ConsignmentTotalWeight, ConsignmentTotalCubic, DangerousGoodsNotes, ConsignmentServiceType, ConsignmentServiceTypeShortName, ConsignmentNumber, ReceivedTime, DriverName, ReceivedBy, RejectedNotes, DriverNotes, PodType, PodGeoLat, PodGeoLong, PodGeoReadTime, PodQtySignedFor, PodUrl, SignatureUrl,Url,PodReportUrl")]
    ExportPodEmailSubject = 51,
    
    /// <summary>
    /// After the 24 shared names this run adds ConsignmentCurrentStatusDate,
    /// ConsignmentCurrentStatus, StatusDriverNotes, StatusUserName and PickupRelated, then Url, for
    /// 30 names.
    /// </summary>
    [MergeDocumentHelper("ExportConsignStatusEmail","Export Consignment Status Email", true,
        "ConsignmentDate, SenderName, SenderAddress, SenderAddress2, SenderSuburb, SenderSuburbPostcode, SenderSuburbState, ReceiverSuburb, ReceiverSuburbPostcode, ReceiverSuburbState, ReceiverName, ReceiverAddress, ReceiverAddress2, SenderReference, ReceiverReference, SpecialInstructions, CustomerName, ConsignmentTotalQty, ConsignmentTotalWeight, ConsignmentTotalCubic, DangerousGoodsNotes, ConsignmentServiceType, ConsignmentServiceTypeShortName, ConsignmentNumber, ConsignmentCurrentStatusDate,ConsignmentCurrentStatus,StatusDriverNotes,StatusUserName, PickupRelated,Url")]
    ExportConsignStatusEmailTextBody = 52,
    [MergeDocumentHelper("ExportConsignStatusEmail","Export Consignment Status Email", true,
        "ConsignmentDate, SenderName, SenderAddress, SenderAddress2, SenderSuburb, SenderSuburbPostcode, SenderSuburbState, ReceiverSuburb, ReceiverSuburbPostcode, ReceiverSuburbState, ReceiverName, ReceiverAddress, ReceiverAddress2, SenderReference, ReceiverReference, SpecialInstructions, CustomerName, ConsignmentTotalQty, ConsignmentTotalWeight, ConsignmentTotalCubic, DangerousGoodsNotes, ConsignmentServiceType, ConsignmentServiceTypeShortName, ConsignmentNumber, ConsignmentCurrentStatusDate,ConsignmentCurrentStatus,StatusDriverNotes,StatusUserName, PickupRelated,Url")]
    ExportConsignStatusEmailHtmlBody = 53,
    [MergeDocumentHelper("ExportConsignStatusEmail","Export Consignment Status Email", true,
        "ConsignmentDate, SenderName, SenderAddress, SenderAddress2, SenderSuburb, SenderSuburbPostcode, SenderSuburbState, ReceiverSuburb, ReceiverSuburbPostcode, ReceiverSuburbState, ReceiverName, ReceiverAddress, ReceiverAddress2, SenderReference, ReceiverReference, SpecialInstructions, CustomerName, ConsignmentTotalQty, ConsignmentTotalWeight, ConsignmentTotalCubic, DangerousGoodsNotes, ConsignmentServiceType, ConsignmentServiceTypeShortName, ConsignmentNumber, ConsignmentCurrentStatusDate,ConsignmentCurrentStatus,StatusDriverNotes,StatusUserName, PickupRelated,Url")]
    ExportConsignStatusEmailSubject = 54,
    
    /// <summary>
    /// The one export run that shares none of the 24 consignment names. Its 29 names cover a
    /// location, an equipment transaction and the equipment, ending in Url, with mixed spacing
    /// after commas as in the other export lists.
    /// </summary>
    [MergeDocumentHelper("ExportEquipmentTransactionEmail","Export Equipment Transaction Email", true,
        "LocationName,LocationAddress1,LocationAddress2,LocationSuburb,LocationPostcode,LocationState,LocationContactName,LocationPhone,LocationEmail,TransactionType,ExportCheckType,AssignmentType, ExchangeDocketNumber,LocationNumber,CreatedBy, TransactionReferences,TransactionNumber,TransactionSystemNote,TransactionDriverComment,TransactionReceiverName,TransactionLat,TransactionLong,TransactionGeoReadTime,TransactionDate, TransactionClosingBalance,EquipmentName, EquipmentShortName, TransactionCount,Url")]
    ExportEquipmentTransactionEmailTextBody = 55,
    [MergeDocumentHelper("ExportEquipmentTransactionEmail","Export Equipment Transaction Email", true,
        "LocationName,LocationAddress1,LocationAddress2,LocationSuburb,LocationPostcode,LocationState,LocationContactName,LocationPhone,LocationEmail,TransactionType,ExportCheckType,AssignmentType, ExchangeDocketNumber,LocationNumber,CreatedBy, TransactionReferences,TransactionNumber,TransactionSystemNote,TransactionDriverComment,TransactionReceiverName,TransactionLat,TransactionLong,TransactionGeoReadTime,TransactionDate, TransactionClosingBalance,EquipmentName, EquipmentShortName, TransactionCount,Url")]
    ExportEquipmentTransactionEmailHtmlBody = 56,
    [MergeDocumentHelper("ExportEquipmentTransactionEmail","Export Equipment Transaction Email", true,
        "LocationName,LocationAddress1,LocationAddress2,LocationSuburb,LocationPostcode,LocationState,LocationContactName,LocationPhone,LocationEmail,TransactionType,ExportCheckType,AssignmentType, ExchangeDocketNumber,LocationNumber,CreatedBy, TransactionReferences,TransactionNumber,TransactionSystemNote,TransactionDriverComment,TransactionReceiverName,TransactionLat,TransactionLong,TransactionGeoReadTime,TransactionDate, TransactionClosingBalance,EquipmentName, EquipmentShortName, TransactionCount,Url")]
    ExportEquipmentTransactionEmailSubject = 57,
    
    /// <summary>
    /// After the 24 shared names it adds ExtraChargeDriverNotes, ExtraChargeName, ExtraChargeValue,
    /// ExtraChargeTime and ExtraCreatedBy, then Url, for 30 names.
    /// </summary>
    [MergeDocumentHelper("ExportExtraChargesEmail","Export Extra Charges Email", true,
        "ConsignmentDate, SenderName, SenderAddress, SenderAddress2, SenderSuburb, SenderSuburbPostcode, SenderSuburbState, ReceiverSuburb, ReceiverSuburbPostcode, ReceiverSuburbState, ReceiverName, ReceiverAddress, ReceiverAddress2, SenderReference, ReceiverReference, SpecialInstructions, CustomerName, ConsignmentTotalQty, ConsignmentTotalWeight, ConsignmentTotalCubic, DangerousGoodsNotes, ConsignmentServiceType, ConsignmentServiceTypeShortName, ConsignmentNumber, ExtraChargeDriverNotes,ExtraChargeName,ExtraChargeValue, ExtraChargeTime, ExtraCreatedBy,Url")]
    ExportExtraChargesEmailTextBody = 58,
    [MergeDocumentHelper("ExportExtraChargesEmail","Export Extra Charges Email", true,
        "ConsignmentDate, SenderName, SenderAddress, SenderAddress2, SenderSuburb, SenderSuburbPostcode, SenderSuburbState, ReceiverSuburb, ReceiverSuburbPostcode, ReceiverSuburbState, ReceiverName, ReceiverAddress, ReceiverAddress2, SenderReference, ReceiverReference, SpecialInstructions, CustomerName, ConsignmentTotalQty, ConsignmentTotalWeight, ConsignmentTotalCubic, DangerousGoodsNotes, ConsignmentServiceType, ConsignmentServiceTypeShortName, ConsignmentNumber, ExtraChargeDriverNotes,ExtraChargeName,ExtraChargeValue, ExtraChargeTime, ExtraCreatedBy,Url")]
    ExportExtraChargesEmailHtmlBody = 59,
    [MergeDocumentHelper("ExportExtraChargesEmail","Export Extra Charges Email", true,
        "ConsignmentDate, SenderName, SenderAddress, SenderAddress2, SenderSuburb, SenderSuburbPostcode, SenderSuburbState, ReceiverSuburb, ReceiverSuburbPostcode, ReceiverSuburbState, ReceiverName, ReceiverAddress, ReceiverAddress2, SenderReference, ReceiverReference, SpecialInstructions, CustomerName, ConsignmentTotalQty, ConsignmentTotalWeight, ConsignmentTotalCubic, DangerousGoodsNotes, ConsignmentServiceType, ConsignmentServiceTypeShortName, ConsignmentNumber, ExtraChargeDriverNotes,ExtraChargeName,ExtraChargeValue, ExtraChargeTime, ExtraCreatedBy,Url")]
    ExportExtraChargesEmailSubject = 60,
    
    /// <summary>
    /// After the 24 shared names it adds ImageAddedVia, ImageType, ImageTime and ImageBy, then Url,
    /// for 29 names.
    /// </summary>
    [MergeDocumentHelper("ExportPhotosEmail","Export Photos Email", true,
        "ConsignmentDate, SenderName, SenderAddress, SenderAddress2, SenderSuburb, SenderSuburbPostcode, SenderSuburbState, ReceiverSuburb, ReceiverSuburbPostcode, ReceiverSuburbState, ReceiverName, ReceiverAddress, ReceiverAddress2, SenderReference, ReceiverReference, SpecialInstructions, CustomerName, ConsignmentTotalQty, ConsignmentTotalWeight, ConsignmentTotalCubic, DangerousGoodsNotes, ConsignmentServiceType, ConsignmentServiceTypeShortName, ConsignmentNumber, ImageAddedVia, ImageType, ImageTime, ImageBy,Url")]
    ExportPhotosEmailTextBody = 61,
    [MergeDocumentHelper("ExportPhotosEmail","Export Photos Email", true,
        "ConsignmentDate, SenderName, SenderAddress, SenderAddress2, SenderSuburb, SenderSuburbPostcode, SenderSuburbState, ReceiverSuburb, ReceiverSuburbPostcode, ReceiverSuburbState, ReceiverName, ReceiverAddress, ReceiverAddress2, SenderReference, ReceiverReference, SpecialInstructions, CustomerName, ConsignmentTotalQty, ConsignmentTotalWeight, ConsignmentTotalCubic, DangerousGoodsNotes, ConsignmentServiceType, ConsignmentServiceTypeShortName, ConsignmentNumber, ImageAddedVia, ImageType, ImageTime, ImageBy,Url")]
    ExportPhotosEmailHtmlBody = 62,
    [MergeDocumentHelper("ExportPhotosEmail","Export Photos Email", true,
        "ConsignmentDate, SenderName, SenderAddress, SenderAddress2, SenderSuburb, SenderSuburbPostcode, SenderSuburbState, ReceiverSuburb, ReceiverSuburbPostcode, ReceiverSuburbState, ReceiverName, ReceiverAddress, ReceiverAddress2, SenderReference, ReceiverReference, SpecialInstructions, CustomerName, ConsignmentTotalQty, ConsignmentTotalWeight, ConsignmentTotalCubic, DangerousGoodsNotes, ConsignmentServiceType, ConsignmentServiceTypeShortName, ConsignmentNumber, ImageAddedVia, ImageType, ImageTime, ImageBy,Url")]
    ExportPhotosEmailSubject = 63,
    
    
    /// <summary>
    /// The four welcome runs are not contiguous: WelcomeEmail holds 7 to 9 while this run and the
    /// next two hold 64 to 72, so a value range of 64 to 72 catches only three of the four. All
    /// four use the base list.
    /// </summary>
    [MergeDocumentHelper("WelcomeEmail24hrs", "Dortanix Welcome Email 24hrs", true, "Name,ClientName,DortanixNumber,Url")]
    WelcomeEmail24hrsTextBody = 64,
    [MergeDocumentHelper("WelcomeEmail24hrs", "Dortanix Welcome Email 24hrs", true, "Name,ClientName,DortanixNumber,Url")]
    WelcomeEmail24hrsHtmlBody = 65,
    [MergeDocumentHelper("WelcomeEmail24hrs", "Dortanix Welcome Email 24hrs", true, "Name,ClientName,DortanixNumber,Url")]
    WelcomeEmail24hrsSubject = 66,
    
    /// <summary>
    /// Key and title differ from the 24hrs run only in the number, so a slip between 24 and 72 in
    /// one argument would attach a member to the other run's key.
    /// </summary>
    [MergeDocumentHelper("WelcomeEmail72hrs", "Dortanix Welcome Email 72hrs", true, "Name,ClientName,DortanixNumber,Url")]
    WelcomeEmail72hrsTextBody = 67,
    [MergeDocumentHelper("WelcomeEmail72hrs", "Dortanix Welcome Email 72hrs", true, "Name,ClientName,DortanixNumber,Url")]
    WelcomeEmail72hrsHtmlBody = 68,
    [MergeDocumentHelper("WelcomeEmail72hrs", "Dortanix Welcome Email 72hrs", true, "Name,ClientName,DortanixNumber,Url")]
    WelcomeEmail72hrsSubject = 69,
    
    /// <summary>
    /// The title contains parentheses, while the key WelcomeEmailViaWeb keeps to letters only.
    /// </summary>
    [MergeDocumentHelper("WelcomeEmailViaWeb", "Dortanix Welcome Email (Via Web)", true, "Name,ClientName,DortanixNumber,Url")]
    WelcomeEmailViaWebTextBody = 70,
    [MergeDocumentHelper("WelcomeEmailViaWeb", "Dortanix Welcome Email (Via Web)", true, "Name,ClientName,DortanixNumber,Url")]
    WelcomeEmailViaWebHtmlBody = 71,
    [MergeDocumentHelper("WelcomeEmailViaWeb", "Dortanix Welcome Email (Via Web)", true, "Name,ClientName,DortanixNumber,Url")]
    WelcomeEmailViaWebSubject = 72,

    
    /// <summary>
    /// Fifth run with the suspension list. Its values 73 to 75 lie well apart from the other four,
    /// which occupy 16 to 27.
    /// </summary>
    [MergeDocumentHelper("SuspendWithin48hrs","Dortanix Suspend within 48hrs", true,
        "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendWithin48hrsTextBody = 73,
    [MergeDocumentHelper("SuspendWithin48hrs","Dortanix Suspend within 48hrs", true,
        "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendWithin48hrsHtmlBody = 74,
    [MergeDocumentHelper("SuspendWithin48hrs","Dortanix Suspend within 48hrs", true,
        "Name,ClientName,InvoiceNumber,InvoiceBalance,DortanixNumber,Url")]
    SuspendWithin48hrsSubject = 75,


    /// <summary>
    /// Unlike the client-facing groups, FormAlert has no Name, ClientName or DortanixNumber fields.
    /// It uses LoginName and Username instead.
    /// </summary>
    [MergeDocumentHelper("FormAlert", "Dortanix Complete Form Requires Review", true, "LoginName,Username,FormTitle,CompletedTime,Url")]
    FormAlertTextBody = 76,
    /// <summary>
    /// The FormAlert field list, LoginName,Username,FormTitle,CompletedTime,Url, is repeated
    /// exactly by SmsFormAlert at value 85.
    /// </summary>
    [MergeDocumentHelper("FormAlert", "Dortanix Complete Form Requires Review", true, "LoginName,Username,FormTitle,CompletedTime,Url")]
    FormAlertHtmlBody = 77,
    [MergeDocumentHelper("FormAlert", "Dortanix Complete Form Requires Review", true, "LoginName,Username,FormTitle,CompletedTime,Url")]
    FormAlertSubject = 78,
    
    /// <summary>
    /// None of the client, login or ticket names appear here. The ten names cover the vehicle's
    /// identity, one alert's title, additional number, notes and due date, and Url.
    /// </summary>
    [MergeDocumentHelper("VehicleAlert", "Vehicle alert has been triggered", true, "VehicleName,VehicleMake,VehicleModel,VehicleAssestNumber,VehicleRego,VehicleAlertTitle,VehicleAlertAdditionalNumber,VehicleAlertNotes,VehicleAlertDueDate,Url")]
    VehicleAlertTextBody = 79,
    [MergeDocumentHelper("VehicleAlert", "Vehicle alert has been triggered", true, "VehicleName,VehicleMake,VehicleModel,VehicleAssestNumber,VehicleRego,VehicleAlertTitle,VehicleAlertAdditionalNumber,VehicleAlertNotes,VehicleAlertDueDate,Url")]
    VehicleAlertHtmlBody = 80,
    [MergeDocumentHelper("VehicleAlert", "Vehicle alert has been triggered", true, "VehicleName,VehicleMake,VehicleModel,VehicleAssestNumber,VehicleRego,VehicleAlertTitle,VehicleAlertAdditionalNumber,VehicleAlertNotes,VehicleAlertDueDate,Url")]
    VehicleAlertSubject = 81,
    
    /// <summary>
    /// Balance and WarningBalance are added after DortanixNumber, with Url between them and a space
    /// before WarningBalance, so a split on ',' alone gives " WarningBalance".
    /// </summary>
    [MergeDocumentHelper("SmsLowBalanceWarning", "When clients SMS balance is low", true, "Name,ClientName,DortanixNumber,Balance,Url, WarningBalance")]
    SmsLowBalanceWarningTextBody = 82,
    /// <summary>
    /// The HtmlBody and Subject members wrap the same arguments over two lines, and their key,
    /// title and list text are identical to the TextBody member's.
    /// </summary>
    [MergeDocumentHelper("SmsLowBalanceWarning","When clients SMS balance is low", true,
        "Name,ClientName,DortanixNumber,Balance,Url, WarningBalance")]
    SmsLowBalanceWarningHtmlBody = 83,
    [MergeDocumentHelper("SmsLowBalanceWarning","When clients SMS balance is low", true,
        "Name,ClientName,DortanixNumber,Balance,Url, WarningBalance")]
    SmsLowBalanceWarningSubject = 84,
    
    /// <summary>
    /// The only run with one member: the enum defines no HtmlBody or Subject for SmsFormAlert.
    /// Because this run uses one value instead of three, every later run starts one step later in
    /// the pattern.
    /// </summary>
    [MergeDocumentHelper("SmsFormAlert", "Dortanix Complete Form Requires Review via SMS", true, "LoginName,Username,FormTitle,CompletedTime,Url")]
    SmsFormAlertTextBody = 85,
    
    
    /// <summary>
    /// From here on the part cannot be read from value % 3. Before 86, TextBody, HtmlBody and
    /// Subject give remainders 1, 2 and 0 (for example 85 % 3 = 1); from 86 on they give 2, 0 and
    /// 1, since 86 % 3 = 2 and 88 % 3 = 1.
    /// </summary>
    [MergeDocumentHelper("ImportMonitorWarn", "Level 1 Warning for Import Monitor", true, "Title,CustomerAgentName,ImportRuleType,ExpectedCheckTime,ImportCount,ExpectedImportCount")]
    ImportMonitorWarnTextBody = 86,
    /// <summary>
    /// The import monitor runs list no Url and no client names. Their list starts from
    /// Title,CustomerAgentName,ImportRuleType,ExpectedCheckTime,ImportCount,ExpectedImportCount.
    /// </summary>
    [MergeDocumentHelper("ImportMonitorWarn", "Level 1 Warning for Import Monitor", true, "Title,CustomerAgentName,ImportRuleType,ExpectedCheckTime,ImportCount,ExpectedImportCount")]
    ImportMonitorWarnHtmlBody = 87,
    [MergeDocumentHelper("ImportMonitorWarn", "Level 1 Warning for Import Monitor", true, "Title,CustomerAgentName,ImportRuleType,ExpectedCheckTime,ImportCount,ExpectedImportCount")]
    ImportMonitorWarnSubject = 88,
    
    /// <summary>
    /// Adds MinDelay to the Warn list, giving seven names, and the Critical run below has exactly
    /// this list.
    /// </summary>
    [MergeDocumentHelper("ImportMonitorAlert", "Level 2 Alert for Import Monitor", true, "Title,CustomerAgentName,ImportRuleType,ExpectedCheckTime,ImportCount,ExpectedImportCount,MinDelay")]
    ImportMonitorAlertTextBody = 89,
    [MergeDocumentHelper("ImportMonitorAlert", "Level 2 Alert for Import Monitor", true, "Title,CustomerAgentName,ImportRuleType,ExpectedCheckTime,ImportCount,ExpectedImportCount,MinDelay")]
    ImportMonitorAlertHtmlBody = 90,
    [MergeDocumentHelper("ImportMonitorAlert", "Level 2 Alert for Import Monitor", true, "Title,CustomerAgentName,ImportRuleType,ExpectedCheckTime,ImportCount,ExpectedImportCount,MinDelay")]
    ImportMonitorAlertSubject = 91,
    
    /// <summary>
    /// The level numbers 1 to 3 appear only in the titles. The keys carry no number and do not sort
    /// by level as strings: ordinal order gives ImportMonitorAlert, ImportMonitorCritical,
    /// ImportMonitorWarn, which is levels 2, 3, 1.
    /// </summary>
    [MergeDocumentHelper("ImportMonitorCritical", "Level 3 Critical for Import Monitor", true, "Title,CustomerAgentName,ImportRuleType,ExpectedCheckTime,ImportCount,ExpectedImportCount,MinDelay")]
    ImportMonitorCriticalTextBody = 92,
    [MergeDocumentHelper("ImportMonitorCritical", "Level 3 Critical for Import Monitor", true, "Title,CustomerAgentName,ImportRuleType,ExpectedCheckTime,ImportCount,ExpectedImportCount,MinDelay")]
    ImportMonitorCriticalHtmlBody = 93,
    [MergeDocumentHelper("ImportMonitorCritical", "Level 3 Critical for Import Monitor", true, "Title,CustomerAgentName,ImportRuleType,ExpectedCheckTime,ImportCount,ExpectedImportCount,MinDelay")]
    ImportMonitorCriticalSubject = 94,
    
    //Customers Widget:------------------------------------------------------------------------------------------------ 
    
    [MergeDocumentHelper("WidgetCustomerCreateWelcome", "Widget-Customer Account Create Welcome", false, "Name,CustomerName,YouCompanyName")]
    WidgetCustomerCreateWelcomeTextBody = 95,
    /// <summary>
    /// The Widget and Customer groups use CustomerName and YouCompanyName instead of ClientName and
    /// DortanixNumber, and none of them list Url. YouCompanyName is spelled as written.
    /// </summary>
    [MergeDocumentHelper("WidgetCustomerCreateWelcome", "Widget-Customer Account Create Welcome", false, "Name,CustomerName,YouCompanyName")]
    WidgetCustomerCreateWelcomeHtmlBody = 96,
    /// <summary>
    /// Name,CustomerName,YouCompanyName is the base that each of the six Customer runs below
    /// extends, and like them this run has a false flag.
    /// </summary>
    [MergeDocumentHelper("WidgetCustomerCreateWelcome", "Widget-Customer Account Create Welcome", false, "Name,CustomerName,YouCompanyName")]
    WidgetCustomerCreateWelcomeSubject = 97,
    
    /// <summary>
    /// Adds CardNumber and CardExp to the Widget base, and CustomerCardExpired at values 101 to 103
    /// has exactly this list.
    /// </summary>
    [MergeDocumentHelper("CustomerCardExpiring", "Customer Credit Card Expiring", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp")]
    CustomerCardExpiringTextBody = 98,
    [MergeDocumentHelper("CustomerCardExpiring", "Customer Credit Card Expiring", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp")]
    CustomerCardExpiringHtmlBody = 99,
    [MergeDocumentHelper("CustomerCardExpiring", "Customer Credit Card Expiring", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp")]
    CustomerCardExpiringSubject = 100,
    
    [MergeDocumentHelper("CustomerCardExpired", "Customer Credit Card Expired", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp")]
    CustomerCardExpiredTextBody = 101,
    [MergeDocumentHelper("CustomerCardExpired", "Customer Credit Card Expired", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp")]
    CustomerCardExpiredHtmlBody = 102,
    [MergeDocumentHelper("CustomerCardExpired", "Customer Credit Card Expired", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp")]
    CustomerCardExpiredSubject = 103,
    
    /// <summary>
    /// Adds InvoiceNumber and InvoiceBalance after the card names, giving seven, and
    /// CustomerCardChargeCreditTopup at values 113 to 115 uses the same seven.
    /// </summary>
    [MergeDocumentHelper("CustomerCardCharge24hrs", "Customer Credit Card Charge next 24hrs", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp,InvoiceNumber,InvoiceBalance")]
    CustomerCardCharge24hrsTextBody = 104,
    [MergeDocumentHelper("CustomerCardCharge24hrs", "Customer Credit Card Charge next 24hrs", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp,InvoiceNumber,InvoiceBalance")]
    CustomerCardCharge24hrsHtmlBody = 105,
    [MergeDocumentHelper("CustomerCardCharge24hrs", "Customer Credit Card Charge next 24hrs", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp,InvoiceNumber,InvoiceBalance")]
    CustomerCardCharge24hrsSubject = 106,
    
    /// <summary>
    /// Adds MerchantNote to the seven names of the 24hrs run, and CustomerCardChargeFailed has the
    /// same eight. The client-facing CardCharged run uses MerchantErrorNote, ChargeAmount and
    /// ChargeCurrency instead, so the two families share only Name, CardNumber and CardExp.
    /// </summary>
    [MergeDocumentHelper("CustomerCardCharged", "Customer Credit Card Charged", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp,InvoiceNumber,InvoiceBalance,MerchantNote")]
    CustomerCardChargedTextBody = 107,
    [MergeDocumentHelper("CustomerCardCharged", "Customer Credit Card Charged", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp,InvoiceNumber,InvoiceBalance,MerchantNote")]
    CustomerCardChargedHtmlBody = 108,
    [MergeDocumentHelper("CustomerCardCharged", "Customer Credit Card Charged", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp,InvoiceNumber,InvoiceBalance,MerchantNote")]
    CustomerCardChargedSubject = 109,
    
    /// <summary>
    /// Arguments match CustomerCardCharged exactly apart from key and title.
    /// </summary>
    [MergeDocumentHelper("CustomerCardChargeFailed", "Customer Credit Card Charge Failed", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp,InvoiceNumber,InvoiceBalance,MerchantNote")]
    CustomerCardChargeFailedTextBody = 110,
    [MergeDocumentHelper("CustomerCardChargeFailed", "Customer Credit Card Charge Failed", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp,InvoiceNumber,InvoiceBalance,MerchantNote")]
    CustomerCardChargeFailedHtmlBody = 111,
    [MergeDocumentHelper("CustomerCardChargeFailed", "Customer Credit Card Charge Failed", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp,InvoiceNumber,InvoiceBalance,MerchantNote")]
    CustomerCardChargeFailedSubject = 112,
    
    /// <summary>
    /// Same seven names as the 24hrs charge run, without the MerchantNote that the charged and
    /// failed runs add.
    /// </summary>
    [MergeDocumentHelper("CustomerCardChargeCreditTopup", "Customer Credit Card Charged Topup", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp,InvoiceNumber,InvoiceBalance")]
    CustomerCardChargeCreditTopupTextBody = 113,
    [MergeDocumentHelper("CustomerCardChargeCreditTopup", "Customer Credit Card Charged Topup", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp,InvoiceNumber,InvoiceBalance")]
    CustomerCardChargeCreditTopupHtmlBody = 114,
    /// <summary>
    /// The last member, at 115. Since 115 % 3 = 1, it is a Subject under the shifted pattern that
    /// starts at 86, and a run appended after it would take 116, 117 and 118.
    /// </summary>
    [MergeDocumentHelper("CustomerCardChargeCreditTopup", "Customer Credit Card Charged Topup", false, "Name,CustomerName,YouCompanyName,CardNumber,CardExp,InvoiceNumber,InvoiceBalance")]
    CustomerCardChargeCreditTopupSubject = 115,
}
