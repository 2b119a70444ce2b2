/*
 * Declares the scan import targets, the scan field identifiers and the scan validation codes. Each
 * attributed ScanLevel member carries a ScanLevelEnum attribute that pairs the Scan target with a
 * label. ScanValidationError members have fixed numbers and message text, so their values do not
 * shift when members are added.
 */
using DortaNix.Common.ImportFramework.Scans;
using DortaNix.Common.Attributes;
using System;

namespace DortaNix.Common.ImportFramework.Scans.Dto
{
  /// <summary>
  /// Scan is 0 and Unknown is 1, so default(ScanImportObjectMap) is Scan, not Unknown.
  /// </summary>
  public enum ScanImportObjectMap
  {
    Scan,
    Unknown
  }

  /// <summary>
  /// Like OrderLevel, this starts at 1, which makes DataGroup 2, ScanGroup 3 and ConsignmentNumber
  /// 4. Later values follow declaration order.
  /// </summary>
  public enum ScanLevel
  {
    /// <summary>
    /// Unknown, DataGroup and ScanGroup carry no attribute and so have no target or label.
    /// </summary>
    Unknown = 1,
    DataGroup,
    ScanGroup,
    /// <summary>
    /// Every attributed member below uses the Scan target. Only the label tells them apart.
    /// </summary>
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Consignment Number")]
    ConsignmentNumber,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Unique ID")]
    UniqueId,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Scan Time")]
    ScanTime,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Scan Barcode")]
    BarcodeValue,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Scan Type")]
    ScanType,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Location Scan Base")]
    ScanLocation,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Scan By")]
    ScanedBy,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Scan Unique ID")]
    UniqueIdScan,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Export Date")]
    ExportDate,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Location Scan Destination")]
    ScanDestLocation,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Vehicle Name")]
    ScanVehicleName,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Vehicle Rego")]
    ScanVehicleRego,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Vehicle Aka")]
    ScanVehicleAka,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Scan Tag")]
    ScanTag,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Scan User Comment")]
    ScanComment,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Location Scan Destination (Short)")]
    ScanDestLocationShort,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Location Scan Base (Short)")]
    ScanLocationShort,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Scan Agent Name")]
    AgentName,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Scan Agent Code")]
    AgentAccountCode,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Length Checked")]
    ScanEventWeightCheckLength,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Width Checked")]
    ScanEventWeightCheckWidth,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Height Checked")]
    ScanEventWeightCheckHeight,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Weight Checked")]
    ScanEventWeight,
    [ScanLevelEnum(ScanImportObjectMap.Scan, "Alternate Barcode")]
    BarcodeAlternateValue
  }

  /// <summary>
  /// The codes are set explicitly (2150 and 2151), and KeyValueListEnumHelper attaches a message to
  /// each. The zone errors use 2950 and 2951.
  /// </summary>
  public enum ScanValidationError
  {
    [KeyValueListEnumHelper("missing barcode value")]
    BarcodeMissing = 2150,
    [KeyValueListEnumHelper("missing (or unknown) scan type")]
    ScanTypeMissing = 2151
  }
}
