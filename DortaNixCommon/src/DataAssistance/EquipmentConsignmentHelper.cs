/*
 * Keeps the per-equipment-type consignment rows of one consignment in step with counts supplied by
 * the caller. GetConsignmentEquipment loads the active consignment-level rows, those with no
 * consignment item, newest first and returns one per equipment type, cancelling the rest.
 * UpdateEquipmentConsignment takes that dictionary and, for one equipment type, updates the
 * matching row or creates a new one, removing handled types from the dictionary. After one load
 * and an update call per type, the dictionary holds only rows whose type no call named.
 */
using DortaNix.Common.Enumerator;
using System;
using System.Collections.Generic;

namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Handles generation of EquipmentConsignment
    /// </summary>
    public class EquipmentConsignmentHelper
    {
        /// <summary>
        /// Get current auto generated consignment equipment
        /// </summary>
        /// <param name="idConsignment"></param>
        /// <returns></returns>
        public static Dictionary<long, BusinessObjects.EquipmentConsignment> GetConsignmentEquipment(long idConsignment)
        {
            BusinessObjects.EquipmentConsignmentQuery query = new BusinessObjects.EquipmentConsignmentQuery();
            // Rows must belong to this consignment, have no consignment item, and be either Active
            // or ActivePendingAutoTransactionCheck.
            query.Where(query.EquipmentIdConsignment == idConsignment,
                        query.EquipmentIdConsignmentItem.IsNull(),
                        query.Or(query.EquipmentConsignmentStatus == (int)EquipmentConsignmentStatus.Active,
                                 query.EquipmentConsignmentStatus == (int)EquipmentConsignmentStatus.ActivePendingAutoTransactionCheck));
            // Newest first means the most recent row of each type is the one kept; e.g. two rows
            // of type 7 keep the later-created one and cancel the older.
            query.OrderBy(query.EquipmentCreatedDate.Descending);
            BusinessObjects.EquipmentConsignmentCollection collection = new BusinessObjects.EquipmentConsignmentCollection();
            collection.Load(query);
            Dictionary<long, BusinessObjects.EquipmentConsignment> lookupExists = new Dictionary<long, BusinessObjects.EquipmentConsignment>();
            foreach (BusinessObjects.EquipmentConsignment item in collection)
            {
                // Rows with no equipment type or type 0 are cancelled as well as repeats of a type
                // already kept.
                if (item.IdEquipmentType.GetValueOrDefault(0) == 0 ||
                    lookupExists.ContainsKey(item.IdEquipmentType.GetValueOrDefault(0)))
                {
                    //has duplicated equipment type, we will cancel this one to correct data
                    item.EquipmentConsignmentStatus = (int)EquipmentConsignmentStatus.Cancelled;
                    // Each cancellation is saved at once, so this load also writes to the
                    // database.
                    item.Save();
                }
                else
                {
                    lookupExists.Add(item.IdEquipmentType.GetValueOrDefault(0), item);
                }
            }

            return lookupExists;
        }

        /// <summary>
        /// Update or create new
        /// </summary>
        /// <param name="lookupExists"></param>
        /// <param name="idEquipmentType"></param>
        /// <param name="idConsignment"></param>
        /// <param name="createdDate"></param>
        /// <param name="idUser"></param>
        /// <param name="cnt"></param>
        /// <param name="references"></param>
        /// <param name="idClient"></param>
        public static void UpdateEquipmentConsignment(Dictionary<long, BusinessObjects.EquipmentConsignment> lookupExists,
                                                      long idEquipmentType,
                                                      long idConsignment,
                                                      DateTime createdDate,
                                                      long idUser,
                                                      int cnt,
                                                      string references,
                                                      long idClient)
        {
            // The dictionary is keyed by equipment type, one row per type as built by
            // GetConsignmentEquipment.
            if (lookupExists.ContainsKey(idEquipmentType))
            {
                //just update
                BusinessObjects.EquipmentConsignment item = lookupExists[idEquipmentType];
                bool isModified = false;
                // A changed count also sets the set-directly-via-user flag; a change to references
                // alone does not.
                if (item.EquipmentConsignmentCount != cnt)
                {
                    item.EquipmentConsignmentCount = cnt;
                    isModified = true;
                    item.EquipmentConsignmentSetDirectViaUser = true;
                }
                // An empty references string leaves the stored references unchanged.
                if (references != string.Empty &&
                    references != item.EquipmentConsignmentReferences)
                {
                    item.EquipmentConsignmentReferences = references;
                    isModified = true;
                }
                // Save runs only when a value changed, so unchanged rows cause no write.
                if (isModified == true)
                {
                    item.Save();
                }
                // The type is removed whether or not the row changed, so the entries left
                // afterwards are the rows for types the caller did not mention.
                lookupExists.Remove(idEquipmentType);
            }
            else
            {
                BusinessObjects.EquipmentConsignment equipmentConsignment = new BusinessObjects.EquipmentConsignment();
                equipmentConsignment.IdEquipmentType = idEquipmentType;
                equipmentConsignment.EquipmentConsignmentSetDirectViaUser = true;
                // New rows start as ActivePendingAutoTransactionCheck with check type Created;
                // that status is one GetConsignmentEquipment loads, so a later load sees them.
                equipmentConsignment.EquipmentConsignmentStatus = (int)EquipmentConsignmentStatus.ActivePendingAutoTransactionCheck;
                equipmentConsignment.EquipmentConsignmentExportCheckType = (int)EquipmentConsignmentCheckType.Created;
                equipmentConsignment.EquipmentCreatedDate = createdDate;
                equipmentConsignment.EquipmentModifiedByIdUser = idUser;
                // IdClient is set only for a positive client id.
                if (idClient > 0)
                {
                    equipmentConsignment.IdClient = idClient;
                }
                equipmentConsignment.EquipmentIdConsignment = idConsignment;
                // Count and references are stored as given, including an empty references string.
                equipmentConsignment.EquipmentConsignmentCount = cnt;
                equipmentConsignment.EquipmentConsignmentReferences = references;
                equipmentConsignment.Save();
            }
        }
    }
}
