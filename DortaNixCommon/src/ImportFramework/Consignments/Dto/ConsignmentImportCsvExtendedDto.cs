/*
 * Extends the consignment import DTO with a manifest object and ten fixed row slots, ItemRow1 to
 * ItemRow10, so a flat record can fill up to ten rows through plain properties. Each slot is
 * created in the constructor with this consignment as its parent, and each slot setter stamps the
 * parent on any row assigned later, so rows placed by either path point back to this consignment.
 */
using System.Xml.Serialization;
using DortaNix.Common.Attributes;

namespace DortaNix.Common.ImportFramework.Consignments.Dto
{
    public class ConsignmentImportCsvExtendedDto: ConsignmentImportDto
    {
        public ConsignmentImportCsvExtendedDto()
            : base()
        {
            // ManifestInfo starts as an empty manifest rather than null, so its fields can be set
            // straight away.
            ManifestInfo = new ManifestImportDto();
            // All ten slots are non-null after construction; going through the setters sets Parent
            // a second time on rows that already have it.
            ItemRow1 = new ConsignmentRowImportDto(this);
            ItemRow2 = new ConsignmentRowImportDto(this);
            ItemRow3 = new ConsignmentRowImportDto(this);
            ItemRow4 = new ConsignmentRowImportDto(this);
            ItemRow5 = new ConsignmentRowImportDto(this);
            ItemRow6 = new ConsignmentRowImportDto(this);
            ItemRow7 = new ConsignmentRowImportDto(this);
            ItemRow8 = new ConsignmentRowImportDto(this);
            ItemRow9 = new ConsignmentRowImportDto(this);
            ItemRow10 = new ConsignmentRowImportDto(this);
        }

        /// <summary>
        /// Private backing property; unlike the row setters, the ManifestInfo setter stores its
        /// value untouched and accepts null.
        /// </summary>
        ManifestImportDto manifestInfo { get; set; }
        public ManifestImportDto ManifestInfo 
        { 
            get { return manifestInfo; } 
            set { manifestInfo = value; } 
        }

        ConsignmentRowImportDto itemRow1 { get; set; }
        public ConsignmentRowImportDto ItemRow1 
        {
            get
            {
                return itemRow1;
            }
            set
            {
                // Parent is set before storing, so assigning null to a slot throws a
                // NullReferenceException instead of clearing it.
                value.Parent = this;
                itemRow1 = value;
            }
        }

        ConsignmentRowImportDto itemRow2 { get; set; }
        public ConsignmentRowImportDto ItemRow2 
        {
            get
            {
                return itemRow2;
            }
            set
            {
                // Same rule as ItemRow1: the row is re-parented to this consignment, and null is
                // not accepted.
                value.Parent = this;
                itemRow2 = value;
            }
        }

        ConsignmentRowImportDto itemRow3 { get; set; }
        public ConsignmentRowImportDto ItemRow3 
        {
            get
            {
                return itemRow3;
            }
            set
            {
                value.Parent = this;
                itemRow3 = value;
            }
        }

        ConsignmentRowImportDto itemRow4 { get; set; }
        public ConsignmentRowImportDto ItemRow4 
        {
            get
            {
                return itemRow4;
            }
            set
            {
                // Same re-parenting as the other slots; reading a slot never returns null unless
                // the backing property is written directly.
                value.Parent = this;
                itemRow4 = value;
            }
        }

        ConsignmentRowImportDto itemRow5 { get; set; }
        public ConsignmentRowImportDto ItemRow5 
        {
            get
            {
                return itemRow5;
            }
            set
            {
                value.Parent = this;
                itemRow5 = value;
            }
        }

        ConsignmentRowImportDto itemRow6 { get; set; }
        public ConsignmentRowImportDto ItemRow6 
        {
            get
            {
                return itemRow6;
            }
            set
            {
                value.Parent = this;
                itemRow6 = value;
            }
        }

        ConsignmentRowImportDto itemRow7 { get; set; }
        public ConsignmentRowImportDto ItemRow7 
        {
            get
            {
                return itemRow7;
            }
            set
            {
                value.Parent = this;
                itemRow7 = value;
            }
        }

        ConsignmentRowImportDto itemRow8 { get; set; }
        public ConsignmentRowImportDto ItemRow8 
        {
            get
            {
                return itemRow8;
            }
            set
            {
                // Same parent stamping as every slot; replacing a row does not clear Parent on the
                // row it replaces.
                value.Parent = this;
                itemRow8 = value;
            }
        }

        ConsignmentRowImportDto itemRow9 { get; set; }
        public ConsignmentRowImportDto ItemRow9 
        {
            get
            {
                return itemRow9;
            }
            set
            {
                value.Parent = this;
                itemRow9 = value;
            }
        }

        ConsignmentRowImportDto itemRow10 { get; set; }
        public ConsignmentRowImportDto ItemRow10 
        {
            get
            {
                return itemRow10;
            }
            set
            {
                // The last of the ten slots, with the same rules as ItemRow1.
                value.Parent = this;
                itemRow10 = value;
            }
        }
    }
}
