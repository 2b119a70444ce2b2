/*
 * Converts raw signature text, where each stroke sits in braces and each point is a time|x|y
 * triple in brackets, into other forms. These are coordinates shifted toward the origin,
 * JSON-style arrays with or without the time, typed line and point DTOs, and a flat point list
 * with running indices and stroke-break flags. All methods but SignatureCoords parse the text on
 * their own with the same brace-then-bracket patterns and skip points with fewer than three
 * pipe-separated fields. ConvertToMivorixFormat reads its points through GetSignatureCoordsLines,
 * and the class keeps no state.
 */
using DortaNix.Common.Dto;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DortaNix.Common
{
    public class SignatureCoordsTools
    {
        /// <summary>
        /// Clean up the coords by subtracting the lowest x/y (less a margin of 5) from every X/Y.
        /// </summary>
        /// <param name="signatureCoords"></param>
        /// <returns></returns>
        public static String CleanRawSignatureCoords(String signatureCoords)
        {
            // Only the exact empty string returns early here.
            if (signatureCoords == String.Empty) return String.Empty;
            // Starting high lets the first parsed point set each minimum; if no point parses, the
            // minima stay at 99999.
            int minX = 99999;
            int minY = 99999;

            // First we need to set the lowest x and y
            foreach (string line in signatureCoords.Tokenize(@"(?<=\{)[^}]*(?=\})"))
            {
                // Parse the line coords
                foreach (string pnt in line.Tokenize(@"(?<=\[)[^]]*(?=\])"))
                {
                    // Field 0 is the time, which the second pass copies through unchanged.
                    List<string> pntParsed = pnt.Tokenize('|');
                    if (pntParsed.Count >= 3)
                    {
                        int valX = SignatureCoordsTools.ConvertDecimalStringToInt(pntParsed[1]);
                        if (valX < minX) minX = valX;
                        int valY = SignatureCoordsTools.ConvertDecimalStringToInt(pntParsed[2]);
                        if (valY < minY) minY = valY;
                    }
                }
            }

            string result = string.Empty;
            // Example: a lowest x of 120 becomes 115, so a point at x 130 is written as 15 and the
            // lowest point as 5.
            minX = minX - 5;
            minY = minY - 5;

            // The second pass repeats the same parsing, now writing each point relative to the
            // shifted minima and keeping the {[t|x|y]} layout.
            foreach (string line in signatureCoords.Tokenize(@"(?<=\{)[^}]*(?=\})"))
            {
                string point = String.Empty;
                // Parse the line coords
                foreach (string pnt in line.Tokenize(@"(?<=\[)[^]]*(?=\])"))
                {
                    List<string> pntParsed = pnt.Tokenize('|');
                    if (pntParsed.Count >= 3)
                    {
                        int valX = SignatureCoordsTools.ConvertDecimalStringToInt(pntParsed[1]) - minX;
                        int valY = SignatureCoordsTools.ConvertDecimalStringToInt(pntParsed[2]) - minY;
                        point += String.Format("[{0}|{1}|{2}]", pntParsed[0], valX.ToString("f0"), valY.ToString("f0"));
                    }
                }
                // Strokes with no valid point are dropped rather than written as empty braces.
                if (point != String.Empty) result = result + "{" + point + "}";
            }
            return result;
        }

        /// <summary>
        /// Parses invariant-culture decimal text and floors it, so 12.7 gives 12 and -3.2 gives -4.
        /// Unparseable text gives 999999, which is above the 99999 starting minimum and so never
        /// becomes a minimum in CleanRawSignatureCoords.
        /// </summary>
        private static int ConvertDecimalStringToInt(string value)
        {
            // Attempt to convert string to decimal
            decimal decimalValue;
            decimalValue = 0;
            bool success = Decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out decimalValue);

            if (success)
            {
                // Decimal successfully converted; now convert decimal to int
                return Convert.ToInt32(Math.Floor(Convert.ToDouble(decimalValue)));
            }

            // Failed to convert; return 999999
            return 999999;
        }

        /// <summary>
        /// Returns the integer text as Int64 formats it, so "007" gives "7", or an empty string
        /// when parsing fails.
        /// </summary>
        private static string ConvertLongStringToTickString(string val)
        {
            long longVal = 0;
            if (Int64.TryParse(val, out longVal)) return longVal.ToString();
            return string.Empty;
        }

        /// <summary>
        /// Wraps the text in brackets and turns every pipe into a comma while leaving braces alone,
        /// so {[1|2|3]} becomes [{[1,2,3]}].
        /// </summary>
        public static String SignatureCoords(String signatureCoords)
        {
            if (signatureCoords == String.Empty) return String.Empty;
            signatureCoords = String.Format("[{0}]", signatureCoords); // Surround with the [] as expected for json
            signatureCoords = signatureCoords.Replace("|", ",");
            return signatureCoords;
        }

        public static String SignatureCoordsRemoveTime(String signatureCoords)
        {
            if (signatureCoords == String.Empty) return String.Empty;
            string result = string.Empty;
            foreach (string line in signatureCoords.Tokenize(@"(?<=\{)[^}]*(?=\})"))
            {
                string point = String.Empty;
                // Parse the line coords
                foreach (string pnt in line.Tokenize(@"(?<=\[)[^]]*(?=\])"))
                {
                    List<string> pntParsed = pnt.Tokenize('|');
                    // Only points with both x and y above zero are kept, and the time field is
                    // dropped.
                    if (pntParsed.Count >= 3 && pntParsed[1].ToDecimal() > 0 && pntParsed[2].ToDecimal() > 0)
                         point += (point == string.Empty ? "" : ",") + string.Format("[{0},{1}]", pntParsed[1].ToDecimal().TrimZeroWithMinMax(), pntParsed[2].ToDecimal().TrimZeroWithMinMax());
                }
                // Strokes and their points are comma-joined, giving [[[x,y],[x,y]],[[x,y]]]. Empty
                // input returns "", while input with no valid point returns "[]".
                if (point !=  string.Empty) result += (result == string.Empty ? "" : ",") + string.Format("[{0}]", point);
            }
            // Surround with the [] as expected for json
            result = string.Format("[{0}]", result);
            result = result.Replace("|", ",");
            return result;
        }

        public static string ConvertToMivorixFormat(string signatureCoords)
        {
            List<SignatureLineDto> lines = SignatureCoordsTools.GetSignatureCoordsLines(signatureCoords);
            string result = string.Empty;
            // T counts across all strokes without restarting, so two strokes of two points get T
            // values 1 to 4.
            int index = 1; // Mivorix index is 1 based,
            bool showPointAsBreak = false;
            foreach (SignatureLineDto line in lines)
            {
                foreach (SignatureCoordPointDto point in line.Points)
                {                 
                    // n0 rounds the float to a whole number and the Replace strips comma group
                    // separators, so 1234.6 is written as 1235.
                    result = result + (result == string.Empty ? "" : ",") + "{" + string.Format("\"X\":{0},\"Y\":{1},\"T\":{2},\"B\":{3}", point.X.ToString("n0").Replace(",", ""), point.Y.ToString("n0").Replace(",", ""), index, (showPointAsBreak ? "true" : "false")) + "}";
                    showPointAsBreak = false;
                    index++;
                }         
                // Because only non-empty lines come back from GetSignatureCoordsLines, this flag
                // marks the first point of every stroke after the first with B true. Two-point
                // strokes give B values false, false, true, false.
                showPointAsBreak = true;
            }
            // With no points, the result stays an empty string rather than "[]".
            if (result != String.Empty) result = "[" + result + "]";
            return result;
        }

        /// <summary>
        /// Builds one line DTO per brace group that holds at least one valid point.
        /// </summary>
        public static List<DortaNix.Common.Dto.SignatureLineDto> GetSignatureCoordsLines(String signatureCoords)
        {
            List<DortaNix.Common.Dto.SignatureLineDto> result = new List<DortaNix.Common.Dto.SignatureLineDto>();
            if (signatureCoords == String.Empty) return result;
            foreach (string line in signatureCoords.Tokenize(@"(?<=\{)[^}]*(?=\})"))
            {
                DortaNix.Common.Dto.SignatureLineDto signatureLine = new DortaNix.Common.Dto.SignatureLineDto();
                // Parse the line coords
                foreach (string pnt in line.Tokenize(@"(?<=\[)[^]]*(?=\])"))
                {
                    List<string> pntParsed = pnt.Tokenize('|');
                    // A point is added only when x and y parse as invariant-culture floats, with
                    // thousands separators allowed, and the time parses as Int64. A point failing
                    // any of these is dropped without error.
                    if (pntParsed.Count >= 3)
                    {
                        float fX = 0;
                        float fY = 0;
                        long lTime = 0;
                        // Attempt to parse the float coordinates and the time
                        if (Single.TryParse(pntParsed[1], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fX) && Single.TryParse(pntParsed[2], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fY) && Int64.TryParse(pntParsed[0], out lTime))
                        {
                            DortaNix.Common.Dto.SignatureCoordPointDto coordinate = new DortaNix.Common.Dto.SignatureCoordPointDto(lTime, fX, fY);
                            signatureLine.Points.Add(coordinate);
                        }
                    }
                }
                // if points are found, then create a new line
                if (signatureLine.Points.Count > 0) result.Add(signatureLine);
            }
            return result;
        }

    }
}
