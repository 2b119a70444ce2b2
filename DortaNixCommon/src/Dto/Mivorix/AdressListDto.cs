/*
 * Carries a list of AddressDto entries. Each entry pairs an address string with a point id,
 * latitude and longitude as strings, and a Success flag. Both classes are marked [Serializable]
 * for .NET runtime serialization.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Mivorix
{
    [Serializable]
    public class AddressListDto
    {
        public AddressListDto()
        {
            List = new List<AddressDto>();
        }
        public List<AddressDto> List { get; set; }
    }

    [Serializable]
    public class AddressDto
    {
        public AddressDto()
        {
            Address = string.Empty;
            IdAddressPoint = string.Empty;
            Lat = string.Empty;
            Long = string.Empty; 
            Success = false;
            // Starts at -1, so an unset value can be told apart from 0.
            GeoLocationTypeInt = -1;
        }
        public string Address { get; set; }
        public string IdAddressPoint { get; set; }
        public string Lat { get; set; }
        public string Long { get; set; }
        public bool Success { get; set; }

        public int GeoLocationTypeInt { get; set; }
    }
}
