/*
 * Holds a bundle of boolean switches, default addresses, URLs and a service-level list that go
 * with consignment settings. The constructor gives every property an explicit starting value. A
 * fresh instance therefore has non-null address objects and empty strings rather than null. All
 * flags start off except the pickup-time requirement. The object can travel through Newtonsoft
 * JSON, but the service-level dictionary is excluded from it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class ConsignmentDefaultSettingsDto
    {

        /// <summary>
        /// Newtonsoft calls this public parameterless constructor when deserializing, so these
        /// values remain wherever the JSON omits a property. An explicit null in the JSON still
        /// replaces an object or string default.
        /// </summary>
        public ConsignmentDefaultSettingsDto()
        {

            // The three address objects start as new instances rather than null, so their members
            // can be read straight away unless a caller later assigns null.
            DefaultSenderAddress = new AddressPointAutocompleteDto();
            DefaultReceiverAddress = new AddressPointAutocompleteDto();
            DescriptionList = string.Empty;
            ForceSupplierAgent = false;
            ForceItemContentDescription = false;
            ForceWeight = false;
            ForceCubicDimensions = false;
            ForceDescriptionFromList = false;
            ForceSenderReference = false;
            ForceReceiverReference = false;
            // This is the only switch that starts as true. Every other boolean in this constructor
            // starts false.
            ForcePickupTimeForPickupRequests = true;
            ForceDeliveryTimeRequests = false;
            LimitCustomerToTheirAddressBook = false;
            DefaultPrintConsignAfterEnter = false;
            DefaultPrintLabelAfterEnter = false;
            EnableCustomerAuthToLeave = false;
            EnableCustomerReDelDate = false;
            ForcePickupCloseTimePickupRequests = false;
            ForceDeliveryCloseTimeRequests = false;
            ServerLevelDropDownHtml = string.Empty;
            CustomerAddress = new AddressPointAutocompleteDto();
            PickupReadyTimeDefaultIfSenderChange = string.Empty;
            DefaultPickupAlways = false;
            // Keys are typed as object, so lookups use the boxed key's own equality. For example,
            // a boxed int 1 and a boxed long 1 are different keys.
            ServiceLevelList = new Dictionary<object, string>();
            AccountOnHold = false;
            AccountOnHoldWarn = false;
            CustomerNotAllowCreation = false;
            PrePaidCustomer = false;
            CustomerIdClient = 0;
            TaxiTruckOnCreation = false;
            HideMapInTrackingPublic = false;
            HideFileInTrackingPublic = false;
            ValidateDelBookingTimeTransitTimes = false;
            ValidateCreationAgainstLabelZone = false;
            ForceEquipIfLinkedFreight = false;
            PickupDeliveryFixedTimeRange = false;
            TermsConditionsAckUrl = string.Empty;
            DefaultRecAsResi = false;
            ShowSignReq = false;
            ForceSenderAddress = false;
            ForceReceiverAddress = false;
            ConEntryRoundQtyUp = false;
            AllowAddSerEditAlways = false;
            IndemnityAckUrl = string.Empty;
            ForceSenderContactName = false;
            ForceSenderPhone = false;
            ForceSenderEmail = false;
            ForceReceiverContactName = false;
            ForceReceiverPhone = false;
            ForceReceiverEmail = false;

        }
        public AddressPointAutocompleteDto DefaultSenderAddress { get; set; }
        public AddressPointAutocompleteDto DefaultReceiverAddress { get; set; }
        public AddressPointAutocompleteDto CustomerAddress { get; set; }
        public string DescriptionList { get; set; }

        public bool AccountOnHold { get; set; }
        public bool AccountOnHoldWarn { get; set; }
        public bool CustomerNotAllowCreation { get; set; }
        public bool PrePaidCustomer { get; set; }
        public long CustomerIdClient { get; set; }
        
        public bool EnableCustomerAuthToLeave { get; set; }
        public bool EnableCustomerReDelDate { get; set; }

        public bool ForceWeight { get; set; }
        public bool ForceCubicDimensions { get; set; }
        public bool ForceDescriptionFromList { get; set; }
        public bool DefaultPrintConsignAfterEnter { get; set; }
        public bool DefaultPrintLabelAfterEnter { get; set; }
        public bool ForceSupplierAgent { get; set; }
        public bool ForceItemContentDescription { get; set; }
        public bool ForceSenderReference { get; set; }
        public bool ForceReceiverReference { get; set; }
        public bool ForceEquipIfLinkedFreight { get; set; }
        public bool ForceSenderAddress { get; set; }
        public bool ForceReceiverAddress { get; set; }

        //Enforce collection time if pickup request
        public bool ForcePickupTimeForPickupRequests { get; set; }
        //Enforce delivery time 
        public bool ForceDeliveryTimeRequests { get; set; }
        /// <summary>
        /// The close-time requirements are separate switches from the two above. Enforcing a pickup
        /// time does not by itself enforce a pickup close time.
        /// </summary>
        public bool ForcePickupCloseTimePickupRequests { get; set; }
        public bool ForceDeliveryCloseTimeRequests { get; set; }

        public bool LimitCustomerToTheirAddressBook { get; set; }
        public string ServerLevelDropDownHtml { get; set; }
        public string PickupReadyTimeDefaultIfSenderChange { get; set; }
        public bool DefaultPickupAlways { get; set; }

        /// <summary>
        /// Left out of JSON in both directions. Serialized settings never carry the service levels,
        /// and a deserialized copy keeps the empty dictionary the constructor made.
        /// </summary>
        [JsonIgnore]
        public Dictionary<object, string> ServiceLevelList { get; set; }

        public bool TaxiTruckOnCreation { get; set; }
        public bool HideMapInTrackingPublic { get; set; }
        public bool HideFileInTrackingPublic { get; set; }
        public bool ValidateDelBookingTimeTransitTimes { get; set; }
        public bool ValidateCreationAgainstLabelZone { get; set; }
        public bool PickupDeliveryFixedTimeRange { get; set; }
        /// <summary>
        /// Both acknowledgement URLs default to empty strings, not null.
        /// </summary>
        public string TermsConditionsAckUrl { get; set; }
        public string IndemnityAckUrl { get; set; }
        public bool DefaultRecAsResi { get; set; }
        public bool ShowSignReq { get; set; }
        public bool ConEntryRoundQtyUp { get; set; }
        public bool AllowAddSerEditAlways { get; set; }

        /// <summary>
        /// Six contact requirements, three for the sender and three for the receiver. Each is
        /// independent, and all start false in the constructor.
        /// </summary>
        public bool ForceSenderContactName { get; set; }
        public bool ForceSenderPhone { get; set; }
        public bool ForceSenderEmail { get; set; }
        public bool ForceReceiverContactName { get; set; }
        public bool ForceReceiverPhone { get; set; }
        public bool ForceReceiverEmail { get; set; }
    }
} 
