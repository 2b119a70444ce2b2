/*
 * Serializable request and response shapes for suburb, country, time zone and help content or menu
 * exchanges. Request objects carry paging values or a remote CRC string. Response objects either
 * wrap a list of item DTOs or hold a single record. None of them holds logic. Each constructor
 * sets every string to empty and every list to a new empty list, so a freshly built instance never
 * exposes a null to a serializer or reader. The public setters still accept null afterwards.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto.DortaNixToCustomerRequests
{
    #region ResponseCountryTimeZone

    /// <summary>
    /// Paging request for suburbs. A default instance asks for page 1 with up to 1000 rows and an
    /// empty Country.
    /// </summary>
    [Serializable]
    public class RequestSuburbsDto
    {
        public RequestSuburbsDto()
        {
            Country = string.Empty;
            PageNumber = 1;
            PageSize = 1000;
        }

        public string Country { get; set; }
        public int PageNumber { get; set; }
        public int PageSize { get; set; }

    }

    /// <summary>
    /// Carries a single CRC string from the other side, empty by default rather than null.
    /// </summary>
    [Serializable]
    public class RequestTimeZonesDto
    {
        public RequestTimeZonesDto()
        {
            RemoteCrcValue = string.Empty;
        }

        public string RemoteCrcValue { get; set; }
    }

    /// <summary>
    /// Country list response. The list is built in the constructor, so an empty answer still
    /// serializes as an empty list.
    /// </summary>
    [Serializable]
    public class ResponseCountrysDto
    {
        public ResponseCountrysDto()
        {
            List = new List<ResponseCountryItemDto>();
        }
        public List<ResponseCountryItemDto> List { get; set; }

    }

    /// <summary>
    /// One country row, pairing its full and short names with a time zone name.
    /// </summary>
    [Serializable]
    public class ResponseCountryItemDto
    {
        public ResponseCountryItemDto()
        {
            TimeZoneName = string.Empty;
            CountryName = string.Empty;
            CountryShortName = string.Empty;
        }

        public string TimeZoneName { get; set; }
        public string CountryName { get; set; }
        public string CountryShortName { get; set; }

    }


    /// <summary>
    /// Help content CRC list, holding one UniqueId and Crc pair per entry, with the same shape as
    /// ResponseHelpMenuCrcDto.
    /// </summary>
    [Serializable]
    public class ResponseHelpContentCrcDto
    {
        public ResponseHelpContentCrcDto()
        {
            List = new List<ReponseHelpContentCrcDetailDto>();
        }
        public List<ReponseHelpContentCrcDetailDto> List { get; set; }
    }

    [Serializable]
    public class ReponseHelpContentCrcDetailDto
    {
        public ReponseHelpContentCrcDetailDto()
        {
            UniqueId = string.Empty;
            Crc = string.Empty;
        }
        public string UniqueId { get; set; }
        public string Crc { get; set; }
    }


    /// <summary>
    /// Status, ModuleType, ModuleIndex and ModuleWidth are plain ints, so nothing here holds them
    /// to the ranges their comments give; the setters accept any int.
    /// </summary>
    [Serializable]
    public class ResponseHelpContentDto
    {
        public ResponseHelpContentDto()
        {
            ModuleHelpContent = string.Empty;
            ModuleUniqueId = string.Empty;
            Status = 1; // 1 = active, 0 = archived/deleted
            ModuleType = 1; // 1 = non editable, 0 = editable
            ModuleClass = string.Empty;
            ModuleIndex = 0; // 0 = first item ever created for that help page.
            ModuleCrc = string.Empty;
            PageUrl = string.Empty;
            HelpMenuUniqueId = string.Empty;
            ModuleWidth = 1; // 1 - 12
            ModuleTitle = string.Empty;
        }
        public string ModuleUniqueId { get; set; }
        public string ModuleHelpContent { get; set; }
        public int Status { get; set; }
        public int ModuleType { get; set; }
        public string ModuleClass { get; set; }
        public int ModuleIndex { get; set; }
        public string ModuleCrc { get; set; }
        public string PageUrl { get; set; }
        public string HelpMenuUniqueId { get; set; }
        public int ModuleWidth { get; set; }
        public string ModuleTitle { get; set; }
    }

    /// <summary>
    /// Help menu CRC list with the same UniqueId and Crc shape as the help content CRC list.
    /// </summary>
    [Serializable]
    public class ResponseHelpMenuCrcDto
    {
        public ResponseHelpMenuCrcDto()
        {
            List = new List<ResponseHelpMenuCrcDetailDto>();
        }
        public List<ResponseHelpMenuCrcDetailDto> List { get; set; }
    }

    [Serializable]
    public class ResponseHelpMenuCrcDetailDto
    {
        public ResponseHelpMenuCrcDetailDto()
        {
            UniqueId = string.Empty;
            Crc = string.Empty;
        }
        public string UniqueId { get; set; }
        public string Crc { get; set; }
    }

    /// <summary>
    /// One help menu entry. Ids are strings, and a fresh entry has an empty ParentUniqueId and
    /// UniqueId.
    /// </summary>
    [Serializable]
    public class ResponseHelpMenuDto
    {
        public ResponseHelpMenuDto()
        {
            MenuStatus = 1; // 1 = active, 0 = archived/deleted
            MenuTitle = string.Empty;
            ParentUniqueId = string.Empty;
            UniqueId = string.Empty;
            MenuCrc = string.Empty;
            MenuIndex = 0; // 0, top, 1 = second menu item etc
            TitleOverride = string.Empty;// if override is populated in the main customer menu, this will override the main menu title for an item
            MenuPageDescription = string.Empty; // used to describe the page in some detail
        }
        public int MenuStatus { get; set; }
        public string MenuTitle { get; set; }
        public string ParentUniqueId { get; set; }
        public string UniqueId { get; set; }
        public string MenuCrc { get; set; }
        public int MenuIndex { get; set; }
        public string TitleOverride { get; set; }
        public string MenuPageDescription { get; set; }
    }

    /// <summary>
    /// Total suburb count for one country, zero and empty by default.
    /// </summary>
    [Serializable]
    public class ResponseSuburbCountDto
    {
        public ResponseSuburbCountDto()
        {
            TotalCount = 0;
            Country = string.Empty;
        }

        public int TotalCount { get; set; }
        public string Country { get; set; }
    }

    /// <summary>
    /// One page of suburbs, with Country carried next to the list.
    /// </summary>
    [Serializable]
    public class ResponseSuburbsDto
    {
        public ResponseSuburbsDto()
        {
            List = new List<ResponseSuburbItemDto>();
            Country = string.Empty;
        }
        public List<ResponseSuburbItemDto> List { get; set; }
        public string Country { get; set; }
    }

    /// <summary>
    /// One suburb row. Postcode is a string, so leading zeros and letters survive as given.
    /// </summary>
    [Serializable]
    public class ResponseSuburbItemDto
    {
        public ResponseSuburbItemDto()
        {
            Suburb = string.Empty;
            Postcode = string.Empty;
            State = string.Empty;

        }

        public string Suburb { get; set; }
        public string Postcode { get; set; }
        public string State { get; set; }

    }

    /// <summary>
    /// Time zone list response; each item holds only a name.
    /// </summary>
    [Serializable]
    public class ResponseTimeZonesDto
    {
        public ResponseTimeZonesDto()
        {
            List = new List<ResponseTimeZoneItemDto>();
        }
        public List<ResponseTimeZoneItemDto> List { get; set; }

    }

    [Serializable]
    public class ResponseTimeZoneItemDto
    {
        public ResponseTimeZoneItemDto()
        {
            TimeZoneName = string.Empty;
        }

        public string TimeZoneName { get; set; }

    }







    #endregion





}
