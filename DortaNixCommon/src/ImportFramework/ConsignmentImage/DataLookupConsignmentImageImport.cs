/*
 * Fills in parsed image DTOs in place before validation. For each DTO it resolves the consignment,
 * defaults a missing image time to now in the format's time zone, normalises the image type, and
 * finds the image file from its name or decodes base64 data. It then records the import rule and
 * its agent client and converts the times to UTC. The order matters: the default time is written
 * as local time and converted with the rest at the end. Base64 data is decoded only when no file
 * was found by name. A failed decode leaves a marker name that ValidateConsignmentImageImport
 * checks.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.ConsignmentImage.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentImage
{
    public class DataLookupConsignmentImageImport
    {
        private readonly ImportRuleFormatRulesDto formatDto;

        public DataLookupConsignmentImageImport(ImportRuleFormatRulesDto formatDto)
        {
            // A null format falls back to default settings, so GetTimeZoneInfo can be called
            // without null checks.
            if (formatDto == null)
                formatDto = new ImportRuleFormatRulesDto();

            this.formatDto = formatDto;
        }


        public void DataChecksData(List<ConsignmentImageImportDto> dtoList, long idClient, long idImportRule)
        {
            foreach (var dto in dtoList)
            {
                var importConsignment = ConsignmentHelper.LookupConsignmentFromImportData(dto.UniqueId, dto.Id, dto.ConsignmentNumber, idClient);
                // Only the first match is used. With no match, IdConsignment stays 0, which
                // validation reports as a missing consignment.
                if (importConsignment.Coll.Count > 0)
                    dto.IdConsignment = importConsignment.Coll[0].IdConsignment;

                // MinValue is the getter's fallback when ImageTime is empty or can't be parsed.
                if (dto.ImageTimeDateTime == DateTime.MinValue)
                    dto.ImageTimeDateTime = DateTime.UtcNow.ConvertTimeFromUtc(formatDto.GetTimeZoneInfo());

                // The stored text is replaced by the display name of the parsed enum, with
                // ConsignmentPhoto passed as the default.
                dto.ImageType = dto.ImageType.ToEnum(ConsignmentImageType.ConsignmentPhoto).ToDisplayName().ToString();

                //Use image import tools here to get image file from unique name weather its URL, Company bucket folder, Local driver
                if (dto.FileName != string.Empty && dto.ImageFile == null) dto.ImageFile = ImportHelper.GetFullFilePathFromUniqueName(idClient, idImportRule, dto.FileName);

                //Consignment image info
                if (idImportRule > 0)
                {
                    dto.ConsignmentImageIdImportRule = idImportRule;
                    var agentIdClient = ImportRuleHelper.GetAgentIdClientFromImportRule(idImportRule); //store agent so we can use the consignment in the relevent client
                    if (agentIdClient > 0)
                    {
                        dto.AgentIdClient = agentIdClient;
                    }
                }
                
                //Convert base 64 to image and store, use default name as guid.jpg
                if (dto.ImageFile == null && dto.Base64Image != null && dto.Base64Image != string.Empty)
                {
                    // A base64 image with no file name gets a new GUID name ending in ".jpg".
                    if (dto.FileName == string.Empty)
                        dto.FileName = Guid.NewGuid() + ".jpg";

                    try
                    {
                        dto.ImageFile = HelperMethods.ConvertBase64ToFile(dto.Base64Image, dto.FileName);
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                        // This exact text is matched by ValidateConsignmentImageImport to report
                        // FailedBase64ImageConversion, so both must stay identical.
                        dto.FileName = "Failed Base64 Conversion";
                    }
                }

                //Date time adjustment
                dto.ImageTimeDateTime = dto.ImageTimeDateTime.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
                // The geo read time is converted only when it was set; MinValue is left unchanged.
                if (dto.ImageGeoReadTimeDateTime != DateTime.MinValue)
                    dto.ImageGeoReadTimeDateTime = dto.ImageGeoReadTimeDateTime.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
            }
        }
    }
}
