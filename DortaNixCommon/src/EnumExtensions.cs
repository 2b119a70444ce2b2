/*
 * Reads enum members by reflection to build lookups, lists and display text. Most methods walk
 * Enum.GetValues of the passed value's type, map each value back to its member name, and read that
 * member's field for one custom attribute, falling back to the plain name when the attribute is
 * absent. ToReportTemplateList is the only method that keeps state, a static field holding its
 * first result. ListOfIdForSearchQuery, ToApiErrorList and ToInt unbox values to int, so they
 * expect enums whose underlying type is int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaNix.Common;
using DortaNix.Common.Attributes;

public static class EnumExtensions {

    /// <summary>
    /// checks that the string value exists on the enum. returns false if any issue or exception
    /// </summary>    
    public static bool IsValidEnum(this Enum @enum, string enumValue) {
        // Only the enum's type is used; the value itself is not compared. Names must match
        // exactly, case included, so "Active" matches a member named Active but "active" does not.
        // A null @enum throws in GetType, and the catch turns that into false.
        try {
            foreach (object reportEnum in Enum.GetValues(@enum.GetType())) {
                if (reportEnum.ToString() == enumValue) {
                    return true;
                }
            }
        } catch { // exception or no id
        }

        return false;
    }

    /// <summary>
    /// Case-insensitive prefix search on the member's KeyValueListEnumHelperAttribute display name,
    /// or on its member name when the attribute is absent. An empty filter matches every member,
    /// since any string starts with the empty string; a null filter throws at ToLower.
    /// </summary>
    public static List<int> ListOfIdForSearchQuery(this Enum @enum, string filter) {
        filter = filter.ToLower();
        List<int> returnList = new List<int>();
        foreach (object reportEnum in Enum.GetValues(@enum.GetType())) {
            string name = Enum.GetName(@enum.GetType(), reportEnum);
            KeyValueListEnumHelperAttribute keyValueListHelperAttribute = @enum.GetType().GetField(name)
                .GetCustomAttributes(typeof(KeyValueListEnumHelperAttribute), true).Cast<KeyValueListEnumHelperAttribute>().FirstOrDefault();

            // A member that has the attribute is matched on its display name only, never on its
            // member name.
            if (keyValueListHelperAttribute != null) {
                if (keyValueListHelperAttribute.DisplayName.ToLower().StartsWith(filter)) {
                    returnList.Add((int)reportEnum);
                }
            } else if (name.ToLower().StartsWith(filter)) {
                returnList.Add((int)reportEnum);
            }
        }

        return returnList;
    }
    /// <summary>
    /// Returns Dictionary of Export Mapping Attributes with a key being the table of values for that attribute.
    /// </summary>
    public static Dictionary<string, ExportMappingAttribute> ToExportMappingList(this Enum @enum) {
        // Keys are member names, and members without ExportMappingAttribute are left out.
        Dictionary<string, ExportMappingAttribute> returnMaps = new Dictionary<string, ExportMappingAttribute>();
        foreach (object reportEnum in Enum.GetValues(@enum.GetType())) {
            string name = Enum.GetName(@enum.GetType(), reportEnum);
            ExportMappingAttribute attribute = @enum.GetType().GetField(name).GetCustomAttributes(typeof(ExportMappingAttribute), true)
                .Cast<ExportMappingAttribute>().FirstOrDefault();
            if (attribute != null) {
                returnMaps.Add(name, attribute);
            }
        }
        return returnMaps;
    }

    /// <summary>
    /// Filled by the first call to ToReportTemplateList and returned as is by every later call,
    /// without reading attributes again.
    /// </summary>
    private static Dictionary<string, ReportTemplateTypeHelperAttribute> toReportTemplateList { get; set; }
    public static Dictionary<string, ReportTemplateTypeHelperAttribute> ToReportTemplateList(this Enum @enum) {
        if (toReportTemplateList != null) {
            return toReportTemplateList;
        }

        Dictionary<string, ReportTemplateTypeHelperAttribute> returnList = new Dictionary<string, ReportTemplateTypeHelperAttribute>();
        foreach (object reportEnum in Enum.GetValues(@enum.GetType())) {
            string name = Enum.GetName(@enum.GetType(), reportEnum);
            ReportTemplateTypeHelperAttribute att = @enum.GetType().GetField(name).GetCustomAttributes(typeof(ReportTemplateTypeHelperAttribute), true)
                .Cast<ReportTemplateTypeHelperAttribute>().FirstOrDefault();
            // Only templates flagged AllowClientEdit are kept.
            if (att != null && att.AllowClientEdit) {
                returnList.Add(name, att);
            }
        }
        toReportTemplateList = returnList;

        return returnList;
    }

    public static List<MergeDocumentHelperAttribute> ToMergeDocumentList(this Enum @enum) {
        List<string> documentTypeAdded = new List<string>();
        List<MergeDocumentHelperAttribute> returnList = new List<MergeDocumentHelperAttribute>();
        foreach (object reportEnum in Enum.GetValues(@enum.GetType())) {
            string name = Enum.GetName(@enum.GetType(), reportEnum);
            MergeDocumentHelperAttribute att = @enum.GetType().GetField(name).GetCustomAttributes(typeof(MergeDocumentHelperAttribute), true)
                .Cast<MergeDocumentHelperAttribute>().FirstOrDefault();
            // Keeps one attribute per MergeDocumentType. The first member met in GetValues order
            // (ascending value) wins, and later members with the same type are skipped.
            if (att != null && !documentTypeAdded.Contains(att.MergeDocumentType)) {
                documentTypeAdded.Add(att.MergeDocumentType);
                returnList.Add(att);
            }
        }
        return returnList;
    }

    public static List<ApiErrorDtoHelperAttribute> ToApiErrorList(this Enum @enum) {
        List<ApiErrorDtoHelperAttribute> returnList = new List<ApiErrorDtoHelperAttribute>();
        foreach (object reportEnum in Enum.GetValues(@enum.GetType())) {
            string name = Enum.GetName(@enum.GetType(), reportEnum);
            ApiErrorDtoHelperAttribute att = @enum.GetType().GetField(name).GetCustomAttributes(typeof(ApiErrorDtoHelperAttribute), true)
                .Cast<ApiErrorDtoHelperAttribute>().FirstOrDefault();
            // Every member gets an entry. One without the attribute gets a new attribute built
            // from its name.
            if (att == null) {
                att = new ApiErrorDtoHelperAttribute(name);
            }
            // ErrorCode is the member's numeric value as text, so a member with value 404 gives
            // "404".
            att.ErrorCode = ((int)reportEnum).ToString();
            returnList.Add(att);
        }
        return returnList;
    }

    public static int ToInt(this Enum @enum) {
        // Round-trips through the name: ToString gives the member name, Enum.Parse turns it back
        // into the boxed enum, and the cast unboxes its int value.
        return (int)Enum.Parse(@enum.GetType(), @enum.ToString());
    }

    public static Dictionary<object, string> ToKeyValueList(this Enum @enum) {
        return @enum.ToKeyValueList(false);
    }

    /// <summary>
    /// The same list, with the enum type named by the caller.
    /// </summary>
    public static Dictionary<object, string> ToKeyValueList<T>(this Enum @enum) {
        return @enum.ToKeyValueList(false);
    }

    public static Dictionary<object, string> ToKeyValueList(this Enum @enum, bool addEmptyRow) {
        // Keys are the boxed enum values and values are the display name or member name. With
        // addEmptyRow, an extra row keyed by the empty string and shown as "Empty" is added; its
        // string key cannot equal any boxed enum key.
        Dictionary<object, string> returnList = new Dictionary<object, string>();
        if (addEmptyRow) {
            returnList.Add("", "Empty");
        }

        foreach (object reportEnum in Enum.GetValues(@enum.GetType())) {
            string name = Enum.GetName(@enum.GetType(), reportEnum);
            KeyValueListEnumHelperAttribute att = @enum.GetType().GetField(name).GetCustomAttributes(typeof(KeyValueListEnumHelperAttribute), true)
                .Cast<KeyValueListEnumHelperAttribute>().FirstOrDefault();
            if (att != null) {
                returnList.Add(reportEnum, att.DisplayName);
            } else {
                returnList.Add(reportEnum, name);
            }
        }

        return returnList;
    }

    public static string ToDisplayName(this Enum @enum) {
        try {
            // Tries KeyValueListEnumHelperAttribute first, then ApiErrorDtoHelperAttribute, then
            // the plain name. A value with no member of its own, such as an undefined number,
            // makes GetField return null; the resulting exception is caught and the ToString text
            // is returned.
            KeyValueListEnumHelperAttribute att = @enum.GetType().GetField(@enum.ToString()).GetCustomAttributes(typeof(KeyValueListEnumHelperAttribute), true)
                .Cast<KeyValueListEnumHelperAttribute>().FirstOrDefault();
            if (att != null) {
                return att.DisplayName;
            }

            ApiErrorDtoHelperAttribute att2 = @enum.GetType().GetField(@enum.ToString()).GetCustomAttributes(typeof(ApiErrorDtoHelperAttribute), true)
                .Cast<ApiErrorDtoHelperAttribute>().FirstOrDefault();
            if (att2 != null) {
                return att2.DisplayName;
            }
        } catch {
        }

        return @enum.ToString();
    }

    /// <summary>
    /// Pass in a list of enum values, and if any of the enum's are equal to this
    /// </summary>    
    public static bool IsEqual(this Enum @string, params Enum[] values) {
        // Compares by name: each candidate becomes its ToString text, and the match is left to the
        // string IsEqual extension, called with true as its first argument.
        string[] convertedValues = new string[values.Length];
        int count = 0;
        foreach (Enum enumValue in values) {
            convertedValues[count] = enumValue.ToString();
            count++;
        }
        return @string.ToString().IsEqual(true, convertedValues);

    }
}
