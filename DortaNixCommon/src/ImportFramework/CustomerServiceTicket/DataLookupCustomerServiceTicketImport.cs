/*
 * Fills in imported customer service ticket rows in place before they are saved. Each row gets a
 * ticket type and an owning customer or agent from the import rule, a category id, a link to a
 * consignment or invoice, and where possible the id or number of an existing ticket it follows up.
 * The steps run in a fixed order for each row because later steps read fields that earlier ones
 * set. The related-record link feeds the open-ticket search, and the id check runs before the
 * ticket-number lookup so that a cleared id can be filled again. Every database query is filtered
 * to the given client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EntitySpaces.Interfaces;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.CustomerServiceTicket.Dto;
using BusinessObjects;
using DortaNix.Common.DataAssistance;

namespace DortaNix.Common.ImportFramework.CustomerServiceTicket
{
    public class DataLookupCustomerServiceTicketImport
    {
        private readonly ImportRuleFormatRulesDto formatDto;

        /// <summary>
        /// A null argument is replaced with a default instance, so the field is never null.
        /// </summary>
        public DataLookupCustomerServiceTicketImport(ImportRuleFormatRulesDto formatDto)
        {
            if (formatDto == null) formatDto = new ImportRuleFormatRulesDto();
            this.formatDto = formatDto;
        }


        /// <summary>
        /// Changes each dto in dtoList and returns nothing. An idImportRule of zero or less marks
        /// the rows as operations queries instead of imported queries.
        /// </summary>
        public void DataChecksData(List<CustomerServiceTicketImportDto> dtoList, long idClient, long idImportRule)
        {
            foreach (CustomerServiceTicketImportDto dto in dtoList)
            {
                //if an import rule, then it is a tiicket from an agent
                if (idImportRule > 0)
                {
                    dto.CustomerServiceTicketIdImportRule = idImportRule;
                    dto.TicketType = CustomerServiceTicketType.ImportedQuery;

                    // A customer found for the rule takes precedence. The agent is looked up only
                    // when the customer id is not above zero, so a row gets at most one of the two
                    // from here.
                    long idCustomer = ImportRuleHelper.GetCustomerIdClientFromImportRule(idClient, idImportRule);
                    if (idCustomer > 0)
                        dto.CustomerIdClient = idCustomer;
                    else
                    {
                        long idAgent = ImportRuleHelper.GetAgentIdClientFromImportRule(idImportRule);
                        if (idAgent > 0) dto.AgentIdClient = idAgent;
                    }
                }
                else
                {
                    dto.TicketType = CustomerServiceTicketType.OperationsQuery;
                }

                // The category is matched by its alias text, and IdCategory is overwritten with
                // whatever the helper returns.
                if (dto.Category != null && dto.Category != string.Empty)
                    dto.IdCategory =
                        CustomerServiceTicketHelper.GetIdCategoryFromAka(idClient, dto.Category);

                if (dto.EnquireGroupName != null && dto.EnquireGroupName != string.Empty)
                {
                    // An unknown group name is not rejected: it is appended to NoteComment and
                    // then cleared. For example, NoteComment "Late delivery" with group "Sales"
                    // becomes "Late delivery, Sales", and an empty NoteComment gets no leading
                    // separator.
                    var typeList = ChatHelper.GetChatGroups(idClient, false);
                    if (!typeList.ContainsKey(dto.EnquireGroupName))
                    {
                        dto.NoteComment = dto.NoteComment + (dto.NoteComment == string.Empty ? "" : ", ") +
                                          dto.EnquireGroupName;
                        dto.EnquireGroupName = string.Empty;
                    }
                }

                if (dto.RelatedNumber != null && dto.RelatedNumber != string.Empty)
                {
                    //link up with a record
                    ConsignmentQuery cq = new ConsignmentQuery();
                    // Only consignments dated within the last three months are considered, newest
                    // first, so cc[0] is the most recent match. Invoices are tried only when no
                    // consignment matches.
                    cq.Where(cq.IdClient.Equal(idClient), cq.ConsignmentNumber.Equal(dto.RelatedNumber),
                        cq.ConsignmentDate.GreaterThan(DateTime.Today.AddMonths(-3)));
                    cq.OrderBy(cq.ConsignmentDate.Descending);

                    ConsignmentCollection cc = new ConsignmentCollection();
                    if (cc.Load(cq))
                    {
                        dto.FkId = cc[0].IdConsignment.ToString();
                        dto.ForeignTable = CustomerServiceTicketTable.Consignment.ToString();
                        // A customer on the consignment replaces any customer already set from the
                        // import rule.
                        if (cc[0].ConsignCustomerIdClient.GetValueOrDefault(0) > 0)
                            dto.CustomerIdClient = cc[0].ConsignCustomerIdClient.GetValueOrDefault(0);
                    }
                    else
                    {
                        InvoiceQuery iq = new InvoiceQuery();
                        iq.Where(iq.IdClient.Equal(idClient), iq.InvoiceNumber.Equal(dto.RelatedNumber),
                            iq.InvoiceDate.GreaterThan(DateTime.Today.AddMonths(-3)));
                        iq.OrderBy(iq.InvoiceDate.Descending);

                        InvoiceCollection ic = new InvoiceCollection();
                        if (ic.Load(iq))
                        {
                            dto.FkId = ic[0].IdInvoice.ToString();
                            dto.ForeignTable = CustomerServiceTicketTable.Invoice.ToString();
                            // The invoice's agent id is copied as the customer only when its limit
                            // marks it as a customer.
                            if (ic[0].CustomerAgentIdClient.GetValueOrDefault(0) > 0 && ic[0].CustomerAgentLimit == ((int)CustomerAgentLimit.Customer))
                                dto.CustomerIdClient = ic[0].CustomerAgentIdClient.GetValueOrDefault(0);
                        }
                    }
                }

                // If still nothing, then need to find it another way
                if (dto.TicketNumber == null || dto.TicketNumber == string.Empty)
                {
                    // With neither a ticket number nor an id, a row linked to a consignment is
                    // attached to one of that consignment's tickets in the listed open statuses.
                    // Ordering by id descending picks the ticket with the highest id.
                    if (dto.Id == null || dto.Id == string.Empty)
                    {
                        if (dto.FkId.ToLong(0) > 0)
                        {
                            // This will probably not be true but just in case...
                            if (dto.ForeignTable == CustomerServiceTicketTable.Consignment.ToString())
                            {
                                // Probably the last ticket that was attached
                                CustomerServiceTicketQuery csq = new CustomerServiceTicketQuery();
                                csq.Where(csq.IdClient.Equal(idClient),
                                    csq.CustomerServiceTicketFK.Equal(dto.FkId.ToLong(0)),
                                    csq.CustomerServiceTicketTable.Equal(
                                        ((int) CustomerServiceTicketTable.Consignment))
                                    , csq.Or(csq.CustomerServiceTicketStatus.Equal(((int)CustomerServiceTicketStatus.Active)),
                                        csq.CustomerServiceTicketStatus.Equal(((int)CustomerServiceTicketStatus.OnHold)),
                                        csq.CustomerServiceTicketStatus.Equal(((int)CustomerServiceTicketStatus.EscalatedInternal)),
                                        csq.CustomerServiceTicketStatus.Equal(((int)CustomerServiceTicketStatus.WaitingCustomer)),
                                        csq.CustomerServiceTicketStatus.Equal(((int)CustomerServiceTicketStatus.Waiting3rdParty)),
                                        csq.CustomerServiceTicketStatus.Equal(((int)CustomerServiceTicketStatus.Assigned)),
                                        csq.CustomerServiceTicketStatus.Equal(((int)CustomerServiceTicketStatus.InProgress)),
                                        csq.CustomerServiceTicketStatus.Equal(((int)CustomerServiceTicketStatus.Created)))
                                    );

                                csq.Select(csq.IdCustomerServiceTicket);
                                csq.OrderBy(csq.IdCustomerServiceTicket.Descending);
                                CustomerServiceTicketCollection csc = new CustomerServiceTicketCollection();
                                if (csc.Load(csq))
                                {
                                    dto.Id = csc[0].IdCustomerServiceTicket.ToString();
                                }
                            }
                        }
                    }
                }

                // look for IDs in the subject
                if (dto.TicketNumber == null || dto.TicketNumber == string.Empty)
                {
                    if (dto.Subject != null && dto.Subject != string.Empty)
                    {
                        //parse out all numbers
                        BusinessObjects.CustomerServiceTicket ticketFromId = null;
                        // A numeric token counts as a ticket reference only if the subject starts
                        // with it or contains it right after a space, bracket, brace, colon or
                        // "TKT". For example, "Re: TKT1234 damaged" yields 1234 through the "TKT"
                        // check. These checks search the whole subject, not the token's own
                        // position.
                        foreach (var token in dto.Subject.Tokenize("\\d+"))
                        {
                            //check if it looks like a reference number
                            if (dto.Subject.StartsWith(token)
                                || dto.Subject.Contains(" " + token)
                                || dto.Subject.Contains("(" + token)
                                || dto.Subject.Contains("[" + token)
                                || dto.Subject.Contains("{" + token)
                                || dto.Subject.Contains("TKT" + token)
                                || dto.Subject.Contains(":" + token)

                            )
                            {
                                CustomerServiceTicketQuery csq = new CustomerServiceTicketQuery();
                                // Ticket numbers are matched only against tickets created in the
                                // last six months, and a page size of one keeps just the newest
                                // match for each token.
                                csq.Where(csq.IdClient.Equal(idClient), csq.CustomerServiceTicketNumber.Equal(token),
                                    csq.CustomerServiceTicketCreatedDate.GreaterThan(DateTime.Today.AddMonths(-6))); 
                                csq.Select(csq.IdCustomerServiceTicket, csq.CustomerServiceTicketCreatedDate,
                                    csq.CustomerServiceTicketNumber);
                                csq.OrderBy(csq.CustomerServiceTicketCreatedDate.Descending);
                                csq.es.PageNumber = 1;
                                csq.es.PageSize = 1;
                                CustomerServiceTicketCollection csc = new CustomerServiceTicketCollection();
                                csc.Load(csq);
                                if (csc.Count > 0)
                                {
                                    // Across all tokens, the most recently created matching ticket
                                    // wins.
                                    if (ticketFromId == null || ticketFromId.CustomerServiceTicketCreatedDate < csc[0].CustomerServiceTicketCreatedDate)
                                    {
                                        ticketFromId = csc[0];
                                    }
                                }
                            }
                        }

                        if (ticketFromId != null)
                        {
                            dto.TicketNumber = ticketFromId.CustomerServiceTicketNumber;
                        }
                        else
                        {
                            // When no ticket matched, the space-separated words are tried as
                            // consignment numbers, skipping cancelled consignments and taking the
                            // highest consignment id. This sets only the link, so the row stays
                            // without a ticket number. It runs after the open-ticket search, so
                            // that search never uses a link found here.
                            List<string> parts = dto.Subject.Tokenize(' ');
                            if (parts.Count > 0)
                            {
                                //try consignment
                                BusinessObjects.ConsignmentQuery cq = new ConsignmentQuery();
                                cq.Where(cq.IdClient.Equal(idClient), cq.ConsignmentNumber.In(parts.ToArray()),
                                    cq.ConsignmentStatus.NotEqual(Enumerator.ConsignmentStatus.Cancelled.ToString()));
                                cq.OrderBy(cq.IdConsignment.Descending);
                                cq.es.PageNumber = 1;
                                cq.es.PageSize = 1;
                                BusinessObjects.ConsignmentCollection cc = new ConsignmentCollection();
                                cc.Load(cq);
                                if (cc.Count > 0)
                                {
                                    dto.ForeignTable = CustomerServiceTicketTable.Consignment.ToString();
                                    dto.FkId = cc[0].IdConsignment.ToString();
                                }
                            }
                        }
                    }
                }

                //make sure ticket id exists
                if (dto.Id != null && dto.Id != string.Empty)
                {
                    //strip off leading zeros
                    dto.Id = dto.Id.TrimStart(new char[]
                    {
                    '0'
                    }).Trim();
                    // Leading zeros have already been stripped, so "000123" becomes "123". An id
                    // that matches no ticket of this client is then cleared, which lets the
                    // ticket-number lookup below supply one.
                    long id = dto.Id.ToLong(0);

                    CustomerServiceTicketQuery csq = new CustomerServiceTicketQuery();
                    csq.Where(csq.IdCustomerServiceTicket.Equal(id), csq.IdClient.Equal(idClient));
                    if (csq.GetRecordCount() <= 0)
                    {
                        //clear invalid
                        dto.Id = string.Empty;
                    }
                }

                if (dto.TicketNumber != null && dto.TicketNumber != string.Empty)
                {
                    if (dto.Id == null || dto.Id == string.Empty)
                    {
                        // This runs only when the id is empty, including when it was just cleared,
                        // so a valid id that was given is kept over the ticket number.
                        long idCustomerServiceTicket = CustomerServiceTicketHelper.GetIdCustomerServiceTicket(idClient, dto.TicketNumber);
                        if (idCustomerServiceTicket > 0)
                        {
                            dto.Id = idCustomerServiceTicket.ToString();
                        }
                    }
                }


            }
        }

    }
}
