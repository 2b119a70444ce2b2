/*
 * Tree node with a settable parent link and a read-only boolean value.
 */
namespace DortaNix.Common.LogicTree
{
  public interface INode
  {
    INode Parent { get; set; }
    bool NodeValue { get; }
  }
}
