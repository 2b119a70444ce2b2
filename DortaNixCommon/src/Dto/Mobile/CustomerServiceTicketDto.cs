/*
 * Ticket payload holding contact details, subject, note text and several numeric ids, with
 * idFileLocation listing file ids. The constructor gives every string an empty value and every id
 * zero. It also sets ticketType to the InternalQuery member of CustomerServiceTicketType cast to
 * int. Trim then strips whitespace from the text fields.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto.Mobile
{
    public class CustomerServiceTicketDto
    {
        public CustomerServiceTicketDto()
        {
            idFileLocation = new List<long>();
            idImportRule = 0;
            customerIdClient = 0;
            agentIdClient = 0;
            noteComment = string.Empty;
            contactName = string.Empty;
            contactEmail = string.Empty;
            contactPhone = string.Empty;
            contactCcEmail = string.Empty;
            subject = string.Empty;
            idCustomerServiceTicket = 0;
            privateNote = false;
            // Stored as an int rather than the enum, so any integer is accepted, including values
            // with no matching member.
            ticketType = (int)CustomerServiceTicketType.InternalQuery;
            onFreightReport = false;
            idCategory = 0;
            ticketTable = 0;
            idFk = 0;
            enquireGroupName = string.Empty;
            priority = string.Empty;
        }

        public long idCustomerServiceTicket { get; set; }
        public List<long> idFileLocation { get; set; }
        public long idImportRule { get; set; }
        public long customerIdClient { get; set; }
        public long agentIdClient { get; set; }
        public long idCategory { get; set; }
        public long idFk { get; set; }
        public string noteComment { get; set; }
        public string contactName { get; set; }
        public string contactEmail { get; set; }
        public string contactPhone { get; set; }
        public string subject { get; set; }
        public int ticketType { get; set; }
        public int ticketTable { get; set; }
        public string contactCcEmail { get; set; }
        public bool privateNote { get; set; }
        public bool onFreightReport { get; set; }
        public string enquireGroupName { get; set; }
        public string priority { get; set; }

        /// <summary>
        /// Strips surrounding whitespace from the eight string fields. It calls Trim on each one
        /// directly, so a null in any of them, for example one set explicitly after construction,
        /// throws.
        /// </summary>
        public void Trim()
        {
            contactCcEmail = contactCcEmail.Trim();
            noteComment = noteComment.Trim();
            contactName = contactName.Trim();
            contactEmail = contactEmail.Trim();
            contactPhone = contactPhone.Trim();
            enquireGroupName = enquireGroupName.Trim();
            priority = priority.Trim();
            subject = subject.Trim();
        }
    }
}
