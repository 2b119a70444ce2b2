/*
 * Turns a textual barcode scan rule into a BarcodeLogicHolder. The rule text is split at square
 * brackets and each token becomes a BarcodeLogicNode. For example,
 * "[Number:4][-][Receiverpostcode]" yields tokens "Number:4", "-" and "Receiverpostcode". The
 * holder also keeps the trimmed trimmed customer and sender limits and the rule text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessObjects;
using DortaNix.Common.Enumerator;
using DortaNix.Common.Dto;
using DortaNix.Common.DataAssistance;

namespace DortaNix.Common.LogicTree.BarcodeParseLogic
{
  public class BarcodeParser
  {
   

    public static BarcodeLogicHolder ParseRule(ScanMappingRule rule)
    {
      return BarcodeParser.ParseRule(rule.ScanMappingRule, rule.LimitCustomerName, rule.LimitSenderName);
    }
    public static BarcodeLogicHolder ParseRule(string rule, string limitCustomerName, string limitSenderName)
    {
      string barcodeRule = rule.Trim();
      BarcodeLogicHolder holder = new BarcodeLogicHolder();
      List<BarcodeLogicNode> nodes = new List<BarcodeLogicNode>();
      string strTemp = string.Empty;
      // Either bracket ends the current token, so text between "]" and "[" also becomes a token.
      // Text after the final bracket is not flushed and yields no node.
      foreach (char character in barcodeRule)
      {
        if (character == '[' || character == ']')
        {
          if (strTemp != string.Empty)
          {
            nodes.Add(ParseToken(strTemp));
            strTemp = string.Empty;
          }
        }
        else
        {
          strTemp += character;
        }
      }

      holder.LimitCustomerName = limitCustomerName.Trim();
      holder.LimitSenderName = limitSenderName.Trim();
      holder.BarcodeRuleStr = barcodeRule;
      holder.LogicNodes = nodes;
      return holder;
    }

    /// <summary>
    /// Tokens with ":" are typed nodes with a length, tokens with "|" are Number nodes with a
    /// pattern, the bare names Number and Receiverpostcode select that type, and anything else is a
    /// literal SetValue node.
    /// </summary>
    private static BarcodeLogicNode ParseToken(string token)
    {
      BarcodeLogicNode node = new BarcodeLogicNode();
      if (token.Contains(":"))
      {
        string type = token.Substring(0, token.IndexOf(":"));
        // Everything after the first colon, with all colons removed, is the length part. For
        // example, "Number:4 ABC" gives length "4" and limit "ABC".
        string length = token.Substring(token.IndexOf(":")).Replace(":", "");

        int len = 0;
        string limit = string.Empty;
        if (length.Contains(" "))
        {
          string tmp = length.Substring(0, length.IndexOf(" "));
          limit = length.Substring(length.IndexOf(" ")).Trim();
          length = tmp;
        }
        // A length that does not parse leaves len at 0; an unknown type name falls back to Ignore.
        int.TryParse(length, out len);

        node.AdditionalInfo = limit;
        node.Length = len;
        node.NodeType = type.ToEnum<BarcodeLogicNodeType>(BarcodeLogicNodeType.Ignore);
      }
      else if (token.Contains("|"))
      {
        node.NodeType = BarcodeLogicNodeType.Number;
        string[] customTokens = token.Split('|');
        string additionalInfoStr = string.Empty;

        // Parts equal to the Number type name become "|" and other parts are kept, so
        // "AB|Number|CD" gives AdditionalInfo "AB|CD".
        foreach (string customString in customTokens)
        {
          if (customString.IsEqual(true, BarcodeLogicNodeType.Number.ToString()))
            additionalInfoStr += "|";
          else
            additionalInfoStr += customString;
        }
        node.AdditionalInfo = additionalInfoStr;
      }
      else if (token.IsEqual(true, BarcodeLogicNodeType.Number.ToString(), BarcodeLogicNodeType.Receiverpostcode.ToString()))
      {
        node.NodeType = token.ToEnum<BarcodeLogicNodeType>(BarcodeLogicNodeType.Ignore);
      }
      else
      {
        node.AdditionalInfo = token;
        node.NodeType = BarcodeLogicNodeType.SetValue;
        // A literal token's Length is its character count, e.g. "-" gives 1.
        node.Length = token.Length;
      }
      return node;
    }
  }
}
