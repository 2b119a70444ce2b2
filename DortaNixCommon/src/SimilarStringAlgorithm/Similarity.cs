/*
 * Matches the shape of ISimilarity.GetSimilarity, so that method can be assigned to it.
 */
namespace DortaNix.Common.SimilarStringAlgorithm
{
  public delegate float Similarity(string s1, string s2);
}
