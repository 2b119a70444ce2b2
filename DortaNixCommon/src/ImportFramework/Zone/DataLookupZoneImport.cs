/*
 * Resolves each imported zone row to a suburb id or a postcode range string for the database.
 * DataChecksData loads the client's country suburbs into lowercase lookup dictionaries. It then
 * calls CheckForPostcodeRanges, which sorts the list and folds runs of consecutive postcodes into
 * one row. Each remaining row is matched against the dictionaries, falling back to FindSuburb,
 * whose results are cached in shortTermLookup for the life of the instance. Rows without a suburb,
 * or with a range, get PostcodeRangeForDB from FindPostcodeRange instead.
 */
using BusinessObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.Zone.Dto;

namespace DortaNix.Common.ImportFramework.Zone
{
  public class DataLookupZoneImport
  {
    private ImportRuleFormatRulesDto formatDto;
    private Dictionary<string, long> shortTermLookup = new Dictionary<string, long>();

    /// <summary>
    /// A null rules object is replaced by a default instance, so the field is never null.
    /// </summary>
    public DataLookupZoneImport(ImportRuleFormatRulesDto formatDto)
    {
      if (formatDto == null)
      {
        formatDto = new ImportRuleFormatRulesDto();
      }
      this.formatDto = formatDto;
    }

    /// <summary>
    /// Mutates the rows in place and may remove rows from dtoList, because the range step deletes
    /// merged rows.
    /// </summary>
    public void DataChecksData(List<ZoneImportDto> dtoList, long idClient)
    {
      // Get all suburbs that potentially will be used twice.
      Dictionary<string, Suburbs> zonesDictionarySuburbPostcodeState = new Dictionary<string, Suburbs>();
      Dictionary<string, Suburbs> zonesDictionarySuburbPostcode = new Dictionary<string, Suburbs>();
      Dictionary<string, Suburbs> zonesDictionarySuburbState = new Dictionary<string, Suburbs>();

      // The suburb table is loaded only when the first row has both suburb and postcode; otherwise
      // the dictionaries stay empty and every suburb row goes through FindSuburb.
      if (dtoList.Count > 0 && dtoList[0].Suburb != null && dtoList[0].Suburb != String.Empty && dtoList[0].Postcode != null && dtoList[0].Postcode != String.Empty)
      {
        SuburbsQuery query = new SuburbsQuery();
        long idCountry = new ClientHelper().GetClientDefaultCountry(idClient);

        // Keeps suburbs of the client's default country that are either global or limited to this
        // client and are active or unflagged; ascending IdSuburb order means the lowest id wins
        // when two suburbs share a key.
        query.Where(query.IdCountry.Equal(idCountry), query.Or(query.LimitIdClient.Equal(idClient), query.LimitIdClient.IsNull()),
                    query.Or(query.SuburbActive.IsNull(), query.SuburbActive.Equal(true)))
             .OrderBy(query.IdSuburb.Ascending);

        SuburbsCollection collection = new SuburbsCollection();
        collection.Load(query);

        foreach (Suburbs suburb in collection)
        {
          // Keys are lowercased so matching ignores case, e.g. "Sydney", "2000", "NSW" gives
          // "sydney_2000_nsw".
          string key = String.Format("{0}_{1}_{2}", suburb.Suburb, suburb.Postcode, suburb.State).ToLower();
          string key2 = String.Format("{0}_{1}", suburb.Suburb, suburb.Postcode).ToLower();
          string key3 = String.Format("{0}_{1}", suburb.Suburb, suburb.State).ToLower();

          if (!zonesDictionarySuburbPostcodeState.ContainsKey(key))
          {
            zonesDictionarySuburbPostcodeState.Add(key, suburb);
          }
          if (!zonesDictionarySuburbPostcode.ContainsKey(key2))
          {
            zonesDictionarySuburbPostcode.Add(key2, suburb);
          }
          if (!zonesDictionarySuburbState.ContainsKey(key3))
          {
            zonesDictionarySuburbState.Add(key3, suburb);
          }

          // In case  0200 is not in a format, remove 0 to match with similar postcodes
          if (suburb.Postcode.StartsWith("0"))
          {
            // A postcode such as "0800" is also stored under "800", so rows whose postcode lost
            // its leading zero still match.
            key = String.Format("{0}_{1}_{2}", suburb.Suburb, suburb.Postcode.Substring(1), suburb.State).ToLower();
            key2 = String.Format("{0}_{1}", suburb.Suburb, suburb.Postcode.Substring(1)).ToLower();
            if (!zonesDictionarySuburbPostcodeState.ContainsKey(key))
            {
              zonesDictionarySuburbPostcodeState.Add(key, suburb);
            }
            if (!zonesDictionarySuburbPostcode.ContainsKey(key2))
            {
              zonesDictionarySuburbPostcode.Add(key2, suburb);
            }
          }
        }
      }


      CheckForPostcodeRanges(dtoList);

      foreach (ZoneImportDto row in dtoList)
      {
        // A row takes the suburb path only when it has a suburb and no range; rows merged by
        // CheckForPostcodeRanges carry a range and go to FindPostcodeRange.
        if (row.Suburb != null && row.Suburb != String.Empty && row.PostcodeRange == String.Empty)
        {
          string key = String.Format("{0}_{1}_{2}", row.Suburb, row.Postcode == null ? "" : row.Postcode, row.State == null ? "" : row.State).ToLower();
          string key2 = String.Format("{0}_{1}", row.Suburb, row.Postcode == null ? "" : row.Postcode).ToLower();

          // The exact suburb, postcode and state key is tried first, then suburb and postcode
          // alone, before the per-row lookup.
          if (zonesDictionarySuburbPostcodeState.ContainsKey(key))
          {
            row.IdSuburb = zonesDictionarySuburbPostcodeState[key].IdSuburb;
          }
          else if (zonesDictionarySuburbPostcode.ContainsKey(key2))
          {
            row.IdSuburb = zonesDictionarySuburbPostcode[key2].IdSuburb;
          }
          else
          {
            row.IdSuburb = FindSuburb(row, idClient); 
          }
        }
        else
        {
          row.PostcodeRangeForDB = FindPostcodeRange(row);
        }
      }
    }



    /// <summary>
    /// Merges runs of rows whose numeric postcodes follow each other by one within the same zone
    /// title. The first row of a run gets PostcodeRange "first-last" and the others are removed.
    /// For example, 2000 A, 2001 A, 2002 A, 2005 A: at 2005 the gap closes the run, so the 2000 row
    /// gets "2000-2002" and the 2001 and 2002 rows are deleted.
    /// </summary>
    private void CheckForPostcodeRanges(List<ZoneImportDto> dtoList)
    {
      List<ZoneImportDto> toBeDeleted = new List<ZoneImportDto>();
      List<ZoneImportDto> possibleMatches = new List<ZoneImportDto>();

      int startSequenceNr = 0;
      ZoneImportDto lastObject = null;

      // Sorting by postcode and then zone title puts neighbouring postcodes of one zone next to
      // each other. The comparison is numeric when both postcodes convert to positive numbers and
      // ordinal text otherwise.
      dtoList.Sort
      (
          delegate (ZoneImportDto x, ZoneImportDto y)
          {
            int postcode1 = x.Postcode.ToInt(0);
            int postcode2 = y.Postcode.ToInt(0);
            int workValue = 0;

            if (postcode1 > 0 && postcode2 > 0)
            {
              workValue = postcode1.CompareTo(postcode2);
            }
            else
            {
              workValue = x.Postcode.CompareTo(y.Postcode);
            }

            if (workValue != 0)
            {
              return workValue;
            }
            else
            {
              return x.ZoneTitle.CompareTo(y.ZoneTitle);
            }
          }
      );


      string lastPostcode = String.Empty;
      foreach (ZoneImportDto work in dtoList)
      {
        int postcode = work.Postcode.ToInt(0);

        // An empty or non-numeric postcode ends any open run and is never part of a range.
        if (work.Postcode == String.Empty || postcode == 0)
        {
          if (possibleMatches.Count > 1)
          {
            // Take the first element, remove it from the list and then add it as the beginning
            ZoneImportDto start = possibleMatches[0];
            possibleMatches.Remove(start);
            start.PostcodeRange = start.Postcode + "-" + possibleMatches[possibleMatches.Count - 1].Postcode;
            toBeDeleted.AddRange(possibleMatches);
          }
          startSequenceNr = 0;
          lastObject = null;
          possibleMatches = new List<ZoneImportDto>();
          continue;
        }

        // A run ends at a gap larger than one or at a change of zone title. The row that ends it
        // is not collected, because the collections are reset and processing moves to the next
        // row.
        if (startSequenceNr > 0 && (startSequenceNr + 1 < postcode || (lastObject != null && lastObject.ZoneTitle != work.ZoneTitle)))
        {
          if (possibleMatches.Count > 1)
          {
            // Take the first element, remove it from the list and then add it as the beginning
            ZoneImportDto start = possibleMatches[0];

            ZoneImportDto last = possibleMatches[possibleMatches.Count - 1];
            // The same postcode can appear in two zones, e.g. 2000 A, 2001 A, 2001 B. At 2001 B
            // the 2001 A entry is dropped, leaving one match, so no range is formed.
            if (last.Postcode == work.Postcode)
            {
              // Remove all that have the same postcode
              List<ZoneImportDto> double_sameZipCodes = new List<ZoneImportDto>();
              foreach (ZoneImportDto dbl in possibleMatches)
              {
                if (dbl.Postcode == work.Postcode)
                {
                  double_sameZipCodes.Add(dbl);
                }
              }
              foreach (ZoneImportDto toBeRemoved in double_sameZipCodes)
              {
                possibleMatches.Remove(toBeRemoved);
              }
            }
            if (possibleMatches.Count > 1)
            {
              last = possibleMatches[possibleMatches.Count - 1];
              possibleMatches.Remove(start);
              start.PostcodeRange = start.Postcode + "-" + last.Postcode;
              toBeDeleted.AddRange(possibleMatches);
            }
          }
          startSequenceNr = 0;
          lastObject = null;
          possibleMatches = new List<ZoneImportDto>();
          lastPostcode = work.Postcode;
          continue;
        }

        // start logging
        if (work.Postcode != lastPostcode)
        {
          possibleMatches.Add(work);
        }

        startSequenceNr = postcode;
        lastObject = work;
      }

      // A run still open after the last row is closed the same way.
      if (possibleMatches.Count > 1)
      {
        ZoneImportDto start = possibleMatches[0];
        possibleMatches.Remove(start);
        start.PostcodeRange = start.Postcode + "-" + possibleMatches[possibleMatches.Count - 1].Postcode;
        toBeDeleted.AddRange(possibleMatches);
      }

      // Remove the elements that were merged into a range
      foreach (ZoneImportDto dto in toBeDeleted)
      {
        dtoList.Remove(dto);
      }
    }


    /// <summary>
    /// The cache key is not lowercased, so only rows with identical case share a SuburbHelper
    /// result.
    /// </summary>
    private long FindSuburb(ZoneImportDto row, long idClient)
    {
      string key = row.Suburb + "_" + row.Postcode + "_" + row.State;
      if (!shortTermLookup.ContainsKey(key))
      {
        shortTermLookup.Add(key, SuburbHelper.ObtainIdSuburb(row.Suburb, row.Postcode, row.State, idClient));
      }
      return shortTermLookup[key];
    }

    private string FindPostcodeRange(ZoneImportDto row)
    {
      // All spaces are removed, e.g. " 2000 - 2002 " becomes "2000-2002". With no range, the plain
      // postcode is used.
      if (row.PostcodeRange != null && row.PostcodeRange != String.Empty)
      {
        return row.PostcodeRange.Trim().Replace(" ", "");
      }
      return row.Postcode;
    }
    }
}
