/*
 * Fills in and normalises each imported proof-of-delivery record before validation. It resolves
 * the consignment, flags pickup-related deliveries, infers a received time when none was supplied,
 * resolves or decodes image files, and converts times to UTC. A single method walks the list and
 * changes each dto in place. The only shared state is the format rules object, whose time zone
 * drives every conversion between UTC and local time. Times are worked out in that local zone and
 * converted to UTC near the end of each iteration, so any step that compares or sets local times
 * must stay before that conversion.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using Enumerator=DortaNix.Common.Enumerator;

using Tools=DortaNix.Common.Tools;

using DataAssistance=global::DortaNix.Common.DataAssistance;
using ImportFramework=global::DortaNix.Common.ImportFramework;

namespace DortaNix.Common.ImportFramework.ConsignmentPod
{
  public class DataLookupConsignmentPodImport
  {
    /// <summary>
    /// Supplies the time zone for every UTC/local conversion; the constructor makes sure it is
    /// never null.
    /// </summary>
    private DortaNix.Common.Dto.ImportRuleFormatRulesDto formatDto = null;

    public DataLookupConsignmentPodImport(DortaNix.Common.Dto.ImportRuleFormatRulesDto formatDto)
    {
      // A null argument is replaced with a default rules object, so GetTimeZoneInfo can later be
      // called without null checks.
      if (formatDto == null)
      {
        formatDto = new DortaNix.Common.Dto.ImportRuleFormatRulesDto();
      }
      this.formatDto = formatDto;
    }

    /// <summary>
    /// An idImportRule of zero or less skips the agent lookup, the file path resolution and the
    /// stamping of rule and agent on the dto.
    /// </summary>
    public void DataChecksData(List<ImportFramework.ConsignmentPod.Dto.ConsignmentPodImportDto> dtoList, long idClient, long idImportRule)
    {
      foreach (ImportFramework.ConsignmentPod.Dto.ConsignmentPodImportDto dto in dtoList)
      {
        // Stays zero when no import rule is given, which disables the agent pickup check and the
        // AgentIdClient assignment further down.
        long agentIdClient = 0;
        if (idImportRule > 0)
        {
          agentIdClient = DataAssistance.ImportRuleHelper.GetAgentIdClientFromImportRule(idImportRule);
        }
        DortaNix.Common.Dto.LookupConsignmentFromImportDataResultDto resultDto = DataAssistance.ConsignmentHelper.LookupConsignmentFromImportData(dto.UniqueId, dto.Id, dto.ConsignmentNumber, idClient);
        // The first match wins. With no match, IdConsignment keeps whatever the import supplied,
        // and the consignment query below may then return nothing.
        if (resultDto.Coll.Count > 0)
        {
          dto.IdConsignment = resultDto.Coll[0].IdConsignment;
        }

        BusinessObjects.ConsignmentQuery query = new BusinessObjects.ConsignmentQuery();
        query.Where(query.IdConsignment.Equal(dto.IdConsignment));
        // Only these three columns are selected, and they are the only ones the later steps read
        // from coll[0].
        query.Select(query.ConsignExpectedDeliveryDate, query.IsPickupRequest, query.IdClient);
        BusinessObjects.ConsignmentCollection coll = new BusinessObjects.ConsignmentCollection();
        coll.Load(query);
        // A null pickup flag counts as false, so such consignments fall through to the agent
        // mapping check.
        if (coll.Count > 0 && coll[0].IsPickupRequest.GetValueOrDefault(false))
        {
          {
            dto.PickupRelated = true;
          }
        }
        else
        {
          // The record is pickup-related only if this agent has at least one mapping row for the
          // consignment flagged as a pickup, and no row whose flag is null or false.
          if (agentIdClient > 0)
          {
            try
            {
              BusinessObjects.ConsignmentAgentMapQuery query2 = new BusinessObjects.ConsignmentAgentMapQuery("q");
              query2.Where
              (
                query2.ParentIdConsignment.Equal(dto.IdConsignment),
                query2.AgentIdClient.Equal(agentIdClient),
                query2.ConsignmentAgentMapPickupReq.Equal(true)
              );

              // For example, rows (true, false) give counts 1 then 1, so the record is not
              // pickup-related. Rows (true, true) give 1 then 0, so it is.
              if (query2.GetRecordCount() > 0)
              {
                // A fresh query object is built so the second count does not inherit the first
                // query's pickup condition.
                query2 = new BusinessObjects.ConsignmentAgentMapQuery("q");
                query2.Where
                (
                  query2.ParentIdConsignment.Equal(dto.IdConsignment),
                  query2.AgentIdClient.Equal(agentIdClient),
                  query2.Or
                  (
                    query2.ConsignmentAgentMapPickupReq.IsNull(),
                    query2.ConsignmentAgentMapPickupReq.Equal(false)
                  )
                );
                if (query2.GetRecordCount() <= 0)
                  dto.PickupRelated = true;
              }
            }
            catch (Exception X)
            {
              // A failure here is logged, and processing continues with PickupRelated left
              // unchanged.
              X.Log();
            }
          }
        }
        
        // Inference runs only when the supplied received time is null, empty or parsed to
        // MinValue.
        if (dto.ReceivedTime == null || dto.ReceivedTime == string.Empty || dto.ReceivedTimeDateTime == DateTime.MinValue)
        {
          if (dto.IdConsignment > 0 && coll.Count > 0)
          {
            if (coll[0].ConsignExpectedDeliveryDate.HasValue)
            {
              // This is the starting guess: the expected delivery date in the rules' local zone.
              // Without a date the guess stays MinValue.
              dto.ReceivedTimeDateTime = coll[0].ConsignExpectedDeliveryDate.Value.ConvertTimeFromUtc(this.formatDto.GetTimeZoneInfo());
            }

            //lets check if the status change has had a milestone change after or near this so we can determine when this event happened

            bool gotClosestTime = coll[0].IdClient.GetValueOrDefault(0) != DortaNix.Common.Consts.MideRioIdClient;

            // Despite its name, gotClosestTime is true while a better time is still being sought.
            // It starts false only for the client in Consts.MideRioIdClient. Each branch that
            // finds a time sets it false, which skips the fallback block below.
            if (gotClosestTime)
            {
              BusinessObjects.ConsignmentStatusChangeQuery statusChangeQuery = new BusinessObjects.ConsignmentStatusChangeQuery();

              // The first choice is the earliest non-cancelled status change into Completed or
              // Delivered.
              statusChangeQuery.Where
              (
                statusChangeQuery.IdConsignment.Equal(dto.IdConsignment),
                statusChangeQuery.ConsignmentCurrentStatus.In(Enumerator.ConsignmentStatus.Completed.ToInt(), Enumerator.ConsignmentStatus.Delivered.ToInt()),
                statusChangeQuery.ConsignmentStatusChangeStatus.NotEqual(Enumerator.ConsignmentStatusChangeStatus.Cancelled.ToInt())
              );
              statusChangeQuery.OrderBy(statusChangeQuery.ConsignmentStatusChangeDate.Ascending);

              BusinessObjects.ConsignmentStatusChangeCollection statusChangeColl = new BusinessObjects.ConsignmentStatusChangeCollection();
              statusChangeColl.Load(statusChangeQuery);
              if (statusChangeColl.Count > 0)
              {
                dto.ReceivedTimeDateTime = statusChangeColl[0].ConsignmentStatusChangeDate.ConvertTimeFromUtc(this.formatDto.GetTimeZoneInfo());
                gotClosestTime = false;
              }
              else
              {
                // POD records and images are searched only from a known starting guess. With
                // MinValue they are skipped, and the fallback block below applies.
                if (dto.ReceivedTimeDateTime != DateTime.MinValue)
                {
                  BusinessObjects.ConsignmentPodQuery consignmentPodQuery = new BusinessObjects.ConsignmentPodQuery();

                  // Looks for the earliest POD date strictly after the guess. The guess is
                  // converted back to UTC for the comparison, matching how the stored dates are
                  // read with ConvertTimeFromUtc.
                  consignmentPodQuery.Where
                  (
                    consignmentPodQuery.IdConsignment.Equal(dto.IdConsignment),
                    consignmentPodQuery.ConsignmentPodDate.GreaterThan(dto.ReceivedTimeDateTime.ConvertTimeToUtc(this.formatDto.GetTimeZoneInfo()))
                  );

                  consignmentPodQuery.OrderBy(consignmentPodQuery.ConsignmentPodDate.Ascending);

                  BusinessObjects.ConsignmentPodCollection consignmentPodColl = new BusinessObjects.ConsignmentPodCollection();
                  consignmentPodColl.Load(consignmentPodQuery);
                  if (consignmentPodColl.Count > 0)
                  {
                    dto.ReceivedTimeDateTime = consignmentPodColl[0].ConsignmentPodDate.ConvertTimeFromUtc(this.formatDto.GetTimeZoneInfo());
                    gotClosestTime = false;
                  }
                  else
                  {
                    // The last choice in this chain is the earliest image created after the guess.
                    BusinessObjects.ConsignmentImageQuery imageQuery = new BusinessObjects.ConsignmentImageQuery();
                    imageQuery.Where
                    (
                      imageQuery.IdConsignment.Equal(dto.IdConsignment),
                      imageQuery.ConsignmentImageCreatedDate.GreaterThan(dto.ReceivedTimeDateTime.ConvertTimeToUtc(this.formatDto.GetTimeZoneInfo()))
                    );

                    imageQuery.OrderBy(imageQuery.ConsignmentImageCreatedDate.Ascending);

                    BusinessObjects.ConsignmentImageCollection imageColl = new BusinessObjects.ConsignmentImageCollection();
                    imageColl.Load(imageQuery);
                    if (imageColl.Count > 0)
                    {
                      dto.ReceivedTimeDateTime = imageColl[0].ConsignmentImageCreatedDate.ConvertTimeFromUtc(this.formatDto.GetTimeZoneInfo());
                      gotClosestTime = false;
                    }
                  }
                }
              }
            }

            // This runs when nothing nearer was found. The latest non-cancelled status change is
            // used only if it is later than the current guess.
            if (gotClosestTime)
            {
              BusinessObjects.ConsignmentStatusChangeQuery statusChangeQuery = new BusinessObjects.ConsignmentStatusChangeQuery();

              statusChangeQuery.Where
              (
                statusChangeQuery.IdConsignment.Equal(dto.IdConsignment),
                statusChangeQuery.ConsignmentStatusChangeStatus.NotEqual(Enumerator.ConsignmentStatusChangeStatus.Cancelled.ToInt())
              );
              statusChangeQuery.OrderBy(statusChangeQuery.ConsignmentStatusChangeDate.Descending);
              // Descending order with page size one fetches just the most recent change.
              statusChangeQuery.es.PageNumber = 1;
              statusChangeQuery.es.PageSize = 1;

              BusinessObjects.ConsignmentStatusChangeCollection statusChangeColl = new BusinessObjects.ConsignmentStatusChangeCollection();
              statusChangeColl.Load(statusChangeQuery);
              if (statusChangeColl.Count > 0 && statusChangeColl[0].ConsignmentStatusChangeDate.ConvertTimeFromUtc(this.formatDto.GetTimeZoneInfo()) > dto.ReceivedTimeDateTime)
                dto.ReceivedTimeDateTime = statusChangeColl[0].ConsignmentStatusChangeDate.ConvertTimeFromUtc(this.formatDto.GetTimeZoneInfo());

              if (dto.ReceivedTimeDateTime != DateTime.MinValue)
              {
                // Weekend dates roll forward to Monday, keeping the time of day; for example,
                // Saturday 14:00 becomes Monday 14:00.
                while (dto.ReceivedTimeDateTime.DayOfWeek == DayOfWeek.Saturday || dto.ReceivedTimeDateTime.DayOfWeek == DayOfWeek.Sunday)
                {
                  dto.ReceivedTimeDateTime = dto.ReceivedTimeDateTime.AddDays(1);
                }

                // Rolling forward can pass the current local time, so the result is capped at now.
                if (dto.ReceivedTimeDateTime > DateTime.UtcNow.ConvertTimeFromUtc(this.formatDto.GetTimeZoneInfo()))
                  dto.ReceivedTimeDateTime = DateTime.UtcNow.ConvertTimeFromUtc(this.formatDto.GetTimeZoneInfo());
              }
            }
          }
          // This guard covers every path: a time still at MinValue, or one in the future, becomes
          // the current local time.
          if (dto.ReceivedTimeDateTime == DateTime.MinValue || (dto.ReceivedTimeDateTime > DateTime.UtcNow.ConvertTimeFromUtc(this.formatDto.GetTimeZoneInfo())))
            dto.ReceivedTimeDateTime = DateTime.UtcNow.ConvertTimeFromUtc(this.formatDto.GetTimeZoneInfo());
        }

        if (idImportRule > 0)
        {
          // An existing file object is kept. Only a named but unresolved file is looked up by
          // client, rule and unique name.
          if (dto.PodFileName != string.Empty)
          {
            if (dto.ImagePodFile == null)
              dto.ImagePodFile = DataAssistance.ImportHelper.GetFullFilePathFromUniqueName(idClient, idImportRule, dto.PodFileName);
          }

          if (dto.SignatureFileName != string.Empty)
          {
            if (dto.ImageSignatureFile == null)
              dto.ImageSignatureFile = DataAssistance.ImportHelper.GetFullFilePathFromUniqueName(idClient, idImportRule, dto.SignatureFileName);
          }

          dto.ConsignmentPodIdImportRule = idImportRule;

          if (agentIdClient > 0)
            dto.AgentIdClient = agentIdClient;
        }

        // desc holds the fallback POD type, chosen by which Base64 images were present. It is only
        // used at the PodType defaulting step below.
        string desc = string.Empty;

        // Base64 is decoded only when no POD file was resolved from the import rule.
        if (dto.ImagePodFile == null && (dto.Base64PodImage != null && dto.Base64PodImage != string.Empty))
        {
          if (desc == string.Empty)
            desc = Enumerator.PodTypes.SignedOnPaper.ToDisplayName();
          
          // When no name is given, a random GUID name with a .tif extension is generated.
          if (dto.PodFileName == string.Empty)
            dto.PodFileName = Guid.NewGuid().ToString() + ".tif";
          
          try
          {
            dto.ImagePodFile = HelperMethods.ConvertBase64ToFile(dto.Base64PodImage, dto.PodFileName);
          }
          catch(Exception X)
          {
            X.ToString();
            // ValidateConsignmentPodImport checks this marker name to raise
            // FailedBase64PodImageConversion.
            dto.PodFileName = "Failed Base64 Conversion";
          }
			    try
			    {
            // Converts the image to TIFF CCITT Group 4 when needed. The file at fDto.FullPath is
            // copied over the POD image path and then deleted. Any exception in this block is
            // caught and ignored.
            DortaNix.Common.Dto.FileLocationDto fDto = Tools.ImageTools.CheckForRequiredConversion(dto.ImagePodFile, Enumerator.ImageExportType.TiffCcittGroup4);
            File.Copy(fDto.FullPath, dto.ImagePodFile.FullPath, true);
            File.Delete(fDto.FullPath);
			    }
			    catch (Exception X)
			    {
				    X.ToString();
			    }
        }

        // The size check runs on any POD image, whether resolved from the rule or decoded above.
        // It is labelled "I_" plus the rule id.
        if (dto.ImagePodFile != null)
          Tools.ImageTools.CheckImageFileSize(dto.ImagePodFile, idClient, "I_" + idImportRule.ToString());

        if (dto.ImageSignatureFile == null && (dto.Base64SignatureImage != null && dto.Base64SignatureImage != string.Empty))
        {
          // A signature overrides the signed-on-paper description, so a record with both Base64
          // images defaults to Complete.
          desc = Enumerator.PodTypes.Complete.ToDisplayName();

          if (dto.SignatureFileName == string.Empty)
            dto.SignatureFileName = Guid.NewGuid().ToString() + ".png";

          try
          {
            dto.ImageSignatureFile = HelperMethods.ConvertBase64ToFile(dto.Base64SignatureImage, dto.SignatureFileName);
          }
          catch (Exception X)
          {
            X.ToString();
            // Same marker as for the POD image, here checked to raise
            // FailedBase64SingatureImageConversion.
            dto.SignatureFileName = "Failed Base64 Conversion";
          }
        }
        
        if (dto.ReceivedBy == string.Empty)
          dto.ReceivedBy = "Unknown";

        // The confirmed name replaces the imported one. If it comes back null or empty, the
        // defaulting step below chooses a type.
        dto.PodType = DataAssistance.ConsignmentPodHelper.ConfirmSystemConsignmentPodTypeName(idClient, dto.PodType);
        
        // From here on, all times are UTC. The received time is always converted; the other two
        // only when set, so MinValue still means not set.
        dto.ReceivedTimeDateTime = dto.ReceivedTimeDateTime.ConvertTimeToUtc(this.formatDto.GetTimeZoneInfo());
        if (dto.PodGeoReadTimeDateTime != DateTime.MinValue)
          dto.PodGeoReadTimeDateTime = dto.PodGeoReadTimeDateTime.ConvertTimeToUtc(this.formatDto.GetTimeZoneInfo());
        if (dto.ArrivalTimeDateTime != DateTime.MinValue)
          dto.ArrivalTimeDateTime = dto.ArrivalTimeDateTime.ConvertTimeToUtc(this.formatDto.GetTimeZoneInfo());

        // With no Base64 image, the enum name of Complete is used; otherwise the display name
        // chosen above is used.
        if (dto.PodType == null || dto.PodType == string.Empty)
          dto.PodType = desc == string.Empty ? Enumerator.PodTypes.Complete.ToString() : desc;

        // The trimmed driver name is matched to a user for this client. No match, or an IdUser of
        // zero, leaves IdUser unchanged.
        if (dto.DriverName != null && dto.DriverName.Trim() != string.Empty)
        {
          DortaNix.Common.Dto.AgentEmployeeResultDto agentEmployeeResultDto = DataAssistance.ClientHelper.GetUserAgentFromName(idClient, dto.DriverName.Trim());

          if (agentEmployeeResultDto != null && agentEmployeeResultDto.IdUser > 0)
            dto.IdUser = agentEmployeeResultDto.IdUser;
        }
      }
    }
  }
}
