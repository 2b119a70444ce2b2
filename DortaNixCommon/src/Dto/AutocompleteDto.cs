/*
 * Two autocomplete entries for address lookups. One has just a street line and a suburb. The other
 * is a saved address point that also carries contact details and last-used special instructions.
 * Both start with empty strings and zero ids, and both work out AddressDisplay when it is read
 * instead of storing it.
 */
namespace DortaNix.Common.Dto
{
    public class AddressOnlyAutocompleteDto
    {
        public AddressOnlyAutocompleteDto()
        {
            this.Address1 = string.Empty;
            this.IdSuburb = 0;
            this.SuburbDisplay = string.Empty;
        }
        public string Address1 { get; set; }
        /// <summary>
        /// Here the display is the first address line unchanged.
        /// </summary>
        public string AddressDisplay
        {
            get
            {
                return this.Address1;
            }
        }
        public long IdSuburb { get; set; }
        public string SuburbDisplay { get; set; }
    }

    public class AddressPointAutocompleteDto
    {
        public AddressPointAutocompleteDto()
        {
            this.Name = string.Empty;
            this.Address1 = string.Empty;
            this.Address2 = string.Empty;
            this.IdSuburb = 0;
            this.SuburbDisplay = string.Empty;
            this.LastSpecInstrPickup = string.Empty;
            this.LastSpecInstrDelivery = string.Empty;
            this.LastContactPhone = string.Empty;
            this.LastContactName = string.Empty;
            this.LastContactEmail = string.Empty;

            this.CloseTime = string.Empty;
            this.Residential = false;
            this.Id = 0;
            this.Cd = string.Empty;
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string CloseTime { get; set; }

        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Cd { get; set; }

        /// <summary>
        /// Joins the two address lines with one space and skips the join when either line is empty.
        /// "12 Main St" and "" give "12 Main St", while "Unit 3" and "12 Main St" give "Unit 3 12
        /// Main St". A null line does not equal string.Empty, so it falls through to the format
        /// call and shows as nothing next to a stray space.
        /// </summary>
        public string AddressDisplay
        {
            get
            {
                if (this.Address2 == string.Empty)
                {
                    return this.Address1;
                }
                if (this.Address1 == string.Empty)
                {
                    return this.Address2;
                }
                return string.Format("{0} {1}", this.Address1, this.Address2);
            }
        }

        public long IdSuburb { get; set; }
        public string SuburbDisplay { get; set; }

        public string LastContactName { get; set; }
        public string LastContactPhone { get; set; }
        public string LastSpecInstrPickup { get; set; }
        public string LastSpecInstrDelivery { get; set; }
        public string LastContactEmail { get; set; }
        public bool Residential { get; set; }
    }
}
