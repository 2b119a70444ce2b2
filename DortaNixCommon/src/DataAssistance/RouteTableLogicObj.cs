/*
 * Gives routing logic a single view of a consignment's routing inputs, whether a loaded
 * consignment record is attached or only loose values were passed in. Each getter reads the
 * attached Con when there is one and otherwise returns the value in its own backing field, so
 * callers read the same properties either way. Setters only write the backing fields, so while Con
 * is set, a setter's value is read only by the properties that fall back on a null Con value. The
 * zone properties have no fallback and always hold the values given.
 */
using System;

namespace DortaNix.Common.DataAssistance
{
    public class RouteTableLogicObj
    {
        /// <summary>
        /// Wraps a loaded consignment; the other backing fields keep their defaults, and the
        /// getters read Con.
        /// </summary>
        public RouteTableLogicObj(BusinessObjects.Consignment con, long fromIdZone, long toIdZone)
        {
            this.Con = con;
            this.FromIdZone = fromIdZone;
            this.ToIdZone = toIdZone;
        }

        /// <summary>
        /// Builds the object from loose values with no consignment attached, so every getter
        /// returns these values and IdConsignment is 0.
        /// </summary>
        public RouteTableLogicObj(long fromIdZone, long toIdZone, long senderIdSuburb, long receiverIdSuburb, long idClient, DateTime consignmentCreatedDate, DateTime consignmentDate, string customerName, string consignmentNumber, string consignmentServiceType, long consignCustomerIdClient, long consignmentIdImportRule, DateTime consignmentPickupBookingDateTime)
        {
            this.Con = null;
            this.FromIdZone = fromIdZone;
            this.ToIdZone = toIdZone;
            this.receiverIdSuburb = receiverIdSuburb;
            this.senderIdSuburb = senderIdSuburb;
            this.idClient = idClient;
            this.consignmentCreatedDate = consignmentCreatedDate;
            this.consignmentDate = consignmentDate;
            this.customerName = customerName;
            this.consignmentNumber = consignmentNumber;
            this.consignmentServiceType = consignmentServiceType;
            this.consignCustomerIdClient = consignCustomerIdClient;
            this.consignmentIdImportRule = consignmentIdImportRule;
            this.ConsignmentPickupBookingDateTime = consignmentPickupBookingDateTime;
        }

        /// <summary>
        /// Only the setter is public, so outside code can attach a consignment but reads its data
        /// through this class's properties.
        /// </summary>
        public BusinessObjects.Consignment Con { private get; set; }

        public long FromIdZone { get; set; }
        
        public long ToIdZone { get; set; }

        public bool HasDangerousGoods
        {
            get
            {
                // True when the dangerous goods note differs from the empty string and, once
                // trimmed and lowercased, is not "no", or when a dangerous goods id above zero is
                // set; always false without Con. For example, a note of " No " becomes "no", so it
                // counts only if the id is above zero.
                if (
                    (this.Con != null && this.Con.ConsignmentDangerousGoodsNote != string.Empty && this.Con.ConsignmentDangerousGoodsNote.Trim().ToLower() != "no") 
                    || (this.Con != null && this.Con.ConsignmentIdDangerousGoods > 0)
                    ) return true;
                else return false;
            }
        }

        long receiverIdSuburb;
        public long ReceiverIdSuburb
        {
            get
            {
                // Con's suburb wins unless it is null; the other long id properties below use the
                // same null fallback.
                if (this.Con != null) return this.Con.ReceiverIdSuburb ?? receiverIdSuburb;
                else return receiverIdSuburb;
            }
            set { receiverIdSuburb = value; }
        }

        long senderIdSuburb;
        public long SenderIdSuburb
        {
            get
            {
                if (this.Con != null) return this.Con.SenderIdSuburb ?? senderIdSuburb;
                else return senderIdSuburb;
            }
            set { senderIdSuburb = value; }
        }

        long idClient;
        public long IdClient
        {
            get
            {
                if (this.Con != null) return this.Con.IdClient ?? idClient;
                else return idClient;
            }
            set { idClient = value; }
        }

        /// <summary>
        /// Defaults to the moment of construction, in UTC, when no created date is supplied.
        /// </summary>
        DateTime consignmentCreatedDate = DateTime.UtcNow;
        public DateTime ConsignmentCreatedDate
        {
            get
            {
                // Returns the later of the created date and the pickup booking time. For example,
                // created at 09:00 with a pickup booked for 14:00 the same day gives 14:00.
                DateTime startDate = this.consignmentCreatedDate;
                if (this.Con != null)
                    startDate = this.Con.ConsignmentCreatedDate;

                if (ConsignmentPickupBookingDateTime > startDate)
                    startDate = ConsignmentPickupBookingDateTime;

                return startDate;
            }
            set { consignmentCreatedDate = value; }
        }

        DateTime consignmentDate = DateTime.Today;
        public DateTime ConsignmentDate
        {
            get
            {
                // ConsignmentDate and the string properties below return Con's value as it is,
                // with no fallback to the field.
                if (this.Con != null) return this.Con.ConsignmentDate;
                else return consignmentDate;
            }
            set { consignmentDate = value; }
        }

        /// <summary>
        /// Defaults to ten years before today, so with no booking time it leaves
        /// ConsignmentCreatedDate unchanged unless that date is older still.
        /// </summary>
        DateTime consignmentPickupBookingDateTime = DateTime.Today.AddYears(-10);
        public DateTime ConsignmentPickupBookingDateTime
        {
            get
            {
                if (this.Con != null) return this.Con.ConsignmentPickupBookingTime ?? consignmentPickupBookingDateTime;
                else return consignmentPickupBookingDateTime;
            }
            set { consignmentPickupBookingDateTime = value; }
        }

        string customerName = string.Empty;
        public string CustomerName
        {
            get
            {
                if (this.Con != null) return this.Con.CustomerName;
                else return customerName;
            }
            set { customerName = value; }
        }

        string consignmentNumber = string.Empty;
        public string ConsignmentNumber
        {
            get
            {
                if (this.Con != null) return this.Con.ConsignmentNumber;
                else return consignmentNumber;
            }
            set { consignmentNumber = value; }
        }

        string consignmentServiceType = string.Empty;
        public string ConsignmentServiceType
        {
            get
            {
                if (this.Con != null) return this.Con.ConsignmentServiceType;
                else return consignmentServiceType;
            }
            set { consignmentServiceType = value; }
        }

        long consignCustomerIdClient;
        public long ConsignCustomerIdClient
        {
            get
            {
                if (this.Con != null) return this.Con.ConsignCustomerIdClient ?? consignCustomerIdClient;
                else return consignCustomerIdClient;
            }
            set { consignCustomerIdClient = value; }
        }

        public string CustomerDataFilterTag
        {
            get
            {
                // Looked up again on every read from ConsignCustomerIdClient, so it follows Con or
                // the field just as that property does.
                return new ClientHelper().GetClientDataFilterTag(this.ConsignCustomerIdClient);
            }
        }

        long consignmentIdImportRule;
        public long ConsignmentIdImportRule
        {
            get
            {
                if (this.Con != null) return this.Con.ConsignmentIdImportRule ?? consignmentIdImportRule;
                else return consignmentIdImportRule;
            }
            set { consignmentIdImportRule = value; }
        }

        public long IdConsignment
        {
            get
            {
                // Without a consignment there is no id to return, so 0 stands for none.
                if (this.Con != null) return this.Con.IdConsignment;
                else return 0;
            }
        }
    }
}
