/*
 * Turns a non-negative long into lowercase base-36 text.
 */
using System;
using System.Collections.Generic;

public static class LongExtensions {
    public static string ToBase36(this long input) {
        const string chars = "0123456789abcdefghijklmnopqrstuvwxyz";
        if (input < 0) throw new ArgumentOutOfRangeException("input", input, "input cannot be negative");

        char[] clistarr = chars.ToCharArray();
        var result = new Stack<char>();
        // Digits come out least significant first, and the stack reverses them. For 71, 'z' then
        // '1' gives "1z"; zero gives an empty string.
        while (input != 0) {
            result.Push(clistarr[input % 36]);
            input /= 36;
        }
        return new string(result.ToArray());
    }
}
