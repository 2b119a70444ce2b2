/*
 * Cleans and checks imported zone rows. ValidateData trims every text field, turning nulls into
 * empty strings, and drops later rows whose suburb, postcode and state repeat an earlier row,
 * ignoring case. Each first occurrence is then checked for a missing zone name and for having
 * neither a suburb id nor a database range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Dto;
using DortaNix.Common.ImportFramework.Zone.Dto;

namespace DortaNix.Common.ImportFramework.Zone
{
  public class ValidateZoneImport
  {
    public void ValidateData(List<ZoneImportDto> dtoList)
    {
      List<ZoneImportDto> doubleObjects = new List<ZoneImportDto>();
      List<string> keys = new List<string>();
      foreach (ZoneImportDto dto in dtoList)
      {
        Trim(dto);
        // Trim has already replaced nulls with empty strings, so building the key cannot fail on a
        // null field.
        string checkKey = dto.Suburb.Trim().ToLower() + "_" + dto.Postcode.Trim().ToLower() + "_" + dto.State.Trim().ToLower();
        if (keys.Contains(checkKey))
        {
          doubleObjects.Add(dto);
        }
        else
        {
          keys.Add(checkKey);
          ValidateMissingData(dto);
        }
      }
      // Duplicates are collected first and removed after the loop because the list cannot change
      // during the foreach.
      foreach (ZoneImportDto toBeRemoved in doubleObjects)
      {
        dtoList.Remove(toBeRemoved);
      }
    }
    private void Trim(ZoneImportDto dto)
    {
      dto.ZoneTitle = dto.ZoneTitle == null ? string.Empty : dto.ZoneTitle.Trim();
      dto.ZoneAka = dto.ZoneAka == null ? string.Empty : dto.ZoneAka.Trim();
      dto.ZoneShortName = dto.ZoneShortName == null ? string.Empty : dto.ZoneShortName.Trim();
      dto.Suburb = dto.Suburb == null ? string.Empty : dto.Suburb.Trim();
      dto.Postcode = dto.Postcode == null ? string.Empty : dto.Postcode.Trim();
      dto.PostcodeRange = dto.PostcodeRange == null ? string.Empty : dto.PostcodeRange.Trim();
      dto.State = dto.State == null ? string.Empty : dto.State.Trim();
      dto.Country = dto.Country == null ? string.Empty : dto.Country.Trim();
      dto.PostcodeRangeForDB = dto.PostcodeRangeForDB == null ? string.Empty : dto.PostcodeRangeForDB.Trim();
    }
    private void ValidateMissingData(ZoneImportDto dto)
    {
      if (dto.ZoneTitle == null || dto.ZoneTitle == String.Empty)
      {
        dto.ValidationErrors.Add(ZoneValidationError.ZoneNameMissing);
      }
      // IdSuburb and PostcodeRangeForDB are the values DataLookupZoneImport.DataChecksData fills;
      // a row with neither is reported as missing its suburb.
      if (dto.IdSuburb == 0 && dto.PostcodeRangeForDB == String.Empty)
      {
        dto.ValidationErrors.Add(ZoneValidationError.SuburbMissing);
      }
    }
  }
}
