/*
 * Describes one requested freight line and stores lookups made while rating it. IdItemType copies
 * the first value ever assigned into IdItemTypeOrg, using -1 as the not-yet-set marker. Cubic
 * multipliers and weights used are cached per pair of rate schedule and service level under a
 * "schedule_level" string key. Pairs never stored return 0. The second class carries one requested
 * additional service. Its AddedDueToAdditionalService names the parent service that produced it,
 * which RateServiceDetailDto.ValidateResult uses to fold its charge into that parent.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class RateServiceRequestRowDto
    {
        private Int64 idItemType;
        private Int64 idItemTypeOrg = -1;

        public RateServiceRequestRowDto()
        {
            Qty = 0;
            Weight = 0;
            Length = 0;
            Width = 0;
            Height = 0;
            CubicQty = 0;
            Description = string.Empty;
            ConsignmentRowSum = null;
        }

        public BusinessObjects.ConsignmentRowSummary ConsignmentRowSum { get; set; }


        public Decimal Qty { get; set; }
        public Decimal Weight { get; set; }
        public Decimal Length { get; set; }
        public Decimal Width { get; set; }
        public Decimal Height { get; set; }
        public Decimal CubicQty { get; set; }
        public string Description { get; set; }

        public Int64 IdItemType
        {
            get { return this.idItemType; }
            set
            {
                // Only the first assignment is copied into the original, so setting 3 then 7
                // leaves IdItemTypeOrg at 3. Assigning IdItemTypeOrg directly beforehand stops the
                // copy, unless -1 is what was assigned.
                if (this.idItemTypeOrg == -1)
                {
                    this.IdItemTypeOrg = value;
                }
                this.idItemType = value;
            }
        }

        public Int64 IdItemTypeOrg 
        {
            get
            {
                // Reports 0 until an item type has been recorded, so callers never see the -1
                // marker.
                if (this.idItemTypeOrg == -1)
                {
                    return 0;
                }
                return this.idItemTypeOrg; 
            } 
            set { this.idItemTypeOrg = value; } 
        }



        private Dictionary<string, Decimal> cubicMultiLookups = new Dictionary<string, decimal>();
        /// <summary>
        /// The key joins both ids, e.g. schedule 5 and level 12 give "5_12". A later call for the
        /// same pair overwrites the earlier multiplier.
        /// </summary>
        public void AddCubicMulti(Int64 idRateSchedule, Int64 idRateServiceLevel, Decimal cubicMulti)
        {
            string key = string.Format("{0}_{1}", idRateSchedule, idRateServiceLevel);
            if (!this.cubicMultiLookups.ContainsKey(key))
            {
                this.cubicMultiLookups.Add(key, 0);
            }
            this.cubicMultiLookups[key] = cubicMulti;
        }

        public Decimal GetCubicMulti(Int64 idRateSchedule, Int64 idRateServiceLevel)
        {
            string key = string.Format("{0}_{1}", idRateSchedule, idRateServiceLevel);
            if (this.cubicMultiLookups.ContainsKey(key))
            {
                return this.cubicMultiLookups[key];
            }
            return 0;
        }

        /// <summary>
        /// Same keyed cache as the cubic multipliers, holding the weight used when rating the row
        /// against that schedule and level.
        /// </summary>
        private Dictionary<string, Decimal> weightUsedLookups = new Dictionary<string, decimal>();
        public void AddWeightUsed(Int64 idRateSchedule, Int64 idRateServiceLevel, Decimal weightUsed)
        {
            string key = string.Format("{0}_{1}", idRateSchedule, idRateServiceLevel);
            if (!this.weightUsedLookups.ContainsKey(key))
            {
                this.weightUsedLookups.Add(key, 0);
            }
            this.weightUsedLookups[key] = weightUsed;
        }

        public Decimal GetWeightUsed(Int64 idRateSchedule, Int64 idRateServiceLevel)
        {
            string key = string.Format("{0}_{1}", idRateSchedule, idRateServiceLevel);
            if (this.weightUsedLookups.ContainsKey(key))
            {
                return this.weightUsedLookups[key];
            }
            return 0;
        }

    }

    public class RateServiceAdditionalServiceRequestRowDto
    {
        public RateServiceAdditionalServiceRequestRowDto()
        {
            this.IdExtraChargeType = 0;
            this.IdConsignmentExtraCharge = 0;
            this.Description = string.Empty;
            this.ChargeUnits = 1;
            this.LockPrice = -1;
            this.AddedDueToAdditionalService = string.Empty;
        }
        public Int64 IdExtraChargeType { get; set; }
        public Int64 IdConsignmentExtraCharge { get; set; }
        public string Description { get; set; }
        public Decimal ChargeUnits { get; set; }
        public Decimal LockPrice { get; set; }
        public string AddedDueToAdditionalService { get; set; }
    }
}
