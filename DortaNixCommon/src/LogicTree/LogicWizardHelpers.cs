/*
 * Builds logic-rule text and HTML fragments for a rule-building wizard. JoinAddExtraLogic merges a
 * new condition into an existing rule, using LogicTree's tokenizer with case and dots kept.
 * Step1SortedEnum and LogicWizardStep2Writer render option markup for the field and the operator;
 * the operator strings are ones ExpressionNode's Compare accepts. SuburbLogicStep3Writer returns
 * fixed input markup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DortaNix.Common.Attributes;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.LogicTree
{
	public class LogicWizardHelpers
	{
		/// <summary>
		/// adding and coding, if rule already exists then we need to combine correctly
		/// </summary>
		/// <param name="currentRule"></param>
		/// <param name="newRule"></param>
		public static string JoinAddExtraLogic(string currentRule, string newRule)
		{
			string result = string.Empty;
			LogicTree logic = new LogicTree();
			List<string> tokens = logic.ParseLogicRule(currentRule,true, true);
			List<string> tokensNew = logic.ParseLogicRule(newRule,true, true);

			// A new rule with fewer than two tokens leaves the current rule unchanged, and an
			// empty current rule is replaced by the new one.
			if (tokensNew.Count <= 1)
				return currentRule;

			if (tokens.Count <= 0)
				return newRule;

			// check if there is a set value or not
			string setValueCheck = tokensNew[0];
			string searchForSetValue = tokensNew[0] + " " + tokensNew[1];
			// When the new rule's first token appears anywhere in the current rule, the current
			// rule is rebuilt token by token. Otherwise the two rules are joined with "and".
			if(tokens.Contains(setValueCheck))
			{
				bool isGrouped = false;
				bool applyToken= false;
				// Counts non-bracket tokens on the assumption that each condition is name, op,
				// value followed by one connective. Positions 3, 7, 11… are values and positions
				// 4, 8… are connectives.
				int indexCount = 0;
				// The position in tokens including brackets, used to look at the token that
				// follows the current one.
				int plusSkip = 0;
				foreach (string token in tokens)
				{
					if (token != "(" && token != ")"){
						indexCount++;
					}

					if (token == "(")
						isGrouped = true;

					if (token == ")")
						isGrouped = false;

					//Check if we have a clone match
					if (setValueCheck != string.Empty && token == (setValueCheck))
					{
						 // A match needs the same field name followed by the same operator as the
						 // new rule. Only the first match is used, because setValueCheck is
						 // cleared afterwards.
						 if (plusSkip + 1 < tokens.Count && token + " " + tokens[plusSkip + 1] == searchForSetValue)
						 {
							 //Found a set value, though the value of the set value might be different, so we need to adjust this....
							 if(!isGrouped){
								 // Outside brackets, "(" opens before the inserted rule and
								 // applyToken makes the matched value close it. Example: current
								 // "state = 'nsw'" with new "state = 'vic'" becomes "(state =
								 // 'vic' or" + newline + " state = 'nsw')".
								 applyToken = true;
								 result += "(";
							 }
							 
							 // These words are searched for anywhere in the new rule's text.
							 // Negative operators are joined with "and" and the rest with "or".
							 if (newRule.Contains("!=") || newRule.Contains("notcontains") || newRule.Contains("notstartswith") || newRule.Contains("notendswith") ||
							     newRule.Contains("notin"))
							 {
								 result += (result == string.Empty || result == "(" ? "" : " ") + newRule + " and " +
								           Environment.NewLine;
							 }
							 else
							 {
								 result += (result == string.Empty || result == "(" ? "" : " ") + newRule + " or " +
								           Environment.NewLine;
							 }
							 setValueCheck = string.Empty;
						 }
						//Set Values should continue until marked replace then.
					}

					string token1 = token;

					if ((indexCount + 1) % 4 == 0 && indexCount > 0 && token != "(" && token != ")")
					{
						// The tokenizer removes quotes, so value tokens are re-quoted here.
						token1 = "'" + token1 + "'";

						if (applyToken)
						{
							applyToken = false;
							token1 += ")";
						}
					}

					// A newline follows each connective position.
					if (indexCount % 4 == 0 && indexCount > 0 && token != "(" && token != ")")
					{
						//Every 4 final break token, lets trick it into this
						token1 += Environment.NewLine;
					}

					result += (result == string.Empty ? "" : " ") + token1;
					plusSkip++;
				}
				
				
				// Basically since the set value isn't complete we need to do a little extra
				// we are gonna append the new rule to the current rule with "and"
				if(setValueCheck != string.Empty)
				{
					// A field name that matched without a matching operator throws away the
					// rebuilt text and falls back to a plain "and" join.
					result = string.Format("{1} and {0}{2}", Environment.NewLine, currentRule, newRule);
				}
			}
			else
			{
				//No Set Values as its just a simple rule.
				result = string.Format("{1} and {0}{2}", Environment.NewLine, currentRule, newRule);
			}

			return result;
		}

		/// <summary>
		/// Lists enum members that have an active LogicRuleLevelEnumAttribute, labelled by
		/// DisplayName and sorted by it. When two members share a display name, only the first is
		/// kept. The option whose member name equals step1Result is marked selected.
		/// </summary>
		public static string Step1SortedEnum(Type enumType, string step1Result)
		{
			StringBuilder step1 = new StringBuilder();
			step1.AppendLine("<p>Select the field to use in this rule</p>");
			step1.AppendLine("<select class=\"wizard-option\">");
			List<string> sortedNames = new List<string>();
			Dictionary<string, string> sortedNamesValues = new Dictionary<string, string>();
			foreach (string nameValue in Enum.GetNames(enumType))
			{ 
				LogicRuleLevelEnumAttribute attrib = enumType.GetField(nameValue).GetCustomAttributes(typeof (LogicRuleLevelEnumAttribute), true).Cast<LogicRuleLevelEnumAttribute>().FirstOrDefault();
				if (attrib != null && attrib.Active)
				{
					if (!sortedNamesValues.ContainsKey(attrib.DisplayName))
					{
						sortedNamesValues.Add(attrib.DisplayName, nameValue);	
						sortedNames.Add(attrib.DisplayName);
					}
				}
			}

			// sorted list now
			sortedNames.Sort((x, y) => x.CompareTo(y));
			
			foreach (string nameValue in sortedNames)
			{
				if(sortedNamesValues.ContainsKey(nameValue))
					step1.AppendLine(
						string.Format(
							"<option value='{2}'{0}>{1}</option>", (sortedNamesValues[nameValue] == step1Result ? " selected" : ""),
							nameValue, sortedNamesValues[nameValue]));
			}
			
			step1.AppendLine("</select>");

			return step1.ToString();
		}

		/// <summary>
		/// Returns fixed suburb text and hidden-value inputs, and needs no arguments.
		/// </summary>
		public static string SuburbLogicStep3Writer()
		{
			StringBuilder step3 = new StringBuilder();

			step3.AppendLine(
				"<input type='text' class='form-control'  placeholder='Suburb' id='Suburb-auto' name='Suburb-auto' data-default='' value=''/>");
			step3.AppendLine(
				"<input type='hidden' id='SuburbVal' name='SuburbVal' value=''>");

			return step3.ToString();
		}

		/// <summary>
		/// Maps the operation to the operator token that Compare accepts and to a display label.
		/// Any operation not listed yields an empty string rather than an option.
		/// </summary>
		public static string LogicWizardStep2Writer(LogicOperations operation, string currentValue)
		{
			string op = string.Empty;
			string lang = string.Empty;

			switch (operation)
			{
				case LogicOperations.Equals:
					op = "=";
					lang = "Equal";
					break;
				case LogicOperations.NotEquals:
					op = "!=";
					lang = "Not Equal";
					break;
				case LogicOperations.GreaterThan:
					op = ">";
					lang = "Greater Than";
					break;
				case LogicOperations.GreaterThanOrEqual:
					op = ">=";
					lang = "Greater Than or Equal";
					break;
				case LogicOperations.LessThan:
					op = "<";
					lang = "Less Than";
					break;
				case LogicOperations.LessThanOrEqual:
					op = "<=";
					lang = "Less Than or Equal";
					break;
				case LogicOperations.StartsWith:
					op = "startswith";
					lang = "Starts With Text";
					break;
				case LogicOperations.EndsWith:
					op = "endswith";
					lang = "Ends With Text";
					break;
				case LogicOperations.InList:
					op = "in";
					lang = "In List";
					break;
				case LogicOperations.NotInList:
					op = "notin";
					lang = "Not In List";
					break;
				case LogicOperations.ContainsText:
					op = "contains";
					lang = "Contains Text";
					break;
				case LogicOperations.NotContainText:
					op = "notcontains";
					lang = "Does Not Contain Text";
					break;
				case LogicOperations.InRange:
					op = "inrange";
					lang = "In Range";
					break;
				case LogicOperations.NotStartsWith:
					op = "notstartswith";
					lang = "Does Not Start With Text";
					break;
				case LogicOperations.NotEndsWith:
					op = "notendswith";
					lang = "Does Not End With Text";
					break;
			}

			if (op == string.Empty || lang == string.Empty)
				return string.Empty;

			// The option is selected only when currentValue equals the operator token exactly,
			// such as "!=".
			return string.Format(@"<option value='{1}'{0}>{2}</option>",
					 (currentValue == op ? " selected" : ""), op, lang);
		}
	}
}
