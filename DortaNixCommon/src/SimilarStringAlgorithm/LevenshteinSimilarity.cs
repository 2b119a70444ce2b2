using System;

namespace DortaNix.Common.SimilarStringAlgorithm
{
  /// <summary>
  /// Scores two strings by edit distance: 1 minus the Levenshtein distance over the longer length,
  /// compared case-insensitively with spaces ignored. Equal strings score 1, two empty strings too.
  /// </summary>
  internal class LevenshteinSimilarity : ISimilarity
  {
    public float GetSimilarity(string string1, string string2)
    {
      var a = (string1 ?? string.Empty).Replace(" ", "").ToLowerInvariant();
      var b = (string2 ?? string.Empty).Replace(" ", "").ToLowerInvariant();
      var longest = Math.Max(a.Length, b.Length);
      if (longest == 0)
        return 1f;

      return 1f - (float)Distance(a, b) / longest;
    }

    private static int Distance(string a, string b)
    {
      var previous = new int[b.Length + 1];
      var current = new int[b.Length + 1];
      for (var j = 0; j <= b.Length; j++)
        previous[j] = j;

      for (var i = 1; i <= a.Length; i++)
      {
        current[0] = i;
        for (var j = 1; j <= b.Length; j++)
        {
          var cost = a[i - 1] == b[j - 1] ? 0 : 1;
          current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
        }

        var swap = previous;
        previous = current;
        current = swap;
      }

      return previous[b.Length];
    }
  }
}
