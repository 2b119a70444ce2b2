/*
 * Finds and creates consignment image rows. The lookup matches a non-deleted image by consignment
 * and device key, rewrites its type as a side effect and returns its id, or returns 0 when there
 * is no match. The insert builds a new row from an import DTO, clamping future or unset times to
 * the current UTC time, and saves it pending export check and replication.
 */
using System;
using BusinessObjects;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.ConsignmentImage;
using DortaNix.Common.ImportFramework.ConsignmentImage.Dto;
using Consts = DortaNix.Common.Consts;

namespace DortaNix.Common.DataAssistance
{
    public class ConsignmentImageHelper
    {
        public static long ConsignmentImageExists(long idConsignment, string uniqueKey, string imageType)
        {
            // A null or empty device key cannot identify an image, so 0 is returned without
            // querying.
            if (uniqueKey == null || uniqueKey == string.Empty)
            {
                return 0;
            }
            ConsignmentImageQuery cimgQry = new ConsignmentImageQuery();
            cimgQry.ReadWriteDb();
            // Deleted images are excluded, so a key whose only match was deleted counts as absent.
            cimgQry
                .Where(cimgQry.IdConsignment == idConsignment,
                   cimgQry.ConsignmentUniqueDeviceKey == uniqueKey,
                    cimgQry.ConsignmentImageStatus != ConsignmentImageStatus.Deleted.ToString());

            ConsignmentImageCollection cimgColl = new ConsignmentImageCollection();
            cimgColl.Load(cimgQry);

            if (cimgColl.Count > 0)
            {
                // Only the first match is updated. An empty imageType falls back to the
                // ConsignmentPhoto display name; otherwise the text is parsed to
                // ConsignmentImageType and stored as its display name, so this check also saves a
                // type change.
                cimgColl[0].ConsignmentImageType = imageType == string.Empty ? ConsignmentImageType.ConsignmentPhoto.ToDisplayName().ToString() : imageType.ToEnum<ConsignmentImageType>().ToDisplayName();
                cimgColl[0].Save();

                return cimgColl[0].IdConsignmentImage;
            }
            return 0;
        }

        public static long InsertConsignmentImage(long idClient, ConsignmentImageImportDto dto, long idUser, long idTimeZone, long idFileLocation, string uniqueKey, ConsignmentImageAddedVia imageAddedVia, string apiImportTag, long idImportRule)
        {
            // Passes agentIdClient as 0, which the full overload treats as no agent, so the agent
            // column is left unset.
            return InsertConsignmentImage(idClient, dto, idUser, idTimeZone, idFileLocation, uniqueKey,
                imageAddedVia, apiImportTag, idImportRule, 0);
        }

        public static long InsertConsignmentImage(long idClient, ConsignmentImageImportDto dto, long idUser, long idTimeZone, long idFileLocation, string uniqueKey, ConsignmentImageAddedVia imageAddedVia, string apiImportTag, long idImportRule, long agentIdClient)
        {
            ConsignmentImage cImage = new ConsignmentImage();
            // The row is saved into the database group assigned to this client.
            cImage.ForceDataBaseGroup(ClientHelper.GetClientAssignedDatabaseGroup(idClient).ToInt());
            cImage.ConsignmentImageAddVia = imageAddedVia.ToString();
            cImage.ConsignmentImageCreatedBy = new UserHelper().GetDisplayName(idUser); // cant even use user drop down as might be replicated prior to driver ever logging in
            // For the system user, the import's own ImageBy name replaces the system account's
            // display name when one is given.
            if (idUser == Consts.SystemIdUser && dto.ImageBy != string.Empty)
            {
                cImage.ConsignmentImageCreatedBy = dto.ImageBy;
            }
            cImage.ConsignmentImageCreatedDate = dto.ImageTimeDateTime;
            // A time ahead of the server clock and an unset MinValue time both become UtcNow. For
            // example, a time 5 minutes in the future is replaced by the save time.
            if (cImage.ConsignmentImageCreatedDate > DateTime.UtcNow || dto.ImageTimeDateTime == DateTime.MinValue)
            {
                cImage.ConsignmentImageCreatedDate = DateTime.UtcNow;
            }

            if (idTimeZone > 0)
            {
                cImage.ConsignmentImageCreatedDateIdTimeZone = idTimeZone;
            }

            cImage.ConsignmentImageLat = dto.ImageLat;
            cImage.ConsignmentImageLong = dto.ImageLong;
            // A MinValue geo read time is treated as absent and not copied. The next check then
            // clamps any future value to now.
            if (dto.ImageGeoReadTimeDateTime != DateTime.MinValue)
            {
                cImage.ConsignmentImageLatLongReadTime = dto.ImageGeoReadTimeDateTime;
            }

            if (cImage.ConsignmentImageLatLongReadTime > DateTime.UtcNow)
            {
                cImage.ConsignmentImageLatLongReadTime = DateTime.UtcNow;
            }
            cImage.ConsignmentImageStatus = ConsignmentImageStatus.PendingExportCheck.ToString();
            cImage.ConsignmentImageType = dto.ImageType == string.Empty ? ConsignmentImageType.ConsignmentPhoto.ToDisplayName().ToString() : dto.ImageType.ToEnum<ConsignmentImageType>().ToDisplayName();
            cImage.IdConsignment = dto.IdConsignment;
            cImage.IdFileLocation = idFileLocation;
            cImage.IdUser = idUser;
            cImage.ConsignmentImageReplicateStatus = ReplicateStatus.Pending.ToInt();
            cImage.ConsignmentImagePickupRelated = dto.PickupRelated;
            cImage.ConsignmentUniqueDeviceKey = uniqueKey;
            // Optional links are set only for positive ids or a non-empty tag; otherwise those
            // columns keep their entity defaults.
            if (agentIdClient > 0)
            {
                cImage.ConsignmentImageAgentIdClient = agentIdClient;
            }
            if (idImportRule > 0)
            {
                cImage.ConsignmentImageIdImportRule = idImportRule;
            }
            if (apiImportTag != null && apiImportTag != string.Empty)
            {
                cImage.ConsignmentImageApiImportTag = apiImportTag;
            }
            cImage.Save();

            return cImage.IdConsignmentImage;
        }
 }
}
