/*
 * Wraps a single description text given at construction.
 */
using System;

namespace DortaNix.Common.Dto;

[Serializable]
public class RateServiceErrorDto
{
    public RateServiceErrorDto(string description)
    {
        Description = description;
    }

    public string Description { get; set; }
}
