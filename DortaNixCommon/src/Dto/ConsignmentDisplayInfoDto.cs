/*
 * Carries the units and weight display flags used to show a consignment. The defaults are
 * kilograms, metres, all flags false and a DefaultCubicMulti of 250, the same defaults
 * ClientSetupSettingsDto uses.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.Dto
{
    [Serializable]
    public class ConsignmentDisplayInfoDto
    {
        public ConsignmentDisplayInfoDto()
        {
            WeightUomValue = WeightUom.kgs;
            LengthUomValue = LengthUom.m;
            ShowCubicWeight = false;
            ShowReWeightToCust = false;
            ShowReWeightToStaff = false;
            DisplayWeightPerItem = false; DefaultCubicMulti = 250;
        }

        public WeightUom
            WeightUomValue
        { get; set; }

        public LengthUom LengthUomValue
        {
            get;
            set;
        }

        /// <summary>
        /// ShowCubicWeight, the two ShowReWeight flags and DisplayWeightPerItem are plain bools
        /// here but bool? in ClientSetupSettingsDto, so copying from there needs a value chosen for
        /// null.
        /// </summary>
        public bool ShowCubicWeight
        {
            get;
            set;
        }

        public bool
            ShowReWeightToCust
        { get; set; }

        public bool
            ShowReWeightToStaff
        { get; set; }

        public bool DisplayWeightPerItem
        {
            get;
            set;
        }

        public decimal
            DefaultCubicMulti
        {
            get;
            set;
        }
    }
}
