/*
 * Mirrors the response of the HERE geocoding service: a list of items, each with a title, id,
 * result type, address, position, access points, map-view box and scoring. Every constructor sets
 * its strings to empty, its numbers to zero and its nested objects and lists to new instances. A
 * freshly built response therefore has no null members.
 */
using DataAccess;
using System.Collections.Generic;

namespace DortaNix.Common.Dto.HereApi
{
    /// <summary>
    /// An empty items list means no geocoding matches.
    /// </summary>
    public class HereApiGeocodeResponseDto
    {
        public HereApiGeocodeResponseDto()
        {
            items = new List<HereApiGeocodeItemResponseDto>();
        }

        public List<HereApiGeocodeItemResponseDto> items { get; set; }
    }

    /// <summary>
    /// One geocoding match, whose nested objects all start as empty instances.
    /// </summary>
    public class HereApiGeocodeItemResponseDto
    {
        public HereApiGeocodeItemResponseDto()
        {
            title = string.Empty;
            id = string.Empty;
            resultType = string.Empty;
            houseNumberType = string.Empty;
            address = new HereApiGeocodeAddressResponseDto();
            position = new HereApiGeocodePositionResponseDto();
            // Access points reuse the position type, so each entry is one lat/lng pair.
            access = new List<HereApiGeocodePositionResponseDto>();
            mapView = new HereApiGeocodeMapViewResponseDto();
            // Defaults to false, so a response that never sets it reads as no house-number
            // fallback.
            houseNumberFallback = false;
            scoring = new HereApiGeocodeScoringResponseDto();
        }

        public string title { get; set; }
        public string id { get; set; }
        public string resultType { get; set; }
        public string houseNumberType { get; set; }
        public HereApiGeocodeAddressResponseDto address { get; set; }
        public HereApiGeocodePositionResponseDto position { get; set; }
        public List<HereApiGeocodePositionResponseDto> access  {get; set;}
        public HereApiGeocodeMapViewResponseDto mapView  {get; set;}
        public bool houseNumberFallback {get; set;}
        public HereApiGeocodeScoringResponseDto scoring {get; set;}
    }

    /// <summary>
    /// Postal address of a match, with all ten strings starting empty.
    /// </summary>
    public class HereApiGeocodeAddressResponseDto
    {
        public HereApiGeocodeAddressResponseDto()
        {
            label = string.Empty;
            countryCode = string.Empty;
            countryName = string.Empty;
            state = string.Empty;
            city = string.Empty;
            district = string.Empty;
            street = string.Empty;
            postalCode = string.Empty;
            houseNumber = string.Empty;
            country = string.Empty;
        }

        public string label { get; set; }

        public string countryCode { get; set; }
        
        public string countryName { get; set; }

        public string country { get; set; }

        public string state { get; set; }

        public string city { get; set; }

        public string district { get; set; }

        public string street { get; set; }

        public string postalCode { get; set; }
        
        public string houseNumber { get; set; }
    }

    /// <summary>
    /// Latitude and longitude as doubles. The default (0, 0) is also a valid coordinate, so a zero
    /// pair cannot be told apart from a real point there.
    /// </summary>
    public class HereApiGeocodePositionResponseDto
    {
        public HereApiGeocodePositionResponseDto()
        {
            lat = 0;
            lng = 0;
        }

        public double lat { get; set; }
        public double lng { get; set; }
    }

    /// <summary>
    /// Bounding box given by its four edge coordinates, each defaulting to 0.
    /// </summary>
    public class HereApiGeocodeMapViewResponseDto
    {
        public HereApiGeocodeMapViewResponseDto()
        {
            west = 0;
            south = 0;
            east = 0;
            north = 0;
        }

        public double west { get; set; }
        public double south { get; set; }
        public double east { get; set; }
        public double north { get; set; }
    }

    /// <summary>
    /// Match scores held as decimals, all starting at 0.0.
    /// </summary>
    public class HereApiGeocodeScoringResponseDto
    {
        public HereApiGeocodeScoringResponseDto()
        {
            queryScore = 0.0m;
            fieldScore = new HereApiGeocodeFieldScoreResponseDto();
            houseNumber = 0.0m;
            postalCode = 0.0m;
        }

        public decimal queryScore { get; set; }
        public HereApiGeocodeFieldScoreResponseDto fieldScore { get; set; }
        public decimal houseNumber { get; set; }
        public decimal postalCode { get; set; }
        
    }

    /// <summary>
    /// Per-field scores, where streets holds one decimal per street and starts as an empty list.
    /// </summary>
    public class HereApiGeocodeFieldScoreResponseDto
    {
        public HereApiGeocodeFieldScoreResponseDto()
        {
            country = 0.0m;
            state = 0.0m;
            city = 0.0m;
            streets = new List<decimal>();
        }
        public decimal country { get; set; }
        public decimal state { get; set; }
        public decimal city { get; set; }
        public List<decimal> streets { get; set; }
        
    }
}
