using System;
using System.Collections.Generic;
using System.Net;
using DortaNix.Common;

public static class Extensions {
    /// <summary>
    /// Uses default "," as delimiter
    /// </summary>    
    public static string StringArray<T>(this ICollection<T> list) {
        // Example: {1,2,3} gives "1,2,3"; an empty list gives "".
        return list.StringArray(",");
    }

    /// <summary>
    /// Provides a string array of values in the list separated by "," or the delimiter if provided.
    /// My Web server has issue with using String.Join("", UsroleIdsList.ToArray())
    /// </summary>    
    public static string StringArray<T>(this ICollection<T> list, string delimiter) {
        string returnString = string.Empty;
        foreach (T item in list) {
            // An empty item string as the first entry means the next delimiter is skipped, since
            // returnString is still empty.
            returnString = returnString + (returnString == string.Empty ? "" : delimiter) + item.ToString();
        }
        return returnString;
    }

    /// <summary>
    /// Converts this List to a Dictionary
    /// </summary>    
    public static Dictionary<object, string> ConvertToDictionary<T>(this ICollection<T> list) {
        Dictionary<object, string> returnList = new Dictionary<object, string>();
        List<string> addedList = new List<string>();
        foreach (T item in list) {
            string itemString = item.ToString();
            // Duplicates by ToString text keep only the first. A null item throws.
            if (!addedList.Contains(itemString)) {
                addedList.Add(itemString);
                returnList.Add(itemString, itemString);
            }
        }
        return returnList;
    }

    public static long ConvertIpToLong(this IPAddress address) {
        return HelperMethods.ConvertIpToLong(address);
    }

    /// <summary>
    /// Makes a copy of the dictionary
    /// </summary>    
    public static Dictionary<object, string> CloneDictionary(this Dictionary<object, string> dict) {
        Dictionary<object, string> clone = new Dictionary<object, string>();
        foreach (var key in dict.Keys) {
            // Shallow copy: keys and values are the same references.
            clone.Add(key, dict[key]);
        }

        return clone;
    }
}
