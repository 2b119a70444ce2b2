/*
 * Completes parsed consignment status records against stored data before they are validated. For
 * each record it normalises the status name and converts it to the enum, stamps the import rule
 * and its agent client, looks up the matching consignment's id, and turns the status date into UTC
 * using the rule's time zone. A missing date is first replaced with the current time in that zone.
 * ValidateConsignmentStatusImport later reads statusEnum and IdConsignment, so this method has to
 * run first.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.ConsignmentStatus.Dto;

namespace DortaNix.Common.ImportFramework.ConsignmentStatus
{
    public class DataLookupConsignmentStatusImport
    {
        ImportRuleFormatRulesDto formatDto;

        /// <summary>
        /// A null format DTO is replaced with a default one, so GetTimeZoneInfo can always be
        /// called below.
        /// </summary>
        public DataLookupConsignmentStatusImport(ImportRuleFormatRulesDto formatDto)
        {
            if (formatDto == null)
                formatDto = new ImportRuleFormatRulesDto();

            this.formatDto = formatDto;
        }

        public void DataChecksData(List<ConsignmentStatusImportDto> dtoList,long idClient, long idImportRule)
        {
            foreach (ConsignmentStatusImportDto item in dtoList)
            {
                item.ConsignmentCurrentStatus = ConsignmentHelper.ConfirmSystemConsignmentStatusName(idClient, item.ConsignmentCurrentStatus);

                try
                {
                    // An empty status leaves statusEnum at its constructor value, InDepotSilient.
                    // A name that fails to convert falls back to the same value, and the empty
                    // catch absorbs any exception, so the record is later reported as
                    // StatusMissing.
                    if (item.ConsignmentCurrentStatus != string.Empty)
                    {
                        item.statusEnum = item.ConsignmentCurrentStatus.ToEnum<DortaNix.Common.Enumerator.ConsignmentStatus>(DortaNix.Common.Enumerator.ConsignmentStatus.InDepotSilient);
                    }
                }
                catch { }

                // Rule id and agent client are set only for positive ids; otherwise they keep
                // their constructor value of zero.
                if (idImportRule > 0)
                {
                    item.ConsignmentStatusIdImportRule = idImportRule;

                    long AgentIdClient = ImportRuleHelper.GetAgentIdClientFromImportRule(idImportRule);

                    if (AgentIdClient > 0)
                    {
                        item.AgentIdClient = AgentIdClient;
                    }
                }

                // lookup the consignment
                LookupConsignmentFromImportDataResultDto ConsignmentCollection = ConsignmentHelper.LookupConsignmentFromImportData(item.UniqueId, item.Id, item.ConsignmentNumber, idClient);

                // Only the first match is used; with no match IdConsignment stays 0, which
                // validation reports as ConsignmentMissing.
                if (ConsignmentCollection.Coll.Count > 0)
                {
                    item.IdConsignment = ConsignmentCollection.Coll[0].IdConsignment;
                }

                // An unparseable or empty date string reads as DateTime.MinValue, so it is
                // replaced with the current time expressed in the rule's time zone.
                if(item.ConsignmentCurrentStatusDateDateTime == DateTime.MinValue)
                {
                    item.ConsignmentCurrentStatusDateDateTime = (DateTime.UtcNow).ConvertTimeFromUtc(formatDto.GetTimeZoneInfo());
                }

                // Whether parsed or defaulted, the date is treated as local to the rule's zone and
                // is stored back through the setter as UTC text.
                item.ConsignmentCurrentStatusDateDateTime = item.ConsignmentCurrentStatusDateDateTime.ConvertTimeToUtc(formatDto.GetTimeZoneInfo());
            }
        }
    }
}
