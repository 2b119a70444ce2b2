/*
 * Holds setup wizard state as a dictionary from int keys to item types, created empty. A separate
 * item class pairs an item type, defaulting to Address, with a reviewed flag that starts false.
 */
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    public class SetupWizardDto
    {
        public SetupWizardDto()
        {
            this.list = new Dictionary<int, SetupWizardItemTypes>();
        }

        public Dictionary<int, SetupWizardItemTypes> list
        {
            get;
            set;
        }

    }
    /// <summary>
    /// SetupWizardDto does not use this class; its dictionary stores bare item types rather than
    /// instances of it.
    /// </summary>
    public class SetupWizardDtoItemTypes
    {
        public SetupWizardDtoItemTypes()
        {
            this.setupWizarItemType = SetupWizardItemTypes.Address;
            this.isReviewed = false;
        }

        public SetupWizardItemTypes setupWizarItemType
        {
            get;
            set;
        }

        public bool isReviewed
        {
            get;
            set;
        }
    }
}
