#region Using

using System;

#endregion

namespace DortaNix.Common.ImportFramework.Orders
{
    public class ValidateOrderImport
    {
        #region Public Methods

        public void ValidateOrderManifest(ManifestImportDto dtoManifest)
        {
            foreach (OrderImportDto dtoOrder in dtoManifest.Orders)
            {
                ValidateOrderManifest(dtoOrder);
            }
        }

        /// <summary>
        /// Trims the order number (a null number throws here) and flags a location suburb that was
        /// given but not found, and an order with no valid item rows.
        /// </summary>
        public void ValidateOrderManifest(OrderImportDto dto)
        {
            dto.Number = dto.Number.Trim();
            if (dto.LocationIdSuburb <= 0 && !string.IsNullOrEmpty(dto.LocationSuburb))
            {
                dto.ValidationErrors.Add(OrderValidationErrors.ReceivingSuburbMissing);
            }
            if (!dto.Rows.Exists(r => r.IsValidRow))
            {
                dto.ValidationErrors.Add(OrderValidationErrors.NoLineItems);
            }
        }

        #endregion
    }
}
