/*
 * Builds delimited text exports from keyed row lists, rewrites row values through mapping tables,
 * turns rows into dynamic objects, and tracks per-row export attempts on a timed retry schedule.
 * MergeToCsv uses its first row list to drive the output lines. Each cell comes from that row or
 * else from the first row in any other list that holds the column key. ReplaceMappedValues,
 * MergeExtraDataToAnonymous and ConvertToAnonymous recurse into each row's child lists.
 * GetCurrentExportState reads ExportAttempts records (the single-row overload also creates one)
 * and UpdateExportAttempt later advances them, so callers read state before an export and update
 * it afterwards.
 */
using BusinessObjects;
using DortaNix.Common.Comminucations;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Attributes;
using CsvHelper;
using EntitySpaces.DynamicQuery;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace DortaNix.Common.DataAssistance
{
  /// <summary>
  /// This class is used by our export engines to provide helpers to export client created export files.
  /// </summary>
  public partial class ExportHelper
  {
    #region Field Mapping

    /// <summary>
    /// Maps each enum member name to the BusinessObjectFieldName of its ExportMappingAttribute.
    /// Members with no attribute, or with Active false, are skipped. If several attributes apply,
    /// only the first is used. Enum names are unique, so Add never sees a duplicate key.
    /// </summary>
    private static Dictionary<string, string> GetFieldMappingsGeneric(Type enumType)
    {
      Dictionary<string, string> exportConfiguration = new Dictionary<string, string>();

      foreach (var enumName in Enum.GetNames(enumType))
      {
        var att = enumType.GetField(enumName).GetCustomAttributes(typeof(ExportMappingAttribute), true).Cast<ExportMappingAttribute>().FirstOrDefault();
        if (att != null && att.Active)
          exportConfiguration.Add(enumName, att.BusinessObjectFieldName);
      }

      return exportConfiguration;
    }
    #endregion

    #region CVS export

    /// <summary>
    /// Returns a data set for a (n)CVS file
    /// The first list will be used to determine the columns, however all other lists will be combined to find the
    /// data to go in cells if they have a column name that is matched in the current list.
    /// Otherwise the first list will be used.
    /// 
    /// In this way we can export a CVS files where one order will match many sales invoice lines etc
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static string MergeToCsv(List<string> columnList, params List<ExportKeyValuesRowDto>[] data)
    {
      // Defaults are a comma delimiter with a header line.
      var fileType = new ExportFileTypeDto() { CsvDelimiter = ",", CsvIncludeHeader = true };
      return MergeToCsv(columnList, fileType, data);
    }

    /// <summary>
    /// Returns a data set for a (n)CVS file
    /// The first list will be used to determine the columns, however all other lists will be combined to find the
    /// data to go in cells if they have a column name that is matched in the current list.
    /// Otherwise the first list will be used.
    /// 
    /// In this way we can export a CVS files where one order will match many sales invoice lines etc
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static string MergeToCsv(List<string> columnList, ExportFileTypeDto fileTypeDto, params List<ExportKeyValuesRowDto>[] data)
    {
      string csvDelimiter = fileTypeDto.CsvDelimiter;
      bool csvIncludeHeader = fileTypeDto.CsvIncludeHeader;
      // The setting can hold the two-character text backslash-t, which is turned into a real tab
      // here. Every other delimiter is trimmed, so " ; " becomes ";".
      if (csvDelimiter == "\\t")
      {
        csvDelimiter = "\t";
      }
      if (csvDelimiter != "\t")
      {
        csvDelimiter = csvDelimiter.Trim();
      }

      // Anything that is still not a single character after trimming, such as "" or "||", falls
      // back to a comma.
      if (csvDelimiter.Length != 1 && !(csvDelimiter == "\t"))
        csvDelimiter = ",";

      // With no lists passed, the result is empty and not even a header is written.
      if (data.Length == 0)
        return string.Empty;

      List<ExportKeyValuesRowDto> mainList = null;
      List<List<ExportKeyValuesRowDto>> otherLists = new List<List<ExportKeyValuesRowDto>>();

      // The first list becomes the driver; every later list is only searched for cell values and
      // never adds lines.
      foreach (var item in data)
      {
        if (mainList == null)
          mainList = item;
        else
          otherLists.Add(item);
      }

      // The writer and the reader share one MemoryStream. AutoFlush pushes each write into it, so
      // the reader can return the text written so far.
      using (var ms = new MemoryStream())
      {
        using (StreamWriter sw = new StreamWriter(ms) { AutoFlush = true })
        using (StreamReader csvDataReader = new StreamReader(ms))
        {
          using (CsvWriter csvWriter = new CsvWriter(sw))
          {
            csvWriter.Configuration.Delimiter = csvDelimiter;
            if (csvIncludeHeader)
            {
              foreach (var column in columnList)
              {
                csvWriter.WriteField(column);
              }
              csvWriter.NextRecord();
            }


            // One output line is written per driver row, with one cell per entry in columnList and
            // in that order.
            foreach (var row in mainList)
            {
              foreach (var column in columnList)
              {
                WriteOutCellData(csvWriter, column, row, otherLists);
              }
              csvWriter.NextRecord();
            }
            // Writing left the stream position at the end, so it must be rewound or ReadToEnd
            // returns nothing.
            ms.Position = 0;
            return csvDataReader.ReadToEnd();
          }
        }
      }
    }

    /// <summary>
    /// Lookup order is the current row, then each other list in order and each of its rows in
    /// order; the first row holding the key wins. Example: columns OrderNo,InvoiceNo, a driver row
    /// with OrderNo=5, and a second list with rows InvoiceNo=A and InvoiceNo=B give "5,A". B is
    /// never used, and every driver row also gets A, because other rows are not matched to the
    /// current row.
    /// </summary>
    private static void WriteOutCellData(CsvWriter writer, string key, ExportKeyValuesRowDto currentRow, List<List<ExportKeyValuesRowDto>> otherLists)
    {
      if (DiscoverWriteOutCellData(writer, key, currentRow))
        return;
      foreach (var list in otherLists)
      {
        foreach (var otherRow in list)
        {
          if (DiscoverWriteOutCellData(writer, key, otherRow))
            return;
        }
      }
      // An empty field keeps the later columns aligned when no row has the key.
      writer.WriteField(string.Empty);
    }

    private static bool DiscoverWriteOutCellData(CsvWriter writer, string key, ExportKeyValuesRowDto currentRow)
    {
      if (currentRow.DataRow.ContainsKey(key))
      {
        // Leading and trailing spaces and double quotes are stripped, so ` "abc" ` becomes abc;
        // any quoting is left to the CsvWriter.
        writer.WriteField(currentRow.DataRow[key].ValueStr.Trim(new char[] { ' ', '"' }));
        return true;
      }
      return false;
    }

    #endregion

    #region CSV and DataSet manipulation from dictionary

    /// <summary>
    /// For a column that has a mapping list, the trimmed value is compared with each trimmed
    /// mapping key through IsEqual. The first matching pair with a non-empty Value replaces the
    /// cell. A first match whose Value is null or empty stops the search and leaves the cell
    /// unchanged. Columns with no mapping are only touched by the status rule below.
    /// </summary>
    public static void ReplaceMappedValues(List<ExportKeyValuesRowDto> list, Dictionary<string, List<KeyValueStringDto>> mappedValues, DateTime exportRuleDate, bool consignmentStatusExport)
    {
      foreach (var currentRow in list)
      {
        foreach (var columnKey in currentRow.DataRow.Keys)
        {
          if (mappedValues.ContainsKey(columnKey))
          {
            string value = currentRow.DataRow[columnKey].ValueStr.Trim();
            foreach (var transformationPair in mappedValues[columnKey])
            {
              if (transformationPair.Key.Trim().IsEqual(true, value))
              {
                if (transformationPair.Value == null || transformationPair.Value == string.Empty)
                  break;
                currentRow.DataRow[columnKey].Value = transformationPair.Value;
                break;
              }
            }
          }
          else
          {
            // This applies only for consignment status exports, to columns whose name contains
            // "status" in any case, and to rules dated after the fixed cutoff. The status text is
            // parsed as ConsignmentStatus and replaced by its display name; parse failures are
            // swallowed and the original text stays.
            if (consignmentStatusExport && columnKey.ToLower().Contains("status") && exportRuleDate > new DateTime(2017, 5, 13))
            {
              try
              {
                var statusText = currentRow.DataRow[columnKey].ValueStr;
                var status = statusText.ToEnum<ConsignmentStatus>();
                currentRow.DataRow[columnKey].Value = status.ToDisplayName();
              }
              catch { }
            }
          }
        }
        // Child lists are rewritten with the same mappings, to any depth.
        foreach (var key in currentRow.ChildObject.Keys)
          ReplaceMappedValues(currentRow.ChildObject[key], mappedValues, exportRuleDate, consignmentStatusExport);
      }
    }

    /// <summary>
    /// Does the same per-row conversion as ConvertToAnonymous, but appends the top-level objects to
    /// the caller's list instead of returning a new one.
    /// </summary>
    public static void MergeExtraDataToAnonymous(List<ExportKeyValuesRowDto> source, List<object> dst)
    {
      foreach (var row in source)
      {
        IDictionary<string, object> expando = new ExpandoObject();
        foreach (var colKV in row.DataRow.Keys)
        {
          // TimeZoneInfo values are kept as objects; every other value is stored as its ValueStr
          // text.
          if (row.DataRow[colKV].Value is TimeZoneInfo)
            expando.Add(colKV, row.DataRow[colKV].Value);
          else
            expando.Add(colKV, row.DataRow[colKV].ValueStr);
          // A DateTime value also gets four derived keys: column Delivered yields
          // DeliveredDateTime, DeliveredEventLocationDateTime, DeliveredDateTimeUtc and
          // DeliveredTimeZoneInfo. Add throws if a column with one of these names already exists.
          if (row.DataRow[colKV].Value is DateTime)
          {
            expando.Add(colKV + "DateTime", row.DataRow[colKV].ValueDateTime);
            expando.Add(colKV + "EventLocationDateTime", row.DataRow[colKV].ValueEventLocationDateTime);
            expando.Add(colKV + "DateTimeUtc", row.DataRow[colKV].ValueDateTimeUtc);
            expando.Add(colKV + "TimeZoneInfo", row.DataRow[colKV].ValueTimeZoneInfo);
          }
          else
            if (row.DataRow[colKV].IsDateTime)
          {
            expando.Add(colKV + "DateTime", DateTime.MinValue);
            expando.Add(colKV + "EventLocationDateTime", DateTime.MinValue);
            expando.Add(colKV + "DateTimeUtc", DateTime.MinValue);
            expando.Add(colKV + "TimeZoneInfo", TimeZoneInfo.FindSystemTimeZoneById("AUS Eastern Standard Time"));
          }
          else
              if (row.DataRow[colKV].Value is decimal)
            expando.Add(colKV + "Decimal", row.DataRow[colKV].Value);
          else
                if (row.DataRow[colKV].Value is int)
            expando.Add(colKV + "Decimal", Convert.ToDecimal(row.DataRow[colKV].Value));
        }

        // Each child list becomes a nested list of expandos under its child key; a child key equal
        // to a column name makes Add throw.
        foreach (var key in row.ChildObject.Keys)
          expando.Add(key, ConvertToAnonymous(row.ChildObject[key]));
        dst.Add(expando);
      }
    }

    /// <summary>
    /// Builds a new list with one ExpandoObject per row using the same key rules as
    /// MergeExtraDataToAnonymous, and calls itself for child lists.
    /// </summary>
    public static List<object> ConvertToAnonymous(List<ExportKeyValuesRowDto> list)
    {
      List<object> rtn = new List<object>();
      foreach (var row in list)
      {
        IDictionary<string, object> expando = new ExpandoObject();
        foreach (var colKV in row.DataRow.Keys)
        {
          if (row.DataRow[colKV].Value is TimeZoneInfo)
            expando.Add(colKV, row.DataRow[colKV].Value);
          else
            expando.Add(colKV, row.DataRow[colKV].ValueStr);
          if (row.DataRow[colKV].Value is DateTime)
          {
            expando.Add(colKV + "DateTime", row.DataRow[colKV].ValueDateTime);
            expando.Add(colKV + "EventLocationDateTime", row.DataRow[colKV].ValueEventLocationDateTime);
            expando.Add(colKV + "DateTimeUtc", row.DataRow[colKV].ValueDateTimeUtc);
            expando.Add(colKV + "TimeZoneInfo", row.DataRow[colKV].ValueTimeZoneInfo);
          }
          else
            if (row.DataRow[colKV].IsDateTime)
          {
            expando.Add(colKV + "DateTime", DateTime.MinValue);
            expando.Add(colKV + "EventLocationDateTime", DateTime.MinValue);
            expando.Add(colKV + "DateTimeUtc", DateTime.MinValue);
            expando.Add(colKV + "TimeZoneInfo", TimeZoneInfo.FindSystemTimeZoneById("AUS Eastern Standard Time"));
          }
          else
              if (row.DataRow[colKV].Value is decimal)
            expando.Add(colKV + "Decimal", row.DataRow[colKV].Value);
          else
                if (row.DataRow[colKV].Value is int)
            expando.Add(colKV + "Decimal", Convert.ToDecimal(row.DataRow[colKV].Value));
        }

        foreach (var key in row.ChildObject.Keys)
          expando.Add(key, ConvertToAnonymous(row.ChildObject[key]));
        rtn.Add(expando);
      }
      return rtn;
    }
    #endregion

    #region Export State

    /// <summary>
    /// Insert into our log table and attach to an object if possible
    /// </summary>
    /// <param name="exportType"></param>
    /// <param name="id"></param>
    /// <param name="note"></param>
    public static void InsertFailedLog(ExportRuleType exportType, long id, string note)
    {
      // Any failure while building or saving the log row is swallowed, so logging never interrupts
      // the caller.
      try
      {
        var export = new ExportLog();
        export.ExportTableName = exportType.ToString();
        export.ExportTableId = id;
        export.ExportLogDate = DateTime.UtcNow;
        export.ExportLogNote = note;
        export.Save();
      }
      catch { }
    }

    /// <summary>
    /// This method should be called after the export rule attempted an export. If successful
    /// a boolean can be passed in, otherwise it is assumed to be a failure and retry backoff logic is followed
    /// </summary>
    /// <param name="dto"></param>
    /// <param name="success"></param>
    /// <param name="errorNotes"></param>
    public static void UpdateExportAttempt(ExportAttemptDto dto, bool success, string errorNotes)
    {
      try
      {
        var attempt = new ExportAttempts();
        // If no attempt record has this id, nothing changes, not even the attempt count.
        if (attempt.LoadByPrimaryKey(dto.IdExportAttempt))
        {
          attempt.ExportAttemptCount++;
          attempt.ExportLastAttempt = DateTime.UtcNow;
          if (success)
            attempt.ExportAttemptProgressState = ExportAttemptProgress.Success.ToInt();
          else
          {
            attempt.ExportLastAttemptNotes = errorNotes;
            var created = attempt.ExportAttemptCreated;
            var minDiff = DateTime.UtcNow.Subtract(created).TotalMinutes;
            // The backoff stage depends on the age since the record was created, not on the
            // attempt count. Over 9 days 20 hours marks it Failed and pushes the next try out 100
            // years. Over 2 days 20 hours gives Stage6 with a 24h wait; over 20h, Stage5 with 12h;
            // over 4.5h, Stage4 with 4h; over 90 min, Stage3 with 30 min; over 20 min, Stage2 with
            // 10 min; otherwise Stage1, due now. Example: created 180 minutes ago gives Stage3,
            // retried in 30 minutes.
            if (minDiff > (60 * 24 * 9) + (60 * 20))
            {
              attempt.ExportAttemptProgressState = ExportAttemptProgress.Failed.ToInt();
              attempt.ExportNextAttempt = DateTime.UtcNow.AddYears(100);
            }
            else
              if (minDiff > (60 * 24 * 2) + (60 * 20))
            {
              attempt.ExportAttemptProgressState = ExportAttemptProgress.Stage6.ToInt();
              attempt.ExportNextAttempt = DateTime.UtcNow.AddHours(24);
            }
            else
                if (minDiff > 60 * 20)
            {
              attempt.ExportAttemptProgressState = ExportAttemptProgress.Stage5.ToInt();
              attempt.ExportNextAttempt = DateTime.UtcNow.AddHours(12);
            }
            else
                  if (minDiff > (60 * 4) + 30)
            {
              attempt.ExportAttemptProgressState = ExportAttemptProgress.Stage4.ToInt();
              attempt.ExportNextAttempt = DateTime.UtcNow.AddHours(4);
            }
            else
                    if (minDiff > 60 + 30)
            {
              attempt.ExportAttemptProgressState = ExportAttemptProgress.Stage3.ToInt();
              attempt.ExportNextAttempt = DateTime.UtcNow.AddMinutes(30);
            }
            else
                      if (minDiff > 20)
            {
              attempt.ExportAttemptProgressState = ExportAttemptProgress.Stage2.ToInt();
              attempt.ExportNextAttempt = DateTime.UtcNow.AddMinutes(10);
            }
            else
            {
              attempt.ExportAttemptProgressState = ExportAttemptProgress.Stage1.ToInt();
              attempt.ExportNextAttempt = DateTime.UtcNow;
            }

            // Sends an alert only if the attempt's rule (id 0 when null) has an error address
            // containing "@" and no alert was sent in the last 10 minutes.
            try
            {
              var q = new ExportRuleQuery();
              q.Where(q.IdExportRule == (attempt.IdExportRule ?? 0)
                   && q.ExportRuleEmailErrors.IsNotNull()
                   && q.ExportRuleEmailErrors.Like("%@%")
                  && q.Or(q.ExportRuleEmailErrorLastSent.IsNull() | q.ExportRuleEmailErrorLastSent < DateTime.UtcNow.AddMinutes(-10))
                  );
              if (q.GetRecordCount() > 0)
              {
                ExportRuleCollection coll = new ExportRuleCollection();
                coll.Load(q);
                if (coll.Count > 0)
                {
                  var subject = $"DortaNix Urgent Action - {coll[0].ExportRuleName} EDI Failed ({coll[0].ExportRuleType}) {new ClientHelper().GetClientName(coll[0].IdClient ?? 0)}";
                  var body = $"Hello,{Environment.NewLine}{Environment.NewLine}EDI events have failed for:{Environment.NewLine}{Environment.NewLine}Rule Name - {coll[0].ExportRuleName}{Environment.NewLine}{Environment.NewLine}Rule Type = {coll[0].ExportRuleType}{Environment.NewLine}{Environment.NewLine}Additional Notes:{errorNotes}{Environment.NewLine}{Environment.NewLine}Please review this rule. You will continue to receive alerts every 10 mins while system reattempts and failures continue.{Environment.NewLine}{Environment.NewLine}If you are unable to resolve, feel free to send this email to our support team with steps you have performed to try and resolve.{Environment.NewLine}{Environment.NewLine}Regards{Environment.NewLine}DortaNix Support";
                  var emailDto = new EmailDto(0) { BodyText = body, Subject = subject };
                  emailDto.IdClient = coll[0].IdClient ?? 0;
                  emailDto.InsertEmailTo(coll[0].ExportRuleEmailErrors);
                  new EmailProxy().SendEmail(emailDto);
                  // Stamping the send time makes the query above match nothing for the next 10
                  // minutes, which throttles alerts per rule.
                  coll[0].ExportRuleEmailErrorLastSent = DateTime.UtcNow;
                  coll[0].Save();
                }
              }
            }
            catch (Exception ex)
            {
              ex.Log();
            }
          }
          // The record is saved for both success and failure, and only when it was loaded.
          attempt.Save();
        }
      }
      catch (Exception ex) { ex.Log(); }
    }


    /// <summary>
    /// Loads attempts of this data type created in the last 7 days, keyed by row id and rule id
    /// joined with an underscore (row 42, rule 7 gives "42_7"). Only the first loaded record per
    /// key is kept. No records are created. On error, the entries gathered so far are returned.
    /// </summary>
    public static Dictionary<string, ExportAttemptDto> GetCurrentExportState(ExportDataTypes exportDataType)
    {
      Dictionary<string, ExportAttemptDto> dict = new Dictionary<string, ExportAttemptDto>();
      try
      {
        ExportAttemptsQuery q = new ExportAttemptsQuery();
        q.Where(q.ExportDataType == exportDataType.ToInt(),
          q.ExportAttemptCreated > DateTime.UtcNow.AddDays(-7));

        ExportAttemptsCollection col = new ExportAttemptsCollection();
        col.Load(q);
        foreach (var exp in col)
        {
          var key = $"{exp.IdExportId}_{exp.IdExportRule}";
          if (!dict.ContainsKey(key))
          {
            var dto = new ExportAttemptDto();
            dto.ExportDataType = exportDataType;
            dto.ExportRowId = exp.IdExportId;
            dto.AttemptProgressState = exp.ExportAttemptProgressState.ToEnum<ExportAttemptProgress>();
            dto.FirstAttemptedExport = exp.ExportAttemptCreated;
            dto.IdExportAttempt = exp.IdExportAttempts;
            dto.LastAttemptedExport = exp.ExportLastAttempt;
            dto.NextAttemptExport = exp.ExportNextAttempt;
            dto.TotalAttempts = exp.ExportAttemptCount;
            dict.Add(key, dto);
          }
        }
      }
      catch (Exception ex)
      {
        ex.Log();
      }

      return dict;
    }


    /// <summary>
    /// Gets the attempt for an export row and rule, creating one if none exists.
    /// </summary>
    public static ExportAttemptDto GetCurrentExportState(ExportDataTypes exportDataType, long idExport, long idExportRule)
    {
      // The DTO is prefilled, so if the query fails the caller still gets the data type and row
      // id, with the other fields at their defaults.
      ExportAttemptDto rtn = new ExportAttemptDto();
      rtn.ExportDataType = exportDataType;
      rtn.ExportRowId = idExport;
      try
      {
        ExportAttemptsQuery q = new ExportAttemptsQuery();
        q.Where(q.IdExportId == idExport,
          q.ExportDataType == exportDataType.ToInt(), q.IdExportRule == idExportRule);

        ExportAttemptsCollection col = new ExportAttemptsCollection();
        col.Load(q);
        // A new record starts at Stage1 with a count of 0, a last attempt far in the past, and a
        // next attempt one minute ago, so it is due immediately.
        if (col.Count <= 0)
        {
          var rule = new ExportAttempts();
          rule.IdExportId = idExport;
          rule.ExportDataType = exportDataType.ToInt();
          rule.ExportAttemptCreated = DateTime.UtcNow;
          rule.ExportLastAttempt = DateTime.UtcNow.AddYears(-10);
          rule.ExportAttemptProgressState = ExportAttemptProgress.Stage1.ToInt();
          rule.ExportAttemptCount = 0;
          rule.ExportNextAttempt = DateTime.UtcNow.AddMinutes(-1);
          rule.IdExportRule = idExportRule;
          col.Add(rule);
          col.Save();
        }
        // When several records match, the first one loaded is used.
        var t = col[0];
        rtn.AttemptProgressState = t.ExportAttemptProgressState.ToEnum<ExportAttemptProgress>();
        rtn.FirstAttemptedExport = t.ExportAttemptCreated;
        rtn.IdExportAttempt = t.IdExportAttempts;
        rtn.LastAttemptedExport = t.ExportLastAttempt;
        rtn.NextAttemptExport = t.ExportNextAttempt;
        rtn.TotalAttempts = t.ExportAttemptCount;
      }
      catch (Exception ex)
      {
        ex.Log();
      }

      return rtn;
    }

    #endregion

    #region when a client chagnes on our server

    /// <summary>
    /// Puts completed POD records and completed scan events for one consignment back into
    /// PendingExportCheck, so export checks pick them up again.
    /// </summary>
    public static void ResetEdiExportChecksCustomerChanged(long idClient, long idConsignment)
    {
      // we want to resend all pod's completed (scan events)
      ConsignmentPodQuery q = new ConsignmentPodQuery();
      q.Where(q.IdConsignment == idConsignment,
        q.ConsignmentPodStatus == ConsignmentPodStatus.Completed.ToString()
      );
      ConsignmentPodCollection coll = new ConsignmentPodCollection();
      coll.Load(q);
      // Saving is skipped when nothing was loaded.
      if (coll.Count > 0)
      {
        foreach (var row in coll)
          row.ConsignmentPodStatus = ConsignmentPodStatus.PendingExportCheck.ToString();
        coll.Save();
      }

      // Scan events are also filtered by client, while PODs are filtered only by consignment.
      ScanEventQuery q2 = new ScanEventQuery();
      q2.Where(q2.IdClient == idClient,
        q2.IdConsignment == idConsignment,
        q2.ScanStatus == ScanEventStatus.Completed.ToString()
      );
      ScanEventCollection coll2 = new ScanEventCollection();
      coll2.Load(q2);
      if (coll2.Count > 0)
      {
        foreach (var row in coll2)
          row.ScanStatus = ScanEventStatus.PendingExportCheck.ToString();
        coll2.Save();
      }
    }
    #endregion
  }
}
