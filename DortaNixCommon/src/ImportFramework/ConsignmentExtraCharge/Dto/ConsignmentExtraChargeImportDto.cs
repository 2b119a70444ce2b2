/*
 * Carries one extra charge for a consignment as imported text, together with import-only state
 * excluded from XML and JSON. Its time is held as a string and read or written through
 * ExtraChargeTimeDateTime, using the assigned culture's override format when present.
 */
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DortaNix.Common.ImportFramework.ConsignmentExtraCharge.Dto;

public class ConsignmentExtraChargeImportDto
{
    /// <summary>
    /// The parameterless form is what CSV reading uses; it leaves Culture null until the adapter
    /// assigns it.
    /// </summary>
    public ConsignmentExtraChargeImportDto() : this(null)
    {
    }

    public ConsignmentExtraChargeImportDto(TimeCultureDto culture)
    {
        Culture = culture;
        ConsignmentNumber = string.Empty;
        UniqueId = string.Empty;
        ExtraChargeDriverNotes = string.Empty;
        ExtraChargeName = string.Empty;
        ExtraChargeValue = string.Empty;
        ExtraChargeTime = string.Empty;
        ExtraCreatedBy = string.Empty;
        UniqueIdExtraCharge = string.Empty;
        ExportDate = string.Empty;
        Id = string.Empty;
        ValidationErrors = new List<ConsignmentExtraChargeValidationError>();
        // 0 means no consignment has been linked yet.
        IdConsignment = 0;
        ExtraChargeApiImportTag = string.Empty;
        ExtraChargeIdImportRule = 0;
    }

    [XmlIgnore]
    [JsonIgnore]
    public List<ConsignmentExtraChargeValidationError> ValidationErrors { get; set; }

    [XmlIgnore]
    [JsonIgnore]
    public TimeCultureDto Culture { get; set; }

    [XmlIgnore]
    [JsonIgnore]
    public long IdConsignment { get; set; }

    public string ConsignmentNumber { get; set; }

    public string UniqueId { get; set; }

    public string Id { get; set; }

    public string ExtraChargeDriverNotes { get; set; }

    public string ExtraChargeName { get; set; }

    public string ExtraChargeValue { get; set; }

    public string ExtraChargeTime { get; set; }

    public string ExtraCreatedBy { get; set; }

    public string UniqueIdExtraCharge { get; set; }

    public string ExportDate { get; set; }

    /// <summary>
    /// Serialized as ApiImportTag in both XML and JSON, while CSV mapping still uses the property
    /// name.
    /// </summary>
    [ApiRequestDtoHelper("A tag that can be used to assist with generating advanced export rules. Max length: 50", false, "ApiImportTag")]
    [XmlElement("ApiImportTag")]
    [JsonProperty(PropertyName = "ApiImportTag")]
    public string ExtraChargeApiImportTag { get; set; }

    [XmlIgnore]
    [JsonIgnore]
    public long ExtraChargeIdImportRule { get; set; }

    [XmlIgnore]
    [JsonIgnore]
    public DateTime ExtraChargeTimeDateTime
    {
        get
        {
            // Parsing uses the assigned culture, with DateTime.MinValue passed as the fallback for
            // text that cannot be converted.
            return ExtraChargeTime.ConvertDateTimeString(Culture, DateTime.MinValue);
        }
        set
        {
            // With no culture or no override, the fixed minute-precision pattern below is used, so
            // seconds are dropped.
            if (Culture != null && !string.IsNullOrEmpty(Culture.OverrideDateTimeFormatString))
            {
                ExtraChargeTime = value.ToString(Culture.OverrideDateTimeFormatString);
            }
            else
            {
                ExtraChargeTime = value.ToString("yyyy-MM-dd HH:mm");
            }
        }
    }
}
