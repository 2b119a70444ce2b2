/*
 * A leaf of the logic tree that tests one "name op value" comparison against a dictionary of named
 * values. The constructor copies the dictionary with lowercased keys. NodeValue looks up Name and
 * chooses a decimal, int or string comparison from the runtime type of the stored value. It treats
 * stored strings wrapped in "[[...]]" as a list of values. Assigning a LogicNode as Parent also
 * appends this node to that node's ChildNodes, and that is how LogicTree builds the tree.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.DataAssistance;

namespace DortaNix.Common.LogicTree
{
    public class ExpressionNode : INode
    {
        private Dictionary<string, object> namesToValues;

        public ExpressionNode(Dictionary<string, object> namesToValues)
        {
            this.Name = string.Empty;
            this.Value = null;
            this.Op = string.Empty;
            this.Parent = null;
            this.namesToValues = new Dictionary<string, object>();
            // Keys that differ only by case collide after lowering, and Dictionary.Add throws for
            // the second one. Lookups by Name are exact, so Name must be lowercase to match.
            foreach (var key in namesToValues.Keys)
            {
                this.namesToValues.Add(key.ToLower(), namesToValues[key]);
            }
        }

        private INode parent;
        public INode Parent
        {
            get
            {
                return parent;
            }
            // Each assignment appends to the new parent's list. An earlier parent keeps this node,
            // and assigning the same parent twice adds it twice.
            set
            {
                if (value is LogicNode)
                    ((LogicNode)value).ChildNodes.Add(this);
                parent = value;
            }
        }

        // this is the name of the parameter
        public string Name { get;set; }

        // this is the value we are comparing against
        public string Value { get;set; }
        // op is ==, >, <, !=, etc
        public string Op { get;set; }

        // this is the value that matches the statement for one parameter
        // for our generic logic tree we need to be able to do >, and so on
        // with the values so this needs to retain the type of the value
        // if it is known
        public bool NodeValue
        {
            get 
            {
                // This check runs before the lookup, so such names are true even when absent from
                // the dictionary.
                if(Name.StartsWith("ignoreinlogic"))
                    return true;

                // A missing value compares as the empty string.
                if (Value == null) Value = string.Empty;
                bool result = true;

                // if the expression doesn't contain the name we are looking for
                // we return false since we don't know the value and can't match
                if (!namesToValues.ContainsKey(Name))
                    return false;

                // A key that is present but holds null also evaluates to false.
                object passedValue = namesToValues[Name];

                // check for null passed value
                if (passedValue == null)
                    return false;

                // for value types we need to take our string value and cast it into
                // the proper type
                if (passedValue is decimal)
                {
                    decimal valueDec=0;
                    // If Value does not parse as a decimal, both sides are compared as trimmed
                    // lowercase strings. Example: a stored 10m with Value "10.0" compares equal as
                    // decimals.
                    if (decimal.TryParse(Value, out valueDec))
                    result = Compare(Op, (decimal)passedValue, valueDec);
                    else
                        result = Compare(Op, passedValue.ToString().ToLower().Trim(), Value.ToLower().Trim());

                }
                else if (passedValue is int)
                {
                    // need to convert Value to an int first
                    int valueInt = 0;
                    // A Value such as "5.5" fails int parsing, so a stored int is then compared
                    // with it as text rather than as a number.
                    if (int.TryParse(Value, out valueInt))
                        result = Compare(Op, (int)passedValue, valueInt);
                    else
                        result = Compare(Op, passedValue.ToString().ToLower().Trim(), Value.ToLower().Trim());
                }
                else // do normal compare
                {
                    string newValue = passedValue.ToString().Trim();
                    // For "!=" and "notin", every list item must pass, and an empty list gives
                    // false. For any other operator, the first matching item returns true, and no
                    // match gives false. "<>" is not in the all-must-pass group, so it uses the
                    // any-item rule.
                    if(newValue.StartsWith("[[") && newValue.EndsWith("]]"))
                    {
                        //newValue is multiple
                        newValue = newValue.Substring(2, newValue.Length - 4);

                        var allValues = newValue.Tokenize();
                        bool allCheck = (Op == "!=" || Op == "notin") && allValues.Count > 0; // if checking not equal or not in all values have to pass

                        foreach (var getFromValue in allValues)
                        {
                            if (Op == "!=" || Op == "notin")
                            {
                                if (!Compare(Op, getFromValue.ToLower().Trim(), Value.ToLower().Trim()))
                                    allCheck = false;
                            }
                            else
                            {
                                if (Compare(Op, getFromValue.ToLower().Trim(), Value.ToLower().Trim()))
                                    return true;
                            }
                        }
                        return allCheck;
                    }
                    // Both sides are trimmed and lowercased, so plain string comparisons ignore
                    // case.
                    result = Compare(Op, newValue.ToLower().Trim(), Value.ToLower().Trim());
                }
                
                return result;
            }
        }
        /// <summary>
        /// can be used for int, string, decimal, enums etc
        /// </summary>
        private bool Compare<T>( string op, T x, T y) where T : IComparable
        {
            // Operators are matched case-sensitively after trimming, and an unrecognised operator
            // yields false. The relational operators on strings use string.CompareTo ordering.
            switch (op.Trim())
            {
                case "=":
                case "==":
                    return x.CompareTo(y) == 0;
                case "!=":
                case "<>":
                    return x.CompareTo(y) != 0;
                case ">":
                    return x.CompareTo(y) > 0;
                case ">=":
                    return x.CompareTo(y) >= 0;
                case "<":
                    return x.CompareTo(y) < 0;
                case "<=":
                    return x.CompareTo(y) <= 0;
                case "startswith":
                case "startwith":
                    // The parser turns an escaped comma into "||", and the text operators turn it
                    // back into "," before comparing. Both startswith forms and endswith ignore
                    // case through InvariantCultureIgnoreCase, even without lowercasing.
                    string startsWith1 = x.ToString().ToLower();
                    string startsWith2 = y.ToString().ToLower().Replace("||", ",");
                    return startsWith1.StartsWith(startsWith2, StringComparison.InvariantCultureIgnoreCase);
                case "endswith":
                    string endsWith1 = x.ToString();
                    string endsWith2 = y.ToString().Replace("||", ",");
                    return endsWith1.EndsWith(endsWith2, StringComparison.InvariantCultureIgnoreCase);
                case "in":
                    var inVal = x.ToString().ToLower();
                    // The list is tokenized with ',' first, and each item's "||" is then restored
                    // to ",". An escaped comma therefore stays inside a single item instead of
                    // splitting it.
                    var inValues = y.ToString().ToLower().Tokenize(',');
                    var inValuesNew = new List<string>();
                    foreach (var s in inValues)
                    {
                        inValuesNew.Add(s.Replace("||", ","));
                    }
                    return inValuesNew.Contains(inVal);
                case "notin":
                    var inValNot = x.ToString().ToLower();
                    var inValuesNot = y.ToString().ToLower().Tokenize(',');
                    List<string> inValuesNewNew = new List<string>();
                    foreach (var s in inValuesNot)
                    {
                        inValuesNewNew.Add(s.Replace("||", ","));
                    }
                    return !inValuesNewNew.Contains(inValNot);
                case "contains":
                    var cont1 = x.ToString().ToLower();
                    var cont2 = y.ToString().ToLower().Replace("||", ",");
                    return cont1.Contains(cont2);
                case "notcontains":
                    var cont1Not = x.ToString().ToLower();
                    var cont2Not = y.ToString().ToLower().Replace("||", ",");
                    return !cont1Not.Contains(cont2Not);
                case "inrange":
                    var noCheck = x.ToString().ToLower();
                    var rangeCheck = y.ToString().ToLower().Replace("||", ",");
                    // Both lowercased values are passed to ZoneHelper.DoesPostcodeMatchExists,
                    // which decides the match.
                    return ZoneHelper.DoesPostcodeMatchExists(noCheck, rangeCheck);
                case "notstartswith":
                    string startsWithNot1 = x.ToString().ToLower();
                    string startsWithNot2 = y.ToString().ToLower().Replace("||", ",");
                    return !startsWithNot1.StartsWith(startsWithNot2, StringComparison.InvariantCultureIgnoreCase);
                case "notendswith":
                    string endsWithNot1 = x.ToString();
                    string endsWithNot2 = y.ToString().Replace("||", ",");
                    return !endsWithNot1.EndsWith(endsWithNot2, StringComparison.InvariantCultureIgnoreCase);
            }
            
            return false; // invalid op 
                        
        }
    }
}
