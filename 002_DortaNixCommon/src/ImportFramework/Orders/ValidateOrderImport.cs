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
        /// Only trims the order number; a null number throws here.
        /// </summary>
        public void ValidateOrderManifest(OrderImportDto dto)
        {
            dto.Number = dto.Number.Trim();
        }

        #endregion
    }
}
