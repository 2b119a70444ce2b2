/*
 * Turns an HTML string into plain text: it flattens all whitespace to single spaces, drops head
 * and script blocks, turns br and p tags into line breaks, strips every remaining tag and decodes
 * a fixed set of character entities. A null input throws on the first Replace.
 */
namespace DortaNix.Common.Tools {
    using System;
    using System.Text;
    using System.Text.RegularExpressions;

    #region HtmlToPlainTextTool

    public class HtmlToPlainTextTool {
        public static String Execute(String HTMLCode) {
            // API to remove all HTML('and Javascript') Tags from Input String.           
            HTMLCode = HTMLCode.Replace("\n", " ");
            HTMLCode = HTMLCode.Replace("\t", " ");
            HTMLCode = System.Text.RegularExpressions.Regex.Replace(HTMLCode, @"\s+", " ");
            HTMLCode = System.Text.RegularExpressions.Regex.Replace(HTMLCode, "<head.*?</head>", "", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            HTMLCode = System.Text.RegularExpressions.Regex.Replace(HTMLCode,
                                                                    "<script.*?</script>", "",
                                                                    System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // This runs after whitespace collapsing so these newlines survive. For example,
            // "a<br>b" becomes "a\n<br>b" here and "a\nb" once tags are stripped.
            HTMLCode = Regex.Replace(HTMLCode, @"<(br|p)\b", "\n<$1", RegexOptions.IgnoreCase);
            HTMLCode = Regex.Replace(HTMLCode, "<[^>]*>", "");
            StringBuilder tempStrBuilder = new StringBuilder(HTMLCode);
            string[] fromArray = {
                                     "&nbsp;", "&amp;", "&quot;", "&lt;", "&gt;", "&reg;", "&copy;", "&bull;",
                                     "&trade;"
                                 };
            string[] toArray = {
                                   " ", "&", "\"", "<", ">", "®", "©", "•", "™"
                               };
            // fromArray and toArray are paired by index and must keep the same length. Entities
            // are replaced in array order across the whole text.
            for (int iLoop = 0; iLoop < (fromArray.Length); iLoop++) {
                String fromChar = fromArray[iLoop];
                String toChar = toArray[iLoop];
                tempStrBuilder.Replace(fromChar, toChar);

            }
            String Result = tempStrBuilder.ToString();
            return Result;
        }

    }
    #endregion

}
