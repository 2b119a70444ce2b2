/*
 * Extension methods on object that join lists into comma-separated text, parse strings back into
 * long lists, re-sort dictionaries, read API DTO attribute metadata by reflection, serialise to
 * XML or JSON, and copy property values between objects. The merge methods work over public
 * properties that are both readable and writable. Merge handles objects of the same type, or a
 * destination whose base type is the source type, and hands every other pair to
 * MergeDifferentTypes; both recurse into nested complex values. Both, like MergeDictionary, use
 * ConvertPrimitiveType and TrimAlpha to turn strings into int, long or decimal targets. The JSON
 * helpers swallow exceptions and return an empty string.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using System.Linq;
using System;
using Stimulsoft.Report;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using DortaNix.Common;
using DortaNix.Common.Attributes;
using DortaNix.Common.Dto;
using System.Reflection;
using System.Security.Policy;

public static class objectExtensions
{
	/// <summary>
	/// Joins a List&lt;long&gt;, List&lt;int&gt; or List&lt;string&gt; with commas and no spaces,
	/// so a List&lt;int&gt; of 1, 2, 3 gives "1,2,3". A null or any other type gives an empty
	/// string.
	/// </summary>
	public static string ToStringListCommaSeperate(this object obj)
	{
		string retVal = string.Empty;

		if (obj != null && obj is List<long>)
		{
			foreach (var id in (List<long>)obj)
			{
				// A separator is added only once retVal is non-empty, so the first element has
				// none before it.
				retVal += (retVal == string.Empty ? "" : ",") + id.ToString();
			}
		}
		else if (obj != null && obj is List<int>)
		{
			foreach (var id in (List<int>)obj)
			{
				retVal += (retVal == string.Empty ? "" : ",") + id.ToString();
			}
		}
		else if (obj != null && obj is List<string>)
		{
			foreach (var id in (List<string>)obj)
			{
				retVal += (retVal == string.Empty ? "" : ",") + id;
			}
		}

		return retVal;
	}
	

	/// <summary>
	/// Builds a List&lt;long&gt; from a string array, List&lt;string&gt;, StringList or single
	/// string. Entries that parse to the sentinel are dropped, and unsupported or null input gives
	/// an empty list, never null.
	/// </summary>
	public static List<long> ConvertToListLong(this object obj)
	{
		List<long> retVal = new List<long>();

		if (obj != null && obj is string[])
		{
			foreach (var id in (string[])obj)
			{
				var res = id.ToLong(-1234543543532);

				if (res != -1234543543532)
				{
					retVal.Add(res);
				}
			}
		}
		else if (obj != null && obj is List<string>)
		{
			foreach (var id in (List<string>)obj)
			{
				var res = id.ToLong(-1234543543532);

				if (res != -1234543543532)
				{
					retVal.Add(res);
				}
			}
		}
        else if (obj != null && obj is StringList)
        {
            foreach (var id in (StringList)obj)
            {
                // StringList items have single quotes stripped before parsing, so an item shown as
                // '42' yields 42.
                var res = id.ToString().Replace("'", "").ToLong(-1234543543532);

                if (res != -1234543543532)
                {
                    retVal.Add(res);
                }
            }
        }
        else if (obj != null && obj is string )
        {
            // A single string is handed whole to TokenizeToLong, which does its own splitting.
            retVal = obj.ToString().TokenizeToLong();
        }

        return retVal;
	}
    
    /// <summary>
    /// Returns a new dictionary filled in ascending key order using string.CompareTo. A
    /// non-matching or null input gives an empty dictionary, and the input itself is left
    /// unchanged.
    /// </summary>
    public static Dictionary<string,T> SortDictionaryByKey<T>(this object obj)
    {
        if (!(obj is Dictionary<string, T>))
        {
            return new Dictionary<string, T>();
        }

        Dictionary<string, T> dic = (Dictionary<string, T>)obj;
        List<KeyValuePair<string, T>> myList = dic.ToList();
        myList.Sort((pair1, pair2) => pair1.Key.CompareTo(pair2.Key));
        dic = new Dictionary<string, T>();
        foreach (KeyValuePair<string, T> pair in myList)
        {
            dic.Add(pair.Key, pair.Value);
        }

        return dic;
    }
	/// <summary>
	/// Despite its name, this sorts by value, not by key; keys travel with their values. A
	/// non-matching input gives an empty dictionary.
	/// </summary>
	public static Dictionary<string, string> SortDictionaryStringKey(this object obj)
	{
		if (!(obj is Dictionary<string, string>))
		{
			return new Dictionary<string, string>();
		}

		Dictionary<string, string> dic = (Dictionary<string, string>)obj;
		List<KeyValuePair<string, string>> myList = dic.ToList();
		myList.Sort((pair1, pair2) => pair1.Value.CompareTo(pair2.Value));
		dic = new Dictionary<string, string>();
		foreach (KeyValuePair<string,string> pair in myList)
		{
			dic.Add(pair.Key, pair.Value);
		}

		return dic;
	}
	/// <summary>
	/// Object-keyed variant that also orders entries by their string value.
	/// </summary>
	public static Dictionary<object,string> SortDictionary(this object obj)
    {
        if (!(obj is Dictionary<object, string>))
        {
            return new Dictionary<object, string>();
        }

        Dictionary<object, string> dic = (Dictionary<object, string>)obj;
        List<KeyValuePair<object, string>> myList = dic.ToList();
        myList.Sort((pair1, pair2) => pair1.Value.CompareTo(pair2.Value));
        dic = new Dictionary<object, string>();
        foreach (KeyValuePair<object, string> pair in myList)
        {
            dic.Add(pair.Key, pair.Value);
        }

        return dic;
    }
   
    /// <summary>
    /// Reads the ApiResponseDtoHelper attributes of the object's runtime type. A null object throws
    /// at GetType.
    /// </summary>
    public static List<ApiResponseDtoHelperAttribute> GetApiResponsePropertyDetail(this object obj)
    {
        return GetApiResponsePropertyDetail(obj.GetType());
	}

    /// <summary>
    /// Collects one attribute object per writable property that carries the attribute. Each
    /// attribute is stamped with the property name, and for List&lt;T&gt; properties it is given
    /// the attribute list of T, so nested lists form a tree.
    /// </summary>
    private static List<ApiResponseDtoHelperAttribute> GetApiResponsePropertyDetail(Type type)
    {
        List<ApiResponseDtoHelperAttribute> properties = new List<ApiResponseDtoHelperAttribute>();
        var propertiesInfo = type.GetProperties().Where(prop => prop.CanRead && prop.CanWrite);
        Dictionary<string, PropertyInfo> destinationProperties = new Dictionary<string, PropertyInfo>();

        foreach (PropertyInfo dest in propertiesInfo)
        {
            string Name = dest.Name;
            var attrs = dest.GetCustomAttributes(typeof(ApiResponseDtoHelperAttribute), false);

            if (attrs.Length > 0)
            {
                var a = attrs[0] as ApiResponseDtoHelperAttribute;
                // The attribute's PropertyName is always overwritten with the real property name.
                a.PropertyName = Name;
               
                properties.Add(a);
                if (dest.PropertyType.IsGenericType && dest.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                {
                    // Get the type of items in the list
                    Type itemType = dest.PropertyType.GetGenericArguments()[0];                   
                    a.Children  = GetApiResponsePropertyDetail(itemType);
                }
            }
        }
       
        return properties;
    }

    public static List<ApiRequestDtoHelperAttribute> GetApiRequestPropertyDetail(this object obj)
    {
        return GetApiRequestPropertyDetail(obj.GetType());
    }

    private static List<ApiRequestDtoHelperAttribute> GetApiRequestPropertyDetail(Type type)
    {
        List<ApiRequestDtoHelperAttribute> properties = new List<ApiRequestDtoHelperAttribute>();
        var propertiesInfo = type.GetProperties().Where(prop => prop.CanRead && prop.CanWrite);
        Dictionary<string, PropertyInfo> destinationProperties = new Dictionary<string, PropertyInfo>();

        foreach (PropertyInfo dest in propertiesInfo)
        {
            string Name = dest.Name;
            var attrs = dest.GetCustomAttributes(typeof(ApiRequestDtoHelperAttribute), false);

            if (attrs.Length > 0)
            {
                var a = attrs[0] as ApiRequestDtoHelperAttribute;
                // Unlike the response variant, a name already set in the attribute is kept; only
                // an empty string is replaced by the property name.
                if (a.PropertyName == string.Empty)
                    a.PropertyName = Name;
               
                properties.Add(a);
                if (dest.PropertyType.IsGenericType && dest.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                {
                    // Get the type of items in the list
                    Type itemType = dest.PropertyType.GetGenericArguments()[0];
                    a.Children = GetApiRequestPropertyDetail(itemType);
                }
            }
        }

        return properties;
    }
    /// <summary>
    /// Uses the default path, which keeps the XML declaration and the serializer's namespace
    /// attributes.
    /// </summary>
    public static string SerializeXml(this object dto)
	{
		return dto.SerializeXml(false);
	}

	public static string SerializeXml(this object dto, bool ignoreConformance)
	{
		
		// With an empty prefix mapped to an empty namespace and OmitXmlDeclaration set, the output
		// is a bare indented fragment with no declaration or xmlns attributes.
		if (ignoreConformance)
		{
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", "");

			StringBuilder builder = new StringBuilder();
			XmlSerializer serializer = new XmlSerializer(dto.GetType());
			XmlWriter writer = XmlWriter.Create(builder, new XmlWriterSettings() { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Auto, Indent = true });
			serializer.Serialize(writer, dto, ns);
			// The writer must be closed before the builder is read, or buffered output would be
			// missing.
			writer.Close();
			return builder.ToString();
		}
		// StringWriter reports UTF-16, so the declaration written here names that encoding.
		using (var stringwriter = new StringWriter())
		{
			var serializer = new XmlSerializer(dto.GetType());
			serializer.Serialize(stringwriter, dto);

			return stringwriter.ToString();
		}
	}

	/// <summary>
	/// Writes JSON with unquoted property names and null properties left out. Any exception gives
	/// an empty string.
	/// </summary>
	public static string SerializeNoQuotes(this object dto)
	{
		try
		{
			JsonSerializer serialiser = new JsonSerializer()
			{
				NullValueHandling = NullValueHandling.Ignore
			};
			StringWriter stringWriter = new StringWriter();
			using (var jsonWriter = new JsonTextWriter(stringWriter))
			{
				jsonWriter.QuoteName = false;
				serialiser.Serialize(jsonWriter, dto);
			}
			// Quoted values wrapped as [[...]] lose both the quotes and the brackets, so a value
			// "[[x]]" comes out as x, letting raw expressions pass through.
			return stringWriter.ToString().Replace("\"[[", "").Replace("]]\"", "");
		}
		catch { }
		return string.Empty;
	}

	/// <summary>
	/// Compact JSON without null properties. Errors give an empty string instead of throwing.
	/// </summary>
	public static string Serialize(this object dto)
	{
		try
		{
			string result = JsonConvert.SerializeObject(dto, Newtonsoft.Json.Formatting.None, new JsonSerializerSettings()
			{
				NullValueHandling = NullValueHandling.Ignore
			});

			if (result == null)
			{
				result = string.Empty;
			}

			return result;
		}
		catch { }

		return string.Empty;
	}

	public static string Serialize(this object dto, bool prettyLayout)
	{
		try
		{
			if (prettyLayout)
			{
				string result = JsonConvert.SerializeObject(dto, Newtonsoft.Json.Formatting.None, new JsonSerializerSettings()
				{
					NullValueHandling = NullValueHandling.Ignore,
					Formatting = Newtonsoft.Json.Formatting.Indented
				});

				if (result == null)
				{
					result = string.Empty;
				}

				return result;
			}
			else
			{
				// The non-pretty path simply reuses the single-argument overload.
				return dto.Serialize();
			}
		}
		catch { }
		return string.Empty;
	}
	/// <summary>
	/// Copies dictionary entries onto matching writable properties. A MergePropertyName attribute
	/// replaces the property name as the lookup key, and properties with no matching key are left
	/// untouched. There is no exception handling, so a value of the wrong type throws to the
	/// caller.
	/// </summary>
	public static void MergeDictionary(this object objectDes, IDictionary<string, object> collSource)
	{
		var propertiesInfo = objectDes.GetType().GetProperties().Where(prop => prop.CanRead && prop.CanWrite);
		Dictionary<string, PropertyInfo> destinationProperties = new Dictionary<string, PropertyInfo>();

		foreach (PropertyInfo dest in propertiesInfo)
		{
			string Name = dest.Name;
			var attrs = dest.GetCustomAttributes(typeof(MergePropertyNameAttribute), false);

			if (attrs.Length > 0 && attrs[0] is MergePropertyNameAttribute)
			{
				Name = ((MergePropertyNameAttribute)attrs[0]).PropertyName;
			}

			if (collSource.ContainsKey(Name))
			{
				var value = collSource[Name];
				// The conversion decision uses the runtime type of the current destination value,
				// not the declared property type; a null destination takes the value as it is.
				var type = dest.GetValue(objectDes, null)?.GetType() ?? typeof(object);

				// Example: an int property holding 0 and a dictionary value "12.7" go through
				// ConvertPrimitiveType, which cuts at the dot and stores 12.
				if (type.IsPrimitive || (type.Equals(typeof(decimal))&& value!=null)) // thois also using for decimal values if it is coming as null it will throw exception
				{
					value = ConvertPrimitiveType(dest.GetValue(objectDes, null), value);
					dest.SetValue(objectDes, value, null);
				}
				else
				{
					dest.SetValue(objectDes, value, null);
				}
			}
		}
	}

	/// <summary>
	/// Sets only the first writable property whose name matches exactly, including case, then
	/// stops. An unknown name does nothing, and a failed SetValue is ignored.
	/// </summary>
	public static void MergeProperty(this object objectDest, string propertyname, object value)
	{
		var propertiesInfo = objectDest.GetType().GetProperties().Where(prop => prop.CanRead && prop.CanWrite);
		foreach (PropertyInfo dest in propertiesInfo)
		{
			try
			{
				if (dest.Name == propertyname)
				{
					dest.SetValue(objectDest, value);
					return;
				}
			}
			catch { }
		}
	}

	/// <summary>
	/// Merges source values into objectA in place. Other type pairs, including a source derived
	/// from objectA's type, take the MergeDifferentTypes path.
	/// </summary>
	public static void Merge(this object objectA, object objectSrc, MergeOptionsDto options)
	{
		if (objectA.GetType() != objectSrc.GetType() && objectA.GetType().BaseType != objectSrc.GetType())
		{
			MergeDifferentTypes(objectA, objectSrc, options);
			return;
		}

		var propertiesInfo = objectA.GetType().GetProperties().Where(prop => prop.CanRead && prop.CanWrite);

		foreach (PropertyInfo dest in propertiesInfo)
		{
			try
			{
				var sourceType = objectSrc.GetType();
				// Only properties that exist by name on the source are considered.
				var sourceProperty = sourceType.GetProperty(dest.Name);

				if (sourceProperty == null)
				{
					continue;
				}

				// When the source is itself a List<T>, its items are appended to objectA instead
				// of copying properties.
				if (sourceType.IsGenericType && sourceType.GetGenericTypeDefinition() == typeof(List<>))
				{
					var listSrc = objectSrc as System.Collections.IList;
					var listA = objectA as System.Collections.IList;
					if (listSrc != null && listA != null)
					{
						foreach (var item in listSrc)
						{
							listA.Add(item);
						}
					}
				}
				else
				{
					// The destination's PropertyInfo is read against the source, which relies on
					// both having the same type or the base-type relation checked above. A failure
					// is caught and that property is skipped.
					var srcvalue = dest.GetValue(objectSrc, null);

					// Null source values never overwrite anything.
					if (srcvalue == null) { continue; }

					var type = srcvalue.GetType();
					var destvalue = dest.GetValue(objectA, null);

					// A null destination takes the source value whatever its type. Non-primitive,
					// non-string, non-decimal values that already exist are merged recursively
					// instead of being replaced.
					if ((type.IsPrimitive || type.Equals(typeof(string)) || type.Equals(typeof(decimal)) || destvalue == null))
					{
						// With PreserverDestinationValues, any non-null destination is kept;
						// value-type properties are never null, so an int holding 5 stays 5 even
						// when the source holds 7.
						if (options.PreserverDestinationValues && destvalue != null)
						{
							continue;
						}
						// Example: a string source "42" and an int destination 0 become 42 when
						// ConvertFromStringToPrimitiveIfRequired is on; without it, SetValue fails
						// and the catch skips the property.
						if (destvalue != null && options.ConvertFromStringToPrimitiveIfRequired && (type != destvalue.GetType()))
						{
							srcvalue = ConvertPrimitiveType(destvalue, srcvalue);
						}
						dest.SetValue(objectA, srcvalue, null);
					}
					else
					{
						// Existing complex values are merged field by field, with the same
						// options, instead of being replaced.
						Merge(destvalue, srcvalue, options);
					}
				}

			}
			catch (Exception) { }
		}

	}

	//is step se agar source type string hai aur dest type int hai toh value ko cast karke int bana dega...
	private static object ConvertPrimitiveType(object dstObject, object srcObject)
	{
		// Conversion runs when the source is a string or the two runtime types differ. Target
		// types other than int, long, decimal and string return the source unchanged.
		var origValueType = srcObject.GetType();
		var newValueType = dstObject.GetType();
		if (origValueType.Equals(typeof(string)) || origValueType != newValueType)
		{
			var strvalue = srcObject.ToString();
			if (newValueType.Equals(typeof(int)))
			{
				var intvalue = 0;
				// Only the part before the first dot is kept for int, so "12.9" becomes 12, and
				// unparsable input becomes 0.
				if (strvalue.Contains("."))
				{
					strvalue = strvalue.Substring(0, strvalue.IndexOf("."));
				}
				int.TryParse(TrimAlpha(strvalue, false), out intvalue);
				return intvalue;
			}
			else if (newValueType.Equals(typeof(long)))
			{
				var longvalue = 0L;
				// Long gets no dot truncation, so "12.5" is stripped to "125" and parses as 125.
				long.TryParse(TrimAlpha(strvalue, false), out longvalue);
				return longvalue;
			}
			else if (newValueType.Equals(typeof(decimal)))
			{
				var decvalue = new Decimal();

				// The first dot is kept, so "1.2.3" becomes "1.23"; parse failure gives 0.
				Decimal.TryParse(TrimAlpha(strvalue, true), out decvalue);
				return decvalue;
			}
			else if (newValueType.Equals(typeof(string)))
			{
				return strvalue.ToString();
			}
		}

		return srcObject;
	}
	/// <summary>
	/// Keeps only digit characters, plus the first dot when allowdecimal is set. Signs are dropped,
	/// so "-12abc" becomes "12". The loop clears its own copy of allowdecimal after that first dot.
	/// </summary>
	private static string TrimAlpha(object obj, bool allowdecimal)
	{
		string value = string.Empty;
		string strValue = obj.ToString();
		for (int i = 0; i < strValue.Length; i++)
		{
			char charstr = strValue[i];
			if ((charstr == '.') & allowdecimal)
			{
				allowdecimal = false;
				value += charstr.ToString();
			}
			else if (char.IsDigit(charstr))
			{
				value += charstr.ToString();
			}
		}

		return value;
	}
	/// <summary>
	/// Merges between unrelated types by matching property names, with MergePropertyName aliases
	/// honoured unless IgnoreMergePropertyNameAttribute is set.
	/// </summary>
	private static void MergeDifferentTypes(object objectA, object objectSrc, MergeOptionsDto options)
	{
		var propertiesInfo = objectA.GetType().GetProperties().Where(prop => prop.CanRead && prop.CanWrite);
		var sourcePropertiesInfo = objectSrc.GetType().GetProperties().Where(prop => prop.CanRead && prop.CanWrite);
		Dictionary<string, PropertyInfo> sourceProperties = new Dictionary<string, PropertyInfo>();

		foreach (PropertyInfo source in sourcePropertiesInfo)
		{
			string Name = source.Name;

			if (!options.IgnoreMergePropertyNameAttribute)
			{
				var attrs = source.GetCustomAttributes(typeof(MergePropertyNameAttribute), false);

				if (attrs.Length > 0 && attrs[0] is MergePropertyNameAttribute)
				{
					Name = ((MergePropertyNameAttribute)attrs[0]).PropertyName;
				}
			}

			// Source properties are keyed by alias, or by name when there is none; if two map to
			// the same key, the first one wins.
			if (!sourceProperties.ContainsKey(Name))
			{
				sourceProperties.Add(Name, source);
			}
		}

		foreach (PropertyInfo dest in propertiesInfo)
		{
			try
			{

				string Name = dest.Name;

				// A destination is matched first by its own name, then by its alias. Destinations
				// with no match are skipped.
				if (!sourceProperties.ContainsKey(Name))
				{
					if (!options.IgnoreMergePropertyNameAttribute)
					{
						var attrs = dest.GetCustomAttributes(typeof(MergePropertyNameAttribute), false);

						if (attrs.Length > 0 && attrs[0] is MergePropertyNameAttribute)
						{
							Name = ((MergePropertyNameAttribute)attrs[0]).PropertyName;
						}
					}
					if (!sourceProperties.ContainsKey(Name))
					{
						continue;
					}
				}

				var srcvalue = sourceProperties[Name].GetValue(objectSrc, null);

				if (srcvalue == null) { continue; }

				var type = srcvalue.GetType();
				var destvalue = dest.GetValue(objectA, null);

				// Decimal is treated like a primitive here, so decimals are assigned rather than
				// merged recursively.
				if ((type.IsPrimitive || type.Equals(typeof(string)) || type.Equals(typeof(decimal)) || destvalue == null))
				{
					if (options.PreserverDestinationValues && destvalue != null)
					{
						continue;
					}
					if (destvalue != null && options.ConvertFromStringToPrimitiveIfRequired && (type != destvalue.GetType()))
					{
						srcvalue = ConvertPrimitiveType(destvalue, srcvalue);
					}
				
					dest.SetValue(objectA, srcvalue, null);
                }
				else if (type.Equals(typeof(DateTime)))
				{
					// A non-null destination DateTime is assigned directly rather than merged
					// recursively.
					dest.SetValue(objectA, srcvalue, null);
                }
				else if (type.Name.Contains("List"))
				{
					// Non-null list destinations are left alone; the check is on the type name, so
					// List<T>, named "List`1", matches.
					continue;
				}
				else
				{
                
                    Merge(destvalue, srcvalue, options);
				}

			}
			catch (Exception e) { e.Log(); }
		}
	}
}
