/*
 * An inner logic-tree node that combines its children's NodeValue results. Or is true if any child
 * is true. And, or an unset type, is false if any child is false. A node with no children
 * evaluates to true. Every child is evaluated, with no early exit. Setting Parent to another
 * LogicNode registers this node in that node's ChildNodes. Example: an And node over true and
 * false children gives false, while an Or node over the same children gives true.
 */
using System.Collections.Generic;
using DortaNix.Common.Enumerator;

namespace DortaNix.Common.LogicTree
{
    public class LogicNode : INode
    {

        private INode parent;
        public INode Parent
        {
            get
            {
                return parent;
            }
            set
            {
                if (value is LogicNode)
                    ((LogicNode)value).ChildNodes.Add(this);
                parent = value;
            }
        }

        public List<INode> ChildNodes { get; set; }

        public LogicNodeType NodeType { get; set; }

        public LogicNode()
        {
            ChildNodes = new List<INode>();
            NodeType = LogicNodeType.Unknown;
            // Null is not a LogicNode, so the setter adds nothing here.
            Parent = null;
        }

        public bool NodeValue
        {
            get
            {
                bool result = true;

                if (NodeType == LogicNodeType.Or)
                {
                    if (ChildNodes.Count > 0)
                        result = false;
                }
                foreach (INode node in ChildNodes)
                {
                    if (node.NodeValue == true && NodeType == LogicNodeType.Or)
                    {
                        result = true;
                    } else if (node.NodeValue == false)
                    {
                        if(NodeType == LogicNodeType.And || NodeType == LogicNodeType.Unknown)
                            result = false;
                    }
                }
                return result;
            }
        }


    }
}
