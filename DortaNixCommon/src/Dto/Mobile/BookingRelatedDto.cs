/*
 * Mobile-side shapes for an address point and its equipment history. AddressPointDto holds contact
 * and address strings plus a list of AddressPointEquipmentBalanceDto. Each balance groups one
 * equipment type's rows as AddressPointEquipmentRowDto. Counts and balances are strings, not
 * numbers, and every list starts empty.
 */
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto.Mobile
{
    public class AddressPointDto
    {
        public AddressPointDto()
        {
            idAddressPoint = 0;
            name = "";
            address1 = "";
            address2 = "";
            suburb = "";
            contactName = "";
            contactPhone = "";
            contactEail = "";
            previousReceivers = "";
            equipmentHistory = new List<AddressPointEquipmentBalanceDto>();
        }


        public long idAddressPoint { get; set; }
        public string name { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string suburb { get; set; }
        public string contactName { get; set; }
        public string contactPhone { get; set; }
        public string contactEail { get; set; }
        public string previousReceivers { get; set; }
        public List<AddressPointEquipmentBalanceDto> equipmentHistory { get; set; }



    }


    /// <summary>
    /// Groups rows for one equipment type at one address point; both ids default to 0.
    /// </summary>
    public class AddressPointEquipmentBalanceDto
    {
        public AddressPointEquipmentBalanceDto()
        {

            transactionList = new List<AddressPointEquipmentRowDto>();

            idEquipmentType = 0;
            equipmentName = "";
            equipmentShortName = "";

            idAddressPoint = 0;
        }

        public long idEquipmentType { get; set; }
        public long idAddressPoint { get; set; }
        public string equipmentName { get; set; }
        public string equipmentShortName { get; set; }


        public List<AddressPointEquipmentRowDto> transactionList { get; set; }




    }




    /// <summary>
    /// transactionCount and closingBalance are public fields, not properties, so code that reflects
    /// only over properties will not see them.
    /// </summary>
    public class AddressPointEquipmentRowDto
    {
        public AddressPointEquipmentRowDto()
        {
            dateTitle = "";
            transactionCount = "";
            closingBalance = "";
            sort = 0;
        }
        public string dateTitle { get; set; }
        public string transactionCount;
        public string closingBalance;
        public int sort { get; set; }

    }

}
