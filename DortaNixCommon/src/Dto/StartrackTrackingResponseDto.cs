/*
 * Models a tracking reply as a tree: a list of results, each with a tracking id, status, errors, a
 * consignment with its own events, and trackable items with their own events. Every constructor
 * fills strings with empty text and allocates lists and the consignment, so parts left unset read
 * as empty rather than null. The same event type serves both the consignment and the item levels.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    public class StartrackTrackingResponseDto
    {
        public StartrackTrackingResponseDto()
        {
            tracking_results = new List<StartrackTrackingResponse2Dto>(); 
        }

        public List<StartrackTrackingResponse2Dto> tracking_results { get; set; }
       
    }

    /// <summary>
    /// A result carries both an errors list and tracking data, and either may be empty, so readers
    /// check both rather than assuming one.
    /// </summary>
    public class StartrackTrackingResponse2Dto
    {
        public StartrackTrackingResponse2Dto()
        {
            tracking_id = string.Empty;
            errors = new List<StartrackTrackingResponse2ErrorDto>();
            status = string.Empty;
            trackable_items = new List<StartrackTrackingResponse2ItemsDto>();
            // The consignment is created even when a result has no consignment data, so its status
            // reads as empty text and its events as an empty list.
            consignment = new StartrackTrackingResponse2ConDto();
        }

        public string tracking_id { get; set; }

        public List<StartrackTrackingResponse2ErrorDto> errors { get; set; }

        public string status { get; set; }

        public StartrackTrackingResponse2ConDto consignment { get; set; }

        public List<StartrackTrackingResponse2ItemsDto> trackable_items { get; set; }
    }

    public class StartrackTrackingResponse2ErrorDto
    {
        public StartrackTrackingResponse2ErrorDto()
        {
            code = string.Empty;
            name = string.Empty;
            message = string.Empty;
        }

        public string code { get; set; }

        public string name { get; set; }

        public string message { get; set; }
    }

    public class StartrackTrackingResponse2ConDto
    {
        public StartrackTrackingResponse2ConDto()
        {
            status = string.Empty;
            events = new List<StartrackTrackingResponse2ConEventsDto>();
        }

        public string status { get; set; }

        public List<StartrackTrackingResponse2ConEventsDto> events { get; set; }
    }

    /// <summary>
    /// Event shape shared by the consignment and each trackable item; date is kept as text and not
    /// parsed here.
    /// </summary>
    public class StartrackTrackingResponse2ConEventsDto
    {
        public StartrackTrackingResponse2ConEventsDto()
        {
            location = string.Empty;
            description = string.Empty;
            date = string.Empty;
        }

        public string location { get; set; }

        public string description { get; set; }

        public string date { get; set; }
    }


    /// <summary>
    /// Each item keeps its own event list, separate from the consignment's events; nothing here
    /// links or merges the two.
    /// </summary>
    public class StartrackTrackingResponse2ItemsDto
    {
        public StartrackTrackingResponse2ItemsDto()
        {
            events = new List<StartrackTrackingResponse2ConEventsDto>();
            article_id = string.Empty;
            product_type = string.Empty;
        }

        public string article_id { get; set; }

        public string product_type { get; set; }

        public List<StartrackTrackingResponse2ConEventsDto> events { get; set; }
    }

}
