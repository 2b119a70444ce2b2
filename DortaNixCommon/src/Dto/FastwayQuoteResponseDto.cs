/*
 * Models a quote reply from the external API cited below. The outer object wraps a result with the
 * route, state and postcode, franchise names and codes, parcel weight, a target delivery window
 * and a list of priced services. Every string starts empty, lists start empty and nested objects
 * are created, so a freshly constructed tree has no null members. Prices, weights and day counts
 * are held as text, so callers must parse them before any arithmetic.
 */
using System.Collections.Generic;
using DortaNix.Common.Tools;

// See :
// https://au.fastway.org/wp-content/uploads/Fastway_v6_API_documenation.html
namespace DortaNix.Common.Dto
{
    public class FastwayQuoteResponseDto
    {
        public FastwayQuoteResponseDto()
        {
            // The result object is created up front, so reply.result.services can be walked
            // without a null check.
            result = new FastwayQuoteResponse2Dto();
            generated_in = string.Empty;
        }

        public FastwayQuoteResponse2Dto result { get; set; }
        public string generated_in { get; set; }
    }

    public class FastwayQuoteResponse2Dto
    {
        public FastwayQuoteResponse2Dto()
        {
            from = string.Empty;
            to = string.Empty;
            state = string.Empty;
            postcode = string.Empty;
            delfanchise = string.Empty;
            delfranchise_code = string.Empty;
            pickfranchise = string.Empty;
            pickfranchise_code = string.Empty;
            delivery_timeframe_days = string.Empty;
            parcel_weight_kg = string.Empty;
            // target_delivery is created here, so reading result.target_delivery.pickup_date gives
            // an empty string instead of throwing.
            target_delivery = new FastwayQuoteResponse3Dto();
            // services starts as an empty list, so a reply with no services still works in a
            // foreach.
            services = new List<FastwayQuoteResponse4Dto>();
            pdf = string.Empty;
        }

        public string pdf { get; set; }
        public string from { get; set; }
        public string to { get; set; }
        public string state { get; set; }
        public string postcode { get; set; }
        public string delfanchise { get; set; }
        public string delfranchise_code { get; set; }
        public string pickfranchise { get; set; }
        public string pickfranchise_code { get; set; }
        /// <summary>
        /// delivery_timeframe_days and parcel_weight_kg are strings, not numbers, so a value such
        /// as "2.5" must be parsed before it is compared or summed.
        /// </summary>
        public string delivery_timeframe_days { get; set; }
        public string parcel_weight_kg { get; set; }
        public FastwayQuoteResponse3Dto target_delivery { get; set; }
        public List<FastwayQuoteResponse4Dto> services { get; set; }
    }

    public class FastwayQuoteResponse3Dto
    {
        public FastwayQuoteResponse3Dto()
        {
            // The three dates are plain strings; nothing here parses or checks them.
            pickup_date = string.Empty;
            earliest_delivery_date = string.Empty;
            latest_delivery_date = string.Empty;
        }

        public string pickup_date { get; set; }
        public string earliest_delivery_date { get; set; }
        public string latest_delivery_date { get; set; }
    }

    public class FastwayQuoteResponse4Dto
    {
        public FastwayQuoteResponse4Dto()
        {
            type = string.Empty;
            name = string.Empty;
            labelcolour = string.Empty;
            labelcolour_array = new List<string>();
            labelcolour_pretty = string.Empty;
            labelcolour_pretty_array = new List<string>();
            // weightlimit, excess_labels_required and rural_labels_required are the only numeric
            // members, and they default to 0.
            weightlimit = 0;
            excess_labels_required = 0;
            excess_label_price_normal=string.Empty;
            excess_label_price_frequent = string.Empty;
            excess_label_price_normal_exgst = string.Empty;
            excess_label_price_frequent_exgst = string.Empty;
            // Prices come in groups of four per kind, normal or frequent, each with and without
            // the exgst suffix. All are text and start empty.
            labelprice_normal = string.Empty;
            labelprice_frequent = string.Empty;
            labelprice_normal_exgst = string.Empty;
            labelprice_frequent_exgst = string.Empty;
            totalprice_normal = string.Empty;
            totalprice_frequent = string.Empty;
            totalprice_normal_exgst = string.Empty;
            totalprice_frequent_exgst = string.Empty;
            rural_labels_required = 0;
        }

        public string type { get; set; }
        public string name { get; set; }
        public string labelcolour { get; set; }
        /// <summary>
        /// labelcolour and labelcolour_pretty each have an _array twin. They are set independently,
        /// and nothing here keeps a single value in step with its list.
        /// </summary>
        public List<string> labelcolour_array { get; set; }
        public string labelcolour_pretty { get; set; }
        public List<string> labelcolour_pretty_array { get; set; }
        public int weightlimit { get; set; }
        public int excess_labels_required { get; set; }
        public string excess_label_price_normal { get; set; }
        public string excess_label_price_frequent { get; set; }
        public string excess_label_price_normal_exgst { get; set; }
        public string excess_label_price_frequent_exgst { get; set; }
        public string labelprice_normal { get; set; }
        public string labelprice_frequent { get; set; }
        public string labelprice_normal_exgst { get; set; }
        public string labelprice_frequent_exgst { get; set; }
        public string totalprice_normal { get; set; }
        public string totalprice_frequent { get; set; }
        public string totalprice_normal_exgst { get; set; }
        public string totalprice_frequent_exgst { get; set; }
        public int rural_labels_required { get; set; }
    }
}
