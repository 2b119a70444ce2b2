namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// Represents a summary row containing progressive calculations based on item type, weight, quantity, cubic measure, distance, and time travelled.
    /// Helps in logic operations captures items per freight type on a manifest.  
    /// Also allows flex segregates item types per manifest.
    /// </summary>
    public class ItemTypeSummaryRowDto
    {
        private decimal progressiveWeightLeft;
        private decimal progressiveQtyLeft;
        private decimal progressiveCubicLeft;
        private decimal progressiveDistanceLeft;
        private decimal progressiveTimeLeft;

        /// <summary>
        /// Represents a summary row containing progressive calculations based on item type, weight, quantity, cubic measure, distance, and time travelled.
        /// </summary>
        public ItemTypeSummaryRowDto()
        {
            Qty = decimal.Zero;
            Weight = decimal.Zero;
            Cubic = decimal.Zero;

            IdItemType = 0;

            // Starts at -1, so the cubic-to-weight equivalent is treated as not set until a value
            // above zero is given.
            CubicWeightEquilvalent = decimal.MinusOne; // if we have a cubic to weight eqs then we use this cubic to weight equilvalent in calculation - if value is 0 it will not perform this check - if value is greater than zero its able to use this equlvalent in calculation

            RateServiceTypeCubicMulti = decimal.Zero;

            DistanceTravelled = decimal.Zero;
            TimeTravelled = decimal.Zero;

            // -1 means no pro rata against weight has been set yet.
            ProRataAgainstWeight = decimal.MinusOne;

            FlatWeightCubicCompleted = false;
            ProRataAgainstHeight = decimal.MinusOne;
            ProRataAgainstXY = decimal.MinusOne;

            DistanceTimeCalcAttempted = false;
            
            Key = string.Empty; 

            ForceCubicNote = string.Empty;

            ForceMinWeightNote = false;
        }

        /// <summary>
        /// For Split Entry will use key for mapping i.e. Transport (Id Transport) Activation (Id Load) 
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Indicates whether a distance and time calculation has been attempted for this summary row, preventing redundant calculations.
        /// </summary>
        public bool DistanceTimeCalcAttempted { get; set; } // this is to try prevent the distance time being apply twice to same point to point object... to reduce risk risk  

        /// <summary>
        /// Stores the qty of the item type in this summary row; used for progressive quantity checks in classification calculations.
        /// </summary>
        public decimal Qty { get; set; }

        /// <summary>
        /// Stores the weight of the item type in this summary row; used for progressive weight checks in classification calculations.
        /// </summary>
        public decimal Weight { get; set; }

        /// <summary>
        /// Stores the cubic measure of the item type in this summary row; used for progressive cubic checks in classification calcuation outputs.
        /// </summary>
        public decimal Cubic { get; set; }

        /// <summary>
        /// Converts cubic volume to equivalent weight when this value is greater than zero; overrides cubic if conditions are met in calculations.
        /// </summary>
        public decimal CubicWeightEquilvalent { get; set; }

        // this is force cubic note this is to create a route note relating to the dom rule that forced this calculation its important to make customer aware
        public string ForceCubicNote { get; set; } 

        // this will force this row to min weight as set on the rate card... used as logic is on type of segration of flat rate rows..
        public bool ForceMinWeightNote { get; set; } 

        /// <summary>
        /// Cubic multiple rate used in progressive cost calculations for items.
        /// </summary>
        public decimal RateServiceTypeCubicMulti { get; set; } 

        /// <summary>
        /// Unique identifier for the item type in this summary row; defaults to 0.
        /// </summary>
        public long IdItemType { get; set; }

        /// <summary>
        /// Stores the distance travelled for the item type in this summary row; used for progressive distance checks in cost calcuation rules.
        /// </summary>
        public decimal DistanceTravelled { get; set; }

        /// <summary>
        /// Stores the time travelled for the item type in this summary row
        /// </summary>
        public decimal TimeTravelled { get; set; }

        //if the cubic is not available to weight in the rules then 
        //we use the pro rata against the weight 

        /// <summary>
        /// Proportion of related to weight and remaining weight to be allocated for items.
        /// </summary>
        public decimal ProRataAgainstWeight { get; set; }

        /// <summary>
        /// Cubic summary dto row to add a portion cubic to a not cubic defined row
        /// </summary>
        public decimal ProRataAgainstHeight { get; set; }

        /// <summary>
        /// Cubic summary dto row to add a portion cubic to a not cubic defined row
        /// </summary>
        public decimal ProRataAgainstXY { get; set; }

        /// <summary>
        /// Creates a copy of this ItemTypeSummaryRowDto instance for safe duplication in calculations.
        /// </summary>
        public ItemTypeSummaryRowDto Clone() // added so we rov as this is a ref type 
        {
            // Copies the settings and totals only. The progressive-left fields and
            // DistanceTimeCalcAttempted are not copied, so the copy starts with fresh capacities
            // seeded from its own Weight, Qty, Cubic, DistanceTravelled and TimeTravelled, and
            // with no distance or time calculation marked as attempted.
            var clone = new ItemTypeSummaryRowDto()
            {
                Qty = Qty,
                Weight = Weight,
                Cubic = Cubic,
                IdItemType = IdItemType,
                CubicWeightEquilvalent = CubicWeightEquilvalent,
                RateServiceTypeCubicMulti = RateServiceTypeCubicMulti,
                DistanceTravelled = DistanceTravelled,
                TimeTravelled = TimeTravelled,
                ProRataAgainstWeight = ProRataAgainstWeight,
                ProRataAgainstHeight = ProRataAgainstHeight,
                ProRataAgainstXY = ProRataAgainstXY,
                ForceCubicNote = ForceCubicNote,
                ForceMinWeightNote = ForceMinWeightNote,
                Key = Key
            };

            return clone;
        }

        /// <summary>
        /// Indicates if the flat weight to cubic ratio calc has been done or not. to make sure the last file row is always done if we have not hit the flat weight yet...
        /// </summary>
        public bool FlatWeightCubicCompleted { get; set; } // This variable is used to ensure the last file row is always processed if the flat weight has not been hit... within the classification logic and clasification output logic.

        /*  The logic of this variable need to look out for 3 states 

             -1 = row level is completed flat or ran out of cubic (this will also stop the weight from running over onto proceeding rows) 
            
             - the getter returns 0 for a minus value

              0 = not set - set it to weight as everytime we access its still 0 

             > 0 value is ready to use as a decimal  a usable val so an actual usable number it till be used as a capacity variable until it reaches zero then set to -1
           
           */
        /// <summary>
        /// Tracks remaining progressive weight capacity; -1 indicates completion or exhaustion to prevent overflow, 0 sets initial weight, >0 is usable.
        /// </summary>
        public decimal ProgressiveWeightLeft
        {
            // A stored -1 means the row is spent, so callers read 0 rather than a negative
            // capacity.
            get
            {
                // case -1 row has been compelted 
                if (progressiveWeightLeft == decimal.MinusOne)
                {
                    return decimal.Zero;
                }

                // case 0 = not set - set it to weight as every time its accessed its still 0 
                if (progressiveWeightLeft == decimal.Zero)
                {
                    // A stored 0 is treated as unset, so the first read seeds the capacity from
                    // Weight; a row that was never started and one whose capacity was exactly 0
                    // look the same here, which is why the setter never keeps a 0.
                    progressiveWeightLeft = Weight;
                }

                return progressiveWeightLeft;
            }
            // Any value of zero or less is stored as -1, so once a row runs out, later reads stay
            // at 0 and do not reseed from Weight. For example, with Weight 100, setting 100 - 120
            // = -20 stores -1 and the getter then returns 0.
            set
            {
                progressiveWeightLeft = value;

                if (progressiveWeightLeft <= decimal.Zero)
                {
                    progressiveWeightLeft = decimal.MinusOne;
                }
            }
        }// end weight

        /// <summary>
        /// This progressive check only functions when a qty has been added to the provided item summary logic qty... as this can go over flow 
        /// </summary>
        public decimal ProgressiveQtyLeft
        {
            // Same three states as the weight capacity: -1 is spent and reads as 0, 0 seeds from
            // Qty on first read, and a positive value is the quantity still to be priced.
            get
            {
                // case -1 row has been compelted 
                if (progressiveQtyLeft == decimal.MinusOne)
                {
                    return decimal.Zero;
                }

                // case 0 = not set - set it to qty as every time its accessed its still 0 
                if (progressiveQtyLeft == decimal.Zero)
                {
                    progressiveQtyLeft = Qty;
                }

                return progressiveQtyLeft;
            }
            // Setting zero or less marks the quantity as spent (-1), so an overrun cannot be
            // carried into the next read.
            set
            {
                progressiveQtyLeft = value;

                if (progressiveQtyLeft <= decimal.Zero)
                {
                    progressiveQtyLeft = decimal.MinusOne;
                }
            }
        }// end qty

        /// <summary>
        /// Cubic capacity left to allocate, with the same -1, 0 and positive states, seeded from
        /// Cubic on first read.
        /// </summary>
        public decimal ProgressiveCubicLeft
        {
            get
            {
                // if -1 return empty val
                if (progressiveCubicLeft == decimal.MinusOne)
                {
                    return decimal.Zero;
                }

                // case 0 = not set - set it to cubic as every time its accessed its still 0 
                if (progressiveCubicLeft == decimal.Zero)
                {
                    // If Cubic is still 0 at first read, the stored value stays 0 and every later
                    // read seeds it again, so a Cubic set afterwards is still picked up.
                    progressiveCubicLeft = Cubic;
                }

                return progressiveCubicLeft;
            }
            set
            {
                progressiveCubicLeft = value;

                if (progressiveCubicLeft <= decimal.Zero)
                {
                    progressiveCubicLeft = decimal.MinusOne;
                }
            }
        } // end cubic

        /// <summary>
        /// Distance left to apply, seeded from DistanceTravelled, with -1 meaning it has all been
        /// applied.
        /// </summary>
        public decimal ProgressiveDistanceLeft
        {
            get
            {
                // case -1 row has been compelted 
                if (progressiveDistanceLeft == decimal.MinusOne)
                {
                    return decimal.Zero;
                }

                // case 0 = not set - set it to distance as every time its accessed its still 0 
                if (progressiveDistanceLeft == decimal.Zero)
                {
                    progressiveDistanceLeft = DistanceTravelled;
                }

                return progressiveDistanceLeft;
            }

            set
            {
                progressiveDistanceLeft = value;

                if (progressiveDistanceLeft <= decimal.Zero)
                {
                    progressiveDistanceLeft = decimal.MinusOne;
                }
            }
        } // end distance 

        /// <summary>
        /// Time left to apply, seeded from TimeTravelled, with -1 meaning it has all been applied.
        /// </summary>
        public decimal ProgressiveTimeLeft
        {
            get
            {
                // case -1 row has been compelted 
                if (progressiveTimeLeft == decimal.MinusOne)
                {
                    return decimal.Zero;
                }

                // case 0 = not set - set it to time as every time its accessed its still 0 
                if (progressiveTimeLeft == decimal.Zero)
                {
                    progressiveTimeLeft = TimeTravelled;
                }

                return progressiveTimeLeft;
            }

            set
            {
                progressiveTimeLeft = value;

                if (progressiveTimeLeft <= decimal.Zero)
                {
                    progressiveTimeLeft = decimal.MinusOne;
                }
            }

        } // end time

    }//end class
}
