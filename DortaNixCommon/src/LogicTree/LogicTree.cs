using System;
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.LogicTree
{
	/// <summary>
	/// Parses textual rules such as accountcode == 'x' and (form == 'sender' or band &gt; 2) and
	/// evaluates them against a record.
	/// </summary>
	public class LogicTree
	{
		/// <summary>
		/// checks the logic rule automatically to see if its true, for example 
		/// accountcode == 'sampleaccount' and form=='sender'
		/// </summary>
		/// <param name="namesToValues"></param>
		/// <param name="logicRule"></param>
		/// <returns></returns>
		public bool IsMatch(Dictionary<string, object> namesToValues, string logicRule)
		{
			// An empty or whitespace-only rule matches every record.
			if (logicRule.Trim() == string.Empty)
				return true;

			// The rule is lowercased here, so names and values are compared in lower case.
			var tokens = ParseLogicRule(logicRule);

			// The top most node of our tree.
			LogicNode TopNode = new LogicNode();
			LogicNode PreviousNode = TopNode;

			// This is the current expression node we are working on.
			ExpressionNode CurrentExpressionNode = null;

			foreach (var token in tokens)
			{
				// "(" opens a child group under the current node. ")" returns to the parent, and
				// an extra ")" at the top level is ignored.
				// Once name and operator are set, the next token is always the value, even if it
				// reads as a connective or bracket.
				if (CurrentExpressionNode != null && CurrentExpressionNode.Op != string.Empty)
				{
					CurrentExpressionNode.Value = token;
					CurrentExpressionNode = null;
				}
				else if (token == "(")
				{
					// Time to create a new Logic Node
					LogicNode node = new LogicNode { Parent = PreviousNode };
					PreviousNode = node;
				}
				else if (token == ")")
				{
					// since we are done with this leaf we need to update our
					// current node.
					if (PreviousNode.Parent != null)
						PreviousNode = (LogicNode)PreviousNode.Parent;
				}
				else if (token == "and")
				{
					// The first connective in a group sets the group's type. A different
					// connective later only climbs to the parent group. At the top level nothing
					// changes, so "a=1 or b=2 and c=3" puts all three conditions under one Or
					// node.
					if (PreviousNode.NodeType == LogicNodeType.Unknown)
					{
						PreviousNode.NodeType = LogicNodeType.And;
					}
					else if (PreviousNode.NodeType == LogicNodeType.Or && PreviousNode.Parent != null)
					{
						PreviousNode = (LogicNode)PreviousNode.Parent;
					}
				}
				else if (token == "or")
				{
					if (PreviousNode.NodeType == LogicNodeType.Unknown)
					{
						PreviousNode.NodeType = LogicNodeType.Or;
					}
					else if (PreviousNode.NodeType == LogicNodeType.And && PreviousNode.Parent != null)
					{
						PreviousNode = (LogicNode)PreviousNode.Parent;
					}
				}
				else
				{
					// Other tokens fill name, operator and value in turn. Value starts as null, so
					// the node is finished only after the third token; a quoted '' gives an empty
					// value.
					if (CurrentExpressionNode == null)
					{
						CurrentExpressionNode = new ExpressionNode(namesToValues) {Parent = PreviousNode};
					}

					if (CurrentExpressionNode.Name == string.Empty)
					{
						CurrentExpressionNode.Name = token;
					}
					else if (CurrentExpressionNode.Op == string.Empty && CurrentExpressionNode.Name != string.Empty)
					{
						CurrentExpressionNode.Op = token;
					}
					else
					{
						CurrentExpressionNode.Value = token;
					}

					// Since the node is completed we don't need it anymore.
					if (CurrentExpressionNode.Op != string.Empty && CurrentExpressionNode.Name != string.Empty &&
					    CurrentExpressionNode.Value != null)
						CurrentExpressionNode = null;

				}
			}

			return TopNode.NodeValue;
		}

		/// <summary>
		/// Consolidate the strings together so we know if the current rule will break
		/// </summary>
		/// <returns></returns>
		public List<ExpressionNode> GetAllNodes(string logicRule)
		{
			if (logicRule.Trim() == string.Empty)
				return new List<ExpressionNode>();

			var tokens = ParseLogicRule(logicRule);

			List<ExpressionNode> expressionNodes = new List<ExpressionNode>();

			string currentName = string.Empty;
			string opp = string.Empty;

			foreach (var token in tokens)
			{
				// Once name and operator are set, the next token is always the value, as in IsMatch.
				if (opp == string.Empty && (token == "(" || token == ")" || token == "and" || token == "or")) { }
				else
				{
					if (currentName == string.Empty)
					{
						currentName = token;
					}
					else if (opp == string.Empty && currentName != string.Empty)
					{
						opp = token;
					}
					else
					{
						ExpressionNode node = new ExpressionNode(new Dictionary<string, object>());
						node.Name = currentName;
						node.Op = opp;
						node.Value = token;
						expressionNodes.Add(node);

						currentName = string.Empty;
						opp = string.Empty;
					}
				}
			}
			return expressionNodes;
		}

		/// <summary>
		/// parse the logic rule into tokens that can be organized into a tree
		/// </summary>
		internal List<string> ParseLogicRule(string logicRule)
		{
			return ParseLogicRule(logicRule, false);
		}

		internal List<string> ParseLogicRule(string logicRule, bool doNotChangeCase)
		{
			return ParseLogicRule(logicRule, doNotChangeCase, false);
		}

		/// <summary>
		/// Quotes switch string mode, and quoted text becomes one token. A backslash escapes the
		/// next character, and an escaped comma becomes "||". Outside strings, spaces and newlines
		/// split tokens, and runs of punctuation become operator tokens: "band&gt;=1" gives "band",
		/// "&gt;=", "1".
		/// </summary>
		internal List<string> ParseLogicRule(string logicRule, bool doNotChangeCase, bool ignoreDot)
		{
			if (!doNotChangeCase)
				logicRule = logicRule.ToLower();
			var currentRule = logicRule;
			List<string> tokens = new List<string>();
			string currentToken = string.Empty;
			bool isInString = false;
			bool isEscaped = false;
			foreach (char character in currentRule)
			{
				//* Parse the character
				if (character == '\\') // currently escaping next character?
				{
					isEscaped = true;
					continue;
				}

				// Brackets are always tokens of their own, even when attached: "band == 1(" gives
				// "1" and "(".
				if (!isEscaped && !isInString && (character == '(' || character == ')'))
				{
					// the user might have typed "band == 1(", so we need
					// to split it out into two different tokens
					CheckCurrentToken(currentToken, tokens);
					CheckCurrentToken(character.ToString(), tokens);
					currentToken = string.Empty;
					continue;
				}

				// Either quote character toggles string mode, so a ' can close a string opened
				// with ". The closing quote forces the token out even when it is empty, which
				// keeps '' as an empty value.
				if (!isEscaped && (character == '\'' || character == '"'))
				{
					isInString = !isInString;
					CheckCurrentToken(currentToken, tokens, !isInString);
					currentToken = string.Empty;
					continue;
				}

				if (!isInString) // tokenize on spaces if not in a string
				{
					if (character == ' ' || character == '\n')
					{
						CheckCurrentToken(currentToken, tokens);
						currentToken = string.Empty;
						continue;
					}
				}

				if (!isInString && !Char.IsLetterOrDigit(character) && character != '\'')
				{
					// we have a punctuation mark...


					if ((IsNumber(currentToken) && character == '.') || (character == '.' && ignoreDot))
					{
						// someone typed something like 94501
						currentToken = currentToken + character.ToString();
					}
					else
					{
						// we now know that we have a token, so parse it...
						if (ContainsLetterDigit(currentToken))
						{
							CheckCurrentToken(currentToken, tokens);
							currentToken = string.Empty;
						}

						currentToken += character.ToString();
					}
				}
				else
				{
					// if not escaped and the new one we are
					// checking isn't in a string and the
					if (!isEscaped && !isInString && !ContainsLetterDigit(currentToken))
					{
						//current token is not a string or number or an open quite, so ok to end the current token.
						CheckCurrentToken(currentToken, tokens);
						currentToken = string.Empty;
					}

					// See if we are escaping the next character...
					if (isEscaped && character == ',')
					{
						currentToken += "||";
					}
					else
					{
						currentToken += character.ToString();
					}

					if (isEscaped)
						isEscaped = currentToken.Length > 1 ? false : true;
				}
			}

			// Add the last token if there is one...
			CheckCurrentToken(currentToken, tokens);

			return tokens;
		}
		

		/// <summary>
		/// Only values that parse as non-negative decimals count, so "-5" followed by "." splits at
		/// the dot.
		/// </summary>
		private bool IsNumber(string val)
		{
			decimal decVal = -1;
			if (decimal.TryParse(val, out decVal))
			{
				if (decVal >= 0)
				return true;
			}

			return false;
		}

		private bool ContainsLetterDigit(string val)
		{
			foreach (char ch in val)
			{
				if (Char.IsLetterOrDigit(ch))
					return true;
			}
			return false;
		}

		private void CheckCurrentToken(string currentToken, List<string> tokens)
		{
			CheckCurrentToken(currentToken, tokens, false);
		}

		private void CheckCurrentToken(string currentToken, List<string> tokens, bool forceEvenIfEmptyString)
		{
			if (currentToken.Trim() != string.Empty || forceEvenIfEmptyString)
			{
				// Tokens are stored trimmed.
				tokens.Add(currentToken.Trim());
			}
		}
	}
}
