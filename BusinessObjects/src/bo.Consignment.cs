/*
 * Runs after a consignment row has been saved and its IdConsignment is known. It copies that key
 * into every newly added row of each related child collection that has been loaded on this
 * consignment, so those child rows carry the parent's key when they are saved. Collections that
 * were never loaded stay null and are skipped. Rows that already exist keep their stored keys.
 */
using DataAccess;
using System.Collections.Generic;
using EntitySpaces.DynamicQuery;
using EntitySpaces.Interfaces;

namespace BusinessObjects
{
    public partial class Consignment : esConsignment
    {
        /// <summary>
        /// Each block below follows the same rule. A null backing field means the collection was
        /// never built for this consignment, so there is nothing to fix up. Only rows whose
        /// es.IsAdded flag is set get the key, so rows loaded from the database are never
        /// re-pointed at this consignment.
        /// </summary>
        protected override void ApplyPostSaveKeys()
        {
            // ConsignmentAgentMap refers to Consignment twice, so there are two separate
            // collections of map rows, one for each foreign key column.
            if (_ConsignmentAgentMapCollectionByParentIdConsignment != null)
            {
                // A map row added through this collection names this consignment as its parent, so
                // only ParentIdConsignment is set. ChildIdConsignment is left as it is.
                foreach (ConsignmentAgentMap obj in _ConsignmentAgentMapCollectionByParentIdConsignment)

                    if (obj.es.IsAdded) obj.ParentIdConsignment = IdConsignment;

            }
            // A map row added through this collection names this consignment as its child, so only
            // ChildIdConsignment is set. A row can sit in both collections and receive both keys.
            if (_ConsignmentAgentMapCollectionByChildIdConsignment != null)
            {
                foreach (ConsignmentAgentMap obj in _ConsignmentAgentMapCollectionByChildIdConsignment)
                    if (obj.es.IsAdded) obj.ChildIdConsignment = IdConsignment;

            }
            if (_ConsignmentExtraChargeCollectionByIdConsignment != null)
            {
                foreach (ConsignmentExtraCharge obj in _ConsignmentExtraChargeCollectionByIdConsignment)
                    if (obj.es.IsAdded) obj.IdConsignment = IdConsignment;

            }
            if (_ConsignmentImageCollectionByIdConsignment != null)
            {
                foreach (ConsignmentImage obj in _ConsignmentImageCollectionByIdConsignment)
                    if (obj.es.IsAdded) obj.IdConsignment = IdConsignment;

            }
            if (_ConsignmentItemCollectionByIdConsignment != null)
            {
                foreach (ConsignmentItem obj in _ConsignmentItemCollectionByIdConsignment)
                    if (obj.es.IsAdded) obj.IdConsignment = IdConsignment;

            }
            if (_ConsignmentOnDeviceCollectionByIdConsignment != null)
            {
                foreach (ConsignmentOnDevice obj in _ConsignmentOnDeviceCollectionByIdConsignment)
                    if (obj.es.IsAdded) obj.IdConsignment = IdConsignment;

            }
            if (_ConsignmentPodCollectionByIdConsignment != null)
            {
                foreach (ConsignmentPod obj in _ConsignmentPodCollectionByIdConsignment)
                    if (obj.es.IsAdded) obj.IdConsignment = IdConsignment;

            }
            if (_ConsignmentRowSummaryCollectionByIdConsignment != null)
            {
                foreach (ConsignmentRowSummary obj in _ConsignmentRowSummaryCollectionByIdConsignment)
                    if (obj.es.IsAdded) obj.IdConsignment = IdConsignment;

            }
            if (_ConsignmentStatusChangeCollectionByIdConsignment != null)
            {
                foreach (ConsignmentStatusChange obj in _ConsignmentStatusChangeCollectionByIdConsignment)
                    if (obj.es.IsAdded) obj.IdConsignment = IdConsignment;

            }
            if (_ConsignmentZoneValuesCollectionByIdConsignment != null)
            {
                foreach (ConsignmentZoneValues obj in _ConsignmentZoneValuesCollectionByIdConsignment)
                    if (obj.es.IsAdded) obj.IdConsignment = IdConsignment;

            }
            if (_ImportConsignmentValidationCollectionByIdConsignment != null)
            {
                foreach (ImportConsignmentValidation obj in _ImportConsignmentValidationCollectionByIdConsignment)
                    if (obj.es.IsAdded) obj.IdConsignment = IdConsignment;

            }
            if (_ManifestConsignmentCollectionByIdConsignment != null)
            {
                foreach (ManifestConsignment obj in _ManifestConsignmentCollectionByIdConsignment)
                    if (obj.es.IsAdded) obj.IdConsignment = IdConsignment;

            }
            if (_RunsheetRowCollectionByIdConsignment != null)
            {
                foreach (RunsheetRow obj in _RunsheetRowCollectionByIdConsignment)
                    if (obj.es.IsAdded) obj.IdConsignment = IdConsignment;

            }
            if (_ScanEventCollectionByIdConsignment != null)
            {
                foreach (ScanEvent obj in _ScanEventCollectionByIdConsignment)
                    if (obj.es.IsAdded) obj.IdConsignment = IdConsignment;

            }
        }

        /// <summary>
        /// Static field, so a single dictionary keyed by long is shared by every Consignment
        /// instance in the process rather than held per object.
        /// </summary>
        private static Dictionary<long, string> suburbLookup = new Dictionary<long, string>();
    }
}
