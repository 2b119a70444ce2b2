/*
 * Compares two strings and returns their similarity as a float.
 */
namespace DortaNix.Common.SimilarStringAlgorithm
{
  internal interface ISimilarity
  {
    float GetSimilarity(string string1, string string2);
  }
}
