/*
 * Holds one parse step for BarcodeLogicHolder: its type, a segment length, and extra text; it
 * defaults to a zero-length Ignore step.
 */
using System;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.LogicTree.BarcodeParseLogic
{
	[Serializable]
	public class BarcodeLogicNode
	{
		public BarcodeLogicNode()
		{
			NodeType = BarcodeLogicNodeType.Ignore;
			Length = 0;
			AdditionalInfo = string.Empty;
		}

		public BarcodeLogicNodeType NodeType { get; set; }

		public int Length { get; set; }

		public string AdditionalInfo { get; set; }
	}
}
