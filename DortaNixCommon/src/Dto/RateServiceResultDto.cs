/*
 * Gathers every candidate rate for one request, with its errors, and ValidateResults decides
 * whether fallback-only candidates stay.
 */
using System;
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    [Serializable()]
    public class RateServiceResultDto
    {
        public RateServiceResultDto(RateServiceRequestDto input)
        {
            this.RequestDto = input;
            this.Results = new List<RateServiceDetailDto>() { };
            this.ErrorList = new List<RateServiceErrorDto>() { };
        }

        public RateServiceRequestDto RequestDto { get; set; }
        public List<RateServiceDetailDto> Results { get; set; }
        public List<RateServiceErrorDto> ErrorList { get; set; }


        /// <summary>
        /// If a complete non-fallback candidate exists, the complete fallback candidates are
        /// removed. Otherwise Results is replaced by only those complete fallbacks, dropping
        /// everything else. With no complete fallback, Results is left as it is.
        /// </summary>
        public void ValidateResults()
        {
            List<RateServiceDetailDto> removeFallbackResults = new List<RateServiceDetailDto>();
            // Set when any non-fallback candidate is complete or has IgnoreRateIsCompleteValidate
            // set.
            bool hasNoFallbackResults = false;

            foreach(RateServiceDetailDto dto in this.Results)
            {
                if (dto.RateIsComplete || dto.RateIsCompleteIgnroeAdditionalServices || dto.IgnoreRateIsCompleteValidate)
                {
                    if (!dto.IsFallbackRateOnly)
                    {
                        hasNoFallbackResults = true;
                    }
                }
                if (dto.IsFallbackRateOnly)
                {
                    if (dto.RateIsComplete || dto.RateIsCompleteIgnroeAdditionalServices)
                    {
                        removeFallbackResults.Add(dto);
                    }
                }
            }


            if (removeFallbackResults.Count > 0)
            {
                if (!hasNoFallbackResults)
                {
                    this.Results = new List<RateServiceDetailDto>() { };
                    foreach(RateServiceDetailDto removeDto in removeFallbackResults)
                    {
                        this.Results.Add(removeDto); 
                    }
                }
                else
                {
                    foreach (RateServiceDetailDto removeDto in removeFallbackResults)
                    {
                        this.Results.Remove(removeDto);
                    }
                }
            }

        }

    }
}
