/*
 * Builds a printable FastReport table in code from a chosen list of columns and key/value data
 * rows. Column headings come from JqGridColumn attributes on the properties of the sample object
 * `o`, falling back to the raw column name. The rows are copied into a DataTable registered under
 * the name "Data". One page is then laid out with a centred title, a summary that holds the filter
 * text, a footer with the creation time and page numbers, and a header/data band pair with one
 * cell per column. Page orientation and column widths both follow from the column count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;

namespace DortaNix.Common.DataAssistance.Report
{
    public class AdhocReport
    {
        /// <summary>
        /// `o` supplies only its type's attributes, so any instance of the row type works. `o`,
        /// `columnList` and `filterStr` are all dereferenced, so none of them may be null. The
        /// report is returned without being prepared or exported here.
        /// </summary>
        public static FastReport.Report CreateSimpleReport(object o, List<string> columnList ,List<ExportKeyValuesRowDto> dataRows, long idClient , string reportTitle,string filterStr)
        {
            // The client's time and culture settings are used only to format the creation
            // timestamp in the footer.
            var client = new ClientHelper().GetClientDefaultTimeCultureDto(idClient);
            var myDataSource = new DataTable();
            Dictionary<string, string> columnTitleDictionary = new Dictionary<string, string>();
            var properties = o.GetType().GetProperties();

            if(properties!= null)
            foreach (PropertyInfo propertyInfo in properties)
            {
                var att =
                    propertyInfo.GetCustomAttribute<JqGridColumnAttribute>();
                if (att != null && columnList.Contains(att.DatabaseFieldName))
                {
                    // Dictionary.Add throws if two properties of `o`'s type carry the same
                    // DatabaseFieldName and that name is in the column list.
                    columnTitleDictionary.Add(att.DatabaseFieldName, att.Title);
                }
            }
            
            // DataTable.Columns.Add(string) creates string-typed columns, so row values are
            // converted to strings when they are added. A repeated column name makes this throw.
            foreach (var column in columnList)
            {
                myDataSource.Columns.Add(column);
            }

            foreach (var d in ExportHelper.ConvertToAnonymous(dataRows))
            {
                if (d != null)
                {
                    // The array is indexed by position in `columnList`, so row values line up with
                    // the DataTable columns whatever order the row's keys come in. A selected
                    // column that the row has no key for is left null.
                    object[] parameters = new object[columnList.Count];
                    foreach (var v in d as IEnumerable<KeyValuePair<string, object>>)
                    {
                        var kv = (KeyValuePair<string, object>)v;
                        // A value is placed whenever its key is a selected column, whether or not
                        // o's type has a JqGridColumn title for it.
                        if (columnList.Contains(kv.Key))
                        {
                            parameters[columnList.IndexOf(kv.Key)] = kv.Value;
                        }
                    }
                    myDataSource.Rows.Add(parameters);
                }
            }

            // Auto landscape page setting

            const int landscapeThreshold = 9;

            // Nine or more columns switch to landscape A4 width. For example, 9 columns give 27.7
            // / 9 ≈ 3.08 cm each, while 5 columns give 19 / 5 = 3.8 cm each.
            var pageWidth = (float)(columnList.Count >= landscapeThreshold ? 27.7 : 19);
            var columnWidth = pageWidth / columnList.Count;


            var report = new FastReport.Report();
            // A double pass lets the [PageNofM] footer know the total page count before pages are
            // rendered.
            report.DoublePass = true;
            report.RegisterData(myDataSource, "Data");
            // The registered source is enabled so that the data band can iterate its rows.
            report.GetDataSource("Data").Enabled = true;
            var page = new FastReport.ReportPage();
            page.Name = "Page1";
            report.Pages.Add(page);

            // The full box is drawn around each header row and data row. The right-edge-only
            // `valueLine` on each cell supplies the vertical column separators inside that box.
            var gridLine = new FastReport.Border();
            gridLine.Lines = FastReport.BorderLines.Left | FastReport.BorderLines.Right | FastReport.BorderLines.Top | FastReport.BorderLines.Bottom;

            var valueLine = new FastReport.Border();
            valueLine.Lines = FastReport.BorderLines.Right;

            page.ReportTitle = new FastReport.ReportTitleBand();
            page.Landscape = columnList.Count >= landscapeThreshold;
            page.ReportTitle.Name = "ReportTitle1";
            // Units.Centimeters converts centimetres into FastReport's internal units, and every
            // size below is given this way.
            page.ReportTitle.Height = 1.5f * FastReport.Utils.Units.Centimeters;

            page.PageFooter = new FastReport.PageFooterBand();
            page.PageFooter.Name = "ReportFooter1";
            page.PageFooter.Height = 0.5f * FastReport.Utils.Units.Centimeters;
            page.PageFooter.Width = pageWidth * FastReport.Utils.Units.Centimeters;

            page.ReportSummary = new FastReport.ReportSummaryBand();
            page.ReportSummary.Name = "ReportSummary1";
            page.ReportSummary.CanGrow = true;
            page.ReportSummary.Height = 0.5f * FastReport.Utils.Units.Centimeters;
            page.ReportSummary.Width = pageWidth * FastReport.Utils.Units.Centimeters;

            var title = new FastReport.TextObject();
            title.Name = "title1";
            title.Bounds = new RectangleF(0, 0, pageWidth * FastReport.Utils.Units.Centimeters, 1 * FastReport.Utils.Units.Centimeters);
            title.Text = reportTitle;
            title.HorzAlign = FastReport.HorzAlign.Center;
            title.Font = new System.Drawing.Font("Tahoma", 14, System.Drawing.FontStyle.Bold);
            page.ReportTitle.Objects.Add(title);

            var filterText = new FastReport.TextObject();
            filterText.Name = "filter1";
            filterText.Bounds = new RectangleF(0, 1 * FastReport.Utils.Units.Centimeters, pageWidth * FastReport.Utils.Units.Centimeters, 1 * FastReport.Utils.Units.Centimeters);
            // FastReport evaluates text inside square brackets as expressions, so the filter's
            // brackets are swapped for parentheses to print them literally.
            filterText.Text = $"Filter: {filterStr.Replace("[", "(").Replace("]", ")")}";
            filterText.HorzAlign = FastReport.HorzAlign.Left;
            filterText.CanGrow = true;
            filterText.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            page.ReportSummary.Objects.Add(filterText);

            var textObject = new FastReport.TextObject();
            textObject.Name = "timestamp";
            textObject.Bounds = new RectangleF(0, 0, 8 * FastReport.Utils.Units.Centimeters, 1 * FastReport.Utils.Units.Centimeters);
            // The current UTC time is formatted with the client's culture settings.
            textObject.Text = $"Created time: {DateTime.UtcNow.ToString_LongDateTime(client)}";
            textObject.HorzAlign = FastReport.HorzAlign.Left;
            textObject.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            page.PageFooter.Objects.Add(textObject);

            textObject = new FastReport.TextObject();
            textObject.Name = "pagenumber";
            // The 4 cm box ends at the page's right edge. In portrait (19 cm) it starts at 15 cm.
            textObject.Bounds = new RectangleF(pageWidth * FastReport.Utils.Units.Centimeters - 4 * FastReport.Utils.Units.Centimeters, 0, 4 * FastReport.Utils.Units.Centimeters, 1 * FastReport.Utils.Units.Centimeters);
            textObject.Text = $"[PageNofM]";
            textObject.HorzAlign = FastReport.HorzAlign.Right;
            textObject.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            page.PageFooter.Objects.Add(textObject);

            var dataBand = new FastReport.DataBand();
            dataBand.Name = "Data1";
            dataBand.Height = 0.5f * FastReport.Utils.Units.Centimeters;
            dataBand.DataSource = report.GetDataSource("Data");
            dataBand.Border = gridLine;
            dataBand.CanGrow = true;
            page.Bands.Add(dataBand);

            var headerBand = new FastReport.DataHeaderBand();
            headerBand.Name = "DataHeader1";
            headerBand.Height = 0.5f * FastReport.Utils.Units.Centimeters;
            headerBand.Border = gridLine;
            headerBand.CanGrow = true;
            // Attaching the header to the data band makes the heading row print above the rows it
            // describes.
            dataBand.Header = headerBand;

            var count = 0;

            foreach (var column in columnList)
            {
                var columnTitle = column;
                // A column without an attribute title keeps its database name as the heading.
                if (columnTitleDictionary.ContainsKey(column))
                {
                    columnTitle = columnTitleDictionary[column];
                }
                var textObject1 = new FastReport.TextObject();
                // The header and data cells get distinct object names built from the column position.
                textObject1.Name = $"Header{count}";
                // Each header cell starts at its position times the column width. The third of
                // five portrait columns (count 2) starts at 2 × 3.8 = 7.6 cm, and the data cell
                // below uses the same bounds.
                textObject1.Bounds = new RectangleF(count * ( FastReport.Utils.Units.Centimeters * columnWidth), 0, FastReport.Utils.Units.Centimeters * columnWidth, FastReport.Utils.Units.Centimeters * 0.5f);
                textObject1.Text = columnTitle;
                textObject1.CanGrow = true;
                textObject1.Border = valueLine;
                textObject1.Font = new System.Drawing.Font("Tahoma", 8f);
                textObject1.VertAlign = FastReport.VertAlign.Center;
                textObject1.HorzAlign = FastReport.HorzAlign.Center;
                headerBand.Objects.Add(textObject1);

                var textObject2 = new FastReport.TextObject();
                textObject2.Name = $"Cell{count}";
                textObject2.Bounds = new RectangleF(count * (FastReport.Utils.Units.Centimeters * columnWidth), 0, FastReport.Utils.Units.Centimeters * columnWidth, FastReport.Utils.Units.Centimeters * 0.5f);
                // The bracketed expression binds this cell to the DataTable column of the same
                // name in the "Data" source, once per row.
                textObject2.Text = $"[Data.{column}]";
                textObject2.Font = new System.Drawing.Font("Tahoma", 8f);
                textObject2.CanGrow = true;
                textObject2.Border = valueLine;
                textObject2.VertAlign = FastReport.VertAlign.Center;
                textObject2.HorzAlign = FastReport.HorzAlign.Left;
                dataBand.Objects.Add(textObject2);
                count++;
            }

            return report;
        }
    }
}
