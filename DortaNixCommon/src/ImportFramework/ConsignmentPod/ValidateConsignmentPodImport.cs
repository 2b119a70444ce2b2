/*
 * Checks each POD record after the lookup step and adds validation errors for a missing
 * consignment, a missing image, failed Base64 conversions and a missing POD type. It relies on the
 * marker file name set by the lookup step. As a side effect, it defaults an empty POD type to
 * Complete when a POD image exists.
 */
using System.Collections.Generic;

using Dto=DortaNix.Common.Dto;
using Common=DortaNix.Common;
using Enumerator=DortaNix.Common.Enumerator;

using Tools=DortaNix.Common.Tools;

using BusinessObjects=global::BusinessObjects;
using DataAssistance=global::DortaNix.Common.DataAssistance;
using ImportFramework=global::DortaNix.Common.ImportFramework;

namespace DortaNix.Common.ImportFramework.ConsignmentPod
{
  public class ValidateConsignmentPodImport
  {
    public void ValidateData(List<ImportFramework.ConsignmentPod.Dto.ConsignmentPodImportDto> dtoList)
    {
      foreach (ImportFramework.ConsignmentPod.Dto.ConsignmentPodImportDto dto in dtoList)
      {
        ValidateMissingData(dto);
      }
    }

    private void ValidateMissingData(ImportFramework.ConsignmentPod.Dto.ConsignmentPodImportDto dto)
    {
      // Zero means neither the lookup nor the import supplied a consignment.
      if (dto.IdConsignment == 0)
        dto.ValidationErrors.Add(ImportFramework.ConsignmentPod.Dto.ConsignmentPodValidationError.ConsignmentMissing);

      // An image is not required when the POD type is LeftAsInstructed, or when the delivery type
      // is SignOnFile or AttemptDeliveryAdmin.
      if (dto.ImagePodFile == null && dto.ImageSignatureFile == null && dto.PodType != Enumerator.PodTypes.LeftAsInstructed.ToDisplayName() && dto.DeliveryType != "SignOnFile" && dto.DeliveryType != "AttemptDeliveryAdmin")
        dto.ValidationErrors.Add(ImportFramework.ConsignmentPod.Dto.ConsignmentPodValidationError.ImageMissing);

      if (dto.PodFileName == "Failed Base64 Conversion")
        dto.ValidationErrors.Add(ImportFramework.ConsignmentPod.Dto.ConsignmentPodValidationError.FailedBase64PodImageConversion);

      if (dto.SignatureFileName == "Failed Base64 Conversion")
        dto.ValidationErrors.Add(ImportFramework.ConsignmentPod.Dto.ConsignmentPodValidationError.FailedBase64SingatureImageConversion);

      // An empty type with no POD image is an error; with an image it defaults to Complete. A null
      // PodType matches neither branch.
      if (dto.PodType == string.Empty && dto.ImagePodFile == null)
        dto.ValidationErrors.Add(ImportFramework.ConsignmentPod.Dto.ConsignmentPodValidationError.PodTypeMissing);
      else if (dto.PodType == string.Empty)
        dto.PodType = Enumerator.PodTypes.Complete.ToString();
    }
  }
}
