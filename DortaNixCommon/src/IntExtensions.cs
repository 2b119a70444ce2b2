using System;

public static class IntExtensions {
    /// <summary>
    /// Converts the int i to an enum value
    /// </summary>
    public static T ToEnum<T>(this int i) {
        return (T)Enum.ToObject(typeof(T), i);
    }

    /// <summary>
    /// If can't convert the int to the enum, we return defaultValue
    /// </summary>
    public static T ToEnum<T>(this int i, T defaultValue) {
        try {
            // Enum.ToObject does not check the value is defined, so undefined numbers still
            // convert. Only a non-enum T reaches the default.
            return (T)Enum.ToObject(typeof(T), i);
        } catch {
        }

        return defaultValue;
    }
}
