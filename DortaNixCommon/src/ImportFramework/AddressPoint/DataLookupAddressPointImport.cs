/*
 * Fills in IdSuburb on each imported address point. DataChecksData checks only the first row. When
 * that row has both a suburb and a postcode, it loads every suburb for the client's default
 * country into two in-memory maps: one keyed by suburb, postcode and state, and one keyed by
 * suburb and postcode. Each row with a suburb is then matched against the full key, then the
 * shorter key, and finally falls back to FindSuburb, which asks SuburbHelper and caches answers
 * per instance. Rows without a suburb keep their existing IdSuburb.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using EntitySpaces.Interfaces;
using DortaNix.Common.Attributes;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.AddressPoint.Dto;

namespace DortaNix.Common.ImportFramework.AddressPoint
{
    public class DataLookupAddressPointImport
    {
        private ImportRuleFormatRulesDto formatDto;
        /// <summary>
        /// Cache of FindSuburb answers keyed by raw suburb_postcode_state. The key does not include
        /// the client id, so entries from one call apply to any idClient passed later to the same
        /// instance.
        /// </summary>
        private Dictionary<string, long> shortTermLookup = new Dictionary<string, long>();
        public DataLookupAddressPointImport(ImportRuleFormatRulesDto formatDto)
        {
            // A null format is replaced with default rules, so the field is never null.
            if (formatDto == null)
            {
                formatDto = new ImportRuleFormatRulesDto();
            }
            this.formatDto = formatDto;
        }

        public void DataChecksData(List<AddressPointImportDto> dtoList, long idClient)
        {
            // Go through list and try lookup values

            Dictionary<string, Suburbs> ht = new Dictionary<string, Suburbs>();
            Dictionary<string, Suburbs> ht2 = new Dictionary<string, Suburbs>();

            // The bulk load depends on the first row alone. If that row lacks a suburb or
            // postcode, both maps stay empty and every row with a suburb goes through FindSuburb,
            // even when later rows have both.
            if (dtoList.Count > 0)
            {
                // Load the default Country

                // Get the Suburb File

                if (dtoList[0].Suburb != null && dtoList[0].Suburb != string.Empty && dtoList[0].Postcode != null && dtoList[0].Postcode != string.Empty)
                {
                    // We are going to load all the suburbs since we have suburb and postcode
                    // AND also because we know we are dealing with large quantities of locations
                    // and it's quicker to load the whole data range then to lookup individual suburbs

                    SuburbsQuery sq = new SuburbsQuery();
                    long idCountry = new ClientHelper().GetClientDefaultCountry(idClient);

                    // Loads suburbs in the client's default country that are either limited to
                    // this client or not limited to any client.
                    sq.Where(sq.IdCountry.Equal(idCountry), sq.Or(sq.LimitIdClient.Equal(idClient), sq.LimitIdClient.IsNull()));

                    SuburbsCollection suburbs = new SuburbsCollection();

                    suburbs.Load(sq);

                    foreach (Suburbs s in suburbs)
                    {
                        // Keys are lowercased so that matching ignores case. Suburb "Richmond",
                        // Postcode "3121" and State "VIC" give "richmond_3121_vic" and
                        // "richmond_3121".
                        string key = string.Format("{0}_{1}_{2}", s.Suburb, s.Postcode, s.State).ToLower();
                        string key2 = string.Format("{0}_{1}", s.Suburb, s.Postcode).ToLower();

                        // When several suburbs share a key, the first one loaded wins. Later
                        // duplicates are skipped, so Dictionary.Add does not throw.
                        if (!ht.ContainsKey(key))
                        {
                            ht.Add(key, s);
                        }
                        if (!ht2.ContainsKey(key2))
                        {
                            ht2.Add(key2, s);
                        }
                    }
                }
            }
            foreach (AddressPointImportDto dto in dtoList)
            {
                if (dto.Suburb != null && dto.Suburb != string.Empty)
                {
                    // A null postcode or state becomes empty, so a row with only a suburb builds
                    // "richmond__" and "richmond_". These match only loaded suburbs whose
                    // postcode, and for the full key also state, are null or empty.
                    string key = string.Format("{0}_{1}_{2}", dto.Suburb, dto.Postcode ?? string.Empty, dto.State ?? string.Empty).ToLower();
                    string key2 = string.Format("{0}_{1}", dto.Suburb, dto.Postcode ?? string.Empty).ToLower();

                    // The exact suburb, postcode and state match is tried first. The
                    // suburb-and-postcode map then catches rows whose state is missing or written
                    // differently.
                    if (ht.ContainsKey(key))
                    {
                        dto.IdSuburb = ht[key].IdSuburb;
                    }
                    else if (ht2.ContainsKey(key2))
                    {
                        dto.IdSuburb = ht2[key2].IdSuburb;
                    }
                    else
                    {
                        // Anything not matched in memory is resolved one row at a time, including
                        // every row when the maps were never loaded.
                        dto.IdSuburb = FindSuburb(dto, idClient);
                    }
                }
            }
        }

        private long FindSuburb(AddressPointImportDto row, long idClient)
        {
            // This key uses the raw values without lowercasing, so "Richmond" and "richmond" are
            // cached separately. Null parts concatenate as empty text.
            string key = row.Suburb + "_" + row.Postcode + "_" + row.State;

            // A cached result, including a cached zero, is returned without another lookup.
            if (shortTermLookup.ContainsKey(key))
            {
                return shortTermLookup[key];
            }

            // Asks SuburbHelper with the raw suburb, postcode, state and client id. Only a result
            // above zero counts as found and is returned straight away.
            long found = SuburbHelper.ObtainIdSuburb(row.Suburb, row.Postcode,
                row.State, idClient);

            if (found > 0)
            {
                // The key always contains two underscores, so it is never empty here.
                if (key != string.Empty)
                {
                    shortTermLookup.Add(key, found);
                }
                return found;
            }

            // A non-positive result for a row missing its suburb, postcode or state is returned as
            // 0 without caching, so such rows are looked up again every time.
            if (row.Suburb == null || row.Suburb == string.Empty || row.Postcode == null ||
                    row.Postcode == string.Empty || row.State == null || row.State == string.Empty)
            {
                return 0;
            }

            // A non-positive result for a fully specified row is cached as returned, so repeats of
            // that row in this instance skip SuburbHelper and get the same value.
            if (key != string.Empty)
            {
                shortTermLookup.Add(key, found);
            }
            return found;

        }
    }
}
