/*
 * Parses a scanned barcode into a consignment number, index, receiver postcode and fixed-value
 * checks, using an ordered list of fixed-length nodes. GetConsignmentNumberMatch runs LoopNodes
 * twice. The first pass goes forward and strips segments from the start of the scan until it
 * reaches a Number node. The second pass walks the reversed list and strips segments from the end
 * of what is left, until it reaches the Number node again. The remaining middle then becomes the
 * consignment number. The indexShouldExists field carries state across both passes and is reset at
 * the start of each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.LogicTree.BarcodeParseLogic
{
	[Serializable]
	public class BarcodeLogicHolder
	{
		public BarcodeLogicHolder()
		{
			LogicNodes = new List<BarcodeLogicNode>();
			BarcodeRuleStr = string.Empty;
			LimitCustomerName = string.Empty;
			LimitSenderName = string.Empty;
		}

		public List<BarcodeLogicNode> LogicNodes { get; set; }
		public string BarcodeRuleStr { get; set; }

		public string LimitCustomerName { get; set; }

		public string LimitSenderName { get; set; }

		public BarcodeLogicResult GetConsignmentNumberMatch(string scanValue)
		{
			// The scan must not be null, since Trim is called on it directly.
			scanValue = scanValue.Trim();
			this.indexShouldExists = false;
			BarcodeLogicResult result = new BarcodeLogicResult();
			result.BarcodeRuleStr = this.BarcodeRuleStr;
			result.LimitSenderName = this.LimitSenderName;
			result.LimitCustomerName = this.LimitCustomerName;
			// The reversed copy lets the final pass meet the trailing nodes first, so they are cut
			// from the end of the scan.
			List<BarcodeLogicNode> reversedNodes = new List<BarcodeLogicNode>();
			
			for (int i = LogicNodes.Count-1; i >= 0; i--)
			{
			 	reversedNodes.Add(LogicNodes[i]);
			}
			
			// The forward pass only consumes leading segments; it sets no ConsignmentNumber.
			// Example: nodes [Ignore 2, Number, Index 3] with scan "XX12345007" return "12345007".
			var output = this.LoopNodes(result, scanValue, LogicNodes, false);
			// Continuing the example, Index 3 takes "007" from the end and leaves "12345", which
			// the Number node stores. The returned string is not needed, because all values are
			// written into result. With no Number node at all, both passes apply every node and
			// ConsignmentNumber stays empty.
			this.LoopNodes(result, output, reversedNodes, true);

			// A blank result is returned when an Index node consumed a segment but gave 0 or less,
			// or when any SetValue segment failed to match. In the example, "007" gives 7 and the
			// result is kept.
			if ((this.indexShouldExists && result.Index <= 0) || !result.PassedAllSetValues)
			{
				//Index failure
				result = new BarcodeLogicResult();
			}
			return result;
		}

		/// <summary>
		/// Each node consumes Length characters from the front, or from the back when finalLoop is
		/// true. A node whose Length is 0 or longer than the remaining text is skipped and consumes
		/// nothing. The method returns the text left after the last applied node.
		/// </summary>
		private string LoopNodes(
			BarcodeLogicResult result, 
			string scanValue,
			List<BarcodeLogicNode> nodes,
			bool finalLoop
			)
		{
			bool hasFoundNumber = false;
			string currentPrepScanVal = scanValue;
			
			foreach (var nextNode in nodes)
			{
				// Processing stops at the first Number node, so later nodes in this direction are
				// left for the other pass.
				if (hasFoundNumber)
					break;
				
				switch (nextNode.NodeType)
				{
					case BarcodeLogicNodeType.Ignore:
						if (nextNode.Length > 0 && currentPrepScanVal.Length >= nextNode.Length)
						{
							if (finalLoop)
							{
								//Ignore from the end
								currentPrepScanVal = currentPrepScanVal.Substring(0, currentPrepScanVal.Length - nextNode.Length);
							}
							else
							{
								//Ignore from the start
								currentPrepScanVal = currentPrepScanVal.Substring(nextNode.Length);
							}
						}
						break;
					case BarcodeLogicNodeType.Index:
						if (nextNode.Length > 0 && currentPrepScanVal.Length >= nextNode.Length)
						{
							this.indexShouldExists =  true;
							string idxStr = string.Empty;
							if (finalLoop)
							{
								//Ignore from the end
								idxStr = currentPrepScanVal.Substring(currentPrepScanVal.Length - nextNode.Length);
								currentPrepScanVal = currentPrepScanVal.Substring(0, currentPrepScanVal.Length - nextNode.Length);
							}
							else
							{
								//Ignore from the start
								idxStr = currentPrepScanVal.Substring(0, nextNode.Length);
								currentPrepScanVal = currentPrepScanVal.Substring(nextNode.Length);
							}

							result.Index = this.GetIndexValue(idxStr, nextNode.AdditionalInfo);
						}
						break;
					case BarcodeLogicNodeType.Number:
						hasFoundNumber = true;
						if (finalLoop)
						{
							// AdditionalInfo acts as a template in which every "|" is replaced by
							// the remaining text. Example: "CN|" with "12345" gives "CN12345".
							if (nextNode.AdditionalInfo != string.Empty && nextNode.AdditionalInfo.Contains("|"))
							{
								result.ConsignmentNumber = nextNode.AdditionalInfo.Replace("|", currentPrepScanVal);
							}
							else
							{
								result.ConsignmentNumber = currentPrepScanVal;
							}
						}
						break;
					case BarcodeLogicNodeType.Receiverpostcode:
						if (nextNode.Length > 0 && currentPrepScanVal.Length >= nextNode.Length)
						{
							if (finalLoop)
							{
								//Ignore from the end
								result.ReceiverPostcode =
									currentPrepScanVal.Substring(currentPrepScanVal.Length - nextNode.Length);
								currentPrepScanVal = currentPrepScanVal.Substring(0,
									currentPrepScanVal.Length - nextNode.Length);
							}
							else
							{
								//Ignore from the start
								result.ReceiverPostcode = currentPrepScanVal.Substring(0, nextNode.Length);
								currentPrepScanVal = currentPrepScanVal.Substring(nextNode.Length);
							}
						}
						break;
					case BarcodeLogicNodeType.SetValue:
						if (nextNode.Length > 0 && currentPrepScanVal.Length >= nextNode.Length)
						{
							//Ignore from the end
							if (finalLoop)
							{
								// Once a SetValue check fails the flag stays false. The segment is
								// still consumed so that later nodes line up.
								if (result.PassedAllSetValues)
									result.PassedAllSetValues = (currentPrepScanVal.Substring(currentPrepScanVal.Length - nextNode.Length).IsEqual(true, nextNode.AdditionalInfo));
								currentPrepScanVal = currentPrepScanVal.Substring(0, currentPrepScanVal.Length - nextNode.Length);
							}
							else
							{
								if (result.PassedAllSetValues)
									result.PassedAllSetValues = (currentPrepScanVal.Substring(0, nextNode.Length).IsEqual(true, nextNode.AdditionalInfo));
								//Ignore from the start
								currentPrepScanVal = currentPrepScanVal.Substring(nextNode.Length);
							}
						}
						break;
				}
			}

			return currentPrepScanVal;
		}

		

		/// <summary>
		/// Digit-only input is parsed as an int unless AdditionalInfo starts with "a" or "A" after
		/// trimming. Any other input goes to HelperMethods.ConvertAlphaNumberToINT. An empty
		/// string, or digits too large for an int, make TryParse fail and give 0, which the caller
		/// then treats as an index failure.
		/// </summary>
		private int GetIndexValue(string indexStr, string additionalInfo)
		{
			indexStr = indexStr.Trim();
			bool isBarcodeNumeric = true;
			foreach (char c in indexStr)
			{
				if (!char.IsDigit(c))
					isBarcodeNumeric = false;
			}

			if (isBarcodeNumeric && !additionalInfo.Trim().ToLower().StartsWith("a"))
				// most scanner return number of the bar codes, then the number scanned is a number
				// but if the barcode had alphabet in it then we need to use the conversion
				// if the additional data is a then we force the conversion from the barcode
				// example being AD01 and it contains enough information to convert that

			{
				int idxValAsInt = 0;
				int.TryParse(indexStr, out idxValAsInt);
				return idxValAsInt;
			}
			else
			{
				return HelperMethods.ConvertAlphaNumberToINT(indexStr);
			}
		}

		/// <summary>
		/// Set by any Index node that consumed a segment in either pass, and read after both passes
		/// finish.
		/// </summary>
		private bool indexShouldExists = false;
	}
}
